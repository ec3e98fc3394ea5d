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
	// 006 geom and logic: J6 paragraph direction (Format > Right to left par) and the style the Format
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
