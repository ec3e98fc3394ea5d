using System;
using System.IO;
using System.Text;
using genrap.logic.factory;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using Xunit;

namespace GenRap.Tests
{
	// pdfgenerator and psgenerator: the PDF and PostScript export of a laid-out report.
	public class ExportTests
	{
		private const string FONTS = "/usr/share/fonts/truetype/dejavu";

		// A report with one paragraph of text in a TrueType font, laid out by the program's own page
		// generation over the TrueType metrics of the font folder, as the designer hands it to the exports.
		private static PageablePrintDoc layOut(PagesGeneratorProxy pgProxy, string text, string family = "DejaVu Sans")
		{
			RSFont font = RSFont.create(family, LengthHelper.createPt(12), LengthHelper.createPt(0), Color.createColor("#000000"),
				Color.createTransparent(), false, false, Strike.createNone(), SubSup.createNone(), Underline.createNone(), Shade.createNone());
			RSBorderLine none = RSBorderLine.createNone();
			RSPar par = RSPar.create(font, RSHTabPosArray.EMPTY, RSMargin.create(LengthHelper.createCm(0), LengthHelper.createCm(0), LengthHelper.createCm(0), LengthHelper.createCm(0)),
				RSParBorder.create(none, none, none, none), RSTextAlign.createLeft(), RSDirection.createLeftToRight(), RSLineSpacing.createMultiple(1),
				RSTextIndent.createNone(), RSParElems.EMPTY.add(RSParElem.create(font, RSParElemKind.createText(text))), true,
				genrap.geom.common.DefaultsGeom.getDeafultBackgroundStyle());
			ReportSchema rs = genrap.logic.appliers.helpers.DocumentHelper.createInitReportSchema();
			rs = rs.setContent(rs.getContent().setElems(RSContentElems.EMPTY.add(RSContentElem.createPar(par))));
			genrap.ui.lang.Dictionary dict = new genrap.ui.lang.Dictionary(new ocean.models.ConstModel(genrap.lang.DictionaryFunc.createEmptyLabels()));
			return pgProxy.createPrinting(rs, null, genrap.ui.appLogic.helpers.SimpleDataDictHelper.getSimpleDataDict(dict), PrintingScope.createAll());
		}

		private static PagesGeneratorProxy proxy()
		{
			// The designer sets up its log at start, as AppMain does.
			genrap.log.fact.GenrapLogFact.initLog(genrap.log.types.LogConfig.create(false, false, false, true, false, false, false, false, true, false));
			FontMS fms = genrap.ui.host.@base.ttf_fmtr.TTFFmtrFactory.createTTFFontsMetrics(new string[] { FONTS }).getFontMS(65536);
			return PagesGeneratorProxyFactory.createPagesGeneratorProxy(LogicFactory.createPrintFunc(fms));
		}

		// The text as both exports write it with a TrueType font: two bytes a character, the glyph's
		// index in the font.
		internal static string glyphs(string text)
		{
			genrap.pdfgenerator.fonts.TTFontCore font = genrap.pdfgenerator.fonts.TTFontCore.tryCreate(FONTS + "/DejaVuSans.ttf");
			font.checkTablesRead();
			StringBuilder sb = new StringBuilder();
			foreach (char c in text)
			{
				int g = font.getGlyphIndex(c);
				sb.Append((char) (g >> 8)).Append((char) (g & 0xFF));
			}
			return sb.ToString();
		}

		// The PDF's compressed streams (page contents, fonts), inflated.
		internal static string inflateStreams(string pdf)
		{
			StringBuilder sb = new StringBuilder();
			foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(pdf, "/Length (\\d+)\n/Filter /FlateDecode\n>>\nstream\n"))
			{
				byte[] data = Encoding.GetEncoding("ISO-8859-1").GetBytes(pdf.Substring(m.Index + m.Length, int.Parse(m.Groups[1].Value)));
				// The zlib header's two bytes go before the deflate data.
				using (var ds = new System.IO.Compression.DeflateStream(new MemoryStream(data, 2, data.Length - 2), System.IO.Compression.CompressionMode.Decompress))
				using (var r = new StreamReader(ds, Encoding.GetEncoding("ISO-8859-1")))
				{
					sb.Append(r.ReadToEnd());
				}
			}
			return sb.ToString();
		}

		// The PDF is a whole file (header to end-of-file mark) whose page draws the paragraph in the
		// embedded TrueType font; a font found in the font folder gives no missing-font warning.
		[Fact]
		public void aReportIsExportedToPdfWithItsText()
		{
			string file = Path.Combine(Path.GetTempPath(), "genrap-export-" + Guid.NewGuid().ToString("N") + ".pdf");
			PagesGeneratorProxy pgProxy = proxy();
			genrap.pdfgenerator.errors.PDFReturnCode res = new genrap.pdfgenerator.elements.PageablePDFGenerator(pgProxy, layOut(pgProxy, "Hello PDF"), new string[] { FONTS }).generate(file);
			string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(file));
			File.Delete(file);
			Assert.True(res.isOk());
			Assert.StartsWith("%PDF-", pdf);
			Assert.EndsWith("%%EOF\n", pdf);
			Assert.Contains("+DejaVuSans", pdf);
			Assert.Contains("(" + glyphs("Hello") + ") Tj", inflateStreams(pdf));
		}

		// A PDF exported with passwords is encrypted by the standard handler with a 128-bit key (revision 3), and
		// grants what it granted before: printing only, at full quality.
		[Fact]
		public void aPdfWithPasswordsIsEncryptedWithA128BitKey()
		{
			string file = Path.Combine(Path.GetTempPath(), "genrap-export-" + Guid.NewGuid().ToString("N") + ".pdf");
			PagesGeneratorProxy pgProxy = proxy();
			genrap.pdfgenerator.errors.PDFReturnCode res = new genrap.pdfgenerator.elements.PageablePDFGenerator(pgProxy, layOut(pgProxy, "Hello PDF"), new string[] { FONTS })
				.generate(file, genrap.pdfgenerator.types.PDFOptions.create("owner", "user", true, false, false, false));
			string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(file));
			File.Delete(file);
			Assert.True(res.isOk());
			Assert.Contains("/Filter /Standard\n", pdf);
			Assert.Contains("/R 3\n/V 2\n/Length 128\n", pdf);
			Assert.Contains("/P -1852\n", pdf);
		}

		// Arabic text is laid out in its joined forms: lam and alef become the one lam-alef glyph.
		[Fact]
		public void arabicTextIsExportedInItsJoinedForms()
		{
			string file = Path.Combine(Path.GetTempPath(), "genrap-export-" + Guid.NewGuid().ToString("N") + ".pdf");
			PagesGeneratorProxy pgProxy = proxy();
			new genrap.pdfgenerator.elements.PageablePDFGenerator(pgProxy, layOut(pgProxy, "\u0644\u0627"), new string[] { FONTS }).generate(file);
			string pdf = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(file));
			File.Delete(file);
			Assert.Contains("(" + glyphs("\uFEFB") + ") Tj", inflateStreams(pdf));
		}

		// The PostScript file has its header, the TrueType font (Type 42) defined from the system's font
		// folder, which the export reads itself, and a page that shows the paragraph's glyphs.
		[Fact]
		public void aReportIsExportedToPostScriptWithItsText()
		{
			string file = Path.Combine(Path.GetTempPath(), "genrap-export-" + Guid.NewGuid().ToString("N") + ".ps");
			PagesGeneratorProxy pgProxy = proxy();
			genrap.psgenerator.errors.PSReturnCode res = new genrap.psgenerator.impl.PageablePSGeneratorImpl(pgProxy, layOut(pgProxy, "Hello PS"),
				genrap.psgenerator.conf.PSGenConfig.create(false, false, genrap.psgenerator.conf.PSGradientType.createShades())).generateTo(file);
			string ps = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(file));
			File.Delete(file);
			Assert.True(res.isOk());
			Assert.StartsWith("%!PS", ps);
			Assert.Contains("/FontType 42", ps);
			Assert.Contains("(" + glyphs("Hello") + ") show", ps);
			Assert.Contains("showpage", ps);
		}

		// A TrueType font that lacks tables the font program copies (DejaVu Math TeX Gyre has no fpgm or
		// prep) is still embedded in the PostScript file, without the missing tables.
		[Fact]
		public void aFontWithoutHintingTablesIsExportedToPostScript()
		{
			string file = Path.Combine(Path.GetTempPath(), "genrap-export-" + Guid.NewGuid().ToString("N") + ".ps");
			PagesGeneratorProxy pgProxy = proxy();
			genrap.psgenerator.errors.PSReturnCode res = new genrap.psgenerator.impl.PageablePSGeneratorImpl(pgProxy, layOut(pgProxy, "Hello PS", "DejaVu Math TeX Gyre"),
				genrap.psgenerator.conf.PSGenConfig.create(false, false, genrap.psgenerator.conf.PSGradientType.createShades())).generateTo(file);
			string ps = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(file));
			File.Delete(file);
			Assert.True(res.isOk());
			Assert.Contains("/FontType 42", ps);
			Assert.Contains("/sfnts [", ps);
		}

		// A chart's dashed outline (a path) is dashed as a drawn line is, dash before gap, in both exports; its
		// gradient bar is clipped to the bar in the PDF, the clip ending its path before the shading paints.
		[Fact]
		public void aChartsDashedOutlineAndGradientBarAreExportedAsDrawn()
		{
			long inch = 65536;
			genrap.renderschema.Rect bar = genrap.renderschema.Rect.create(inch, 2 * inch, inch, inch);
			genrap.renderschema.Path outline = genrap.renderschema.Path.create(inch, inch, bar, genrap.renderschema.PathSegments.EMPTY.add(
				genrap.renderschema.PathSegment.createLineTo(genrap.renderschema.LineSegmentTo.create(5 * inch, inch))));
			genrap.renderschema.PrintDocPage page = genrap.renderschema.PrintDocPage.create(genrap.renderschema.DrawCmds.EMPTY
				.add(genrap.renderschema.DrawCmd.createPath(genrap.renderschema.DrawPath.create(outline, genrap.renderschema.LineStyle.createDashed(), inch / 8, "#000000")))
				.add(genrap.renderschema.DrawCmd.createBgFillRect(genrap.renderschema.DrawBgFillRect.create(bar,
					genrap.renderschema.FillColor.createGradient(genrap.renderschema.Gradient.create("#FF0000", "#0000FF", bar))))));
			genrap.renderschema.RenderDocDim dim = genrap.renderschema.RenderDocDim.create(8 * inch, 11 * inch, genrap.renderschema.RenderPageOrient.createPortrait(),
				genrap.renderschema.RenderPageMargin.create(0, 0, 0, 0), inch);
			string file = Path.Combine(Path.GetTempPath(), "genrap-export-" + Guid.NewGuid().ToString("N"));

			new genrap.pdfgenerator.elements.PDFGenerator(genrap.renderschema.PrintDoc.create(genrap.renderschema.PrintDocPages.EMPTY.add(page), dim), new string[] { FONTS }).generate(file);
			string pdf = inflateStreams(Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(file)));
			java.io.FileOutputStream psOut = new java.io.FileOutputStream(file);
			genrap.psgenerator.intf.ProgressivePSGenerator ps = genrap.psgenerator.impl.ProgressivePSGeneratorImpl.create(dim, psOut,
				genrap.psgenerator.conf.PSGenConfig.create(false, false, genrap.psgenerator.conf.PSGradientType.createShades()));
			ps.generateHeader();
			ps.addPage(page);
			ps.generateFooter();
			psOut.close();
			string psText = File.ReadAllText(file);
			File.Delete(file);
			Assert.Contains("9 w\n[22.5 9] 0 d", pdf);
			Assert.Matches("re\\s+W n\\s", pdf);
			Assert.Contains("[22.5 9] 0 setdash", psText);
		}

		private class StateRecorder : ocean.common.ArgProc
		{
			public PagesAccumulationState last;
			public void run(object o) { last = (PagesAccumulationState)o; }
		}

		// The print preview's page generation hands every state to its setter: after the last page the setter gets the
		// state marked finished, with the page it accumulated, so the preview can say generation has finished.
		[Fact]
		public void thePreviewsPageGenerationPassesTheFinishedStateOn()
		{
			PagesGeneratorProxy pgProxy = proxy();
			PagesAccumulationState start = PagesAccumulationState.create(PagesAccumulation.create(genrap.renderschema.PrintDocPages.EMPTY), false, layOut(pgProxy, "Hello preview"));
			StateRecorder setter = new StateRecorder();
			new genrap.ui.appLogic.mgrs.PrintPreviewProc(start, pgProxy, setter).run();
			Assert.True(setter.last.getFinished());
			Assert.Equal(1, setter.last.getAccumulation().getPages().size());
		}
	}
}
