/*
 * Adds, edits, restyles, resizes and deletes charts in a report schema, converts between charts
 * and grids, and answers questions about whether a selection points at a chart. Every method that
 * returns a ManipResult follows the same steps: it validates the incoming report, line breaks and
 * (where given) the caret or selection. It then hands the work to a chart helper such as
 * ChartCreateManip, GridIntoChartManip or DelChartElemManip, passes that outcome through
 * ResultConverter with the breaks and carets, and validates the converted result before returning
 * it. The query methods branch on the kind of selection: caret, normal, table or grid. Any other
 * kind raises the inconsistent-schema error.
 */
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using genrap.manip.impl.err;
using genrap.manip.impl.chart;
using genrap.manip.impl.helpers;
using genrap.manip.impl.shape;
using genrap.manip.impl.simple;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.validator;
using genrap.manip.intf;
using genrap.manip.intf.types;
using genrap.ufn.intf.types;

namespace genrap.manip.impl
{
	public class ChartManipImpl : ChartManip
	{
		/// <summary>
		/// Checks the caret before the chart is built at it, and checks the converted result
		/// afterwards, so a schema left inconsistent raises an error instead of being returned.
		/// </summary>
		public virtual ManipResult createChart(ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn, ChartDesc chart)
		{
			Validator.validate(report, breaks, caret);
			ManipResult result = ResultConverter.convert(ChartCreateManip.doCreateChart(report, caret, schema, ufn, chart), breaks, carets);
			return Validator.validate(result);
		}

		public virtual ManipResult editChart(ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema schema, UFNames ufn, ChartDesc chart)
		{
			Validator.validate(report, breaks, caret);
			ManipResult result = ResultConverter.convert(ChartCreateManip.doEditChart(report, caret, schema, ufn, chart), breaks, carets);
			return Validator.validate(result);
		}

		public virtual ManipResult changeChartElemStyle(ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, RSChartElemPlace chartElemPlace, ChartStyleModify chartModify)
		{
			// A chart element place carries no caret of its own, so one is built from it to reuse
			// the caret-based validation.
			RSCaret caret = ChartManipUtils.buildCaret(chartElemPlace);
			Validator.validate(report, breaks, caret);
			ManipResult result = ResultConverter.convert(ModifyChartElemManip.doChangeChartElemStyle(report, chartElemPlace, chartModify), breaks, carets);
			return Validator.validate(result);
		}

		public virtual ManipResult deleteChartElem(ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, RSChartElemPtr chartElemPtr)
		{
			// Only a chart element place gets a caret check; a "none" pointer goes to
			// DelChartElemManip with just the report check skipped, and any other pointer kind is
			// rejected.
			if (chartElemPtr.isChartElemPlace())
			{
				RSCaret caret = ChartManipUtils.buildCaret(chartElemPtr.asChartElemPlace());
				Validator.validate(report, breaks, caret);
			}
			else if (!chartElemPtr.isNone())
			{
				throw ManipErrors.inconsistentSchema();
			}
			ManipResult result = ResultConverter.convert(DelChartElemManip.doDeleteChartElem(report, chartElemPtr), breaks, carets);
			return Validator.validate(result);
		}

		public virtual RSChart createRSChartFromGridColumn(ReportSchema report, RSGrid grid, int columnNr, FormatExpr expr, ExprDict dict)
		{
			return GridIntoChartManip.createRSChartFromGridColumn(report, grid, columnNr, expr, dict);
		}

		public virtual ChartDesc createChartDescFromGrid(RSSel sel, ReportSchema report, ERSchema schema, UFNames ufn)
		{
			return GridIntoChartManip.createChartDescFromGrid(sel, report, schema, ufn);
		}

		public virtual ManipResult changeGridIntoChart(ReportSchema report, RSSel sel, RSLinePtrs breaks, RSDualCaretArray carets, ERSchema erschema, ChartDesc desc)
		{
			Validator.validate(report, breaks, sel);
			ManipResult result = ResultConverter.convert(GridIntoChartManip.doChangeGridIntoChart(report, sel, erschema, desc), breaks, carets);
			return Validator.validate(result);
		}

		public virtual ManipResult changeChartIntoGrid(ReportSchema report, RSCaret caret, RSLinePtrs breaks, RSDualCaretArray carets, NewElemStyle style)
		{
			Validator.validate(report, breaks, caret);
			ManipResult result = ResultConverter.convert(ChartIntoGridManip.doChangeChartIntoGrid(report, caret, style), breaks, carets);
			return Validator.validate(result);
		}

		/// <summary>
		/// A caret is checked by looking up the element it sits on, and a normal selection by its
		/// endpoints; table and grid selections are never inside a chart.
		/// </summary>
		public virtual bool isInsideChart(RSSel sel, ReportSchema report)
		{
			if (sel.isCaret())
			{
				return isChartCaret(sel.asCaret(), report);
			}
			else if (sel.isNormal())
			{
				return isChartSel(sel.asNormal());
			}
			else if (sel.isTable() || sel.isGrid())
			{
				return false;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// A normal selection counts as a chart only when it covers one position and both ends
		/// point at chart elements.
		/// </summary>
		private bool isChartSel(RSNormalSel normal)
		{
			RSSelPtr begin = normal.getBegin();
			RSSelPtr end = normal.getEnd();
			// For example, begin and end both at position 3 and both charts gives true; begin at 3
			// and end at 4 gives false even if both are charts.
			return begin.getPos() == end.getPos() && ChartManipUtils.isChart(begin.getElemPtr()) && ChartManipUtils.isChart(end.getElemPtr());
		}

		private bool isChartCaret(RSCaret caret, ReportSchema report)
		{
			RSCaretPtr sufix = caret.getSufix();
			// An empty content has no element under the caret, so it cannot be a chart.
			if (sufix.isEmptyContent())
			{
				return false;
			}
			if (sufix.isInside())
			{
				int ptr = sufix.asInside().getPos();
				// The prefix locates the content, and the suffix's inside position indexes its
				// element list, e.g. position 2 reads the third element.
				RSContent content = ReportManip.getContent(report, caret.getPrefix());
				RSContentElem elem = content.getElems().get(ptr);
				if (elem.isChart())
				{
					return true;
				}
				else if (elem.isGrid() || elem.isPageBr() || elem.isPar() || elem.isTable())
				{
					return false;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				// A suffix that is neither empty content nor inside an element is treated as an
				// inconsistent schema.
				throw ManipErrors.inconsistentSchema();
			}
		}

		public virtual ChartDesc tryChartDesc(RSSel sel, ReportSchema report, ERSchema schema, UFNames ufn)
		{
			return ChartCreateManip.tryChartDesc(sel, report, schema, ufn);
		}

		public virtual bool canChangeIntoChart(RSSel sel, ReportSchema report)
		{
			return GridIntoChartManip.canChangeIntoChart(sel, report);
		}

		public virtual ExtendedEnv getExprEnvForBaseRef(ReportSchema report, RSSel sel, ERSchema schema, UFNames ufn, string baseRef)
		{
			return ChartCreateManip.getExprEnvForBaseRef(report, sel, schema, ufn, baseRef);
		}

		/// <summary>
		/// Unlike isInsideChart, this matches the selection against one particular chart by content
		/// and position, not by element kind.
		/// </summary>
		public virtual bool isPointingSameChart(RSSel sel, RSChartElemPlace chartPlace)
		{
			if (sel.isCaret())
			{
				return isSameChartCaret(sel.asCaret(), chartPlace);
			}
			else if (sel.isNormal())
			{
				return isSameChartSel(sel.asNormal(), chartPlace);
			}
			else if (sel.isTable() || sel.isGrid())
			{
				return false;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private bool isSameChartSel(RSNormalSel normal, RSChartElemPlace chartPlace)
		{
			RSSelPtr begin = normal.getBegin();
			RSSelPtr end = normal.getEnd();
			// The selection must cover one position, its context must equal the chart's content,
			// and that position must be the chart's position.
			return begin.getPos() == end.getPos() && (normal.getContext().eq(chartPlace.getChartPtr().getContent()) && chartPlace.getChartPtr().getPos() == begin.getPos());
		}

		private bool isSameChartCaret(RSCaret caret, RSChartElemPlace chartPlace)
		{
			RSCaretPtr sufix = caret.getSufix();
			if (sufix.isEmptyContent())
			{
				return false;
			}
			if (sufix.isInside())
			{
				int ptr = sufix.asInside().getPos();
				// The caret prefix stands for the content and is compared with eq against the
				// chart's content, together with the inside position.
				return caret.getPrefix().eq(chartPlace.getChartPtr().getContent()) && chartPlace.getChartPtr().getPos() == ptr;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}

		}

		/// <summary>
		/// No caret or selection is validated here, because the chart is addressed by its position
		/// within the container that contPtr points to.
		/// </summary>
		public virtual ManipResult resizeChart(ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, Size newSize, int pos, RSReportContPtr contPtr)
		{
			Validator.validate(report, breaks);
			ManipResult result = ResultConverter.convert(ChartCreateManip.doResizeChart(report, newSize, pos, contPtr), breaks, carets);
			return Validator.validate(result);
		}

		public virtual ManipResult setChartIndent(ReportSchema report, RSLinePtrs breaks, RSDualCaretArray carets, Length indent, int pos, RSReportContPtr contPtr)
		{
			Validator.validate(report, breaks);
			ManipResult result = ResultConverter.convert(ChartCreateManip.doSetChartNewSize(report, indent, pos, contPtr), breaks, carets);
			return Validator.validate(result);
		}

		/// <summary>
		/// The font is reported as unavailable in only one case: the caret sits on a chart and a
		/// chart element place is given.
		/// </summary>
		public virtual bool isFontAvailable(RSSel sel, RSChartElemPtr chartPtr, ReportSchema report)
		{
			if (sel.isCaret())
			{
				if (isChartCaret(sel.asCaret(), report))
				{
					if (chartPtr.isChartElemPlace())
					{
						return false;
					}
					else if (!chartPtr.isNone())
					{
						// A chart pointer that is neither a place nor "none" is rejected while the
						// caret is on a chart.
						throw ManipErrors.inconsistentSchema();
					}
				}
				// Reached when the caret is not on a chart, or is on a chart with a "none" chart
				// pointer.
				return true;
			}
			else if (sel.isNormal())
			{
				return true;
			}
			else if (sel.isTable() || sel.isGrid())
			{
				return true;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
	}
}
