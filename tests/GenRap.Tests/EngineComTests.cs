using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using genrap.engine;
using ZennoRio;
using ZennoRio.ds;
using Xunit;

namespace GenRap.Tests
{
	// genrap.engine: the COM engine driven as ZennoRio's report dialog drives it for a PDF: the built-in invoice card template
	// over ZennoRio's XML data, its parameters set through ParametersHelper, exported to PDF (Quit ends the export)
	// with the invoice's total and its items' grid (header and rows).
	public class EngineComTests
	{
		[Fact]
		public void zennoRiosInvoiceTemplateIsExportedToPdf()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			Environment.CurrentDirectory = dir;
			CultureInfo en = new CultureInfo("en");
			ResourceManager rm = new ResourceManager(Config.UI_RESOURCES, typeof(ContextHelper).Assembly);
			DataSet ds = DataSet.createDataSet(en);
			PreviewContext ctx = new PreviewContext(ds, ContextHelper.getInvoiceEditBuiltInGrs(en), ContextHelper.getInvoiceEditBuiltInGrsNames(en),
				ContextHelper.getInvoiceEditInitGrs(en), RepParams.EMPTY.add(RepParam.create(rm.GetString("inv_param_name", en), "1",
				RepParamType.createEntity(Config.INV_ENTITY))), ContextHelper.getInvoiceEditPath(en), rm, en);
			string grsPath = Path.Combine(dir, "engine-test.grs");
			string pdfPath = Path.Combine(dir, "engine-test.pdf");
			File.WriteAllBytes(grsPath, ctx.getBuildInGRS(0));
			File.Delete(pdfPath);

			// The engine finds lang/ in the install folder the registry names (here the test's folder).
			Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DalneRix\OCEAN GenRap\4.0").SetValue("InstallDir", dir);
			ManualResetEvent quit = new ManualResetEvent(false);
			try
			{
				GenRapEngine engine = new GenRapEngineImpl();
				engine.ReportFilePath = grsPath;
				engine.DataSource = "xml::uri=" + Path.GetFullPath(Path.Combine("data", "ds-en.xml")) + ";xsd=" + ds.getXSD() + ";";
				engine.UFNFilePath = ds.getUFNPath();
				ParametersHelper.setEngineParameters(engine, ctx.getGrsParameters(), ds, rm, en);
				engine.Language = rm.GetString("gr_engine_lang", en);
				engine.Quit += delegate { quit.Set(); };
				engine.ExportOutFilePath = pdfPath;
				engine.ExportToPDF();
			}
			finally
			{
				Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\DalneRix");
			}

			Assert.True(quit.WaitOne(60000));
			string pdf = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(pdfPath));
			Assert.StartsWith("%PDF-1.4", pdf);
			Assert.Contains("/Count 1", pdf);
			string text = ExportTests.inflateStreams(pdf);
			foreach (string s in new string[] { "297.5", "vat_rate", "5.35" })
				Assert.Contains("(" + ExportTests.glyphs(s) + ") Tj", text);
		}

		// The built-in invoice list (a grid over the invoices) exported to HTML: the grid's rows are written, an invoice's number in a cell.
		[Fact]
		public void zennoRiosInvoiceListIsExportedToHtmlWithItsRows()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			Environment.CurrentDirectory = dir;
			CultureInfo en = new CultureInfo("en");
			string grsPath = Path.Combine(dir, "engine-list.grs");
			string htmlPath = Path.Combine(dir, "engine-list.htm");
			File.WriteAllBytes(grsPath, ContextHelper.getInvoiceListBuiltInGrs(en)[0]);
			Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DalneRix\OCEAN GenRap\4.0").SetValue("InstallDir", dir);
			try
			{
				GenRapEngine engine = new GenRapEngineImpl();
				engine.ReportFilePath = grsPath;
				engine.DataSource = "xml::uri=" + Path.GetFullPath(Path.Combine("data", "ds-en.xml")) + ";xsd=" + DataSet.createDataSet(en).getXSD() + ";";
				engine.ExportOutFilePath = htmlPath;
				engine.ExportToHTML();
			}
			finally
			{
				Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\DalneRix");
			}

			Assert.Matches("<td[^>]*>\\s*<p[^>]*><span[^>]*>FAW/0000001/2007</span></p>\\s*</td>", File.ReadAllText(htmlPath));
		}

		// FromPage and ToPage count the report's pages from 1, as a caller reads them: From = To = 2 exports the second page alone.
		[Fact]
		public void theEnginesPageRangeCountsPagesFromOne()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			string grsPath = Path.Combine(dir, "engine-pages.grs");
			string pdfPath = Path.Combine(dir, "engine-pages.pdf");
			SdkTests.writeGrs(grsPath, "First", "Second");
			Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DalneRix\OCEAN GenRap\4.0").SetValue("InstallDir", dir);
			ManualResetEvent quit = new ManualResetEvent(false);
			try
			{
				GenRapEngine engine = new GenRapEngineImpl();
				engine.ReportFilePath = grsPath;
				engine.DataSource = "xml::uri=" + Path.Combine(dir, "data", "ds-en.xml") + ";xsd=" + Path.Combine(dir, "data", "ds.xsd") + ";";
				engine.FromPage = 2;
				engine.ToPage = 2;
				engine.Quit += delegate { quit.Set(); };
				engine.ExportOutFilePath = pdfPath;
				engine.ExportToPDF();
			}
			finally
			{
				Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\DalneRix");
			}

			Assert.True(quit.WaitOne(60000));
			string pdf = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(pdfPath));
			Assert.Contains("/Count 1", pdf);
			Assert.Contains("(" + ExportTests.glyphs("Second") + ") Tj", ExportTests.inflateStreams(pdf));
		}
	}
}
