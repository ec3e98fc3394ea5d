// The formatted expression the caret stands on (next to, in a paragraph), if any.
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.structmanip
{
	public class ExprPtrHelper
	{
		/// <summary>
		/// null when the caret is not inside a paragraph or not at an expression element;
		/// barcodes carry a plain expression, not a formatted one, so they give null too.
		/// </summary>
		public static FormatExpr tryGetCurrentExpr(ReportSchema report, RSCaret caret)
		{
			if (caret == null)
			{
				return null;
			}
			RSCaretPtr sufix = caret.getSufix();
			if (!sufix.isInside())
			{
				return null;
			}
			RSCaretInsidePtr inside = sufix.asInside();
			if (!inside.getElemPtr().isPar())
			{
				return null;
			}
			RSContent content = ReportManip.getContent(report, caret.getPrefix());
			RSContentElem elem = content.getElems().get(inside.getPos());
			if (!elem.isPar())
			{
				return null;
			}
			RSPar par = elem.asPar();
			int exprIdx = genrap.manip.impl.complex.text.ExprInfoManip.getExprIdx(par, inside.getElemPtr().asPar());
			if (exprIdx < 0)
			{
				return null;
			}
			RSParElemKind kind = par.getElems().get(exprIdx).getKind();
			return kind.isExpr() ? kind.asExpr() : null;
		}
	}
}
