/*
 * Finds the first place in a report schema where an expression with a given id is used, and
 * returns a pointer that records the path to it, or null when there is none. The public entry
 * searches the main content first, then the normal, first-page and last-page header/footer pairs.
 * Content is walked recursively and depth first: elements in index order, then the content's
 * modifiers, then its hyperlinks. Grid and table cells hold nested content, which is walked with
 * the content path extended by one edge. The search stops at the first hit, so the order of checks
 * decides which occurrence is returned, and any unrecognised variant of a schema union throws
 * ManipErrors.inconsistentSchema.
 */
using System;

using genrap.manip.impl.err;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.complex.text
{
    /**
     * Klasa do wyszukiwania wystąpień wyrażeń wewnątrz szablonu raportu.
     * Wyszukuje wywołania wyrażenia o zadanym id w bieżącej wersji schematu raportu
     * i zwraca wszystkie znalezione jego wystąpienia w postaci zbioeru wskaźników do
     * komórek 
     */
    public class ExpressionSearcher
    {
        /**
         * Szuka wystąpień zadanego wyrażenie (o zadanym id) i zwraca znalezione
         * jego wystąpienia w postaci zbioeru wskaźników do komórek szablonu rapotrtu
         */
        public static RSExprPtr tryFindExpr(String exprId, ReportSchema rs)
        {
            // wyszukanie wystąpień wyrażenia w zawartości pliku szablonu raportu
            RSExprPtr result = tryWalkContent(exprId, rs.getContent(), RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY));
            // The main content starts with an empty content path because it is a root. Only when
            // it yields nothing are the print headers and footers searched, and a null from them
            // is passed on unchanged.
            return null != result ? result :
                // wyszukanie wystąpień wyrażenia w nagłówkach i stopkach druku
                tryFindExpr(exprId, rs.getHeaders());
        }

        /**
         * Szuka wystąpień zadanego wyrażenie (o zadanym id) w nagłówkach i stopkach
         * szablonu raportu
         */
        private static RSExprPtr tryFindExpr(String exprId, RSReportHeaders headers)
        {
            // odnalezienie wystąpień wyrażenia w nagłówku i stopce stronie domyślnej
            RSExprPtr result = tryFindExpr(exprId,
                                headers.getNormal(),
                                HeadersPtr.createNormal(0));  // indeks nagłówka/stopki domyślnej
            // The normal pair is searched without a null check, unlike the first-page and
            // last-page pairs below, and it is addressed with index 0. A match here returns at
            // once, so it wins over the same expression in the first-page or last-page pair.
            if (null != result)
            {
                return result;
            }

            // odnalezienie wystąpień wyrażenia w nagłówku i stopce stronie pierwszej
            HeaderFooter hf = headers.tryGetFirst();
            // The first-page header/footer is optional. tryGetFirst returns null when the schema
            // has none, and the search then moves on to the last-page pair.
            if (null != hf)
            {
                // The pointer built by createFirstPage becomes part of every header and footer
                // pointer made below, so the result records which pair held the match.
                result = tryFindExpr(exprId, hf, HeadersPtr.createFirstPage());
                if (null != result)
                {
                    return result;
                }
            }

            // odnalezienie wystąpień wyrażenia w nagłówku i stopce stronie ostatniej
            HeaderFooter hfLast = headers.tryGetLast();
            // The last-page pair is optional as well. When it is absent and nothing matched
            // earlier, the whole header search returns null.
            return null != hfLast ? tryFindExpr(exprId, hfLast, HeadersPtr.createLastPage()) : null;
        }

        /**
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) w określonych nagłówku
         * i stopcesporzadzanego raportu
         */
        private static RSExprPtr tryFindExpr(String exprId, HeaderFooter hf, HeadersPtr headersPtr)
        {
            // odnalezienie wystąpień wyrażenia w nagłówku
            RSExprPtr result = tryWalkContent(exprId, hf.getHeader(),
                                RSReportContPtr.create(ReportElemPtr.createHeader(headersPtr), RSContentPtr.EMPTY));
            // The header is searched before the footer, so if the expression is used in both, the
            // header occurrence is returned. Each part is a separate root with an empty content
            // path, because ReportElemPtr already says whether it is the header or the footer.
            if (null != result)
            {
                return result;
            }

            // odnalezienie wystąpień wyrażenia w stopce
            return tryWalkContent(exprId, hf.getFooter(),
                        RSReportContPtr.create(ReportElemPtr.createFooter(headersPtr), RSContentPtr.EMPTY));
        }

        /**
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) wewnątrz zawartości raportu
         */
        private static RSExprPtr tryWalkContent(String exprId, RSContent content, RSReportContPtr reportContentPtr)
        {
            // przejscie po wszystkich zawartościach komórek w szablonie raportu i wyszukanie pierwszego pasującego
            // wystąpienia wyrażenia
            RSContentElems elems = content.getElems();
            // The index i is passed down as elemIdx so that every pointer built for this element
            // records its position in the content. Matches inside nested grids, tables or charts
            // are returned before this content's own modifiers and links are checked.
            for (int i = 0; i < elems.size(); ++i)
            {
                RSExprPtr result = tryWalkContentElem(exprId, elems.get(i), reportContentPtr, i);
                if (null != result)
                {
                    return result;
                }
            }

            // wyszukanie wywołania wyrażenia w modyfikatorach zawartości
            ContentExprPtr contentExprPtr = tryWalkContentModifiers(exprId, content.getContentModifiers(), elems);
            // Modifiers are searched only after every element, including all nested content, came
            // up empty. A match here is pointed to at the level of the content itself, with no
            // element index, and the modifier index is kept inside ContentExprPtr.
            if (null != contentExprPtr)
            {
                return RSExprPtr.create(reportContentPtr, RSExprElemPtr.createContent(contentExprPtr));
            }

            // wyszukenie wywołania wyrażenia w zawartości hiperlinka
            contentExprPtr = tryWalkContentLinks(exprId, content.getLinks());
            // Hyperlinks are the last place checked in a content. Null here means the content and
            // everything nested in it do not use the expression.
            return null != contentExprPtr ? RSExprPtr.create(reportContentPtr, RSExprElemPtr.createContent(contentExprPtr)) : null;
        }

        /**
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) wewnątrz kolekcji hiperlinków
         */
        private static ContentExprPtr tryWalkContentLinks(String exprId, RSContentLinks links)
        {
            int i, size;
            // The link's index i is stored in the returned pointer, so the first matching link
            // wins. An empty link collection returns null.
            for (i = 0, size = links.size(); i < size; ++i)
            {
                RSContentLink contentLink = links.get(i);
                LinkPtrBody linkPtr = tryWalkLinkDest(exprId, contentLink.getLinkDest());
                if (null != linkPtr)
                {
                    return ContentExprPtr.mkLink(i, linkPtr);
                }
            }

            return null;
        }

        /**
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) wewnątrz połączenia hiperlinka
         */
        private static LinkPtrBody tryWalkLinkDest(String exprId, RSContentLinkDest linkDest)
        {
            GeneralExprPtr generalExprPtr;
            // A link destination is either a repository link, whose parameters are searched, or an
            // external link, which holds one expression that is checked directly. Any other kind
            // throws, because the schema is taken to be inconsistent.
            if (linkDest.isRepository())
            {
                RepositoryLink repositoryLink = linkDest.asRepository();
                RSLinkParams linkParams = repositoryLink.getParams();
                generalExprPtr = tryWalkLinkParams(exprId, linkParams);
                return null != generalExprPtr ? LinkPtrBody.createRepository(generalExprPtr) : null;
            }
            else if (linkDest.isExternal())
            {
                // For an external link the destination itself is passed to tryCheckExpr as an
                // expression. A hit there becomes an external link pointer.
                InnerExprPtr exprPtr = tryCheckExpr(linkDest.asExternal(), exprId);
                return null != exprPtr ? LinkPtrBody.createExternal(exprPtr) : null;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /**
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) wewnątrz parametrów hiperlinka
         */
        private static GeneralExprPtr tryWalkLinkParams(String exprId, RSLinkParams _params)
        {
            int i, size;
            for (i = 0, size = _params.size(); i < size; ++i)
            {
                RSLinkParam param = _params.get(i);
                // A parameter whose own id equals the searched id counts as a match on the whole
                // parameter (createMain at index i). This is checked before the parameter's
                // expression is looked at.
                if (param.getId().Equals(exprId))
                {
                    return GeneralExprPtr.create(i, InnerExprPtr.createMain());
                }

                RSLinkParamExpr paramExpr = param.getExpr();
                // An identifier parameter has no nested expression to search, so the loop goes on
                // to the next parameter. A value parameter is searched through tryCheckExpr, and
                // any other kind throws.
                if (paramExpr.isIdentExpr())
                {
                    continue;
                }
                else if (paramExpr.isValueExpr())
                {
                    InnerExprPtr innerExprPtr = tryCheckExpr(paramExpr.asValueExpr(), exprId);
                    if (null != innerExprPtr)
                    {
                        return GeneralExprPtr.create(i, innerExprPtr);
                    }
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }

            return null;
        }

        /*
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) wewnątrz modyfikatorów zawartości
         */
        private static ContentExprPtr tryWalkContentModifiers(String exprId, RSContentModifierArray mods, RSContentElems elems)
        {
            // The loop returns the first modifier whose expression matches, keeping its index
            // together with the inner pointer. With no modifiers it returns null.
            for (int i = 0; i < mods.size(); ++i)
            {
                InnerExprPtr ptrBody = tryCheckExpr(mods.get(i).getExpr(), exprId);
                if (null != ptrBody)
                {
                    return ContentExprPtr.mkModifier(i, ptrBody);
                }
            }
            return null;
        }

        /*
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) wewnątrz modyfikatorów wykresu
         */
        private static ChartExprPtr tryWalkChartModifiers(String exprId, RSChartModifierArray mods)
        {
            // This works the same way as the content-modifier search, but it builds a ChartExprPtr
            // so the match can be placed inside a chart pointer.
            for (int i = 0; i < mods.size(); ++i)
            {
                InnerExprPtr ptrBody = tryCheckExpr(mods.get(i).getExpr(), exprId);
                if (null != ptrBody)
                {
                    return ChartExprPtr.mkModifier(i, ptrBody);
                }
            }
            return null;
        }

        /**
         * Odnajduje wystąpienia wyrażenie wewnątrz zawartości komórki dokumentu
         */
        private static RSExprPtr tryWalkContentElem(String exprId, RSContentElem elem, RSReportContPtr reportContentPtr, int elemIdx)
        {
            // The element kind is checked with a chain of tests. Grids, paragraphs, tables and
            // charts can contain expressions and are walked, a page break never holds one, and an
            // unknown kind throws.
            if (elem.isGrid())
            {
                return tryWalkGrid(exprId, elem.asGrid(), reportContentPtr, elemIdx);
            }
            else if (elem.isPar())
            {
                return tryWalkPar(exprId, elem.asPar(), reportContentPtr, elemIdx);
            }
            else if (elem.isTable())
            {
                return tryWalkTable(exprId, elem.asTable(), reportContentPtr, elemIdx);
            }
            else if (elem.isPageBr())
            {
                return null;
            }
            else if (elem.isChart())
            {
                return tryWalkChart(exprId, elem.asChart(), reportContentPtr, elemIdx);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /**
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) wewnątrz wykresu
         */
        private static RSExprPtr tryWalkChart(String exprId, RSChart chart, RSReportContPtr reportContentPtr, int elemIdx)
        {
            // The pointer from the chart search is relative to the chart. It is wrapped as a
            // regular element at elemIdx inside the current content path.
            ChartExprPtr innerExprPtr = tryWalkChartContent(exprId, chart);
            return null != innerExprPtr ? RSExprPtr.create(reportContentPtr,
                RSExprElemPtr.mkRegularElem(elemIdx, RSRegularElemPtrBody.createChart(innerExprPtr))) : null;
        }
        /**
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) wewnątrz zawartości wykresu
         */
        private static ChartExprPtr tryWalkChartContent(String exprId, RSChart chart)
        {
            ChartExprPtr result;

            // The chart's base reference is compared first. A chart bound directly to the
            // expression gives createMain, before its series, modifiers and X labels are checked
            // in that order.
            if (chart.getBaseRef().getIdent().Equals(exprId))
            {
                return ChartExprPtr.createMain();
            }

            result = tryWalkSeries(exprId, chart.getSeries());
            if (null != result)
            {
                return result;
            }

            result = tryWalkChartModifiers(exprId, chart.getModifiers());
            if (null != result)
            {
                return result;
            }


            RSChartLabels chartLabels = chart.getXLabels();
            InnerExprPtr innerExprPtr = tryCheckExpr(chartLabels.getExpr(), exprId);
            if (null != innerExprPtr)
            {
                return ChartExprPtr.createLabels(innerExprPtr);
            }

            return null;
        }

        private static ChartExprPtr tryWalkSeries(String exprId, RSChartSerieArray series)
        {
            // Series are checked by index. Each series wraps its expression one level deep, hence
            // getExpr().getExpr(), and the first match records its series index.
            for (int i = 0, size = series.size(); i < size; ++i)
            {
                RSChartSerie serie = series.get(i);
                InnerExprPtr innerExprPtr = tryCheckExpr(serie.getExpr().getExpr(), exprId);
                if (null != innerExprPtr)
                {
                    return ChartExprPtr.mkSeries(i, innerExprPtr);
                }
            }
            return null;
        }

        /**
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) wewnątrz zawartości tabeli
         */
        private static RSExprPtr tryWalkGrid(String exprId, RSGrid grid, RSReportContPtr reportContentPtr, int elemIdx)
        {
            RSExprPtr result;

            // A grid whose base reference is the searched id matches as a whole (createGrid), and
            // its sections are not searched. Otherwise four optional sections are checked in turn:
            // normal header, normal footer, page header and page footer. Each uses iteration edge
            // index 0, and a missing section gives null cells and is skipped.
            if (grid.getBaseRef().getIdent().Equals(exprId))
            {
                return RSExprPtr.create(reportContentPtr,
                        RSExprElemPtr.mkRegularElem(elemIdx, RSRegularElemPtrBody.createGrid()));
            }

            // odnalezienie wywołania wyrażenia w nagłówku stycznym
            result = tryWalkGridHeader(exprId, reportContentPtr, elemIdx, RSIterEdge.createHeader(0),
                        tryGetGridCells(grid.tryGetNormalHeader()));
            if (null != result)
            {
                return result;
            }
            // odnalezienie wywołania wyrażenia w stopce stycznej
            result = tryWalkGridHeader(exprId, reportContentPtr, elemIdx, RSIterEdge.createFooter(0),
                        tryGetGridCells(grid.tryGetNormalFooter()));
            if (null != result)
            {
                return result;
            }

            // odnalezienie wywołania wyrażenia w nagłówku dla pierwszej strony
            result = tryWalkGridHeader(exprId, reportContentPtr, elemIdx, RSIterEdge.createPageHeader(0),
                        tryGetGridCells(grid.tryGetPageHeader()));
            if (null != result)
            {
                return result;
            }
            // odnalezienie wywołania wyrażenia w stopce dla pierwszej strony
            result = tryWalkGridHeader(exprId, reportContentPtr, elemIdx, RSIterEdge.createPageFooter(0),
                        tryGetGridCells(grid.tryGetPageFooter()));
            if (null != result)
            {
                return result;
            }

            // iterowanie po wszystkich kolumnach detali tabeli
            RSGridColumns columns = grid.getColumns();
            // Detail rows are reached through the columns. Each column's detail content is walked
            // with a detail edge (index 0) and the column index, so a match is located as element,
            // then column, then detail.
            for (int colIdx = 0, size = columns.size(); colIdx < size; ++colIdx)
            {
                RSContent detailContent = columns.get(colIdx).getDetail().getContent();
                result = tryWalkContent(exprId, detailContent,
                            updateReportContentPtr(reportContentPtr, elemIdx, RSIterEdge.createDetail(0), colIdx));
                if (null != result)
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// A page header wraps an ordinary grid header, so it is unwrapped before its cells are
        /// taken. A missing page header gives null.
        /// </summary>
        private static RSCells tryGetGridCells(RSGridPageHeader headerOrNull)
        {
            return null == headerOrNull ? null : headerOrNull.getHeader().getCells();
        }

        private static RSCells tryGetGridCells(RSGridHeader headerOrNull)
        {
            return null == headerOrNull ? null : headerOrNull.getCells();
        }

        private static RSExprPtr tryWalkGridHeader(String exprId, RSReportContPtr reportContentPtr, int elemIdx,
                    RSIterEdge row, RSCells cellsrOrNull)
        {
            // Null cells mean the section does not exist in this grid, which counts as no match
            // instead of an error.
            return null != cellsrOrNull ? tryWalkCells(exprId, cellsrOrNull, reportContentPtr, elemIdx, row) : null;
        }

        private static RSExprPtr tryWalkCells(String exprId, RSCells cells, RSReportContPtr reportContentPtr,
                    int elemIdx, RSIterEdge row)
        {
            // Each cell is one column of the section row. Its content is walked with the path
            // extended by this row edge and the column index.
            for (int colIdx = 0, size = cells.size(); colIdx < size; ++colIdx)
            {
                RSContent cellContent = cells.get(colIdx).getContent();
                RSExprPtr result = tryWalkContent(exprId, cellContent,
                        updateReportContentPtr(reportContentPtr, elemIdx, row, colIdx));
                if (null != result)
                {
                    return result;
                }
            }
            return null;
        }

        /**
         * Aktualizacja sciezki do kontenera er
         */
        private static RSReportContPtr updateReportContentPtr(RSReportContPtr reportContentPtr, int elemIdx,
                    RSIterEdge edge, int colIdx)
        {
            // This appends one edge to the current content path. For example, with elemIdx 2,
            // column 1 and a detail edge, the path gains a step into element 2, grid column 1,
            // detail row. The nested content search then builds its pointers from the extended
            // path.
            RSContentPtr ptr = reportContentPtr.getPtr();
            ptr = ptr.add(RSContentEdge.create(elemIdx,
                         RSContentElemEdge.mkGrid(colIdx, edge)));  // aktualizacja indeksu kolumny z tabeli
            return reportContentPtr.setPtr(ptr);
        }

        private static RSReportContPtr updateReportContentPtr(RSReportContPtr reportContentPtr, int elemIdx,
                    RSTableEdge edge)
        {
            RSContentPtr ptr = reportContentPtr.getPtr();
            // A table edge carries both the row and the column index, taken from
            // RSTableEdge.create(rowIdx, colIdx) in tryWalkTableRow, so it fully locates the cell.
            ptr = ptr.add(RSContentEdge.create(elemIdx, RSContentElemEdge.createTable(edge)));
            return reportContentPtr.setPtr(ptr);
        }

        /**
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) wewnątrz zawartości akapitu
         */
        private static RSExprPtr tryWalkPar(String exprId, RSPar par, RSReportContPtr reportContentPtr, int elemIdx)
        {
            RSParElems elems = par.getElems();
            // The paragraph element index i is stored together with the inner expression pointer.
            // The paragraph's own position comes from elemIdx.
            for (int i = 0, size = elems.size(); i < size; ++i)
            {
                RSParElem elem = elems.get(i);
                InnerExprPtr innerExprPtr = tryWalkParElem(exprId, elem);
                if (null != innerExprPtr)
                {
                    return RSExprPtr.create(reportContentPtr,
                         RSExprElemPtr.mkRegularElem(elemIdx, RSRegularElemPtrBody.mkPar(i, innerExprPtr)));
                }
            }
            return null;
        }

        /**
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) wewnątrz elementu akapitu
         */
        private static InnerExprPtr tryWalkParElem(String exprId, RSParElem elem)
        {
            RSParElemKind elemKind = elem.getKind();
            // Only expression elements and barcodes carry an expression. Text, breaks, tabs,
            // non-breaking spaces, images and anchors never match, and an unknown kind throws.
            if (elemKind.isExpr())
            {
                return tryCheckExpr(elemKind.asExpr().getExpr(), exprId);
            }
            else if (elemKind.isText()
                || elemKind.isBr()
                || elemKind.isHTab()
                || elemKind.isNbsp()
                || elemKind.isImage()
                || elemKind.isAnchor())
            {
                return null;
            }
            else if (elemKind.isBarcode())
            {
                return tryCheckExpr(elemKind.asBarcode().getExpr(), exprId);
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /**
         * Sprawdza wystąpienie wyrażenia (o zadanym id) w zawartości "wyrażenia"
         */
        private static InnerExprPtr tryCheckExpr(Expr expr, String exprId)
        {
            // The expression's own id is compared first, which gives a match on the whole
            // expression. Otherwise the search goes down into its kind, where only local wordy
            // expressions can still match.
            if (expr.getId().Equals(exprId))
            {
                return InnerExprPtr.createMain();
            }

            return tryCheckExpr(expr.getExpr(), exprId);
        }

        private static InnerExprPtr tryCheckExpr(ExprKind kind, String exprId)
        {
            // Global and error expressions are not searched any deeper and give null. Local
            // expressions are looked into, and any other kind throws.
            if (kind.isGlobal() || kind.isError())
            {
                return null;
            }
            else if (kind.isLocal())
            {
                return tryCheckExpr(exprId, kind.asLocal());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static InnerExprPtr tryCheckExpr(String exprId, NewLocalExpr expr)
        {
            // The built-in page and row values (folio sum, page number, page count, row number,
            // row count, even row, odd row) have no parts that can refer to an expression. They
            // give null, and only wordy expressions are searched further.
            if (expr.isFolioSum()
                || expr.isPageNr()
                || expr.isPagesCount()
                || expr.isRowNr()
                || expr.isRowsCount()
                || expr.isEvenRow()
                || expr.isOddRow())
            {
                return null;
            }
            else if (expr.isWordy())
            {
                return tryCheckExpr(exprId, expr.asWordy());
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        private static InnerExprPtr tryCheckExpr(String exprId, Wordy wordy)
        {
            // The three identifiers of a wordy expression are compared in a fixed order: major
            // text, then minor text, then value. If several of them equal the id, the first one in
            // that order decides which inner pointer is returned.
            if (wordy.getMajorText().getIdent().Equals(exprId))
            {
                return InnerExprPtr.createWordyMajor();
            }
            else if (wordy.getMinorText().getIdent().Equals(exprId))
            {
                return InnerExprPtr.createWordyMinor();
            }
            else if (wordy.getValue().getIdent().Equals(exprId))
            {
                return InnerExprPtr.createWordyValue();
            }
            else
            {
                return null;
            }
        }

        /**
         * Odnajduje wystąpienia zadaenego wyrażenia (o zadanym id) wewnątrz zawartości tabeli
         */
        private static RSExprPtr tryWalkTable(String exprId, RSTable table, RSReportContPtr reportContentPtr, int elemIdx)
        {
            RSTableRows rows = table.getRows();
            // Rows are searched top to bottom. Inside each row, cells are searched left to right,
            // so the first match in reading order is returned.
            for (int rowIdx = 0, size = rows.size(); rowIdx < size; ++rowIdx)
            {
                RSExprPtr result = tryWalkTableRow(exprId, rows.get(rowIdx), reportContentPtr, elemIdx,
                        rowIdx);  // poszukiwanie w poszczególnych komórkach wiersza
                if (null != result)
                {
                    return result;
                }
            }
            return null;
        }

        private static RSExprPtr tryWalkTableRow(String exprId, RSTableRow row, RSReportContPtr reportContentPtr,
                    int elemIdx, int rowIdx)
        {
            RSTableCells cells = row.getCells();
            for (int colIdx = 0, size = cells.size(); colIdx < size; ++colIdx)
            {
                RSTableCellOption cellOption = cells.get(colIdx);
                // A covered cell is a position hidden by a spanned neighbour and has no content of
                // its own, so it is skipped. Any other option kind throws.
                if (cellOption.isTableCell())  // sprawdzenie czy iterujemy po rzeczywistej komórce - nie po zasłoniętej
                {
                    var cell = cellOption.asTableCell();
                    // The cell content is walked with the path extended by a table edge holding
                    // this row and column index, so a match inside it records where the cell sits
                    // in the table.
                    RSExprPtr result = tryWalkContent(exprId, cell.getCell().getContent(),
                                updateReportContentPtr(reportContentPtr, elemIdx,
                                    RSTableEdge.create(rowIdx, colIdx)));
                    if (null != result)
                    {
                        return result;
                    }
                }
                else if (cellOption.isCovered())
                {
                    continue;
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            return null;
        }        
    }
}
