/*
 * Cuts a rectangular selection out of a report table and returns the changed report, a clipboard
 * holding the cut part, a caret and a remapped place. cut normalizes the selection and picks one
 * of four paths: the whole table, whole columns, whole rows, or a block of cells. beforePaste
 * forces the block path for any selection short of the whole table. Every path but the whole-table
 * one copies the selection into a new table with createCutTable. Each path gathers conditional
 * selections before the content is changed and writes the changed content back into the report.
 * Only then does it build the clipboard and the expression dictionaries from the new report.
 */
using genrap.reportschema.clipboard;
using genrap.reportschema.document;
using genrap.manip.impl.common;
using genrap.manip.impl.complex.common;
using genrap.manip.impl.data;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.complex.cut
{
    public class TableCut
    {
        /// <summary>
        /// Shared 1x1 empty cell. In the cut copy it replaces any cell whose span reaches outside
        /// the selection, and any covered cell whose owning cell was not kept.
        /// </summary>
        private static readonly RSTableCellOption EMPTY_TABLE_CELL = RSTableCellOption.createTableCell(RSTableCell.create(1, 1, CreateHelper.createEmptyCell()));

        public static CutResult cut(ERSchema schema, ReportSchema report, RSTableSel sel, RSPlace place, bool beforePaste)
        {
            CutResult result;
            RSContent content = ReportManip.getContent(report, sel.getTablePtr().getContent());
            RSTable table = content.getElems().get(sel.getTablePtr().getPos()).asTable();
            // getRect turns the two selected corners into a rectangle. Its begin and end give the
            // inclusive column and row bounds compared against size - 1 below.
            RSTableSelPtrs sel2 = SelectionHelper.getRect(sel.getBegin(), sel.getEnd(), table);
            int ixCB = sel2.getBegin().getCol();
            int ixRB = sel2.getBegin().getRow();
            int ixCE = sel2.getEnd().getCol();
            int ixRE = sel2.getEnd().getRow();

            // A selection covering every row and every column removes the table as a whole
            // element. Example: a table with rows 0..2 and columns 0..3 takes this branch only
            // when exactly that range is selected.
            if (ixRB == 0 && ixRE == table.getRows().size() - 1 && ixCB == 0 && ixCE == table.getCols().size() - 1)
            {
                result = cutAllTable(schema, report, sel.getTablePtr(), place);
            }
            else if (beforePaste)
            {
                // Before a paste, any partial selection is cut as a block of cells, even one
                // spanning whole rows or columns, so the row and column removal paths are skipped.
                result = cutPartOfTable(schema, report, sel, ixCB, ixCE, ixRB, ixRE, place);
            }
            else if (ixRB == 0 && ixRE == table.getRows().size() - 1)
            {
                // All rows but not all columns are selected, so the selected columns are removed.
                result = cutCols(schema, report, sel.getTablePtr(), ixCB, ixCE, place);
            }
            else if (ixCB == 0 && ixCE == table.getCols().size() - 1)
            {
                // All columns but not all rows are selected, so the selected rows are removed.
                result = cutRows(schema, report, sel.getTablePtr(), ixRB, ixRE, place);
            }
            else
            {
                result = cutPartOfTable(schema, report, sel, ixCB, ixCE, ixRB, ixRE, place);
            }
            return result;
        }

        /// <summary>
        /// Removes rows ixRB..ixRE across the full width and puts a copy of them on the clipboard.
        /// The caret goes to column 0 of the row chosen by findNewRow, which is worked out on the
        /// table as it was before the cut.
        /// </summary>
        private static CutResult cutRows(ERSchema schema, ReportSchema report, RSContentElemPtr ptr, int ixRB, int ixRE,
            RSPlace place)
        {
            RSContent content = ReportManip.getContent(report, ptr.getContent());
            RSTable table = content.getElems().get(ptr.getPos()).asTable();

            RSTable cutTable = createCutTable(table, 0, table.getCols().size() - 1, ixRB, ixRE);

            ContentManip contentManip = new ContentManip(content, ptr.getContent());
            TableManip tableManip = contentManip.getTableManip(ptr.getPos());

            // Conditional selections are gathered while the content still holds the original
            // table, since the next lines remove the rows.
            RSContentModifierArray condSels = contentManip.getCutTableCondSel(ptr.getPos(), 0, table.getCols().size() - 1, ixRB, ixRE, table, cutTable);

            tableManip.cutRows(ixRB, ixRE);
            contentManip.updateTable(tableManip);
            content = contentManip.getResult();

            RSContent cutContent = createWith(cutTable);
            // The gathered modifiers travel with the cut copy into the clipboard.
            cutContent = cutContent.setContentModifiers(condSels);

            if (place != null)
                place = PlaceMapper.mapPlaceAfterTableRowsCut(place, ptr, ixRB, ixRE);

            report = ReportManip.changeRSContent(report, ptr.getContent(), content);
            // The data context is read from the report after the changed content has been written
            // back.
            DataContext context = DataContextUtil.getDataContext(report, ptr.getContent());

            ContentClipboardExt clipboardTable =
                ClipboardMaker.createContentClipboard(schema, context, cutContent, report, ptr.getContent());
            RSClipboard clipboard = RSClipboard.createContent(clipboardTable);

            // defsToKeep holds the expressions the report still has after the cut. defsInside
            // holds those found in the cut copy, resolved against an initial environment built
            // from the same context.
            ExprDict defsToKeep = ExpressionExtractor.extract(report, schema);
            ExprDict defsInside = ExpressionExtractor.extract(cutContent, schema, DataContextUtil.createInitialEnv(schema, context));

            return ResultHelper.createWithClipbordAndPlace(report, contentManip.getShape(),
                CaretHelper.createCaretAtBeginOfTableCell(ptr.getContent(), content, ptr.getPos(), 0, findNewRow(ixRB, ixRE, table)),
                clipboard, place, defsInside, defsToKeep);
        }

        /// <summary>
        /// Mirror of cutRows for columns ixCB..ixCE over every row. Here the place is remapped
        /// after the clipboard is built, and the caret goes to row 0 of the column chosen by
        /// findNewCol.
        /// </summary>
        private static CutResult cutCols(ERSchema schema, ReportSchema report, RSContentElemPtr ptr, int ixCB, int ixCE,
            RSPlace place)
        {
            RSContent content = ReportManip.getContent(report, ptr.getContent());
            RSTable table = content.getElems().get(ptr.getPos()).asTable();

            RSTable cutTable = createCutTable(table, ixCB, ixCE, 0, table.getRows().size() - 1);

            ContentManip contentManip = new ContentManip(content, ptr.getContent());
            TableManip tableManip = contentManip.getTableManip(ptr.getPos());

            RSContentModifierArray condSels = contentManip.getCutTableCondSel(ptr.getPos(), ixCB, ixCE, 0, table.getRows().size() - 1, table, cutTable);

            tableManip.cutCols(ixCB, ixCE);
            contentManip.updateTable(tableManip);
            content = contentManip.getResult();

            RSContent cutContent = createWith(cutTable);
            cutContent = cutContent.setContentModifiers(condSels);


            report = ReportManip.changeRSContent(report, ptr.getContent(), content);
            DataContext context = DataContextUtil.getDataContext(report, ptr.getContent());

            ContentClipboardExt clipboardTable =
                ClipboardMaker.createContentClipboard(schema, context, cutContent, report, ptr.getContent());
            RSClipboard clipboard = RSClipboard.createContent(clipboardTable);

            ExprDict defsToKeep = ExpressionExtractor.extract(report, schema);
            ExprDict defsInside = ExpressionExtractor.extract(cutContent, schema, DataContextUtil.createInitialEnv(schema, context));

            if (place != null)
                place = PlaceMapper.mapPlaceAfterTableColsCut(place, ptr, ixCB, ixCE);

            // findNewCol reads the original table, whose column indexes still include the removed
            // ones.
            int newCol = findNewCol(ixCB, ixCE, table);

            return ResultHelper.createWithClipbordAndPlace(report, contentManip.getShape(),
                CaretHelper.createCaretAtBeginOfTableCell(ptr.getContent(), content, ptr.getPos(), newCol, 0), clipboard,
                place, defsInside, defsToKeep);
        }

        /// <summary>
        /// Picks the caret column after columns ixCB..ixCE are removed. If columns remain to the
        /// right, they shift left into ixCB, so ixCB is used. Otherwise it starts at ixCB - 1 and
        /// walks left past covered cells in row 0, reaching the cell that owns them. Example: five
        /// columns, cut 3..4, and row 0 column 2 covered by a span from column 1: col starts at 2
        /// and ends at 1. Through cut, ixCB is above 0 on the second branch, because cutting every
        /// column takes the whole-table path.
        /// </summary>
        private static int findNewCol(int ixCB, int ixCE, RSTable table)
        {
            int col;
            if (ixCE < table.getCols().size() - 1)
            {
                col = ixCB;
            }
            else
            {
                col = ixCB - 1;
                for (;
                    table.getRows().get(0).getCells().get(col).eq(RSTableCellOption.createCovered());
                    col--)
                {
                }
            }

            return col;
        }

        /// <summary>
        /// Same choice as findNewCol for rows. On the second branch it walks up from ixRB - 1,
        /// checking column 0 for covered cells.
        /// </summary>
        private static int findNewRow(int ixRB, int ixRE, RSTable table)
        {
            int row;
            if (ixRE < table.getRows().size() - 1)
            {
                row = ixRB;
            }
            else
            {
                row = ixRB - 1;
                for (;
                    table.getRows().get(row).getCells().get(0).eq(RSTableCellOption.createCovered());
                    row--)
                {
                }
            }

            return row;
        }

        /// <summary>
        /// Cuts the block ixCB..ixCE by ixRB..ixRE through TableManip.cutCells and copies that
        /// block to the clipboard. Unlike the row and column cuts, it passes the place on as
        /// received. The caret goes to the begin cell of sel as given, not to the normalized
        /// rectangle's corner.
        /// </summary>
        private static CutResult cutPartOfTable(ERSchema schema, ReportSchema report, RSTableSel sel, int ixCB, int ixCE, int ixRB, int ixRE,
             RSPlace place)
        {
            RSContentElemPtr ptr = sel.getTablePtr();

            RSContent content = ReportManip.getContent(report, ptr.getContent());
            RSTable table = content.getElems().get(ptr.getPos()).asTable();

            RSTable cutTable = createCutTable(table, ixCB, ixCE, ixRB, ixRE);

            ContentManip contentManip = new ContentManip(content, ptr.getContent());
            TableManip tableManip = contentManip.getTableManip(ptr.getPos());

            // Gathered from the original table before cutCells changes it.
            RSContentModifierArray condSels = contentManip.getCutTableCondSel(ptr.getPos(), ixCB, ixCE, ixRB, ixRE, table, cutTable);

            tableManip.cutCells(ixCB, ixRB, ixCE, ixRE);
            contentManip.updateTable(tableManip);
            content = contentManip.getResult();

            RSContent cutContent = createWith(cutTable);
            cutContent = cutContent.setContentModifiers(condSels);

            report = ReportManip.changeRSContent(report, ptr.getContent(), content);
            DataContext context = DataContextUtil.getDataContext(report, ptr.getContent());

            ContentClipboardExt clipboardTable =
                ClipboardMaker.createContentClipboard(schema, context, cutContent, report, ptr.getContent());
            RSClipboard clipboard = RSClipboard.createContent(clipboardTable);

            ExprDict defsToKeep = ExpressionExtractor.extract(report, schema);
            ExprDict defsInside = ExpressionExtractor.extract(cutContent, schema, DataContextUtil.createInitialEnv(schema, context));

            return ResultHelper.createWithClipbordAndPlace(report, contentManip.getShape(),
                CaretHelper.createCaretAtBeginOfTableCell(ptr.getContent(), content, ptr.getPos(), sel.getBegin().getCol(), sel.getBegin().getRow()),
                clipboard, place, defsInside, defsToKeep);
        }

        private static RSTable createCutTable(RSTable table, int ixCB, int ixCE, int ixRB, int ixRE)
        {
            RSTableCols newCols = createCutTableColumns(table, ixCB, ixCE);
            RSTableRows newRows = createCutTableRows(table, ixCB, ixCE, ixRB, ixRE);
            RSBorderLinesArray newBorder = createTableBorderLines(table.getVertBorders(), ixCB, ixCE + 1, ixRB, ixRE);
            RSBorderLinesArray newHoriBorder = createTableBorderLines(table.getHorizBorders(), ixCB, ixCE, ixRB, ixRE + 1);

            table = RSTable.create(table.getHAlign(), table.getIndent(), table.getMargin(), newHoriBorder, newBorder,
                newCols, newRows, table.getAddBorderThickness(), table.getBackgroundStyle());
            return table;
        }

        /// <summary>
        /// Copies the inclusive sub-grid border[ixRB..ixRE][ixCB..ixCE], with the outer index as
        /// the row.
        /// </summary>
        private static RSBorderLinesArray createTableBorderLines(RSBorderLinesArray border, int ixCB, int ixCE, int ixRB, int ixRE)
        {
            RSBorderLinesArray newBorder = new RSBorderLinesArray();
            for (int i = ixRB; i <= ixRE; i++)
            {
                RSBorderLines elem = new RSBorderLines();
                for (int j = ixCB; j <= ixCE; j++)
                {
                    elem = elem.add(border.get(i).get(j));
                }
                newBorder = newBorder.add(elem);
            }
            return newBorder;
        }

        /// <summary>
        /// helpArray holds, for each selected column, how many more rows a kept cell above still
        /// covers. Each row sets counts for its kept spanning cells, then dec lowers all counts by
        /// one. Example: a kept cell with rowspan 3 in the first row sets 3; the next two rows see
        /// 2 and 1, so their covered cells are kept. Counts start at 0, so covered cells in the
        /// first selected row, whose owner lies above the selection, become empty cells.
        /// </summary>
        private static RSTableRows createCutTableRows(RSTable table, int ixCB, int ixCE, int ixRB, int ixRE)
        {
            RSTableRows newRows = new RSTableRows();
            RSTableRows rows = table.getRows();

            RSTableSelPtrs sel = RSTableSelPtrs.create(RSTableSelPtr.create(ixRB, ixCB),
                RSTableSelPtr.create(ixRE, ixCE));

	        int[] helpArray =new int[ixCE-ixCB+1];
	        for (int i = ixRB; i<=ixRE ; i++)
	        {
		        RSTableCells cells = createCutTableRow(table, sel, i, helpArray);
                RSTableRow r = rows.get(i);
                // Row heights are copied from the source rows.
                newRows = newRows.add(RSTableRow.create(cells, r.tryGetHeight()));
		        dec(helpArray);
	        }
	        return newRows;
        }

        /// <summary>
        /// Counts for columns without spans go below zero; only values above 0 are ever tested.
        /// </summary>
        private static void dec(int[] rowSpans) {

	        for (int i = 0; i<rowSpans.Length ; i++) {
		        rowSpans[i]--;
	        }	
        }

        /// <summary>
        /// A real cell is kept only if its whole span ends inside the selection, and its span is
        /// then recorded in rowSpans. A cell whose span sticks out becomes an empty 1x1 cell. A
        /// covered cell with no live span from a kept cell above also becomes an empty cell.
        /// Anything else is an inconsistent schema.
        /// </summary>
        private static RSTableCells createCutTableRow(RSTable table, RSTableSelPtrs sel, int i, int[] rowSpans)
        {
            RSTableCells orow = table.getRows().get(i).getCells();
            RSTableCells newCells = new RSTableCells();
            for (int j = sel.getBegin().getCol(); j <= sel.getEnd().getCol(); j++)
            {
                RSTableCellOption tc = orow.get(j);
                if (tc.isTableCell())
                {
                    // span holds rowspan as its row and colspan as its col.
                    RSTableSelPtr span = getSpan(table, j, i);
                    // The cell starts inside the selection, so checking its bottom-right covered
                    // position is enough. Example: at column 2 with colspan 2, column 3 must be
                    // within the selection.
                    if (inSelection(sel, j + span.getCol() - 1, i + span.getRow() - 1))
                    {
                        // Every column the cell spans gets its rowspan. This keeps the covered
                        // cells to its right in this row and the ones below it.
                        for (int k = j; k < j + span.getCol(); k++)
                        {
                            rowSpans[k - sel.getBegin().getCol()] = span.getRow();
                        }
                        newCells = newCells.add(tc);
                    }
                    else
                    {
                        newCells = newCells.add(EMPTY_TABLE_CELL);
                    }
                }
                else if (tc.isCovered())
                {
                    // rowSpans is indexed relative to the selection's first column.
                    if (rowSpans[j - sel.getBegin().getCol()] > 0)
                    {
                        newCells = newCells.add(tc);
                    }
                    else
                    {
                        newCells = newCells.add(EMPTY_TABLE_CELL);
                    }
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return newCells;
        }

        /// <summary>
        /// All four bounds are inclusive.
        /// </summary>
        private static bool inSelection(RSTableSelPtrs s, int col, int row)
        {
            return col >= s.getBegin().getCol() && col <= s.getEnd().getCol() && row >= s.getBegin().getRow() && row <= s.getEnd().getRow();
        }

        /// <summary>
        /// Returns the rowspan as row and the colspan as col of the cell at (col1, row1). That
        /// position must hold a real cell, or asCell throws.
        /// </summary>
        private static RSTableSelPtr getSpan(RSTable table, int col1, int row1)
        {
            RSTableCell cell = asCell(table.getRows().get(row1).getCells().get(col1));

            return RSTableSelPtr.create(cell.getRowspan(), cell.getColspan());
        }

        /// <summary>
        /// Both covered and unknown options throw an inconsistent-schema error; only a real cell is
        /// returned.
        /// </summary>
        private static RSTableCell asCell(RSTableCellOption tc)
        {
            RSTableCell cell;
            if (tc.isTableCell())
            {
                cell = tc.asTableCell();
            }
            else if (tc.isCovered())
            {
                throw ManipErrors.inconsistentSchema();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return cell;
        }

        /// <summary>
        /// Copies column definitions ixCB..ixCE inclusive.
        /// </summary>
        private static RSTableCols createCutTableColumns(RSTable table, int ixCB, int ixCE)
        {
            RSTableCols cols = new RSTableCols();
            for (int j = ixCB; j <= ixCE; j++)
            {
                cols = cols.add(table.getCols().get(j));
            }
            return cols;
        }

        /// <summary>
        /// Removes the whole table element and puts it unchanged on the clipboard. Its conditional
        /// selections are computed over the full range, with the table as both source and copy.
        /// </summary>
        private static CutResult cutAllTable(ERSchema schema, ReportSchema report, RSContentElemPtr ptr,
             RSPlace place)
        {
            RSContent content = ReportManip.getContent(report, ptr.getContent());
            RSTable table = content.getElems().get(ptr.getPos()).asTable();

            ContentManip contentManip = new ContentManip(content, ptr.getContent());

            RSContentModifierArray condSels = contentManip.getCutTableCondSel(ptr.getPos(), 0, table.getCols().size() - 1, 0,
                table.getRows().size() - 1, table, table);

            // Deletes only the single element at ptr.getPos().
            contentManip.deleteElements(ptr.getPos(), ptr.getPos());
            content = contentManip.getResult();

            RSContent cutTable = createWith(table);
            cutTable = cutTable.setContentModifiers(condSels);

            report = ReportManip.changeRSContent(report, ptr.getContent(), content);
            DataContext context = DataContextUtil.getDataContext(report, ptr.getContent());

            ContentClipboardExt clipboardTable =
                ClipboardMaker.createContentClipboard(schema, context, cutTable, report, ptr.getContent());
            RSClipboard clipboard = RSClipboard.createContent(clipboardTable);

            ExprDict defsToKeep = ExpressionExtractor.extract(report, schema);
            ExprDict defsInside = ExpressionExtractor.extract(cutTable, schema, DataContextUtil.createInitialEnv(schema, context));

            if (place != null)
                place = PlaceMapper.tryCutPtrElem(ptr, place);

            // The caret is chosen after deletion. Empty content gets an empty-content caret. If
            // the table was last, the caret goes to the end of the new last element; otherwise it
            // goes to the start of the element now at the table's position. Example: three
            // elements with the table at 2 leaves two, and 2 equals the count, so the caret ends
            // up at the end of element 1.
            int elemsCount = content.getElems().size();
            CutResult result;
            if (elemsCount == 0)
            {
                result = ResultHelper.createWithClipbordAndPlace(report, contentManip.getShape(),
                    RSCaret.create(ptr.getContent(), RSCaretPtr.createEmptyContent(true)), clipboard, place, defsInside, defsToKeep);
            }
            else if (ptr.getPos() == elemsCount)
            {
                result = ResultHelper.createWithClipbordAndPlace(report, contentManip.getShape(),
                    RSCaret.create(ptr.getContent(),
                        CaretHelper.createSuffixAtEndOfContentElem(content, elemsCount - 1)), clipboard, place, defsInside, defsToKeep);
            }
            else
            {
                result = ResultHelper.createWithClipbordAndPlace(report, contentManip.getShape(),
                    RSCaret.create(ptr.getContent(),
                        CaretHelper.createSuffixAtBeginOfContentElem(content, ptr.getPos())), clipboard, place, defsInside, defsToKeep);
            }
            return result;
        }

        /// <summary>
        /// Wraps a table as the only element of a new content.
        /// </summary>
        public static RSContent createWith(RSTable table)
        {
            return ContentHelper.createWith(RSContentElem.createTable(table));
        }
    }
}
