using System.IO;
using System.Text.RegularExpressions;
using genrap.geom.converter.rtfimport;
using genrap.lang;
using genrap.logic.factory;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.rtfimporter;
using genrap.ui.appLogic.models;
using genrap.ui.appLogic.mgrs.operations;
using genrap.ui.brireRelmpLib.dotnet.intf;
using Xunit;

namespace GenRap.Tests
{
	// appLogic's operations: RTF and HTML export of the report open in the designer, converted as the
	// export operations ask the logic for it (offline: the data the report shows) and written by their writers.
	public class ExportTextTests
	{
		private class NoCharDecoder : genrap.rtfimporter.intf.ExtendedCharDecoder
		{
			public override char decode(int input, int charsetIndex) { return '?'; }
		}

		private static readonly genrap.ui.lang.Dictionary DICT = new genrap.ui.lang.Dictionary(new ocean.models.ConstModel(DictLabels.create()
			.put(DictLabel.create("DATA_ERROR", "data")).put(DictLabel.create("NO_DATA_ERROR", "no data")).put(DictLabel.create("AREA_TOO_SMALL_ERROR", "too small"))));

		// A heading and a two-cell table (read by the program's RTF import), opened and laid out as the
		// designer opens a report without a data source.
		private static LogicMethods openReport(FontMS fms, string heading = "Sales")
		{
			string rtf = "{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\pard\\plain\\f0 " + heading + "\\par"
				+ "\\trowd\\cellx2000\\cellx4000\\pard\\plain\\intbl\\f0 Apples\\cell 12\\cell\\row\\pard\\plain\\f0\\par}";
			genrap.reportschema.document.ReportSchema rs = RtfImport.importRtfToRS(RtfDocumentCreator.tryConvertFromString(rtf, null, new NoCharDecoder()));
			ERSchema er = ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
			genrap.ufn.intf.types.UFSchema ufs = genrap.ufn.helpers.UFNHelpers.getEmptySchema(genrap.odl.intf.types.server.Server.createNone());
			genrap.config.Zoom zoom = genrap.config.Zoom.createNormal(1.0);
			ELState els = LogicFactory.createFunc(fms, er).initState(rs, LimitedTreeData.create(TreeData.EMPTY, TreeDataLimits.EMPTY), ufs, false, er,
				genrap.ui.appLogic.helpers.SimpleDataDictHelper.getSimpleDataDict(DICT), genrap.config.VisualFlags.create(false, false, false, false, zoom, false, zoom), false);
			return new LogicMethods(els, ufs, fms, er, DICT, null, false, false);
		}

		// Fixed font metrics: the designer's layout asks for Arial (its signs) and for the
		// report's fonts, and the Windows font API the designer measures with is not at hand here.
		internal class FixedFontMS : FontMS
		{
			private class M : FontMS.FontM
			{
				private readonly string name;
				public M(string name) { this.name = name; }
				public int getScale() { return 65536; }
				public int getAscent() { return 52000; }
				public int getDescent() { return 13000; }
				public int getWidth(char ch) { return 36000; }
				public string getFontName() { return name; }
				public bool canDisplay(char ch) { return true; }
			}
			public FontMS.FontM getFontMetrics(string font, bool bold, bool italic) { return new M(font); }
		}

		private static string tempDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "genrap-export-" + System.Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		// The RTF file starts with the RTF header and holds the heading (its page number and page count
		// fields, read from the imported RTF) and the table's row and cell text.
		[Fact]
		public void aReportIsExportedToRtf()
		{
			FontMS fms = new FixedFontMS();
			genrap.renderschema.RtfElems elems = openReport(fms, "Sales \\chpgn/{\\field{\\*\\fldinst NUMPAGES}}").tryConvertReportToRtf(DICT, RtfExportDialogOptions.create(true, false), TreeDataOption.createUseCurrentData());
			Assert.NotNull(elems);
			string path = Path.Combine(tempDir(), "report.rtf");

			var res = RTFOperations.generateRtfFile(elems, path, WinChartFactory.create(), fms, new genrap.ui.host.@base.images.ImageFormatConverterImpl());

			Assert.True(res.isOK());
			string rtf = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(path));
			Assert.StartsWith("{\\rtf1", rtf);
			Assert.Matches("Sales .*\\\\chpgn.*NUMPAGES.*\\\\par .*\\\\trowd .*Apples\\\\intbl .*\\\\cell 12\\\\intbl .*\\\\row ", rtf);
			Assert.EndsWith("}", rtf.TrimEnd());
		}

		// A right-to-left paragraph aligned to its right margin (RTF's \qr, which the import reads as the
		// paragraph's start) is written back with \qr, so the RTF reads as the designer shows it.
		[Fact]
		public void aRightToLeftParagraphKeepsItsAlignmentInRtf()
		{
			FontMS fms = new FixedFontMS();
			genrap.renderschema.RtfElems elems = openReport(fms, "\\rtlpar\\qr Rtl").tryConvertReportToRtf(DICT, RtfExportDialogOptions.create(true, false), TreeDataOption.createUseCurrentData());
			string path = Path.Combine(tempDir(), "rtl.rtf");
			Assert.True(RTFOperations.generateRtfFile(elems, path, WinChartFactory.create(), fms, new genrap.ui.host.@base.images.ImageFormatConverterImpl()).isOK());
			Assert.Matches("\\\\qr (\\\\\\w+ )*\\\\rtlpar Rtl", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(path)));
		}

		private class Pixels : genrap.ui.host.@base.images.intf.RPSFactory
		{
			public genrap.ui.host.@base.images.intf.RandomPixelSetter createEmptyRPS(int w, int h) { return genrap.ui.host.dotnet.images.RandomPixelSetterImpl.createEmpty(w, h); }
		}

		// RTF export stores a picture as a WMF with run-length coded rows: a row of 256 pixels, no two
		// neighbours alike (a literal run longer than 255), is read back from the WMF pixel for pixel.
		[Fact]
		public void aPicturesLongRowIsKeptInTheRtfsWmf()
		{
			MemoryStream png = new MemoryStream();
			using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(256, 2))
			{
				for (int x = 0; x < 256; x++)
					for (int y = 0; y < 2; y++)
						bmp.SetPixel(x, y, (x + y) % 2 == 0 ? System.Drawing.Color.Black : System.Drawing.Color.White);
				bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			}
			sbyte[] wmf = new genrap.ui.host.@base.images.ImageFormatConverterImpl().tryConvertPngToWmf((sbyte[])(object)png.ToArray(), true);
			sbyte[] back = genrap.ui.host.@base.images.ImageFormatConverterImpl.tryConvertWMFToPNG(wmf, new Pixels());
			using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(new MemoryStream((byte[])(object)back)))
				for (int x = 0; x < 256; x++)
					for (int y = 0; y < 2; y++)
						Assert.Equal((x + y) % 2 == 0 ? 0 : 255, (int)bmp.GetPixel(x, y).R);
		}

		// The XLS workbook holds the heading and the table's text in its cells, in their order.
		[Fact]
		public void aReportIsExportedToXls()
		{
			genrap.convertschema.ConvertCellResult cell = openReport(new FixedFontMS()).tryConvertReportToConvertCell(DICT, TreeDataOption.createUseCurrentData());
			Assert.True(cell != null && cell.isOk());
			string path = Path.Combine(tempDir(), "report.xls");

			var res = new genrap.ui.host.converter.xls.XlsSheetRenderer().renderSheet(cell.asOk(), path);

			Assert.True(res.isOK());
			using (FileStream f = File.OpenRead(path))
			{
				NPOI.SS.UserModel.ISheet sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(f).GetSheetAt(0);
				string text = "";
				for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
					if (sheet.GetRow(r) != null)
						foreach (NPOI.SS.UserModel.ICell c in sheet.GetRow(r).Cells) text += c.ToString() + "|";
				Assert.Matches("Sales\\|.*Apples\\|12\\|", text);
			}
		}

		// The HTML page has the table's text in a cell and every element it opens is closed in order.
		[Fact]
		public void aReportIsExportedToHtml()
		{
			FontMS fms = new FixedFontMS();
			genrap.logic.intf.appliers.FSPath path = genrap.logic.intf.appliers.FSPath.create(Path.Combine(tempDir(), "report.html"));
			string imgs = HtmlUtil.getHtmlImageDir(path);
			HTMLPageResult page = openReport(fms).tryConvertReportToHtml(imgs, DICT, TreeDataOption.createUseCurrentData());
			Assert.True(page != null && page.isOk());

			var res = HtmlUtil.generateHtml(page.asOk(), WinChartFactory.create(), path, imgs, fms);

			Assert.True(res.isOK());
			string html = File.ReadAllText(path.getPath());
			Assert.Matches("<td[^>]*>\\s*<p[^>]*><span[^>]*>Apples</span></p>\\s*</td>", html);
			Assert.Contains(">Sales<", html);
			// Paragraphs (and the empty cells of new tables) start from the default font size.
			Assert.Matches("p\\.GR\\d+\\s*\\{margin:0 0 \\.1in \\.1in;font-size:12pt;", html);
			var open = new System.Collections.Generic.Stack<string>();
			foreach (Match m in Regex.Matches(html, "<(/?)([a-zA-Z0-9]+)[^>]*?(/?)>"))
			{
				string tag = m.Groups[2].Value.ToLower();
				if (m.Groups[3].Value == "/" || tag == "meta" || tag == "br" || tag == "img") continue;
				if (m.Groups[1].Value == "") open.Push(tag);
				else Assert.Equal(open.Pop(), tag);
			}
			Assert.Empty(open);
		}
	}
}
