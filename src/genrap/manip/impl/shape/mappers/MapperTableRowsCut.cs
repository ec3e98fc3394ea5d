/*
 * Rewrites page-break pointers and carets after rows ixRB through ixRE, inclusive, are removed
 * from the table at position pos in the context. The table field is indexed with pre-cut row
 * numbers and is used to look up spans and cell contents. tryMap passes each break to
 * MappingWalker, which descends the context path and calls mapToplevel through the nested
 * ToplevelMapper. Only a table-row break at pos is rewritten: a break on a removed row becomes a
 * row of begin pointers built by mkBeforeRow, while other rows have their cell lines reclassified
 * by mapLines and their numbers lowered by the count of removed rows. map(RSCaret) delegates edge
 * mapping to MapperTableColsCutHelper and resets the suffix when that helper reports the cell as
 * selected.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.manip.impl.shape.intf;
using genrap.reportschema;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.document;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;

namespace genrap.manip.impl.shape.mappers
{
    [JavaInterfaces("1;genrap/manip/impl/shape/intf/AllMapper;")]
    public class MapperTableRowsCut : AllMapper
    {
        /// <summary>
        /// Cell lines given this kind carry no position inside the cell.
        /// </summary>
        private static readonly CellLinePtrKind NONE = CellLinePtrKind.createBegin();
        /// <summary>
        /// First removed row index, inclusive.
        /// </summary>
        private readonly int ixRB;
        /// <summary>
        /// Last removed row index, inclusive.
        /// </summary>
        private readonly int ixRE;
        private readonly int pos;
        private readonly RSReportContPtr context;
        /// <summary>
        /// Indexed with row numbers from before the cut, because removed rows and original row
        /// spans are read from it.
        /// </summary>
        private readonly RSTable table;

        public MapperTableRowsCut(RSReportContPtr context, int pos, int ixRB, int ixRE, RSTable table)
        {
            this.ixRB = ixRB;
            this.ixRE = ixRE;
            this.context = context;
            this.pos = pos;
            this.table = table;
        }

        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
        {
            return MappingWalker.map(pBrOrNull, context, new MapperTableRowsCut.ToplevelMapper(this));
        }

        /// <summary>
        /// Breaks at other positions pass through unchanged, as do before-element, grid or
        /// paragraph lines at pos; only a table-row line at pos is rewritten.
        /// </summary>
        private RSLinePtr mapToplevel(RSLinePtr pBr)
        {
            MapperTableRowsCut self = this;
            RSLinePtr result;
            if (pBr.getPos() != pos)
            {
                result = pBr;
            }
            else
            {
                if (pBr.getLine().isBeforeElem())
                {
                    result = pBr;
                }
                else
                {
                    if (pBr.getLine().isGridLine())
                    {
                        result = pBr;
                    }
                    else
                    {
                        if (pBr.getLine().isPar())
                        {
                            result = pBr;
                        }
                        else
                        {
                            if (pBr.getLine().isTableLine())
                            {
                                result = pBr.setLine(LineType.createTableLine(self.map(pBr.getLine().asTableLine())));
                            }
                            else
                            {
                                throw ManipErrors.inconsistentSchema();
                            }
                        }
                    }
                }
            }
            return result;
        }

        private TableRowLinePtr map(TableRowLinePtr ptr)
        {
            MapperTableRowsCut self = this;
            int row = ptr.getRow();
            TableRowLinePtr result;
            // A break on a removed row cannot keep pointing into that row, so it is replaced by a
            // row line holding a begin pointer for each cell that covers the row.
            if (row >= ixRB && row <= ixRE)
            {
                result = self.mkBeforeRow(row);
            }
            else
            {
                ptr = ptr.setCellLines(self.mapLines(ptr.getCellLines()));
                // Rows above the range keep their number, and rows below it are lowered by the
                // number of removed rows.
                if (row > ixRE)
                {
                    row = self.map(row);
                }
                result = ptr.setRow(row);
            }
            return result;
        }

        /// <summary>
        /// Builds one cell line for each cell that occupies row, from left to right. For each
        /// column it walks up past covered slots to the cell that starts the span and records that
        /// cell's row and column with kind NONE. It then jumps ahead by the colspan so spanned
        /// columns are not listed twice. For example, if row 2 column 0 is covered by a cell
        /// starting at row 1 with colspan 2, the first entry is (1, 0) and the next column examined
        /// is 2.
        /// </summary>
        private TableRowLinePtr mkBeforeRow(int row)
        {
            CellLinePtrs lines = CellLinePtrs.EMPTY;
            int col = 0;
            int cellRow;
            RSTableCellOption cell;
            while (col < table.getCols().size())
            {
                cellRow = row;
                while (table.getRows().@get(cellRow).getCells().@get(col).eq(RSTableCellOption.createCovered()))
                {
                    cellRow--;
                }
                cell = table.getRows().@get(cellRow).getCells().@get(col);
                // After the upward walk the slot should be a table cell; anything else raises an
                // error.
                if (cell.isTableCell())
                {
                    lines = lines.add(CellLinePtr.create(cellRow, col, NONE));
                    col += cell.asTableCell().getColspan();
                }
                else
                {
                    if (cell.isCovered())
                    {
                        throw Err.err();
                    }
                    throw Err.errM(cell);
                }
            }
            return TableRowLinePtr.create(row, lines);
        }

        /// <summary>
        /// Builds a new list rather than updating in place, because map may drop a cell line.
        /// </summary>
        private CellLinePtrs mapLines(CellLinePtrs cellLines)
        {
            MapperTableRowsCut self = this;
            CellLinePtrs lines = CellLinePtrs.EMPTY;
            int index;
            for (index = 0; index < cellLines.size(); index++)
            {
                lines = self.map(lines, cellLines.@get(index));
            }
            return lines;
        }

        /// <summary>
        /// Compares the rows a cell spans, rowBeg to rowEnd, with the removed range. A cell
        /// spanning the whole range is kept with kind NONE. A cell wholly above is unchanged, and
        /// one wholly below has its row lowered. A cell starting above and ending inside gets kind
        /// NONE. A cell starting inside and ending below moves to the mapped first row after the
        /// range, with kind NONE. A cell wholly inside is dropped. With range 2..4, a cell on rows
        /// 3..6 becomes row map(5) = 2.
        /// </summary>
        private CellLinePtrs map(CellLinePtrs res, CellLinePtr line)
        {
            MapperTableRowsCut self = this;
            int rowBeg = line.getRow();
            int rowEnd = rowBeg + self.getRowspan(line) - 1;
            if (self.isBefore(rowBeg, rowEnd) && self.isAfter(rowBeg, rowEnd))
            {
                res = res.add(line.setKind(NONE));
            }
            else
            {
                // Wholly-above and wholly-below cells are tested before the partial cases because
                // they also satisfy isBefore or isAfter and would otherwise lose their in-cell
                // position.
                if (self.isWholeBefore(rowBeg, rowEnd))
                {
                    res = res.add(line);
                }
                else
                {
                    if (self.isWholeAfter(rowBeg, rowEnd))
                    {
                        res = res.add(line.setRow(self.map(rowBeg)));
                    }
                    else
                    {
                        if (self.isBefore(rowBeg, rowEnd))
                        {
                            res = res.add(line.setKind(NONE));
                        }
                        else
                        {
                            if (self.isAfter(rowBeg, rowEnd))
                            {
                                res = res.add(line.setRow(self.map(ixRE + 1)).setKind(NONE));
                            }
                        }
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Reads the span from table, so line's row and column are taken as pre-cut indexes.
        /// </summary>
        private int getRowspan(CellLinePtr line)
        {
            RSTableCell cell = TableCellHelper.asCell(table.getRows().@get(line.getRow()).getCells().@get(line.getCol()));
            int rowspan = cell.getRowspan();
            return rowspan;
        }

        /// <summary>
        /// Lowers a row by the size of the removed range, which only fits rows after the range.
        /// With ixRB 2 and ixRE 4, three rows go and row 7 maps to 4.
        /// </summary>
        private int map(int row)
        {
            int result = row - (ixRE + 1 - ixRB);
            return result;
        }

        /// <summary>
        /// The four span tests compare a span with the range. isAfter and isBefore check whether it
        /// reaches past either end; the Whole variants check whether it lies entirely outside.
        /// </summary>
        private bool isAfter(int rowBeg, int rowEnd)
        {
            return (rowEnd > ixRE ? 1 : 0) != 0;
        }

        private bool isBefore(int rowBeg, int rowEnd)
        {
            return (rowBeg < ixRB ? 1 : 0) != 0;
        }

        private bool isWholeBefore(int rowBeg, int rowEnd)
        {
            return (rowEnd < ixRB ? 1 : 0) != 0;
        }

        private bool isWholeAfter(int rowBeg, int rowEnd)
        {
            return (rowBeg > ixRE ? 1 : 0) != 0;
        }

        public virtual RSCaret map(RSCaret caret)
        {
            MapperTableRowsCut self = this;
            RSReportContPtr prefix = caret.getPrefix();
            RSContentElemPtr elemPtr = RSContentElemPtr.create(context, pos);
            RSContentEdge edge = ContextHelper.tryGetEdge(prefix, elemPtr);
            RSCaret result;
            if (edge == null)
            {
                result = caret;
            }
            else
            {
                RSContentElemEdge elemEdge = edge.getElemEdge();
                if (elemEdge.isTable())
                {
                    RSTableEdge tableEdge = elemEdge.asTable();
                    RSTableEdge mappedEdge = MapperTableColsCutHelper.map(tableEdge, table, ixRB, ixRE, false);
                    // The selection check uses the pre-cut edge. The new suffix points at the
                    // beginning of the content of the original cell, read from table.
                    if (MapperTableColsCutHelper.isCellSelected(tableEdge, table, ixRB, ixRE, false))
                    {
                        RSContent content = self.getEdgeContent(tableEdge);
                        caret = caret.setSufix(CaretHelper.createSuffixAtBeginOfContent(content));
                    }
                    // The prefix is rebuilt from context and the edge carrying the mapped table
                    // edge.
                    caret = caret.setPrefix(ContextHelper.addEdge(context, edge.setElemEdge(RSContentElemEdge.createTable(mappedEdge))));
                    result = caret;
                }
                else
                {
                    // A grid edge where a table is expected raises an internal error; any other
                    // kind raises an inconsistent schema.
                    if (elemEdge.isGrid())
                    {
                        throw ManipErrors.internalError();
                    }
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the content of the cell at the edge's pre-cut row and column in table.
        /// </summary>
        private RSContent getEdgeContent(RSTableEdge te)
        {
            return TableCellHelper.asCell(table.getRows().@get(te.getRow()).getCells().@get(te.getCol())).getCell().getContent();
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// Adapter given to MappingWalker so that breaks reaching the end of the context path go to
        /// the owner's mapToplevel.
        /// </summary>
        [JavaInterfaces("1;genrap/manip/impl/shape/intf/PBreakToplevelMapper;"), JavaFlags(32), InnerAttribute()]
        public class ToplevelMapper : PBreakToplevelMapper
        {
            [JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private MapperTableRowsCut owner;

            public virtual RSLinePtr tryMap(RSLinePtr pbreak)
            {
                return owner.mapToplevel(pbreak);
            }

            public ToplevelMapper(MapperTableRowsCut owner)
            {
                this.owner = owner;
                if (owner == null)
                {
                    ObjectImpl.getClass(owner);
                }
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
            public virtual object MemberwiseClone()
            {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString()
            {
                return ObjectImpl.jloToString(this);
            }
        }
    }
}
