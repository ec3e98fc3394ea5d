/*
 * Decides whether a line pointer lies after a caret in a report, walking the caret's content path
 * and the line's nested position side by side. Carets in page headers or footers are settled by
 * page number alone. For main-content carets, each path edge is matched against the line's
 * position at that level: a different position settles the answer, while an equal one descends
 * through the grid or table row and the cell or column to the nested line. When the path runs out,
 * the caret's suffix is compared with the line's element, paragraph and character positions, where
 * equal positions mostly resolve to false.
 */
using genrap.reportschema.selAndPtrs;
using genrap.reportschema;
using ocean.common;
using genrap.geom.common;

namespace genrap.geom.pbreaks {

	public class PBreaksCaretComparator {


		/// <summary>
		/// The caret's prefix kind selects the comparison: main-content carets compare positions,
		/// while footer and header carets compare only the page number and ignore the line pointer.
		/// </summary>
		public static bool isAfter(RSLinePtr ptr, int pageNo, RSCaret caret) {
			ReportElemPtr kind = caret.getPrefix().getKind();
			if (kind.isMainContent())
				return isAfter(ptr, caret.getPrefix().getPtr(), caret.getSufix());
			if (kind.isFooter())
				return isAfter(pageNo, kind.asFooter());
			if (kind.isHeader())
				return isAfter(pageNo, kind.asHeader());
			throw Err.errM(kind);
		}

		public static bool isAfter(RSLinePtr ptr, RSContentPtr contPtr, RSCaretPtr sufix) {
			// With the content path used up, the line and caret are in the same content, so the
			// caret's suffix decides.
			if (contPtr.size() == 0)
				return isAfter(ptr, sufix);

			RSContentEdge edge = contPtr.get(0);

			// Positions at the current content level are compared first; only an equal position,
			// meaning the line lies in the element the caret path enters, goes deeper.
			int posCmp = ptr.getPos() - edge.getPos();
			if (posCmp > 0) {
				return true;
			} else if (posCmp < 0) {
				return false;
			}
			LineType line = ptr.getLine();
			RSContentElemEdge elemEdge = edge.getElemEdge();
			RSContentPtr tail = contPtr.remove(0);
			
			// A line before the element that the caret lies inside cannot be after it.
			if (line.isBeforeElem())
				return false;
			if (line.isGridLine())
				return isGridAfterCaret(line.asGridLine(), elemEdge, tail, sufix);
			if (line.isTableLine()) {
				return isTableAfterCaret(line.asTableLine(), elemEdge, tail, sufix);
			} 
			if (line.isPar()) {
				throw GeomErr.err();
			}
			throw GeomErr.err();
		}

		private static bool isGridAfterCaret(GridRowLinePtr linePtr, 
			RSContentElemEdge elemEdge, RSContentPtr tail, RSCaretPtr sufix) {

			RSGridEdge gridEdge = tryGetGrid(elemEdge);
			Err.errN(gridEdge);

			RSIterEdge iterEdge = gridEdge.getRow();
			int col = gridEdge.getCol();
			// The caret's grid row kind decides: a caret in the grid header puts every line at
			// this position after it, one in the grid footer puts none after it, and detail and
			// page header or footer rows compare row numbers.
			if (iterEdge.isDetail()) {
				int row = iterEdge.asDetail();
				return isAfter(linePtr, row, col, tail, sufix);
			} else if (iterEdge.isHeader()) {
				return true;
			} else if (iterEdge.isPageHeader()) {
				return isAfterPageHF(linePtr, iterEdge.asPageHeader());
			} else if (iterEdge.isFooter()) {
				return false;
			} else if (iterEdge.isPageFooter()) {
				return isAfterPageHF(linePtr, iterEdge.asPageFooter());
			} else throw Err.errM(iterEdge);
		}

		private static bool isAfterPageHF(GridRowLinePtr linePtr, int pageHeaderRow) {
			if (linePtr.isInsideRow()) {
				// Example: for a caret in page-header row 3, a line inside row 3 or later is after
				// and one inside row 2 is not; a line before row 4 is after, but one before row 3
				// is not.
				return linePtr.asInsideRow().getRow() < pageHeaderRow ? false: true;
			}
			if (linePtr.isBeforeRow()) {
				return linePtr.asBeforeRow() > pageHeaderRow;
			}
			throw Err.errM(linePtr);
		}

		private static bool isTableAfterCaret(TableRowLinePtr linePtr, 
			RSContentElemEdge elemEdge, RSContentPtr tail, RSCaretPtr sufix) {

			RSTableEdge tableEdge = tryGetTable(elemEdge);
			Err.errN(tableEdge);

			int row = tableEdge.getRow();
			int col = tableEdge.getCol();
			return isAfter(linePtr, row, col, tail, sufix);
		}

		private static bool isAfter(TableRowLinePtr linePtr, 
			int edgeRow, int edgeCol, RSContentPtr tail, RSCaretPtr sufix) {

			// Table lines above the caret's row are before it; otherwise the cell line covering
			// the caret's column decides, and its own row is compared with the caret's row.
			if (linePtr.getRow() < edgeRow)
				return false;
			CellLinePtr cellPtr = findCol(linePtr.getCellLines(), edgeCol);
			int cmp = cellPtr.getRow() - edgeRow;
			if (cmp > 0)
				return true;
			if (cmp < 0)
				return false;
			CellLinePtrKind kind = cellPtr.getKind();
			// A cell line at its cell's beginning precedes any caret within that cell; one inside
			// it recurses into the nested line with the rest of the caret path.
			if (kind.isBegin())
				return false;
			if (kind.isInside())
				return isAfter(kind.asInside(), tail, sufix);
			throw Err.errM(kind);
		}

		private static CellLinePtr findCol(CellLinePtrs cellPtrs, int col) {
			// Picks the cell line with the largest column not exceeding col: cell lines at columns
			// 0, 2 and 5 with col 3 give the one at column 2. At least one column at or left of
			// col is required.
			int least = -1;
			int leastIdx = -1;
			for (int i = 0; i < cellPtrs.size(); i++) {
				CellLinePtr ptr = cellPtrs.get(i);
				int column = ptr.getCol();
				if (column <= col && column > least) {
					least = column;
					leastIdx = i;
				}
			}

			GeomErr.ensure(leastIdx >= 0);
			return cellPtrs.get(leastIdx);
		}

		private static bool isAfter(GridRowLinePtr linePtr, 
			int edgeRow, int edgeCol, RSContentPtr tail, RSCaretPtr sufix) {

			if (linePtr.isInsideRow()) {
				InsideRowPtr inside = linePtr.asInsideRow();
				int cmp = inside.getRow() - edgeRow;
				if (cmp > 0)
					return true;
				if (cmp < 0)
					return false;
				RSLinePtrOption ptr = inside.getCols().get(edgeCol);
				return isAfter(ptr, tail, sufix);
			}
			if (linePtr.isBeforeRow()) {
				// A line just before row r is after the caret only when r exceeds the caret's row,
				// so a line before row 5 is after a caret in row 4, but one before row 4 is not.
				return linePtr.asBeforeRow() > edgeRow;
			}
			throw Err.errM(linePtr);
		}

		private static bool isAfter(RSLinePtrOption linePtrOpt, RSContentPtr tail, RSCaretPtr sufix) {
			if (linePtrOpt.isLine())
				return isAfter(linePtrOpt.asLine(), tail, sufix);
			// A column without a line in this row counts as after the caret.
			if (linePtrOpt.isNone()) {
				return true;
			}
			throw Err.errM(linePtrOpt);
		}

		private static bool isAfter(LineType ptr, RSCaretElemPtr cur) {
			// For a caret before the element, only a line also before the element is not after it;
			// for a caret after the element, no line at this position is after it.
			if (cur.isBeforeElem()) {
				if (ptr.isBeforeElem())
					return false;
				if (ptr.isGridLine() || ptr.isPar() || ptr.isTableLine())
					return true;
				throw GeomErr.err();
			}
			if (cur.isAfterElem())
				return false;
			if (cur.isPar()) {
				if (ptr.isBeforeElem())
					return false;
				if (ptr.isPar())
					return isAfter(ptr.asPar(), cur.asPar());
				// A grid or table line paired with a paragraph caret is reported as inconsistent
				// data and then treated as after.
				if (ptr.isGridLine() || ptr.isTableLine()) {
					GeomErr.inconsistentData("Somethig's wrong.");
					return true;
				}
				throw GeomErr.err();
			}
			throw GeomErr.err();
		}

		private static bool isAfter(ParLinePtr ptr, RSCaretParPtr cur) {
			// A caret at the paragraph end has nothing after it; otherwise paragraph positions
			// compare first and element positions break ties.
			if (cur.isParEnd())
				return false;
			if (cur.isInside()) {
				if (ptr.getParPos() > cur.asInside().getParPos())
					return true;
				if (ptr.getParPos() < cur.asInside().getParPos())
					return false;
				return isAfter(ptr.getElemPos(), cur.asInside().getParElemPtr());
			}
			throw GeomErr.err();
		}

		private static bool isAfter(ParLineElemPtr ptr, RSParElemPtr cur) {
			if (cur.isOther()) {
				Side leftRight = cur.asOther();
				// With the caret left of a non-text element, a text line is after it and an
				// other-element line is after it when asOther is above zero; with the caret right
				// of it, nothing is.
				if (leftRight.isLeft()) {
					if (ptr.isText())
						return true;
					if (ptr.isOther())
						return ptr.asOther() > 0;
					throw Err.errM(ptr);
				}
				if (leftRight.isRight())
					return false;
				throw GeomErr.err();
			}
			if (cur.isTextPos()) {
				RSParTextPtr curTextPos = cur.asTextPos();
				int curCharPos = curTextPos.getCharPos();
				Side curSide = curTextPos.getSide();
				// A caret on the right side of character n sits just before character n+1, so it
				// is shifted to n+1 and a text line starting at n counts as before.
				if (curSide.isRight())
					curCharPos++;
				else if (!curSide.isLeft())
					throw GeomErr.err();
				// Example: a caret left of char 5 keeps 5, so a line starting at char 6 is after
				// it; a caret right of char 5 becomes 6, so that line is not after it, but one
				// starting at char 7 is.
				if (ptr.isText())
					return ptr.asText() > curCharPos;
				if (ptr.isOther())
					throw Err.err();
				throw Err.errM(ptr);
			}
			throw GeomErr.err();
		}

		private static bool isAfter(int pageNo, HeadersPtr kind) {
			// For a normal header or footer on page n, every later page is after it; a first-page
			// one puts any page after it, and a last-page one none.
			if (kind.isNormal())
				return pageNo > kind.asNormal();
			if (kind.isFirstPage())
				return true;
			if (kind.isLastPage())
				return false;
			throw Err.errM(kind);
		}

		private static bool isAfter(RSLinePtr ptr, RSCaretPtr cur) {

			// An empty-content caret has no line after it; otherwise positions compare first and
			// the element pointer breaks ties.
			if (cur.isEmptyContent())
				return false;
			if (cur.isInside()) {
				int posCmp = ptr.getPos() - cur.asInside().getPos();
				if (posCmp > 0)
					return true;
				if (posCmp < 0)
					return false;
				return isAfter(ptr.getLine(), cur.asInside().getElemPtr());
			}

			throw GeomErr.err();
		}

		private static RSGridEdge tryGetGrid(RSContentElemEdge elemEdge) {
			// Returns null for a table edge and throws for any kind that is neither grid nor
			// table; tryGetTable mirrors this with the roles swapped.
			if (elemEdge.isTable())
				return null;
			if (elemEdge.isGrid())
				return elemEdge.asGrid();
			throw Err.errM(elemEdge);
		}

		private static RSTableEdge tryGetTable(RSContentElemEdge elemEdge) {
			if (elemEdge.isGrid())
				return null;
			if (elemEdge.isTable())
				return elemEdge.asTable();
			throw Err.errM(elemEdge);
		}

	}
}
