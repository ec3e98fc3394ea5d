/*
 * Maps conditional selections (normal, grid, grid-cell and table) from a whole content into the
 * coordinates of a slice cut out of it between two selection pointers. It returns null for any
 * selection that lies outside that slice. The public tryMap dispatches on the selection kind, and
 * each branch first clips the selection to the cut range. It then rebases positions so that the
 * first element kept by the cut becomes position zero. At the two boundary elements, the left and
 * right MapperInfo say whether a grid cut at that edge was turned into a table; if so, grid rows
 * are translated into table row indexes. Table selections are clipped as rectangles to the rows
 * the cut keeps, then shifted so the first kept row is row zero. All state is fixed in the
 * constructor, so one instance can map any number of selections.
 */
using System;
using com.ms.vjsharp.cor;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip.intf;
using genrap.manip.impl.types;
using genrap.reportschema.document;

namespace genrap.manip.impl.structmanip.mappers
{
    /// <summary>
    /// Selection mapper for one cut. The cut spans from begin to end inclusive, both addressed
    /// inside content.
    /// </summary>
    [JavaInterfaces("1;" + "genrap/manip/impl/structmanip/intf/CondSelMapper;")]
    public class MapperNormalCutCond : CondSelMapper
    {
        /// <summary>
        /// First pointer of the cut; its position is the origin for rebasing, and its element
        /// pointer bounds the first element.
        /// </summary>
        private readonly RSSelPtr begin;
        /// <summary>
        /// Last pointer of the cut; its element pointer bounds how much of the last element is
        /// kept.
        /// </summary>
        private readonly RSSelPtr end;
        /// <summary>
        /// Content the cut was taken from; boundary elements are looked up here by position.
        /// </summary>
        private readonly RSContent content;
        /// <summary>
        /// When true, grid and table positions are shifted one further left, because the element at
        /// begin's position does not become position zero of the slice.
        /// </summary>
        private readonly bool isEndOfPar;
        /// <summary>
        /// Describes the element at begin's position: either no info, or grid info telling whether
        /// that grid was converted to a table.
        /// </summary>
        private readonly MapperInfo leftInfo;
        /// <summary>
        /// Same as leftInfo, but for the element at end's position.
        /// </summary>
        private readonly MapperInfo rightInfo;

        /// <summary>
        /// Stores the cut description only; nothing is validated until a selection is mapped.
        /// </summary>
        public MapperNormalCutCond(RSSelPtr begin, RSSelPtr end, RSContent content, bool isEndOfPar, MapperInfo leftInfo, MapperInfo rightInfo)
        {
            this.begin = begin;
            this.end = end;
            this.content = content;
            this.isEndOfPar = isEndOfPar;
            this.leftInfo = leftInfo;
            this.rightInfo = rightInfo;
        }

		/// <summary>
		/// Entry point: a null input maps to null, and any other input goes through the kind
		/// dispatch.
		/// </summary>
		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			MapperNormalCutCond localMapperNormalCutCond = this;
            return (selOrNull == null) ? null : localMapperNormalCutCond.tryDoMap(selOrNull);
		}

        /// <summary>
        /// Each selection kind has its own mapping path; a kind outside the four handled here means
        /// the schema is inconsistent.
        /// </summary>
        private RSCondSel tryDoMap(RSCondSel sel)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            if (sel.isNormal())
                return localMapperNormalCutCond.tryMapNormalSel(sel.asNormal());
            if (sel.isGrid())
                return localMapperNormalCutCond.tryMapGrid(sel.asGrid());
            if (sel.isGridCells())
                return localMapperNormalCutCond.tryMapGridCell(sel.asGridCells());
            if (sel.isTable())
                return localMapperNormalCutCond.tryMapTable(sel.asTable());
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Wraps the mapped table selection back into the general selection type, passing a null
        /// (no overlap) through.
        /// </summary>
        private RSCondSel tryMapTable(RSTableCondSel selTable)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            RSTableCondSel localRSTableCondSel = localMapperNormalCutCond.tryDoMapTable(selTable);
            return (localRSTableCondSel == null) ? null : RSCondSel.createTable(localRSTableCondSel);
        }

        /// <summary>
        /// Clips the grid-cell selection like a grid selection, then keeps the grid-cell kind
        /// unless a boundary conversion turns it into a table selection.
        /// </summary>
        private RSCondSel tryMapGridCell(RSGridCondSel gridCellSel)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            RSGridCondSel localRSGridCondSel = localMapperNormalCutCond.tryMap(gridCellSel);
            return (localRSGridCondSel == null) ? null : localMapperNormalCutCond.tryMap(localRSGridCondSel, true);
        }

        /// <summary>
        /// Same as the grid-cell path, except a selection that survives without conversion is
        /// wrapped as a grid selection.
        /// </summary>
        private RSCondSel tryMapGrid(RSGridCondSel gridSel)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            RSGridCondSel localRSGridCondSel = localMapperNormalCutCond.tryMap(gridSel);
            return (localRSGridCondSel == null) ? null : localMapperNormalCutCond.tryMap(localRSGridCondSel, false);
        }

        /// <summary>
        /// Clips and rebases the selection first, then lets each boundary MapperInfo remap pointers
        /// that land on that boundary element. The left boundary is always at relative position 0.
        /// </summary>
        private RSCondSel tryMapNormalSel(RSNormalCondSel sel)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            RSNormalCondSel localRSNormalCondSel = localMapperNormalCutCond.tryMapNormal(sel);
            if (localRSNormalCondSel == null) return null;
            RSContentElem leftElem = content.getElems().get(begin.getPos());
            localRSNormalCondSel = localMapperNormalCutCond.tryMap(localRSNormalCondSel, leftInfo, leftElem, 0);
            if (localRSNormalCondSel == null) return null;
            // Relative position of the end element after rebasing. It must match the offset that
            // moveCondSel subtracts: when begin is the end mark of a non-empty paragraph, that
            // paragraph is dropped and everything moves one further. Example: begin at 3 on such a
            // paragraph end, end at 7 gives 7 - 3 - 1 = 3.
            int i = end.getPos() - begin.getPos();
            if (begin.getElemPtr().isPar() && begin.getElemPtr().asPar().isParEnd() && localMapperNormalCutCond.getBeginAsPar().getElems().size() > 0) i--;
            RSContentElem rightElem = content.getElems().get(end.getPos());
            localRSNormalCondSel = localMapperNormalCutCond.tryMap(localRSNormalCondSel, rightInfo, rightElem, i);
            return (localRSNormalCondSel == null) ? null : RSCondSel.createNormal(localRSNormalCondSel);
        }

        /// <summary>
        /// Remaps both endpoints against one boundary. If either endpoint cannot be mapped, for
        /// example it falls on a detail row, the whole selection is dropped. With no info, the
        /// endpoints are kept unchanged; any other info kind throws.
        /// </summary>
        private RSNormalCondSel tryMap(RSNormalCondSel sel, MapperInfo info, RSContentElem elem, int pos)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            RSSelPtr localRSSelPtr1 = sel.getBegin();
            RSSelPtr localRSSelPtr2 = sel.getEnd();
            if (info.isGridInfo())
            {
                GridCutMapperInfo gridCutMapperInfo = info.asGridInfo();
                localRSSelPtr1 = localMapperNormalCutCond.tryMap(gridCutMapperInfo, localRSSelPtr1, elem, pos);
                localRSSelPtr2 = localMapperNormalCutCond.tryMap(gridCutMapperInfo, localRSSelPtr2, elem, pos);
                if (localRSSelPtr1 == null || localRSSelPtr2 == null) return null;
            }
            else if (!info.isNoInfo()) throw ManipErrors.inconsistentSchema();
            return localMapperNormalCutCond.mkNormal(localRSSelPtr1, localRSSelPtr2);
        }

        /// <summary>
        /// Only a pointer sitting exactly on the boundary element, and only when that grid was
        /// converted to a table, is rewritten; all other pointers pass through untouched.
        /// </summary>
        private RSSelPtr tryMap(GridCutMapperInfo info, RSSelPtr beginSel, RSContentElem elem, int pos)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            if (info.getCutedElemToTable() && beginSel.getPos() == pos)
            {
                beginSel = localMapperNormalCutCond.tryMap(beginSel, info.getInfo(), elem);
            }
            return beginSel;
        }

        private RSNormalCondSel mkNormal(RSSelPtr begin, RSSelPtr end)
        {
            return RSNormalCondSel.create(begin, end);
        }

        /// <summary>
        /// The boundary element must yield a grid via MapperHelper; if it does not, the pointer
        /// cannot be mapped and null is returned.
        /// </summary>
        private RSSelPtr tryMap(RSSelPtr selPtr, ConvertInfo info, RSContentElem elem)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            RSGrid localRSGrid = MapperHelper.tryGetGrid(elem);
            return (localRSGrid == null) ? null : localMapperNormalCutCond.tryMap(selPtr, info, localRSGrid);
        }

        /// <summary>
        /// Only grid-row pointers need translating into table rows. Paragraph, table-row,
        /// page-break and chart pointers are already valid after conversion and are returned as is.
        /// </summary>
        private RSSelPtr tryMap(RSSelPtr selPtr, ConvertInfo info, RSGrid grid)
        {
            RSSelElemPtr localRSSelElemPtr = selPtr.getElemPtr();
            if (localRSSelElemPtr.isPar()) return selPtr;
            if (localRSSelElemPtr.isTableRow()) return selPtr;
            if (localRSSelElemPtr.isGridRow())
            {
                return tryMap(localRSSelElemPtr.asGridRow(), info, selPtr.getPos(), grid);
            }
            if (localRSSelElemPtr.isPageBr()) return selPtr;
            if (localRSSelElemPtr.isChart()) return selPtr;
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Translates a grid row into a table-row pointer at the same position. Detail rows have no
        /// counterpart, so they yield null, and the caller drops the selection.
        /// </summary>
        public virtual RSSelPtr tryMap(RSIterRow r, ConvertInfo info, int pos, RSGrid grid)
        {
            RSSelPtr localRSSelPtr;
            if (r.isHeader())
            {
                localRSSelPtr = RSSelPtr.create(pos, RSSelElemPtr.createTableRow(0));
            }
            else if (r.isPageHeader())
            {
                // A page header lands on table row 1 only if the converted table also has a normal
                // header before it; otherwise it is row 0.
                if (!info.getIsHeader() && grid.tryGetNormalHeader() != null)
                    localRSSelPtr = RSSelPtr.create(pos, RSSelElemPtr.createTableRow(1));
                else localRSSelPtr = RSSelPtr.create(pos, RSSelElemPtr.createTableRow(0));
            }
            else if (r.isDetail())
            {
                localRSSelPtr = null;
            }
            else if (r.isPageFooter())
            {
                // Page footer always maps to row 0 here.
                localRSSelPtr = RSSelPtr.create(pos, RSSelElemPtr.createTableRow(0));
            }
            else if (r.isFooter())
            {
                // A footer is pushed to row 1 when the table also holds a page footer ahead of it;
                // otherwise it is row 0.
                if (!info.getIsPageFooter() && grid.tryGetPageFooter() != null)
                    localRSSelPtr = RSSelPtr.create(pos, RSSelElemPtr.createTableRow(1));
                else localRSSelPtr = RSSelPtr.create(pos, RSSelElemPtr.createTableRow(0));
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return localRSSelPtr;
        }

        /// <summary>
        /// Called after the grid selection has been clipped and rebased, so a position of 0 means
        /// the selection is on the left boundary element. If that boundary grid became a table, the
        /// selection is converted into a table selection and the right boundary is not consulted.
        /// </summary>
        private RSCondSel tryMap(RSGridCondSel retSel, bool isGridCell)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            MapperInfo localMapperInfo = leftInfo;
            if (localMapperInfo.isGridInfo())
            {
                GridCutMapperInfo gridCutMapperInfo = localMapperInfo.asGridInfo();
                RSContentElem localRSContentElem = content.getElems().get(begin.getPos());
                if (retSel.getPos() == 0 && gridCutMapperInfo.getCutedElemToTable()) return localMapperNormalCutCond.tryMap(retSel, gridCutMapperInfo.getInfo(), localRSContentElem, isGridCell);
            }
            else if (!localMapperInfo.isNoInfo()) throw ManipErrors.inconsistentSchema();
            // Relative position of the right boundary element, using the same isEndOfPar
            // adjustment that tryMap applied to the grid selection position.
            int i = end.getPos() - begin.getPos();
            if (isEndOfPar) i--;
            localMapperInfo = rightInfo;
            if (localMapperInfo.isGridInfo())
            {
                GridCutMapperInfo gridCutMapperInfo = localMapperInfo.asGridInfo();
                RSContentElem localRSContentElem = content.getElems().get(end.getPos());
                if (retSel.getPos() == i && gridCutMapperInfo.getCutedElemToTable()) return localMapperNormalCutCond.tryMap(retSel, gridCutMapperInfo.getInfo(), localRSContentElem, isGridCell);
            }
            else if (!localMapperInfo.isNoInfo()) throw ManipErrors.inconsistentSchema();
            // With no conversion at either edge, the result keeps its original kind: grid cells or
            // whole grid.
            return (isGridCell) ? RSCondSel.createGridCells(retSel) : RSCondSel.createGrid(retSel);
        }

        /// <summary>
        /// Converts only if the boundary element really holds a grid; otherwise the selection is
        /// dropped as null.
        /// </summary>
        private RSCondSel tryMap(RSGridCondSel retSel, ConvertInfo info, RSContentElem elem, bool isGridCell)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            RSGrid localRSGrid = MapperHelper.tryGetGrid(elem);
            return (localRSGrid == null) ? null : localMapperNormalCutCond.map(retSel, info, localRSGrid, isGridCell);
        }

        /// <summary>
        /// Builds a table selection at the same position and columns, translating only the begin
        /// and end rows through getTableRowNumber. The isGridCell flag does not affect the result,
        /// because a converted grid is always a table.
        /// </summary>
        private RSCondSel map(RSGridCondSel retSel, ConvertInfo info, RSGrid grid, bool isGridCell)
        {
            int beginRow = getTableRowNumber(retSel.getBegin().getRow(), info, grid);
            int endRow = getTableRowNumber(retSel.getEnd().getRow(), info, grid);
            RSCondSel result = RSCondSel.createTable(RSTableCondSel.create(retSel.getPos(),
                                                                            RSTableSelPtr.create(beginRow, retSel.getBegin().getCol()),
                                                                            RSTableSelPtr.create(endRow, retSel.getEnd().getCol())));
            return result;
        }

        /// <summary>
        /// Returns null when the selection ends before the cut begins or starts after the cut ends.
        /// Otherwise it clips to the overlap, taking the later of the two begins and the earlier of
        /// the two ends, and then rebases via moveCondSel.
        /// </summary>
        private RSNormalCondSel tryMapNormal(RSNormalCondSel condSel)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            RSSelPtr localRSSelPtr1 = begin;
            RSSelPtr localRSSelPtr2 = end;
            if (SelCompare.isLess(end, condSel.getBegin())) return null;
            if (SelCompare.isLess(condSel.getEnd(), begin)) return null;
            if (SelCompare.isLessOrEqual(begin, condSel.getBegin())) localRSSelPtr1 = condSel.getBegin();
            if (SelCompare.isLessOrEqual(condSel.getEnd(), end)) localRSSelPtr2 = condSel.getEnd();
            return localMapperNormalCutCond.moveCondSel(RSNormalCondSel.create(localRSSelPtr1, localRSSelPtr2));
        }

        /// <summary>
        /// Clips a grid selection to the rows the cut keeps and rebases its position. Positions
        /// outside the cut drop the selection. At the first and last positions, the cut's own grid
        /// row bounds the selection: a selection entirely outside that row range is dropped, and
        /// one that crosses it is trimmed.
        /// </summary>
        private RSGridCondSel tryMap(RSGridCondSel sel)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            int i = sel.getPos();
            int j = i - begin.getPos();
            if (isEndOfPar) j--;
            RSIterRow localRSIterRow1 = sel.getBegin().getRow();
            RSIterRow localRSIterRow2 = sel.getEnd().getRow();
            // The rebased position is set before the range checks, but the checks below still use
            // the original position i.
            sel = sel.setPos(j);
            if (i > end.getPos()) return null;
            if (i < begin.getPos()) return null;
            // At the begin element, the begin pointer must be a grid row; getGridRow throws
            // otherwise.
            if (i == begin.getPos() && SelCompare.isLess(localRSIterRow2, localMapperNormalCutCond.getGridRow(begin.getElemPtr()))) return null;
            if (i == end.getPos() && SelCompare.isGreater(localRSIterRow1, localMapperNormalCutCond.getGridRow(end.getElemPtr()))) return null;
            if (i == begin.getPos())
            {
                RSIterRow localRSIterRow3 = localMapperNormalCutCond.getGridRow(begin.getElemPtr());
                if (SelCompare.isLess(localRSIterRow1, localRSIterRow3)) sel = sel.setBegin(sel.getBegin().setRow(localRSIterRow3));
            }
            if (i == end.getPos())
            {
                RSIterRow localRSIterRow4 = localMapperNormalCutCond.getGridRow(end.getElemPtr());
                if (SelCompare.isGreater(localRSIterRow2, localRSIterRow4)) sel = sel.setEnd(sel.getEnd().setRow(localRSIterRow4));
            }
            return sel;
        }

        /// <summary>
        /// Extracts the grid row from a boundary pointer. Known non-grid pointer kinds signal wrong
        /// data, and unknown kinds signal an inconsistent schema.
        /// </summary>
        private RSIterRow getGridRow(RSSelElemPtr elemPtr)
        {
            if (elemPtr.isGridRow()) return elemPtr.asGridRow();
            if (elemPtr.isPar() || elemPtr.isTableRow() || elemPtr.isPageBr() || elemPtr.isChart())
                throw ManipErrors.wrongData();
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// The element at the selection's position must be a table. The selection is rebased like a
        /// grid selection, then intersected with the rectangle the cut keeps in that table. If the
        /// cut rectangle lies wholly inside the selection, the selection is replaced by the cut's
        /// bounds before transpose makes rows relative.
        /// </summary>
        private RSTableCondSel tryDoMapTable(RSTableCondSel sel)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            int pos = sel.getPos();
            RSTable ta = localMapperNormalCutCond.asTable(content.getElems().get(pos));
            int newPos = pos - begin.getPos();
            if (isEndOfPar)
                newPos = newPos - 1;
            sel = sel.setPos(newPos);
            RSTableSelPtrs cut = localMapperNormalCutCond.tryGetCutRect(pos, ta);
            if (cut == null)
                return null;
            RSTableSelPtrs rect1 = SelectionHelper.getRect(cut.getBegin(), cut.getEnd(), ta);
            RSTableSelPtrs rect2 = SelectionHelper.getRect(sel.getBegin(), sel.getEnd(), ta);
            // Rectangles are treated as disjoint when neither has a corner inside the other.
            if (separate(rect1, rect2))
                return null;
            if (inside(rect1, rect2))
                sel = sel.setBegin(cut.getBegin()).setEnd(cut.getEnd());
            return localMapperNormalCutCond.transpose(ta, sel, rect1);
        }


		/// <summary>
		/// Clips the selection's rows to the cut rectangle and makes them relative to its first
		/// row. When a row is clipped, the column is taken from the cell covering that column in
		/// the boundary row, so spanned cells stay consistent. Example: cut rows 2..5 and selection
		/// rows 1..3 give rows 0..1. Columns are not clipped.
		/// </summary>
		private RSTableCondSel transpose(RSTable ta, RSTableCondSel sel, RSTableSelPtrs cut)
		{
			int row1 = sel.getBegin().getRow();
			int col1 = sel.getBegin().getCol();
			int row2 = sel.getEnd().getRow();
			int col2 = sel.getEnd().getCol();

			if (row1 < cut.getBegin().getRow())
			{
				col1 = SpanHelper.getCovering(ta, cut.getBegin().getRow(), col1).getCol();
				row1 = cut.getBegin().getRow();
			}
			if (row2 > cut.getEnd().getRow())
			{
				var end = SpanHelper.getCovering(ta, cut.getEnd().getRow(), col2);
				// The covering cell may start above the cut's first row; taking the maximum keeps
				// the end row from going above the cut.
				row2 = java.lang.Math.max(cut.getBegin().getRow(), end.getRow());
				col2 = end.getCol();
			}

			row1 -= cut.getBegin().getRow();
			row2 -= cut.getBegin().getRow();

			RSTableCondSel retval = sel.
									setBegin(RSTableSelPtr.create(row1, col1)).
									setEnd(RSTableSelPtr.create(row2, col2));

			return retval;
		}

        /// <summary>
        /// True when both corners of inner lie within outer, with inclusive bounds on every side.
        /// </summary>
        private static bool inside(RSTableSelPtrs inner, RSTableSelPtrs outer)
        {
            return pointInside(inner.getBegin(), outer) && pointInside(inner.getEnd(), outer);
        }

        /// <summary>
        /// Inclusive bounds check in both dimensions; a point on an edge counts as inside.
        /// </summary>
        private static bool pointInside(RSTableSelPtr point, RSTableSelPtrs outer)
        {
            if (point.getRow() < outer.getBegin().getRow()) return false;
            if (point.getCol() < outer.getBegin().getCol()) return false;
            if (point.getRow() > outer.getEnd().getRow()) return false;
            if (point.getCol() > outer.getEnd().getCol()) return false;
            return true;
        }

        /// <summary>
        /// Two rectangles are separate only if neither contains any corner of the other.
        /// </summary>
        private static bool separate(RSTableSelPtrs first, RSTableSelPtrs second)
        {
            return !hasPointsInside(first, second) && !hasPointsInside(second, first);
        }

        /// <summary>
        /// Checks all four corners of rect, built from its begin and end rows and columns, against
        /// outer.
        /// </summary>
        private static bool hasPointsInside(RSTableSelPtrs rect, RSTableSelPtrs outer)
        {
            int beginRow = rect.getBegin().getRow();
            int beginCol = rect.getBegin().getCol();
            int endRow = rect.getEnd().getRow();
            int endCol = rect.getEnd().getCol();
            RSTableSelPtr topLeft = RSTableSelPtr.create(beginRow, beginCol);
            RSTableSelPtr topRight = RSTableSelPtr.create(beginRow, endCol);
            RSTableSelPtr bottomLeft = RSTableSelPtr.create(endRow, beginCol);
            RSTableSelPtr bottomRight = RSTableSelPtr.create(endRow, endCol);
            return pointInside(topLeft, outer) || pointInside(topRight, outer)
                || pointInside(bottomLeft, outer) || pointInside(bottomRight, outer);
        }

        /// <summary>
        /// Row range of the table at pos that the cut keeps. A table inside the cut keeps every
        /// row. At the begin or end position, the cut's table-row pointer bounds the range, and
        /// that pointer must be a table row. Positions outside the cut give null. The row range is
        /// then expanded into a table selection by NormalTableRowSelHelper.
        /// </summary>
        private RSTableSelPtrs tryGetCutRect(int pos, RSTable ta)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            if (pos > end.getPos())
                return null;
            if (pos < begin.getPos())
                return null;
            int beginRow = 0;
            if (pos == begin.getPos())
                beginRow = localMapperNormalCutCond.getTableRow(begin.getElemPtr());
            int endRow = ta.getRows().size() - 1;
            if (pos == end.getPos())
                endRow = localMapperNormalCutCond.getTableRow(end.getElemPtr());
            return NormalTableRowSelHelper.convertToTableSel(ta, beginRow, endRow);
        }

        private static RSTableSelPtr transform(RSTableSelPtrs rect, RSTable ta, RSTableSelPtr a)
        {
            int row1 = rect.getBegin().getRow();
            int row2 = rect.getEnd().getRow();
            if (a.getRow() >= row1)
            {
                if (a.getRow() <= row2)
                {
                    if (row1 == 0)
                    {
                        a = a.setCol(SpanHelper.getCovering(ta, row2 + 1, a.getCol()).getCol());
                        a = a.setRow(row1);
                    }
                    else
                        a = SpanHelper.getCovering(ta, row1 - 1, a.getCol());
                }
                else
                    a = a.setRow(a.getRow() - (row2 + 1 - row1));
            }
            return a;
        }
		
        /// <summary>
        /// Narrows a content element to a table; any other known element kind means the selection
        /// points at the wrong data.
        /// </summary>
        private RSTable asTable(RSContentElem ce)
        {
            if (ce.isPar() || ce.isGrid() || ce.isPageBr() || ce.isChart())
                throw ManipErrors.wrongData();
            if (ce.isTable())
                return ce.asTable();
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Reads the row index from a table-row pointer; other known pointer kinds signal wrong
        /// data, and unknown kinds signal an inconsistent schema.
        /// </summary>
        private int getTableRow(RSSelElemPtr elemPtr)
        {
            if (elemPtr.isTableRow())
                return elemPtr.asTableRow();
            if (elemPtr.isPar() || elemPtr.isGridRow() || (elemPtr.isPageBr() || elemPtr.isChart()))
                throw ManipErrors.wrongData();
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Rebases a clipped normal selection so the cut's first element is position 0. When the
        /// cut starts inside a paragraph, endpoints in that same paragraph also have their
        /// in-paragraph offsets shifted by begin's offset.
        /// </summary>
        private RSNormalCondSel moveCondSel(RSNormalCondSel condSel)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            RSSelPtr localRSSelPtr1 = condSel.getBegin();
            RSSelPtr localRSSelPtr2 = condSel.getEnd();
            RSSelElemPtr localRSSelElemPtr = begin.getElemPtr();
            if (localRSSelElemPtr.isPar())
            {
                if (localRSSelPtr1.getPos() == begin.getPos()) localRSSelPtr1 = localRSSelPtr1.setElemPtr(localMapperNormalCutCond.moveSelElemPtr(localRSSelPtr1.getElemPtr(), localRSSelElemPtr.asPar()));
                if (localRSSelPtr2.getPos() == begin.getPos()) localRSSelPtr2 = localRSSelPtr2.setElemPtr(localMapperNormalCutCond.moveSelElemPtr(localRSSelPtr2.getElemPtr(), localRSSelElemPtr.asPar()));
                int i = begin.getPos();
                RSSelParPtr localRSSelParPtr = localRSSelElemPtr.asPar();
                // A cut starting at the end mark of a non-empty paragraph leaves that paragraph
                // out, so positions shift by one more. An empty paragraph is kept as position 0.
                if (localRSSelParPtr.isParEnd())
                {
                    RSPar localRSPar = localMapperNormalCutCond.getBeginAsPar();
                    if (localRSPar.getElems().size() > 0) i++;
                }
                else if (!localRSSelParPtr.isOtherElem() && !localRSSelParPtr.isTextElem()) throw ManipErrors.inconsistentSchema();
                localRSSelPtr1 = localRSSelPtr1.setPos(localRSSelPtr1.getPos() - i);
                localRSSelPtr2 = localRSSelPtr2.setPos(localRSSelPtr2.getPos() - i);
            }
            else
            {
                // Non-paragraph begin pointers must be one of the four block kinds; positions
                // simply shift by begin's position. Example: begin at 4 and an endpoint at 6 gives
                // 2.
                if (!localRSSelElemPtr.isTableRow()
                    && !localRSSelElemPtr.isGridRow()
                    && !localRSSelElemPtr.isPageBr()
                    && !localRSSelElemPtr.isChart()) throw ManipErrors.inconsistentSchema();
                int i = begin.getPos();
                localRSSelPtr1 = localRSSelPtr1.setPos(localRSSelPtr1.getPos() - i);
                localRSSelPtr2 = localRSSelPtr2.setPos(localRSSelPtr2.getPos() - i);
            }
            return RSNormalCondSel.create(localRSSelPtr1, localRSSelPtr2);
        }

        /// <summary>
        /// Returns the paragraph at the cut's begin position; callers reach this only when begin
        /// points inside a paragraph.
        /// </summary>
        private RSPar getBeginAsPar()
        {
            RSContentElem ce = content.getElems().get(this.begin.getPos());
            if (ce.isPar())
                return ce.asPar();
            if (ce.isTable() || ce.isGrid() || (ce.isPageBr() || ce.isChart()))
                throw ManipErrors.wrongData();
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Only paragraph pointers carry in-paragraph offsets to shift; block-level pointers are
        /// returned unchanged.
        /// </summary>
        private RSSelElemPtr moveSelElemPtr(RSSelElemPtr toMove, RSSelParPtr delta)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            if (toMove.isPar()) return RSSelElemPtr.createPar(localMapperNormalCutCond.moveSelParPtr(toMove.asPar(), delta));
            if (toMove.isTableRow()
                || toMove.isGridRow()
                || toMove.isPageBr()
                || toMove.isChart()) return toMove;
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Shifts an in-paragraph pointer by the offset where the cut begins. A delta at the
        /// paragraph end leaves the pointer unchanged.
        /// </summary>
        private RSSelParPtr moveSelParPtr(RSSelParPtr toMove, RSSelParPtr delta)
        {
            if (toMove.isParEnd()) return toMove;
            if (toMove.isTextElem())
            {
                RSSelTextPtr localRSSelTextPtr1 = toMove.asTextElem();
                if (delta.isParEnd()) return toMove;
                if (delta.isTextElem())
                {
                    RSSelTextPtr localRSSelTextPtr2 = delta.asTextElem();
                    // If the pointer is in a later element than the cut start, only the element
                    // index shifts. In the same text element, the character offset shifts and the
                    // element becomes 0. Example: delta at element 2 char 5 and pointer at element
                    // 2 char 9 give element 0 char 4; a pointer at element 4 char 3 gives element
                    // 2 char 3.
                    if (localRSSelTextPtr2.getParElemPos() != localRSSelTextPtr1.getParElemPos())
                    {
                        localRSSelTextPtr1 = localRSSelTextPtr1.setParElemPos(localRSSelTextPtr1.getParElemPos() - localRSSelTextPtr2.getParElemPos());
                    }
                    else
                    {
                        localRSSelTextPtr1 = localRSSelTextPtr1.setCharPos(localRSSelTextPtr1.getCharPos() - localRSSelTextPtr2.getCharPos());
                        localRSSelTextPtr1 = localRSSelTextPtr1.setParElemPos(0);
                    }
                }
                else
                {
                    if (!delta.isOtherElem()) throw ManipErrors.inconsistentSchema();
                    // A delta at a non-text element shifts the element index only.
                    localRSSelTextPtr1 = localRSSelTextPtr1.setParElemPos(localRSSelTextPtr1.getParElemPos() - delta.asOtherElem());
                }
                return RSSelParPtr.createTextElem(localRSSelTextPtr1);
            }
            if (toMove.isOtherElem())
            {
                if (delta.isParEnd()) return toMove;
                if (delta.isTextElem())
                {
                    // Non-text pointers carry only an element index, so only the delta's element
                    // index is subtracted.
                    return RSSelParPtr.createOtherElem(toMove.asOtherElem() - delta.asTextElem().getParElemPos());
                }
                if (delta.isOtherElem())
                {
                    return RSSelParPtr.createOtherElem(toMove.asOtherElem() - delta.asOtherElem());
                }
                throw ManipErrors.inconsistentSchema();
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Table row index for a grid row in a converted table. Flags are first filled in for
        /// sections the grid lacks. A page header lands on row 1 only when the header flag is still
        /// false, and a footer only when the page-footer flag is still false; all other rows give
        /// 0.
        /// </summary>
        public virtual int getTableRowNumber(RSIterRow row, ConvertInfo info, RSGrid grid)
        {
            MapperNormalCutCond localMapperNormalCutCond = this;
            info = localMapperNormalCutCond.updateInfo(info, grid);
            if (row.isHeader()) return 0;
            if (row.isPageHeader())
            {
                return (!info.getIsHeader()) ? 1 : 0;
            }
            if (row.isDetail()) return 0;
            if (row.isPageFooter()) return 0;
            if (row.isFooter())
            {
                return (!info.getIsPageFooter()) ? 1 : 0;
            }
            throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Sets the flag for each section the grid lacks to true, leaving the other flags as they
        /// are. The caller must use the returned info.
        /// </summary>
        private ConvertInfo updateInfo(ConvertInfo info, RSGrid grid)
        {
            if (grid.tryGetNormalHeader() == null) info = info.setIsHeader(true);
            if (grid.tryGetPageHeader() == null) info = info.setIsPageHeader(true);
            if (grid.tryGetPageFooter() == null) info = info.setIsPageFooter(true);
            if (grid.tryGetNormalFooter() == null) info = info.setIsFooter(true);
            return info;
        }
    }
}
