/*
 * Selects the whole visual line at a vertical position and returns its start and end carets. The
 * top content region at y is found with x fixed at 0. The region tree is then descended, taking at
 * each level the child nearest to y vertically, until a text line, grid or table cell, page break
 * or chart is reached. Text lines span their bounds from GeomWalk.getLineBound, cells expand to
 * their entire row, and page breaks and charts span from before their element to after it.
 */
namespace genrap.geom.caret.walk
{
	public class LineSelector
	{

		public static genrap.geom.intf.types.CaretPos trySelectLine(genrap.geom.ldom.intf.LDOM.LPageObj obj, long y, bool editHeaderFooter, genrap.geom.common.TextMetrics tm)
		{
			genrap.geom.ldom.intf.LDOM.ContentRegion rgn = genrap.geom.caret.locator.ContentRegionLocator.tryFindTopContentRegion(obj, 0, y, editHeaderFooter);
			if (rgn == null)
			{
				return null;
			}
			return trySelectLineInRegion(rgn.getRegion(), y, tm, obj.getRdom());
		}

		private static genrap.geom.ldom.intf.Region getNearestChild(genrap.geom.ldom.intf.Region region, long y)
		{
			// Requires at least one child, because callers return early on empty regions; the
			// first child is the starting best.
			genrap.geom.ldom.intf.Region best = region.tryGetChild(0);
			ocean.common.Err.ensure(best != null);
			for (int i = 1; i < region.size(); ++i)
			{
				genrap.geom.ldom.intf.Region child = region.tryGetChild(i);
				ocean.common.Err.ensure(child != null);
				best = getNearest(child, best, y);
			}
			return best;
		}

		private static genrap.geom.ldom.intf.Region getNearest(genrap.geom.ldom.intf.Region child, genrap.geom.ldom.intf.Region best, long y)
		{
			genrap.geom.geom_doc.Rect cR = child.getRect();
			genrap.geom.geom_doc.Rect bR = best.getRect();
			// Only a strictly smaller distance wins, so on a tie the earlier child is kept.
			if (getD(y, cR.getY(), cR.getH()) - getD(y, bR.getY(), bR.getH()) < 0)
			{
				return child;
			}
			else
			{
				return best;
			}
		}

		private static long getD(long x1, long x, long w)
		{
			// Distance from x1 to the span from x to x+w: 0 inside the span or on its edges,
			// otherwise the gap. For a span of 10..30, x1 of 50 gives 20, x1 of 5 gives 5 and x1
			// of 30 gives 0.
			return x1 >= x ? x1 <= x + w ? 0 : x1 - (x + w) : x - x1;
		}

		private static genrap.geom.intf.types.CaretPos trySelectLineInRegion(genrap.geom.ldom.intf.Region region, long y, genrap.geom.common.TextMetrics tm, genrap.geom.rdom.@base.Report report)
		{
			genrap.geom.ldom.intf.LDOM.RegionVariant var = region.asVariant();
			// Page breaks and charts are tested before the size check.
			if (var.isPageBr())
			{
				return getPageBrLine(var.asPageBr());
			}
			if (var.isChart())
			{
				return getChartLine(var.asChart());
			}
			// An empty region of any other kind yields no selection.
			if (region.size() == 0)
			{
				return null;
			}
			if (var.isTextLine())
			{
				return getTextLine(var.asTextLine());
			}
			if (var.isGCell())
			{
				genrap.geom.ldom.intf.LDOM.GCellRegion gcell = var.asGCell();
				return getGridLine(gcell, report);
			}
			if (var.isTCell())
			{
				genrap.geom.ldom.intf.LDOM.TCellRegion tcell = var.asTCell();
				return getTableLine(tcell, report);
			}
			// Any other region is a container, so recurse into the child nearest to y.
			genrap.geom.ldom.intf.Region child = getNearestChild(region, y);
			return trySelectLineInRegion(child, y, tm, report);
		}

		private static genrap.geom.intf.types.CaretPos getPageBrLine(genrap.geom.ldom.intf.LDOM.PageBrRegion region)
		{
			genrap.geom.ldom.intf.LDOM.ContentElemRegion content = region.getParent();
			return genrap.geom.intf.types.CaretPos.create(mkBeforeElem(content), mkAfterElem(content));
		}

		private static genrap.geom.intf.types.CaretPos getChartLine(genrap.geom.ldom.intf.LDOM.ChartRegion region)
		{
			genrap.geom.ldom.intf.LDOM.ContentElemRegion content = region.getText().getParent();
			return genrap.geom.intf.types.CaretPos.create(mkBeforeElem(content), mkAfterElem(content));
		}

		private static genrap.geom.intf.types.CaretPos getTextLine(genrap.geom.ldom.intf.LDOM.TextLineRegion line)
		{
			int contentPos = line.getParent().getParent().getContentPos();
			// Passing shift true means an end bound on a paragraph end lands after the element.
			genrap.reportschema.selAndPtrs.RSCaretPtr startPtr = GeomWalk.getLineBound(contentPos, line, true, true);
			genrap.reportschema.selAndPtrs.RSCaret start = genrap.geom.common.CaretBuilder.mkCaret(line.getParent().getParent().getParent().getRgn().getPtr(), startPtr);
			genrap.reportschema.selAndPtrs.RSCaretPtr endPtr = GeomWalk.getLineBound(contentPos, line, false, true);
			genrap.reportschema.selAndPtrs.RSCaret end = genrap.geom.common.CaretBuilder.mkCaret(line.getParent().getParent().getParent().getRgn().getPtr(), endPtr);
			return genrap.geom.intf.types.CaretPos.create(start, end);
		}

		private static genrap.geom.intf.types.CaretPos getGridLine(genrap.geom.ldom.intf.LDOM.GCellRegion region, genrap.geom.rdom.@base.Report report)
		{
			genrap.geom.ldom.intf.LDOM.GridRegion grid = region.getParent();
			// A grid row runs from the begin bound of column 0 to the end bound of the last
			// column, both on the cell's row edge.
			int maxCol = grid.getNode().getNumCols() - 1;
			genrap.reportschema.selAndPtrs.RSIterEdge e = region.getEdge().getRow();
			return genrap.geom.intf.types.CaretPos.create(genrap.geom.caret.helper.Bounds.getCellBound(report, true, grid.getNode().getCell(0, e)), genrap.geom.caret.helper.Bounds.getCellBound(report, false, grid.getNode().getCell(maxCol, e)));
		}

		private static genrap.geom.intf.types.CaretPos getTableLine(genrap.geom.ldom.intf.LDOM.TCellRegion region, genrap.geom.rdom.@base.Report report)
		{
			genrap.geom.ldom.intf.LDOM.TableRegion table = region.getParent();
			int maxCol = table.getNode().getNumCols() - 1;
			int row = region.getRgn().getRow();
			// A table row runs from its first column to its last column in the cell's row.
			return genrap.geom.intf.types.CaretPos.create(getTableLine(report, table, 0, row, true), getTableLine(report, table, maxCol, row, false));
		}

		private static genrap.reportschema.selAndPtrs.RSCaret getTableLine(genrap.geom.rdom.@base.Report report, genrap.geom.ldom.intf.LDOM.TableRegion table, int col, int row, bool begin)
		{
			// The cell covering (row, col) is resolved through spans, so a merged cell is looked
			// up at the position of the cell that covers it.
			genrap.reportschema.document.RSTableSelPtr span = genrap.reportschema.document.SpanHelper.getCovering(table.getNode().getRS(), row, col);
			genrap.geom.rdom.intf.RDOM.ContentNode cellNode = table.getNode().tryGetCell(span.getCol(), span.getRow());
			ocean.common.Err.errN(cellNode);
			return genrap.geom.caret.helper.Bounds.getCellBound(report, begin, cellNode);
		}

		private static genrap.reportschema.selAndPtrs.RSCaret mkAfterElem(genrap.geom.ldom.intf.LDOM.ContentElemRegion region)
		{
			return genrap.geom.common.CaretBuilder.mkCaret(region.getParent().getRgn().getPtr(), genrap.geom.common.CaretBuilder.mkAfterElem(region.getContentPos()));
		}

		private static genrap.reportschema.selAndPtrs.RSCaret mkBeforeElem(genrap.geom.ldom.intf.LDOM.ContentElemRegion region)
		{
			return genrap.geom.common.CaretBuilder.mkCaret(region.getParent().getRgn().getPtr(), genrap.geom.common.CaretBuilder.mkBeforeElem(region.getContentPos()));
		}
	}
}
