/*
 * Decides whether a chart's place falls within a selection. Caret and grid selections never
 * contain a chart. Table selections are tested with the chart pointer's content container. Normal
 * selections are tested with the chart element pointer itself, using the same split as for carets:
 * a one-element selection is checked as a whole, and a wider one contains the chart if either
 * bound or the span between them covers it.
 */
namespace genrap.manip.impl.complex.cutandpaste.inside
{
	
	using ReportSchema = genrap.reportschema.document.ReportSchema;
	using RSChartPlace = genrap.reportschema.selAndPtrs.RSChartPlace;
	using RSContent = genrap.reportschema.document.RSContent;
	using RSContentElemPtr = genrap.reportschema.selAndPtrs.RSContentElemPtr;
	using RSNormalSel = genrap.reportschema.selAndPtrs.RSNormalSel;
	using RSReportContPtr = genrap.reportschema.selAndPtrs.RSReportContPtr;
	using RSSel = genrap.reportschema.selAndPtrs.RSSel;
	using RSSelElemPtr = genrap.reportschema.document.RSSelElemPtr;
	using RSSelPtr = genrap.reportschema.document.RSSelPtr;
	using InsideHelper = genrap.manip.impl.complex.cutandpaste.helpers.InsideHelper;
	using ContextComparator = genrap.manip.impl.helpers.ContextComparator;
	using ContextHelper = genrap.manip.impl.helpers.ContextHelper;
	using ManipErrors = genrap.manip.impl.err.ManipErrors;
	using ReportManip = genrap.manip.impl.structmanip.ReportManip;
	
	public class InsideChartChecker
	{
		public static bool isInsideChart(ReportSchema report, RSChartPlace place, RSSel sel)
		{
			if (sel.isCaret())
				return false;
			else if (sel.isGrid())
				return false;
			else if (sel.isTable())
				return InsideCommon.isInsideTableSelPtr(InsideHelper.getTable(report, sel.asTable()), place.getChartPtr().getContent(), sel.asTable());
			else if (sel.isNormal())
				return isInsideNormalSel(ReportManip.getContent(report, sel.asNormal().getContext()), place, sel.asNormal());
			else
				throw ManipErrors.inconsistentSchema();
		}
		
		private static bool isInsideNormalSel(RSContent content, RSChartPlace place, RSNormalSel sel)
		{
			RSReportContPtr selContext = sel.getContext();
			if (sel.getBegin().getPos() == sel.getEnd().getPos())
				return isInsideNormalSelPtr(content, place, sel.getBegin(), sel.getEnd(), selContext);
			else if ((isInsideSelPtr(content, place, sel.getBegin(), selContext, true) || isInsideSelPtr(content, place, sel.getEnd(), selContext, false) || isBetween(place, sel.getBegin().getPos(), sel.getEnd().getPos(), selContext)) != false)
				return true;
			else
				return false;
		}
		
		private static bool isInsideNormalSelPtr(RSContent content, RSChartPlace place, RSSelPtr begin, RSSelPtr end, RSReportContPtr selContext)
		{
			if (begin.getPos() != end.getPos())
				throw ManipErrors.wrongData();
			
			// Non-chart elements are checked by InsideCommon with the chart's content container;
			// for a paragraph that check returns false.
			RSReportContPtr ptr = place.getChartPtr().getContent();
			RSSelElemPtr beginPtr = begin.getElemPtr();
			if (beginPtr.isTableRow() || beginPtr.isPageBr() || beginPtr.isPar() || beginPtr.isGridRow())
				return InsideCommon.isInsideNormalSelPtr(content, ptr, begin, end, selContext);
			else if (beginPtr.isChart()) {
				// A single-element selection on a chart covers this chart only when the selected
				// element is this chart or contains it.
				return ContextHelper.isInsideOrEqal(place.getChartPtr(), RSContentElemPtr.create(selContext, begin.getPos()));
			} else
				throw ManipErrors.inconsistentSchema();
		}
		
		private static bool isInsideSelPtr(RSContent content, RSChartPlace place, RSSelPtr ptr, RSReportContPtr selContext, bool begin)
		{
			RSContentElemPtr elemPtr = RSContentElemPtr.create(selContext, ptr.getPos());
			// The bound's element must be the chart or contain it. If it is the chart itself, the
			// bound must be a chart pointer and the chart counts as inside, while any other
			// pointer kind there is wrongData. If the element only contains the chart,
			// InsideCommon checks the bound against the chart's content container.
			if (!ContextHelper.isInsideOrEqal(place.getChartPtr(), elemPtr))
				return false;
			else if (ContextComparator.isSame(elemPtr, place.getChartPtr())) {
				RSSelElemPtr beginPtr = ptr.getElemPtr();
				if (beginPtr.isTableRow() || beginPtr.isPageBr() || beginPtr.isPar() || beginPtr.isGridRow())
					throw ManipErrors.wrongData();
				else if (beginPtr.isChart())
					return true;
				else
					throw ManipErrors.inconsistentSchema();
			} else
				return InsideCommon.isInsideSelPtr(content, place.getChartPtr().getContent(), ptr, selContext, begin);
		}
		
		private static bool isBetween(RSChartPlace place, int begin, int end, RSReportContPtr selContext)
		{
			RSContentElemPtr beginPtr = RSContentElemPtr.create(selContext, begin);
			RSContentElemPtr endPtr = RSContentElemPtr.create(selContext, end);
			// Unlike the caret version, no suffix handling is needed: the chart element pointer is
			// compared directly with the two bound element positions.
			return ContextHelper.isBetween(place.getChartPtr(), beginPtr, endPtr);
		}
	}
}
