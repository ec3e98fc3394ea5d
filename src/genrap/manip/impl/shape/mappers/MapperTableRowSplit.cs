/*
 * Rewrites page-break pointers and carets after the table at position pos in the context is split
 * at row `row` into two elements. Rows before `row` stay at pos, and the rest move to a new
 * element at pos + 1, renumbered from zero. tryMap hands each break to MappingWalker, which
 * descends the context path and calls back into mapToplevel through the nested ToplevelMapper once
 * the path is used up. mapToplevel shifts later elements by one and sends breaks on the split
 * table to map, which rebases row and cell-line numbers through mapRow. map(RSCaret) applies the
 * same row rule to a caret's edge into the split table.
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
    public class MapperTableRowSplit : AllMapper
    {
        /// <summary>
        /// First row index that moves to the second table; rows with smaller indexes stay in the
        /// first.
        /// </summary>
        private readonly int row;
        /// <summary>
        /// Position of the table being split inside context; the second table is created at pos +
        /// 1.
        /// </summary>
        private readonly int pos;
        private readonly RSReportContPtr context;

        public MapperTableRowSplit(RSReportContPtr context, int pos, int row)
        {
            this.context = context;
            this.pos = pos;
            this.row = row;
        }

        public virtual RSLinePtr tryMap(RSLinePtr pBrOrNull)
        {
            return MappingWalker.map(pBrOrNull, context, new MapperTableRowSplit.ToplevelMapper(this));
        }

        /// <summary>
        /// Elements before pos are untouched, and elements after it shift by one to make room for
        /// the new table; with pos 2, a break at position 5 moves to 6. Only a break on pos itself
        /// is rewritten.
        /// </summary>
        private RSLinePtr mapToplevel(RSLinePtr pBr)
        {
            MapperTableRowSplit self = this;
            RSLinePtr result;
            if (pBr.getPos() < pos)
            {
                result = pBr;
            }
            else
            {
                if (pBr.getPos() > pos)
                {
                    result = pBr.setPos(pBr.getPos() + 1);
                }
                else
                {
                    result = self.map(pBr.getLine());
                }
            }
            return result;
        }

        private RSLinePtr map(LineType line)
        {
            MapperTableRowSplit self = this;
            // Grid lines and paragraphs are not accepted as breaks inside the table being split,
            // so they are rejected as wrong data.
            if (line.isGridLine() || line.isPar())
            {
                throw ManipErrors.wrongData();
            }
            RSLinePtr result;
            if (line.isTableLine())
            {
                TableRowLinePtr tableLine = line.asTableLine();
                int lineRow = tableLine.getRow();
                // With row 3, a break on row 1 stays at pos unchanged. A break on row 5 moves to
                // pos + 1 as row 2, with its cell lines rebased the same way.
                if (lineRow < row)
                {
                    result = RSLinePtr.create(pos, line);
                }
                else
                {
                    result = RSLinePtr.create(pos + 1, LineType.createTableLine(TableRowLinePtr.create(self.mapRow(lineRow), self.mapCellLines(tableLine.getCellLines()))));
                }
            }
            else
            {
                // A break before the element stays before the first table, at pos.
                if (line.isBeforeElem())
                {
                    result = RSLinePtr.create(pos, line);
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }

        private CellLinePtrs mapCellLines(CellLinePtrs cellLines)
        {
            MapperTableRowSplit self = this;
            int index;
            // Rewrites each cell line in place with put, so the list keeps its length and order;
            // all the work happens in the loop header.
            for (index = 0; index < cellLines.size(); cellLines = cellLines.put(index, self.mapRow(cellLines.@get(index))), index++)
            {
            }
            return cellLines;
        }

        private CellLinePtr mapRow(CellLinePtr ptr)
        {
            MapperTableRowSplit self = this;
            return ptr.setRow(self.mapRow(ptr.getRow()));
        }

        /// <summary>
        /// Rows before the split clamp to 0, so a cell line whose row is above the split points at
        /// the new table's first row; other rows shift down by row. With row 3: 1 gives 0, 3 gives
        /// 0, and 5 gives 2.
        /// </summary>
        private int mapRow(int lineRow)
        {
            int result;
            if (lineRow < row)
            {
                result = 0;
            }
            else
            {
                result = lineRow - row;
            }
            return result;
        }

        /// <summary>
        /// Only an edge into the element at pos is examined; a caret with no such edge is returned
        /// unchanged.
        /// </summary>
        public virtual RSCaret map(RSCaret caret)
        {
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
                    int newRow;
                    // A caret on a row from the split onward is moved into the second table. Its
                    // row is rebased by subtracting row, the edge position is set to pos + 1, and
                    // the edge is written back into the prefix. Carets on earlier rows stay in the
                    // first table as they are.
                    if (tableEdge.getRow() >= row)
                    {
                        newRow = tableEdge.getRow() - row;
                        tableEdge = tableEdge.setRow(newRow);
                        edge = edge.setElemEdge(RSContentElemEdge.createTable(tableEdge)).setPos(pos + 1);
                        prefix = ContextHelper.setElemEdge(prefix, context, edge);
                        caret = caret.setPrefix(prefix);
                    }
                    result = caret;
                }
                else
                {
                    // A grid edge where a table is expected raises an internal error; any other
                    // edge kind raises an inconsistent schema.
                    if (elemEdge.isGrid())
                    {
                        throw ManipErrors.internalError();
                    }
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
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
        /// Adapter given to MappingWalker so that breaks reaching the end of the context path are
        /// routed to the owner's mapToplevel.
        /// </summary>
        [JavaInterfaces("1;genrap/manip/impl/shape/intf/PBreakToplevelMapper;"), JavaFlags(32), InnerAttribute()]
        public class ToplevelMapper : PBreakToplevelMapper
        {
            [JavaFlags(32770), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private MapperTableRowSplit owner;

            public virtual RSLinePtr tryMap(RSLinePtr pbreak)
            {
                return owner.mapToplevel(pbreak);
            }

            public ToplevelMapper(MapperTableRowSplit owner)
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
