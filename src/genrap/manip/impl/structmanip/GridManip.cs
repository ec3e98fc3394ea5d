/*
 * Applies structural edits to a single grid of a report and records each edit so selections and
 * the document can follow it. A GridManip starts from a grid, a mapper, a context and the grid's
 * index, and each public operation swaps in a rebuilt grid, adds actions to the accumulated shape
 * and wraps the current mapper in a MapperCombinerCond with a mapper for that edit. Cutting goes
 * through cutParts, which either removes whole columns or blanks the cells in a column range.
 * Pasting widens the grid through GridExpander and then overwrites columns, borders, headers and
 * footers from the pasted grid. Cell pasting hands each element to a child ContentManip and
 * appends that manip's shape to this one. Callers read the outcome through getResult, getShape and
 * getMapper after their calls, since every operation reads the state left by the previous one.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip.intf;
using genrap.manip.impl.structmanip.mappers;
using genrap.manip.impl.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
namespace genrap.manip.impl.structmanip
{
    /// <summary>
    /// Not thread-safe by construction: every public method reads and replaces the grid, shape and
    /// mapper fields, so operations apply in call order.
    /// </summary>
    public class GridManip
    {
        /// <summary>
        /// Ordered record of every action performed so far; it starts as ManipShape.EMPTY and only
        /// grows through add or concat.
        /// </summary>
        private ManipShape shape;

        /// <summary>
        /// Mapper chain; each edit wraps the previous chain as the first argument of a new
        /// MapperCombinerCond, so the newest edit sits outermost.
        /// </summary>
        private CondSelMapper mapper;

        /// <summary>
        /// Index of this grid, passed to every mapper, action and content edge this class creates.
        /// </summary>
        private readonly int pos;

        /// <summary>
        /// Current grid; every edit reassigns it to the value returned by the grid's setters.
        /// </summary>
        private RSGrid grid;

        /// <summary>
        /// Content elements handed unchanged to each MapperGridHeadersCutCond this class builds.
        /// </summary>
        private readonly RSContentElems elems;

        /// <summary>
        /// Context recorded with every ManipAction; updateCellContent extends it with a cell edge
        /// for nested content edits.
        /// </summary>
        private readonly RSReportContPtr context;

        /// <summary>
        /// Stores the inputs and starts with an empty shape, so a GridManip on which nothing is
        /// called reports no actions.
        /// </summary>
        public GridManip(CondSelMapper mapper, RSReportContPtr context, int pos, RSGrid grid, RSContentElems elems)
        {
            this.mapper = mapper;
            this.context = context;
            this.pos = pos;
            this.grid = grid;
            this.shape = ManipShape.EMPTY;
            this.elems = elems;
        }

        public virtual CondSelMapper getMapper()
        {
            return mapper;
        }

        /// <summary>
        /// Returns the grid as left by the most recent operation.
        /// </summary>
        public virtual RSGrid getResult()
        {
            return grid;
        }

        public virtual ManipShape getShape()
        {
            return shape;
        }

        public virtual int getPos()
        {
            int a = pos;
            return a;
        }

        /// <summary>
        /// The mapper is built from the grid before the footer is removed, while the recorded
        /// action receives the grid after removal.
        /// </summary>
        public virtual void cutNormalFooter()
        {
            // Each cut method passes a ConvertInfo with a single false flag, at a different
            // position per method; cutNormalFooter clears the last one.
            MapperGridHeadersCutCond a = new MapperGridHeadersCutCond(pos, grid, elems, genrap.manip.impl.types.GridCutMapperInfo.create(true, false, ConvertInfo.create(true, true, true, true, false)), false);
            grid = grid.setNormalFooter(null);
            // The pair (false, false) given to GridHeadersCutAction.create marks the normal
            // footer; cut uses the same pair for that part.
            shape = shape.add(genrap.manip.impl.types.ManipAction.create(context, genrap.manip.impl.types.ActionKind.createGridHeadersCut(genrap.manip.impl.types.GridHeadersCutAction.create(grid, false, false, pos))));
            // Done last, so the new cut mapper wraps everything recorded before this call.
            mapper = new MapperCombinerCond(mapper, a);
        }

        /// <summary>
        /// Same steps as cutNormalFooter, but it clears the normal header, disables the first
        /// ConvertInfo flag and records the pair (true, false).
        /// </summary>
        public virtual void cutNormalHeader()
        {
            MapperGridHeadersCutCond a = new MapperGridHeadersCutCond(pos, grid, elems, genrap.manip.impl.types.GridCutMapperInfo.create(true, false, ConvertInfo.create(false, true, true, true, true)), false);
            grid = grid.setNormalHeader(null);
            shape = shape.add(genrap.manip.impl.types.ManipAction.create(context, genrap.manip.impl.types.ActionKind.createGridHeadersCut(genrap.manip.impl.types.GridHeadersCutAction.create(grid, true, false, pos))));
            mapper = new MapperCombinerCond(mapper, a);
        }

        /// <summary>
        /// Same steps as cutNormalFooter for the page footer, with the fourth ConvertInfo flag
        /// false and the action pair (false, true).
        /// </summary>
        public virtual void cutPageFooter()
        {
            MapperGridHeadersCutCond a = new MapperGridHeadersCutCond(pos, grid, elems, genrap.manip.impl.types.GridCutMapperInfo.create(true, false, ConvertInfo.create(true, true, true, false, true)), false);
            grid = grid.setPageFooter(null);
            shape = shape.add(genrap.manip.impl.types.ManipAction.create(context, genrap.manip.impl.types.ActionKind.createGridHeadersCut(genrap.manip.impl.types.GridHeadersCutAction.create(grid, false, true, pos))));
            mapper = new MapperCombinerCond(mapper, a);
        }

        /// <summary>
        /// Same steps as cutNormalFooter for the page header, with the second ConvertInfo flag
        /// false and the action pair (true, true).
        /// </summary>
        public virtual void cutPageHeader()
        {
            MapperGridHeadersCutCond a = new MapperGridHeadersCutCond(pos, grid, elems, genrap.manip.impl.types.GridCutMapperInfo.create(true, false, ConvertInfo.create(true, false, true, true, true)), false);
            grid = grid.setPageHeader(null);
            shape = shape.add(genrap.manip.impl.types.ManipAction.create(context, genrap.manip.impl.types.ActionKind.createGridHeadersCut(genrap.manip.impl.types.GridHeadersCutAction.create(grid, true, true, pos))));
            mapper = new MapperCombinerCond(mapper, a);
        }

        /// <summary>
        /// Inverts the page header's always flag and does nothing when the grid has no page header;
        /// unlike the cut methods it records no action and adds no mapper.
        /// </summary>
        public virtual void showHideFirstPageHeader()
        {
            bool b = true;
            if (grid.tryGetPageHeader() != null)
            {
                RSGridPageHeader a = grid.tryGetPageHeader();
                // XOR with true negates the flag, so two calls restore the first value.
                a = a.setAlways(a.getAlways() ^ b);
                grid = grid.setPageHeader(a);
            }
        }

        /// <summary>
        /// Mirrors showHideFirstPageHeader for the page footer, which uses the same
        /// RSGridPageHeader type.
        /// </summary>
        public virtual void showHideLastPageFooter()
        {
            bool b = true;
            if (grid.tryGetPageFooter() != null)
            {
                RSGridPageHeader a = grid.tryGetPageFooter();
                a = a.setAlways(a.getAlways() ^ b);
                grid = grid.setPageFooter(a);
            }
        }

        /// <summary>
        /// Inverts the avoid-breaking-rows setting through XOR with true; no action or mapper is
        /// recorded.
        /// </summary>
        public virtual void toogleBreakRows()
        {
            bool a = true;
            grid = grid.setAvoidBreakingRows(grid.getAvoidBreakingRows() ^ a);
        }

        /// <summary>
        /// Cuts the inclusive column range ixCB..ixCE from the chosen parts, either by deleting the
        /// columns or by emptying the cells in those parts.
        /// </summary>
        public virtual void cutParts(int ixCB, int ixCE, bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot, bool beforePaste)
        {
            GridManip self = this;
            int headFlag;
            // Each part flag stays set only if the caller asked for it and the grid has that part,
            // so later steps never touch a missing header or footer.
            if ((!(grid.tryGetNormalHeader() == null) && isHead))
            {
                headFlag = 1;
            }
            else
            {
                headFlag = 0;
            }
            isHead = (headFlag != 0);
            int pageHeadFlag;
            if ((!(grid.tryGetPageHeader() == null) && isPageHead))
            {
                pageHeadFlag = 1;
            }
            else
            {
                pageHeadFlag = 0;
            }
            isPageHead = (pageHeadFlag != 0);
            int footFlag;
            if ((!(grid.tryGetNormalFooter() == null) && isFoot))
            {
                footFlag = 1;
            }
            else
            {
                footFlag = 0;
            }
            isFoot = (footFlag != 0);
            int pageFootFlag;
            if ((!(grid.tryGetPageFooter() == null) && isPageFoot))
            {
                pageFootFlag = 1;
            }
            else
            {
                pageFootFlag = 0;
            }
            isPageFoot = (pageFootFlag != 0);
            // Whole-column removal is chosen only when every existing part is included, as decided
            // by cutColumns on the flags narrowed above.
            bool doCutColumns = self.cutColumns(grid, isDetail, isPageHead, isHead, isFoot, isPageFoot, beforePaste);
            // Gets the grid back from either removal or blanking; both paths also add their own
            // action to shape.
            grid = self.updateGridAfterCut(grid, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot, doCutColumns);
        }

        /// <summary>
        /// Returns true only when beforePaste is false, the detail is cut, and no existing header
        /// or footer is left out; the checks read the grid field.
        /// </summary>
        private bool cutColumns(RSGrid grid2, bool isDetail, bool isPageHead, bool isHead, bool isFoot, bool isPageFoot, bool beforePaste)
        {
            int flag;
            // Example: with a normal header present but isHead false, the header would keep cells
            // in the cut range, so columns can't be removed and the result is false.
            if (beforePaste || !isDetail || (!isHead && grid.tryGetNormalHeader() != null) 
                || (!isPageHead && grid.tryGetPageHeader() != null) 
                || (!isFoot && grid.tryGetNormalFooter() != null) 
                || (!isPageFoot && grid.tryGetPageFooter() != null))
            {
                flag = 0;
            }
            else
            {
                flag = 1;
            }
            return flag != 0;
        }

        /// <summary>
        /// Dispatches on the cutColumns decision; both helpers return the rebuilt grid rather than
        /// assigning the field.
        /// </summary>
        private RSGrid updateGridAfterCut(RSGrid grid, int ixCB, int ixCE, bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot, bool cutColumns)
        {
            GridManip self = this;
           
            if (cutColumns)
            {
                return  self.updateGridCutColumns(grid, ixCB, ixCE);
            }
            return self.updateGridFillEmptyCells(grid, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);

        }

        /// <summary>
        /// Deletes columns ixCB..ixCE from the column list, every existing header and footer, and
        /// all four grid border lists.
        /// </summary>
        private RSGrid updateGridCutColumns(RSGrid grid, int ixCB, int ixCE)
        {
            GridManip self = this;
            // The column count is taken before removal, so the mapper and action receive the width
            // of the uncut grid.
            int size = grid.getColumns().size();
            MapperGridColsCutCond e = new MapperGridColsCutCond(context, pos, ixCB, ixCE, size);
            mapper = new MapperCombinerCond(mapper, e);
            // The action is recorded with the grid as it was before any column is removed.
            shape = shape.add(ManipAction.create(context, ActionKind.createGridColsCut(GridColsCutAction.create(pos, grid, ixCB, ixCE, size))));
            if (grid.tryGetNormalHeader() != null)
            {
                grid = grid.setNormalHeader(self.updateGridHeaderAfterCut(grid.tryGetNormalHeader(), ixCB, ixCE));
            }
            if (grid.tryGetNormalFooter() != null)
            {
                grid = grid.setNormalFooter(self.updateGridHeaderAfterCut(grid.tryGetNormalFooter(), ixCB, ixCE));
            }
            if (grid.tryGetPageHeader() != null)
            {
                RSGridHeader header = grid.tryGetPageHeader().getHeader();
                header = self.updateGridHeaderAfterCut(header, ixCB, ixCE);
                grid = grid.setPageHeader(grid.tryGetPageHeader().setHeader(header));
            }
            if (grid.tryGetPageFooter() != null)
            {
                RSGridHeader header = grid.tryGetPageFooter().getHeader();
                header = self.updateGridHeaderAfterCut(header, ixCB, ixCE);
                grid = grid.setPageFooter(grid.tryGetPageFooter().setHeader(header));
            }
            // The border is read before the columns change and is written back at the end with the
            // trimmed lines.
            RSGridBorder border = grid.getBorder();
            grid = grid.setColumns(self.updateGridColumnsAfterCut(grid.getColumns(), ixCB, ixCE));
            border = border.setBottom(self.updateGridBorderLinesAfterCut(border.getBottom(), ixCB, ixCE));
            border = border.setMiddle(self.updateGridBorderLinesAfterCut(border.getMiddle(), ixCB, ixCE));
            border = border.setTop(self.updateGridBorderLinesAfterCut(border.getTop(), ixCB, ixCE));
            border = border.setVertical(self.updateGridBorderLinesAfterCut(border.getVertical(), ixCB, ixCE));
            return grid.setBorder(border);
        }

        /// <summary>
        /// Removes ixCE - ixCB + 1 entries, always at index ixCB, since each removal shifts the
        /// following entries left; for ixCB = 2 and ixCE = 4, original entries 2, 3 and 4 go and
        /// entry 5 moves to index 2.
        /// </summary>
        private RSBorderLines updateGridBorderLinesAfterCut(RSBorderLines lines, int ixCB, int ixCE)
        {
            for (int i = ixCB; i <= ixCE; i++)
            {
                lines = lines.remove(ixCB);
            }
            return lines;
        }

        /// <summary>
        /// Same removal pattern as for border lines: the range length is removed repeatedly at
        /// ixCB.
        /// </summary>
        private RSGridColumns updateGridColumnsAfterCut(RSGridColumns cols, int ixCB, int ixCE)
        {
            for (int i = ixCB; i <= ixCE; i++)
            {
                cols = cols.remove(ixCB);
            }
            return cols;
        }

        /// <summary>
        /// Trims cells, horizontal borders and vertical borders in the same loop, so all three
        /// lists lose the same number of entries starting at ixCB.
        /// </summary>
        private RSGridHeader updateGridHeaderAfterCut(RSGridHeader header, int ixCB, int ixCE)
        {
            RSCells cells = header.getCells();
            RSBorderLines horizBorders = header.getHorizBorders();
            RSBorderLines vertBorders = header.getVertBorders();
            for (int i = ixCB; i <= ixCE; i++)
            {
                cells = cells.remove(ixCB);
                horizBorders = horizBorders.remove(ixCB);
                vertBorders = vertBorders.remove(ixCB);
            }
            return header.setCells(cells).setHorizBorders(horizBorders).setVertBorders(vertBorders);
        }

        /// <summary>
        /// Replaces the content of each selected cell in ixCB..ixCE with empty content and keeps
        /// the columns, so the grid width stays the same.
        /// </summary>
        private RSGrid updateGridFillEmptyCells(RSGrid grid, int ixCB, int ixCE, bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot)
        {
            GridManip self = this;
            // A single fill action covers the whole range and all part flags, recorded before any
            // cell changes.
            shape = shape.add(ManipAction.create(context, ActionKind.createGridFillEmptyCells(GridFillEmptyCellsAction.create(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot))));
            // The helpers read parts through tryGet without checking for null, so they rely on
            // cutParts having cleared the flags of absent parts.
            for (int i = ixCB; i <= ixCE; i++)
            {
                if (isHead)
                {
                    grid = self.updateEmptyHeaderCell(grid, i);
                }
                if (isFoot)
                {
                    grid = self.updateEmptyFooterCell(grid, i);
                }
                if (isPageHead)
                {
                    grid = self.updateEmptyPageHeaderCell(grid, i);
                }
                if (isPageFoot)
                {
                    grid = self.updateEmptyPageFooterCell(grid, i);
                }
                if (isDetail)
                {
                    grid = self.updateEmptyGridDetail(grid, i);
                }
            }
            return grid;
        }

        /// <summary>
        /// Sets the detail cell of column i to empty content and writes the column back at index i.
        /// </summary>
        private RSGrid updateEmptyGridDetail(RSGrid grid, int i)
        {
            GridManip self = this;
            grid = grid.setColumns(grid.getColumns().put(i, grid.getColumns().get(i).setDetail(grid.getColumns().get(i).getDetail().setContent(self.createEmptyContent()
				))));
            return grid;
        }

        /// <summary>
        /// Empties cell i of the normal header; the footer, page header and page footer helpers
        /// below do the same for their part.
        /// </summary>
        private RSGrid updateEmptyHeaderCell(RSGrid grid, int i)
        {
            GridManip self = this;
            grid = grid.setNormalHeader(grid.tryGetNormalHeader().setCells(grid.tryGetNormalHeader().getCells().put(i, grid.tryGetNormalHeader().getCells().get(i).setContent(self.createEmptyContent()
				))));
            return grid;
        }

        private RSGrid updateEmptyFooterCell(RSGrid grid, int i)
        {
            GridManip self = this;
            grid = grid.setNormalFooter(grid.tryGetNormalFooter().setCells(grid.tryGetNormalFooter().getCells().put(i, grid.tryGetNormalFooter().getCells().get(i).setContent(self.createEmptyContent()
				))));
            return grid;
        }

        /// <summary>
        /// Page headers wrap an RSGridHeader, so the inner header is edited and then set back on
        /// the wrapper.
        /// </summary>
        private RSGrid updateEmptyPageHeaderCell(RSGrid grid, int i)
        {
            GridManip self = this;
            RSGridHeader header = grid.tryGetPageHeader().getHeader();
            header = header.setCells(header.getCells().put(i, header.getCells().get(i).setContent(self.createEmptyContent())));
            grid = grid.setPageHeader(grid.tryGetPageHeader().setHeader(header));
            return grid;
        }

        private RSGrid updateEmptyPageFooterCell(RSGrid grid, int i)
        {
            GridManip self = this;
            RSGridHeader header = grid.tryGetPageFooter().getHeader();
            header = header.setCells(header.getCells().put(i, header.getCells().get(i).setContent(self.createEmptyContent())));
            grid = grid.setPageFooter(grid.tryGetPageFooter().setHeader(header));
            return grid;
        }

        /// <summary>
        /// All blanked cells receive their content from ContentHelper.createEmpty.
        /// </summary>
        private RSContent createEmptyContent()
        {
            return ContentHelper.createEmpty();
        }

        /// <summary>
        /// Widens the grid by the whole pasted width at col and then overwrites from col, so the
        /// existing columns from col onward end up to the right of the pasted block.
        /// </summary>
        public virtual void gridPaste(int col, RSGrid pasteGrid)
        {
            GridManip self = this;
            int size = pasteGrid.getColumns().size();
            // Passes the pasted column count as newCols and col as both insertAt and
            // insertColumnAt.
            self.gridReplace(pasteGrid, size, col, col, false);
        }

        /// <summary>
        /// Overwrites columns from col with the pasted grid and adds only the columns that would
        /// run past the end of the current grid.
        /// </summary>
        public virtual void expandAndReplace(int col, RSGrid pasteGrid)
        {
            GridManip self = this;
            int size = grid.getColumns().size();
            // Counts how far the paste runs past the end: with 5 columns, col = 3 and a 4-column
            // paste, num = 4 - (5 - 3) = 2, so two columns are added at index 5 and the paste
            // covers 3 through 6.
            int num = pasteGrid.getColumns().size() - (size - col);
            if (num < 0)
            {
                num = 0;
            }
            int insertAt = col;
            // A negative overhang becomes 0, for example a 1-column paste at col 3 of 5 gives 1 -
            // 2 = -1, so no column is added and only column 3 is overwritten.
            self.gridReplace(pasteGrid, num, insertAt, size, false);
        }

        /// <summary>
        /// Expands the grid, records the paste in the mapper and shape, and then copies the pasted
        /// parts from insertAt; the fifth argument is not read.
        /// </summary>
        private void gridReplace(RSGrid pasteGrid, int newCols, int insertAt, int insertColumnAt, bool b)
        {
            GridManip self = this;
            int hasHeader;
            if (pasteGrid.tryGetNormalHeader() != null)
            {
                hasHeader = 1;
            }
            else
            {
                hasHeader = 0;
            }
            bool revisitHeader = hasHeader != 0;
            int hasFooter;
            if (pasteGrid.tryGetNormalFooter() != null)
            {
                hasFooter = 1;
            }
            else
            {
                hasFooter = 0;
            }
            bool revisitFooter = hasFooter != 0;
            int hasPageHeader;
            if (pasteGrid.tryGetPageHeader() != null)
            {
                hasPageHeader = 1;
            }
            else
            {
                hasPageHeader = 0;
            }
            bool revisitPageHeader = hasPageHeader != 0;
            int hasPageFooter;
            if (pasteGrid.tryGetPageFooter() != null)
            {
                hasPageFooter = 1;
            }
            else
            {
                hasPageFooter = 0;
            }
            bool revisitPageFooter = hasPageFooter != 0;
            // The revisit flags say which header and footer kinds the pasted grid has, and
            // insertColumnAt and newCols set where and how many columns GridExpander.expandGrid
            // receives.
            grid = GridExpander.expandGrid(grid, newCols, insertColumnAt, revisitHeader, revisitFooter, revisitPageHeader, revisitPageFooter, false);
            // The mapper and action receive insertAt, not insertColumnAt, together with the number
            // of added columns.
            CondSelMapper m = new MapperGridPasteCond(pos, insertAt, newCols);
            mapper = new MapperCombinerCond(mapper, m);
            shape = shape.add(ManipAction.create(context, ActionKind.createGridPaste(GridPasteAction.create(pos, insertAt, newCols))));
            // Runs after the expansion, so the overwrite targets the widened grid.
            self.gridReplace(insertAt, pasteGrid);
        }

        /// <summary>
        /// Overwrites columns, border lines, headers and footers from index col with the
        /// corresponding entries of the pasted grid.
        /// </summary>
        private void gridReplace(int col, RSGrid pasteGrid)
        {
            GridManip self = this;
            grid = grid.setColumns(self.pasteColumns(grid.getColumns(), pasteGrid.getColumns(), col));
            grid = grid.setBorder(self.pasteBorder(grid.getBorder(), pasteGrid.getBorder(), col));
            grid = grid.setNormalHeader(self.tryPasteHeader(grid.tryGetNormalHeader(), pasteGrid.tryGetNormalHeader(), col));
            grid = grid.setNormalFooter(self.tryPasteHeader(grid.tryGetNormalFooter(), pasteGrid.tryGetNormalFooter(), col));
            grid = grid.setPageHeader(self.tryPastePageHeader(grid.tryGetPageHeader(), pasteGrid.tryGetPageHeader(), col));
            grid = grid.setPageFooter(self.tryPastePageHeader(grid.tryGetPageFooter(), pasteGrid.tryGetPageFooter(), col));
        }

        /// <summary>
        /// Returns the target unchanged when nothing is pasted for this part, null when the target
        /// lacks the part, and otherwise the target with its inner header pasted.
        /// </summary>
        private RSGridPageHeader tryPastePageHeader(RSGridPageHeader headerOrNull, RSGridPageHeader pasteHeaderOrNull, int col)
        {
            GridManip self = this;
            RSGridPageHeader result;
            if (pasteHeaderOrNull == null)
            {
                result = headerOrNull;
            }
            else
            {
                if (headerOrNull == null)
                {
                    result = null;
                }
                else
                {
                    headerOrNull = headerOrNull.setHeader(self.pasteHeader(headerOrNull.getHeader(), pasteHeaderOrNull.getHeader(), col));
                    result = headerOrNull;
                }
            }
            return result;
        }

        /// <summary>
        /// Same three cases as tryPastePageHeader for a plain header or footer: a part present only
        /// in the pasted grid is not added here.
        /// </summary>
        private RSGridHeader tryPasteHeader(RSGridHeader headerOrNull, RSGridHeader pasteHeaderOrNull, int col)
        {
            GridManip self = this;
            RSGridHeader result;
            if (pasteHeaderOrNull == null)
            {
                result = headerOrNull;
            }
            else
            {
                if (headerOrNull == null)
                {
                    result = null;
                }
                else
                {
                    result = self.pasteHeader(headerOrNull, pasteHeaderOrNull, col);
                }
            }
            return result;
        }

        /// <summary>
        /// Pastes cells and both border lists of one header at the same column offset.
        /// </summary>
        private RSGridHeader pasteHeader(RSGridHeader header, RSGridHeader pasteHeader, int col)
        {
            GridManip self = this;
            header = header.setCells(self.pasteCells(header.getCells(), pasteHeader.getCells(), col));
            header = header.setHorizBorders(self.pasteBorderLines(header.getHorizBorders(), pasteHeader.getHorizBorders(), col));
            header = header.setVertBorders(self.pasteBorderLines(header.getVertBorders(), pasteHeader.getVertBorders(), col));
            return header;
        }

        /// <summary>
        /// Writes pasted cell i to index col + i for each pasted cell; earlier values at those
        /// indexes are replaced.
        /// </summary>
        private RSCells pasteCells(RSCells cells, RSCells pasteCells, int col)
        {
            int num = pasteCells.size();
            for (int i = 0; i < num; i++)
            {
                cells = cells.put(col + i, pasteCells.get(i));
            }
            return cells;
        }

        private RSGridBorder pasteBorder(RSGridBorder border, RSGridBorder pasteBorder, int col)
        {
            GridManip self = this;
            border = border.setBottom(self.pasteBorderLines(border.getBottom(), pasteBorder.getBottom(), col));
            border = border.setMiddle(self.pasteBorderLines(border.getMiddle(), pasteBorder.getMiddle(), col));
            border = border.setTop(self.pasteBorderLines(border.getTop(), pasteBorder.getTop(), col));
            border = border.setVertical(self.pasteBorderLines(border.getVertical(), pasteBorder.getVertical(), col));
            return border;
        }

        /// <summary>
        /// Writes pasted line i to index col + i, the same overwrite pattern used for cells and
        /// columns.
        /// </summary>
        private RSBorderLines pasteBorderLines(RSBorderLines borderLines, RSBorderLines pasteBorderLines, int col)
        {
            int num = pasteBorderLines.size();
            for (int i = 0; i < num; i++)
            {
                borderLines = borderLines.put(col + i, pasteBorderLines.get(i));
            }
            return borderLines;
        }

        /// <summary>
        /// Overwrites columns col through col + size - 1 with the pasted columns in order.
        /// </summary>
        private RSGridColumns pasteColumns(RSGridColumns columns, RSGridColumns pasteColumns, int col)
        {
            int num = pasteColumns.size();
            for (int i = 0; i < num; i++)
            {
                columns = columns.put(col + i, pasteColumns.get(i));
            }
            return columns;
        }

        /// <summary>
        /// Replaces the content of one cell, picked by column and row kind, with the pasted
        /// content.
        /// </summary>
        public virtual void replaceContent(int col, RSIterEdge row, RSContent pasteContent)
        {
            GridManip self = this;
            // A column past the last index goes to pasteContent, which widens the grid by one
            // column at col and then calls this method again.
            if (col > grid.getColumns().size() - 1)
            {
                this.pasteContent(col, row, pasteContent);
            }
            else
            {
                // Edge from the enclosing content to this grid cell; updateCellContent adds it to
                // the context of the nested edit.
                RSContentEdge ce = RSContentEdge.create(pos, RSContentElemEdge.createGrid(RSGridEdge.create(col, row)));
                if (row.isDetail())
                {
                    grid = self.pasteContentInDetail(col, pasteContent, ce);
                }
                else if (row.isHeader())
                {
                    grid = grid.setNormalHeader(self.tryPasteContentInHeader(grid.tryGetNormalHeader(), col, pasteContent, ce));
                }
                else if (row.isFooter())
                {
                    grid = grid.setNormalFooter(self.tryPasteContentInHeader(grid.tryGetNormalFooter(), col, pasteContent, ce));
                }
                else if (row.isPageHeader())
                {
                    grid = grid.setPageHeader(self.tryPasteContentInPageHeader(grid.tryGetPageHeader(), col, pasteContent, ce));
                }
                else
                {
                    // Rows that are none of detail, header, footer, page header or page footer
                    // raise ManipErrors.inconsistentSchema.
                    if (!row.isPageFooter())
                    {
                        throw (ManipErrors.inconsistentSchema());
                    }
                    grid = grid.setPageFooter(self.tryPasteContentInPageHeader(grid.tryGetPageFooter(), col, pasteContent, ce));
                }
            }
        }

        /// <summary>
        /// Widens the grid by one column at col, records that insertion in the mapper and shape,
        /// and then fills the cell through replaceContent.
        /// </summary>
        public virtual void pasteContent(int col, RSIterEdge row, RSContent pasteContent)
        {
            // All revisit flags are false, so the expander is not asked about any header or footer
            // kind.
            grid = genrap.manip.impl.helpers.GridExpander.expandGrid(grid, 1, col, false, false, false, false, false);
            CondSelMapper m = new MapperGridPasteCond(pos, col, 1);
            mapper = new MapperCombinerCond(mapper, m);
            shape = shape.add(ManipAction.create(context, ActionKind.createGridPaste(GridPasteAction.create(pos, col, 1))));
            // The mapper and action for the new column are added before the nested content actions
            // that replaceContent records.
            replaceContent(col, row, pasteContent);
        }

        /// <summary>
        /// Returns null when the grid has no such page part, which leaves the missing part
        /// unchanged.
        /// </summary>
        private RSGridPageHeader tryPasteContentInPageHeader(RSGridPageHeader headerOrNull, int col, RSContent pasteContent, RSContentEdge ce)
        {
            GridManip self = this;
            RSGridPageHeader result;
            if (headerOrNull == null)
            {
                result = null;
            }
            else
            {
                result = headerOrNull.setHeader(self.pasteContentInHeader(headerOrNull.getHeader(), col, pasteContent, ce));
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the detail cell of column col with the pasted content and writes the column
        /// back.
        /// </summary>
        private RSGrid pasteContentInDetail(int col, RSContent pasteContent, RSContentEdge ce)
        {
            GridManip self = this;
            RSGridColumns cols = grid.getColumns();
            RSGridColumn col2 = cols.get(col);
            RSCell cell = col2.getDetail();
            cell = self.updateCellContent(cell, ce, pasteContent);
            col2 = col2.setDetail(cell);
            cols = cols.put(col, col2);
            return grid.setColumns(cols);
        }

        private RSGridHeader tryPasteContentInHeader(RSGridHeader headerOrNull, int col, RSContent pasteContent, RSContentEdge ce)
        {
            GridManip self = this;
            RSGridHeader result;
            if (headerOrNull == null)
            {
                result = null;
            }
            else
            {
                result = self.pasteContentInHeader(headerOrNull, col, pasteContent, ce);
            }
            return result;
        }

        /// <summary>
        /// Rebuilds cell col of the header with the pasted content and writes it back to the same
        /// index.
        /// </summary>
        private RSGridHeader pasteContentInHeader(RSGridHeader header, int col, RSContent pasteContent, RSContentEdge ce)
        {
            GridManip self = this;
            RSCells cells = header.getCells();
            RSCell cell = cells.get(col);
            cell = self.updateCellContent(cell, ce, pasteContent);
            cells = cells.put(col, cell);
            return header.setCells(cells);
        }

        /// <summary>
        /// Clears the cell's elements, inserts the pasted ones through a child ContentManip, and
        /// applies the pasted content modifiers.
        /// </summary>
        private RSCell updateCellContent(RSCell cell, RSContentEdge contentEdge, RSContent pasteContent)
        {
            // Only the elements are cleared; other properties of the existing content are kept
            // until the modifiers are replaced below.
            RSContent content = cell.getContent().setElems(RSContentElems.EMPTY);
            // The child manip's context is this grid's context extended by the cell edge, so its
            // actions point inside the cell.
            ContentManip manip = new ContentManip(content, ContextHelper.addEdge(context, contentEdge));
            int size = pasteContent.getElems().size();
            // Element i is inserted at index i in order, so the pasted sequence is rebuilt in the
            // empty content; an empty paste inserts nothing.
            for (int i = 0; i < size; i++)
            {
                manip.insertContentElem(pasteContent.getElems().get(i), i);
            }
            // The child's actions are appended after those this class already recorded.
            shape = shape.concat(manip.getShape());
            content = manip.getResult();
            // The content modifiers come from the pasted content, replacing those of the cell.
            content = content.setContentModifiers(pasteContent.getContentModifiers());
            return cell.setContent(content);
        }

        /// <summary>
        /// Moves column fromCol to index toCol in the columns, each header and footer, and the
        /// border, after recording the move in the mapper and shape.
        /// </summary>
        public virtual void moveCol(int fromCol, int toCol)
        {
            GridManip self = this;
            // The mapper and action are created before the grid changes, from the indexes alone.
            MapperGridColMoveCond c = new MapperGridColMoveCond(pos, fromCol, toCol);
            mapper = new MapperCombinerCond(mapper, c);
            shape = shape.add(ManipAction.create(context, ActionKind.createGridColMove(GridColMoveAction.create(pos, fromCol, toCol))));
            grid = grid.setColumns(self.moveColumns(grid.getColumns(), fromCol, toCol));
            grid = grid.setNormalHeader(self.moveHeader(grid.tryGetNormalHeader(), fromCol, toCol));
            grid = grid.setNormalFooter(self.moveHeader(grid.tryGetNormalFooter(), fromCol, toCol));
            grid = grid.setPageHeader(self.movePageHeader(grid.tryGetPageHeader(), fromCol, toCol));
            grid = grid.setPageFooter(self.movePageHeader(grid.tryGetPageFooter(), fromCol, toCol));
            grid = grid.setBorder(self.moveBorder(grid.getBorder(), fromCol, toCol));
        }

        private RSGridBorder moveBorder(RSGridBorder bd, int fromCol, int toCol)
        {
            GridManip self = this;
            bd = bd.setBottom(moveHorizBorders(bd.getBottom(), fromCol, toCol));
            bd = bd.setMiddle(moveHorizBorders(bd.getMiddle(), fromCol, toCol));
            bd = bd.setTop(moveHorizBorders(bd.getTop(), fromCol, toCol));
            bd = bd.setVertical(self.moveVertBorders(bd.getVertical(), fromCol, toCol));
            return bd;
        }

        /// <summary>
        /// Removes the column at fromCol and inserts it at toCol; get reads the original list, so
        /// the moved entry is the one from before removal.
        /// </summary>
        private RSGridColumns moveColumns(RSGridColumns cols, int fromCol, int toCol)
        {
            return cols.remove(fromCol).insert(toCol, cols.get(fromCol));
        }

        /// <summary>
        /// Returns null for a missing part, otherwise moves its cells and both border lists with
        /// the same indexes.
        /// </summary>
        private RSGridHeader moveHeader(RSGridHeader header, int fromCol, int toCol)
        {
            GridManip self = this;
            RSGridHeader result;
            if (header == null)
            {
                result = null;
            }
            else
            {
                header = header.setCells(self.moveCells(header.getCells(), fromCol, toCol));
                header = header.setHorizBorders(moveHorizBorders(header.getHorizBorders(), fromCol, toCol));
                header = header.setVertBorders(self.moveVertBorders(header.getVertBorders(), fromCol, toCol));
                result = header;
            }
            return result;
        }

        /// <summary>
        /// Moves the line at fromCol to toCol and then writes the original line at fromCol + 1 into
        /// index toCol + 1, so fromCol + 1 must be a valid index of the original list.
        /// </summary>
        private RSBorderLines moveVertBorders(RSBorderLines vertBorders, int fromCol, int toCol)
        {
            return vertBorders.remove(fromCol).insert(toCol, vertBorders.get(fromCol)).put(toCol + 1, vertBorders.get(fromCol + 1));
        }

        private RSGridPageHeader movePageHeader(RSGridPageHeader header, int fromCol, int toCol)
        {
            GridManip self = this;
            RSGridPageHeader result;
            if (header == null)
            {
                result = null;
            }
            else
            {
                header = header.setHeader(self.moveHeader(header.getHeader(), fromCol, toCol));
                result = header;
            }
            return result;
        }

        private RSCells moveCells(RSCells cells, int fromCol, int toCol)
        {
            return cells.remove(fromCol).insert(toCol, cells.get(fromCol));
        }

        /// <summary>
        /// Same remove-then-insert as moveColumns, reading the moved entry from the original list.
        /// </summary>
        private static RSBorderLines moveHorizBorders(RSBorderLines lines, int fromCol, int toCol)
        {
            return lines.remove(fromCol).insert(toCol, lines.get(fromCol));
        }

        /// <summary>
        /// Records a cut without changing the grid: either a content element replacement at pos or
        /// a headers-cut action for each part that cInfo does not keep, followed by a cut mapper.
        /// </summary>
        public virtual void cut(GridCutMapperInfo info, ConvertInfo cInfo, RSContentElem elemOrNull)
        {
            // When the element remains in a table, one content element is removed at pos and, if
            // elemOrNull is given, that element is inserted at pos.
            if (info.getRemainElemToTable())
            {
                shape = shape.add(genrap.manip.impl.types.ManipAction.create(context, genrap.manip.impl.types.ActionKind.mkRemoveContentElems(1, null, null, pos, pos)));
                if (elemOrNull != null)
                {
                    shape = shape.add(genrap.manip.impl.types.ManipAction.create(context, genrap.manip.impl.types.ActionKind.mkInsertContentElem(pos, elemOrNull)));
                }
            }
            else
            {
                // Each false cInfo flag records a GridHeadersCutAction with the same boolean pair
                // the matching cut method uses, all with the current grid.
                if (!cInfo.getIsHeader())
                {
                    shape = shape.add(genrap.manip.impl.types.ManipAction.create(context, genrap.manip.impl.types.ActionKind.createGridHeadersCut(genrap.manip.impl.types.GridHeadersCutAction.create(grid, true, false, pos))));
                }
                if (!cInfo.getIsPageHeader())
                {
                    shape = shape.add(genrap.manip.impl.types.ManipAction.create(context, genrap.manip.impl.types.ActionKind.createGridHeadersCut(genrap.manip.impl.types.GridHeadersCutAction.create(grid, true, true, pos))));
                }
                if (!cInfo.getIsPageFooter())
                {
                    shape = shape.add(genrap.manip.impl.types.ManipAction.create(context, genrap.manip.impl.types.ActionKind.createGridHeadersCut(genrap.manip.impl.types.GridHeadersCutAction.create(grid, false, true, pos))));
                }
                if (!cInfo.getIsFooter())
                {
                    shape = shape.add(genrap.manip.impl.types.ManipAction.create(context, genrap.manip.impl.types.ActionKind.createGridHeadersCut(genrap.manip.impl.types.GridHeadersCutAction.create(grid, false, false, pos))));
                }
            }
            // The mapper is added in both branches and uses the caller's GridCutMapperInfo.
            MapperGridHeadersCutCond m = new MapperGridHeadersCutCond(pos, grid, elems, info, false);
            mapper = new MapperCombinerCond(mapper, m);
        }

        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone, so the copy shares the grid, shape,
        /// mapper, context and elems objects with the original.
        /// </summary>
        [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// The text comes from ObjectImpl.jloToString.
        /// </summary>
        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
