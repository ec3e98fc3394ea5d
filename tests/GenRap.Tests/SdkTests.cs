using System;
using System.IO;
using System.Threading;
using com.dalnerix.genrap.api.v1sdk.dotnet;
using genrap.fileformat;
using genrap.fileformat.types.@base;
using genrap.fileformat.types.datatypes;
using genrap.fileformat.types.document;
using genrap.fileformat.types.erschema;
using genrap.fileformat.types.query;
using genrap.fileformat.types.ufn;
using Xunit;

namespace GenRap.Tests
{
	// The SDK as an outside program calls it: a .grs saved without a data source, over an XML connection, prepared and exported to PDF with its text.
	public class SdkTests
	{
		private class Closing : ocean.common.Proc
		{
			public readonly ManualResetEvent done = new ManualResetEvent(false);
			public void run() { done.Set(); }
		}

		// A .grs of one paragraph a page (pages parted by page breaks), saved as the designer saves a report made without a data source.
		internal static void writeGrs(string grsPath, params string[] pages)
		{
			RSContent empty = RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, RSContentElems.EMPTY);
			Length cm2 = Length.create(2, "cm");
			Length pt0 = Length.create(0, "pt");
			// One paragraph in a font of the system's font folder (no font folder is named on this path).
			RSFont font = RSFont.create("DejaVu Sans", Length.create(12, "pt"), null, pt0, Color.createColor("#000000"), Color.createTransparent(),
				false, false, Strike.createNone(), SubSup.createNone(), Underline.createNone(), Shade.createNone());
			RSBorderLine none = RSBorderLine.create(LineStyle.createNone(), pt0, Color.createTransparent());
			RSPar par = RSPar.create(font, RSHTabPosArray.EMPTY, RSMargin.create(pt0, pt0, pt0, pt0), RSMargin.create(pt0, pt0, pt0, pt0),
				RSParBorder.create(none, none, none, none), RSTextAlign.createLeft(), RSDirection.createLeftToRight(), RSLineSpacing.createMultiple(1),
				RSTextIndent.createNone(), RSParElems.EMPTY, true, BackgroundStyle.createSolidFill(Color.createTransparent()));
			RSContentElems elems = RSContentElems.EMPTY;
			foreach (string text in pages)
				elems = (elems.size() == 0 ? elems : elems.add(RSContentElem.createPageBr())).add(RSContentElem.createPar(par.setElems(RSParElems.EMPTY.add(RSParElem.create(font, RSParElemKind.createText(text))))));
			ReportSchema rpt = ReportSchema.create(
				PageDim.create(Length.create(21, "cm"), Length.create(29.7, "cm"), RSPageOrient.createPortrait()),
				RSMargin.create(cm2, cm2, cm2, cm2), RSContent.create(RSContentModifierArray.EMPTY, RSContentLinks.EMPTY, elems),
				RSReportHeaders.create(Length.create(0.5, "cm"), Length.create(0.5, "cm"), null, null, HeaderFooter.create(empty, empty)),
				RSEntityParams.EMPTY, IdentGenSeed.create("id", 1), Length.create(1.25, "cm"), RSQueryValueParams.EMPTY, null);
			// As the designer saves a report made without a data source: an empty schema with the SQL mapping, which yields to the connection's.
			ODDLSchema emptySchema = ODDLSchema.create(ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY),
				Mapping.createSql(SQLMapping.create(EntitiesSQLMapping.EMPTY, RelsSQLMapping.EMPTY, FunctionMapping.EMPTY)));
			GenrapGrs grs = GenrapGrs.create(rpt, TreeData.EMPTY, null, null, emptySchema, RSQueryArgs.EMPTY, null, DatabaseServerOption.createNone(), null, null);
			File.WriteAllText(grsPath, schema.schemaxml.SchemaXML.writeXML(grs.traverser(), GenrapGrs.SCHEMA, GenrapGrs.TYPE_NAME));
		}

		[Fact]
		public void aReportOverAnXmlSourceIsExportedToPdf()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			string grsPath = Path.Combine(dir, "sdk-test.grs");
			string pdfPath = Path.Combine(dir, "sdk-test.pdf");
			writeGrs(grsPath, "Hello SDK");
			File.Delete(pdfPath);

			// The SDK finds lang/ in the install folder the registry names (here the test's folder, as an installation sets it).
			const string key = @"SOFTWARE\DalneRix\OCEAN GenRap\4.0";
			using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(key))
				k.SetValue("InstallDir", dir);
			Printout printout;
			try
			{
				DBConnection conn = DBConnection.createXMLDataSource(Path.Combine(dir, "data", "ds-en.xml"), Path.Combine(dir, "data", "ds.xsd"));
				printout = GenrapAPI.preparePrintout(new java.io.File(grsPath), conn, new Parameters(), null);
			}
			finally
			{
				Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\DalneRix");
			}
			Closing closing = new Closing();
			GenrapAPI.generatePDFEx(new java.io.File(pdfPath),
				genrap.ui.host.dotnet.intf.types.PrinterSettings.create("sdk-test", null, null, null, null, null, null), printout, closing,
				genrap.ui.host.dotnet.intf.types.PDFConfiguration.create("", "", true, true, true, true));

			Assert.True(closing.done.WaitOne(60000));
			string pdf = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(pdfPath));
			Assert.StartsWith("%PDF-1.4", pdf);
			Assert.Contains("/Count 1", pdf);
			Assert.Contains("/MediaBox [0 0 595 842]", pdf);
			Assert.Contains("(" + ExportTests.glyphs("Hello") + ") Tj", ExportTests.inflateStreams(pdf));
			// The space follows "Hello" where its DejaVu Sans widths end (2.535 em at 12 pt from the 56.693 pt margin).
			Assert.Contains("1 0 0 1 87.1", ExportTests.inflateStreams(pdf));
		}

		private class Handler : DesignerHandler
		{
			public void saveGrs(byte[] grs) { }
			public void saveGrsAs(byte[] grs) { }
			public bool isSaveAsSupported() { return false; }
			public byte[] tryReloadGrs() { return null; }
			public void close() { }
		}

		// The designer as the designer exec and the engine's Edit start it (runDesigner over an XML connection, no ufn, no
		// flags): a saved report (ZennoRio's product list over its ds.xsd) shows its fetched rows on the page, and a new
		// report gets the source's entities and stays online (no 'Error refreshing data', which sets the source offline).
		[Fact]
		public void theDesignerShowsASavedReportsRowsAndANewReportsEntities()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			DBConnection conn = DBConnection.createXMLDataSource(Path.Combine(dir, "data", "ds-en.xml"), Path.Combine(dir, "data", "ds.xsd"));
			System.Func<object, string, object> field = DataUpdaterTests.field;
			System.Func<System.Func<bool>, int, bool> pump = (done, seconds) => DataUpdaterTests.pump(done, seconds * 1000);
			// The error box of a failed fetch is modal: it is closed so that the test goes on.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Tick += delegate { foreach (System.Windows.Forms.Form f in System.Windows.Forms.Application.OpenForms) if (f.Modal) { f.Close(); break; } };
			timer.Interval = 200;
			timer.Start();
			const string key = @"SOFTWARE\DalneRix\OCEAN GenRap\4.0";
			using (Microsoft.Win32.RegistryKey k = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(key))
				k.SetValue("InstallDir", dir);
			try
			{
				foreach (byte[] grs in new byte[][] { ZennoRio.ContextHelper.getProductListBuiltInGrs(new System.Globalization.CultureInfo("en"))[0], null })
				{
					DesignerComp comp = GenrapAPI.runDesigner(grs, null, new Handler(), conn, new Parameters(), null, true, false, false, false);
					genrap.ui.appLogic.models.AppProxy proxy = (genrap.ui.appLogic.models.AppProxy)field(field(field(comp, "designerComp"), "appComp"), "appProxy");
					System.Func<genrap.logic.intf.appliers.DocumentStore> store = () => ((genrap.logic.intf.appliers.DocumentOption)proxy.getDocumentModel().get()).getStore();
					try
					{
						if (grs != null)
							Assert.True(pump(() => ("" + ((genrap.logic.intf.appliers.DocumentLogicState)proxy.getELStateModel().get()).asLogic().getView()).Contains("text=Office"), 20));
						else
							Assert.True(pump(() => store().getOddlValue().getSchema().getSchema().getEr().getEntities().size() > 0 && store().getServerState().getRetrState().getEnabled(), 20));
						// A fetch that fails sets the source offline soon after.
						pump(() => false, 2);
						Assert.True(store().getServerState().getOddlState().isOnline(), "" + store().getServerState());
					}
					finally
					{
						comp.dispose();
					}
				}
			}
			finally
			{
				timer.Dispose();
				Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\DalneRix");
			}
		}

		// The SDK's preview (GenrapAPI.preview's UIIntf.previewEx) of two A4 pages (65536 logical pixels an
		// inch): page 2 picked in the page list is put at the view's top and stays the one the list shows.
		[Fact]
		public void aPagePickedInThePreviewStaysPicked()
		{
			genrap.renderschema.PrintDocPage page = genrap.renderschema.PrintDocPage.create(genrap.renderschema.DrawCmds.EMPTY);
			genrap.renderschema.PrintDoc doc = genrap.renderschema.PrintDoc.create(genrap.renderschema.PrintDocPages.EMPTY.add(page).add(page),
				genrap.renderschema.RenderDocDim.create(541900, 766300, genrap.renderschema.RenderPageOrient.createPortrait(), genrap.renderschema.RenderPageMargin.create(0, 0, 0, 0), 65536));
			System.Windows.Forms.Control pane = genrap.ui.host.dotnet.intf.UIIntf.previewEx(genrap.ui.host.dotnet.intf.types.PrinterSettings.create("preview", null, null, null, null, null, null),
				doc, null, genrap.lang.Dictionary.EMPTY, genrap.ui.host.resources.ExternalUILoader.loadExternalUIState().getIcons()).getComp().icomp.getNativeComp();
			// Embedded in a caller's window, as the SDK hands the pane out.
			System.Windows.Forms.Form form = new System.Windows.Forms.Form { Width = 800, Height = 600 };
			pane.Dock = System.Windows.Forms.DockStyle.Fill;
			form.Controls.Add(pane);
			form.Show();
			System.Windows.Forms.ComboBox pages = null;
			for (System.Collections.Generic.List<System.Windows.Forms.Control> all = new System.Collections.Generic.List<System.Windows.Forms.Control> { pane }; all.Count > 0; all.RemoveAt(0))
			{
				if (all[0] is System.Windows.Forms.ComboBox && ((System.Windows.Forms.ComboBox)all[0]).Items.Count == 2) pages = (System.Windows.Forms.ComboBox)all[0];
				foreach (System.Windows.Forms.Control c in all[0].Controls) all.Add(c);
			}
			// As a pick in the drop-down list: the index, the commit the list sends on, and the focus leaving
			// the list for the page view, after which the list shows the page the preview gives it.
			pages.SelectedIndex = 1;
			foreach (string ev in new[] { "OnSelectionChangeCommitted", "OnLeave" })
				typeof(System.Windows.Forms.ComboBox).GetMethod(ev, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(pages, new object[] { EventArgs.Empty });
			for (DateTime end = DateTime.Now.AddSeconds(1); DateTime.Now < end; Thread.Sleep(20))
				System.Windows.Forms.Application.DoEvents();
			string shown = pages.Text;
			form.Close();
			Assert.Equal("2", shown);
		}
	}
}
