using ocean.common;
using genrap.geom.geom_doc;
using genrap.geom.common;
using static genrap.geom.ldom.intf.LDOM;
using genrap.geom.caret.locator;
using genrap.geom.ldom.intf;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.caret.walk {
	public class VerticalWalk {
		private bool down;
		private bool pageFromBeg;

		private readonly long x;

		private readonly PagesIterator pagesIter;

		private VerticalWalk(
			bool down,
			long x,
			PagesIterator pagesIter,
			bool pageFromBeg) {
			this.down = down;
			this.x = x;
			this.pagesIter = pagesIter;
			this.pageFromBeg = pageFromBeg;
		}

		/// <summary>
		/// Entry point for one line step. pageFromBeg is false, so cells and lines of each newly
		/// entered element are scanned in the direction of movement, which lands on the last line
		/// of an element above when moving up.
		/// </summary>
		public static TextLineRegion tryFindNextLine(TextLineRegion line,
			bool down,
			long x,
			PagesIterator pagesIter) {
			VerticalWalk proc = new VerticalWalk(down, x, pagesIter, false);
			return proc.tryFindNext(line);
		}

		/// <summary> returns null if nothing behind </summary>
		private TextLineRegion tryFindNext(TextLineRegion line) {
			TextRegion region = line.getParent();
			int nextIx;
			nextIx = line.getRegion().getIx();
			// Lines the caret cannot stand in are skipped. Leaving the paragraph's range moves on
			// to the next sibling element.
			do {
				nextIx += !down ? -1 : 1;
			} while (isWithin(nextIx, region)
			         && !CaretPtrLocator.canCaretStandInside(region.getLine(nextIx)));

			if (isWithin(nextIx, region)) {
				return region.getLine(nextIx);
			} else {
				return tryNextElemLine(region.getParent());
			}
		}

		private static bool isWithin(int ix,
			TextRegion region) {
			return ix >= 0
				&& ix < region.size();
		}

		/// <returns> null if not found </returns>
		private TextLineRegion tryNextElemLine(ContentElemRegion cer) {
			ContentRegion region = cer.getParent();
			int currIx2;
			currIx2 = cer.getRegion().getIx();

			// Sibling elements are tried in the walk direction. When the container runs out, the
			// search climbs to the enclosing content.
			while (true) {
				currIx2 += !down ? -1 : 1;

				if (currIx2 < 0
					||
					currIx2 >= region.size()) {
					return tryNextContentLine(region);
				}

				TextLineRegion line = tryFirstElemLine(region.getRegion
					(currIx2));
				if (line != null) {
					return line;
				}
			}
		}

		/// <returns> null if not found </returns>
		private RSCaret tryNextPageCaret(TextMetrics tm) {
			RSCaret res = null;
			LPageObj page = pagesIter.tryGetPage();

			while (page != null) {
				res = tryFindPageBrOnPage(page);
				if (res != null) {
					return res;
				}
				TextLineRegion line = tryFirstPageLine(page);
				if (line != null) {
					res = CaretPtrLocator.tryFindCaretInLine(line, x, tm);
					if (res != null) {
						return res;
					}
				}
				page = this.pagesIter.tryGetPage();
			}
			return null;
		}

		/// <returns> null if not found </returns>
		private TextLineRegion tryNextPageLine() {
			LPageObj page = pagesIter.tryGetPage();

			while (page != null) {
				TextLineRegion line = tryFirstPageLine(page);
				if (line != null) {
					return line;
				}
				page = this.pagesIter.tryGetPage();
			}

			return null;
		}

		/// <returns> null if not found </returns>
		private TextLineRegion tryNextContentLine(ContentRegion region) {
			// Content without a parent region is the page body itself, so leaving it continues on
			// the next page. Nested content must sit in a table or grid cell, else an error is
			// thrown.
			Region parent = region.getRegion().tryGetParent();

			if (parent == null) {
				return tryNextPageLine();
			}

			RegionVariant v = parent.asVariant();
			if (v.isTCell()) {
				return tryNextTCellLine(v.asTCell());
			} else if (v.isGCell()) {
				return tryNextGCellLine(v.asGCell());
			} else {
				throw GeomErr.err();
			}
		}

		/// <returns> null if not found </returns>
		private TextLineRegion tryNextGCellLine(GCellRegion region) {
			GCellRgn rgn = region.getRgn();
			RSIterEdge nextGridRow = tryNextGridRow(region.getParent(), rgn.getRow());

			if (nextGridRow != null) {
				ContentRegion cell = tryFindGCell(region.getParent(), rgn.getCol(),
					nextGridRow);
				if (cell != null) {
					TextLineRegion line = tryFirstContentLine(cell);
					if (line != null) {
						return line;
					}
				}
			}

			// With no fitting cell in the next grid row, the walk leaves the grid and continues
			// after it.
			return tryNextElemLine(region.getParent().getParent());
		}


		/// <summary>
		/// Returns ContentRegion (not GCellRegion, because it is possible to have
		/// one GCellRegion per row, and we are looking for the first non null
		/// GCellRegion to have non null ContentRegion
		/// </summary>
		private ContentRegion tryFindGCell(GridRegion region,
			int col,
			RSIterEdge row) {
			// Fallback order: the same column in this row, then the same column one row further,
			// then any other column of this row from the left.
			GCellRegion cell = tryGetGCell(region, col, row);
			if (cell == null) {
				return null;
			} else if (cell.tryGetContent() != null) {
				return cell.tryGetContent();
			} else {
				//lets find next cell lower
				RSIterEdge nextRow = tryNextGridRow(region, row);

				if (nextRow != null) {
					cell = tryGetGCell(region, col, nextRow);
					if (cell != null && cell.tryGetContent() != null) {
						return cell.tryGetContent();
					}
				}

				//lets find cell close horizontally
				for (int tmpCol = 0; tmpCol < region.getNode().getNumCols(); tmpCol++) {
					if (tmpCol == col) {
						continue;
					}

					cell = tryGetGCell(region, tmpCol, row);
					if (cell != null && cell.tryGetContent() != null) {
						return cell.tryGetContent();
					}
				}

				return null;
			}
		}

		/// <returns> can return null </returns>
		private GCellRegion tryGetGCell(GridRegion region,
			int col,
			RSIterEdge row) {
			// Linear scan: the first cell whose column and row both match is returned.
			for (int ix = 0; ix < region.size(); ix++) {
				GCellRegion cell = region.getCell(ix);
				GCellRgn cellRgn = cell.getRgn();
				if (cellRgn.getCol() == col
					&&
					eqRow(cellRgn.getRow(), row)) {
					return cell;
				}
			}
			return null;
		}

		/// <returns> can return null </returns>
		private RSIterEdge tryNextGridRow(GridRegion region,
			RSIterEdge row) {
			// Row stepping follows the walk direction and is bounded by the grid's row count.
			return VerticalGridWalk.tryGetNextGridRow(region, row, down, region.getNode().getNumRows());
		}


		/// <summary> assumes iterators from the same parent </summary>
		private bool eqRow(RSIterEdge row1,
			RSIterEdge row2) {
			// Rows of different kinds never match. A row of an unknown kind throws.
			if (row1.isDetail()) {
				if (row2.isDetail()) {
					return row1.asDetail() == row2.asDetail();
				}
			} else if (row1.isHeader()) {
				if (row2.isHeader()) {
					return row1.asHeader() == row2.asHeader();
				}
			} else if (row1.isFooter()) {
				if (row2.isFooter()) {
					return row1.asFooter() == row2.asFooter();
				}
			} else if (row1.isPageHeader()) {
				if (row2.isPageHeader()) {
					return row1.asPageHeader() == row2.asPageHeader();
				}
			} else if (row1.isPageFooter()) {
				if (row2.isPageFooter()) {
					return row1.asPageFooter() == row2.asPageFooter();
				}
			} else {
				throw Err.errM(row1);
			}
			return false;
		}

		/// <post> returns null if nothing behind </post>
		private TextLineRegion tryNextTCellLine(TCellRegion region) {
			TCellRgn rgn = region.getRgn();
			//we should not consider vertical gravity, we will try to move to upper row
			//even if tcell has gravity: bottom or center we need to move to upper row
			//(the row even can not exist)
			//VerticalOffsetRenderer is language agnostic and therefore can not find other
			//TCell above, other than tryFindTCell

			ContentRegion nextCell = tryFindTCell(region.getParent(), rgn.getCol(), rgn.getColspan(),
				rgn.getRow() + (!down ? -1 : rgn.getRowspan()));
			if (nextCell != null) {
				TextLineRegion line = tryFirstContentLine(nextCell);
				if (line != null) {
					return line;
				}
			}
			// With no fitting cell in the next row, the walk leaves the table and continues after
			// it.
			return tryNextElemLine(region.getParent().getParent());
		}

		/// <returns> nonnull only if cell found </returns>
		private ContentRegion tryFindTCell(TableRegion region,
			int col,
			int colspan,
			int row) {
			TCellRegion cell = tryFindTCellRegion(region, col, colspan, row);
			if (cell == null) {
				return null;
			} else {
				return cell.tryGetContent();
			}
		}

		/// <returns> can return null </returns>
		private TCellRegion tryFindTCellRegion(TableRegion
				region,
			int col,
			int colspan,
			int row) {
			/* it can be that this is the first time we are entering into grid,
			        * more over it can be that the entered call is in one cell above x y,
			        * therefore we need to skip real content position, and search for the
			        * cell above x,y
			        */
			long minDist = long.MaxValue;
			TCellRegion bestCell = null;
			for (int ix = 0; ix < region.size(); ix++) {
				TCellRegion cell = region.getCell(ix);
				TCellRgn rgn = cell.getRgn();
				// colEnd is inclusive, so a cell at col 1 with colspan 2 covers cols 1 and 2. Any
				// spanned cell that overlaps the target row and the column range is a candidate.
				if (intersection(col, col + colspan - 1, row, rgn)) {
					//rgn.row will MATCH row
					long dist = getDistance(rgn, x);
					// The strict comparison keeps the earliest cell on equal distance. A cell
					// containing x has distance 0, and a later 0 never replaces it.
					if (dist < minDist) {
						minDist = dist;
						bestCell = cell;
					}
				}
			}
			return bestCell;
		}

		private static long getDistance(TCellRgn rgn,
			long x) {
			// x on the right edge (x == X + W) counts as inside and yields 0. matchX treats the
			// same edge as outside.
			if (x < rgn.getX()) {
				return rgn.getX() - x;
			} else if (x > rgn.getX() + rgn.getW()) {
				return x - rgn.getX() - rgn.getW();
			} else {
				return 0;
			}
		}


		private static bool intersection(int colStart,
			int colEnd,
			int row,
			TCellRgn rgn) {
			if (row < rgn.getRow()
				||
				row >= rgn.getRow() + rgn.getRowspan()) {
				return false;
			}
			if (colEnd < rgn.getCol()
				||
				colStart >= rgn.getCol() + rgn.getColspan()) {
				return false;
			}
			return true;
		}


		private TextLineRegion tryFirstPageLine(LPageObj obj) {
			return tryFirstContentLine(obj.getContent());
		}


		/// <returns> null if not found </returns>
		private TextLineRegion tryFirstContentLine(ContentRegion region) {
			// With pageFromBeg set, elements are always scanned forward, so a newly reached page
			// is entered at its top even when moving up.
			bool down = pageFromBeg ? true : this.down;

			int currIx2;
			currIx2 = !down ? region.size() - 1 : 0;
			while (currIx2 >= 0
				&& currIx2 < region.size()) {
				TextLineRegion line = tryFirstElemLine(region.getRegion(currIx2));
				if (line != null) {
					return line;
				}
				currIx2 += !down ? -1 : 1;
			}
			return null;
		}

		/// <post> returns null if nothing found </post>
		private TextLineRegion tryFirstElemLine(ContentElemRegion region) {
			TextLineRegion line;
			if (region.isGrid()) {
				line = tryFirstGridLine(region.asGrid());
			} else if (region.isPar()) {
				line = tryFirstParLine(region.asPar());
			} else if (region.isTable()) {
				line = tryFirstTableLine(region.asTable());
			} else if (region.isPageBr()) {
				line = tryFirstPageBrLine(region.asPageBr());
			} else if (region.isChart()) {
				line = firstChartLine(region.asChart());
			} else {
				throw GeomErr.err();
			}
			return line;
		}

		/// <returns> null if nothing found </returns>
		private TextLineRegion firstChartLine(ChartRegion
				region) {
			// A chart always enters at line 0, whatever the direction.
			return region.getLine(0);
		}


		/// <returns> null if nothing found </returns>
		private TextLineRegion tryFirstPageBrLine(PageBrRegion
				region) {
			// Page breaks hold no text line, so the line search always passes over them. Only
			// tryNextPageCaret places a caret at a page break.
			return null;
		}

		/// <returns> null if nothing found </returns>
		private TextLineRegion tryFirstGridLine(GridRegion region) {
			ContentRegion line = tryFindFirstCell(getCellGetter(region));
			return line != null ? tryFirstContentLine(line) : null;
		}

		/// <returns> null if nothing found </returns>
		private TextLineRegion tryFirstTableLine(TableRegion
				region) {
			ContentRegion line = tryFindFirstCell(getCellGetter(region));
			return line != null ? tryFirstContentLine(line) : null;
		}

		private interface CellGetter {
			ContentRegion tryGetContentRegion(int cellIx);

			Rect getRect(int cellIx);

			int size();
		}

		public class GridCellGetter : CellGetter {
			private readonly VerticalWalk my;
			public readonly GridRegion region;

			public ContentRegion tryGetContentRegion(int cellIx) {
				ContentRegion
					ret = region.getCell(cellIx).tryGetContent();
				return ret;
			}

			public int size() {
				int ret = region.size();
				return ret;
			}

			public Rect getRect(int cellIx) {
				return region.getCell(cellIx).getRect();
			}

			public GridCellGetter(VerticalWalk My_in, GridRegion region_in) {
				my = My_in;
				region = region_in;
			}
		}

		public class TableCellGetter : CellGetter {
			private readonly VerticalWalk my;
			public readonly TableRegion region;

			public ContentRegion tryGetContentRegion(int cellIx) {
				ContentRegion
					ret = region.getCell(cellIx).tryGetContent();
				return ret;
			}

			public int size() {
				int ret = region.size();
				return ret;
			}

			public Rect getRect(int cellIx) {
				return region.getCell(cellIx).getRect();
			}

			public TableCellGetter(VerticalWalk My_in, TableRegion region_in) {
				my = My_in;
				region = region_in;
			}
		}

		private CellGetter getCellGetter(GridRegion region) {
			return new GridCellGetter(this, region);
		}

		private CellGetter getCellGetter(TableRegion region) {
			return new TableCellGetter(this, region);
		}

		/// <post> returns null if nothing found </post>
		private ContentRegion tryFindFirstCell(CellGetter region) {
			// Same override as in tryFirstContentLine: with pageFromBeg, the first cell is
			// searched from index 0.
			bool down = pageFromBeg ? true : this.down;

			if (down) {
				return tryFindFirstCell(region, 0, region.size(), 1);
			} else {
				return tryFindFirstCell(region, region.size() - 1, -1, -1);
			}
		}

		/// <summary> returns null if nothing found </summary>
		private ContentRegion tryFindFirstCell(CellGetter region,
			int startIx,
			int stopIx,
			int delta) {
			ContentRegion resCand = null;
			long distMin = -1;

			// The first cell containing x wins at once. Otherwise the nearest cell is kept, with
			// ties going to the one met first in scan order. distMin == -1 means no candidate yet.
			for (int currIx = startIx; currIx != stopIx; currIx += delta) {
				ContentRegion contRegion = region.tryGetContentRegion(currIx);
				if (contRegion == null) {
					continue;
				}

				Rect rect = region.getRect(currIx);
				if (matchX(rect)) {
					resCand = contRegion;
					break;
				} else {
					long dist = distAbs(rect);
					if (distMin == -1
						||
						distMin > dist) {
						resCand = contRegion;
						distMin = dist;
					}
				}
			}
			return resCand;
		}

		/// <summary>
		/// Only called after matchX failed, so x lies left or right of the rect.
		/// </summary>
		private long distAbs(Rect rect) {
			if (this.x < rect.getX()) {
				return rect.getX() - this.x;
			} else if (this.x >= rect.getX() + rect.getW()) {
				return this.x - rect.getX() - rect.getW();
			} else {
				throw GeomErr.err();
			}
		}

		private bool matchX(Rect rect) {
			return this.x >= rect.getX()
				&& this.x < rect.getX() + rect.getW();
		}

		/// <returns> null if nothing found </returns>
		private TextLineRegion tryFirstParLine(ParRegion region) {
			// Needed before the do/while, which reads one line before testing the bounds.
			if (region.size() == 0) {
				return null;
			}

			// With pageFromBeg, the first usable line is taken from the top of the paragraph.
			bool down = pageFromBeg ? true : this.down;
			int currIx;
			currIx = !down ? region.size() - 1 : 0;

			do {
				TextLineRegion ret = region.getLine(currIx);
				if (CaretPtrLocator.canCaretStandInside(ret)) {
					return ret;
				}
				currIx += !down ? -1 : 1;
			} while (currIx >= 0 && currIx < region.size());
			return null;
		}

		/// <returns> null if not found </returns>
		public static RSCaret tryNextPageCaret(bool down,
			long x,
			PagesIterator pagesIter,
			TextMetrics tm) {
			VerticalWalk proc = new VerticalWalk(down, x, pagesIter, true);
			return proc.tryNextPageCaret(tm);
		}

		private static RSCaret tryFindPageBrOnPage(LPageObj page) {
			// Only the first element of the page is checked, and the page content is expected to
			// hold at least one element.
			ContentElemRegion first = page.getContent().getRegion(0);

			if (first.isPageBr()) {
				int pos = first.asPageBr().getRgn().getContentPos();
				// The caret is placed before the page break element, at its content position in
				// the main content.
				return CaretBuilder.mkCaret
					(RSReportContPtr.create(
						ReportElemPtr.createMainContent(), RSContentPtr.EMPTY
						), CaretBuilder.mkBeforeElem(pos)
					);
			} else {
				return null;
			}
		}
	}
}
