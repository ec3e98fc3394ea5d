/*
 * Builds the result objects that manipulation operations return. The NewManipResult factories pair
 * the report and a shape with one caret outcome: none, a caret, or a selection. They pass either
 * null or a given clipboard, and always pass ExprResult.createFromSel(). The two CutResult
 * factories also carry the cut content, an optional place and inner and outer expression
 * dictionaries. A caller picks the factory that matches what the caret should become after the
 * operation.
 */
namespace genrap
{
namespace manip
{
namespace impl
{
namespace helpers
{
	using manip.intf;
	using manip.intf.types;
	using manip.impl.types;
	
	using genrap.reportschema;
	using genrap.reportschema.clipboard;
	using genrap.reportschema.document;
	using genrap.reportschema.selAndPtrs;
	using genrap.odl.intf.types.query;
	

	public class ResultHelper
	{
		/// <summary>
		/// The shape is fixed to ManipShape.EMPTY here, while every other factory takes its shape
		/// from the caller.
		/// </summary>
		public static NewManipResult createEmpty(ReportSchema report)
		{
			// (report, caret, shape, clip)
			return NewManipResult.create(report, CaretResult.createNone(), ManipShape.EMPTY, null, ExprResult.createFromSel());
		}
		
		public static NewManipResult createWithCaret(ReportSchema report, ManipShape shape, RSCaret caret)
		{
            return NewManipResult.create(report, CaretResult.createCaret(caret), shape, null, ExprResult.createFromSel());
		}

		/// <summary>
		/// Like createEmpty, there is no caret or selection, but the caller supplies a non-empty
		/// shape.
		/// </summary>
		public static NewManipResult createWithoutSel(ReportSchema report, ManipShape shape)
		{
            return NewManipResult.create(report, CaretResult.createNone(), shape, null, ExprResult.createFromSel());
		}

		public static NewManipResult createWithSel(ReportSchema report, ManipShape shape, RSSel sel)
		{
            return NewManipResult.create(report, CaretResult.createSel(sel), shape, null, ExprResult.createFromSel());
		}

		/// <summary>
		/// This is the only NewManipResult factory that passes a clipboard instead of null.
		/// </summary>
		public static NewManipResult createWithClipboard(ReportSchema report, ManipShape shape, RSCaret caret, RSClipboard clipboard)
		{
            return NewManipResult.create(report, CaretResult.createCaret(caret), shape, clipboard, ExprResult.createFromSel());
		}

		public static CutResult createWithClipbordAndPlace(ReportSchema report, ManipShape shape, RSCaret caret, RSClipboard content, RSPlace placeOrNull, ExprDict innerExprs, ExprDict outerExprs)
		{
			return CutResult.create(report, CaretResult.createCaret(caret), shape, content, placeOrNull, innerExprs, outerExprs);
		}
		
		/// <summary>
		/// It differs from createWithClipbordAndPlace only in the caret outcome:
		/// CaretResult.createRemoveSel() replaces a caret, so no caret is supplied.
		/// </summary>
		public static CutResult createWithClipbordAndPlaceRemoveSel(ReportSchema report, ManipShape shape, RSClipboard content, RSPlace placeOrNull, ExprDict innerExprs, ExprDict outerExprs)
		{
			return CutResult.create(report, CaretResult.createRemoveSel(), shape, content, placeOrNull, innerExprs, outerExprs);
		}
	}
}
}
}
}
