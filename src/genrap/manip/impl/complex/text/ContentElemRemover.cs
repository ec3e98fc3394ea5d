/*
 * Deletes one element of a report content and returns the new report with a caret where the
 * element was. Expressions of the whole report and of the element are gathered before the
 * deletion, and CutInliner receives both sets afterwards so that expressions affected by the cut
 * can be inlined into the remaining report.
 */
namespace genrap.manip.impl.complex.text
{
	public class ContentElemRemover
	{
		public static genrap.manip.impl.types.NewManipResult  removeElem(genrap.reportschema.document.ReportSchema  report, genrap.odl.intf.types.erschema.ERSchema  schema, genrap.reportschema.selAndPtrs.RSReportContPtr  context, int  pos)
		{
			genrap.reportschema.document.RSContent  cont = genrap.manip.impl.structmanip.ReportManip.getContent(report, context);
			genrap.manip.impl.structmanip.ContentManip  manip = new genrap.manip.impl.structmanip.ContentManip(cont, context);
			genrap.odl.intf.types.query.ExprDict  allExprs = genrap.manip.impl.common.ExpressionExtractor.extract(report, schema);
			// The element's expressions are extracted in its data-context environment, and before
			// deleteElements runs, because the element is gone afterwards.
			genrap.odl.intf.types.query.ExprDict  content = genrap.manip.impl.common.ExpressionExtractor.extract(cont.getElems().get(pos), schema, genrap.manip.impl.data.DataContextUtil.createInitialEnv(schema, genrap.manip.impl.data.DataContextUtil.getDataContext(report, context)));
			genrap.odl.intf.types.query.ExprDict  outer = genrap.manip.impl.common.ExpressionExtractor.extractOuter(allExprs, content);
			manip.deleteElements(pos, pos);
			cont = manip.getResult();
			report = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, context, manip.getResult());
			report = genrap.manip.impl.common.CutInliner.inline(allExprs, outer, content, report, schema);
			genrap.manip.impl.types.NewManipResult  res;
			
			// Caret after removal: if nothing is left, an empty-content caret. If the last element
			// was removed (3 elements, pos 2, new size 2), the end of element 1. Otherwise, the
			// start of the element that moved into pos.
			if (cont.getElems().size() == 0)
			{
				res = genrap.manip.impl.helpers.ResultHelper.createWithCaret(report, manip.getShape(), genrap.reportschema.selAndPtrs.RSCaret.create(context, genrap.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(true)));
			}
			else if (cont.getElems().size() == pos)
			{
				res = genrap.manip.impl.helpers.ResultHelper.createWithCaret(report, manip.getShape(), genrap.reportschema.selAndPtrs.RSCaret.create(context, genrap.manip.impl.helpers.CaretHelper.createSuffixAtEndOfContentElem(cont, pos - 1)));
			}
			else
			{
				res = genrap.manip.impl.helpers.ResultHelper.createWithCaret(report, manip.getShape(), genrap.reportschema.selAndPtrs.RSCaret.create(context, genrap.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContentElem(cont, pos)));
			}
			return res;
		}
	}
}
