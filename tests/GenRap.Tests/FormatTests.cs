using genrap.logic.appliers;
using genrap.logic.factory;
using genrap.logic.intf.appliers;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.reportschema.document;
using Xunit;

namespace GenRap.Tests
{
	// geom and logic: paragraph direction (Format > Right to left par) and the style the Format
	// menu's dialogs open on, in the designer's own layout and logic.
	public class FormatTests
	{
		private class NoCharDecoder : genrap.rtfimporter.intf.ExtendedCharDecoder
		{
			public override char decode(int input, int charsetIndex) { return '?'; }
		}

		// A right-to-left paragraph of Latin words followed by a left-to-right one, laid out by the designer.
		private static LogicDoc open()
		{
			ReportSchema rs = genrap.geom.converter.rtfimport.RtfImport.importRtfToRS(genrap.rtfimporter.RtfDocumentCreator.tryConvertFromString(
				"{\\rtf1\\ansi\\deff0{\\fonttbl{\\f0 Arial;}}\\pard\\rtlpar\\plain\\f0 Rtl par line\\par\\pard\\plain\\f0 Next\\par}", null, new NoCharDecoder()));
			genrap.config.Zoom zoom = genrap.config.Zoom.createNormal(1.0);
			genrap.ufn.intf.types.UFSchema ufs = genrap.ufn.helpers.UFNHelpers.getEmptySchema(genrap.odl.intf.types.server.Server.createNone());
			ELState els = LogicFactory.createFunc(new ReportEditingTests.FixedFontMS(), ReportEditingTests.ER).initState(rs, LimitedTreeData.create(TreeData.EMPTY, TreeDataLimits.EMPTY),
				ufs, false, ReportEditingTests.ER, genrap.ui.appLogic.helpers.SimpleDataDictHelper.getSimpleDataDict(ReportEditingTests.DICT),
				genrap.config.VisualFlags.create(false, false, false, false, zoom, false, zoom), false);
			return LogicDoc.create(DocumentLogicState.createLogic(els), ViewportDoc.mkHidden(600, 800, 1.0), ufs);
		}

		private static long textX(ELState els, string text)
		{
			genrap.renderschema.DrawCmds page = els.getView().getPages().get(0).getPage();
			for (int i = 0; i < page.size(); i++)
				if (page.get(i).isText() && page.get(i).asText().getText() == text) return page.get(i).asText().getX();
			throw new System.Exception(text + " not drawn");
		}

		// The words of a right-to-left paragraph of left-to-right text keep their reading order on the page.
		[Fact]
		public void aRightToLeftParagraphOfLatinWordsReadsInOrder()
		{
			ELState els = open().getDocumentLogicState().asLogic();
			Assert.True(textX(els, "Rtl") < textX(els, "par"));
			Assert.True(textX(els, "par") < textX(els, "line"));
		}

		// Format > Font's density (letter spacing) on the designer's page: the second letter moves by the
		// whole density, as the layout measured the text (and as the PDF draws it).
		[Fact]
		public void theDensityOfAFontSpacesTheLettersOnThePage()
		{
			Assert.True(lastInk(10) - lastInk(0) >= 8);
		}

		// The rightmost inked column of "ll" in 20 px DejaVu Sans with the given density, painted as the report view paints a page.
		private static int lastInk(int densityPx)
		{
			double px = 65536 / 96.0;
			genrap.renderschema.DrawCmds page = genrap.renderschema.DrawCmds.EMPTY.add(genrap.renderschema.DrawCmd.createText(
				genrap.renderschema.DrawText.create(0, (long)(40 * px), false, false, "DejaVu Sans", (long)(20 * px), (long)(densityPx * px), "ll", "#000000")));
			using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(100, 60))
			{
				using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp))
				{
					g.Clear(System.Drawing.Color.White);
					genrap.ui.brireRelmpLib.dotnet.helpers.Painter.PaintPage(g, new ReportEditingTests.FixedFontMS(), new genrap.ui.brireRelmpLib.dotnet.helpers.PositionTranslator(
						new genrap.ui.brireRelmpLib.dotnet.helpers.DpiTranslator(65536), 0, 0, 1), genrap.renderschema.RenderDocPage.create(page, genrap.renderschema.SelectionArea.EMPTY, genrap.renderschema.SelectionArea.EMPTY, null), null);
				}
				int last = -1;
				for (int x = 0; x < bmp.Width; x++)
					for (int y = 0; y < bmp.Height; y++)
						if (bmp.GetPixel(x, y).R < 128) last = x;
				return last;
			}
		}

		// The style the Format menu's dialogs open on follows the caret: the right-to-left paragraph's
		// direction where the caret starts, the next paragraph's once the caret moved down to it.
		[Fact]
		public void theCaretsStyleFollowsTheParagraphItMovesTo()
		{
			LogicDoc doc = open();
			Assert.True(doc.getDocumentLogicState().asLogic().getStyle().tryGetDirection().isRightToLeft());
			LogicApplier applier = new LogicApplier(doc, new ReportEditingTests.FixedFontMS(), ReportEditingTests.ER);
			applier.getMM().processCaretMove(CaretMove.createMove(SimpleCaretMove.createDown()));
			Assert.True(applier.dispose().getDocumentLogicState().asLogic().getStyle().tryGetDirection().isLeftToRight());
		}
	}
}
