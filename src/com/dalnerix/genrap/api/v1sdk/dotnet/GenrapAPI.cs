/*
 * Static entry points for designing, printing and exporting reports, each delegating to the host
 * UI interface. On each call a connection becomes a data source and Parameters become query
 * arguments. A dictionary and external UI state, loaded once by the static constructor, are passed
 * to most calls. Printing takes two steps: preparePrintout or preparePrintoutWithPrompting yields
 * a Printout, which preview, print, generatePDFEx and generatePS then render. The XLS, RTF and
 * HTML exports go straight from a report file, connection and parameters to an output file, and
 * their WithPrompting variants also pass a parent form.
 */
namespace com.dalnerix.genrap.api.v1sdk.dotnet
{
	using Dictionary = global::genrap.lang.Dictionary;
	using ExternalUIState = global::genrap.config.ui.types.ExternalUIState;
	using RSQueryArgs = global::genrap.odl.intf.types.query.RSQueryArgs;
	using PDFConfiguration = global::genrap.ui.host.dotnet.intf.types.PDFConfiguration;
	using PrinterSettings = global::genrap.ui.host.dotnet.intf.types.PrinterSettings;
	using RTFConfiguration = global::genrap.ui.host.dotnet.intf.types.RTFConfiguration;
	using DataSource = global::genrap.ui.host.dotnet.intf.DataSource;
	using UIIntf = global::genrap.ui.host.dotnet.intf.UIIntf;
	using DictionaryLoader = global::genrap.ui.host.resources.DictionaryLoader;
	using ExternalUILoader = global::genrap.ui.host.resources.ExternalUILoader;
	using Form = System.Windows.Forms.Form;
	using File = java.io.File;

	/// <summary>
	/// Main class of genrap API.
	/// </summary>
	public class GenrapAPI
	{
		/// <summary>
		/// Shared by every call that passes a dictionary; set once in the static constructor and
		/// never replaced.
		/// </summary>
		private static readonly Dictionary dict;

		/// <summary>
		/// Supplies the UI state passed to most calls; preview and print pass only its icons.
		/// </summary>
		private static readonly ExternalUIState externalUIState;

		/// <summary>
		/// Run visual designer.
		/// </summary>
		public static DesignerComp runDesigner(byte[] grsDataOrNull, byte[] ufnDataOrNull, DesignerHandler handler, DBConnection conn, Parameters pars, string langNameOrNull, bool userMode, bool readOnlyParamsMode, bool retrieveWholeSchema, bool emptyReport)
		{
			// The handler is converted to the host's DesignerHandler type by an explicit cast, and
			// the returned host component is wrapped so callers can dispose it through
			// DesignerComp.
			return new DesignerComp(UIIntf.runDesigner(grsDataOrNull, ufnDataOrNull, (global::genrap.ui.host.dotnet.intf.DesignerHandler)handler, conn.toDataSource(), pars.getRSQueryArgs(), null, langNameOrNull, userMode, null, true, dict, externalUIState, readOnlyParamsMode, retrieveWholeSchema, emptyReport));
		}

		/// <summary>
		/// Run preparation printout.
		/// </summary>
		public static Printout preparePrintout(File grsFile, DBConnection conn, Parameters pars, string langNameOrNull)
		{
			return new Printout(UIIntf.preparePrintout(grsFile, conn.toDataSource(), pars.getRSQueryArgs(), null, null, langNameOrNull, dict, externalUIState));
		}

		/// <summary>
		/// Run preparation of printout in modal mode.
		/// </summary>
		public static Printout preparePrintoutWithPrompting(File grsFile, DBConnection conn, Parameters pars, string langNameOrNull, Form parent)
		{
			// Unlike preparePrintout, this wraps the data source through Helpers.createDataSource
			// and calls a different preparePrintout overload, with the parent form right after the
			// query arguments.
			global::genrap.renderschema.PrintDoc pdoc = UIIntf.preparePrintout(grsFile, global::genrap.ui.host.dotnet.intf.helpers.Helpers.createDataSource(conn.toDataSource()), pars.getRSQueryArgs(), parent, langNameOrNull, null, null, dict, externalUIState);
			return new Printout(pdoc);
		}

		/// <summary>
		/// Run preview.
		/// </summary>
		public static global::genrap.ui.framework.CompHandle preview(PrinterSettings settings, Printout pdoc, string langNameOrNull)
		{
			// Takes the PrintDoc held by the Printout rather than a report file and connection;
			// from the UI state only its icons are passed.
			return UIIntf.previewEx(settings, pdoc.getPrintDoc(), langNameOrNull, dict, externalUIState.getIcons());
		}

		/// <summary>
		/// Run printing job.
		/// </summary>
		public static void print(PrinterSettings settings, Printout pdoc, ocean.common.Proc closing)
		{
			UIIntf.printEx(settings, pdoc.getPrintDoc(), closing, dict, externalUIState.getIcons());
		}

		public static void generatePDFEx(File outFile, PrinterSettings settings, Printout pdoc, ocean.common.Proc closing, PDFConfiguration options)
		{
			// Receives neither the dictionary nor the UI state, unlike preview and print; closing
			// is passed on unchanged.
			UIIntf.generatePDFEx(outFile, settings, pdoc.getPrintDoc(), closing, options);
		}

		/// <summary>
		/// Generate report to XLS format. 
		/// </summary>
		public static void generateXLS(File grsFile, DBConnection conn, Parameters pars, File outFile, string langNameOrNull)
		{
			UIIntf.generateXLS(grsFile, conn.toDataSource(), pars.getRSQueryArgs(), outFile, langNameOrNull, dict, externalUIState);
		}

		/// <summary>
		/// Generate report to RTF format. 
		/// </summary>
		public static void generateRTF(File grsFile, DBConnection conn, Parameters pars, File outFile, string langNameOrNull)
		{
			// The null fills the parent-form slot that generateRTFWithPrompting fills with its
			// form.
			UIIntf.generateRTF(grsFile, conn.toDataSource(), pars.getRSQueryArgs(), outFile, null, langNameOrNull, dict, externalUIState);
		}

		/// <summary>
		/// Generate report to RTF format in modal mode.
		/// </summary>
		public static void generateRTFWithPrompting(File grsFile, DBConnection conn, Parameters pars, File outFile, string langNameOrNull, Form parent)
		{
			UIIntf.generateRTF(grsFile, conn.toDataSource(), pars.getRSQueryArgs(), outFile, parent, null, langNameOrNull, dict, externalUIState);
		}

		/// <summary>
		/// Generate report to RTF format. 
		/// </summary>
		public static void generateRTF(File grsFile, DBConnection conn, Parameters pars, File outFile, string langNameOrNull, RTFConfiguration options)
		{
			UIIntf.generateRTF(grsFile, conn.toDataSource(), pars.getRSQueryArgs(), outFile, null, langNameOrNull, dict, externalUIState, options);
		}

		/// <summary>
		/// Generate report to RTF format in modal mode.
		/// </summary>
		public static void generateRTFWithPrompting(File grsFile, DBConnection conn, Parameters pars, File outFile, string langNameOrNull, Form parent, RTFConfiguration options)
		{
			UIIntf.generateRTF(grsFile, conn.toDataSource(), pars.getRSQueryArgs(), outFile, parent, null, langNameOrNull, dict, externalUIState, options);
		}

		/// <summary>
		/// Generate report to XLS.
		/// </summary>
		public static void generateXLS(File grsFile, DBConnection conn, Parameters pars, File outFile)
		{
			// Same export as the five-argument overload, but with null for the language name.
			UIIntf.generateXLS(grsFile, conn.toDataSource(), pars.getRSQueryArgs(), outFile, null, dict, externalUIState);
		}

		public static void generatePS(File outFile, PrinterSettings settings, Printout pdoc, ocean.common.Proc closing, global::genrap.ui.host.dotnet.intf.types.PSGenConfig psGenConfig)
		{
			// Like generatePDFEx, renders an already prepared Printout and passes no dictionary or
			// UI state.
			UIIntf.generatePS(outFile, settings, pdoc.getPrintDoc(), closing, psGenConfig);
		}

		/// <summary>
		/// Generate report to XLS in modal mode.
		/// </summary>
		public static void generateXLSWithPrompting(File grsFile, DBConnection conn, Parameters pars, File outFile, string langNameOrNull, Form parent)
		{
			UIIntf.generateXLS(grsFile, conn.toDataSource(), pars.getRSQueryArgs(), outFile, parent, langNameOrNull, dict, externalUIState);
		}

		/// <summary>
		/// Generate report to HTML format.
		/// </summary>
		public static void generateHTML(File grsFile, DBConnection conn, Parameters pars, File outFile, string langNameOrNull, string imageDirPrefix, bool xHtml)
		{
			UIIntf.generateHTML(grsFile, conn.toDataSource(), pars.getRSQueryArgs(), outFile, langNameOrNull, dict, externalUIState, imageDirPrefix, xHtml);
		}

		/// <summary>
		/// Generate report to HTML format in modal mode.
		/// </summary>
		public static void generateHTMLWithPrompting(File grsFile, DBConnection conn, Parameters pars, File outFile, string langNameOrNull, Form parent, string imageDirPrefix, bool xHtml)
		{
			// Passes the parent form where generateHTML passes nothing, selecting the host's
			// overload with a form argument.
			UIIntf.generateHTML(grsFile, conn.toDataSource(), pars.getRSQueryArgs(), outFile, parent, langNameOrNull, dict, externalUIState, imageDirPrefix, xHtml);
		}

		/// <summary>
		/// Checks whether GenRap is registered.
		/// </summary>
		public static bool isGenRapRegistered()
		{
			return UIIntf.isGenRapRegistered();
		}

		public GenrapAPI()
		{
		}

		/// <summary>
		/// Runs once before the first use of any static member; if either loader throws, the
		/// runtime raises TypeInitializationException and every later use of the class fails.
		/// </summary>
		static GenrapAPI()
		{
			dict = DictionaryLoader.loadDictionary();
			externalUIState = ExternalUILoader.loadExternalUIState();
		}
	}

}
