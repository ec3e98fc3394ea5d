/*
 * Turns a report selection (a plain caret, a normal range, a grid-cell range or a table-cell
 * range) into a CaretPos holding a begin caret and an end caret. `convert` picks the path by
 * selection kind. A plain caret is used as both ends. Grid, table and normal selections first get
 * one context pointer per end; when that end sits in a grid or table, a content edge naming a cell
 * is appended to the pointer. Each context is then resolved against a fresh Report built from
 * `rd`, and a caret pointer is chosen inside the content it names. Unsupported element or
 * selection kinds end in a thrown error from GeomErr.err or Err.errM.
 */
namespace genrap.geom.impl
{
    /// <summary>
    /// Stateless helper: every member is static, so nothing is shared between calls except the
    /// report data passed in.
    /// </summary>
    public class SelectionConverter
    {

        /// <summary>
        /// Tests the selection kinds in a fixed order (caret, normal, grid, table) and converts
        /// with the first that matches; any other kind throws GeomErr.err.
        /// </summary>
        public static genrap.geom.intf.types.CaretPos convert(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSSel sel)
        {
            genrap.geom.intf.types.CaretPos R0;
            if ((((genrap.reportschema.selAndPtrs.RSSel)sel).isCaret()))
            {
                R0 = convertCaret(sel);
            }
            else
            {
                if ((((genrap.reportschema.selAndPtrs.RSSel)sel).isNormal()))
                {
                    R0 = convertNormal(rd, ((genrap.reportschema.selAndPtrs.RSSel)sel).asNormal());
                }
                else
                {
                    if ((((genrap.reportschema.selAndPtrs.RSSel)sel).isGrid()))
                    {
                        R0 = convertGrid(rd, ((genrap.reportschema.selAndPtrs.RSSel)sel).asGrid());
                    }
                    else
                    {
                        if ((((genrap.reportschema.selAndPtrs.RSSel)sel).isTable()))
                        {
                            R0 = convertTable(rd, ((genrap.reportschema.selAndPtrs.RSSel)sel).asTable());
                        }
                        else
                        {
                            throw genrap.geom.common.GeomErr.err();
                        }
                    }
                }
            }
            return R0;
        }

        /// <summary>
        /// Builds an edge that steps into the table at content position `pos` and into cell (row,
        /// col), then appends it to `context` through addEdge.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSReportContPtr addTableEdge(genrap.reportschema.selAndPtrs.RSReportContPtr context, int row, int col, int pos)
        {
            genrap.reportschema.selAndPtrs.RSContentEdge edge = genrap.reportschema.selAndPtrs.RSContentEdge.create(pos, genrap.reportschema.selAndPtrs.RSContentElemEdge.createTable(genrap.reportschema.selAndPtrs.RSTableEdge.create(row, col)));
            return addEdge(context, edge);
        }

        /// <summary>
        /// The begin and end contexts share the table's content pointer and position and differ
        /// only in the cell. makeCaret then puts the begin caret at the start of the begin cell and
        /// the end caret after the last element of the end cell.
        /// </summary>
        private static genrap.geom.intf.types.CaretPos convertTable(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSTableSel sel)
        {
            genrap.reportschema.selAndPtrs.RSReportContPtr begContext = addTableEdge(((genrap.reportschema.selAndPtrs.RSTableSel)sel).getTablePtr().getContent(), ((genrap.reportschema.selAndPtrs.RSTableSel)sel).getBegin().getRow(), ((genrap.reportschema.selAndPtrs.RSTableSel)sel).getBegin().getCol(), ((genrap.reportschema.selAndPtrs.RSTableSel)sel).getTablePtr().getPos());
            genrap.reportschema.selAndPtrs.RSReportContPtr endContext = addTableEdge(((genrap.reportschema.selAndPtrs.RSTableSel)sel).getTablePtr().getContent(), ((genrap.reportschema.selAndPtrs.RSTableSel)sel).getEnd().getRow(), ((genrap.reportschema.selAndPtrs.RSTableSel)sel).getEnd().getCol(), ((genrap.reportschema.selAndPtrs.RSTableSel)sel).getTablePtr().getPos());
            return makeCaret(rd, begContext, endContext);
        }

        /// <summary>
        /// Chooses the caret pointer for one end of a grid or table range. `before` is true for the
        /// begin end and false for the end.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSCaretPtr getCaretPtr(genrap.reportschema.document.RSContent begCont, bool before)
        {
            genrap.reportschema.selAndPtrs.RSCaretInsidePtr ptr;
            genrap.reportschema.selAndPtrs.RSCaretPtr R0;
            // Empty content takes its own pointer form. getInsidePtr reads element 0 or element
            // size()-1, and with zero elements those reads would use index 0 and -1.
            if (((genrap.reportschema.document.RSContent)begCont).getElems().size() == 0)
            {
                R0 = genrap.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(before);
            }
            else
            {
                ptr = getInsidePtr(begCont, before);
                R0 = genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(ptr);
            }
            return R0;
        }

        /// <summary>
        /// Precondition: `begCont` has at least one element. For the begin end (`before` true) the
        /// caret goes to index 0 at the start of that first element, via CaretMaker. For the end,
        /// it goes after the last element. Example: 3 elements with `before` false gives index 2
        /// with an after-element pointer.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSCaretInsidePtr getInsidePtr(genrap.reportschema.document.RSContent begCont, bool before)
        {
            genrap.reportschema.selAndPtrs.RSCaretInsidePtr R0;
            if (before)
            {
                genrap.reportschema.selAndPtrs.RSCaretElemPtr elemPtr = genrap.geom.caret.helper.CaretMaker.createAtBeginOfContentElem(((genrap.reportschema.document.RSContent)begCont).getElems().get(0));
                R0 = genrap.reportschema.selAndPtrs.RSCaretInsidePtr.create(0, elemPtr);
            }
            else
            {
                R0 = genrap.reportschema.selAndPtrs.RSCaretInsidePtr.create(((genrap.reportschema.document.RSContent)begCont).getElems().size() - 1, genrap.reportschema.selAndPtrs.RSCaretElemPtr.createAfterElem());
            }
            return R0;
        }

        /// <summary>
        /// Same shape as convertTable, but each edge carries the row band kind of its grid row
        /// (detail, header and so on) instead of a plain row number, through the four-argument
        /// addGridEdge.
        /// </summary>
        private static genrap.geom.intf.types.CaretPos convertGrid(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSGridSel sel)
        {
            genrap.reportschema.selAndPtrs.RSReportContPtr begContext = addGridEdge(((genrap.reportschema.selAndPtrs.RSGridSel)sel).getGridPtr().getContent(), ((genrap.reportschema.selAndPtrs.RSGridSel)sel).getBegin().getRow(), ((genrap.reportschema.selAndPtrs.RSGridSel)sel).getBegin().getCol(), ((genrap.reportschema.selAndPtrs.RSGridSel)sel).getGridPtr().getPos());
            genrap.reportschema.selAndPtrs.RSReportContPtr endContext = addGridEdge(((genrap.reportschema.selAndPtrs.RSGridSel)sel).getGridPtr().getContent(), ((genrap.reportschema.selAndPtrs.RSGridSel)sel).getEnd().getRow(), ((genrap.reportschema.selAndPtrs.RSGridSel)sel).getEnd().getCol(), ((genrap.reportschema.selAndPtrs.RSGridSel)sel).getGridPtr().getPos());
            return makeCaret(rd, begContext, endContext);
        }

        /// <summary>
        /// Each context must name a content node that exists in `rd`, because getContentNode
        /// resolves it to read the cell's element list. A new Report wrapper is built for each
        /// lookup. The begin caret is asked for with before=true and the end caret with
        /// before=false.
        /// </summary>
        private static genrap.geom.intf.types.CaretPos makeCaret(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSReportContPtr begContext, genrap.reportschema.selAndPtrs.RSReportContPtr endContext)
        {
            genrap.reportschema.document.RSContent begCont = new genrap.geom.rdom.@base.Report(rd).getContentNode(begContext).getRS();
            genrap.reportschema.document.RSContent endCont = new genrap.geom.rdom.@base.Report(rd).getContentNode(endContext).getRS();
            genrap.reportschema.selAndPtrs.RSCaretPtr begPtr = getCaretPtr(begCont, true);
            genrap.reportschema.selAndPtrs.RSCaretPtr endPtr = getCaretPtr(endCont, false);
            return genrap.geom.intf.types.CaretPos.create(genrap.reportschema.selAndPtrs.RSCaret.create(begContext, begPtr), genrap.reportschema.selAndPtrs.RSCaret.create(endContext, endPtr));
        }

        /// <summary>
        /// Contexts are computed first because mapLeftCaret and mapRightCaret resolve content at
        /// those contexts. For a grid row or table row, the context already points into a cell, so
        /// the positions are measured inside that cell rather than in the selection's own content.
        /// </summary>
        private static genrap.geom.intf.types.CaretPos convertNormal(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSNormalSel sel)
        {
            genrap.reportschema.selAndPtrs.RSReportContPtr begContext = getBeginContext(rd, sel);
            genrap.reportschema.selAndPtrs.RSReportContPtr endContext = getEndContext(rd, sel);
            return genrap.geom.intf.types.CaretPos.create(genrap.reportschema.selAndPtrs.RSCaret.create(begContext, mapLeftCaret(rd, ((genrap.reportschema.selAndPtrs.RSNormalSel)sel).getBegin(), begContext)), genrap.reportschema.selAndPtrs.RSCaret.create(endContext, mapRightCaret(rd, ((genrap.reportschema.selAndPtrs.RSNormalSel)sel).getEnd(), endContext)));
        }

        /// <summary>
        /// End side of getContext: passes begin=false, so a grid or table row is entered at its
        /// last column.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSReportContPtr getEndContext(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSNormalSel sel)
        {
            genrap.reportschema.document.RSSelPtr end = ((genrap.reportschema.selAndPtrs.RSNormalSel)sel).getEnd();
            return getContext(rd, end, ((genrap.reportschema.selAndPtrs.RSNormalSel)sel).getContext(), false);
        }

        /// <summary>
        /// Begin side of getContext: passes begin=true, so a grid or table row is entered at column
        /// 0.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSReportContPtr getBeginContext(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSNormalSel sel)
        {
            genrap.reportschema.document.RSSelPtr begin = ((genrap.reportschema.selAndPtrs.RSNormalSel)sel).getBegin();
            return getContext(rd, begin, ((genrap.reportschema.selAndPtrs.RSNormalSel)sel).getContext(), true);
        }

        /// <summary>
        /// Derives the context for one end of a normal selection. If the end points into a
        /// paragraph, page break or chart, the selection's own context is returned unchanged. A
        /// grid row or table row adds an edge into the element at the end's position. Any other
        /// kind throws GeomErr.err.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSReportContPtr getContext(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.document.RSSelPtr ptr, genrap.reportschema.selAndPtrs.RSReportContPtr oldContext, bool begin)
        {
            genrap.reportschema.document.RSSelElemPtr elemPtr = ((genrap.reportschema.document.RSSelPtr)ptr).getElemPtr();
            genrap.reportschema.selAndPtrs.RSReportContPtr R0;
            if ((((genrap.reportschema.document.RSSelElemPtr)elemPtr).isPar()))
            {
                R0 = oldContext;
            }
            else
            {
                if ((((genrap.reportschema.document.RSSelElemPtr)elemPtr).isGridRow()))
                {
                    R0 = addGridEdge(rd, oldContext, ((genrap.reportschema.document.RSSelElemPtr)elemPtr).asGridRow(), ((genrap.reportschema.document.RSSelPtr)ptr).getPos(), begin);
                }
                else
                {
                    if ((((genrap.reportschema.document.RSSelElemPtr)elemPtr).isPageBr()))
                    {
                        R0 = oldContext;
                    }
                    else
                    {
                        if ((((genrap.reportschema.document.RSSelElemPtr)elemPtr).isChart()))
                        {
                            R0 = oldContext;
                        }
                        else
                        {
                            if ((((genrap.reportschema.document.RSSelElemPtr)elemPtr).isTableRow()))
                            {
                                R0 = addTabbleRowEdge(rd, oldContext, ((genrap.reportschema.document.RSSelElemPtr)elemPtr).asTableRow(), ((genrap.reportschema.document.RSSelPtr)ptr).getPos(), begin);
                            }
                            else
                            {
                                throw genrap.geom.common.GeomErr.err();
                            }
                        }
                    }
                }
            }
            return R0;
        }

        /// <summary>
        /// Resolves the content at `oldContext` and takes the element at `pos`, which must be a
        /// table; every other element kind throws GeomErr.err. It then picks a cell in row `row`
        /// and appends an edge to that cell.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSReportContPtr addTabbleRowEdge(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSReportContPtr oldContext, int row, int pos, bool begin)
        {
            genrap.geom.rdom.intf.RDOM.ContentNode contNode = new genrap.geom.rdom.@base.Report(rd).getContentNode(oldContext);
            genrap.reportschema.document.RSContent cont = ((genrap.geom.rdom.intf.RDOM.ContentNode)contNode).getRS();
            genrap.reportschema.document.RSContentElem elem = ((genrap.reportschema.document.RSContent)cont).getElems().get(pos);
            genrap.reportschema.selAndPtrs.RSReportContPtr R0;
            if ((((genrap.reportschema.document.RSContentElem)elem).isTable()))
            {
                genrap.reportschema.document.RSTable rst = ((genrap.reportschema.document.RSContentElem)elem).asTable();
                // Begin uses column 0 and end uses the last column. Example: a table with 4
                // columns gives col 3 for the end and col 0 for the begin.
                int col = !begin ? ((genrap.reportschema.document.RSTable)rst).getCols().size() - 1 : 0;
                genrap.geom.rdom.intf.RDOM.TableNode tableNode = ((genrap.geom.rdom.intf.RDOM.ContentNode)contNode).getElem(pos).asTable();
                // The edge uses the row and column of the RSTableSelPtr that
                // SpanHelper.getCovering returns for (row, col), not the raw pair. The table
                // schema is read through the RDOM table node at the same `pos`.
                genrap.reportschema.document.RSTableSelPtr tablePtr = genrap.reportschema.document.SpanHelper.getCovering(((genrap.geom.rdom.intf.RDOM.TableNode)tableNode).getRS(), row, col);
                R0 = addTableEdge(oldContext, ((genrap.reportschema.document.RSTableSelPtr)tablePtr).getRow(), ((genrap.reportschema.document.RSTableSelPtr)tablePtr).getCol(), pos);
            }
            else
            {
                if ((((genrap.reportschema.document.RSContentElem)elem).isGrid()))
                {
                    throw genrap.geom.common.GeomErr.err();
                }
                else
                {
                    if ((((genrap.reportschema.document.RSContentElem)elem).isPageBr()))
                    {
                        throw genrap.geom.common.GeomErr.err();
                    }
                    else
                    {
                        if ((((genrap.reportschema.document.RSContentElem)elem).isPar()))
                        {
                            throw genrap.geom.common.GeomErr.err();
                        }
                        else
                        {
                            if ((((genrap.reportschema.document.RSContentElem)elem).isChart()))
                            {
                                throw genrap.geom.common.GeomErr.err();
                            }
                            else
                            {
                                throw genrap.geom.common.GeomErr.err();
                            }
                        }
                    }
                }
            }
            return R0;
        }

        /// <summary>
        /// Resolves the content at `oldContext` and requires the element at `pos` to be a grid; a
        /// table or any other element throws GeomErr.err. The grid schema is used only to find its
        /// column count.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSReportContPtr addGridEdge(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.selAndPtrs.RSReportContPtr oldContext, genrap.reportschema.document.RSIterRow row, int pos, bool begin)
        {
            genrap.reportschema.document.RSContent cont = new genrap.geom.rdom.@base.Report(rd).getContentNode(oldContext).getRS();
            genrap.reportschema.document.RSContentElem elem = ((genrap.reportschema.document.RSContent)cont).getElems().get(pos);
            genrap.reportschema.selAndPtrs.RSReportContPtr R0;
            if ((((genrap.reportschema.document.RSContentElem)elem).isTable()))
            {
                throw genrap.geom.common.GeomErr.err();
            }
            else
            {
                if ((((genrap.reportschema.document.RSContentElem)elem).isGrid()))
                {
                    genrap.reportschema.document.RSGrid rsg = ((genrap.reportschema.document.RSContentElem)elem).asGrid();
                    if (begin)
                    {
                        R0 = addGridEdge(oldContext, row, 0, pos);
                    }
                    else
                    {
                        // End side takes the last column. Example: a grid with 5 columns gives
                        // column 4.
                        R0 = addGridEdge(oldContext, row, ((genrap.reportschema.document.RSGrid)rsg).getColumns().size() - 1, pos);
                    }
                }
                else
                {
                    if ((((genrap.reportschema.document.RSContentElem)elem).isPageBr()))
                    {
                        throw genrap.geom.common.GeomErr.err();
                    }
                    else
                    {
                        if ((((genrap.reportschema.document.RSContentElem)elem).isPar()))
                        {
                            throw genrap.geom.common.GeomErr.err();
                        }
                        else
                        {
                            if ((((genrap.reportschema.document.RSContentElem)elem).isChart()))
                            {
                                throw genrap.geom.common.GeomErr.err();
                            }
                            else
                            {
                                throw genrap.geom.common.GeomErr.err();
                            }
                        }
                    }
                }
            }
            return R0;
        }

        /// <summary>
        /// Converts a grid row band into an iteration edge, wraps it with column `col` in a grid
        /// edge, and appends it at content position `pos`.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSReportContPtr addGridEdge(genrap.reportschema.selAndPtrs.RSReportContPtr oldContext, genrap.reportschema.document.RSIterRow row, int col, int pos)
        {
            genrap.reportschema.selAndPtrs.RSIterEdge iterEd;
            if ((((genrap.reportschema.document.RSIterRow)row).isDetail()))
            {
                // Each band kind builds its RSIterEdge with the argument 0. A band kind not listed
                // here throws GeomErr.err.
                iterEd = genrap.reportschema.selAndPtrs.RSIterEdge.createDetail(0);
            }
            else
            {
                if ((((genrap.reportschema.document.RSIterRow)row).isFooter()))
                {
                    iterEd = genrap.reportschema.selAndPtrs.RSIterEdge.createFooter(0);
                }
                else
                {
                    if ((((genrap.reportschema.document.RSIterRow)row).isHeader()))
                    {
                        iterEd = genrap.reportschema.selAndPtrs.RSIterEdge.createHeader(0);
                    }
                    else
                    {
                        if ((((genrap.reportschema.document.RSIterRow)row).isPageFooter()))
                        {
                            iterEd = genrap.reportschema.selAndPtrs.RSIterEdge.createPageFooter(0);
                        }
                        else
                        {
                            if ((((genrap.reportschema.document.RSIterRow)row).isPageHeader()))
                            {
                                iterEd = genrap.reportschema.selAndPtrs.RSIterEdge.createPageHeader(0);
                            }
                            else
                            {
                                throw genrap.geom.common.GeomErr.err();
                            }
                        }
                    }
                }
            }
            // The grid edge is wrapped as a content-element edge and then as a content edge at
            // `pos`, the same nesting addTableEdge builds for tables.
            genrap.reportschema.selAndPtrs.RSGridEdge edge = genrap.reportschema.selAndPtrs.RSGridEdge.create(col, iterEd);
            genrap.reportschema.selAndPtrs.RSContentElemEdge elemEdge = genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(edge);
            return addEdge(oldContext, genrap.reportschema.selAndPtrs.RSContentEdge.create(pos, elemEdge));
        }

        /// <summary>
        /// Extends the pointer's path by one edge: it adds `edge` to getPtr() and returns whatever
        /// setPtr gives back for that longer path.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSReportContPtr addEdge(genrap.reportschema.selAndPtrs.RSReportContPtr repPtr, genrap.reportschema.selAndPtrs.RSContentEdge edge)
        {
            return ((genrap.reportschema.selAndPtrs.RSReportContPtr)repPtr).setPtr(((genrap.reportschema.selAndPtrs.RSReportContPtr)repPtr).getPtr().add(edge));
        }

        /// <summary>
        /// Builds the end caret for a normal selection inside the content at `endContext`. Empty
        /// content gives an empty-content pointer with before=false. Otherwise the element index
        /// comes from getRightPos and the element pointer from mapRightCaretElem.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSCaretPtr mapRightCaret(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.document.RSSelPtr end, genrap.reportschema.selAndPtrs.RSReportContPtr endContext)
        {
            genrap.reportschema.document.RSContent cont = new genrap.geom.rdom.@base.Report(rd).getContentNode(endContext).getRS();
            genrap.reportschema.selAndPtrs.RSCaretPtr resPtr;
            if (((genrap.reportschema.document.RSContent)cont).getElems().size() == 0)
            {
                resPtr = genrap.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(false);
            }
            else
            {
                // The index and the element pointer are derived from the same end pointer, so both
                // describe the same element.
                resPtr = genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretInsidePtr.create(getRightPos(((genrap.reportschema.document.RSSelPtr)end).getElemPtr(), ((genrap.reportschema.document.RSSelPtr)end).getPos(), ((genrap.reportschema.document.RSContent)cont).getElems()), mapRightCaretElem(((genrap.reportschema.document.RSSelPtr)end).getElemPtr())));
            }
            return resPtr;
        }

        /// <summary>
        /// For a paragraph or page break, the selection's own position is kept. For a grid row,
        /// table row or chart, the caret goes to the last element of the resolved content. Example:
        /// 6 elements gives 5.
        /// </summary>
        private static int getRightPos(genrap.reportschema.document.RSSelElemPtr ptr, int pos, genrap.reportschema.document.RSContentElems elems)
        {
            int R0;
            if ((((genrap.reportschema.document.RSSelElemPtr)ptr).isPar() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isPageBr()))
            {
                R0 = pos;
            }
            else
            {
                if ((((genrap.reportschema.document.RSSelElemPtr)ptr).isGridRow() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isTableRow() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isTableRow() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isChart()))
                {
                    R0 = elems.size() - 1;
                }
                else
                {
                    throw genrap.geom.common.GeomErr.err();
                }
            }
            return R0;
        }

        /// <summary>
        /// Maps the selection's end element pointer to a caret element pointer on the right side.
        /// Grid rows, page breaks, table rows and charts map to "after element", as does the end of
        /// a paragraph. A position inside a paragraph (text or other element) becomes a paragraph
        /// pointer through mapRightPar.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSCaretElemPtr mapRightCaretElem(genrap.reportschema.document.RSSelElemPtr ptr)
        {
            genrap.reportschema.document.RSSelParPtr pr;
            genrap.reportschema.selAndPtrs.RSCaretElemPtr R0;
            if ((((genrap.reportschema.document.RSSelElemPtr)ptr).isGridRow() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isPageBr() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isTableRow() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isChart()))
            {
                R0 = genrap.reportschema.selAndPtrs.RSCaretElemPtr.createAfterElem();
            }
            else
            {
                if ((((genrap.reportschema.document.RSSelElemPtr)ptr).isPar()))
                {
                    pr = ((genrap.reportschema.document.RSSelElemPtr)ptr).asPar();
                    if ((((genrap.reportschema.document.RSSelParPtr)pr).isParEnd()))
                    {
                        R0 = genrap.reportschema.selAndPtrs.RSCaretElemPtr.createAfterElem();
                    }
                    else
                    {
                        // The text and other-element branches are empty so that both fall through
                        // to the shared createPar call below. A paragraph pointer of any other
                        // kind throws Err.errM with that pointer.
                        if ((((genrap.reportschema.document.RSSelParPtr)pr).isTextElem()))
                        {
                        }
                        else
                        {
                            if ((((genrap.reportschema.document.RSSelParPtr)pr).isOtherElem()))
                            {
                            }
                            else
                            {
                                throw ocean.common.Err.errM((object)pr);
                            }
                        }
                        R0 = genrap.reportschema.selAndPtrs.RSCaretElemPtr.createPar(mapRightPar(((genrap.reportschema.document.RSSelElemPtr)ptr).asPar()));
                    }
                }
                else
                {
                    throw genrap.geom.common.GeomErr.err();
                }
            }
            return R0;
        }

        /// <summary>
        /// Right-side counterpart of mapLeftPar. A paragraph end maps to a paragraph-end pointer.
        /// Another element keeps its element with Side right. A text element keeps its element
        /// position and character position with Side right.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSCaretParPtr mapRightPar(genrap.reportschema.document.RSSelParPtr ptr)
        {
            genrap.reportschema.selAndPtrs.RSCaretParPtr R0;
            if ((((genrap.reportschema.document.RSSelParPtr)ptr).isParEnd()))
            {
                R0 = genrap.reportschema.selAndPtrs.RSCaretParPtr.createParEnd();
            }
            else
            {
                if ((((genrap.reportschema.document.RSSelParPtr)ptr).isOtherElem()))
                {
                    R0 = genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretElemPar.create(((genrap.reportschema.document.RSSelParPtr)ptr).asOtherElem(), genrap.reportschema.selAndPtrs.RSParElemPtr.createOther(genrap.reportschema.selAndPtrs.Side.createRight())));
                }
                else
                {
                    if ((((genrap.reportschema.document.RSSelParPtr)ptr).isTextElem()))
                    {
                        R0 = genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretElemPar.create(((genrap.reportschema.document.RSSelParPtr)ptr).asTextElem().getParElemPos(), genrap.reportschema.selAndPtrs.RSParElemPtr.createTextPos(genrap.reportschema.selAndPtrs.RSParTextPtr.create(((genrap.reportschema.document.RSSelParPtr)ptr).asTextElem().getCharPos(), genrap.reportschema.selAndPtrs.Side.createRight()))));
                    }
                    else
                    {
                        throw ocean.common.Err.errM((object)ptr);
                    }
                }
            }
            return R0;
        }

        /// <summary>
        /// Mirror of mapRightCaret for the begin caret. Empty content gives an empty-content
        /// pointer with before=true. Otherwise the index comes from getLeftPos and the element
        /// pointer from mapLeftCaretElem.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSCaretPtr mapLeftCaret(genrap.geom.intf.types.ReportWithData rd, genrap.reportschema.document.RSSelPtr begin, genrap.reportschema.selAndPtrs.RSReportContPtr begContext)
        {
            genrap.reportschema.document.RSContent cont = new genrap.geom.rdom.@base.Report(rd).getContentNode(begContext).getRS();
            genrap.reportschema.selAndPtrs.RSCaretPtr resPtr;
            if (((genrap.reportschema.document.RSContent)cont).getElems().size() == 0)
            {
                resPtr = genrap.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(true);
            }
            else
            {
                resPtr = genrap.reportschema.selAndPtrs.RSCaretPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretInsidePtr.create(getLeftPos(((genrap.reportschema.document.RSSelPtr)begin).getElemPtr(), ((genrap.reportschema.document.RSSelPtr)begin).getPos()), mapLeftCaretElem(((genrap.reportschema.document.RSSelPtr)begin).getElemPtr(), cont)));
            }
            return resPtr;
        }

        /// <summary>
        /// For a paragraph or page break, the selection's own position is kept. For a grid row,
        /// table row or chart, index 0 is returned, matching mapLeftCaretElem's start of the first
        /// element.
        /// </summary>
        private static int getLeftPos(genrap.reportschema.document.RSSelElemPtr ptr, int pos)
        {
            int R0;
            if ((((genrap.reportschema.document.RSSelElemPtr)ptr).isPar() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isPageBr()))
            {
                R0 = pos;
            }
            else
            {
                if ((((genrap.reportschema.document.RSSelElemPtr)ptr).isGridRow() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isTableRow() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isTableRow() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isChart()))
                {
                    R0 = 0;
                }
                else
                {
                    throw genrap.geom.common.GeomErr.err();
                }
            }
            return R0;
        }

        /// <summary>
        /// A page break maps to "before element", the opposite of the right side's "after element".
        /// Grid rows, charts and table rows map to the start of the content's first element. This
        /// needs non-empty content, which mapLeftCaret checks before calling here.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSCaretElemPtr mapLeftCaretElem(genrap.reportschema.document.RSSelElemPtr ptr, genrap.reportschema.document.RSContent begCont)
        {
            genrap.reportschema.selAndPtrs.RSCaretElemPtr R0;
            if ((((genrap.reportschema.document.RSSelElemPtr)ptr).isPageBr()))
            {
                R0 = genrap.reportschema.selAndPtrs.RSCaretElemPtr.createBeforeElem();
            }
            else
            {
                if ((((genrap.reportschema.document.RSSelElemPtr)ptr).isGridRow() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isChart() || ((genrap.reportschema.document.RSSelElemPtr)ptr).isTableRow()))
                {
                    R0 = genrap.geom.caret.helper.CaretMaker.createAtBeginOfContentElem(((genrap.reportschema.document.RSContent)begCont).getElems().get(0));
                }
                else
                {
                    if ((((genrap.reportschema.document.RSSelElemPtr)ptr).isPar()))
                    {
                        R0 = genrap.reportschema.selAndPtrs.RSCaretElemPtr.createPar(mapLeftPar(((genrap.reportschema.document.RSSelElemPtr)ptr).asPar()));
                    }
                    else
                    {
                        throw genrap.geom.common.GeomErr.err();
                    }
                }
            }
            return R0;
        }

        /// <summary>
        /// Left-side counterpart of mapRightPar, with the same cases but Side left for other
        /// elements and text positions. Unlike the right side, a paragraph end reaches this method
        /// and becomes a paragraph-end pointer rather than "after element".
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSCaretParPtr mapLeftPar(genrap.reportschema.document.RSSelParPtr ptr)
        {
            genrap.reportschema.selAndPtrs.RSCaretParPtr R0;
            if ((((genrap.reportschema.document.RSSelParPtr)ptr).isParEnd()))
            {
                R0 = genrap.reportschema.selAndPtrs.RSCaretParPtr.createParEnd();
            }
            else
            {
                if ((((genrap.reportschema.document.RSSelParPtr)ptr).isOtherElem()))
                {
                    R0 = genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretElemPar.create(((genrap.reportschema.document.RSSelParPtr)ptr).asOtherElem(), genrap.reportschema.selAndPtrs.RSParElemPtr.createOther(genrap.reportschema.selAndPtrs.Side.createLeft())));
                }
                else
                {
                    if ((((genrap.reportschema.document.RSSelParPtr)ptr).isTextElem()))
                    {
                        R0 = genrap.reportschema.selAndPtrs.RSCaretParPtr.createInside(genrap.reportschema.selAndPtrs.RSCaretElemPar.create(((genrap.reportschema.document.RSSelParPtr)ptr).asTextElem().getParElemPos(), genrap.reportschema.selAndPtrs.RSParElemPtr.createTextPos(genrap.reportschema.selAndPtrs.RSParTextPtr.create(((genrap.reportschema.document.RSSelParPtr)ptr).asTextElem().getCharPos(), genrap.reportschema.selAndPtrs.Side.createLeft()))));
                    }
                    else
                    {
                        throw ocean.common.Err.errM((object)ptr);
                    }
                }
            }
            return R0;
        }

        /// <summary>
        /// The single caret is used as both begin and end, so the range is collapsed. `convert`
        /// reaches this only for caret selections, for which tryGetCaret returns asCaret(). The
        /// result is still passed to Err.errN before use.
        /// </summary>
        private static genrap.geom.intf.types.CaretPos convertCaret(genrap.reportschema.selAndPtrs.RSSel sel)
        {
            genrap.reportschema.selAndPtrs.RSCaret caret = tryGetCaret(sel);
            ocean.common.Err.errN((object)caret);
            return genrap.geom.intf.types.CaretPos.create(caret, caret);
        }

        /// <summary>
        /// Returns the caret of a caret selection. Normal, grid and table selections give null. Any
        /// other selection kind throws Err.errM with the selection.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSCaret tryGetCaret(genrap.reportschema.selAndPtrs.RSSel sel)
        {
            genrap.reportschema.selAndPtrs.RSCaret R0;
            if ((((genrap.reportschema.selAndPtrs.RSSel)sel).isCaret()))
            {
                R0 = ((genrap.reportschema.selAndPtrs.RSSel)sel).asCaret();
            }
            else
            {
                if ((((genrap.reportschema.selAndPtrs.RSSel)sel).isNormal()))
                {
                }
                else
                {
                    if ((((genrap.reportschema.selAndPtrs.RSSel)sel).isGrid()))
                    {
                    }
                    else
                    {
                        if ((((genrap.reportschema.selAndPtrs.RSSel)sel).isTable()))
                        {
                        }
                        else
                        {
                            throw ocean.common.Err.errM((object)sel);
                        }
                    }
                }
                // Reached only by the normal, grid and table cases; the unknown case has already
                // thrown.
                R0 = null;
            }
            return R0;
        }
    }
}
