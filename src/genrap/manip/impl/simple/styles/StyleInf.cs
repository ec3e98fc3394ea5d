/*
 * Works out the style shared by everything in a report selection by visiting each styled node it
 * covers and folding every attribute found into one StyleJoiner. getSelectionStyle picks a path by
 * selection kind (caret, grid cells, normal run of content, or table cells). Each path walks down
 * through content elements, paragraphs, tables, grids, cells and charts and calls the joiner for
 * margins, alignment, fonts, borders, backgrounds and similar values. Boolean flags passed down
 * decide whether a container's background counts as a whole or each cell's background is joined
 * instead, and whether frame attributes or only fonts are taken. The joiner field is the only
 * shared state: every path writes to it, and the result is read once the walk ends.
 */
using com.ms.vjsharp.lang;
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip;
using genrap.manip.intf.types;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.manip.impl.simple.styles
{
    public class StyleInf
    {
        /// <summary>
        /// Collects every style value met during a walk; every check method writes to it and
        /// getSelectionStyle reads it at the end. Nothing in this class resets it between calls.
        /// </summary>
        private readonly StyleJoiner joiner;
        /// <summary>
        /// The optional font style seeds the joiner before any report node is visited.
        /// </summary>
        public StyleInf(ManipFontStyle styleOrNull)
        {
            joiner = new StyleJoiner(styleOrNull);
        }
        /// <summary>
        /// Calculates precise style of selected report area.
        /// </summary>
        /// <param name="report">Report schema.</param>
        /// <param name="sel">Selected report area.</param>
        /// <returns>Lowest common style in report's selected area.</returns>
        public virtual ManipStyle getSelectionStyle(ReportSchema report, RSSel sel)
        {
            StyleInf self = this;

            // One branch runs per selection kind, and each walks the report and feeds the joiner.
            // The table branch passes false, so its walk also joins margins and borders, not just
            // fonts.
            if (sel.isCaret())
                self.checkSelectionStyleInCaret(report, sel.asCaret());
            else if (sel.isGrid())
                self.checkSelectionStyleInGrid(report, sel.asGrid());
            else if (sel.isNormal())
                self.checkSelectionStyleInNormal(report, sel.asNormal());
            else if (sel.isTable())
                self.checkSelectionStyleInTable(report, sel.asTable(), false);
            else
                ManipErrors.inconsistentSchema();

            // The result is read only after the walk, so it reflects every value joined above plus
            // the seed given to the constructor.
            ManipStyle result = joiner.getResult();

            return result;
        }

        /// <summary>
        /// Converts a paragraph text alignment into the horizontal alignment used for blocks. Null
        /// and justify both give null, which callers treat as nothing to join; an unknown kind
        /// throws.
        /// </summary>
        private RSHAlign tryMap(RSTextAlign alignOrNull)
        {
            RSHAlign result;

            if (alignOrNull == null)
                result = null;
            else if (alignOrNull.isLeft())
                result = RSHAlign.createLeft();
            else if (alignOrNull.isCenter())
                result = RSHAlign.createCenter();
            else if (alignOrNull.isRight())
                result = RSHAlign.createRight();
            else if (alignOrNull.isJustify())
                result = null;
            else
                throw ManipErrors.inconsistentSchema();

            return result;
        }

        /// <summary>
        /// Handles a rectangular cell selection inside a table addressed by a content pointer and a
        /// position. Margin and extra border thickness are joined first, whatever part of the table
        /// is selected.
        /// </summary>
        private void checkSelectionStyleInTable(ReportSchema report, RSTableSel sel, bool checkBorders)
        {
            StyleInf self = this;

            RSContent content = ReportManip.getContent(report, sel.getTablePtr().getContent());

            // checkData makes sure the addressed element is a table before asTable is called on
            // it.
            ManipErrors.checkData(content.getElems().get(sel.getTablePtr().getPos()).isTable());

            RSTable table = content.getElems().get(sel.getTablePtr().getPos()).asTable();

            joiner.joinCellMargin(table.getMargin());
            joiner.joinAddBorderThickness(table.getAddBorderThickness());

            // The rectangle is needed here only to decide completeness; the part-of-table walk
            // rebuilds it from the same two corner pointers.
            RSTableSelPtrs rect = SelectionHelper.getRect(sel.getBegin(), sel.getEnd(), table);

            bool selectedCompletly = SelHelper.isTableSelectedCompletly(table, rect);

            bool checkCellBackgrStyle = true;

            // When every cell is selected, the table's own background counts and cell backgrounds
            // are skipped; otherwise the table background is left out and each selected cell's
            // background is joined instead.
            if (selectedCompletly)
            {
                joiner.joinBackgroundStyle(table.getBackgroundStyle());
                checkCellBackgrStyle = false;
            }
            // Both background flags equal !selectedCompletly here: true for a partial rectangle,
            // so each cell joins its background, false for a full one, so nothing more is joined.
            // checkBorders is passed as onlyFontStyle, so false means margins and borders are
            // joined.
            self.checkSelectionInPartOfTable(sel.getBegin(), sel.getEnd(), checkBorders, !selectedCompletly, checkCellBackgrStyle, table);
        }

        /// <summary>
        /// Builds the selection rectangle from two corner pointers and forwards to the rectangle
        /// overload with checkOnlyWholeBg false.
        /// </summary>
        private void checkSelectionInPartOfTable(RSTableSelPtr begin, RSTableSelPtr end, bool onlyFontStyle, bool checkCellBackgrStyle, bool checkNestedBS, RSTable table)
        {
            StyleInf self = this;

            RSTableSelPtrs rect = SelectionHelper.getRect(begin, end, table);

            self.checkSelectionInPartOfTable(table, rect, onlyFontStyle, checkCellBackgrStyle, checkNestedBS, false);
        }

        /// <summary>
        /// Visits every cell in rect and joins its style. checkOnlyWholeBg joins the table
        /// background unconditionally; otherwise the table background is joined only when
        /// checkCellBackgrStyle is false and checkNestedBS is true. Each cell joins its own
        /// background only when checkCellBackgrStyle and checkNestedBS are both true.
        /// </summary>
        private void checkSelectionInPartOfTable(RSTable table, RSTableSelPtrs rect, bool onlyFontStyle, bool checkCellBackgrStyle, bool checkNestedBS, bool checkOnlyWholeBg)
        {
            // Margins and borders belong to the table frame, so font-only walks of nested tables
            // skip them.
            if (!onlyFontStyle)
            {
                joiner.joinCellMargin(table.getMargin());
                joiner.joinTableBorders(table, table.getHorizBorders(), table.getVertBorders(), rect);
            }

            if (checkOnlyWholeBg)
            {
                joiner.joinBackgroundStyle(table.getBackgroundStyle());
            }
            else
            {
                if (!checkCellBackgrStyle)
                {
                    if (checkNestedBS)
                        joiner.joinBackgroundStyle(table.getBackgroundStyle());
                }
            }

            // Loops over every row and column and filters with inSelection, so the cost is rows
            // times columns whatever the size of the rectangle.
            for (int i = 0; i < table.getRows().size(); i++)
            {
                for (int j = 0; j < table.getCols().size(); j++)
                {
                    if (SelectionHelper.inSelection(rect, i, j, table))
                    {
                        RSTableCellOption cell = table.getRows().get(i).getCells().get(j);

                        if (cell.isTableCell())
                        {
                            // Cell content is walked with content background checks off; continue
                            // skips the covered and error checks below.
                            this.checkSelectionInAllCell(cell.asTableCell().getCell(), checkCellBackgrStyle && checkNestedBS, false);
                            continue;
                        }
                        // A covered position holds no cell of its own and contributes nothing; any
                        // other option kind means the schema is broken.
                        if (cell.isCovered()) continue;

                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
        }

        /// <summary>
        /// Joins the style of one whole cell and everything inside it. The background colour is
        /// always joined: a solid fill gives its colour, gradient and image backgrounds count as
        /// transparent, and any other kind throws.
        /// </summary>
        private void checkSelectionInAllCell(RSCell cell, bool checkBackgroundStyle, bool checkBackgroundStyleInContent)
        {
            StyleInf self = this;

            BackgroundStyle backgrStyle = cell.getBackgroundStyle();

            if (backgrStyle.isSolidFill())
            {
                joiner.joinBgColor(backgrStyle.asSolidFill());
            }
            else if (backgrStyle.isGradientFill())
            {
                joiner.joinBgColor(Color.createTransparent());
            }
            else if (backgrStyle.isImageBackground())
            {
                joiner.joinBgColor(Color.createTransparent());
            }
            else
            {
                throw Err.errM(backgrStyle);
            }
            joiner.joinVAlign(cell.getVAlign());
            // The full background style is joined only on request, in addition to the colour
            // above.
            if (checkBackgroundStyle)
            {
                joiner.joinBackgroundStyle(cell.getBackgroundStyle());
            }
            
            // Cell content is walked font-only, so nested tables add no margins or borders of
            // their own.
            self.checkSelectionInAllContent(cell.getContent(), true, checkBackgroundStyleInContent);
        }

        /// <summary>
        /// Visits each element of a content in order, passing both flags through unchanged.
        /// </summary>
        private void checkSelectionInAllContent(RSContent content, bool onlyFontStyle, bool checkBackgroundStyle)
        {
            StyleInf self = this;
            for (int i = 0; i < content.getElems().size(); i++)
            {
                self.checkSelectionStyleInContentElem(content.getElems().get(i), onlyFontStyle, checkBackgroundStyle);
            }
        }

        /// <summary>
        /// Used for paragraphs nested inside cells: joins margin, alignment, direction, font, tab
        /// positions and each element's font, but not the border, indentation, spacing, extra
        /// thickness or background that checkSelectionInAllParFull adds.
        /// </summary>
        private void checkSelectionInAllPar(RSPar par, bool checkBackgroundStyle)
        {
            StyleInf self = this;

            joiner.joinMargin(par.getMargin());

            joiner.joinTextAlign(par.getAlign());

            // Text alignment is joined as it is and, when it maps to a block alignment, also as
            // horizontal alignment; justified text adds no horizontal alignment.
            RSHAlign hAlign = self.tryMap(par.getAlign());

            if (hAlign != null)
            {
                joiner.joinHAlign(hAlign);
            }

            joiner.joinDirection(par.getDirection());

            joiner.joinFontStyle(par.getFont());

            joiner.joinHTabPos(par.getHTabPos());

            for (int i = 0; i < par.getElems().size(); i++)
            {
                self.checkSelectionStyleInParElem(par.getElems().get(i));
            }
        }

        /// <summary>
        /// A paragraph element contributes only its font.
        /// </summary>
        private void checkSelectionStyleInParElem(RSParElem elem)
        {
            joiner.joinFontStyle(elem.getFont());
        }

        /// <summary>
        /// Walks a whole table as the rectangle from (0,0) to the last row and column; a 3-row,
        /// 4-column table gives (0,0) to (2,3). The one flag feeds all three background parameters:
        /// true joins the table background and every cell background, false joins neither.
        /// </summary>
        private void checkSelectionInAllTable(RSTable table, bool onlyFontStyle, bool checkBackgroundStyle)
        {
            StyleInf self = this;

            self.checkSelectionInPartOfTable(table, RSTableSelPtrs.create(RSTableSelPtr.create(0, 0), RSTableSelPtr.create(table.getRows().size() - 1, table.getCols().size() - 1)), onlyFontStyle, checkBackgroundStyle, checkBackgroundStyle, checkBackgroundStyle);
        }

        /// <summary>
        /// Joins the style of an entire grid: optionally its background, then every cell of each
        /// band that exists, then each column's detail cell. All cells are visited with background
        /// checks off.
        /// </summary>
        private void checkSelectionInAllGrid(RSGrid grid, bool checkBackgroundStyle)
        {
            StyleInf self = this;

            if (checkBackgroundStyle)
            {
                joiner.joinBackgroundStyle(grid.getBackgroundStyle());
            }
            if (grid.tryGetNormalHeader() != null)
            {
                self.checkSelectionStyleInAllHeader(grid.tryGetNormalHeader());
            }
            if (grid.tryGetPageHeader() != null)
            {
                // Page headers and footers wrap a normal header, whose cells are reached through
                // getHeader.
                self.checkSelectionStyleInAllHeader(grid.tryGetPageHeader().getHeader());
            }
            if (grid.tryGetNormalFooter() != null)
            {
                self.checkSelectionStyleInAllHeader(grid.tryGetNormalFooter());
            }
            if (grid.tryGetPageFooter() != null)
            {
                self.checkSelectionStyleInAllHeader(grid.tryGetPageFooter().getHeader());
            }
            for (int i = 0; i < grid.getColumns().size(); i++)
            {
                self.checkSelectionInAllCell(grid.getColumns().get(i).getDetail(), false, false);
            }
        }

        /// <summary>
        /// Joins every cell of one grid band, backgrounds not included.
        /// </summary>
        private void checkSelectionStyleInAllHeader(RSGridHeader header)
        {
            StyleInf self = this;
            for (int i = 0; i < header.getCells().size(); ++i)
            {
                self.checkSelectionInAllCell(header.getCells().get(i), false, false);
            }
        }

        /// <summary>
        /// Handles a selection that runs across content elements from begin to end. If both ends
        /// lie in the same element, only the part between the two inner pointers is visited.
        /// </summary>
        private void checkSelectionStyleInNormal(ReportSchema report, RSNormalSel sel)
        {
            StyleInf self = this;

            RSContent content = ReportManip.getContent(report, sel.getContext());

            if (sel.getBegin().getPos() == sel.getEnd().getPos())
                self.checkSelectionStyleInPartOfContentElem(content.getElems().get(sel.getBegin().getPos()), sel.getBegin().getElemPtr(), sel.getEnd().getElemPtr());
            else
            {
                // Otherwise the first element is visited from its inner pointer to its end, each
                // element strictly between is visited whole, and the last from its start to its
                // inner pointer. For begin 2 and end 5 that is 2 partly, 3 and 4 fully, 5 partly;
                // for adjacent elements the middle loop runs zero times.
                self.checkSelectionStyleInContentElemFromPtr(content.getElems().get(sel.getBegin().getPos()), sel.getBegin().getElemPtr());

                // Middle elements are wholly selected, so their background styles are joined too.
                for (int i = sel.getBegin().getPos() + 1; i <= sel.getEnd().getPos() - 1; i++)
                    self.checkSelectionStyleInContentElemFull(content.getElems().get(i), true);

                self.checkSelectionStyleInContentElemToPtr(content.getElems().get(sel.getEnd().getPos()), sel.getEnd().getElemPtr());
            }

        }

        /// <summary>
        /// Joins the style of a content element selected as a whole at the top level of a normal
        /// selection. Page breaks add nothing; charts add their horizontal alignment and then their
        /// fonts.
        /// </summary>
        private void checkSelectionStyleInContentElemFull(RSContentElem elem, bool checkBackgroundStyle)
        {
            StyleInf self = this;

            if (elem.isGrid())
                self.checkSelectionInAllGrid(elem.asGrid(), checkBackgroundStyle);
            else if (elem.isPar())
                self.checkSelectionInAllParFull(elem.asPar());
            else if (elem.isTable())
                self.checkSelectionInAllTable(elem.asTable(), false, checkBackgroundStyle);
            else if (elem.isPageBr())
            {
            }
            else if (elem.isChart())
            {
                RSChart chart = elem.asChart();
                this.joiner.joinHAlign(chart.getHAlign());
                self.checkSelectionStyleInChart(elem.asChart());
            }
            else
                ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Whole-paragraph counterpart of checkSelectionInAllPar that also joins border,
        /// indentation, line spacing, extra border thickness and background.
        /// </summary>
        private void checkSelectionInAllParFull(RSPar par)
        {
            StyleInf self = this;

            joiner.joinMargin(par.getMargin());

            joiner.joinTextAlign(par.getAlign());

            RSHAlign alignOrNull = self.tryMap(par.getAlign());

            if (alignOrNull != null) {
                joiner.joinHAlign(alignOrNull);
            }

            joiner.joinDirection(par.getDirection());

            joiner.joinFontStyle(par.getFont());

            joiner.joinParBorder(par.getBorder());

            joiner.joinIndentation(par.getIndent());

            joiner.joinSpacing(par.getLineSpacing());

            joiner.joinHTabPos(par.getHTabPos());

            joiner.joinAddBorderThickness(par.getAddBorderThickness());

            joiner.joinBackgroundStyle(par.getBackgroundStyle());

            for (int i = 0; i < par.getElems().size(); i++)
            {
                self.checkSelectionStyleInParElem(par.getElems().get(i));
            }
        }

        /// <summary>
        /// Visits the last element of a normal selection from its start up to ptr. The start
        /// pointer is built to match ptr's kind: the header row for grids, the first paragraph
        /// element for paragraphs, row 0 for tables.
        /// </summary>
        private void checkSelectionStyleInContentElemToPtr(RSContentElem elem, RSSelElemPtr ptr)
        {
            StyleInf self = this;

            if (ptr.isGridRow())
                self.checkSelectionStyleInPartOfContentElem(elem, RSSelElemPtr.createGridRow(RSIterRow.createHeader()), ptr);
            else if (ptr.isPar())
            {
                ManipErrors.checkData(elem.isPar());

                // The element must be a paragraph, since the start pointer is built from its
                // elements.
                self.checkSelectionStyleInPartOfContentElem(elem, RSSelElemPtr.createPar(self.createPtrToFirstElementOfPar(elem)), ptr);
            }

            else if (ptr.isTableRow())
                self.checkSelectionStyleInPartOfContentElem(elem, RSSelElemPtr.createTableRow(0), ptr);
            else if (ptr.isPageBr())
            {
            }
            else if (ptr.isChart())
            {
                // A chart is always taken whole; the chart branch of the full visit does not read
                // the background flag.
                self.checkSelectionStyleInContentElemFull(elem, false);
            }
            else
                ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Returns a pointer to the very start of a paragraph: offset 0 of element 0 if that
        /// element is text, element 0 itself otherwise, and the paragraph end when the paragraph is
        /// empty. The caller must have checked that elem is a paragraph.
        /// </summary>
        private RSSelParPtr createPtrToFirstElementOfPar(RSContentElem elem)
        {
            RSSelParPtr result;
            if (elem.asPar().getElems().size() > 0)
                if (elem.asPar().getElems().get(0).getKind().isText())
                    result = RSSelParPtr.createTextElem(RSSelTextPtr.create(0, 0));
                else
                    result = RSSelParPtr.createOtherElem(0);
            else
                result = RSSelParPtr.createParEnd();
            return result;
        }

        /// <summary>
        /// Visits the first element of a normal selection from ptr to its end: the footer row for
        /// grids, the paragraph end for paragraphs, the last row for tables. A page break
        /// contributes nothing and a chart is taken whole.
        /// </summary>
        private void checkSelectionStyleInContentElemFromPtr(RSContentElem elem, RSSelElemPtr ptr)
        {
            StyleInf self = this;

            if (ptr.isGridRow())
                self.checkSelectionStyleInPartOfContentElem(elem, ptr, RSSelElemPtr.createGridRow(RSIterRow.createFooter()));
            else if (ptr.isPar())
                self.checkSelectionStyleInPartOfContentElem(elem, ptr, RSSelElemPtr.createPar(RSSelParPtr.createParEnd()));
            else if (ptr.isTableRow())
            {
                ManipErrors.checkData(elem.isTable());

                // The last row index is the row count minus one, so a table of 5 rows ends at row
                // 4.
                self.checkSelectionStyleInPartOfContentElem(elem, ptr, RSSelElemPtr.createTableRow(elem.asTable().getRows().size() - 1));
            }
            else if (ptr.isPageBr())
            {
                ManipErrors.checkData(elem.isPageBr());
            }
            else if (ptr.isChart())
            {
                ManipErrors.checkData(elem.isChart());
                self.checkSelectionStyleInContentElemFull(elem, true);
            }
            else
                throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Dispatches a partial visit by element kind; both pointers must be of the kind that
        /// matches the element, or checkData rejects them.
        /// </summary>
        private void checkSelectionStyleInPartOfContentElem(RSContentElem elem, RSSelElemPtr begin, RSSelElemPtr end)
        {
            StyleInf self = this;

            if (elem.isGrid())
            {
                ManipErrors.checkData(begin.isGridRow() && end.isGridRow());
                self.checkSelectionStyleInPartOfGrid(elem.asGrid(), begin.asGridRow(), end.asGridRow());
            }
            else if (elem.isPar())
            {
                ManipErrors.checkData(begin.isPar() && end.isPar());
                self.checkSelectionStyleInPartOfPar(elem.asPar(), begin.asPar(), end.asPar());
            }
            else if (elem.isTable())
            {
                ManipErrors.checkData(begin.isTableRow() && end.isTableRow());
                self.checkSelectionStyleInPartOfTable(elem.asTable(), begin.asTableRow(), end.asTableRow());
            }
            else if (elem.isPageBr())
            {
            }
            else if (elem.isChart())
            {
                RSChart chart = elem.asChart();
                this.joiner.joinHAlign(chart.getHAlign());
                self.checkSelectionStyleInChart(elem.asChart());
            }
            else
                ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Joins the fonts visible in a chart: the title, the X and Y axis value labels, and each
        /// series label, in that order.
        /// </summary>
        private void checkSelectionStyleInChart(RSChart chart)
        {
            joiner.joinFontStyle(chart.getTitle().getTitle().getFont());

            joiner.joinFontStyle(chart.getAxes().getX().getValueLabelStyle());

            joiner.joinFontStyle(chart.getAxes().getY().getValueLabelStyle());

            RSChartSerieArray series = chart.getSeries();
            for (int i = 0; i < series.size(); i++)
            {
                joiner.joinFontStyle(series.get(i).getLabel().getFont());
            }
        }

        /// <summary>
        /// Joins paragraph-level attributes for a paragraph touched by a selection, then the fonts
        /// of the selected part. A begin at the paragraph end means no element is selected, so the
        /// paragraph's own font stands in.
        /// </summary>
        private void checkSelectionStyleInPartOfPar(RSPar par, RSSelParPtr begin, RSSelParPtr end)
        {
            StyleInf self = this;

            joiner.joinMargin(par.getMargin());

            joiner.joinTextAlign(par.getAlign());

            RSHAlign hAlign = self.tryMap(par.getAlign());

            if (hAlign != null)
            {
                joiner.joinHAlign(hAlign);
            }

            joiner.joinSpacing(par.getLineSpacing());

            joiner.joinIndentation(par.getIndent());

            joiner.joinDirection(par.getDirection());

            joiner.joinParBorder(par.getBorder());

            joiner.joinAddBorderThickness(par.getAddBorderThickness());

            joiner.joinBackgroundStyle(par.getBackgroundStyle());

            joiner.joinHTabPos(par.getHTabPos());

            if (begin.isParEnd())
            {
                joiner.joinFontStyle(par.getFont());
            }
            else
            {
                // Element indices are inclusive at both ends. A text pointer names the element
                // that holds the offset, so a partly selected text element still counts in full.
                int from = -1;
                int to = -1;

                if (begin.isOtherElem())
                    from = begin.asOtherElem();
                else if (begin.isTextElem())
                    from = begin.asTextElem().getParElemPos();
                else
                    ManipErrors.inconsistentSchema();

                // A paragraph-end pointer reaches the last element; begin in text element 1 of a
                // 4-element paragraph with end at the paragraph end visits elements 1, 2 and 3.
                if (end.isOtherElem())
                    to = end.asOtherElem();
                else if (end.isParEnd())
                    to = par.getElems().size() - 1;
                else if (end.isTextElem())
                    to = end.asTextElem().getParElemPos();

                for (int i = from; i <= to; i++)
                {
                    self.checkSelectionStyleInParElem(par.getElems().get(i));
                }
            }
        }

        /// <summary>
        /// Handles a row range of a table inside a normal selection. Extra border thickness is
        /// joined whatever the range.
        /// </summary>
        private void checkSelectionStyleInPartOfTable(RSTable table, int begin, int end)
        {
            StyleInf self = this;

            joiner.joinAddBorderThickness(table.getAddBorderThickness());

            bool checkCellBackgrStyle = true;

            // Selecting row 0 through the last row counts as the whole table: its background is
            // joined and cell backgrounds are skipped. Otherwise each cell in the range joins its
            // own background.
            if (begin == 0 && end == table.getRows().size() - 1)
            {
                joiner.joinBackgroundStyle(table.getBackgroundStyle());
                checkCellBackgrStyle = false;
            }

            // The row range is turned into a cell rectangle, whose corners are copied into new
            // pointers before the part-of-table walk, which here includes borders and margins.
            RSTableSelPtrs convert = NormalTableRowSelHelper.convertToTableSel(table, begin, end);
            self.checkSelectionInPartOfTable(StyleInf.convert(convert.getBegin()), StyleInf.convert(convert.getEnd()), false, checkCellBackgrStyle, true, table);
        }

        /// <summary>
        /// Builds a new pointer from the row and column of s.
        /// </summary>
        private static RSTableSelPtr convert(RSTableSelPtr s)
        {
            return RSTableSelPtr.create(s.getRow(), s.getCol());
        }

        /// <summary>
        /// Handles a row range of a grid inside a normal selection, always across all columns. A
        /// band counts as selected when its row kind lies between begin and end inclusive and the
        /// grid has that band; the detail band needs no presence check.
        /// </summary>
        private void checkSelectionStyleInPartOfGrid(RSGrid grid, RSIterRow begin, RSIterRow end)
        {
            StyleInf self = this;

            bool isHead = GridRowHelper.isBetweenOrEqual(RSIterRow.createHeader(), begin, end) && grid.tryGetNormalHeader() != null;

            bool isPageHead = GridRowHelper.isBetweenOrEqual(RSIterRow.createPageHeader(), begin, end) && grid.tryGetPageHeader() != null;

            bool isDetail = GridRowHelper.isBetweenOrEqual(RSIterRow.createDetail(), begin, end);

            bool isPageFoot = GridRowHelper.isBetweenOrEqual(RSIterRow.createPageFooter(), begin, end) && grid.tryGetPageFooter() != null;

            bool isFoot = GridRowHelper.isBetweenOrEqual(RSIterRow.createFooter(), begin, end) && grid.tryGetNormalFooter() != null;

            // Here the band flags go page footer before footer; the overload called below takes
            // footer before page footer, and each call follows its own order.
            joiner.joinGridBorders(grid, 0, grid.getColumns().size() - 1, isHead, isPageHead, isDetail, isPageFoot, isFoot);

            joiner.joinAddBorderThickness(grid.getAddBorderThickness());

            // The last argument decides, as in the overload, whether the grid background replaces
            // the cell backgrounds.
            self.checkSelectionStyleInPartOfGrid(grid, 0, grid.getColumns().size() - 1, isHead, isPageHead, isDetail, isFoot, isPageFoot, SelHelper.checkGridRowsSelCompleteness(grid, begin, end));
        }

        /// <summary>
        /// Used for elements inside a cell's content. A chart joins only its horizontal alignment,
        /// not its fonts, and paragraphs skip border, spacing and background.
        /// </summary>
        private void checkSelectionStyleInContentElem(RSContentElem elem, bool onlyFontStyle, bool checkBackgroundStyle)
        {
            StyleInf self = this;

            if (elem.isGrid())
                self.checkSelectionInAllGrid(elem.asGrid(), checkBackgroundStyle);
            else if (elem.isPar())
                self.checkSelectionInAllPar(elem.asPar(), checkBackgroundStyle);
            else if (elem.isTable())
                self.checkSelectionInAllTable(elem.asTable(), onlyFontStyle, checkBackgroundStyle);
            else if (elem.isPageBr())
            {
            }
            else if (elem.isChart())
            {
                RSChart chart = elem.asChart();
                this.joiner.joinHAlign(chart.getHAlign());
            }
            else
                throw ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Handles a rectangular selection of grid cells. Grid margin and extra thickness are
        /// joined first, then columns colB to colE in every band whose row kind falls inside the
        /// selected row range.
        /// </summary>
        private void checkSelectionStyleInGrid(ReportSchema report, RSGridSel sel)
        {
            StyleInf self = this;

            RSContent content = ReportManip.getContent(report, sel.getGridPtr().getContent());

            // checkData makes sure the addressed element is a grid before asGrid is called on it.
            ManipErrors.checkData(content.getElems().get(sel.getGridPtr().getPos()).isGrid());

            RSGrid grid = content.getElems().get(sel.getGridPtr().getPos()).asGrid();

            joiner.joinCellMargin(grid.getMargin());
            joiner.joinAddBorderThickness(grid.getAddBorderThickness());

            int colB = sel.getBegin().getCol();
            int colE = sel.getEnd().getCol();

            bool isHead = false;
            // A band flag is set only when the grid has that band, which the checkData calls in
            // the overload rely on.
            if (grid.tryGetNormalHeader() != null)
                isHead = GridRowHelper.isBetweenOrEqual(RSIterRow.createHeader(), sel.getBegin().getRow(), sel.getEnd().getRow());

            bool isFoot = false;
            if (grid.tryGetNormalFooter() != null)
                isFoot = GridRowHelper.isBetweenOrEqual(RSIterRow.createFooter(), sel.getBegin().getRow(), sel.getEnd().getRow());

            bool isPageHead = false;
            if (grid.tryGetPageHeader() != null)
                isPageHead = GridRowHelper.isBetweenOrEqual(RSIterRow.createPageHeader(), sel.getBegin().getRow(), sel.getEnd().getRow());

            bool isPageFoot = false;
            if (grid.tryGetPageFooter() != null)
                isPageFoot = GridRowHelper.isBetweenOrEqual(RSIterRow.createPageFooter(), sel.getBegin().getRow(), sel.getEnd().getRow());

            bool isDetail = GridRowHelper.isBetweenOrEqual(RSIterRow.createDetail(), sel.getBegin().getRow(), sel.getEnd().getRow());

            this.joiner.joinGridBorders(grid, colB, colE, isHead, isPageHead, isDetail, isPageFoot, isFoot);

            // When the grid is fully selected its background is joined and cell backgrounds are
            // skipped.
            self.checkSelectionStyleInPartOfGrid(grid, colB, colE, isHead, isPageHead, isDetail, isFoot, isPageFoot, SelHelper.isGridSelectedCompletly(grid, sel));
        }

        /// <summary>
        /// Visits the columns colB to colE inclusive in every flagged band. The checks confirm that
        /// each flagged band exists. With checkBackground the grid background is joined once and no
        /// cell background is; without it each visited cell joins its own background.
        /// </summary>
        private void checkSelectionStyleInPartOfGrid(RSGrid grid, int colB, int colE, bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot, bool checkBackground)
        {

            StyleInf self = this;
            joiner.joinCellMargin(grid.getMargin());

            ManipErrors.checkData(!isHead || grid.tryGetNormalHeader() != null);
            ManipErrors.checkData(!isFoot || grid.tryGetNormalFooter() != null);
            ManipErrors.checkData(!isPageHead || grid.tryGetPageHeader() != null);
            ManipErrors.checkData(!isPageFoot || grid.tryGetPageFooter() != null);

            if (checkBackground)
            {
                joiner.joinBackgroundStyle(grid.getBackgroundStyle());
            }

            // For each column the cells are visited band by band, so 3 columns selected over
            // header and detail visit 6 cells.
            for (int i = colB; i <= colE; i++)
            {
                if (isHead)
                {
                    self.checkSelectionInAllCell(grid.tryGetNormalHeader().getCells().get(i), !checkBackground, false);
                }

                if (isFoot)
                {
                    self.checkSelectionInAllCell(grid.tryGetNormalFooter().getCells().get(i), !checkBackground, false);
                }

                if (isPageHead)
                {
                    self.checkSelectionInAllCell(grid.tryGetPageHeader().getHeader().getCells().get(i), !checkBackground, false);
                }

                if (isPageFoot)
                {
                    self.checkSelectionInAllCell(grid.tryGetPageFooter().getHeader().getCells().get(i), !checkBackground, false);
                }

                if (isDetail)
                {
                    self.checkSelectionInAllCell(grid.getColumns().get(i).getDetail(), !checkBackground, false);
                }
            }
        }

        /// <summary>
        /// Handles a caret: the prefix addresses the content that holds it and the suffix says
        /// where it is in that content. Empty content takes its style from the enclosing cell; a
        /// caret inside content takes the style near it and then the vertical alignment of the
        /// enclosing cell.
        /// </summary>
        private void checkSelectionStyleInCaret(ReportSchema report, RSCaret caret)
        {
            StyleInf self = this;

            RSContent content = ReportManip.getContent(report, caret.getPrefix());

            RSCaretPtr ptr = caret.getSufix();

            if (ptr.isEmptyContent())
                self.checkSelectionStyleOutsideContent(report, caret.getPrefix());
            else if (ptr.isInside())
            {
                self.checkSelectionStyleInsideContent(content, ptr.asInside());
                self.checkValignStyleOutsideContent(report, caret.getPrefix());
            }
            else
                ManipErrors.inconsistentSchema();

        }

        /// <summary>
        /// Joins styles for a caret in empty content, starting with empty tab positions. An empty
        /// content pointer means top-level content, and nothing else is joined.
        /// </summary>
        private void checkSelectionStyleOutsideContent(ReportSchema report, RSReportContPtr repPtr)
        {
            joiner.joinHTabPos(RSHTabPosArray.EMPTY);

            RSContentPtr ptr = repPtr.getPtr();

            if (ptr.size() > 0)
            {
                // The last pointer segment names the cell edge holding this content; dropping it
                // gives the parent content, where the segment's position picks the grid or table.
                int prevPtrPos = ptr.size() - 1;

                RSContent content = ReportManip.getContent(report, repPtr.setPtr(ptr.remove(prevPtrPos)));

                RSContentElem elem = content.getElems().get(ptr.get(prevPtrPos).getPos());

                RSContentElemEdge ptrEdge = ptr.get(prevPtrPos).getElemEdge();
                if (ptrEdge.isGrid())
                {
                    ManipErrors.checkData(elem.isGrid());
                    RSGrid grid = elem.asGrid();

                    RSGridEdge grEdge = ptrEdge.asGrid();
                    joiner.joinCellMargin(grid.getMargin());
                    joiner.joinAddBorderThickness(grid.getAddBorderThickness());
                    joiner.joinBackgroundStyle(grid.getBackgroundStyle());
                    // Vertical alignment comes from the cell in the edge's column, within the band
                    // named by the edge's row kind.
                    if (grEdge.getRow().isDetail())
                    {
                        joiner.joinVAlign(grid.getColumns().get(grEdge.getCol()).getDetail().getVAlign());
                    }
                    else if (grEdge.getRow().isHeader())
                    {
                        joiner.joinVAlign(grid.tryGetNormalHeader().getCells().get(grEdge.getCol()).getVAlign());
                    }
                    else if (grEdge.getRow().isFooter())
                    {
                        joiner.joinVAlign(grid.tryGetNormalFooter().getCells().get(grEdge.getCol()).getVAlign());
                    }
                    else if (grEdge.getRow().isPageHeader())
                    {
                        joiner.joinVAlign(grid.tryGetPageHeader().getHeader().getCells().get(grEdge.getCol()).getVAlign());
                    }
                    else if (grEdge.getRow().isPageFooter())
                    {
                        joiner.joinVAlign(grid.tryGetPageFooter().getHeader().getCells().get(grEdge.getCol()).getVAlign());
                    }
                    else
                    {
                        ManipErrors.inconsistentSchema();
                    }
                }
                else if (ptrEdge.isTable())
                {
                    ManipErrors.checkData(elem.isTable());
                    RSTable tab = elem.asTable();

                    RSTableEdge tabEdge = ptrEdge.asTable();
                    joiner.joinCellMargin(tab.getMargin());
                    joiner.joinAddBorderThickness(tab.getAddBorderThickness());

                    RSTableCellOption cellOpt = tab.getRows().get(tabEdge.getRow()).getCells().get(tabEdge.getCol());
                    // The cell option at the edge's row and column is turned into a cell through
                    // TableCellHelper before its vertical alignment is read.
                    RSCell cell = TableCellHelper.asCell(cellOpt).getCell();
                    RSVAlign vAlign = cell.getVAlign();
                    joiner.joinVAlign(vAlign);
                }
                else
                {
                    ManipErrors.inconsistentSchema();
                }
            }
        }

        /// <summary>
        /// Joins only the vertical alignment of the cell that encloses the caret's content, found
        /// the same way as in checkSelectionStyleOutsideContent. A mismatched element kind or a
        /// missing band throws wrongData; top-level content joins nothing.
        /// </summary>
        private void checkValignStyleOutsideContent(ReportSchema report, RSReportContPtr repPtr)
        {
            StyleInf self = this;

            RSContentPtr ptr = repPtr.getPtr();

            if (ptr.size() > 0)
            {
                int prevPos = ptr.size() - 1;

                RSContent content = ReportManip.getContent(report, repPtr.setPtr(ptr.remove(prevPos)));

                RSContentElem elem = content.getElems().get(ptr.get(prevPos).getPos());

                RSContentElemEdge edge = ptr.get(prevPos).getElemEdge();
                if (edge.isGrid())
                {
                    RSGrid grid = self.tryGetRSGrid(elem);

                    if (grid == null)
                    {
                        throw ManipErrors.wrongData();
                    }

                    RSGridEdge grEdge = edge.asGrid();

                    RSIterEdge iterEdge = grEdge.getRow();
                    if (iterEdge.isDetail())
                    {
                        joiner.joinVAlign(grid.getColumns().get(grEdge.getCol()).getDetail().getVAlign());
                    }
                    else if (iterEdge.isHeader())
                    {
                        RSGridHeader header = grid.tryGetNormalHeader();

                        if (header == null)
                        {
                            throw ManipErrors.wrongData();
                        }

                        joiner.joinVAlign(header.getCells().get(grEdge.getCol()).getVAlign());
                    }
                    else if (iterEdge.isFooter())
                    {
                        RSGridHeader footer = grid.tryGetNormalFooter();

                        if (footer == null)
                        {
                            throw ManipErrors.wrongData();
                        }

                        joiner.joinVAlign(footer.getCells().get(grEdge.getCol()).getVAlign());
                    }
                    else if (iterEdge.isPageHeader())
                    {
                        RSGridPageHeader pgHeader = grid.tryGetPageHeader();

                        if (pgHeader == null)
                        {
                            throw ManipErrors.wrongData();
                        }

                        joiner.joinVAlign(pgHeader.getHeader().getCells().get(grEdge.getCol()).getVAlign());
                    }
                    else if (iterEdge.isPageFooter())
                    {
                        RSGridPageHeader pgFooter = grid.tryGetPageFooter();

                        if (pgFooter == null)
                        {
                            throw ManipErrors.wrongData();
                        }

                        joiner.joinVAlign(pgFooter.getHeader().getCells().get(grEdge.getCol()).getVAlign());
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
                else if (edge.isTable())
                {
                    RSTable table = self.tryGetRSTable(elem);

                    if (table == null)
                    {
                        throw ManipErrors.wrongData();
                    }

                    RSTableEdge tabEdge = edge.asTable();
                    RSTableCellOption cellOpt = table.getRows().get(tabEdge.getRow()).getCells().get(tabEdge.getCol());
                    RSCell cell = TableCellHelper.asCell(cellOpt).getCell();
                    RSVAlign vAlign = cell.getVAlign();
                    joiner.joinVAlign(vAlign);
                }
                else
                {
                    throw ManipErrors.inconsistentSchema();
                }
            }
        }

        /// <summary>
        /// Returns the element as a grid, or null for any other known kind; an unknown kind throws.
        /// </summary>
        private RSGrid tryGetRSGrid(RSContentElem elem)
        {
            RSGrid result;
            if (elem.isPar() || elem.isTable() || elem.isPageBr() || elem.isChart())
                result = null;
            else if (elem.isGrid())
                result = elem.asGrid();
            else
                throw ManipErrors.inconsistentSchema();

            return result;
        }

        /// <summary>
        /// Returns the element as a table, or null for any other known kind; an unknown kind
        /// throws.
        /// </summary>
        private RSTable tryGetRSTable(RSContentElem elem)
        {
            RSTable result;
            if (elem.isPar() || elem.isGrid() || elem.isPageBr() || elem.isChart())
                result = null;
            else if (elem.isTable())
                result = elem.asTable();
            else
                throw ManipErrors.inconsistentSchema();

            return result;
        }

        /// <summary>
        /// The position must lie inside the content's element list. A caret before or after an
        /// element takes the style around that element; a caret inside a paragraph takes the
        /// paragraph style at that point.
        /// </summary>
        private void checkSelectionStyleInsideContent(RSContent content, RSCaretInsidePtr ptr)
        {
            StyleInf self = this;

            ManipErrors.checkData(ptr.getPos() >= 0 && ptr.getPos() < content.getElems().size());

            RSContentElem elem = content.getElems().get(ptr.getPos());

            if (ptr.getElemPtr().isAfterElem())
                self.checkSelectionStyleNearContentElem(elem);
            else if (ptr.getElemPtr().isBeforeElem())
                self.checkSelectionStyleNearContentElem(elem);
            else if (ptr.getElemPtr().isPar())
            {
                ManipErrors.checkData(elem.isPar());
                self.checkSelectionInPar(elem.asPar(), ptr.getElemPtr().asPar());
            }
            else
                ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Joins styles for a caret next to an element. Grids and tables give cell margin,
        /// horizontal alignment and extra thickness; page breaks and charts give empty tab
        /// positions, and charts their alignment as well. A paragraph joins its attributes and then
        /// the style at its end.
        /// </summary>
        private void checkSelectionStyleNearContentElem(RSContentElem elem)
        {
            StyleInf self = this;

            if (elem.isGrid())
            {
                RSGrid grid = elem.asGrid();

                joiner.joinCellMargin(grid.getMargin());

                joiner.joinHAlign(grid.getHAlign());

                // Tab positions are joined as empty when the neighbour is not a paragraph.
                joiner.joinHTabPos(RSHTabPosArray.EMPTY);

                joiner.joinAddBorderThickness(grid.getAddBorderThickness());
            }
            else if (elem.isTable())
            {
                RSTable table = elem.asTable();

                joiner.joinCellMargin(table.getMargin());

                joiner.joinHAlign(table.getHAlign());

                joiner.joinHTabPos(RSHTabPosArray.EMPTY);

                joiner.joinAddBorderThickness(table.getAddBorderThickness());
            }
            else if (elem.isPar())
            {
                RSPar par = elem.asPar();

                joiner.joinMargin(par.getMargin());

                joiner.joinTextAlign(par.getAlign());

                RSHAlign hAlign = self.tryMap(par.getAlign());

                if (hAlign != null)
                {
                    joiner.joinHAlign(hAlign);
                }

                joiner.joinAddBorderThickness(par.getAddBorderThickness());

                joiner.joinSpacing(par.getLineSpacing());

                joiner.joinIndentation(par.getIndent());

                joiner.joinDirection(par.getDirection());

                // The paragraph-end visit joins most of the attributes above again and adds
                // background, border, tab positions and the last element's font.
                self.checkSelectionInPar(par, RSCaretParPtr.createParEnd());
            }
            else if (elem.isPageBr())
            {
                joiner.joinHTabPos(RSHTabPosArray.EMPTY);
            }
            else if (elem.isChart())
            {
                RSChart chart = elem.asChart();
                this.joiner.joinHAlign(chart.getHAlign());
                this.joiner.joinHTabPos(RSHTabPosArray.EMPTY);
            }
            else
                ManipErrors.inconsistentSchema();
        }

        /// <summary>
        /// Joins every paragraph-level attribute and then one font: at the paragraph end, the last
        /// element's font, or the paragraph font if there are no elements; inside, the font of the
        /// element at the caret's position, which must be in range.
        /// </summary>
        private void checkSelectionInPar(RSPar par, RSCaretParPtr ptr)
        {
            StyleInf self = this;

            joiner.joinMargin(par.getMargin());

            joiner.joinTextAlign(par.getAlign());

            RSHAlign hAlign = self.tryMap(par.getAlign());

            if (hAlign != null)
            {
                joiner.joinHAlign(hAlign);
            }

            joiner.joinIndentation(par.getIndent());

            joiner.joinSpacing(par.getLineSpacing());

            joiner.joinAddBorderThickness(par.getAddBorderThickness());

            joiner.joinBackgroundStyle(par.getBackgroundStyle());

            joiner.joinDirection(par.getDirection());

            joiner.joinParBorder(par.getBorder());

            joiner.joinHTabPos(par.getHTabPos());

            if (ptr.isParEnd())
            {
                if (par.getElems().size() == 0)
                {
                    joiner.joinFontStyle(par.getFont());
                }
                else
                {
                    // A caret at the end of a non-empty paragraph takes the font of the final
                    // element, such as element 2 of 3.
                    self.checkSelectionStyleInParElem(par.getElems().get(par.getElems().size() - 1));
                }
            }
            else if (ptr.isInside())
            {
                int pos = ptr.asInside().getParPos();

                ManipErrors.checkData(pos >= 0 && pos < par.getElems().size());

                self.checkSelectionStyleInParElem(par.getElems().get(pos));
            }
            else
                ManipErrors.inconsistentSchema();
        }
    }
}
