/*
 * Lays out one page-sized slice of a grid (table) node, starting at a given row position and
 * producing the cell regions and the position where the next slice must resume. tryLayout builds a
 * GridLayouter, whose constructor fixes column visibility, widths and x offsets. tryDoLayout then
 * stacks header rows, as many detail rows as fit, and footer rows, adding each row's height to a
 * running curH. It returns null when a required header or the first detail row cannot be placed.
 * Every row goes through GridRowLayouter with the shared column geometry, and each cell's
 * row-local Y is shifted by the height already used.
 */
namespace genrap.geom.layout.@base
{
	using MathHelper = ocean.common.MathHelper;
	using Err = ocean.common.Err;
	using GeomErr = genrap.geom.common.GeomErr;
	using BackgroundStyle = genrap.reportschema.document.BackgroundStyle;
	using DelimitingSign = genrap.geom.geom_doc.DelimitingSign;
	using GridColSign = genrap.geom.geom_doc.GridColSign;
	using GridColSigns = genrap.geom.geom_doc.GridColSigns;
	using GridRgn = genrap.geom.geom_doc.GridRgn;
	using GCellRgn = genrap.geom.geom_doc.GCellRgn;
	using GCellRgns = genrap.geom.geom_doc.GCellRgns;
	using Rect = genrap.geom.geom_doc.Rect;
	using BoolList = genrap.geom.arrays.types.BoolList;
	using LongList = genrap.geom.arrays.types.LongList;
	using GridSelAccessor = genrap.geom.data.formating.GridSelAccessor;
	using BackgroundsLayouterHelper = genrap.geom.layout.helpers.BackgroundsLayouterHelper;
	using GridRowItemPos = genrap.geom.layout.types.GridRowItemPos;
	using GridRowsRgns = genrap.geom.layout.types.GridRowsRgns;
	using GridRowsRgnsWithLast = genrap.geom.layout.types.GridRowsRgnsWithLast;
	using SingleGCellRgn = genrap.geom.layout.types.SingleGCellRgn;
	using SingleGCellRgns = genrap.geom.layout.types.SingleGCellRgns;
	using SingleGridRgn = genrap.geom.layout.types.SingleGridRgn;
	using CommonSigns = genrap.geom.layout.typeset.CommonSigns;
	using LayDim = genrap.geom.layout.typeset.LayDim;
	using GridCellNodes = genrap.geom.rdom.intf.RDOM.GridCellNodes;
	using GridNode = genrap.geom.rdom.intf.RDOM.GridNode;
	using LineStyle = genrap.reportschema.@base.LineStyle;
	using RSBorderLine = genrap.reportschema.@base.RSBorderLine;
	using LengthHelper = genrap.reportschema.@base.LengthHelper;
	using GridRowLinePtr = genrap.reportschema.GridRowLinePtr;
	using RSLinePtrOption = genrap.reportschema.RSLinePtrOption;
	using RSLinePtrOptions = genrap.reportschema.RSLinePtrOptions;
	using RSBorderLines = genrap.reportschema.document.RSBorderLines;
	using RSIterRow = genrap.reportschema.document.RSIterRow;
	
	public sealed class GridLayouter
	{
		/// <summary>
		/// Positions are derived from breakToFitOrNull and gridStart; all remaining state is fixed
		/// in the constructor and only read afterwards.
		/// </summary>
		private readonly GridNode node;
		/// <summary>
		/// When set, detail layout stops as soon as the break after the current row equals this
		/// position, and the avoid-breaking-rows rule is switched off.
		/// </summary>
		private readonly GridRowItemPos breakToFitOrNull;
		private readonly bool showHidden;
		private readonly int numCol;
		private readonly int numRows;
		private readonly int lastNotHiddenCol;
		/// <summary>
		/// Per-column widths and left offsets in logical pixels, indexed by full column index,
		/// including hidden columns.
		/// </summary>
		private readonly LongList colW;
		private readonly LongList colX;
		/// <summary>
		/// One flag per grid column; true means the column is laid out.
		/// </summary>
		private readonly BoolList cellVisible;
		private readonly long tableW;
		private readonly bool avoidBreakingRows;
		private readonly bool headerVisible;
		private readonly bool pageHeaderVisible;
		private readonly bool detailVisible;
		private readonly ElemLayouter elemLayouter;
		private readonly GridSelAccessor gridSel;
		private readonly LayDim pageDim;
		private readonly GridRowLinePtr gridStart;
		/// <summary>
		/// Row index of gridStart, whether it points before a row or inside a broken row.
		/// </summary>
		private readonly int firstRowIx;
		private readonly bool addBorderThickness;
		
		/// <summary>
		/// Returns null when this slice cannot hold the required headers or at least one detail
		/// row.
		/// </summary>
		public static SingleGridRgn tryLayout(GridNode node, LayDim dim, GridSelAccessor sel, GridRowLinePtr start, GridRowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden)
		{
			GridLayouter layouter = new GridLayouter(node, dim, sel, breakToFitOrNull, elemLayouter, showHidden, start);
			return layouter.tryDoLayout(node.getBgStyle());
		}

		/// <summary>
		/// When hidden items are shown, every column is visible; otherwise XOR with true negates
		/// isHidden, so a hidden column yields false.
		/// </summary>
		private static BoolList calculateCellVisibility(GridNode node, GridSelAccessor sel, bool showHidden)
		{
			const bool SHOW = true;
			BoolList res = BoolList.EMPTY;
			if (showHidden)
			{
				for (int col = 0; col < node.getNumCols(); ++col)
				{
					res = res.add(SHOW);
				}
			}
			else
			{
				for (int col = 0; col < node.getNumCols(); ++col)
				{
					res = res.add(node.isHidden(sel.getWholeColModifiers(node.getRS(), col), sel.getSelValues()) ^ SHOW);
				}
			}
			return res;
		}
		
		/// <summary>
		/// The order matters: visibility must exist before lastNotHiddenCol and the widths, and the
		/// three row-visibility flags come last because they read gridSel, showHidden, gridStart
		/// and numRows.
		/// </summary>
		private GridLayouter(GridNode node, LayDim layDim, GridSelAccessor sel, GridRowItemPos breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, GridRowLinePtr start)
		{
			this.node = node;
			this.pageDim = layDim;
			this.gridSel = sel;
			this.elemLayouter = elemLayouter;
			this.showHidden = showHidden;
			this.gridStart = start;
			this.avoidBreakingRows = node.getRS().getAvoidBreakingRows();
			this.firstRowIx = getRowIx(start);
			this.cellVisible = calculateCellVisibility(node, sel, showHidden);
			this.lastNotHiddenCol = calculateLastNotHiddenCol(cellVisible);
			this.numCol = node.getNumCols();
			this.numRows = node.getNumRows();
			// Widths are computed from the available page width and the visible columns; colW,
			// colX and tableW all derive from this single result.
			var widths = ColumnWidths.calcColWidths(node.getRS(), layDim.getW(), cellVisible);
			this.colW = ColumnWidths.asLogPx(widths);
			this.colX = ColumnWidths.calcX(widths);
			this.tableW = ColumnWidths.totalSum(widths);
			this.breakToFitOrNull = breakToFitOrNull;
			this.addBorderThickness = node.getRS().getAddBorderThickness();
			this.headerVisible = isHeaderVisible();
			this.pageHeaderVisible = isPageHeaderVisible();
			this.detailVisible = isDetailVisible();
		}
		
		/// <summary>
		/// The header appears only on a slice that starts before row 0, and only if it is not
		/// hidden, unless showHidden is set.
		/// </summary>
		private bool isHeaderVisible()
		{
			return hasHeader() && (showHidden || !node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createHeader()), gridSel.getSelValues()));
		}
		
		private bool isPageHeaderVisible()
		{
			return hasPageHeader() && (showHidden || !node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createPageHeader()), gridSel.getSelValues()));
		}
		
		/// <summary>
		/// A grid with zero detail rows never counts as having visible details, even with
		/// showHidden.
		/// </summary>
		private bool isDetailVisible()
		{
			return (showHidden || !node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createDetail()), gridSel.getSelValues())) && numRows != 0;
		}
		
		/// <summary>
		/// Picks the highest visible index; with no visible column it still returns 0.
		/// </summary>
		private static int calculateLastNotHiddenCol(BoolList cellVisible)
		{
			int lastNotHidden = 0;
			for (int col = 0; col < cellVisible.size(); ++col)
			{
				if (cellVisible.get(col))
					lastNotHidden = col;
			}
			return lastNotHidden;
		}
		
		/// <summary>
		/// curH grows from 0 through headers, details and footers, and the final value becomes the
		/// grid region height.
		/// </summary>
		private SingleGridRgn tryDoLayout(BackgroundStyle bgStyle)
		{
			long curH = 0;
			GridRowsRgns headersRows = tryLayoutHeaders(curH, detailVisible);
			if (headersRows == null)
			{
				return null;
			}
			long headersH = headersRows.getTotalH();
			curH += headersH;
			bool onlyDetailWanted = false;
			GridRowsRgnsWithLast detailsRows;
			GridRowItemPos breakPos;
			if (detailVisible)
			{
				detailsRows = tryLayoutDetails(curH);
				if (detailsRows == null)
				{
					return null;
				}
				// When the slice begins inside a broken row and stays inside that same row,
				// headers are dropped and the row is laid out again from the top, so their height
				// is taken back out of curH.
				onlyDetailWanted = isOnlyDetailWanted(detailsRows);
				if (onlyDetailWanted)
				{
					detailsRows = relayoutOnlyDetail(detailsRows.getLastRow(), headersH);
					curH -= headersH;
					headersRows = GridRowsRgns.create(GCellRgns.EMPTY, 0, 0);
				}
				curH += detailsRows.getRows().getTotalH();
				breakPos = createTableBreak(detailsRows);
			}
			else
			{
				// With no visible details the break is set to the last position, so this slice
				// counts as the end of the grid and footers may follow.
				detailsRows = GridRowsRgnsWithLast.create(GridRowsRgns.create(GCellRgns.EMPTY, 0, 0), SingleGCellRgns.EMPTY, false, false);
				breakPos = GridRowItemPos.createLast();
			}
			bool gridEnd = isGridEnd(breakPos);
			// if last page contains break of a table, no parent footer will be printed
			int lastRowIx = getLastRowIx(detailsRows.getRows(), firstRowIx);
			// Footers that depend on the grid end are chosen from breakPos, so the break must be
			// computed before this call.
			GridRowsRgns footerRows = layoutFooters(lastRowIx, gridEnd, curH, onlyDetailWanted);
			curH += footerRows.getTotalH();
			GCellRgns cells = headersRows.getCells();
			cells = concat(cells, detailsRows.getRows().getCells());
			cells = concat(cells, footerRows.getCells());
			return result(cells, breakPos, detailsRows.getRows().getRowsNum(), isGridBegin(gridStart), gridEnd, curH, detailsRows.getNextFromNewPage(), bgStyle);
		}
		
		/// <summary>
		/// Appends b's cells one by one to a and returns the accumulated list.
		/// </summary>
		private GCellRgns concat(GCellRgns a, GCellRgns b)
		{
			for (int i = 0, n = b.size();i < n;i++)
			{
				a = a.add(b.get(i));
			}
			return a;
		}
		
		
		/// <summary>
		/// Footer and page footer heights are measured once, up front, so each detail row can
		/// reserve room for them.
		/// </summary>
		private GridRowsRgnsWithLast tryLayoutDetails(long curH)
		{
			long initCurH = curH;
			long footerH = calcFooterH(curH);
			long pageFooterH = calcPageFooterH(curH);
			SingleGCellRgns curRow = tryLayoutDetail(gridStart, curH, firstRowIx, footerH, pageFooterH);
			
			GCellRgns resRowCells = GCellRgns.EMPTY;
			SingleGCellRgns lastDetailRow = null;
			int addedRetailsCount = 0;
			// Starts one below firstRowIx so the first pass through the loop can be recognised.
			int curRowIx = firstRowIx - 1;
			bool rowBreakAvoided = false;
			bool nextFromNewPage = false;
			for (; ; )
			{
				if (curRow == null)
				{
					break;
				}
				long rowH = getRowH(curRow);
				// The avoid-breaking rule is not applied to the first row on an empty page, so a
				// row that cannot fit whole anywhere is still split rather than pushed on forever.
				if (curRowIx != firstRowIx - 1 || !pageDim.isEmptyPage())
				{
					if (dontBreakRow(curRow))
					{
						rowBreakAvoided = true;
						break;
					}
				}
				lastDetailRow = curRow;
				curRowIx++;
				resRowCells = concatExtractedRow(resRowCells, lastDetailRow, curH, false);
				curH += rowH;
				addedRetailsCount++;
				
				// The loop ends on a fixed break target, a partially laid out row, a cell
				// requesting a new page, or the last grid row; otherwise the next row is tried at
				// the new curH.
				if (fixedBreakReached(lastDetailRow, curRowIx))
				{
					break;
				}
				if (!isWholeRowLayouted(lastDetailRow))
				{
					break;
				}
				if (isNextFromNewPage(lastDetailRow))
				{
					nextFromNewPage = true;
					break;
				}
				if (curRowIx == numRows - 1)
				{
					break;
				}
				curRow = tryLayoutDetail(GridRowLinePtr.createBeforeRow(curRowIx + 1), curH, firstRowIx, footerH, pageFooterH);
			}
			// If even the first row could not be laid out, lastDetailRow stays null and the caller
			// gets null.
			return tryGetResult(lastDetailRow, resRowCells, addedRetailsCount, rowBreakAvoided, curH - initCurH, nextFromNewPage);
		}
		
		/// <summary>
		/// True if any cell in the row asks for the following content to start on a new page.
		/// </summary>
		private bool isNextFromNewPage(SingleGCellRgns row)
		{
			for (int i = 0, n = row.size();i < n;i++)
			{
				if (row.get(i).getNextFromNewPage())
				{
					return true;
				}
			}
			return false;
		}
		
		private GridRowsRgnsWithLast tryGetResult(SingleGCellRgns rowOrNull, GCellRgns allCells, int rowsAdded, bool rowBreakAvoided, long totalH, bool nextFromNewPage)
		{
			if (rowOrNull == null)
			{
				return null;
			}
			GridRowsRgns rows = GridRowsRgns.create(allCells, totalH, rowsAdded);
			return GridRowsRgnsWithLast.create(rows, rowOrNull, rowBreakAvoided, nextFromNewPage);
		}
		
		/// <summary>
		/// Applies only when no fixed break target is given, the grid's avoid-breaking-rows option
		/// is on, and the row did not finish.
		/// </summary>
		private bool dontBreakRow(SingleGCellRgns row)
		{
			return breakToFitOrNull == null && avoidBreakingRows && !isWholeRowLayouted(row);
		}
		
		/// <summary>
		/// Re-lays the row from gridStart at height 0 with no footer reserve; if this finishes the
		/// grid's last row, the row from the first pass is used instead.
		/// </summary>
		private GridRowsRgnsWithLast relayoutOnlyDetail(SingleGCellRgns row, long headersH)
		{
			SingleGCellRgns res;
			if (isWholeRowLayouted(row))
			{
				res = moveUp(row, headersH);
			}
			else
			{
				res = tryLayoutDetail(gridStart, 0, getRowIx(gridStart), 0, 0);
				if (res == null)
				{
					GeomErr.err();
				}
				if (isWholeRowLayouted(res) && getRowIx(gridStart) == node.getNumRows() - 1)
				{
					res = moveUp(row, headersH);
				}
			}
			GCellRgns row_cells = concatExtractedRow(GCellRgns.EMPTY, res, 0, false);
			long lrowH = getRowH(res);
			var rows = GridRowsRgns.create(row_cells, lrowH, 1);
			return GridRowsRgnsWithLast.create(rows, res, false, isNextFromNewPage(row));
		}
		
		/// <summary>
		/// Each header row gets only part of the remaining page (see getLayDimFract) and must fit
		/// whole unless the page is empty.
		/// </summary>
		private GridRowsRgns tryLayoutHeaders(long curH, bool isDetailVisible)
		{
			long initCurH = curH;
			int rowsNum = 0;
			GCellRgns cells = GCellRgns.EMPTY;
			bool wantHeaderRow = hasHeader() && (showHidden || !node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createHeader()), gridSel.getSelValues()));
			bool wantPageHeaderRow = hasPageHeader() && (showHidden || !node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createPageHeader()), gridSel.getSelValues()));

			
			if (wantHeaderRow)
			{
				SingleGCellRgns header = tryLayoutHeader(getLayDimFract(curH));
				if (!fitsWhole(header))
				{
					return null;
				}
				
				// The additional-border flag is set on a header only when no page header or detail
				// row will follow it.
				cells = concatExtractedRow(cells, header, curH, !(wantPageHeaderRow || isDetailVisible));
				
				curH += getRowH(header);
				rowsNum++;
			}
			if (wantPageHeaderRow)
			{
				int pageHeaderRowIx = getPageHeaderRowIx(gridStart);
				SingleGCellRgns pageHeader = tryLayoutPageHeader(pageHeaderRowIx, getLayDimFract(curH));
				if (!fitsWhole(pageHeader))
				{
					return null;
				}
				cells = concatExtractedRow(cells, pageHeader, curH, !isDetailVisible);
				curH += getRowH(pageHeader);
				rowsNum++;
			}
			return GridRowsRgns.create(cells, curH - initCurH, rowsNum);
		}
		
		/// <summary>
		/// Fraction of the remaining page height a header row may occupy.
		/// </summary>
		private const double MAX_HEADER_FRACT = 0.8;
		
		
		/// <summary>
		/// When emptyFootersWanted is true nothing is laid out and a zero-height, zero-row result
		/// is returned.
		/// </summary>
		private GridRowsRgns layoutFooters(int lastRowIx, bool isGridEnd, long curH, bool emptyFootersWanted)
		{
			long initCurH = curH;
			int rowsNum = 0;
			GCellRgns cells = GCellRgns.EMPTY;
			bool wantFooterRow = hasFooter(isGridEnd) && (showHidden || !node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createFooter()), gridSel.getSelValues()));
			bool wantPageFooterRow = hasPageFooter(isGridEnd) && (showHidden || !node.isHidden(gridSel.getWholeRowModifiers(node.getRS(), RSIterRow.createPageFooter()), gridSel.getSelValues()));
			
			if (!emptyFootersWanted)
			{
				if (wantPageFooterRow)
				{
					SingleGCellRgns pageFooter = layoutPageFooter(lastRowIx, isGridEnd, curH);
					// The additional border goes on the first row of the slice, so a footer sets
					// it only when no header, page header, detail or page footer precedes it.
					bool drawBorder = !(headerVisible || pageHeaderVisible || detailVisible);
					cells = concatExtractedRow(cells, pageFooter, curH, drawBorder);
					curH += getRowH(pageFooter);
					rowsNum++;
				}
				if (wantFooterRow)
				{
					SingleGCellRgns footer = layoutFooter(lastRowIx, curH, isGridEnd);
					bool drawBorder = !(headerVisible || pageHeaderVisible || detailVisible || wantPageFooterRow);
					cells = concatExtractedRow(cells, footer, curH, drawBorder);
					curH += getRowH(footer);
					rowsNum++;
				}
				// With border thickness enabled, the height of the line closing the table is
				// added: below the footer if there is one, otherwise below the page footer,
				// otherwise the grid's bottom border.
				if (addBorderThickness)
				{
					if (hasFooter(isGridEnd))
						curH += calcLinesH(node.getFooterHBorders());
					else if (hasPageFooter(isGridEnd))
						curH += calcLinesH(node.getPageFooterHBorders());
					else
						curH += calcLinesH(node.getRS().getBorder().getBottom());
				}
			}
			return GridRowsRgns.create(cells, curH - initCurH, rowsNum);
		}
		
		/// <summary>
		/// The last detail row reserves footer height plus page footer height when the node reports
		/// a page footer at the end; any other row reserves only the page footer.
		/// </summary>
		private LayDim getDetailLayDim(LayDim dim, bool isFirstRegion, bool isLastRegion, long footerH, long pageFooterH)
		{
			long h = 0;
			if (isLastRegion)
			{
				h = footerH;
				if (node.hasPageFooter(isLastRegion))
				{
					h += pageFooterH;
				}
			}
			else
			{
				h = pageFooterH;
			}
			dim = dim.decH(h);
			if (isFirstRegion && pageDim.isEmptyPage())
			{
				dim = setEmptyPage(dim);
			}
			return dim;
		}
		
		/// <summary>
		/// Compares the break that would follow this row with the requested one, so layout stops
		/// exactly at that position.
		/// </summary>
		private bool fixedBreakReached(SingleGCellRgns row, int curRowIx)
		{
			GridRowItemPos localBreak = breakToFitOrNull;
			return localBreak != null && localBreak.eq(createTableBreak(row, curRowIx));
		}
		
		/// <summary>
		/// Converts row-local Y to slice Y; for example, a cell at Y 5 placed at curH 200 ends up
		/// at 205.
		/// </summary>
		private static GCellRgns concatExtractedRow(GCellRgns allCells, SingleGCellRgns rgnsOrNull, long curH, bool drawAdditional)
		{
			if (rgnsOrNull != null)
			{
				for (int iR = 0; iR < rgnsOrNull.size(); iR++)
				{
					SingleGCellRgn rgn = rgnsOrNull.get(iR);
					long y = rgn.getCell().getY() + curH;
					allCells = allCells.add(rgn.getCell().setY(y).setDrawAdditionalBorder(drawAdditional));
				}
			}
			return allCells;
		}
		
		/// <summary>
		/// The amount handed to decH is 20% of the height still free; for example, H 1000 and curH
		/// 100 give (900 × 0.2) = 180.
		/// </summary>
		private LayDim getLayDimFract(long curH)
		{
			return pageDim.decH((long) ((pageDim.getH() - curH) * (1 - MAX_HEADER_FRACT)));
		}
		
		/// <summary>
		/// On an empty page any laid-out row is accepted, even if split.
		/// </summary>
		private bool fitsWhole(SingleGCellRgns rowOrNull)
		{
			return rowOrNull != null && (pageDim.isEmptyPage() || isWholeRowLayouted(rowOrNull));
		}
		
		private GridRowItemPos createTableBreak(GridRowsRgnsWithLast detailsRows)
		{
			int curRowIx = getLastRowIx(detailsRows.getRows(), firstRowIx);
			
			SingleGCellRgns lastRow = detailsRows.getLastRow();
			return createTableBreak(lastRow, curRowIx);
		}
		
		/// <summary>
		/// A finished grid's last row yields the last position; another finished row yields a
		/// position before the next row; an unfinished row yields an inside-row position carrying
		/// per-column resume points.
		/// </summary>
		private GridRowItemPos createTableBreak(SingleGCellRgns row, int rowIx)
		{
			
			GridRowItemPos res;
			if (isWholeRowLayouted(row))
			{
				if (rowIx == numRows - 1)
				{
					res = GridRowItemPos.createLast();
				}
				else
				{
					res = GridRowItemPos.createPos(GridRowLinePtr.createBeforeRow(rowIx + 1));
				}
			}
			else
			{
				RSLinePtrOptions localBreaks = getColsBreaks(row);
				res = GridRowItemPos.createPos(GridRowLinePtr.mkInsideRow(rowIx, localBreaks));
			}
			return res;
		}
		
		/// <summary>
		/// Walks every grid column, consuming the row's regions in order for visible columns only;
		/// hidden columns get a None entry, so the result always has one entry per grid column.
		/// </summary>
		private RSLinePtrOptions getColsBreaks(SingleGCellRgns row)
		{
			RSLinePtrOptions breaks = RSLinePtrOptions.EMPTY;
			int rowI = 0;
			for (int colI = 0; colI < cellVisible.size(); colI++)
			{
				if (cellVisible.get(colI))
				{
					RSLinePtrOption cb = row.get(rowI).getNext();
					if (cb.isLine())
					{
						breaks = breaks.add(RSLinePtrOption.createLine(cb.asLine()));
					}
					else if (cb.isNone())
					{
						breaks = breaks.add(RSLinePtrOption.createNone());
					}
					else
					{
						throw GeomErr.err();
					}
					rowI++;
				}
				else
				{
					breaks = breaks.add(RSLinePtrOption.createNone());
				}
			}
			return breaks;
		}

		/// <summary>
		/// The before-sign is made only at the grid's start and the after-sign only at its end; the
		/// region sits at 0,0 with the table width and the accumulated height.
		/// </summary>
		private SingleGridRgn result(GCellRgns cells, GridRowItemPos nextBreak, int rowsAdded, bool isGridBegin, bool isGridEnd, long curH, bool nextFromNewPage, BackgroundStyle bgStyle)
		{
			int contentPos = node.getParent().getContentPos();
			DelimitingSign afterTableElemSign = null;
			DelimitingSign beforeTableElemSign = null;
			if (isGridEnd)
			{
				afterTableElemSign = CommonSigns.mkAfterElemSign(tableW, curH, pageDim);
			}
			if (isGridBegin)
			{
				beforeTableElemSign = CommonSigns.mkBeforeElemSign(tableW, curH, pageDim);
			}
			bool isPrinted = node.isHidden(gridSel.getWholeElemModifiers(node.getRS()), gridSel.getSelValues());
			bool headerRowBreaked = isRowBreaked(GridRowItemPos.createPos((gridStart)));
			bool nextBreakRowBreaked = isRowBreaked(nextBreak);
			
			long x = 0;
			long y = 0;
			long w = tableW;
			long h = curH;
			return SingleGridRgn.create(GridRgn.create(x, y, w, h, contentPos, cells, beforeTableElemSign, afterTableElemSign, mkGridColSigns(), isPrinted, getRowIx(gridStart), rowsAdded, lastNotHiddenCol, headerRowBreaked, nextBreakRowBreaked, BackgroundsLayouterHelper.toGeomBackgroundStyle(bgStyle, x, y, w, h)), nextBreak, nextFromNewPage);
		}
		
		/// <summary>
		/// Measures the footer by laying it out against the row count; with no footer the reserve
		/// is 0.
		/// </summary>
		private long calcFooterH(long curH)
		{
			long footerH;
			if (node.hasFooter())
			{
				SingleGCellRgns footer = layoutFooter(numRows, curH, true);
				footerH = getRowH(footer);
			}
			else
			{
				footerH = 0;
			}
			return footerH;
		}
		
		private long calcPageFooterH(long curH)
		{
			long pageFooterH;
			if (node.hasPageFooter(false))
			{
				SingleGCellRgns pageFooter = layoutPageFooter(0, false, curH);
				pageFooterH = getRowH(pageFooter);
			}
			else
			{
				pageFooterH = 0;
			}
			return pageFooterH;
		}
		
		/// <summary>
		/// Only the first numCols lines are examined; a style that is none, dashed, dotdash, dotted
		/// or solid is accepted, any other throws.
		/// </summary>
		private static long calcMaxThickness(RSBorderLines lines, int numCols)
		{
			long maxThickness = 0;
			// line height to określenie wysokości jaką ten line zajmuje w formatowanej sobie
			// line hieight = max(thickness)
			for (int i = 0; i < numCols; i++)
			{
				RSBorderLine curBord = lines.get(i);
				LineStyle style = curBord.getLineStyle();
				long curThickness;
				if (style.isNone())
				{
					// pomijamy
					curThickness = 0;
				}
				else if (style.isDashed() || style.isDotdash() || style.isDotted() || style.isSolid())
				{
					curThickness = LengthHelper.calcLogPx(curBord.getThickness());
				}
				else
				{
					throw Err.err();
				}
				maxThickness = MathHelper.max(curThickness, maxThickness);
			}
			return maxThickness;
		}
		
		private long calcLinesH(RSBorderLines lines)
		{
			long maxThickness = calcMaxThickness(lines, numCol);
			return maxThickness;
		}

		/// <summary>
		/// A non-last row is laid out once with the page footer reserved; the last row first tries
		/// with footer and page footer reserved.
		/// </summary>
		private SingleGCellRgns tryLayoutDetail(GridRowLinePtr start, long curH, int firstRowNo, long footerH, long pageFooterH)
		{
			GridSelAccessor detailsSel = gridSel.trimToRow(RSIterRow.createDetail());
			int curRowIx = getRowIx(start);
			GridCellNodes row = node.getDetailRow(curRowIx);
			bool isLastRow = curRowIx == numRows - 1;
			bool isFirstRow = curRowIx == firstRowNo;
			
			LayDim layDim = pageDim.decH(curH);
			layDim = getDetailLayDim(layDim, isFirstRow, isLastRow, footerH, pageFooterH);
			
			long upperLineH;
			// The top border applies above the slice's first row, the middle border above every
			// other row.
			if (isFirstRow)
			{
				upperLineH = addBorderThickness ? calcLinesH(node.getRS().getBorder().getTop()) : 0;
			}
			else
			{
				upperLineH = addBorderThickness ? calcLinesH(node.getRS().getBorder().getMiddle()) : 0;
			}
			SingleGCellRgns rowRgn = tryLayoutGridRow(start, row, layDim, detailsSel, upperLineH);
			if (!isLastRow || (rowRgn == null) || isWholeRowLayouted(rowRgn))
			{
				return rowRgn;
			}

			// If the last row does not finish with footers reserved, it is tried again without the
			// footer reserve.
			layDim = getDetailLayDim(pageDim.decH(curH), isFirstRow, false, footerH, pageFooterH);
			rowRgn = tryLayoutGridRow(start, row, layDim, detailsSel, upperLineH);
			if ((rowRgn != null) && isWholeRowLayouted(rowRgn))
			{
				// If it would then finish, it is refused (null) unless it is the first row on an
				// empty page, so the footers are not left without room; the caller then stops
				// before this row.
				return ((firstRowNo == curRowIx) && pageDim.isEmptyPage()) ? rowRgn : null;
			}
			return rowRgn;
		}
		

		/// <summary>
		/// Footer and page footer are laid out as on an empty page, so they are always placed and a
		/// null result is treated as an error.
		/// </summary>
		private SingleGCellRgns layoutFooter(int rowNum, long curH, bool isGridEnd)
		{
			LayDim layDim = setEmptyPage(pageDim.decH(curH));
			long upperLineH = 0;
			if (addBorderThickness)
			{
				if (hasPageFooter(isGridEnd))
					upperLineH = calcLinesH(node.getPageFooterHBorders());
				else
					upperLineH = calcLinesH(node.getRS().getBorder().getBottom());
			}
			SingleGCellRgns res = tryLayoutGridRow(node.getFooterRow(rowNum), layDim, gridSel.trimToRow(RSIterRow.createFooter()), upperLineH);
			GeomErr.ensure(res != null);
			return res;
		}
		
		/// <summary>
		/// When the slice starts inside a row, the page footer index moves forward one; at the grid
		/// end, a slice that started inside a row and stayed in it also advances lastRowIx.
		/// </summary>
		private SingleGCellRgns layoutPageFooter(int lastRowIx, bool isGridEnd, long curH)
		{
			int pageFooterRowIx = getRowIx(gridStart) - 1;
			if (isRowBreaked(gridStart))
			{
				pageFooterRowIx++;
			}
			if (isGridEnd)
			{
				if (isRowBreaked(gridStart) && firstRowIx == lastRowIx)
				{
					lastRowIx++;
				}
			}
			GridCellNodes pageFooterRow = node.getPageFooterRow(lastRowIx, pageFooterRowIx);
			
			long upperLineH = addBorderThickness ? calcLinesH(node.getRS().getBorder().getBottom()) : 0;
			LayDim layDim = setEmptyPage(pageDim.decH(curH));
			SingleGCellRgns res = tryLayoutGridRow(pageFooterRow, layDim, gridSel.trimToRow(RSIterRow.createPageFooter()), upperLineH);
			GeomErr.ensure(res != null);
			return res;
		}
		
		/// <summary>
		/// The page header row index is the start row minus one, moved forward one when the slice
		/// starts inside a broken row.
		/// </summary>
		private SingleGCellRgns tryLayoutPageHeader(int start, LayDim dim)
		{
			int pageHeaderRowIx = getRowIx(gridStart) - 1;
			if (isRowBreaked(gridStart))
			{
				pageHeaderRowIx++;
			}
			GridSelAccessor pageHeaderSel = gridSel.trimToRow(RSIterRow.createPageHeader());
			dim = setEmptyPage(dim);
			long upperLineH = addBorderThickness ? calcLinesH(node.getPageHeaderHBorders()) : 0;
			return tryLayoutGridRow(node.getPageHeaderRow(start, pageHeaderRowIx), dim, pageHeaderSel, upperLineH);
		}
		
		private SingleGCellRgns tryLayoutHeader(LayDim dim)
		{
			GridSelAccessor headerSel = gridSel.trimToRow(RSIterRow.createHeader());
			dim = setEmptyPage(dim);
			long upperLineH = addBorderThickness ? calcLinesH(node.getHeaderHBorders()) : 0;
			return tryLayoutGridRow(node.getHeaderRow(0), dim, headerSel, upperLineH);
		}
		
		private SingleGCellRgns tryLayoutGridRow(GridCellNodes row, LayDim layDim, GridSelAccessor sel, long upperLineH)
		{
			return GridRowLayouter.tryLayoutRow(row, layDim, sel, numCol, colW, colX, tableW, breakToFitOrNull, elemLayouter, showHidden, upperLineH, cellVisible);
		}
		
		/// <summary>
		/// Inside-row positions resume each column from its stored line pointer; a position before
		/// a row lays the row out from its start.
		/// </summary>
		private SingleGCellRgns tryLayoutGridRow(GridRowLinePtr gridPtr, GridCellNodes row, LayDim layDim, GridSelAccessor sel, long upperLineH)
		{
			SingleGCellRgns cellRgns;
			if (gridPtr.isInsideRow())
			{
				RSLinePtrOptions linesPtr = gridPtr.asInsideRow().getCols();
				cellRgns = GridRowLayouter.tryLayoutRow(linesPtr, row, layDim, sel, numCol, colW, colX, tableW, breakToFitOrNull, elemLayouter, showHidden, upperLineH, cellVisible);
			}
			else if (gridPtr.isBeforeRow())
			{
				cellRgns = tryLayoutGridRow(row, layDim, sel, upperLineH);
			}
			else
			{
				throw GeomErr.err();
			}
			return cellRgns;
		}
		
		private bool hasFooter(bool isLastRowFinished)
		{
			return node.hasFooter() && isLastRowFinished;
		}
		
		private bool hasPageFooter(bool isLastRowFinished)
		{
			return node.hasPageFooter(isLastRowFinished);
		}

		private bool hasPageHeader()
		{
			return node.hasPageHeader(isGridBegin(gridStart));
		}
		
		private bool hasHeader()
		{
			return node.hasHeader() && isGridBegin(gridStart);
		}

		/// <summary>
		/// True only when the slice starts inside a broken row, holds no further row, and that row
		/// is not the grid's last row finished here.
		/// </summary>
		private bool isOnlyDetailWanted(GridRowsRgnsWithLast detailsRows)
		{
			SingleGCellRgns lastRow = detailsRows.getLastRow();
			// if last page contains break of a table, no parent footer will be printed
			int firstRowIx = getRowIx(gridStart);
			int lastRowIx = getLastRowIx(detailsRows.getRows(), firstRowIx);
			return (getRowIx(gridStart) == lastRowIx) && (!(lastRowIx == node.getNumRows() - 1 && isWholeRowLayouted(lastRow)) && isRowBreaked(gridStart));
		}
		
		/// <summary>
		/// Each column gets a square of four 1pt units, centred over the column and on y 0; for
		/// example, colX 100, colW 60 and a unit of 10 give x 110, y −20, 40 by 40.
		/// </summary>
		private GridColSigns mkGridColSigns()
		{
			var res = new GridColSigns();
			long elemH = LengthHelper.calcLogPx(LengthHelper.createPt(1));
			// heigth
			long signH = 4 * elemH;
			// widht
			long signW = 4 * elemH;
			for (int i = 0; i < numCol; i++)
			{
				long cx = colX.get(i) + colW.get(i) / 2;
				long x = cx - signW / 2;
				long y = -signH / 2;
				res = res.add(GridColSign.create(Rect.create(x, y, signW, signH)));
			}
			return res;
		}
		
		/// <summary>
		/// With no rows, the first index is returned; for example, first 5 with 3 rows gives 7.
		/// </summary>
		private static int getLastRowIx(GridRowsRgns rows, int firstRowIx)
		{
			int lastRowIx;
			if (rows.getRowsNum() == 0)
			{
				lastRowIx = firstRowIx;
			}
			else
			{
				lastRowIx = firstRowIx + rows.getRowsNum() - 1;
			}
			return lastRowIx;
		}
		
		private static int getRowIx(GridRowLinePtr ptr)
		{
			int rowIx;
			if (ptr.isInsideRow())
			{
				rowIx = ptr.asInsideRow().getRow();
			}
			else if (ptr.isBeforeRow())
			{
				rowIx = ptr.asBeforeRow();
			}
			else
			{
				throw GeomErr.err();
			}
			return rowIx;
		}
		
		private static int getPageHeaderRowIx(GridRowLinePtr start)
		{
			int pageHeaderRowIx = getRowIx(start);
			if (isRowBreaked(start))
			{
				pageHeaderRowIx++;
			}
			return pageHeaderRowIx;
		}
		
		/// <summary>
		/// The row height is read from the first cell alone; a null or empty row counts as 0.
		/// </summary>
		private static long getRowH(SingleGCellRgns rowOrNull)
		{
			long rowH;
			if (rowOrNull == null || rowOrNull.size() == 0)
			{
				rowH = 0;
			}
			else
			{
				rowH = rowOrNull.get(0).getCell().getH();
			}
			return rowH;
		}
		
		private static LayDim setEmptyPage(LayDim dim)
		{
			return dim.setEmptyPage();
		}
		
		/// <summary>
		/// Only a position before row 0 starts the grid; any inside-row position does not.
		/// </summary>
		private static bool isGridBegin(GridRowLinePtr start)
		{
			bool res;
			if (start.isInsideRow())
			{
				res = false;
			}
			else if (start.isBeforeRow())
			{
				res = start.asBeforeRow() == 0;
			}
			else
			{
				throw GeomErr.err();
			}
			return res;
		}
		
		private static bool isGridEnd(GridRowItemPos next)
		{
			bool res;
			if (next.isLast())
			{
				res = true;
			}
			else if (next.isPos())
			{
				res = false;
			}
			else
			{
				throw GeomErr.err();
			}
			return res;
		}
		
		private static bool isRowBreaked(GridRowLinePtr pos)
		{
			bool res;
			if (pos.isInsideRow())
			{
				res = true;
			}
			else if (pos.isBeforeRow())
			{
				res = false;
			}
			else
			{
				throw GeomErr.err();
			}
			return res;
		}
		
		/// <summary>
		/// The last position is never a broken row; other positions are broken only when they point
		/// inside a row.
		/// </summary>
		private static bool isRowBreaked(GridRowItemPos nextBreak)
		{
			bool res;
			if (nextBreak.isPos())
			{
				res = isRowBreaked(nextBreak.asPos());
			}
			else if (nextBreak.isLast())
			{
				res = false;
			}
			else
			{
				throw GeomErr.err();
			}
			return res;
		}
		
		/// <summary>
		/// A row is finished when every cell's next pointer is None; an empty row counts as
		/// finished, and any other pointer kind throws.
		/// </summary>
		private static bool isWholeRowLayouted(SingleGCellRgns row)
		{
			for (int rIx = 0; rIx < row.size(); rIx++)
			{
				RSLinePtrOption next = row.get(rIx).getNext();
				if (next.isLine())
				{
					return false;
				}
				else if (next.isNone())
				{
					// ok
				}
				else
				{
					throw GeomErr.err();
				}
			}
			return true;
		}
		
		private static SingleGCellRgns moveUp(SingleGCellRgns row, long delta)
		{
			delta = 0;
			SingleGCellRgns res = SingleGCellRgns.EMPTY;
			for (int i = 0; i < row.size(); i++)
			{
				GCellRgn cell = row.get(i).getCell();
				cell = cell.setY(cell.getY() - delta);
				res = res.add(row.get(i).setCell(cell));
			}
			return res;
		}
	}
}
