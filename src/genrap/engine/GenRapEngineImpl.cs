/*
 * Exposes report printing, preview, export and designer editing as a COM-visible object; its
 * properties hold the settings each action reads when it runs. Every action claims the engine
 * through begin and builds its input from the report file, a DBConnection parsed from DataSource,
 * and the parameters kept by ParametersFunc. It then ends through a Quitter. Print, View and the
 * PS, XLS, HTML and RTF exports run that Quitter in a finally block. PrintOut, ExportToPDF and
 * Edit hand it to the SDK call or to the process exit, and run it themselves only when starting
 * fails.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using com.dalnerix.genrap.api.v1sdk.dotnet;
using genrap.fileformat.mapper.helpers;
using genrap.ui.host.@base.connection;
using genrap.ui.host.dotnet.intf;
using genrap.ui.host.resources;
using ocean.common;
using GenrapDictionary = genrap.lang.Dictionary;
using ExternalUIState = genrap.config.ui.types.ExternalUIState;
using HostPrinterSettings = genrap.ui.host.dotnet.intf.types.PrinterSettings;
using HostPSGenConfig = genrap.ui.host.dotnet.intf.types.PSGenConfig;
using HostPSGradientType = genrap.ui.host.dotnet.intf.types.PSGradientType;
using DesignerCommand = genrap.fileformat.types.designer.DesignerCommand;
using File = java.io.File;

namespace genrap.engine {
	/// <summary>
	/// The engine behind GenRapEngine, built on the SDK (GenrapAPI, ParametersFunc, DBConnection).
	/// Setting ReportFilePath reads the report's parameters; each action prepares the report anew
	/// from DataSource, the parameters and Language. Edit runs the designer as a child process
	/// (GenRapDesignerExec.exe -designer beside this assembly) fed with a DesignerCommand on its
	/// stdin. Quit is raised when an action has ended (for Edit, when the designer process exits),
	/// on the thread that started the action when that thread has a synchronization context.
	/// </summary>
	[ComVisible(true),
		ClassInterface(ClassInterfaceType.None),
		ComSourceInterfaces(typeof(GenRapEngineEvents))]
	public class GenRapEngineImpl : GenRapEngine {
		private const string DESIGNER_EXEC = "GenRapDesignerExec.exe";

		/// <summary>
		/// Loaded on first use by getDict and then shared by every engine instance in the process.
		/// </summary>
		private static GenrapDictionary dict;
		private static ExternalUIState externalUIState;

		/// <summary>
		/// Guards only inProgress; the other settings are plain fields.
		/// </summary>
		private readonly object sync = new object();
		private string dataSource = "";
		private string reportFilePath = "";
		private string ufnFilePath = "";
		private int fromPage;
		private int toPage;
		private string printerDeviceName;
		private string exportOutFilePath;
		private string language;
		private bool prompting;
		private bool readOnlyParamsMode;
		private bool retrieveWholeSchema;
		private bool emptyReport;
		private bool userMode = true;
		private HTMLConfiguration htmlConfiguration = new HTMLConfiguration(false, null);
		private PSConfiguration psConfiguration = new PSConfiguration(true, false, true, true);
		private RTFConfiguration rtfConfiguration = new RTFConfiguration(false, false);
		private PDFConfiguration pdfConfiguration;
		private ParametersFunc paramsFunc;
		/// <summary>
		/// True from begin until raiseQuit; starting another action in between throws instead of
		/// running it.
		/// </summary>
		private bool inProgress;

		public event QuitHandler Quit;

		public GenRapEngineImpl() {
		}

		public string DataSource {
			get { return dataSource; }
			// Null is stored as "", so tryMkConnection can test prefixes without a null check.
			set { dataSource = value == null ? "" : value; }
		}

		/// <summary>
		/// Reads the report's value, entity and list parameters (none when the file cannot be
		/// read).
		/// </summary>
		public string ReportFilePath {
			get { return reportFilePath; }
			set {
				reportFilePath = value == null ? "" : value;
				// Each assignment builds a fresh ParametersFunc, so values set earlier through the
				// Set...Parameter methods are dropped. An empty path leaves none, and the
				// parameter methods then throw.
				paramsFunc = reportFilePath.Length == 0 ? null : ParametersFunc.mkFunc(reportFilePath);
			}
		}

		public string UFNFilePath {
			get { return ufnFilePath; }
			set { ufnFilePath = value == null ? "" : value; }
		}

		/// <summary>
		/// 0 (or less) means from the first page; likewise ToPage 0 means to the last.
		/// </summary>
		public int FromPage {
			get { return fromPage; }
			set { fromPage = value; }
		}

		public int ToPage {
			get { return toPage; }
			set { toPage = value; }
		}

		public string PrinterDeviceName {
			get { return printerDeviceName; }
			set { printerDeviceName = value; }
		}

		public string ExportOutFilePath {
			get { return exportOutFilePath; }
			set { exportOutFilePath = value; }
		}

		public string Language {
			get { return language; }
			set { language = value; }
		}

		public bool Prompting {
			get { return prompting; }
			set { prompting = value; }
		}

		public bool ReadOnlyParamsMode {
			get { return readOnlyParamsMode; }
			set { readOnlyParamsMode = value; }
		}

		public HTMLConfiguration HtmlConfiguration {
			get { return htmlConfiguration; }
			set { htmlConfiguration = value; }
		}

		public PSConfiguration PsConfiguration {
			get { return psConfiguration; }
			set { psConfiguration = value; }
		}

		public string Version {
			get { return UIIntf.getVersion(); }
		}

		public bool RetrieveWholeSchema {
			get { return retrieveWholeSchema; }
			set { retrieveWholeSchema = value; }
		}

		public bool EmptyReport {
			get { return emptyReport; }
			set { emptyReport = value; }
		}

		public RTFConfiguration RtfConfiguration {
			get { return rtfConfiguration; }
			set { rtfConfiguration = value; }
		}

		/// <summary>
		/// Null (the default) exports without passwords and permission limits.
		/// </summary>
		public PDFConfiguration PdfConfiguration {
			get { return pdfConfiguration; }
			set { pdfConfiguration = value; }
		}

		public bool InProgress {
			get { lock (sync) { return inProgress; } }
		}

		/// <summary>
		/// Editing is offered only with a registered GenRap.
		/// </summary>
		public bool EditEnabled {
			get { return GenrapAPI.isGenRapRegistered(); }
		}

		/// <summary>
		/// The user mode handed to the designer by Edit.
		/// </summary>
		public void SetUserMode(bool userMode) {
			this.userMode = userMode;
		}

		// actions

		/// <summary>
		/// Prints through the print dialog.
		/// </summary>
		public void Print() {
			// begin comes before prepare, so a failing prepare still reaches the finally and frees
			// the engine.
			Quitter q = begin();
			try {
				Printout pdoc = prepare();
				UIIntf.print(pdoc.getPrintDoc(), getJobName(), Form.ActiveForm, language, getDict(), getExternalUIState().getIcons());
			} finally {
				// With a synchronization context Quit is only posted here, so it fires after Print
				// has returned.
				q.run();
			}
		}

		/// <summary>
		/// Prints without a dialog to PrinterDeviceName (the default printer when empty), pages
		/// FromPage to ToPage.
		/// </summary>
		public void PrintOut() {
			Quitter q = begin();
			try {
				// The Quitter is handed to GenrapAPI.print rather than run in a finally, so on
				// success, ending the action and raising Quit are left to that call. It is run
				// here only when the call throws.
				GenrapAPI.print(getPrinterSettings(), prepare(), q);
			} catch {
				q.run();
				throw;
			}
		}

		/// <summary>
		/// Shows the preview and returns when it is closed.
		/// </summary>
		public void View() {
			Quitter q = begin();
			try {
				Printout pdoc = prepare();
				UIIntf.preview(pdoc.getPrintDoc(), getJobName(), Form.ActiveForm, language, getDict(), getExternalUIState().getIcons());
			} finally {
				q.run();
			}
		}

		/// <summary>
		/// Starts the designer process and returns; Quit follows when it exits. The designer
		/// writes each save back to ReportFilePath.
		/// </summary>
		public void Edit() {
			// The designer executable is looked for in the folder that holds this assembly's file.
			string exec = Path.Combine(Path.GetDirectoryName(typeof(GenRapEngineImpl).Assembly.Location), DESIGNER_EXEC);
			// The command and its XML are built before begin, so a failure here, for example while
			// mapping the parameters, leaves the engine free. A null Language is sent as "".
			DesignerCommand cmd = DesignerCommand.create(reportFilePath, ufnFilePath, dataSource, MapperRSQueryToFF.map(getParameters().getRSQueryArgs()),
				language == null ? "" : language, readOnlyParamsMode, retrieveWholeSchema, emptyReport, userMode);
			string xml = schema.schemaxml.SchemaXML.writeXML(cmd.traverser(), DesignerCommand.SCHEMA, "DesignerCommand");

			ProcessStartInfo info = new ProcessStartInfo(exec, "-designer");
			info.UseShellExecute = false;
			info.RedirectStandardInput = true;
			Quitter q = begin();
			try {
				Process process = new Process();
				process.StartInfo = info;
				// Without this, Exited is not raised. The handler disposes the process and then
				// ends the action, which can happen on another thread; that is why Quitter guards
				// against a second run and posts to the captured context.
				process.EnableRaisingEvents = true;
				process.Exited += delegate(object sender, EventArgs e) {
					process.Dispose();
					q.run();
				};
				process.Start();
				// The designer reads stdin to its end before it starts.
				process.StandardInput.Write(xml);
				// Closing stdin marks the end of the input; without it the designer would keep
				// waiting for more.
				process.StandardInput.Close();
			} catch {
				// If the process cannot start or its input cannot be written, the engine is freed
				// and the exception passes on.
				q.run();
				throw;
			}
		}

		public void ExportToPDF() {
			// The output path is checked before begin, as in the other exports, so a missing
			// ExportOutFilePath throws without marking the engine busy.
			File outFile = getOutFile();
			Quitter q = begin();
			try {
				Printout pdoc = prepare();
				// Without a PdfConfiguration, UIIntf.generatePDFEx gets the bare print document.
				// With one, its two passwords and four permission flags are copied into the host
				// type, and GenrapAPI.generatePDFEx gets the whole Printout.
				if (pdfConfiguration == null) {
					UIIntf.generatePDFEx(outFile, getPrinterSettings(), pdoc.getPrintDoc(), q);
				} else {
					GenrapAPI.generatePDFEx(outFile, getPrinterSettings(), pdoc, q,
						genrap.ui.host.dotnet.intf.types.PDFConfiguration.create(pdfConfiguration.UserPassword, pdfConfiguration.OwnerPassword,
							pdfConfiguration.AllowPrinting, pdfConfiguration.AllowContentModifying, pdfConfiguration.AllowCopying, pdfConfiguration.AllowAnnotationsModifying));
				}
			} catch {
				// As in PrintOut, the Quitter is run here only on failure; otherwise the
				// generating call owns it.
				q.run();
				throw;
			}
		}

		public void ExportToPS() {
			File outFile = getOutFile();
			Quitter q = begin();
			try {
				// The Quitter goes to generatePS and is also run in the finally. Whichever run
				// comes second does nothing, because Quitter.run acts only once.
				GenrapAPI.generatePS(outFile, getPrinterSettings(), prepare(), q, getPSGenConfig());
			} finally {
				q.run();
			}
		}

		public void ExportToXLS() {
			File outFile = getOutFile();
			Quitter q = begin();
			try {
				// These formats skip prepare: the report file, connection and parameters go
				// straight to the SDK, and the prompting variant also receives Form.ActiveForm.
				if (prompting) {
					GenrapAPI.generateXLSWithPrompting(getReportFile(), getConnection(), getParameters(), outFile, language, Form.ActiveForm);
				} else {
					GenrapAPI.generateXLS(getReportFile(), getConnection(), getParameters(), outFile, language);
				}
			} finally {
				q.run();
			}
		}

		public void ExportToHTML() {
			File outFile = getOutFile();
			// A null HtmlConfiguration falls back to the same values as the field initializer.
			HTMLConfiguration c = htmlConfiguration == null ? new HTMLConfiguration(false, null) : htmlConfiguration;
			Quitter q = begin();
			try {
				if (prompting) {
					GenrapAPI.generateHTMLWithPrompting(getReportFile(), getConnection(), getParameters(), outFile, language, Form.ActiveForm, c.ImageDirOrNull, c.XHtml);
				} else {
					GenrapAPI.generateHTML(getReportFile(), getConnection(), getParameters(), outFile, language, c.ImageDirOrNull, c.XHtml);
				}
			} finally {
				q.run();
			}
		}

		public void ExportToRTF() {
			File outFile = getOutFile();
			// Same fallback for RTF. The options are converted to the host type before begin, so
			// nothing here can leave the engine busy.
			RTFConfiguration c = rtfConfiguration == null ? new RTFConfiguration(false, false) : rtfConfiguration;
			genrap.ui.host.dotnet.intf.types.RTFConfiguration options = genrap.ui.host.dotnet.intf.types.RTFConfiguration.create(c.HiResPictures, c.WordpadCompatibility);
			Quitter q = begin();
			try {
				if (prompting) {
					GenrapAPI.generateRTFWithPrompting(getReportFile(), getConnection(), getParameters(), outFile, language, Form.ActiveForm, options);
				} else {
					GenrapAPI.generateRTF(getReportFile(), getConnection(), getParameters(), outFile, language, options);
				}
			} finally {
				q.run();
			}
		}

		// parameters: those of the report at ReportFilePath (ParametersFunc)

		public int GetValueParametersCount() {
			return getParamsFunc().GetValueParametersCount();
		}

		public int GetEntityParametersCount() {
			return getParamsFunc().GetEntityParametersCount();
		}

		public int GetEntityParameterKeysCount(int entityIndex) {
			return getParamsFunc().GetEntityParameterKeysCount(entityIndex);
		}

		public string GetEntityParameterKeyName(int entityIndex, int keyIndex) {
			return getParamsFunc().GetEntityParameterKeyName(entityIndex, keyIndex);
		}

		public string GetEntityParameterKeyType(int entityIndex, int keyIndex) {
			return getParamsFunc().GetEntityParameterKeyType(entityIndex, keyIndex);
		}

		public string GetEntityParameterKeyValue(int entityIndex, int keyIndex) {
			return getParamsFunc().GetEntityParameterKeyValue(entityIndex, keyIndex);
		}

		public string GetEntityParameterName(int entityIndex) {
			return getParamsFunc().GetEntityParameterName(entityIndex);
		}

		public string GetValueParameterName(int index) {
			return getParamsFunc().GetValueParameterName(index);
		}

		public string GetValueParameterType(int index) {
			return getParamsFunc().GetValueParameterType(index);
		}

		public string GetValueParameterValue(int index) {
			return getParamsFunc().GetValueParameterValue(index);
		}

		public void SetEntityParameterKeyValue(int entityIndex, int keyIndex, string value) {
			getParamsFunc().SetEntityParameterKeyValue(entityIndex, keyIndex, value);
		}

		public void SetValueParameterValue(int index, string value) {
			getParamsFunc().SetValueParameterValue(index, value);
		}

		public string GetEntityParameterType(int entityIndex) {
			return getParamsFunc().GetEntityParameterType(entityIndex);
		}

		public int GetListParametersCount() {
			return getParamsFunc().GetListParametersCount();
		}

		public string GetListParameterName(int index) {
			return getParamsFunc().GetListParameterName(index);
		}

		public string GetListParameterType(int index) {
			return getParamsFunc().GetListParameterType(index);
		}

		public int GetListParameterItemsCount(int index) {
			return getParamsFunc().GetListParameterItemsCount(index);
		}

		public string GetListParameterValue(int index, int listIndex) {
			return getParamsFunc().GetListParameterValue(index, listIndex);
		}

		public void SetListParameterValue(int index, int listIndex, string value) {
			getParamsFunc().SetListParameterValue(index, listIndex, value);
		}

		// helpers

		private ParametersFunc getParamsFunc() {
			// Shared by every parameter getter and setter; they all need ReportFilePath set to a
			// non-empty path.
			if (paramsFunc == null) {
				throw new Exception("ReportFilePath is not set");
			}
			return paramsFunc;
		}

		/// <summary>
		/// Only the parameters set through the engine; the others keep the report's values.
		/// </summary>
		private Parameters getParameters() {
			// With no report path this gives an empty Parameters. The print and export actions
			// fail later in getReportFile anyway, but Edit does not call it and goes on with these
			// empty parameters.
			return paramsFunc == null ? new Parameters() : paramsFunc.GetParameters();
		}

		private File getReportFile() {
			if (reportFilePath.Length == 0) {
				throw new Exception("ReportFilePath is not set");
			}
			return new File(reportFilePath);
		}

		private File getOutFile() {
			if (exportOutFilePath == null || exportOutFilePath.Length == 0) {
				throw new Exception("ExportOutFilePath is not set");
			}
			return new File(exportOutFilePath);
		}

		private string getJobName() {
			// For reports\sales.rpt the job name is "sales"; an empty path gives "".
			return Path.GetFileNameWithoutExtension(reportFilePath);
		}

		private Printout prepare() {
			// Prompting selects the ...WithPrompting variant, which also receives Form.ActiveForm;
			// otherwise the parameters go through as they are.
			if (prompting) {
				return GenrapAPI.preparePrintoutWithPrompting(getReportFile(), getConnection(), getParameters(), language, Form.ActiveForm);
			}
			return GenrapAPI.preparePrintout(getReportFile(), getConnection(), getParameters(), language);
		}

		private HostPrinterSettings getPrinterSettings() {
			// A null or empty device name becomes null. Worked example: FromPage 3 and ToPage 5
			// give from 2 and to 4; FromPage 0 and ToPage 0 give null for both.
			string device = printerDeviceName == null || printerDeviceName.Length == 0 ? null : printerDeviceName;
			// The settings count pages from 0 (PdfGenerator, PrintDialog); FromPage and ToPage from 1.
			java.lang.Long from = fromPage > 0 ? new java.lang.Long(fromPage - 1) : null;
			java.lang.Long to = toPage > 0 ? new java.lang.Long(toPage - 1) : null;
			return HostPrinterSettings.create(getJobName(), device, from, to, null, null, null);
		}

		private HostPSGenConfig getPSGenConfig() {
			PSConfiguration c = psConfiguration == null ? new PSConfiguration(true, false, true, true) : psConfiguration;
			HostPSGradientType gradient;
			// Turning UseGradient off overrides the other gradient settings. With it on,
			// SimpleGradient selects shades; otherwise a function gradient is built from
			// FunctionGradientValue.
			if (!c.UseGradient) {
				gradient = HostPSGradientType.createNone();
			} else if (c.SimpleGradient) {
				gradient = HostPSGradientType.createShades();
			} else {
				gradient = HostPSGradientType.createFunction(c.FunctionGradientValue);
			}
			return HostPSGenConfig.create(c.UseDeflate, c.EmbedFontOnEveryPage, gradient);
		}

		private static GenrapDictionary getDict() {
			// Locks on the type object shared by all instances, so concurrent first calls load the
			// dictionary only once.
			lock (typeof(GenRapEngineImpl)) {
				if (dict == null) {
					dict = DictionaryLoader.loadDictionary();
				}
				return dict;
			}
		}

		private static ExternalUIState getExternalUIState() {
			lock (typeof(GenRapEngineImpl)) {
				if (externalUIState == null) {
					externalUIState = ExternalUILoader.loadExternalUIState();
				}
				return externalUIState;
			}
		}

		/// <summary>
		/// Marks the engine busy; one action at a time.
		/// </summary>
		private Quitter begin() {
			lock (sync) {
				// The check and the set happen under one lock, so of two concurrent callers only
				// one gets the engine.
				if (inProgress) {
					throw new Exception("GenRap engine is busy");
				}
				inProgress = true;
			}
			// The context is captured on the calling thread, such as a Windows Forms UI thread, so
			// Quit can be posted back there later. Without one, Quit is raised on whichever thread
			// ends the action.
			return new Quitter(this, SynchronizationContext.Current);
		}

		private void raiseQuit() {
			lock (sync) {
				// Cleared before Quit is raised, so a handler can start the next action at once.
				inProgress = false;
			}
			// Copied to a local so that an unsubscribe between the null check and the call cannot
			// leave a null delegate.
			QuitHandler handler = Quit;
			if (handler != null) {
				handler();
			}
		}

		/// <summary>
		/// Ends an action once: clears InProgress and raises Quit, posted to the synchronization
		/// context of the thread that began the action when there is one.
		/// </summary>
		private class Quitter : Proc {
			private readonly GenRapEngineImpl engine;
			private readonly SynchronizationContext contextOrNull;
			/// <summary>
			/// 0 until the first run, then 1.
			/// </summary>
			private int done;

			public Quitter(GenRapEngineImpl engine, SynchronizationContext contextOrNull) {
				this.engine = engine;
				this.contextOrNull = contextOrNull;
			}

			public void run() {
				// Exchange sets done and returns the old value atomically. Only the first of
				// several calls (finally, catch, SDK call or Exited) goes on; later calls return
				// here.
				if (Interlocked.Exchange(ref done, 1) == 1) {
					return;
				}
				if (contextOrNull == null) {
					engine.raiseQuit();
				} else {
					// Post queues raiseQuit and returns at once, so InProgress stays true until
					// the context's thread runs it.
					contextOrNull.Post(delegate(object state) { engine.raiseQuit(); }, null);
				}
			}
		}

		// DataSource: the prefixed connection strings of the designer exec (015)

		private DBConnection getConnection() {
			// tryMkConnection returns null both for an unknown prefix and for a string whose rest
			// does not match, and both cases end in this one exception.
			DBConnection conn = tryMkConnection(dataSource);
			if (conn == null) {
				throw new Exception("Incorrect DataSource");
			}
			return conn;
		}

		private static DBConnection tryMkConnection(string ds) {
			Match m;
			// Prefixes are tested in this order and the first match wins. The prefix comparison is
			// case-sensitive; the pattern after it is not. For example,
			// "mstrusted::server=db1;database=sales;" yields server "db1" and database "sales".
			if ((m = match(ds, "mssql::", "server=(.*);database=(.*);uid=(.*);pwd=(.*);")) != null) {
				return DBConnection.createMSSQL(g(m, 1), g(m, 2), g(m, 3), g(m, 4));
			} else if ((m = match(ds, "mstrusted::", "server=(.*);database=(.*);")) != null) {
				return DBConnection.createTrustedMSSQL(g(m, 1), g(m, 2));
			} else if ((m = match(ds, "oracle::", "server=(.*);database=(.*);uid=(.*);pwd=(.*);")) != null) {
				return DBConnection.createOracle(g(m, 1), g(m, 2), g(m, 3), g(m, 4));
			} else if ((m = match(ds, "oraclient::", "tnsname=(.*);uid=(.*);pwd=(.*);")) != null) {
				return DBConnection.createOracleClient(g(m, 1), g(m, 2), g(m, 3));
			} else if ((m = match(ds, "oraclient::", "server=(.*);database=(.*);uid=(.*);pwd=(.*);")) != null) {
				return DBConnection.createOracleClient(g(m, 1), g(m, 2), g(m, 3), g(m, 4));
			} else if ((m = match(ds, "db2::", "server=(.*);database=(.*);uid=(.*);pwd=(.*);")) != null) {
				return DBConnection.createDb2(g(m, 1), g(m, 2), g(m, 3), g(m, 4));
			} else if ((m = match(ds, "xml::", "uri=(.*);xsd=(.*);")) != null) {
				return DBConnection.createXMLDataSource(g(m, 1), g(m, 2));
			} else if ((m = match(ds, "lotus::", "db=(.*);server=(.*);")) != null) {
				return DBConnection.createLotus(g(m, 1), g(m, 2), null);
			} else if (ds.StartsWith("multi::")) {
				// Everything after "multi::" goes to ConnectionStringParser. A list it cannot
				// parse yields null, and getConnection then throws.
				genrap.odl.intf.types.server.DataSources dslistOrNull = ConnectionStringParser.tryParseDatasources(ds.Substring("multi::".Length));
				return dslistOrNull == null ? null : DBConnection.createMultiDataSource(dslistOrNull);
			}
			return null;
		}

		/// <summary>
		/// The rest after the prefix must match the pattern exactly once (case ignored).
		/// </summary>
		private static Match match(string ds, string prefix, string regex) {
			if (!ds.StartsWith(prefix)) {
				return null;
			}
			// The pattern is not anchored, so text before the first key is ignored. A greedy (.*)
			// group may itself contain semicolons: "server=a;b;database=c;" gives server "a;b".
			// Requiring exactly one match rejects input in which the pattern is found twice.
			MatchCollection coll = Regex.Matches(ds.Substring(prefix.Length), regex, RegexOptions.IgnoreCase);
			return coll.Count == 1 && coll[0].Success ? coll[0] : null;
		}

		private static string g(Match m, int group) {
			return m.Groups[group].Value;
		}
	}
}
