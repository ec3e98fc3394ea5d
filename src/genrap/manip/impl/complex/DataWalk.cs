/*
 * Builds a data pointer for an expression in a report schema by walking the schema along the
 * expression's address. The walk first follows the content path from the report root, edge by edge
 * through grid rows and table cells, and then resolves the element inside the reached content to a
 * list of data ids. Along the way it appends array steps for each grid detail row, chart or grid
 * reached. It also remembers the grid whose page header or footer was entered, so that a folio-sum
 * expression gets an extra array step for that grid. A path that runs into a paragraph, chart,
 * page break or a mismatched grid/table branch yields null. Kinds that match no case throw an
 * inconsistent-schema error.
 */
using System;

using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.types;
using genrap.manip.intf.types;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.complex
{
    /// <summary>
    /// Holds the state of one walk, so each lookup goes through a fresh instance from
    /// tryGetDataPtr.
    /// </summary>
    public class DataWalk
    {
        //
        // Private:
        //
        private DataPtr dataPtr;
        /// <summary>
        /// Ident of the grid whose page header or page footer the content walk last entered; a
        /// later detail row resets it to null.
        /// </summary>
        private String folioIdOrNull;

        /// <summary>
        /// Only tryGetDataPtr creates instances, so every walk starts from an empty pointer with no
        /// folio grid.
        /// </summary>
        private DataWalk()
        {
            this.dataPtr = DataPtr.EMPTY;
            this.folioIdOrNull = null;
        }

        //
        // Static:
        //

        public static DataPtr tryGetDataPtr(ReportSchema report, RSExprPtr exprPtr)
        {
            // A new instance per call keeps the pointer and folio state of one lookup out of any
            // other.
            DataWalk walk = new DataWalk();
            DataPtr res = walk.tryWalk(report, exprPtr);

            return res;
        }

        //
        // Methods:
        //
        private DataPtr tryWalk(ReportSchema report, RSExprPtr exprPtr) {
            { // code
                    // The content walk runs first because it appends the grid detail-row array
                    // steps and sets the folio grid that the steps below rely on.
                    RSContent content = this.tryWalk(report, exprPtr.getContentPtr());
                    if (content == null) {
                        return null;
                    }
                    // This call may also append an array step, for a chart or a grid element,
                    // before the ids come back.
                    ElemPtrIds exprIds = this.tryGetExprIds(content, exprPtr.getElemPtr());
                    if (exprIds == null) {
                        return null;
                    }
                    // The folio flag is set only for a folio-sum local expression. Its array step
                    // uses index 0 and comes after any chart or grid step, but before the element
                    // ids.
                    if (exprIds.getFolio()) {
                        String folioIdOrNull_1 = this.folioIdOrNull;
                        // When no page header or footer was entered, or a detail row came after
                        // it, no folio step is added.
                        if (folioIdOrNull_1 != null) {
                            this.addArrPtr(0, folioIdOrNull_1);
                        }
                    }
                    // The ids become the final element step; an empty id list leaves the pointer
                    // unchanged.
                    DataPtr dataPtr_1 = this.addElemPtr(exprIds.getIds());

                    return dataPtr_1;
            }
        }

        /// <summary>
        /// Appends an element step only when there is at least one id, and returns the current
        /// pointer in both cases. For example, a grid element yields empty ids, so the result ends
        /// with the grid's array step.
        /// </summary>
        private DataPtr addElemPtr(DataPtrIds ids) {
            { // code

                    if (ids.size() > 0) {
                        this.dataPtr = this.dataPtr.add(DataPtrKind.createElm(ids));
                    }
                    DataPtr dataPtr_1 = this.dataPtr;

                    return dataPtr_1;
            }
        }

        /// <summary>
        /// Appends an array step with the given index and ident. Chart, grid and folio steps use
        /// index 0; detail rows pass their own row index.
        /// </summary>
        private DataPtr addArrPtr(int ix, String ident) {
            { // code

                    this.dataPtr = this.dataPtr.add(DataPtrKind.mkArr(ix, ident));

                    return this.dataPtr;
            }
        }

        /// <summary>
        /// Resolves the expression either inside a positioned element of the content or on the
        /// content itself, through its modifiers or links.
        /// </summary>
        private ElemPtrIds tryGetExprIds(RSContent content, RSExprElemPtr elemPtr)
        {
            { // code
                    if (elemPtr.isRegularElem()) {
                        RSRegularElemPtr regularElemPtr = elemPtr.asRegularElem();
                        return this.tryGetExprIds(content.getElems().get(regularElemPtr.getPos()), regularElemPtr.getElemBody());
                    } else if (elemPtr.isContent()) {
                        return this.tryGetExprIds(content, elemPtr.asContent());
                    } else {
                        throw ManipErrors.inconsistentSchema();
                    }
            }
        }

        /// <summary>
        /// The element kind and the pointer-body kind must agree. A known but different pair yields
        /// null, and an unknown kind throws.
        /// </summary>
        private ElemPtrIds tryGetExprIds(RSContentElem elem, RSRegularElemPtrBody elemBody)
        {
            ElemPtrIds elemPtrIds;
            { // code
                    if (elem.isPar()) {
                        if (elemBody.isPar()) {
                            elemPtrIds = this.tryGetExprIds(elem.asPar(), elemBody.asPar());
                        } else if (elemBody.isChart() || elemBody.isGrid()) {
                            return null;
                        } else {
                            throw ManipErrors.inconsistentSchema();
                        }
                    } else if (elem.isChart()) {
                        if (elemBody.isChart()) {
                            elemPtrIds = this.getExprIds(elem.asChart(), elemBody.asChart());
                        } else if (elemBody.isPar() || elemBody.isGrid()) {
                            return null;
                        } else {
                            throw ManipErrors.inconsistentSchema();
                        }
                    } else if (elem.isGrid()) {
                        if (elemBody.isGrid()) {
                            // A pointer to the grid itself gives only the grid's array step, with
                            // no ids and no folio flag.
                            this.addArrPtr(0, elem.asGrid().getBaseRef().getIdent());
                            elemPtrIds = ElemPtrIds.create(false, DataPtrIds.EMPTY);
                        } else if (elemBody.isChart() || elemBody.isPar()) {
                            return null;
                        } else {
                            throw ManipErrors.inconsistentSchema();
                        }
                    } else if (elem.isTable() || elem.isPageBr()) {
                        return null;
                    } else {
                        throw ManipErrors.inconsistentSchema();
                    }
                    return elemPtrIds;
            }
        }

        /// <summary>
        /// The chart's array step is appended before the pointer kind is checked, so it is already
        /// in the pointer even if an unknown kind then throws.
        /// </summary>
        private ElemPtrIds getExprIds(RSChart chart, ChartExprPtr ptr)
        {
            // code - sided effects:
            this.addArrPtr(0, chart.getBaseRef().getIdent());

            ElemPtrIds elemPtrIds;
            // The chart's main expression gets no element ids, so the pointer ends at the chart's
            // array step.
            if (ptr.isMain())
                elemPtrIds = ElemPtrIds.create(false, DataPtrIds.EMPTY);
            else if (ptr.isModifier())
            {
                GeneralExprPtr modifierPtr = ptr.asModifier();
                elemPtrIds = this.getExprIds(chart.getModifiers().get(modifierPtr.getIdx()).getExpr(), modifierPtr.getInnerExprPtr());
            }
            else if (ptr.isSeries())
            {
                GeneralExprPtr seriesPtr = ptr.asSeries();
                elemPtrIds = this.getExprIds(chart.getSeries().get(seriesPtr.getIdx()).getExpr().getExpr(), seriesPtr.getInnerExprPtr());
            }
            else if (ptr.isLabels())
                elemPtrIds = this.getExprIds(chart.getXLabels().getExpr(), ptr.asLabels());
            else
                throw ManipErrors.inconsistentSchema();
            return elemPtrIds;
        }

        private ElemPtrIds tryGetExprIds(RSPar par, GeneralExprPtr ptr)
        {
            // The paragraph part is picked by the pointer's index before its kind is checked.
            RSParElemKind elemKind = par.getElems().get(ptr.getIdx()).getKind();
            ElemPtrIds elemPtrIds;
            // code
            if (elemKind.isExpr())
            {
                elemPtrIds = this.getExprIds(elemKind.asExpr().getExpr(), ptr.getInnerExprPtr());
            }
            else if (elemKind.isBarcode())
            {
                elemPtrIds = this.getExprIds(elemKind.asBarcode().getExpr(), ptr.getInnerExprPtr());
            }
            else if (elemKind.isText() || elemKind.isBr() || elemKind.isHTab() || elemKind.isNbsp() || elemKind.isImage() || elemKind.isAnchor())
                return null;
            else
                throw ManipErrors.inconsistentSchema();
            return elemPtrIds;
        }

        private ElemPtrIds tryGetExprIds(RSContent content, ContentExprPtr ptr)
        {
            // code
            if (ptr.isModifier())
            {
                GeneralExprPtr modifierPtr = ptr.asModifier();
                return this.getExprIds(content.getContentModifiers().get(modifierPtr.getIdx()).getExpr(), modifierPtr.getInnerExprPtr());
            }
            else if (ptr.isLink())
            {
                LinkPtr linkPtr = ptr.asLink();
                // Links are resolved through their destination, whose kind must match the pointer
                // body's kind.
                return this.tryGetExprIds(content.getLinks().get(linkPtr.getIdx()).getLinkDest(), linkPtr.getBody());
            }
            else
                throw ManipErrors.inconsistentSchema();
        }

        private ElemPtrIds tryGetExprIds(RSContentLinkDest linkDest, LinkPtrBody body)
        {
            ElemPtrIds elemPtrIds;
            // code
            if (linkDest.isRepository())
            {
                if (body.isRepository())
                {
                    GeneralExprPtr paramPtr = body.asRepository();
                    // Repository links point at one of the destination's parameters, chosen by the
                    // pointer's index.
                    elemPtrIds = this.getExprIds(linkDest.asRepository().getParams().get(paramPtr.getIdx()), paramPtr.getInnerExprPtr());
                }
                else if (body.isExternal())
                    return null;
                else
                    throw ManipErrors.inconsistentSchema();
            }
            else if (linkDest.isExternal())
            {
                if (body.isRepository())
                    return null;
                else if (body.isExternal())
                    elemPtrIds = this.getExprIds(linkDest.asExternal(), body.asExternal());
                else
                    throw ManipErrors.inconsistentSchema();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
            return elemPtrIds;
        }
        /// <summary>
        /// An ident parameter gives just the parameter id. A value parameter is resolved like any
        /// other expression, under the parameter's id.
        /// </summary>
        private ElemPtrIds getExprIds(RSLinkParam param, InnerExprPtr innerExprPtr)
        {
            // code
            String id = param.getId();
            RSLinkParamExpr paramExpr = param.getExpr();
            if (paramExpr.isIdentExpr())
                return ElemPtrIds.create(false, DataPtrIds.EMPTY.add(id));
            else if (paramExpr.isValueExpr())
                return this.getExprIds(id, paramExpr.asValueExpr(), innerExprPtr);
            else
                throw ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Unwraps an expression into its id and kind for the shared resolver below.
        /// </summary>
        private ElemPtrIds getExprIds(Expr expr, InnerExprPtr innerExprPtr)
        {
            return this.getExprIds(expr.getId(), expr.getExpr(), innerExprPtr);
        }
        private ElemPtrIds getExprIds(String id, ExprKind exprKind, InnerExprPtr innerExprPtr)
        {
            ElemPtrIds elemPtrIds;
            // code
            if (exprKind.isGlobal() || exprKind.isError())
                elemPtrIds = ElemPtrIds.create(false, DataPtrIds.EMPTY.add(id));
            else if (exprKind.isLocal())
            {
                elemPtrIds = this.getExprIdsFromLocal(id, exprKind.asLocal(), innerExprPtr);
            }
            else
                throw ManipErrors.inconsistentSchema();
            return elemPtrIds;
        }

        /// <summary>
        /// Maps a local expression to ids and to the folio flag. Only a folio sum sets the flag.
        /// </summary>
        private ElemPtrIds getExprIdsFromLocal(String id, NewLocalExpr expr, InnerExprPtr innerExprPtr)
        {
            Boolean folio = false;
            DataPtrIds exprIds = DataPtrIds.EMPTY;
            // code

            if (expr.isFolioSum()) {
                folio = true;
                exprIds = exprIds.add(id);
            } else if (expr.isPageNr() || expr.isPagesCount() || expr.isRowNr() || expr.isRowsCount() || expr.isEvenRow() || expr.isOddRow()) {
                exprIds = exprIds.add(id);
            } else if (expr.isWordy()) {
                Wordy wordy = expr.asWordy();

                // For the main part of a wordy expression the ids are its own id followed by the
                // value, major and minor idents, in that order. For example, id w with parts v, M,
                // m gives [w, v, M, m].
                if (innerExprPtr.isMain()) {
                    exprIds = exprIds.add(id);
                    exprIds = exprIds.concat(DataWalk.getExprIdsFromWordy(wordy));
                } else if (innerExprPtr.isWordyValue()) {
                    // A pointer to one part of a wordy expression yields that part's ident alone,
                    // without the expression's own id.
                    exprIds = exprIds.add(wordy.getValue().getIdent());
                } else if (innerExprPtr.isWordyMinor()) {
                    exprIds = exprIds.add(wordy.getMinorText().getIdent());
                } else if (innerExprPtr.isWordyMajor()) {
                    exprIds = exprIds.add(wordy.getMajorText().getIdent());
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            } else {
                throw ManipErrors.inconsistentSchema();
            }

            return ElemPtrIds.create(folio, exprIds);
        }

        /// <summary>
        /// Starts at the root content chosen by the prefix kind and follows each edge in order. The
        /// first edge that leads nowhere ends the walk with null.
        /// </summary>
        private RSContent tryWalk(ReportSchema report, RSReportContPtr prefix)
        {
            // code
            RSContent current = ContentHelper.getContent(report, prefix.getKind());

            RSContentPtr ptr = prefix.getPtr();

            for (int i = 0; i < ptr.size(); ++i){
                RSContentEdge edge = ptr.get(i);
                current = this.tryWalkEdge(edge, current);
                if (current == null)
                    return null;
            }

            return current;
        }

        /// <summary>
        /// Lists the value, major and minor idents in that fixed order, which the main wordy case
        /// appends after the expression id.
        /// </summary>
        private static DataPtrIds getExprIdsFromWordy(Wordy wordy) {
            DataPtrIds dataPtrIds = DataPtrIds.EMPTY;

            dataPtrIds = dataPtrIds.add(wordy.getValue().getIdent());
            dataPtrIds = dataPtrIds.add(wordy.getMajorText().getIdent());
            dataPtrIds = dataPtrIds.add(wordy.getMinorText().getIdent());

            return dataPtrIds;
        }

        /// <summary>
        /// Steps from one content into the content of the element at the edge's position. Only a
        /// grid with a grid edge, or a table with a table edge, continues the walk.
        /// </summary>
        private RSContent tryWalkEdge(RSContentEdge edge, RSContent content)
        {
            // code
            int elemPos = edge.getPos();
            RSContentElemEdge elemEdge = edge.getElemEdge();
            RSContentElem elem = content.getElems().get(elemPos);
            if (elem.isGrid())
            {
                RSGrid grid = elem.asGrid();
                if (elemEdge.isGrid())
                {
                    RSGridEdge gridEdge = elemEdge.asGrid();
                    return this.walkEdge(gridEdge, grid);
                }
                else if (elemEdge.isTable())
                    return null;
                else
                    throw ManipErrors.inconsistentSchema();
            }
            else if (elem.isPar())
                return null;
            else if (elem.isTable())
            {
                if (elemEdge.isTable())
                {
                    RSTable table = elem.asTable();
                    RSTableEdge tableEdge = elemEdge.asTable();

                    // The cell is found by the edge's row and then its column, and the walk
                    // continues inside that cell's content.
                    RSCell cell = TableCellHelper.asCell(table.getRows().get(tableEdge.getRow()).getCells().get(tableEdge.getCol())).getCell();

                    return cell.getContent();
                }
                else if (elemEdge.isGrid())
                    return null;
                else
                    throw ManipErrors.inconsistentSchema();
            }
            else if (elem.isPageBr())
                return null;
            else if (elem.isChart())
                return null;
            else
                throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Chooses the grid content for the edge's row kind and column. Only detail rows add an
        /// array step, and page headers and footers record the folio grid.
        /// </summary>
        private RSContent walkEdge(RSGridEdge gridEdge, RSGrid grid)
        {
            // code
            RSIterEdge iterEdge = gridEdge.getRow();
            if (iterEdge.isDetail())
            {
                // Inside a detail row the folio grid no longer applies, so an outer page header or
                // footer stops affecting the pointer.
                this.folioIdOrNull = null;
                // The detail index from the edge becomes the array index, which places the row in
                // the grid's data.
                this.addArrPtr(iterEdge.asDetail(), grid.getBaseRef().getIdent());
                return grid.getColumns().get(gridEdge.getCol()).getDetail().getContent();
            }
            else if (iterEdge.isFooter()) {
                // Normal headers and footers add no array step and leave the folio grid as it was.
                RSGridHeader normalFooter = grid.tryGetNormalFooter();
                ManipErrors.errN(normalFooter);
                return normalFooter.getCells().get(gridEdge.getCol()).getContent();
            } else if (iterEdge.isHeader()) {
                RSGridHeader normalHeader = grid.tryGetNormalHeader();
                ManipErrors.errN(normalHeader);
                return normalHeader.getCells().get(gridEdge.getCol()).getContent();
            } else if (iterEdge.isPageFooter()) {
                // The folio grid is recorded before the footer is fetched, so a later folio-sum
                // expression in this content gets an array step at index 0 for this grid.
                this.folioIdOrNull = grid.getBaseRef().getIdent();
                RSGridPageHeader pageFooter = grid.tryGetPageFooter();
                ManipErrors.errN(pageFooter);
                return pageFooter.getHeader().getCells().get(gridEdge.getCol()).getContent();
            } else if (iterEdge.isPageHeader()) {
                this.folioIdOrNull = grid.getBaseRef().getIdent();
                RSGridPageHeader pageHeader = grid.tryGetPageHeader();
                ManipErrors.errN(pageHeader);
                return pageHeader.getHeader().getCells().get(gridEdge.getCol()).getContent();
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }
    }
}
