using System.IO;
using genrap.convertschema.rtf;
using genrap.geom.converter.rtfimport;
using genrap.logic.factory;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.reportschema;
using genrap.reportschema.document;
using genrap.rtfimporter;
using genrap.rtfimporter.intf;
using genrap.ui.appLogic.mgrs.operations;
using genrap.ui.brireRelmpLib.dotnet.intf;
using Xunit;

namespace GenRap.Tests
{
	// 003 operations: J15 RTF and J16 HTML export, laid out by the report logic as the export operations do.
	public class ExportTextTests
	{
		private class NoCharDecoder : ExtendedCharDecoder
		{
			public override char decode(int input, int charsetIndex) { return '?'; }
		}

		// A report of a heading and a two-cell table, read from RTF by the program's own import.
		private static ReportSchema report()
		{
			string rtf = "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\pard Sales\\par"
				+ "\\trowd\\cellx2000\\cellx4000 Apples\\cell 12\\cell\\row\\pard\\par}";
			return RtfImport.importRtfToRS(RtfDocumentCreator.tryConvertFromString(rtf, null, new NoCharDecoder()));
		}

		private static readonly genrap.odl.intf.types.erschema.ERSchema ER = genrap.odl.intf.types.erschema.ERSchema.create(
			genrap.odl.intf.types.erschema.EntityDefs.EMPTY, genrap.odl.intf.types.erschema.RelationshipDefs.EMPTY, genrap.odl.intf.types.erschema.FunctionDefs.EMPTY);

		private static readonly SimpleDataDict SDD = SimpleDataDict.create("data", "no data", "area too small");

		private static string tempDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "genrap-export-" + System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		// The RTF file starts with the RTF header and holds the heading and the table's row and cell text.
		[Fact]
		public void aReportIsExportedToRtf()
		{
			FontMS fms = genrap.ui.host.dotnet.intf.helpers.Helpers.createFontMS();
			LogicIntf logic = LogicFactory.createFunc(fms, ER);
			genrap.renderschema.RtfElems elems = logic.convertReportToRtf(report(), genrap.odl.intf.types.datatypes.TreeData.EMPTY, SDD, RtfExportDialogOptions.create(true, false));
			string path = Path.Combine(tempDir(), "report.rtf");

			var res = RTFOperations.generateRtfFile(elems, path, WinChartFactory.create(), fms, new genrap.ui.host.@base.images.ImageFormatConverterImpl());

			Assert.True(res.isOK());
			string rtf = File.ReadAllText(path);
			Assert.StartsWith("{\\rtf1", rtf);
			Assert.Contains("Sales", rtf);
			Assert.Contains("\\trowd", rtf);
			Assert.Contains("Apples", rtf);
			Assert.EndsWith("}", rtf.TrimEnd());
		}

		// The HTML page is well-formed and has the table's text in a cell.
		[Fact]
		public void aReportIsExportedToHtml()
		{
			FontMS fms = genrap.ui.host.dotnet.intf.helpers.Helpers.createFontMS();
			LogicIntf logic = LogicFactory.createFunc(fms, ER);
			genrap.logic.intf.appliers.FSPath path = genrap.logic.intf.appliers.FSPath.create(Path.Combine(tempDir(), "report.html"));
			string imgs = HtmlUtil.getHtmlImageDir(path);
			genrap.renderschema.HTMLPage page = logic.convertToHtml(report(), genrap.odl.intf.types.datatypes.TreeData.EMPTY, imgs, true, SDD);

			var res = HtmlUtil.generateHtml(page, WinChartFactory.create(), path, imgs, fms);

			Assert.True(res.isOK());
			var doc = System.Xml.Linq.XDocument.Parse(File.ReadAllText(path.getPath()));
			Assert.Contains(doc.Descendants(), e => e.Name.LocalName.ToLower() == "td" && e.Value.Contains("Apples"));
			Assert.Contains("Sales", doc.Root.Value);
		}
	}
}
