/*
 * Carries a page-break pointer down the chain of edges that make up a main-content context and
 * applies a mapper at the level the context names. The static map checks the context kind and
 * starts tryMapBreak with the full edge path. Each level compares the break's position with the
 * next edge; if they match, it steps into the grid column or table cell that edge selects and
 * recurses with the rest of the path. When the path is used up, the break is handed to the
 * PBreakToplevelMapper, and the result is wrapped back into the enclosing grid or table lines on
 * the way out. Breaks that leave the path are returned unchanged.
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
    public class MappingWalker
    {
        /// <summary>
        /// Mapper applied once the context path is consumed; shared by every recursive level of one
        /// walk.
        /// </summary>
        private readonly PBreakToplevelMapper topMapper;

        /// <summary>
        /// A null break maps to null. Only main-content contexts are walked: header or footer
        /// contexts raise an internal error, and any other kind raises an inconsistent schema.
        /// </summary>
        [JavaFlags(25)]
        public static RSLinePtr map(RSLinePtr pBrOrNull, RSReportContPtr context, PBreakToplevelMapper topMapper)
        {
            RSContentPtr contentPtr;
            ReportElemPtr kind;
            RSLinePtr result;
            if (pBrOrNull == null)
            {
                result = null;
            }
            else
            {
                contentPtr = context.getPtr();
                kind = context.getKind();
                if (kind.isMainContent())
                {
                    MappingWalker walker = new MappingWalker(topMapper);
                    result = walker.tryMapBreak(pBrOrNull, contentPtr);
                }
                else
                {
                    if (kind.isFooter() || kind.isHeader())
                    {
                        throw ManipErrors.internalError();
                    }
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }

        private MappingWalker(PBreakToplevelMapper topMapper)
        {
            this.topMapper = topMapper;
        }

        /// <summary>
        /// Each call consumes the first edge of ptr, so recursion depth is bounded by the path
        /// length. A break at a position other than that edge's does not lead into the context and
        /// is left alone.
        /// </summary>
        private RSLinePtr tryMapBreak(RSLinePtr pbreak, RSContentPtr ptr)
        {
            MappingWalker self = this;
            RSContentEdge edge;
            LineType line;
            RSContentPtr tail;
            RSContentElemEdge elemEdge;
            LineType mappedLine;
            RSLinePtr result;
            if (ptr.size() == 0)
            {
                result = self.topMapper.tryMap(pbreak);
            }
            else
            {
                edge = ptr.get(0);
                if (pbreak.getPos() != edge.getPos())
                {
                    result = pbreak;
                }
                else
                {
                    line = pbreak.getLine();
                    tail = ptr.remove(0);
                    elemEdge = edge.getElemEdge();
                    if (line.isGridLine())
                    {
                        mappedLine = self.mapGrid(line.asGridLine(), elemEdge, tail);
                        result = pbreak.setLine(mappedLine);
                    }
                    else
                    {
                        if (line.isTableLine())
                        {
                            mappedLine = self.mapTable(line.asTableLine(), elemEdge, tail);
                            result = pbreak.setLine(mappedLine);
                        }
                        else
                        {
                            // A paragraph break reached while path edges remain is an internal
                            // error, while a before-element break points in front of the element
                            // and is returned unchanged.
                            if (line.isPar())
                            {
                                throw ManipErrors.internalError();
                            }
                            else
                            {
                                if (line.isBeforeElem())
                                {
                                    result = pbreak;
                                }
                                else
                                {
                                    throw ManipErrors.inconsistentSchema();
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        private LineType mapGrid(GridRowLinePtr ptr, RSContentElemEdge elemEdge, RSContentPtr tail)
        {
            MappingWalker self = this;
            // The edge kind must match the line kind; checkData fails otherwise.
            ManipErrors.checkData(elemEdge.isGrid());
            RSGridEdge gridEdge = elemEdge.asGrid();
            RSIterEdge rowEdge = gridEdge.getRow();
            GridRowLinePtr mapped;
            int col;
            // Only detail rows are descended into through the edge's column; header, footer, page
            // header and page footer rows are returned unchanged.
            if (rowEdge.isDetail())
            {
                col = gridEdge.getCol();
                mapped = self.map(ptr, col, tail);
            }
            else
            {
                if (rowEdge.isHeader() || rowEdge.isFooter() || rowEdge.isPageHeader() || rowEdge.isPageFooter())
                {
                    mapped = ptr;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return LineType.createGridLine(mapped);
        }

        private LineType mapTable(TableRowLinePtr ptr, RSContentElemEdge elemEdge, RSContentPtr tail)
        {
            MappingWalker self = this;
            ManipErrors.checkData(elemEdge.isTable());
            RSTableEdge tableEdge = elemEdge.asTable();
            int row = tableEdge.getRow();
            int col = tableEdge.getCol();
            return LineType.createTableLine(self.map(ptr, row, col, tail));
        }

        /// <summary>
        /// Finds the first cell line at the edge's row and column and recurses only when it points
        /// inside the cell at a line. Begin and None pointers are kept, and a row without a
        /// matching cell line is returned unchanged. Any other kind raises an error.
        /// </summary>
        private TableRowLinePtr map(TableRowLinePtr linePtr, int rowIx, int colIx, RSContentPtr ptr)
        {
            MappingWalker self = this;
            CellLinePtrs cellLines = linePtr.getCellLines();
            int index;
            CellLinePtr cellLine;
            CellLinePtrKind kind;
            RSLinePtrOption inside, mapped;
            for (index = 0; index < cellLines.size(); index++)
            {
                cellLine = cellLines.get(index);
                if (cellLine.getCol() == colIx && cellLine.getRow() == rowIx)
                {
                    kind = cellLine.getKind();
                    if (kind.isBegin())
                    {
                        return linePtr;
                    }
                    if (kind.isInside())
                    {
                        inside = kind.asInside();
                        if (inside.isLine())
                        {
                            // A null from the recursion becomes None through convert. The
                            // rewritten cell line is put back into the list, which is then set on
                            // the row line.
                            mapped = MappingWalker.convert(self.tryMapBreak(inside.asLine(), ptr));
                            cellLine = cellLine.setKind(CellLinePtrKind.createInside(mapped));
                            cellLines = cellLines.put(index, cellLine);
                            return linePtr.setCellLines(cellLines);
                        }
                        if (inside.isNone())
                        {
                            return linePtr;
                        }
                        throw Err.errM(inside);
                    }
                    throw Err.errM(kind);
                }
            }
            return linePtr;
        }

        /// <summary>
        /// Only an inside row whose slot at colIx holds a line is rewritten. A None slot or a
        /// before-row pointer is kept, and any other shape raises an inconsistent schema.
        /// </summary>
        private GridRowLinePtr map(GridRowLinePtr linePtr, int colIx, RSContentPtr ptr)
        {
            MappingWalker self = this;
            InsideRowPtr insideRow;
            RSLinePtrOptions cols;
            RSLinePtrOption col;
            RSLinePtr mappedBreak;
            GridRowLinePtr result;
            if (linePtr.isInsideRow())
            {
                insideRow = linePtr.asInsideRow();
                cols = insideRow.getCols();
                col = cols.get(colIx);
                if (col.isLine())
                {
                    mappedBreak = self.tryMapBreak(col.asLine(), ptr);
                    cols = cols.put(colIx, MappingWalker.convert(mappedBreak));
                    result = GridRowLinePtr.createInsideRow(insideRow.setCols(cols));
                }
                else
                {
                    if (col.isNone())
                    {
                        result = linePtr;
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
            else
            {
                if (linePtr.isBeforeRow())
                {
                    result = linePtr;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return result;
        }

        /// <summary>
        /// Null becomes a None option, and any other break is wrapped as a Line option.
        /// </summary>
        private static RSLinePtrOption convert(RSLinePtr breakOrNull)
        {
            RSLinePtrOption result;
            if (breakOrNull == null)
            {
                result = RSLinePtrOption.createNone();
            }
            else
            {
                result = RSLinePtrOption.createLine(breakOrNull);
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
    }
}
