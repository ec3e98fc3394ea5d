/*
 * Pastes the clipboard's content into a grid inside a report schema, at a place that is a vertical
 * line, a horizontal line or a cross of the grid. The public entry method finds the destination
 * grid, then branches on what the clipboard holds. A single grid may be merged in as columns, and
 * a single table is copied row by row, using at most two rows. Everything else is pasted as one
 * block of content. Each path builds a ContentManip and GridManip over the content that holds the
 * grid, writes the grid back, and chains the manipulation shapes. getResult then stores the
 * content in the report and puts the caret into the target cell.
 */
namespace genrap.manip.impl.complex.paste {
    public class GridPaste {
        /// <summary>
        /// Entry point. An empty clipboard gives an empty result. If the element at the place's
        /// grid pointer is not a grid, wrongData is thrown. Otherwise the work goes to pasteElem or
        /// to the general content paste, and doRemap decides whether the clipboard data is first
        /// mapped through the remapper against the schema.
        /// </summary>
        public static genrap.manip.impl.types.NewManipResult pasteContent(
            genrap.odl.intf.types.erschema.ERSchema schema, 
            genrap.reportschema.clipboard.ContentClipboardExt clipboard, 
            genrap.reportschema.SelectedRemapperArray remapper, 
            genrap.reportschema.document.ReportSchema report, 
            genrap.reportschema.selAndPtrs.RSGridPlace place, 
            bool doRemap)
        {
            genrap.reportschema.document.RSContent sContent = clipboard.getContent();
            // This check runs before the destination is looked up, so an empty clipboard never
            // throws wrongData, even if the place does not point at a grid.
            if (sContent.getElems().size() == 0) {
                return genrap.manip.impl.helpers.ResultHelper.createEmpty(report);
            }
            // first look for grid in content
            genrap.reportschema.document.RSContent dContent = 
                genrap.manip.impl.structmanip.ReportManip.getContent(
                    report, place.getGridPtr().getContent());
            // The grid pointer names the containing content and the index of the element in it.
            // That element must be a grid for any paste to go ahead.
            int pos = place.getGridPtr().getPos();
            genrap.reportschema.document.RSContentElem ce = dContent.getElems().get(pos);
            genrap.reportschema.document.RSGrid dGrid = tryGetGrid(ce);
            if (dGrid == null) {
                throw genrap.manip.impl.err.ManipErrors.wrongData();
            }
            int pasteCe = sContent.getElems().size();
            // Only a clipboard with exactly one element is handled by its kind. With two or more
            // elements the whole clipboard is pasted as content, even if it holds grids or tables.
            if (pasteCe == 1) {
                return pasteElem(sContent.getElems().get(0), dGrid, place, clipboard, remapper, report, schema, doRemap);
            } else {
                return pasteContent(dGrid, place, clipboard, remapper, report, schema, doRemap);
            }
        }
        /// <summary>
        /// General content paste. It optionally remaps the clipboard, then wraps the destination
        /// grid and its unchanged containing content in a GridManipResult with an EMPTY shape, so
        /// later shapes can be concatenated onto it. The clipboard title, which may be null, goes
        /// to the place-kind dispatcher.
        /// </summary>
        private static genrap.manip.impl.types.NewManipResult pasteContent(
            genrap.reportschema.document.RSGrid destGrid, 
            genrap.reportschema.selAndPtrs.RSGridPlace place, 
            genrap.reportschema.clipboard.ContentClipboardExt clipboard, 
            genrap.reportschema.SelectedRemapperArray remapper, 
            genrap.reportschema.document.ReportSchema report, 
            genrap.odl.intf.types.erschema.ERSchema schema, 
            bool doRemap)
        {
            genrap.reportschema.document.RSContent pasteContent = clipboard.getContent();
            if (doRemap) {
                // The null base identifier means the content is not mapped against the grid's base
                // reference, unlike the grid-as-columns path in pasteGrid.
                pasteContent = genrap.manip.impl.data.DataMapper.mapClipboardContent(schema,
                    clipboard.getContent(), remapper, report, place.getGridPtr().getContent(), 
                    true, null);
            }
            genrap.reportschema.selAndPtrs.RSReportContPtr ptrToOurContent = place.getGridPtr().getContent();
            genrap.reportschema.document.RSContent content = 
                genrap.manip.impl.structmanip.ReportManip.getContent(report, ptrToOurContent);
            genrap.manip.impl.types.GridManipResult result = 
                genrap.manip.impl.types.GridManipResult.create(destGrid, content, genrap.manip.impl.types.ManipShape.EMPTY);
            return GridPaste.pasteContent(result, destGrid, pasteContent, report, place, clipboard.tryGetTitle());
        }
        /// <summary>
        /// Dispatches on the place kind and threads the GridManipResult through the chosen step. It
        /// then finishes with getResult, using the original column and row of the place for the
        /// caret. A place kind other than the three grid kinds throws inconsistentSchema.
        /// </summary>
        private static genrap.manip.impl.types.NewManipResult pasteContent(
            genrap.manip.impl.types.GridManipResult result, 
            genrap.reportschema.document.RSGrid grid, 
            genrap.reportschema.document.RSContent pasteContent, 
            genrap.reportschema.document.ReportSchema report, 
            genrap.reportschema.selAndPtrs.RSGridPlace place, 
            string titleOrNull)
        {
            genrap.reportschema.selAndPtrs.RSReportContPtr ptrToOurContent = place.getGridPtr().getContent();
            int pos = place.getGridPtr().getPos();
            int col = place.getCol();
            genrap.reportschema.selAndPtrs.RSGridPlaceKind kind = place.getKind();
            if (kind.isGridVLine()) {
                // A vertical line is a position between columns, so the step used here calls
                // GridManip.pasteContent instead of replacing an existing cell.
                result = pasteContentInVL(result, pasteContent, report, place, titleOrNull, ptrToOurContent, pos);
            } else if (kind.isGridCross()) {
                result = pasteContentInCross(result, pasteContent, place, ptrToOurContent, pos);
            } else if (kind.isGridHLine()) {
                // On a horizontal line the target row may first be switched (see updateRow). That
                // row is made visible with showHeader, and the changed grid is written into the
                // content at pos. This happens before the cross paste, because pasteContentInCross
                // builds its GridManip from the content.
                genrap.reportschema.selAndPtrs.RSIterEdge row = place.getRow();
                // With one row, a page header or page footer becomes the normal header or footer
                // when the grid has none; other rows stay as they are.
                row = updateRow(row, grid, 1); // default one row when pasting content
                grid = genrap.manip.impl.complex.headers.GridHeadersManipFunc.showHeader(
                    grid, row, ptrToOurContent, report, true);
                genrap.reportschema.document.RSContentElems elems = result.getContent().getElems().put(pos, genrap.reportschema.document.RSContentElem.createGrid(grid));
                genrap.reportschema.document.RSContent c = result.getContent().setElems(elems);
                // The paste then goes into column 0 of the chosen row as a cross replacement. The
                // caret, however, is built from the original col and row of the place.
                result = pasteContentInCross(result.setContent(c), pasteContent, place.setCol(0).setRow(row), ptrToOurContent, pos);
            } else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            return getResult(result.getGrid(), report, result.getContent(), result.getShape(), col, ptrToOurContent, pos, place.getRow());
        }
        /// <summary>
        /// Replaces the cell at the place's column and row with the pasted content. A fresh
        /// ContentManip is made over the content carried in result, so earlier steps on this result
        /// are kept. The returned shape is the incoming shape followed by this manip's shape.
        /// </summary>
        private static genrap.manip.impl.types.GridManipResult pasteContentInCross(
            genrap.manip.impl.types.GridManipResult result, 
            genrap.reportschema.document.RSContent pasteContent, 
            genrap.reportschema.selAndPtrs.RSGridPlace place, 
            genrap.reportschema.selAndPtrs.RSReportContPtr context, 
            int pos)
        {
            // we should use current ContentManip otherwise we will lose it's result
            genrap.manip.impl.structmanip.ContentManip manip = new genrap.manip.impl.structmanip.ContentManip(result.getContent(), context);
            genrap.manip.impl.structmanip.GridManip localGridManip = manip.getGridManip(pos);
            localGridManip.replaceContent(place.getCol(), place.getRow(), pasteContent);
            // updateGrid writes the changed GridManip back into the ContentManip. Without it,
            // manip.getResult() would not contain the pasted cell.
            manip.updateGrid(localGridManip);
            genrap.manip.impl.types.GridManipResult ret = genrap.manip.impl.types.GridManipResult.create
                    (localGridManip.getResult(), manip.getResult(), result.getShape().concat(manip.getShape()));
            return ret;
        }
        /// <summary>
        /// Chooses the vertical-line variant by the row of the place. Detail rows also get a column
        /// title, while header, footer, page header and page footer rows get only the pasted
        /// content. Any other row throws inconsistentSchema.
        /// </summary>
        private static genrap.manip.impl.types.GridManipResult pasteContentInVL(
            genrap.manip.impl.types.GridManipResult result, 
            genrap.reportschema.document.RSContent pasteContent, 
            genrap.reportschema.document.ReportSchema report, 
            genrap.reportschema.selAndPtrs.RSGridPlace place, 
            string titleOrNull, 
            genrap.reportschema.selAndPtrs.RSReportContPtr context, 
            int pos)
        {
            genrap.reportschema.selAndPtrs.RSIterEdge row = place.getRow();
            if (row.isDetail()) {
                return pasteContentInVLDetail(result, pasteContent, report, place, titleOrNull, context, pos);
            } else if (row.isHeader() || row.isFooter() || row.isPageHeader() || row.isPageFooter()) {
                return pasteContentInVL(result, pasteContent, report, place, context, pos);
            } else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Pastes into the detail row at the column, whatever detail index the place holds, because
        /// createDetail(0) is always used. If the grid has a normal header, its cell in the same
        /// column is then filled with a paragraph made from the title or from the content.
        /// </summary>
        private static genrap.manip.impl.types.GridManipResult pasteContentInVLDetail(
            genrap.manip.impl.types.GridManipResult result, 
            genrap.reportschema.document.RSContent pasteContent, 
            genrap.reportschema.document.ReportSchema report, 
            genrap.reportschema.selAndPtrs.RSGridPlace place, 
            string titleOrNull, 
            genrap.reportschema.selAndPtrs.RSReportContPtr context, 
            int pos)
        {
            int col = place.getCol();

            genrap.manip.impl.structmanip.ContentManip manip = new genrap.manip.impl.structmanip.ContentManip(result.getContent(), context);
            genrap.manip.impl.structmanip.GridManip localGridManip = manip.getGridManip(pos);
            // The detail row is the target here even though the caret later uses the place's own
            // row.
            localGridManip.pasteContent(col, genrap.reportschema.selAndPtrs.RSIterEdge.createDetail(0), pasteContent);
            
            // The header is read from the GridManip after the paste, so its cells already include
            // the column created by the paste.
            genrap.reportschema.document.RSGridHeader h = localGridManip.getResult().tryGetNormalHeader();
            if (h != null) {
                genrap.reportschema.document.RSCells cells = h.getCells();
                genrap.reportschema.document.RSContentElem ce = null;
                // Without a clipboard title, the heading is derived from the pasted content. With
                // a title, that text is used. In both cases the helper may return null, and then
                // the header cell is left as it is.
                if (titleOrNull == null) {
                    ce = genrap.manip.impl.helpers.GridColNameHelper.tryCreateParRSContentElem(pasteContent, cells, place.getCol());
                } else {
                    ce = genrap.manip.impl.helpers.GridColNameHelper.tryCreateParRSContentElem(titleOrNull, cells, place.getCol());
                }
                if (ce!=null) {
                    // The header cell is replaced by a content holding just the new paragraph,
                    // with no modifiers and no links.
                    localGridManip.replaceContent(col, genrap.reportschema.selAndPtrs.RSIterEdge.createHeader(0), genrap.reportschema.document.RSContent.create(
                                        genrap.reportschema.document.RSContentModifierArray.EMPTY, 
                                        genrap.reportschema.document.RSContentLinks.EMPTY, 
                                        genrap.reportschema.document.RSContentElems.EMPTY.add(ce)));
                }
            }

            manip.updateGrid(localGridManip);

            genrap.manip.impl.types.GridManipResult ret = genrap.manip.impl.types.GridManipResult.create
                    (localGridManip.getResult(), manip.getResult(), result.getShape().concat(manip.getShape()));
            return ret;
        }
        /// <summary>
        /// Vertical-line paste into a header, footer, page header or page footer row. It uses the
        /// row of the place, unlike the detail variant, and adds no title.
        /// </summary>
        private static genrap.manip.impl.types.GridManipResult pasteContentInVL(
            genrap.manip.impl.types.GridManipResult result, 
            genrap.reportschema.document.RSContent pasteContent,
            genrap.reportschema.document.ReportSchema report, 
            genrap.reportschema.selAndPtrs.RSGridPlace place, 
            genrap.reportschema.selAndPtrs.RSReportContPtr context, 
            int pos)
        {
            int col = place.getCol();

            genrap.manip.impl.structmanip.ContentManip manip = new genrap.manip.impl.structmanip.ContentManip(result.getContent(), context);
            genrap.manip.impl.structmanip.GridManip localGridManip = manip.getGridManip(pos);
            // The pasted content is rebuilt from its elements only, so the clipboard's modifiers
            // and links are dropped for these rows.
            localGridManip.pasteContent(col, place.getRow(), 
                genrap.reportschema.document.RSContent.create(genrap.reportschema.document.RSContentModifierArray.EMPTY, 
                                                     genrap.reportschema.document.RSContentLinks.EMPTY, 
                                                     pasteContent.getElems()));
            manip.updateGrid(localGridManip);

            genrap.manip.impl.types.GridManipResult ret = genrap.manip.impl.types.GridManipResult.create
                    (localGridManip.getResult(), manip.getResult(), result.getShape().concat(manip.getShape()));
            return ret;
        }
        /// <summary>
        /// Branches on the kind of the single clipboard element. Paragraphs, page breaks and charts
        /// go to the general content paste. Tables are copied cell by cell, and grids may merge as
        /// columns. Any other kind throws inconsistentSchema.
        /// </summary>
        private static genrap.manip.impl.types.NewManipResult pasteElem(
            genrap.reportschema.document.RSContentElem sElem, 
            genrap.reportschema.document.RSGrid dGrid, 
            genrap.reportschema.selAndPtrs.RSGridPlace place, 
            genrap.reportschema.clipboard.ContentClipboardExt clipboard, 
            genrap.reportschema.SelectedRemapperArray remapper, 
            genrap.reportschema.document.ReportSchema report, 
            genrap.odl.intf.types.erschema.ERSchema schema, 
            bool doRemap)
        {
            if (sElem.isPar() || sElem.isPageBr() || sElem.isChart()) {
                return pasteContent(dGrid, place, clipboard, remapper, report, schema, doRemap);
            } else if (sElem.isTable()) {
                genrap.manip.impl.types.NewManipResult ntable = tryPasteTable(sElem.asTable(), dGrid, place, remapper, clipboard, report, schema, doRemap);
                // tryPasteTable returns null when a table row holds a covered cell. The whole
                // paste is then dropped and the report is returned unchanged as an empty result.
                if (ntable == null) {
                    return genrap.manip.impl.helpers.ResultHelper.createEmpty(report);
                } else {
                    return ntable;
                }
            } else if (sElem.isGrid()) {
                return pasteGrid(sElem.asGrid(), dGrid, place, remapper, clipboard, report, schema, doRemap);
            } else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Merges a clipboard grid into the destination grid when GridPasteChecker allows its
        /// content to become grid columns. Otherwise it falls back to the general content paste,
        /// which takes the grid as a single content element.
        /// </summary>
        private static genrap.manip.impl.types.NewManipResult pasteGrid(
            genrap.reportschema.document.RSGrid sGrid, 
            genrap.reportschema.document.RSGrid dGrid, 
            genrap.reportschema.selAndPtrs.RSGridPlace place, 
            genrap.reportschema.SelectedRemapperArray remapper, 
            genrap.reportschema.clipboard.ContentClipboardExt clipboard, 
            genrap.reportschema.document.ReportSchema report, 
            genrap.odl.intf.types.erschema.ERSchema schema, 
            bool doRemap)
        {
            string gridBaseIdent = null;
            bool canPasteGrid = genrap.manip.impl.data.GridPasteChecker.canInsertContentAsGridCols(schema, report, place, sGrid, dGrid, clipboard.getContext().getParams());
            if (canPasteGrid) {
                // The destination grid's base identifier is only used for the remapping below. It
                // lets DataMapper map the clipboard grid against the same base as the destination.
                gridBaseIdent = dGrid.getBaseRef().getIdent();
            } else {
                // do nothing so paste as content
                return pasteContent(dGrid, place, clipboard, remapper, report, schema, doRemap);
            }
            if (doRemap) {
                genrap.reportschema.document.RSContent c = genrap.manip.impl.data.DataMapper.mapClipboardContent
                    (schema, clipboard.getContent(), remapper, report, place.getGridPtr().getContent(), 
                        true, gridBaseIdent);
                // The whole clipboard is remapped, and its first element must still be a grid.
                // Otherwise wrongData is thrown. Without doRemap, the grid from the clipboard is
                // used as is.
                sGrid = tryGetGrid(c.getElems().get(0));
                if (sGrid == null) {
                    throw genrap.manip.impl.err.ManipErrors.wrongData();
                }
            }
            return pasteGrid(sGrid, dGrid, report, place);
        }
        /// <summary>
        /// Inserts the source grid into the destination. On vertical and horizontal lines this uses
        /// gridPaste at the column. On a cross, the source grid's sections are added first and the
        /// columns from the cell onward are expanded and replaced. Any other place kind throws
        /// inconsistentSchema.
        /// </summary>
        private static genrap.manip.impl.types.NewManipResult pasteGrid(
            genrap.reportschema.document.RSGrid sGrid, 
            genrap.reportschema.document.RSGrid dGrid, 
            genrap.reportschema.document.ReportSchema report, 
            genrap.reportschema.selAndPtrs.RSGridPlace place)
        {
            // The containing content is read again from the report, so this step starts from the
            // stored document, not from an earlier GridManipResult.
            genrap.reportschema.selAndPtrs.RSReportContPtr ptrToOurContent = place.getGridPtr().getContent();
            genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, ptrToOurContent);
            int pos = place.getGridPtr().getPos();
            int col = place.getCol();
            genrap.manip.impl.structmanip.ContentManip contentManip = new genrap.manip.impl.structmanip.ContentManip(content, ptrToOurContent);
            genrap.manip.impl.structmanip.GridManip gridManip = contentManip.getGridManip(pos);

            genrap.reportschema.selAndPtrs.RSGridPlaceKind kind = place.getKind();
            if (kind.isGridVLine()) {
                gridManip.gridPaste(col, sGrid);
            } else if (kind.isGridCross()) {
                // The first GridManip was built from the grid as it stood before. After the
                // missing sections are added and the grid is stored at pos, a new GridManip is
                // fetched so that expandAndReplace sees those sections.
                dGrid = pasteGridInCross(col, sGrid, dGrid, report, ptrToOurContent);
                contentManip.updateGrid(pos, dGrid);
                gridManip = contentManip.getGridManip(pos);
                gridManip.expandAndReplace(col, sGrid);
            } else if (kind.isGridHLine()) {
                gridManip.gridPaste(col, sGrid);
            } else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            // The final GridManip is written back once for every branch. Its grid is then used for
            // caret placement in getResult.
            contentManip.updateGrid(gridManip);
            dGrid = gridManip.getResult();
            return getResult(dGrid, report, contentManip.getResult(), contentManip.getShape(), col, ptrToOurContent, pos, place.getRow());
        }
        /// <summary>
        /// Adds each header or footer section that the source grid has and the destination lacks,
        /// so the pasted cells have a row to land in. The order is normal header, page header, page
        /// footer, normal footer. A section the destination already has is left as it is.
        /// </summary>
        private static genrap.reportschema.document.RSGrid pasteGridInCross(
            int col, 
            genrap.reportschema.document.RSGrid pasteGrid, 
            genrap.reportschema.document.RSGrid grid, 
            genrap.reportschema.document.ReportSchema report, 
            genrap.reportschema.selAndPtrs.RSReportContPtr context)
        {
            // adding missing headers and footers to destination grid if needed
            bool hasNormalHeader = (pasteGrid.tryGetNormalHeader()!=null);
            bool hasNormalFooter = (pasteGrid.tryGetNormalFooter()!=null);
            bool hasPageHeader = (pasteGrid.tryGetPageHeader()!=null);
            bool hasPageFooter = (pasteGrid.tryGetPageFooter()!=null);

            if (hasNormalHeader && (grid.tryGetNormalHeader()==null)) {
                grid = genrap.manip.impl.complex.headers.GridHeadersManipFunc.showHeader(
                    grid, genrap.reportschema.selAndPtrs.RSIterEdge.createHeader(0), context, report, true);
            }
            if (hasPageHeader && (grid.tryGetPageHeader()==null)) {
                grid = genrap.manip.impl.complex.headers.GridHeadersManipFunc.showHeader(
                    grid, genrap.reportschema.selAndPtrs.RSIterEdge.createPageHeader(0), context, report, true);
            }
            if (hasPageFooter && (grid.tryGetPageFooter()==null)) {
                grid = genrap.manip.impl.complex.headers.GridHeadersManipFunc.showHeader(
                    grid, genrap.reportschema.selAndPtrs.RSIterEdge.createPageFooter(0), context, report, true);
            }
            if (hasNormalFooter && (grid.tryGetNormalFooter()==null)) {
                grid = genrap.manip.impl.complex.headers.GridHeadersManipFunc.showHeader(
                    grid, genrap.reportschema.selAndPtrs.RSIterEdge.createFooter(0), context, report, true);
            }
            return grid;
        }
        /// <summary>
        /// Optionally remaps the whole clipboard and requires its first element to still be a
        /// table, otherwise wrongData is thrown. It then hands the table to the row-by-row paste,
        /// using the grid pointer's content and position.
        /// </summary>
        private static genrap.manip.impl.types.NewManipResult tryPasteTable(
            genrap.reportschema.document.RSTable sTable, 
            genrap.reportschema.document.RSGrid dGrid, 
            genrap.reportschema.selAndPtrs.RSGridPlace place, 
            genrap.reportschema.SelectedRemapperArray remapper, 
            genrap.reportschema.clipboard.ContentClipboardExt clipboard, 
            genrap.reportschema.document.ReportSchema report, 
            genrap.odl.intf.types.erschema.ERSchema schema, 
            bool doRemap)
        {
            genrap.reportschema.document.RSContent pasteContent = clipboard.getContent();
            if (doRemap) {
                pasteContent = genrap.manip.impl.data.DataMapper.mapClipboardContent(schema, clipboard.getContent(), remapper, report, place.getGridPtr().getContent(), true, null);
                sTable = tryGetTable(pasteContent.getElems().get(0));
                if (sTable == null) {
                    throw genrap.manip.impl.err.ManipErrors.wrongData();
                }
            }
            genrap.reportschema.selAndPtrs.RSReportContPtr ptrToOurContent = place.getGridPtr().getContent();
            int pos = place.getGridPtr().getPos();
            return tryPasteTable(sTable, dGrid, report, place, ptrToOurContent, pos);
        }
        /// <summary>
        /// Copies at most the first two table rows into grid rows, one table cell per grid column,
        /// starting at the place's column. It returns null when a row holds a covered cell. On a
        /// horizontal line it first picks and reveals the target rows, and pasting there always
        /// starts in column 0.
        /// </summary>
        private static genrap.manip.impl.types.NewManipResult tryPasteTable(
            genrap.reportschema.document.RSTable sTable, 
            genrap.reportschema.document.RSGrid dGrid, 
            genrap.reportschema.document.ReportSchema report, 
            genrap.reportschema.selAndPtrs.RSGridPlace place, 
            genrap.reportschema.selAndPtrs.RSReportContPtr context, 
            int pos)
        {
            genrap.reportschema.document.RSTableRows rows = sTable.getRows();
            genrap.reportschema.selAndPtrs.RSIterEdge row = place.getRow();
            int col = place.getCol();
            // this is ptr to content that we are replacing
            genrap.reportschema.selAndPtrs.RSReportContPtr ptrToOurContent = place.getGridPtr().getContent();
            genrap.reportschema.document.RSContent content = genrap.manip.impl.structmanip.ReportManip.getContent(report, ptrToOurContent);
            int rowCount = rows.size();
            // The row count is capped at two. For example, a five-row table gives 2, a one-row
            // table gives 1, and an empty table gives 0, in which case the loop below pastes
            // nothing.
            rowCount = (rowCount<=2)?rowCount:2;
            bool replace = false;
            genrap.reportschema.selAndPtrs.RSGridPlaceKind kind = place.getKind();
            // On vertical lines and crosses the row and column of the place are used unchanged.
            // The second row, if any, is found by tryGetNextRow.
            if (kind.isGridVLine()) {
            } else if (kind.isGridCross()) {
            } else if (kind.isGridHLine()) {
                col = 0;
                // With two rows, updateRow keeps the row as it is. With one row, a page header or
                // page footer may become the normal header or footer.
                row = updateRow(row, dGrid, rowCount);
                dGrid = genrap.manip.impl.complex.headers.GridHeadersManipFunc.showHeader(
                    dGrid, row, context, report, true);
                if (rowCount == 2) {
                    // Two rows only fit around a page header or page footer when the matching
                    // normal section is missing. For a page header, the first row goes to the new
                    // normal header and the second to the page header. For a page footer, the
                    // first goes to the page footer and the second to the new normal footer. Every
                    // other case falls back to one row.
                    genrap.reportschema.selAndPtrs.RSIterEdge prevRow = tryGetPreviousRow(row, dGrid);
                    if (prevRow != null) {
                        row = getNewRow(prevRow);
                        place = place.setRow(row);
                        dGrid = genrap.manip.impl.complex.headers.GridHeadersManipFunc.showHeader(
                            dGrid, prevRow, context, report, true);
                    } else {
                        rowCount = 1;
                    }
                }
            } else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            // The grid with any newly shown sections is written into the content at pos before the
            // rows are pasted. Each tryPasteRow builds its GridManip from this content.
            genrap.reportschema.document.RSContentElems elems = content.getElems().put(pos, genrap.reportschema.document.RSContentElem.createGrid(dGrid));
            genrap.manip.impl.types.GridManipResult result
                    = genrap.manip.impl.types.GridManipResult.create(dGrid, content.setElems(elems), genrap.manip.impl.types.ManipShape.EMPTY);
            for (int i = 0; i < rowCount; i++) {
                // In the vertical-line case, the first table row is handled by pasteContent and
                // later rows by replaceContent in the same columns.
                result = tryPasteRow(result, rows.get(i), row, col, context, pos, replace, place.getKind());
                replace = true; // we already paste initial row so we have to replace in next iteration
                if (result == null) {
                    return null;
                }
                // The next grid row comes from a fixed order. When there is none, the loop stops
                // early even if a second table row exists.
                row = tryGetNextRow(row);
                if (row == null) {
                    // jump if there is no next row
                    break;
                }
            }
            return getResult(result.getGrid(), report, result.getContent(), result.getShape(), col, context, pos, place.getRow());
        }
        /// <summary>
        /// Maps the section that tryGetPreviousRow returned to the row the first table row goes
        /// into. A normal footer maps to the page footer, and every other row stays as it is.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSIterEdge getNewRow(
            genrap.reportschema.selAndPtrs.RSIterEdge row)
        {
            if (row.isDetail()) {
                return row;
            } else if (row.isHeader()) {
                return row;
            } else if (row. isFooter()) {
                return genrap.reportschema.selAndPtrs.RSIterEdge.createPageFooter(0);
            } else if (row.isPageHeader()) {
                return row;
            } else if (row.isPageFooter()) {
                return row;
            } else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Returns the normal section that can sit before a page section. That is the normal header
        /// for a page header, and the normal footer for a page footer, but only when the grid does
        /// not have it yet. Every other case gives null.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSIterEdge tryGetPreviousRow(
            genrap.reportschema.selAndPtrs.RSIterEdge row, 
            genrap.reportschema.document.RSGrid grid)
        {
            if (row.isDetail()) {
                return null;
            } else if (row.isHeader()) {
                return null;
            } else if (row. isFooter()) {
                return null;
            } else if (row.isPageHeader()) {
                if (grid.tryGetNormalHeader() == null) {
                    return genrap.reportschema.selAndPtrs.RSIterEdge.createHeader(0);
                } else {
                    return null;
                }
            } else if (row.isPageFooter()) {
                if (grid.tryGetNormalFooter() == null) {
                    return genrap.reportschema.selAndPtrs.RSIterEdge.createFooter(0);
                } else {
                    return null;
                }
            } else {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Pastes one table row into one grid row, cell by cell, starting at col. For a vertical
        /// line, replace chooses between pasteContent and replaceContent. Covered cells make the
        /// method return null, dropping all changes made to this row.
        /// </summary>
        private static genrap.manip.impl.types.GridManipResult tryPasteRow(
            genrap.manip.impl.types.GridManipResult result, 
            genrap.reportschema.document.RSTableRow row, 
            genrap.reportschema.selAndPtrs.RSIterEdge gridRow, 
            int col, 
            genrap.reportschema.selAndPtrs.RSReportContPtr context, 
            int pos, 
            bool replace, 
            genrap.reportschema.selAndPtrs.RSGridPlaceKind kind)
        {
            // paste into content
            genrap.manip.impl.structmanip.ContentManip manip = new genrap.manip.impl.structmanip.ContentManip(result.getContent(), context);
            genrap.manip.impl.structmanip.GridManip localGridManip = manip.getGridManip(pos);
            // Each cell index x targets grid column col + x. For example, cells 0, 1 and 2 at col
            // 2 go to columns 2, 3 and 4.
            for (int x = 0; x < row.getCells().size(); x++) {
                genrap.reportschema.document.RSTableCellOption cell = row.getCells().get(x);
                if (cell.isTableCell()) {
                    genrap.reportschema.document.RSContent c = cell.asTableCell().getCell().getContent();
                    if (kind.isGridVLine()) {
                        if (replace) {
                            localGridManip.replaceContent(col + x, gridRow, c);
                        } else {
                            localGridManip.pasteContent(col + x, gridRow, c);
                        }
                    } else if (kind.isGridCross() || kind.isGridHLine()) {
                        // The column count comes from result, which is not reassigned in this
                        // loop, so it is the count from before this row. With 3 columns and col 1,
                        // cells 0 and 1 replace columns 1 and 2, while cell 2 (column 3 > 2) goes
                        // through pasteContent.
                        int cols = result.getGrid().getColumns().size();
                        if ( cols-1 < col+x) {
                            localGridManip.pasteContent(col + x, gridRow, c);
                        } else {
                            localGridManip.replaceContent(col + x, gridRow, c);
                        }
                    } else {
                         throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                    }
                } else if (cell.isCovered()) {
                    // A covered cell, one that another cell spans over, cannot be mapped to a grid
                    // cell. The row paste is therefore abandoned, and the caller turns null into
                    // an empty result.
                    return null;
                } else {
                     throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
                }
            }
            manip.updateGrid(localGridManip);
            genrap.manip.impl.types.GridManipResult ret = genrap.manip.impl.types.GridManipResult.create
                    (localGridManip.getResult(), manip.getResult(), result.getShape().concat(manip.getShape()));
            return ret;
        }
        /// <summary>
        /// Gives the grid row that takes the second table row. Detail is followed by the page
        /// footer, the header by the page header, and the page footer by the normal footer. The
        /// normal footer and the page header have no follower.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSIterEdge tryGetNextRow(
            genrap.reportschema.selAndPtrs.RSIterEdge row)
        {
            if (row.isDetail()) {
                return genrap.reportschema.selAndPtrs.RSIterEdge.createPageFooter(0);
            } else if (row.isHeader()) {
                return genrap.reportschema.selAndPtrs.RSIterEdge.createPageHeader(0);
            } else if (row.isFooter()) {
                return null;
            } else if (row.isPageHeader()) {
                return null;
            } else if (row.isPageFooter()) {
                return genrap.reportschema.selAndPtrs.RSIterEdge.createFooter(0);
            } else {
               throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Stores the changed content in the report at context and builds a result whose caret is
        /// at the start of the cell at col and row. The report's new value comes from
        /// changeRSContent and is then passed to the result.
        /// </summary>
        private static genrap.manip.impl.types.NewManipResult getResult(
            genrap.reportschema.document.RSGrid gr, 
            genrap.reportschema.document.ReportSchema report, 
            genrap.reportschema.document.RSContent content, 
            genrap.manip.impl.types.ManipShape shape, 
            int col, 
            genrap.reportschema.selAndPtrs.RSReportContPtr context, 
            int pos, 
            genrap.reportschema.selAndPtrs.RSIterEdge row)
        {
            report = genrap.manip.impl.structmanip.ReportManip.changeRSContent(report, context, content);
            // if caret is in empty row we want to set it to empty cell so it looks like it pasted properly
            genrap.reportschema.document.RSContent gContent = tryGetContent(gr, col, row);
            // When the target section does not exist in the grid, the caret goes to the detail
            // cell of the same column instead.
            if (gContent == null) {
                gContent = gr.getColumns().get(col).getDetail().getContent();
                row = genrap.reportschema.selAndPtrs.RSIterEdge.createDetail(0);
            }
            genrap.reportschema.selAndPtrs.RSCaret caret = mkCaret(col, gr, context, pos, row, gContent);
            return genrap.manip.impl.helpers.ResultHelper.createWithCaret(report, shape, caret);
        }

        /// <summary>
        /// Returns the content of the cell at col in the given section. It returns null when a
        /// header, footer, page header or page footer section is absent, and throws
        /// inconsistentSchema for an unknown row kind. The column index is not range-checked here.
        /// </summary>
        private static genrap.reportschema.document.RSContent tryGetContent(
            genrap.reportschema.document.RSGrid grid, 
            int col, 
            genrap.reportschema.selAndPtrs.RSIterEdge row)
        {
            if (row.isDetail()) {
                return grid.getColumns().get(col).getDetail().getContent();
            } else if (row.isHeader()) {
                genrap.reportschema.document.RSGridHeader h = grid.tryGetNormalHeader();
                if (h != null) {
                    return h.getCells().get(col).getContent();
                }
            } else if (row.isFooter()) {
                genrap.reportschema.document.RSGridHeader h = grid.tryGetNormalFooter();
                if (h != null) {
                    return h.getCells().get(col).getContent();
                }
            } else if (row.isPageHeader()) {
                genrap.reportschema.document.RSGridPageHeader h = grid.tryGetPageHeader();
                if (h != null) {
                    return h.getHeader().getCells().get(col).getContent();
                }
            } else if (row.isPageFooter()) {
                genrap.reportschema.document.RSGridPageHeader h = grid.tryGetPageFooter();
                if (h != null) {
                    return h.getHeader().getCells().get(col).getContent();
                }
            }  else {
               throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            // Reached only when the requested section is not present in the grid.
            return null;
        }
        /// <summary>
        /// Builds a caret whose pointer runs from the containing content through the grid element
        /// at pos to the cell at col and row. Its position within that cell is the beginning of the
        /// given content.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSCaret mkCaret(
            int col, 
            genrap.reportschema.document.RSGrid gr, 
            genrap.reportschema.selAndPtrs.RSReportContPtr ptr, 
            int pos, 
            genrap.reportschema.selAndPtrs.RSIterEdge row, 
            genrap.reportschema.document.RSContent content)
        {
            // The edge added to the pointer leads into the grid cell, so the caret lies inside the
            // grid rather than at the grid element itself.
            ptr = genrap.manip.impl.helpers.ContextHelper.addEdge(ptr, 
                genrap.reportschema.selAndPtrs.RSContentEdge.create(pos, 
                    genrap.reportschema.selAndPtrs.RSContentElemEdge.createGrid(
                        genrap.reportschema.selAndPtrs.RSGridEdge.create(col, row))));

            genrap.reportschema.selAndPtrs.RSCaretPtr prefix = 
                genrap.manip.impl.helpers.CaretHelper.createSuffixAtBeginOfContent(content);
            return genrap.reportschema.selAndPtrs.RSCaret.create(ptr, prefix);
        }
        /// <summary>
        /// Chooses the grid row for a paste of pasteRows rows. With more than one row the row is
        /// kept. With one row, a page header or page footer is turned into the normal header or
        /// footer when the grid lacks it, using the same index. Unknown rows throw
        /// inconsistentSchema.
        /// </summary>
        private static genrap.reportschema.selAndPtrs.RSIterEdge updateRow(
            genrap.reportschema.selAndPtrs.RSIterEdge row, 
            genrap.reportschema.document.RSGrid grid, 
            int pasteRows)
        {
            if (pasteRows > 1) {
                return row;
            } else if (row.isDetail()) {
                return row;
            } else if (row.isHeader()) {
                return row;
            } else if (row.isFooter()) {
                return row;
            } else if (row.isPageHeader()) {
                if (grid.tryGetNormalHeader() == null) {
                    return genrap.reportschema.selAndPtrs.RSIterEdge.createHeader(row.asPageHeader());
                } else {
                    return row;
                }
            } else if (row.isPageFooter()) {
                if (grid.tryGetNormalFooter() == null) {
                    return genrap.reportschema.selAndPtrs.RSIterEdge.createFooter(row.asPageFooter());
                } else {
                    return row;
                }
            } else {
               throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Returns the element as a grid, or null for a paragraph, table, page break or chart. Any
        /// other kind throws inconsistentSchema.
        /// </summary>
        private static genrap.reportschema.document.RSGrid tryGetGrid(genrap.reportschema.document.RSContentElem ce) {
            if (ce.isPar()) {
                return null;
            } else if (ce.isTable()) {
                return null;
            } else if (ce.isGrid()) {
                return ce.asGrid();
            } else if (ce.isPageBr()) {
                return null;
            } else if (ce.isChart()) {
                return null;
            } else {
               throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Returns the element as a table, or null for a paragraph, grid, page break or chart. Any
        /// other kind throws inconsistentSchema.
        /// </summary>
        private static genrap.reportschema.document.RSTable tryGetTable(genrap.reportschema.document.RSContentElem elem) {
            if (elem.isPar()) {
                return null;
            } else if (elem.isTable()) {
                return elem.asTable();
            } else if (elem.isGrid()) {
                return null;
            } else if (elem.isPageBr()) {
                return null;
            } else if (elem.isChart()) {
                return null;
            } else {
               throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
        }
        public GridPaste() {
        }
    }
}
