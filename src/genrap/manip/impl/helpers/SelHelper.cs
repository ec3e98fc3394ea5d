/*
 * Static helpers that build, inspect and rewrite selection and pointer values of the report
 * schema. Begin and end pointers are derived for paragraph elements, paragraphs, grids and content
 * elements, and they feed both content-element pointers and whole-grid selections. Several queries
 * walk a selection's context path from its innermost edge outward, passing over table edges until
 * a grid edge is found, to get the enclosing grid, its column, position or detail row. Other
 * helpers convert selections to condition selections and back, turn a caret in a table or grid
 * cell into a one-cell selection, and move a selection to a new context or position.
 * updateSelContext merges a new selection's context with the current one, keeping the current
 * header or footer pointer and grid row numbers where the two paths agree.
 */
namespace genrap.manip.impl.helpers
{
    using System;

    using genrap.reportschema.selAndPtrs;
    using genrap.reportschema.document;
    using genrap.manip.impl.err;
    using ocean.common;
    using genrap.reportschema;
    using genrap.manip.intf.types;
    using genrap.manip.impl;


    /// <summary>
    /// Holds no state; every member is static.
    /// </summary>
    public class SelHelper
    {
        /// <summary>
        /// Returns a pointer to the last position of a paragraph element kind. For text this is the
        /// last character index with the right side, so a 5-character text gives index 4; any other
        /// kind gets only a right side.
        /// </summary>
        public static RSParElemPtr createKindToEndOfParElem(RSParElemKind kind)
        {
            RSParElemPtr res;
            if (kind.isText())
            {
                res = RSParElemPtr.createTextPos(RSParTextPtr.create(kind.asText().Length - 1, Side.createRight()));
            }
            else
            {
                res = RSParElemPtr.createOther(Side.createRight());
            }
            return res;
        }

        /// <summary>
        /// Mirror of createKindToEndOfParElem: text gets character index 0 with the left side, and
        /// other kinds get only a left side.
        /// </summary>
        public static RSParElemPtr createKindToBeginOfParElem(RSParElemKind kind)
        {
            RSParElemPtr res;
            if (kind.isText())
            {
                res = RSParElemPtr.createTextPos(RSParTextPtr.create(0, Side.createLeft()));
            }
            else
            {
                res = RSParElemPtr.createOther(Side.createLeft());
            }
            return res;
        }

        /// <summary>
        /// An empty paragraph has no element to point into, so the pointer falls back to the
        /// paragraph-end marker. createPtrToEndOfPar handles the empty case the same way, so both
        /// ends of an empty paragraph are the same marker.
        /// </summary>
        public static RSSelParPtr createPtrToBeginOfPar(RSPar par)
        {
            RSSelParPtr res;
            if (par.getElems().size() == 0)
            {
                res = RSSelParPtr.createParEnd();
            }
            else
            {
                res = createPtrToBeginOfParWithElems(par);
            }
            return res;
        }

        /// <summary>
        /// Precondition: the paragraph has at least one element. Points at element 0; for text the
        /// pair is element index then character index, the same layout createPtrToEndOfParWithElems
        /// uses.
        /// </summary>
        private static RSSelParPtr createPtrToBeginOfParWithElems(RSPar par)
        {
            RSParElem parElem = par.getElems().get(0);
            RSSelParPtr res;
            if (parElem.getKind().isText())
            {
                res = RSSelParPtr.createTextElem(RSSelTextPtr.create(0, 0));
            }
            else
            {
                res = RSSelParPtr.createOtherElem(0);
            }
            return res;
        }

        /// <summary>
        /// Picks the first row part the grid has, in the order normal header, page header, detail.
        /// Detail is the fallback, so a grid without headers starts at its detail row.
        /// </summary>
        public static RSIterRow createPtrToBeginOfGrid(RSGrid grid)
        {
            RSIterRow res;
            if (grid.tryGetNormalHeader() != null)
                res = RSIterRow.createHeader();
            else if (grid.tryGetPageHeader() != null)
                res = RSIterRow.createPageHeader();
            else
                res = RSIterRow.createDetail();
            return res;
        }

        /// <summary>
        /// Mirror of createPtrToBeginOfGrid from the bottom: normal footer first, then page footer,
        /// else detail. A grid with no header and no footer yields detail for both ends.
        /// </summary>
        public static RSIterRow createPtrToEndOfGrid(RSGrid grid)
        {
            RSIterRow res;
            if (grid.tryGetNormalFooter() != null)
                res = RSIterRow.createFooter();
            else if (grid.tryGetPageFooter() != null)
                res = RSIterRow.createPageFooter();
            else
                res = RSIterRow.createDetail();
            return res;
        }

        /// <summary>
        /// Wraps the begin pointer of the content element at index pos of its container. Grids and
        /// paragraphs use the helpers above, tables start at row 0, and page breaks and charts
        /// carry no inner position. An element of none of these kinds raises inconsistentSchema.
        /// </summary>
        public static RSSelPtr createPtrToBeginOfContentElem(RSContentElem elem, int pos)
        {
            RSSelPtr res;
            if (elem.isGrid())
                res = RSSelPtr.create(pos, RSSelElemPtr.createGridRow(createPtrToBeginOfGrid(elem.asGrid())));
            else if (elem.isPageBr())
                res = RSSelPtr.create(pos, RSSelElemPtr.createPageBr());
            else if (elem.isPar())
                res = RSSelPtr.create(pos, RSSelElemPtr.createPar(createPtrToBeginOfPar(elem.asPar())));
            else if (elem.isTable())
                res = RSSelPtr.create(pos, RSSelElemPtr.createTableRow(0));
            else if (elem.isChart())
                res = RSSelPtr.create(pos, RSSelElemPtr.createChart());
            else
                throw ManipErrors.inconsistentSchema();
            return res;
        }

        /// <summary>
        /// Counterpart of createPtrToBeginOfContentElem. A table's end is its last row, rows.size()
        /// - 1, so a table with 4 rows gives row 3.
        /// </summary>
        public static RSSelPtr createPtrToEndOfContentElem(RSContentElem elem, int pos)
        {
            RSSelPtr res;
            if (elem.isGrid())
                res = RSSelPtr.create(pos, RSSelElemPtr.createGridRow(createPtrToEndOfGrid(elem.asGrid())));
            else if (elem.isPageBr())
                res = RSSelPtr.create(pos, RSSelElemPtr.createPageBr());
            else if (elem.isPar())
                res = RSSelPtr.create(pos, RSSelElemPtr.createPar(createPtrToEndOfPar(elem.asPar())));
            else if (elem.isTable())
                res = RSSelPtr.create(pos, RSSelElemPtr.createTableRow(elem.asTable().getRows().size() - 1));
            else if (elem.isChart())
                res = RSSelPtr.create(pos, RSSelElemPtr.createChart());
            else
                throw ManipErrors.inconsistentSchema();
            return res;
        }

        /// <summary>
        /// Same empty-paragraph rule as createPtrToBeginOfPar: no elements means the paragraph-end
        /// marker.
        /// </summary>
        private static RSSelParPtr createPtrToEndOfPar(RSPar par)
        {
            RSSelParPtr res;
            if (par.getElems().size() == 0)
            {
                res = RSSelParPtr.createParEnd();
            }
            else
            {
                res = createPtrToEndOfParWithElems(par);
            }
            return res;
        }

        /// <summary>
        /// Points at the last element. For text it points at the last character: with 3 elements
        /// whose last holds 5 characters, the pointer is element 2, character 4. The listed
        /// non-text kinds get an element-only pointer, and any other kind raises
        /// inconsistentSchema, so each element kind must appear in one of these branches.
        /// </summary>
        private static RSSelParPtr createPtrToEndOfParWithElems(RSPar par)
        {
            int size = par.getElems().size();
            RSParElem parElem = par.getElems().get(size - 1);
            RSSelParPtr res;
            if (parElem.getKind().isText())
            {
                int textLen = parElem.getKind().asText().Length;
                res = RSSelParPtr.createTextElem(RSSelTextPtr.create(size - 1, textLen - 1));
            }
            else if (parElem.getKind().isBr()
                || parElem.getKind().isExpr()
                || parElem.getKind().isHTab()
                || parElem.getKind().isImage()
                || parElem.getKind().isNbsp()
                || parElem.getKind().isAnchor()
                || parElem.getKind().isBarcode())
            {
                res = RSSelParPtr.createOtherElem(size - 1);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        /// <summary>
        /// Returns the container path a selection lives in. A caret gives its prefix, a normal
        /// selection its context, and grid and table selections the content of their grid or table
        /// pointer.
        /// </summary>
        public static RSReportContPtr getContext(RSSel sel)
        {
            RSReportContPtr res;
            if (sel.isCaret())
                res = sel.asCaret().getPrefix();
            else if (sel.isGrid())
                res = sel.asGrid().getGridPtr().getContent();
            else if (sel.isNormal())
                res = sel.asNormal().getContext();
            else if (sel.isTable())
                res = sel.asTable().getTablePtr().getContent();
            else
                throw ManipErrors.inconsistentSchema();
            return res;
        }

        /// <summary>
        /// Returns the index, within its container, of the element the selection starts at. A caret
        /// has no index of its own here, so the position of its innermost context edge is used. A
        /// caret with an empty context path gives null, the only null result.
        /// </summary>
        public static java.lang.Integer tryGetPos(RSSel sel)
        {
            java.lang.Integer res;
            if (sel.isCaret())
                res = getSuperPos(sel.asCaret().getPrefix());
            else if (sel.isGrid())
                res = new java.lang.Integer(sel.asGrid().getGridPtr().getPos());
            else if (sel.isNormal())
                res = new java.lang.Integer(sel.asNormal().getBegin().getPos());
            else if (sel.isTable())
                res = new java.lang.Integer(sel.asTable().getTablePtr().getPos());
            else
                throw ManipErrors.inconsistentSchema();
            return res;
        }

        /// <summary>
        /// Reads the position of the innermost edge of the path, or null when the path has no
        /// edges.
        /// </summary>
        private static java.lang.Integer getSuperPos(RSReportContPtr repPtr)
        {
            java.lang.Integer res;
            if (repPtr.getPtr().size() == 0)
                res = null;
            else
                res = new java.lang.Integer(repPtr.getPtr().get(getSize(repPtr) - 1).getPos());
            return res;
        }

        private static int getSize(RSReportContPtr context)
        {
            int size = context.getPtr().size();
            return size;
        }

        /// <summary>
        /// Wrapper over ContextHelper.rmEdge, used by the outward walks below at each step and to
        /// build the context they return.
        /// </summary>
        private static RSReportContPtr rmEdge(RSReportContPtr context, int i)
        {
            return ContextHelper.rmEdge(context, i);
        }

        /// <summary>
        /// Finds the context of the nearest enclosing grid. A grid selection's own context is
        /// returned as is. Otherwise the walk starts at the innermost edge and moves outward; table
        /// edges are passed over, the first grid edge ends the walk with rmEdge(context, i) as the
        /// result, and any other edge kind raises wrongData. With no grid on the path the result is
        /// null.
        /// </summary>
        public static RSReportContPtr tryGetGridSuperContext(RSSel sel)
        {
            RSReportContPtr res;
            if (isGridSel(sel))
            {
                res = SelHelper.getContext(sel);
            }
            else
            {
                res = null;
                RSReportContPtr context = SelHelper.getContext(sel);
                // The update clause passes context through rmEdge as i goes down; with 3 edges the
                // walk checks indexes 2, 1, 0.
                for (int i = getSize(context) - 1; i >= 0; context = rmEdge(context, i), i--)
                {
                    RSContentEdge edge = context.getPtr().get(i);
                    if (edge.getElemEdge().isGrid())
                    {
                        res = rmEdge(context, i);
                        break;
                    }
                    else if (edge.getElemEdge().isTable())
                    {
                    }
                    else
                    {
                        // Path edges are expected to be table or grid edges only; any other kind
                        // is treated as bad data.
                        throw ManipErrors.wrongData();
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// A grid selection gives its begin column. Carets, normal and table selections take the
        /// column from the nearest grid edge on their context path, or null if none; any other
        /// selection kind raises Err.errM.
        /// </summary>
        public static java.lang.Integer tryGetGridSuperCol(RSSel sel)
        {
            java.lang.Integer res;
            if (sel.isGrid())
            {
                res = new java.lang.Integer(sel.asGrid().getBegin().getCol());
            }
            else if (sel.isNormal() || sel.isCaret() || sel.isTable())
            {
                res = tryGetGridSuperColOtherSel(sel);
            }
            else
            {
                throw Err.errM(sel);
            }
            return res;
        }

        /// <summary>
        /// Same outward walk as tryGetGridSuperContext, but the result is the column stored on the
        /// first grid edge found.
        /// </summary>
        private static java.lang.Integer tryGetGridSuperColOtherSel(RSSel sel)
        {
            RSReportContPtr context = SelHelper.getContext(sel);
            java.lang.Integer res = null;
            for (int i = getSize(context) - 1; i >= 0; context = rmEdge(context, i), i--)
            {
                RSContentEdge edge = context.getPtr().get(i);
                RSContentElemEdge elemEdge = edge.getElemEdge();
                if (elemEdge.isGrid())
                {
                    // The column comes from the grid edge itself, that is, the grid cell the path
                    // passes through.
                    res = new java.lang.Integer(elemEdge.asGrid().getCol());
                    break;
                }
                else if (elemEdge.isTable())
                {
                }
                else
                {
                    throw ManipErrors.wrongData();
                }
            }
            return res;
        }

        /// <summary>
        /// True only for grid selections. Naming every kind makes an unknown selection kind fail
        /// with wrongData instead of counting as not a grid.
        /// </summary>
        private static bool isGridSel(RSSel sel)
        {
            bool res;
            if (sel.isCaret())
            {
                res = false;
            }
            else if (sel.isGrid())
            {
                res = true;
            }
            else if (sel.isNormal())
            {
                res = false;
            }
            else if (sel.isTable())
            {
                res = false;
            }
            else
            {
                throw ManipErrors.wrongData();
            }
            return res;
        }

        /// <summary>
        /// Like tryGetGridSuperContext but returns a position: a grid selection gives its grid's
        /// index through tryGetPos, any other selection the position stored on the nearest grid
        /// edge of its path, or null if there is none.
        /// </summary>
        public static java.lang.Integer tryGetGridSuperPos(RSSel sel)
        {
            java.lang.Integer res;
            if (isGridSel(sel))
            {
                res = tryGetPos(sel);
            }
            else
            {
                res = null;
                RSReportContPtr context = SelHelper.getContext(sel);
                for (int i = getSize(context) - 1; i >= 0; context = rmEdge(context, i), i--)
                {
                    RSContentEdge edge = context.getPtr().get(i);
                    if (edge.getElemEdge().isGrid())
                    {
                        // The edge's position is the index of the grid element within the
                        // container the path has reached at this edge.
                        res = new java.lang.Integer(edge.getPos());
                        break;
                    }
                    else if (edge.getElemEdge().isTable())
                    {
                    }
                    else
                    {
                        throw ManipErrors.wrongData();
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Finds the pointer to the nearest grid whose detail row is involved. A grid selection
        /// whose row range covers the detail row returns its own grid pointer; one that does not
        /// falls through to the same walk as carets, normal and table selections. In the walk a
        /// grid edge in a header or footer part does not end it, so the search continues outward to
        /// an enclosing grid. null means no such grid was found.
        /// </summary>
        public static RSContentElemPtr tryGetGridSuperElemPtr(RSSel sel)
        {
            if (sel.isCaret() || sel.isNormal() || sel.isTable())
            {
            }
            else if (sel.isGrid())
            {
                RSGridSel gridSel = sel.asGrid();
                if (isDetailSelected(gridSel))
                {
                    return gridSel.getGridPtr();
                }
            }
            else
            {
                throw Err.errM(sel);
            }
            // Reached by non-grid selections and by grid selections whose rows miss the detail
            // row.
            RSReportContPtr context = SelHelper.getContext(sel);
            for (int i = getSize(context) - 1; i >= 0; context = rmEdge(context, i), i--)
            {
                RSContentEdge edge = context.getPtr().get(i);
                RSContentElemEdge elemEdge = edge.getElemEdge();
                if (elemEdge.isGrid())
                {
                    RSGridEdge row = elemEdge.asGrid();
                    if (isDetailSelected(row.getRow()))
                    {
                        // The pointer is built from the context at this edge after rmEdge and the
                        // edge's position, which addresses the grid element.
                        return RSContentElemPtr.create(rmEdge(context, i), edge.getPos());
                    }
                }
                else if (elemEdge.isTable())
                {
                }
                else
                {
                    throw ManipErrors.wrongData();
                }
            }
            return null;
        }

        /// <summary>
        /// True for detail rows, false for the four header and footer parts; any other row kind
        /// raises Err.errM.
        /// </summary>
        private static bool isDetailSelected(RSIterEdge row)
        {
            bool res;
            if (row.isDetail())
            {
                res = true;
            }
            else if (row.isHeader() || row.isFooter() || row.isPageHeader() || row.isPageFooter())
            {
                res = false;
            }
            else
            {
                throw Err.errM(row);
            }
            return res;
        }

        /// <summary>
        /// Uses the ranking of PosHelper.getGridPos: the range covers detail when the begin row
        /// ranks at or before detail and the end row at or after it. A selection whose begin and
        /// end both rank before detail does not count.
        /// </summary>
        private static bool isDetailSelected(RSGridSel gridSel)
        {
            int detPos = PosHelper.getGridPos(RSIterRow.createDetail());
            bool res;
            if (PosHelper.getGridPos(gridSel.getBegin().getRow()) <= detPos && PosHelper.getGridPos(gridSel.getEnd().getRow()) >= detPos)
            {
                res = true;
            }
            else
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// A caret counts when any grid encloses it, even through tables, and a grid selection
        /// always counts. Table and normal selections return false without looking at their
        /// context, even when nested in a grid.
        /// </summary>
        public static bool isAnyGridSelected(RSSel sel)
        {
            bool res;
            if (sel.isCaret())
            {
                if (SelHelper.tryGetGridSuperContext(sel) != null)
                {
                    res = true;
                }
                else
                {
                    res = false;
                }
            }
            else if (sel.isTable())
            {
                res = false;
            }
            else if (sel.isGrid())
            {
                res = true;
            }
            else if (sel.isNormal())
            {
                res = false;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        /// <summary>
        /// Reports which grid row part is selected. A grid selection gives the row kind when begin
        /// and end rows are equal and Other when they differ; a caret reports the row part of its
        /// nearest enclosing grid; table and normal selections report none.
        /// </summary>
        public static genrap.manip.intf.types.Selected whatIsSelected(RSSel sel)
        {
            genrap.manip.intf.types.Selected res;
            if (sel.isCaret())
            {
                res = SelHelper.whatIsSelected(sel.asCaret());
            }
            else if (sel.isGrid())
            {
                RSGridSel gridSel = sel.asGrid();
                res = genrap.manip.intf.types.Selected.createGrid(getSelection(gridSel.getBegin().getRow(), gridSel.getEnd().getRow()));
            }
            else if (sel.isTable())
            {
                res = genrap.manip.intf.types.Selected.createNone();
            }
            else if (sel.isNormal())
            {
                res = genrap.manip.intf.types.Selected.createNone();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        /// <summary>
        /// Begin and end are compared with eq, and any difference yields Other, so a range from
        /// header to detail is Other even though each end is a single part.
        /// </summary>
        private static RSIterSelection getSelection(RSIterRow beg, RSIterRow end)
        {
            RSIterSelection res;
            if (!beg.eq(end))
            {
                res = RSIterSelection.createOther();
            }
            else
            {
                res = getSelected(beg);
            }
            return res;
        }

        /// <summary>
        /// Maps a row pointer kind to the matching selection kind; an unknown row kind raises
        /// inconsistentSchema.
        /// </summary>
        private static RSIterSelection getSelected(RSIterRow sel)
        {
            RSIterSelection res;
            if (sel.isHeader())
                res = RSIterSelection.createHeader();
            else if (sel.isPageHeader())
                res = RSIterSelection.createPageHeader();
            else if (sel.isDetail())
                res = RSIterSelection.createDetail();
            else if (sel.isPageFooter())
                res = RSIterSelection.createPageFooter();
            else if (sel.isFooter())
                res = RSIterSelection.createFooter();
            else
                throw ManipErrors.inconsistentSchema();
            return res;
        }

        /// <summary>
        /// Same mapping as getSelected but from an edge row, whose row number is not used here.
        /// </summary>
        private static RSIterSelection getSelection(RSIterEdge row)
        {
            RSIterSelection res;
            if (row.isDetail())
                res = RSIterSelection.createDetail();
            else if (row.isHeader())
                res = RSIterSelection.createHeader();
            else if (row.isFooter())
                res = RSIterSelection.createFooter();
            else if (row.isPageHeader())
                res = RSIterSelection.createPageHeader();
            else if (row.isPageFooter())
                res = RSIterSelection.createPageFooter();
            else
                throw ManipErrors.inconsistentSchema();
            return res;
        }

        /// <summary>
        /// Walks the caret's path from the innermost edge outward by index, skipping table edges;
        /// the first grid edge decides the result. An empty path, or one holding only table edges,
        /// gives none.
        /// </summary>
        private static genrap.manip.intf.types.Selected whatIsSelected(RSCaret caret)
        {
            RSContentPtr ptr = caret.getPrefix().getPtr();
            for (int i = ptr.size() - 1; i >= 0; i--)
            {
                RSContentElemEdge edge = ptr.get(i).getElemEdge();
                if (edge.isGrid())
                {
                    // The row part of the grid edge the caret sits under decides, not the grid's
                    // full set of rows.
                    return genrap.manip.intf.types.Selected.createGrid(getSelection(edge.asGrid().getRow()));
                }
                else if (edge.isTable())
                {
                    continue;
                }
                else
                {
                    throw ManipErrors.wrongData();
                }
            }
            return genrap.manip.intf.types.Selected.createNone();
        }

        /// <summary>
        /// Turns a selection into its condition form, which keeps only the grid or table index, or
        /// a normal selection's begin and end, and drops the container path. A caret has no
        /// condition form and yields null. For grids, gridCellsOrNull picks the cells variant only
        /// when it is non-null and true; null acts as false.
        /// </summary>
        public static RSCondSel tryConvertSelToCondSel(RSSel sel, java.lang.Boolean gridCellsOrNull)
        {
            RSCondSel res;
            if (sel.isCaret())
            {
                res = null;
            }
            else if (sel.isGrid())
            {
                RSGridSel gridSel = sel.asGrid();
                RSGridCondSel gridCondSel = RSGridCondSel.create(gridSel.getGridPtr().getPos(), gridSel.getBegin(), gridSel.getEnd());
                // A null flag falls to the plain grid variant, the same as false.
                if (gridCellsOrNull != null && gridCellsOrNull.booleanValue())
                {
                    res = RSCondSel.createGridCells(gridCondSel);
                }
                else
                {
                    res = RSCondSel.createGrid(gridCondSel);
                }
            }
            else if (sel.isTable())
            {
                RSTableSel tableSel = sel.asTable();
                res = RSCondSel.createTable(RSTableCondSel.create(tableSel.getTablePtr().getPos(), tableSel.getBegin(), tableSel.getEnd()));
            }
            else if (sel.isNormal())
            {
                RSNormalSel normalSel = sel.asNormal();
                res = RSCondSel.createNormal(RSNormalCondSel.create(normalSel.getBegin(), normalSel.getEnd()));
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        /// <summary>
        /// Inverse of tryConvertSelToCondSel, attaching the stored index or begin and end to
        /// baseRef. Both grid and grid-cells conditions become a plain grid selection, so the cells
        /// variant is not kept on a round trip.
        /// </summary>
        public static RSSel convertCondSelToSel(RSReportContPtr baseRef, RSCondSel sel)
        {
            RSSel res;
            if (sel.isGrid())
            {
                RSGridCondSel grid = sel.asGrid();
                // RSContentElemPtr.create pairs baseRef with the stored index, as in asGridSel and
                // asTableSel.
                res = RSSel.createGrid(RSGridSel.create(RSContentElemPtr.create(baseRef, grid.getPos()), grid.getBegin(), grid.getEnd()));
            }
            else if (sel.isGridCells())
            {
                RSGridCondSel grid = sel.asGridCells();
                res = RSSel.createGrid(RSGridSel.create(RSContentElemPtr.create(baseRef, grid.getPos()), grid.getBegin(), grid.getEnd()));
            }
            else if (sel.isNormal())
            {
                RSNormalCondSel grid = sel.asNormal();
                res = RSSel.createNormal(RSNormalSel.create(baseRef, grid.getBegin(), grid.getEnd()));
            }
            else if (sel.isTable())
            {
                RSTableCondSel grid = sel.asTable();
                res = RSSel.createTable(RSTableSel.create(RSContentElemPtr.create(baseRef, grid.getPos()), grid.getBegin(), grid.getEnd()));
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        /// <summary>
        /// Selects every column, 0 through columns.size() - 1, and every row part from the grid's
        /// first to its last, using the same rules as createPtrToBeginOfGrid and
        /// createPtrToEndOfGrid. A 3-column grid with only detail rows gives columns 0 to 2 on the
        /// detail row at both ends.
        /// </summary>
        public static RSSel getWholeGridSel(RSReportContPtr context, int pos, RSGrid gr)
        {
            RSIterRow beg = createPtrToBeginOfGrid(gr);
            RSIterRow end = createPtrToEndOfGrid(gr);
            return RSSel.createGrid(RSGridSel.create(RSContentElemPtr.create(context, pos), RSGridSelPtr.create(0, beg), RSGridSelPtr.create(gr.getColumns().size() - 1, end)));
        }

        /// <summary>
        /// Looks only at the innermost edge of the caret's context: a table edge there means the
        /// caret sits directly in a table cell. A caret in a table nested in a grid cell therefore
        /// counts as in a table. An empty path gives false, and a last edge of another kind raises
        /// inconsistentSchema.
        /// </summary>
        public static bool selInTable(RSCaret sel)
        {
            RSReportContPtr context = sel.getPrefix();
            RSContentPtr contPtr = context.getPtr();
            bool res;
            if (contPtr.size() != 0)
            {
                RSContentEdge edge = contPtr.get(contPtr.size() - 1);
                RSContentElemEdge elemEdge = edge.getElemEdge();
                if (elemEdge.isTable())
                {
                    res = true;
                }
                else if (elemEdge.isGrid())
                {
                    res = false;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Counterpart of selInTable: true only when the innermost edge is a grid edge; tables
        /// nested in grids count as tables, not grids.
        /// </summary>
        public static bool selInGrid(RSCaret sel)
        {
            RSReportContPtr context = sel.getPrefix();
            RSContentPtr contPtr = context.getPtr();
            bool res;
            if (contPtr.size() != 0)
            {
                RSContentEdge edge = contPtr.get(contPtr.size() - 1);
                RSContentElemEdge elemEdge = edge.getElemEdge();
                if (elemEdge.isTable())
                {
                    res = false;
                }
                else if (elemEdge.isGrid())
                {
                    res = true;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            else
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Turns a caret inside a table cell into a one-cell table selection. Precondition: the
        /// caret's context path is non-empty and its innermost edge is a table edge, as selInTable
        /// checks; a grid or other edge raises inconsistentSchema. The table pointer is rebuilt
        /// from the prefix's kind, the path without its last edge and that edge's position, and
        /// begin and end are both the caret's row and column.
        /// </summary>
        public static RSTableSel asTableSel(RSCaret car)
        {
            RSReportContPtr reportContPtr = car.getPrefix();
            RSContentPtr contPtr = reportContPtr.getPtr();
            RSContentEdge lastElem = contPtr.get(contPtr.size() - 1);
            RSContentElemEdge elemEdge = lastElem.getElemEdge();
            RSTableSel res;
            if (elemEdge.isTable())
            {
                RSTableEdge edge = elemEdge.asTable();
                ReportElemPtr kind = reportContPtr.getKind();
                int row = edge.getRow();
                int col = edge.getCol();
                // Removing the last edge leaves the path of the container that holds the table,
                // which the table pointer needs.
                contPtr = contPtr.remove(contPtr.size() - 1);
                RSContentElemPtr contPtrtableParent = RSContentElemPtr.create(RSReportContPtr.create(kind, contPtr), lastElem.getPos());
                RSTableSel tablePtr = RSTableSel.create(contPtrtableParent, RSTableSelPtr.create(row, col), RSTableSelPtr.create(row, col));
                res = tablePtr;
            }
            else if (elemEdge.isGrid())
            {
                throw ManipErrors.inconsistentSchema();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        /// <summary>
        /// Builds the same one-cell selection as asTableSel, with the same precondition and errors.
        /// </summary>
        public static RSTableSel asTableRowSel(RSCaret car)
        {
            RSReportContPtr reportContPtr = car.getPrefix();
            RSContentPtr contPtr = reportContPtr.getPtr();
            RSContentEdge lastElem = contPtr.get(contPtr.size() - 1);
            RSContentElemEdge elemEdge = lastElem.getElemEdge();
            RSTableSel res;
            if (elemEdge.isTable())
            {
                RSTableEdge edge = elemEdge.asTable();
                ReportElemPtr kind = reportContPtr.getKind();
                int row = edge.getRow();
                int col = edge.getCol();
                contPtr = contPtr.remove(contPtr.size() - 1);
                RSContentElemPtr contPtrtableParent = RSContentElemPtr.create(RSReportContPtr.create(kind, contPtr), lastElem.getPos());
                RSTableSel tablePtr = RSTableSel.create(contPtrtableParent, RSTableSelPtr.create(row, col), RSTableSelPtr.create(row, col));
                res = tablePtr;
            }
            else if (elemEdge.isGrid())
            {
                throw ManipErrors.inconsistentSchema();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        /// <summary>
        /// Grid counterpart of asTableSel: requires a non-empty path whose innermost edge is a grid
        /// edge. The edge's row is turned into a row pointer by GridRowHelper.asRow and used with
        /// the edge's column for both ends, giving a one-cell grid selection.
        /// </summary>
        public static RSGridSel asGridSel(RSCaret car)
        {
            RSReportContPtr reportContPtr = car.getPrefix();
            RSContentPtr contPtr = reportContPtr.getPtr();
            RSContentEdge lastElem = contPtr.get(contPtr.size() - 1);
            RSContentElemEdge elemEdge = lastElem.getElemEdge();
            // This table check throws the same error as the final else, so only grid edges get
            // past both.
            if (elemEdge.isTable())
            {
                throw ManipErrors.inconsistentSchema();
            }
            RSGridSel res;
            if (elemEdge.isGrid())
            {
                RSGridEdge edge = elemEdge.asGrid();
                ReportElemPtr kind = reportContPtr.getKind();
                RSIterEdge row = edge.getRow();
                int col = edge.getCol();
                contPtr = contPtr.remove(contPtr.size() - 1);
                RSContentElemPtr contPtrGridParent = RSContentElemPtr.create(RSReportContPtr.create(kind, contPtr), lastElem.getPos());
                // Both ends use the same column and row, so the selection covers exactly the
                // caret's cell.
                RSGridSelPtr gridPtr1 = RSGridSelPtr.create(col, GridRowHelper.asRow(row));
                RSGridSelPtr gridPtr2 = RSGridSelPtr.create(col, GridRowHelper.asRow(row));
                RSGridSel res0 = RSGridSel.create(contPtrGridParent, gridPtr1, gridPtr2);
                res = res0;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        /// <summary>
        /// Compares only the row indexes; columns are not checked, so any selection inside one row
        /// counts.
        /// </summary>
        public static bool isTableRowSelected(RSTableSel sel)
        {
            int selBegin = sel.getBegin().getRow();
            int selEnd = sel.getEnd().getRow();
            return selEnd == selBegin;
        }

        /// <summary>
        /// True when the rectangle runs from cell (0, 0) to the last row and column. For a table
        /// with 3 rows and 4 columns the end must be row 2, column 3.
        /// </summary>
        public static bool isTableSelectedCompletly(RSTable table, RSTableSelPtrs rect)
        {
            int selBeginCol = rect.getBegin().getCol();
            int selEndCol = rect.getEnd().getCol();
            int selBeginRow = rect.getBegin().getRow();
            int selEndRow = rect.getEnd().getRow();
            return selBeginCol == 0 && selBeginRow == 0 && selEndCol == table.getCols().size() - 1 && selEndRow == table.getRows().size() - 1;
        }

        /// <summary>
        /// Both column bounds must reach the grid's ends, 0 and columns.size() - 1.
        /// </summary>
        public static bool isAllGridColumnsInSelection(RSGrid grid, RSGridSel sel)
        {
            return sel.getBegin().getCol() == 0 && sel.getEnd().getCol() == grid.getColumns().size() - 1;
        }

        /// <summary>
        /// Columns are checked first; only when all are covered must the row parts match the grid's
        /// first and last parts.
        /// </summary>
        public static bool isGridSelectedCompletly(RSGrid grid, RSGridSel sel)
        {
            bool ret;
            if (!isAllGridColumnsInSelection(grid, sel))
                ret = false;
            else
                ret = checkGridRowsSelCompleteness(grid, sel.getBegin().getRow(), sel.getEnd().getRow());
            return ret;
        }

        /// <summary>
        /// Recomputes the grid's first and last row parts with the precedence of
        /// createPtrToBeginOfGrid and createPtrToEndOfGrid and compares the selection's ends with
        /// GridRowHelper.isEqual. For a grid with a page header and a normal footer but no normal
        /// header, a complete selection runs from page header to footer.
        /// </summary>
        public static bool checkGridRowsSelCompleteness(RSGrid grid, RSIterRow selBegin, RSIterRow selEnd)
        {
            RSIterRow gridBegin;
            if (grid.tryGetNormalHeader() != null)
                gridBegin = RSIterRow.createHeader();
            else if (grid.tryGetPageHeader() != null)
                gridBegin = RSIterRow.createPageHeader();
            else
                gridBegin = RSIterRow.createDetail();
            RSIterRow gridEnd;
            if (grid.tryGetNormalFooter() != null)
                gridEnd = RSIterRow.createFooter();
            else if (grid.tryGetPageFooter() != null)
                gridEnd = RSIterRow.createPageFooter();
            else
                gridEnd = RSIterRow.createDetail();
            bool ret;
            if (!GridRowHelper.isEqual(selBegin, gridBegin))
                ret = false;
            else if (!GridRowHelper.isEqual(selEnd, gridEnd))
                ret = false;
            else
                ret = true;
            return ret;
        }

        /// <summary>
        /// The table pointer's position indexes the elements of content, so content must be the
        /// container the selection refers to. A paragraph, grid, page break or chart at that index
        /// raises wrongData; an unknown element kind raises inconsistentSchema.
        /// </summary>
        public static RSTable getTableFromSel(RSContent content, RSTableSel sel)
        {
            RSContentElem item = content.getElems().get(sel.getTablePtr().getPos());
            RSTable table;
            if (item.isTable())
                table = item.asTable();
            else if (item.isPar() || item.isGrid() || item.isPageBr() || item.isChart())
                throw ManipErrors.wrongData();
            else
                throw ManipErrors.inconsistentSchema();
            return table;
        }

        /// <summary>
        /// Grid counterpart of getTableFromSel with the same split between wrongData and
        /// inconsistentSchema.
        /// </summary>
        public static RSGrid getGridFromSel(RSContent content, RSGridSel sel)
        {
            RSContentElem item = content.getElems().get(sel.getGridPtr().getPos());
            RSGrid grid;
            if (item.isGrid())
                grid = item.asGrid();
            else if (item.isTable() || item.isPar() || item.isPageBr() || item.isChart())
                throw ManipErrors.wrongData();
            else
                throw ManipErrors.inconsistentSchema();
            return grid;
        }

        /// <summary>
        /// Replaces the container path of a selection and returns a selection of the same kind: the
        /// caret's prefix, the content of a grid or table pointer, or a normal selection's context.
        /// Any other kind raises inconsistentSchema.
        /// </summary>
        public static RSSel setContext(RSSel sel, RSReportContPtr context)
        {
            RSSel res;
            if (sel.isCaret())
                res = RSSel.createCaret(sel.asCaret().setPrefix(context));
            else if (sel.isGrid())
            {
                RSGridSel gridSel = sel.asGrid();
                RSContentElemPtr gridPtr = gridSel.getGridPtr();
                gridPtr = gridPtr.setContent(context);
                res = RSSel.createGrid(gridSel.setGridPtr(gridPtr));
            }
            else if (sel.isNormal())
            {
                RSNormalSel normalSel = sel.asNormal();
                res = RSSel.createNormal(normalSel.setContext(context));
            }
            else if (sel.isTable())
            {
                RSTableSel tableSel = sel.asTable();
                RSContentElemPtr tablePtr = tableSel.getTablePtr();
                tablePtr = tablePtr.setContent(context);
                res = RSSel.createTable(tableSel.setTablePtr(tablePtr));
            }
            else
                throw ManipErrors.inconsistentSchema();
            return res;
        }

        /// <summary>
        /// Moves a selection to another index within its container. Grid and table selections
        /// change their element pointer, and a caret is returned unchanged. A normal selection
        /// shifts both ends by the same offset to keep its span: begin 3 and end 5 moved to 7 give
        /// begin 7 and end 9.
        /// </summary>
        public static RSSel setPos(RSSel sel, int pos)
        {
            RSSel res;
            if (sel.isGrid())
            {
                RSGridSel gridSel = sel.asGrid();
                RSContentElemPtr gridPtr = gridSel.getGridPtr();
                res = RSSel.createGrid(gridSel.setGridPtr(gridPtr.setPos(pos)));
            }
            else if (sel.isNormal())
            {
                RSNormalSel normalSel = sel.asNormal();
                RSSelPtr beg = normalSel.getBegin();
                RSSelPtr end = normalSel.getEnd();
                // diff holds the old begin position, so pos - diff is the shift applied to end.
                int diff = beg.getPos();
                beg = beg.setPos(pos);
                end = end.setPos(end.getPos() + (pos - diff));
                normalSel = normalSel.setBegin(beg).setEnd(end);
                res = RSSel.createNormal(normalSel);
            }
            else if (sel.isCaret())
            {
                res = sel;
            }
            else if (sel.isTable())
            {
                RSTableSel tableSel = sel.asTable();
                RSContentElemPtr tablePtr = tableSel.getTablePtr();
                tablePtr = tablePtr.setPos(pos);
                res = RSSel.createTable(tableSel.setTablePtr(tablePtr));
            }
            else
            {
                throw Err.errM(sel);
            }
            return res;
        }

        /// <summary>
        /// Gives newSel a context built from its own and curSel's: updatePtrKind merges the header
        /// or footer pointer, updatePtr then merges the edge path, and setContext puts the result
        /// into a selection of newSel's kind.
        /// </summary>
        public static RSSel updateSelContext(RSSel newSel, RSSel curSel)
        {
            RSReportContPtr newContext = SelHelper.getContext(newSel);
            RSReportContPtr curContext = SelHelper.getContext(curSel);
            newContext = updatePtrKind(newContext, curContext);
            newContext = updatePtr(newContext, curContext);
            return SelHelper.setContext(newSel, newContext);
        }

        /// <summary>
        /// Walks both paths from the outermost edge, index 0, up to the shorter length. Each pair
        /// goes through tryUpdateEdge, and the first pair that does not match stops the walk,
        /// leaving that edge and all deeper ones as in the new path. With a new path of 3 edges and
        /// a current one of 2, at most edges 0 and 1 are updated.
        /// </summary>
        private static RSReportContPtr updatePtr(RSReportContPtr newContext, RSReportContPtr curContext)
        {
            RSContentPtr newContexts = newContext.getPtr();
            RSContentPtr curContexts = curContext.getPtr();
            int newLen = newContexts.size();
            int curLen = curContexts.size();
            for (int i = 0; i < newLen && i < curLen; i++)
            {
                RSContentEdge updatedEdge = tryUpdateEdge(newContexts.get(i), curContexts.get(i));
                // Once the paths diverge, deeper edges no longer describe the same place, so none
                // of them are merged.
                if (updatedEdge == null)
                    break;
                newContexts = newContexts.put(i, updatedEdge);
            }
            return newContext.setPtr(newContexts);
        }

        /// <summary>
        /// Returns null when the two edges differ in position or kind, which makes updatePtr stop.
        /// Table edges must be equal as a whole and are then kept. A grid edge on both sides keeps
        /// the new edge's column and row part but takes the row number from the current edge; a
        /// grid edge facing a table edge gives null. Any other kind raises Err.errM.
        /// </summary>
        private static RSContentEdge tryUpdateEdge(RSContentEdge newEdge, RSContentEdge curEdge)
        {
            RSContentEdge res;
            if (newEdge.getPos() != curEdge.getPos())
            {
                res = null;
            }
            else
            {
                RSContentElemEdge editEdge = newEdge.getElemEdge();
                RSContentElemEdge origEdge = curEdge.getElemEdge();
                if (editEdge.isTable())
                {
                    if (!editEdge.eq(origEdge))
                    {
                        return null;
                    }
                }
                else if (editEdge.isGrid())
                {
                    RSGridEdge editGridEdge = editEdge.asGrid();
                    if (origEdge.isTable())
                    {
                        return null;
                    }
                    else if (origEdge.isGrid())
                    {
                        // Only the row number changes; the rest of the new grid edge is kept.
                        editEdge = RSContentElemEdge.createGrid(SelHelper.updateGridEgde(editGridEdge, origEdge.asGrid()));
                        newEdge = newEdge.setElemEdge(editEdge);
                    }
                    else
                    {
                        throw Err.errM(origEdge);
                    }
                }
                else
                {
                    throw Err.errM(editEdge);
                }
                res = newEdge;
            }
            return res;
        }

        /// <summary>
        /// Keeps the row part kind of the new edge and copies only the row number from the current
        /// one: a new detail row 2 with a current header row 5 gives detail row 5.
        /// </summary>
        private static RSGridEdge updateGridEgde(RSGridEdge newGridEdge, RSGridEdge curGridEdge)
        {
            RSIterEdge iterEdge = newGridEdge.getRow();
            RSIterEdge currIterEdge = curGridEdge.getRow();
            int currRow = SelHelper.getRow(currIterEdge);
            iterEdge = SelHelper.setRow(iterEdge, currRow);
            return newGridEdge.setRow(iterEdge);
        }

        /// <summary>
        /// Rebuilds an edge of the same row part kind with the given row number; an unknown kind
        /// raises Err.errM.
        /// </summary>
        private static RSIterEdge setRow(RSIterEdge iterEdge, int curRow)
        {
            RSIterEdge res;
            if (iterEdge.isDetail())
                res = RSIterEdge.createDetail(curRow);
            else if (iterEdge.isHeader())
                res = RSIterEdge.createHeader(curRow);
            else if (iterEdge.isFooter())
                res = RSIterEdge.createFooter(curRow);
            else if (iterEdge.isPageHeader())
                res = RSIterEdge.createPageHeader(curRow);
            else if (iterEdge.isPageFooter())
                res = RSIterEdge.createPageFooter(curRow);
            else
                throw Err.errM(iterEdge);
            return res;
        }

        /// <summary>
        /// Reads the row number whatever the row part kind; an unknown kind raises Err.errM.
        /// </summary>
        private static int getRow(RSIterEdge iterEdge)
        {
            int res;
            if (iterEdge.isDetail())
                res = iterEdge.asDetail();
            else if (iterEdge.isHeader())
                res = iterEdge.asHeader();
            else if (iterEdge.isFooter())
                res = iterEdge.asFooter();
            else if (iterEdge.isPageHeader())
                res = iterEdge.asPageHeader();
            else if (iterEdge.isPageFooter())
                res = iterEdge.asPageFooter();
            else
                throw Err.errM(iterEdge);
            return res;
        }

        /// <summary>
        /// The kind read from curContext decides: main content leaves newContext's kind unchanged,
        /// while a current header or footer passes its headers pointer to updateHeaderFooter to
        /// merge into newContext's kind. Any other kind raises Err.errM.
        /// </summary>
        private static RSReportContPtr updatePtrKind(RSReportContPtr newContext, RSReportContPtr curContext)
        {
            ReportElemPtr editPtrKind = curContext.getKind();
            ReportElemPtr origPtrKind = newContext.getKind();
            if (editPtrKind.isMainContent())
            {
            }
            else if (editPtrKind.isFooter())
            {
                HeadersPtr footer = editPtrKind.asFooter();
                origPtrKind = SelHelper.updateHeaderFooter(origPtrKind, footer);
            }
            else if (editPtrKind.isHeader())
            {
                HeadersPtr header = editPtrKind.asHeader();
                origPtrKind = SelHelper.updateHeaderFooter(origPtrKind, header);
            }
            else
            {
                throw Err.errM(editPtrKind);
            }
            return newContext.setKind(origPtrKind);
        }

        /// <summary>
        /// Leaves a main-content kind unchanged; a header or footer kind stays header or footer and
        /// gets its headers pointer from updateHeaderPtr. Since only the headers pointers are
        /// compared, a current footer pointer can be merged into a new header kind.
        /// </summary>
        private static ReportElemPtr updateHeaderFooter(ReportElemPtr newPtrKind, HeadersPtr curHeaderPtr)
        {
            ReportElemPtr res;
            if (newPtrKind.isMainContent())
            {
                res = newPtrKind;
            }
            else if (newPtrKind.isFooter())
            {
                HeadersPtr header = newPtrKind.asFooter();
                header = updateHeaderPtr(header, curHeaderPtr);
                res = ReportElemPtr.createFooter(header);
            }
            else if (newPtrKind.isHeader())
            {
                HeadersPtr header = newPtrKind.asHeader();
                header = updateHeaderPtr(header, curHeaderPtr);
                res = ReportElemPtr.createHeader(header);
            }
            else
            {
                throw Err.errM(newPtrKind);
            }
            return res;
        }

        /// <summary>
        /// Takes the current pointer only when both are normal; when either is a first-page or
        /// last-page pointer the new one is kept. Any other variant raises Err.errM.
        /// </summary>
        private static HeadersPtr updateHeaderPtr(HeadersPtr newHeaderPtr, HeadersPtr curHeaderPtr)
        {
            HeadersPtr headerPtr;
            if (newHeaderPtr.isNormal())
            {
                if (curHeaderPtr.isNormal())
                {
                    headerPtr = curHeaderPtr;
                }
                else if (curHeaderPtr.isFirstPage() || curHeaderPtr.isLastPage())
                {
                    headerPtr = newHeaderPtr;
                }
                else
                {
                    throw Err.errM(curHeaderPtr);
                }
            }
            else if (newHeaderPtr.isFirstPage() || newHeaderPtr.isLastPage())
            {
                headerPtr = newHeaderPtr;
            }
            else
            {
                throw Err.errM(newHeaderPtr);
            }
            return headerPtr;
        }
    }
}
