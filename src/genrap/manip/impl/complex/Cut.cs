using genrap.odl.intf.types.erschema;
using genrap.reportschema.document;
using genrap.manip.impl.types;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.err;
using genrap.manip.intf.types;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.helpers;
using genrap.manip.impl.common;
using genrap.odl.intf.types.query;
using genrap.manip.impl.complex.common;
using genrap.manip.impl.complex.cut;


namespace genrap.manip.impl.complex {
/**
 *  This function takes care about steps connected with changing dragedNbrs.
 *  Exprs are not inlined.
 */

public class Cut
{
	/// <summary>
	/// Cuts without keeping a chunk layout for pasting (beforePaste false).
	/// </summary>
	public static CutResult copyAndCutSelWithPlace(ERSchema schema, ReportSchema report, RSSel sel, RSPlace placeOrNull)
	{
		return copyAndCutSelWithPlace(schema, report, sel, placeOrNull, false);
	}

	/**
 	 *  This function takes care about steps connected with changing dragedNbrs.
 	 *  Exprs are not inlined.
	 */

	public static CutResult copyAndCutSelWithPlace(ERSchema schema, ReportSchema report, RSSel sel, RSPlace placeOrNull, bool beforePaste)
	{
		CutResult result;
		// A caret selects nothing, so the cut returns an empty clipboard, an empty shape and empty
		// expression dictionaries, and keeps the place as given.
		if (sel.isCaret())
			result = ResultHelper.createWithClipbordAndPlace(report, ManipShape.EMPTY, sel.asCaret(), RSClipboard.createEmpty(), placeOrNull, ExprDict.EMPTY, ExprDict.EMPTY);
		else if (sel.isGrid())
			result= GridCut.cut(schema, report, sel.asGrid(), placeOrNull, beforePaste);
		else if (sel.isNormal())
			result = NormalCut.cut(schema, report, sel.asNormal(), placeOrNull);
		else if (sel.isTable())
			result = TableCut.cut(schema, report, sel.asTable(), placeOrNull, beforePaste);
		else
			throw ManipErrors.inconsistentSchema();
		return result;
	}

	/**
 	 *	Clipboard is EMPTY, after using this function.
 	 *	Outer expressions are moved to the inner ones if permanent == true.
 	 *  beforePaste =  should we use 'chunks' instead of grids while cutting (usefull for cutAndPaste).
	 */

	public static NewManipResult copyAndCutSel(ERSchema schema, ReportSchema report, RSSel sel, bool permanent, bool beforePaste)
	{
		CutResult cut_result = copyAndCutSelWithPlace(schema, report, sel, null, beforePaste);
		report = cut_result.getReport();
		// When permanent is true, outer expressions are inlined into the remaining content. Outer
		// expressions are first subtracted from the inner ones, so each expression is inlined only
		// once while all_exprs still resolves both.
		if (permanent) {
			ExprDict outers = cut_result.getOuterExprs();
			ExprDict inners = cut_result.getInnerExprs();
			ExprDict all_exprs = ExprDictHelper.concat(outers, inners);
			inners = ExprDictHelper.remove(inners, outers);
			report = CutInliner.inline(all_exprs, outers, inners, report, schema);
		}
		// The clipboard from the cut is handed on in the result.
		return NewManipResult.create(report, cut_result.getCaret(), cut_result.getShape(), cut_result.tryGetClipboard(), ExprResult.createFromSel());
	}
}

}
