/*
 * Converts a report-schema content block into a nested ConvertCell grid for spreadsheet output. A
 * public static entry builds a converter with an empty selection accessor and walks the content,
 * turning each element into one row of a single-column grid. Paragraphs split into rows at line
 * breaks and into columns at horizontal tabs, tables go to XlsTableConverter, and nested grids
 * become header, detail and footer rows of cells. Two mutable fields carry state through the walk:
 * contSelAcc is narrowed to the current element before that element is converted, and dataContext
 * is swapped to each data record's context for detail rows and restored afterwards. Nested cell
 * contents are converted by new converter instances that receive the current data context and the
 * cell's selection accessor.
 */
using System;

using ocean.common;

using genrap.geom.intf.types;
using genrap.geom.common;
using genrap.geom.data;
using genrap.geom.data.formating;
using genrap.geom.data.types;
using genrap.geom.data.expr;
using genrap.geom.converter.helper;

using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;

using genrap.convertschema;

using StringBuffer = java.lang.StringBuffer;

namespace genrap.geom.converter.xls
{
    /// <summary>
    /// Nested cells each get a new instance rather than reusing this one, because the walk
    /// reassigns both mutable fields.
    /// </summary>
    public class XlsContentConverter
    {
        /// <summary>
        /// Context that expressions, formatting and hidden checks are evaluated against;
        /// RSGridXLSWalker replaces it with each detail record's context and the page-header
        /// helpers swap it, and each of these paths puts the saved value back before moving on.
        /// </summary>
        private DataContext dataContext;
        /// <summary>
        /// Tracks where in the content the walk is; RSContentXLSWalker enters the content and trims
        /// it to each element index before that element is converted, and the getCurrent lookups in
        /// RSContentElemXLSWalker rely on that order.
        /// </summary>
        private ContentSelAccessor contSelAcc;
        /// <summary>
        /// Text metrics passed to every formatting call and to nested converters and the table
        /// converter.
        /// </summary>
        private readonly TextMetrics tm;

        /// <summary>
        /// Builds a converter with a new data context for the given mode and a page expression
        /// environment, for callers that have no context yet.
        /// </summary>
        private XlsContentConverter(DataMode dataMode, ContentSelAccessor contSelAcc, TextMetrics tm)
        {
            this.dataContext = DataContext.create(dataMode, ExprEnv.createPage(1, 1));
            this.contSelAcc = contSelAcc;
            this.tm = tm;
        }

        /// <summary>
        /// Reuses an existing data context, so nested cell converters evaluate against the record
        /// context the caller currently has selected.
        /// </summary>
        private XlsContentConverter(DataContext dc, ContentSelAccessor contSelAcc, TextMetrics tm)
        {
            this.dataContext = dc;
            this.contSelAcc = contSelAcc;
            this.tm = tm;
        }

        /// <summary>
        /// Converts a content block from scratch, with an empty selection accessor and a new data
        /// context.
        /// </summary>
        public static ConvertCell convertRSContentToConvertCell(RSContent content, DataMode dataMode, TextMetrics tm)
        {
            ContentSelAccessor contSelAcc = ContentSelAccessor.createEmpty();
            XlsContentConverter cc = new XlsContentConverter(dataMode, contSelAcc, tm);
            return cc.RSContentXLSWalker(content);
        }

        /// <summary>
        /// Same conversion, but against a caller-supplied data context, for example one already
        /// positioned on a data record.
        /// </summary>
        public static ConvertCell convertRSContentToConvertCell(RSContent content, DataContext dataContext, TextMetrics tm)
        {
            ContentSelAccessor contSelAcc = ContentSelAccessor.createEmpty();
            XlsContentConverter cc = new XlsContentConverter(dataContext, contSelAcc, tm);
            return cc.RSContentXLSWalker(content);
        }

        /// <summary>
        /// Returns a grid with one column and one row per content element; each row's height is the
        /// number of discrete rows its cell needs, and the column width is the widest element,
        /// never below 1. Example: elements of discrete widths 2 and 3 give a column width of 3.
        /// </summary>
        private ConvertCell RSContentXLSWalker(RSContent content)
        {
            XlsContentConverter cc = this; // for inner methods

            // can be (0,0)
            int rowNum = content.getElems().size();
            // Entering the content has to happen before any trimToElem call; the field is
            // reassigned so RSContentElemXLSWalker sees the narrowed accessor.
            contSelAcc = contSelAcc.enterContent(content);

            ConvertGridRowArray resultRows = ConvertGridRowArray.EMPTY;
            int maxColWidth = 1;
            // Empty content still yields a grid holding one empty "General" cell, so the result
            // has at least one row.
            if (rowNum == 0)
            {
                ConvertCell row = ConvertCell.create(ConvertCellContent.createPar(ConvertPar.create("", "General")), null);
                resultRows = resultRows.add(ConvertGridRow.create(ConvertCellArray.EMPTY.add(row), XlsHelper.getTotalDiscreteRows(row)));
            }
            else
                for (int row = 0; row < rowNum; row++)
                {
                    // Narrows the accessor to this element; without it the getCurrent lookups in
                    // RSContentElemXLSWalker would refer to another element.
                    contSelAcc = contSelAcc.trimToElem(row);
                    ConvertCell elem = cc.RSContentElemXLSWalker(content.getElems().get(row));
                    maxColWidth = MathHelper.max(maxColWidth, XlsHelper.getCellDiscreteWidth(elem));
                    resultRows = resultRows.add(ConvertGridRow.create(ConvertCellArray.EMPTY.add(elem), XlsHelper.getTotalDiscreteRows(elem)));
                }
            ColSchema cs = ColSchema.EMPTY.add(maxColWidth);
            return ConvertCell.create(ConvertCellContent.createGrid(ConvertGrid.create(resultRows, cs)), null);
        }

        /// <summary>
        /// Dispatches on the element kind; elements the data context reports as hidden, page breaks
        /// and charts all fall through to a single empty "General" cell, and any other kind throws.
        /// </summary>
        private ConvertCell RSContentElemXLSWalker(RSContentElem elem)
        {
            XlsContentConverter cc = this; // for inner methods
            if (elem.isPar())
            {
                ParSelAccessor parSelAcc = contSelAcc.getCurrentParSelAccessor();
                if (!dataContext.haveHiddenEfect(parSelAcc.getWholeElemModifiers(elem.asPar()), parSelAcc.getSelValues()))
                {
                    RSPar par = elem.asPar();
                    FormatExpr fmtePar;
                    // A paragraph made of exactly one expression becomes one typed cell with its
                    // own data format instead of a text grid.
                    if (null != (fmtePar = tryAsSingleExpr(par)))
                        return convertExpr(fmtePar, par.getElems().get(0), parSelAcc, XlsHelper.convertParStyle(par));
                    return ConvertCell.create(ConvertCellContent.createGrid(RSParXLSWalker(elem.asPar(), parSelAcc)), XlsHelper.convertParStyle(par));
                }
            }
            else if (elem.isTable())
            {
                RSTable table = elem.asTable();
                TableSelAccessor tableSelAcc = contSelAcc.getCurrentTableSelAccessor(table);
                if (!dataContext.haveHiddenEfect(tableSelAcc.getWholeElemModifiers(table), tableSelAcc.getSelValues()))
                    return ConvertCell.create(ConvertCellContent.createGrid(XlsTableConverter.RSTableXLSWalker(table, tableSelAcc, dataContext, tm)), null);
            }
            else if (elem.isGrid())
            {
                RSGrid grid = elem.asGrid();
                GridSelAccessor gridSelAcc = contSelAcc.getCurrentGridSelAccessor(grid);
                // Selection values are refreshed from the current data before the hidden check, so
                // both the check and the grid walk use evaluated modifier values.
                gridSelAcc = gridSelAcc.updateSelValues(dataContext.getExprValues(gridSelAcc.getAllModifiers()));
                if (!dataContext.haveHiddenEfect(gridSelAcc.getWholeElemModifiers(grid), gridSelAcc.getSelValues()))
                    return ConvertCell.create(ConvertCellContent.createGrid(cc.RSGridXLSWalker(grid, gridSelAcc)), null);
            }
            else if (elem.isPageBr() || elem.isChart())
            {
            }
            else
                throw Err.errM(elem);


            // default:
            return ConvertCell.create(ConvertCellContent.createPar(ConvertPar.create("", "General")), null);
        }

        /// <summary>
        /// Lays a paragraph out as a grid: rows come from line breaks and columns from horizontal
        /// tabs counted over the whole paragraph, so every row is padded to the same column count.
        /// Example: "a&lt;tab&gt;b&lt;br&gt;c" gives 2 rows by 2 columns, the second row being "c"
        /// plus one empty cell.
        /// </summary>
        private ConvertGrid RSParXLSWalker(RSPar par, ParSelAccessor parSelAcc)
        {
            XlsContentConverter cc = this; // for inner methods
            int rowNum = cc.getParRowCount(par);
            int colNum = cc.getParColCount(par);

            ColSchema colSchema = XlsHelper.createEmptyColSchema(colNum);
            ConvertGridRowArray xca = ConvertGridRowArray.EMPTY;
            ConvertCellStyle style = XlsHelper.convertParStyle(par);

            // Running count of elements in earlier rows, used as the base position for trimToPos;
            // break elements belong to no row, so they are not counted here.
            int firstElem = 0;
            for (int row = 0; row < rowNum; row++)
            {
                RSParElems parRow = cc.getParRow(par, row);

                ConvertGridRow convertGridRow = cc.RSParRowXLSWalker(parRow, row, colNum, parSelAcc, firstElem, style);
                // The column schema is updated after every row so it reflects all of them.
                colSchema = XlsHelper.updateColSchema(colSchema, convertGridRow);
                xca = xca.add(convertGridRow);
                firstElem += parRow.size();
            }

            return ConvertGrid.create(xca, colSchema);
        }

        /// <summary>
        /// Concatenates text into a buffer and turns each horizontal tab into a cell boundary, then
        /// flushes a non-empty remainder and pads with empty cells up to colNum; the row is one
        /// discrete row high.
        /// </summary>
        private ConvertGridRow RSParRowXLSWalker(RSParElems parRow, int rowNum, int colNum, ParSelAccessor parSelAcc, int firstElemNo, ConvertCellStyle style)
        {
            XlsContentConverter cc = this; // for inner methods
            int rowLength = parRow.size();

            int curCol = 0;
            ConvertCellArray xca = ConvertCellArray.EMPTY;
            StringBuffer buffer = new StringBuffer();

            // Style used when a tab flushes the buffer; it is set after each element, so a tab
            // takes the font of the element before it, and a tab as the first element gets a null
            // style.
            ConvertCellStyle actualStyle = null;

            for (int i = 0; i < rowLength; i++)
            {
                // The accessor position is the row's base count plus the index within the row.
                parSelAcc = parSelAcc.trimToPos(firstElemNo + i);
                RSParElem elem = parRow.get(i);
                // appendBuffer may replace the buffer and extend the cell array, so all three
                // values are read back from the returned struct.
                BufferCellStruct bcs = cc.appendBuffer(buffer, xca, curCol, elem, parSelAcc, actualStyle);
                buffer = bcs.getBuffer();
                xca = bcs.getXca();
                curCol = bcs.getCol();
                FormattedParElem fmElem = dataContext.format(tm, elem, parSelAcc.getCurrentParElemModifiers(), parSelAcc.getSelValues());
                actualStyle = style.setFont(XlsHelper.convertFont(fmElem.getElem().getFont()));
            }

            // Only a non-empty remainder becomes a cell, and it gets no style; an empty tail is
            // covered by the padding loop below.
            if (buffer.ToString().Length != 0)
            {
                xca = xca.add(ConvertCell.create(ConvertCellContent.createPar(ConvertPar.create(buffer.ToString(), "General")), null));
                curCol++;
            }

            // Example: a row "a<tab>b" with colNum 3 reaches here with curCol 2 after two text
            // cells, so one empty cell is added.
            for (int colN = curCol; colN < colNum; colN++)
            {
                xca = xca.add(ConvertCell.create(ConvertCellContent.createPar(ConvertPar.create("", "General")), null));
            }
            return ConvertGridRow.create(xca, 1);
        }

        /// <summary>
        /// Appends an element's text to the buffer or, for a horizontal tab, flushes the buffer
        /// into a new cell and starts a fresh buffer; buffer, column and cells are returned
        /// together because the tab case changes all three. Line breaks have to be removed
        /// beforehand by getParRow, since a break here throws; images and anchors add nothing.
        /// </summary>
        private BufferCellStruct appendBuffer(StringBuffer buffer, ConvertCellArray xca, int curCol, RSParElem elem, ParSelAccessor parSelAcc, ConvertCellStyle styleOrNull)
        {
            XlsContentConverter cc = this; // for inner methods
            // styleOrNull - only to mark as changed
            RSParElemKind kind = elem.getKind();
            if (kind.isText())
            {
                // Text goes through formatting so that hidden pieces are dropped.
                buffer.append(cc.convertText(kind.asText(), elem.getFont(), parSelAcc));
            }
            else if (kind.isExpr())
            {
                // A hidden expression adds an empty string.
                buffer.append(cc.convertExpr(elem, parSelAcc, kind.asExpr()));
            }
            else if (kind.isBr())
                throw Err.err("Wrong ParElemKind");
            else if (kind.isHTab())
            {
                xca = xca.add(ConvertCell.create(ConvertCellContent.createPar(ConvertPar.create(buffer.ToString(), "General")), styleOrNull));
                buffer = new StringBuffer();
                // curCol counts flushed cells, which RSParRowXLSWalker uses to decide how many
                // empty cells to pad.
                curCol++;
            }
            else if (kind.isNbsp())
                buffer.append(" ");
            else if (kind.isImage() || kind.isAnchor())
            {
            }
            else if (kind.isBarcode())
                buffer.append(getBarcodeValue(kind.asBarcode()));
            else
                throw Err.errM(kind);

            return BufferCellStruct.create(buffer, curCol, xca);
        }

        /// <summary>
        /// Returns the display value the data context computes for the barcode's expression and
        /// type.
        /// </summary>
        private String getBarcodeValue(RSBarcode barcode)
        {
            return dataContext.getBarcodeValue(barcode.getExpr(), barcode.getType()).getDs().getVal();
        }

        /// <summary>
        /// The row count is the number of line breaks plus one; other known kinds are ignored and
        /// unknown kinds throw. An empty paragraph has one row.
        /// </summary>
        private int getParRowCount(RSPar par)
        {
            int n = par.getElems().size();
            int ret = 1;
            for (int i = 0; i < n; i++) // for all Elem
            {
                RSParElemKind kind = par.getElems().get(i).getKind();
                if (kind.isText() || kind.isExpr() || kind.isHTab() || kind.isImage() || kind.isNbsp()
                    || kind.isAnchor() || kind.isBarcode())
                {
                }
                else if (kind.isBr())
                {
                    ret++;
                }
                else
                    throw Err.errM(kind);
            }
            return ret;
        }

        /// <summary>
        /// The column count is the number of horizontal tabs in the whole paragraph plus one,
        /// regardless of which row each tab is in.
        /// </summary>
        private int getParColCount(RSPar par)
        {
            int n = par.getElems().size();
            int ret = 1;

            for (int i = 0; i < n; i++) // for all Elem
            {

                RSParElemKind kind = par.getElems().get(i).getKind();
                if (kind.isText() || kind.isExpr() || kind.isBr() || kind.isImage() || kind.isNbsp()
                    || kind.isAnchor() || kind.isBarcode())
                {
                }
                else if (kind.isHTab())
                    ret++;
                else
                    throw Err.errM(kind);
            }
            return ret;
        }

        /// <summary>
        /// Collects the elements lying between break number rowNum and the next break; breaks
        /// themselves are never included, and the loop stops once the running row passes rowNum.
        /// Example: [T1, Br, T2, Tab, T3] with rowNum 1 gives [T2, Tab, T3].
        /// </summary>
        private RSParElems getParRow(RSPar par, int rowNum)
        {
            RSParElems parRow = RSParElems.EMPTY;
            RSParElems elems = par.getElems();
            int elemNum = elems.size();

            // number of the actual Elem in the actual row
            int elemRow = 0;

            // find all in the actual row -> row
            for (int elemNo = 0; elemNo < elemNum && elemRow <= rowNum; elemNo++)
            {
                RSParElem elem = elems.get(elemNo);
                parRow = addElem(parRow, elem, elemRow, rowNum);
                elemRow = incRowCount(elem, elemRow);
            }
            return parRow;
        }

        /// <summary>
        /// Adds a non-break element only when it lies in the requested row; the caller advances the
        /// row number separately with incRowCount.
        /// </summary>
        private RSParElems addElem(RSParElems row, RSParElem elem, int curRow, int rowNum)
        {
            RSParElemKind kind = elem.getKind();
            if (kind.isText() || kind.isExpr() || kind.isHTab() || kind.isNbsp() || kind.isImage()
                || kind.isAnchor() || kind.isBarcode())
            {
                if (curRow == rowNum)
                    row = row.add(elem);
            }
            else if (kind.isBr())
                curRow++;
            else
                throw Err.errM(kind);
            return row;
        }

        // count Rows for the Par
        private int incRowCount(RSParElem elem, int curRow)
        {
            // Advances the row counter only on a line break; unknown kinds throw.
            RSParElemKind kind = elem.getKind();
            if (kind.isText() || kind.isExpr() || kind.isHTab() || kind.isNbsp() || kind.isImage()
                || kind.isAnchor() || kind.isBarcode())
            {
            }
            else if (kind.isBr())
                curRow++;
            else
                throw Err.errM(kind);
            return curRow;
        }

        //RSGrid -> Grid
        private ConvertGrid RSGridXLSWalker(RSGrid grid, GridSelAccessor gSelAcc)
        {
            XlsContentConverter cc = this; // for inner methods
            // Builds the rows in this order: normal header, page header, one row per data record,
            // page footer, normal footer; each part is added only if it exists and its row is
            // shown, and every added row also widens the column schema.
            TableShown shown = TableShown.create(grid, dataContext, gSelAcc);

            // Only shown columns get a schema entry; the row walkers below likewise skip columns
            // that are not shown.
            ColSchema colSchema = XlsHelper.createEmptyColSchema(shown.getShownColsSize());

            ConvertGridRowArray result = ConvertGridRowArray.EMPTY;
            // The grid's background colour is passed down as the fallback for transparent cells.
            Color bgColor = BackgroundStyleHelper.getColorFromBackgroundStyle(grid.getBackgroundStyle());
            ConvertColor gridConvertColor = XlsHelper.convertColor(bgColor);


            RSGridHeader rsHeader = grid.tryGetNormalHeader();
            ConvertGridRow header;

            if (rsHeader != null && shown.isWholeRowShown(RSIterRow.createHeader())) // convert Header
            {
                gSelAcc = gSelAcc.trimToRow(RSIterRow.createHeader());
                // Headers receive the grid's top border lines, footers the bottom lines.
                header = cc.RSGridHeaderXLSWalker(rsHeader, grid.getBorder().getTop(), true, shown, gSelAcc, gridConvertColor);
                colSchema = XlsHelper.updateColSchema(colSchema, header);
                result = result.add(header);
            }

            if (grid.tryGetPageHeader() != null && shown.isWholeRowShown(RSIterRow.createPageHeader())) // convert HeaderPage
            {
                gSelAcc = gSelAcc.trimToRow(RSIterRow.createPageHeader());
                // The page header is converted with the context set up by walkIntoPageHeader, and
                // the previous context is restored right after so later parts do not see it.
                DataContext oldData = dataContext;
                cc.walkIntoPageHeader(grid);
                header = cc.RSGridHeaderXLSWalker(grid.tryGetPageHeader().getHeader(), grid.getBorder().getTop(), true, shown, gSelAcc, gridConvertColor);
                colSchema = XlsHelper.updateColSchema(colSchema, header);
                result = result.add(header);
                cc.walkOutOfPageHeader(oldData);
            }

            // Detail rows replace dataContext with each record's context, which nested converters
            // pick up through their constructor; the saved context is restored after the loop.
            DataContext savedDc = dataContext;
            DataContextArray arr = dataContext.getArray(grid.getBaseRef().getIdent());
            int arrSize = arr.size();

            // convert detail
            if (shown.isWholeRowShown(RSIterRow.createDetail()))
            {
                gSelAcc = gSelAcc.trimToRow(RSIterRow.createDetail());
                for (int x = 0; x < arrSize; x++)
                {
                    dataContext = arr.get(x);
                    // The first and last flags let the border helper treat the outer detail rows
                    // differently. Example: with 3 records, x = 0 is first and x = 2 is last.
                    ConvertGridRow detailRow = RSGridDetailXLSWalker(grid, x, x == arrSize - 1, shown, gSelAcc, gridConvertColor);
                    colSchema = XlsHelper.updateColSchema(colSchema, detailRow);
                    result = result.add(detailRow);
                }
            }
            dataContext = savedDc;


            // convert footer
            if (grid.tryGetPageFooter() != null && shown.isWholeRowShown(RSIterRow.createPageFooter()))
            {
                gSelAcc = gSelAcc.trimToRow(RSIterRow.createPageFooter());
                DataContext oldData = dataContext;
                // The page footer uses the same context setup as the page header.
                cc.walkIntoPageHeader(grid);

                ConvertGridRow footerPage = cc.RSGridHeaderXLSWalker(grid.tryGetPageFooter().getHeader(), grid.getBorder().getBottom(), false, shown, gSelAcc, gridConvertColor);
                colSchema = XlsHelper.updateColSchema(colSchema, footerPage);
                result = result.add(footerPage);
                cc.walkOutOfPageHeader(oldData);
            }

            if (grid.tryGetNormalFooter() != null && shown.isWholeRowShown(RSIterRow.createFooter()))
            {
                gSelAcc = gSelAcc.trimToRow(RSIterRow.createFooter());
                ConvertGridRow footer = cc.RSGridHeaderXLSWalker(grid.tryGetNormalFooter(), grid.getBorder().getBottom(), false, shown, gSelAcc, gridConvertColor);
                colSchema = XlsHelper.updateColSchema(colSchema, footer);
                result = result.add(footer);
            }

            return ConvertGrid.create(result, colSchema);
        }

        /// <summary>
        /// Converts one data record into a row with one cell per shown column, each made by a new
        /// converter bound to the current record context; the row height is the largest discrete
        /// row count among its cells.
        /// </summary>
        private ConvertGridRow RSGridDetailXLSWalker(RSGrid grid, int row, bool lastRow, TableShown shown, GridSelAccessor gSelAcc, ConvertColor gridBgColor)
        {
            RSGridColumns gridCol = grid.getColumns();
            int cellNum = gridCol.size();
            ConvertCellArray xca = ConvertCellArray.EMPTY;
            int maxRow = 0;
            for (int col = 0; col < cellNum; col++)
            {
                if (shown.isWholeColShown(col))
                {
                    RSCell cell = gridCol.get(col).getDetail();
                    RSContent content = cell.getContent();
                    XlsContentConverter cc2 = new XlsContentConverter(dataContext, gSelAcc.getCellContent(col), tm);
                    ConvertCell cCont = cc2.RSContentXLSWalker(content);

                    RSGridBorder gridBorder = grid.getBorder();
                    ConvertCellBorder cb = XlsHelper.createGridBodyCellBorder(gridBorder, col, row == 0, lastRow);
                    // Background order: a colour from the cell modifiers' formatting first, else
                    // the cell's own background; a transparent result falls back to the grid
                    // background, and any other non-colour value throws.
                    Color bgColor = dataContext.tryFormatBgColor(gSelAcc.getCurrentCellModifiers(col), gSelAcc.getSelValues());
                    if (bgColor == null)
                        bgColor = BackgroundStyleHelper.getColorFromBackgroundStyle(cell.getBackgroundStyle());
                    ConvertColor cColor = XlsHelper.convertColor(bgColor);
                    if (cColor.isTransparent())
                        cColor = gridBgColor;
                    else if (!cColor.isColor())
                        throw Err.errM(cColor);


                    ConvertFont cf = XlsHelper.tryConvertFont(content);
                    ConvertAlignment ca = XlsHelper.convertAlignment(content);
                    ConvertCellStyle ccs = ConvertCellStyle.create(ca, cColor, cf, cb);
                    cCont = cCont.setStyle(ccs);

                    maxRow = MathHelper.max(maxRow, XlsHelper.getTotalDiscreteRows(cCont));
                    xca = xca.add(cCont);
                }
            }

            return ConvertGridRow.create(xca, maxRow);
        }

        /// <summary>
        /// Converts a header or footer row; cells come from the header object rather than the
        /// column details, and the background comes only from the cell's own style, without
        /// modifier formatting.
        /// </summary>
        private ConvertGridRow RSGridHeaderXLSWalker(RSGridHeader header, RSBorderLines bodyLines, bool isHeader, TableShown shown, GridSelAccessor gSelAcc, ConvertColor gridBgColor)
        {
            RSCells cells = header.getCells();
            int cellNum = cells.size();
            ConvertCellArray xca = ConvertCellArray.EMPTY;

            int maxRow = 0;
            for (int col = 0; col < cellNum; col++)
            {
                if (shown.isWholeColShown(col))
                {
                    RSCell cell = cells.get(col);
                    XlsContentConverter cc2 = new XlsContentConverter(dataContext, gSelAcc.getCellContent(col), tm);
                    ConvertCell cCont = cc2.RSContentXLSWalker(cell.getContent());
                    maxRow = MathHelper.max(maxRow, XlsHelper.getTotalDiscreteRows(cCont));

                    ConvertCellBorder cb;
                    // For a header the header's own horizontal borders are passed first and the
                    // grid's top lines second; for a footer the grid's bottom lines are passed
                    // first.
                    if (isHeader)
                        cb = XlsHelper.createHeaderFooterCellBorder(header.getHorizBorders(), bodyLines, header.getVertBorders(), col);
                    else
                        cb = XlsHelper.createHeaderFooterCellBorder(bodyLines, header.getHorizBorders(), header.getVertBorders(), col);


                    ConvertColor cColor = XlsHelper.convertColor(BackgroundStyleHelper.getColorFromBackgroundStyle(cell.getBackgroundStyle()));
                    if (cColor.isTransparent())
                        cColor = gridBgColor;
                    else if (!cColor.isColor())
                        throw Err.errM(cColor);

                    ConvertFont cf = XlsHelper.tryConvertFont(cell.getContent());
                    ConvertAlignment ca = XlsHelper.convertAlignment(cell.getContent());
                    cCont = cCont.setStyle(ConvertCellStyle.create(ca, cColor, cf, cb));

                    xca = xca.add(cCont);
                }
            }
            return ConvertGridRow.create(xca, maxRow);
        }

        /// <summary>
        /// Restores the context saved before walkIntoPageHeader; each walkIntoPageHeader call is
        /// paired with one of these.
        /// </summary>
        private void walkOutOfPageHeader(DataContext oldData)
        {
            dataContext = oldData;
        }


        /// <summary>
        /// Switches dataContext to a page-level context: the environment gets folio rows set from
        /// the size of the grid's data array, and the grid iteration identifier is set to the
        /// grid's base reference.
        /// </summary>
        private void walkIntoPageHeader(RSGrid grid)
        {
            int sze = dataContext.getArray(grid.getBaseRef().getIdent()).size();
            dataContext = dataContext.setEnv(dataContext.getEnv().setFolioRows(true, sze, -1));
            dataContext = dataContext.setGridIterIdent(grid.getBaseRef().getIdent());
        }

        /// <summary>
        /// Only text elements contribute characters; every other known kind yields an empty string
        /// and unknown kinds throw.
        /// </summary>
        private String asText(RSParElemKind kind)
        {
            String ret;
            if (kind.isText())
                ret = kind.asText();
            else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage()
                || kind.isAnchor() || kind.isBarcode())
                ret = "";
            else
                throw Err.errM(kind);
            return ret;
        }

        /// <summary>
        /// Formats the text with the given font and selection, then concatenates the text of each
        /// piece that is not hidden.
        /// </summary>
        private String convertText(String text, RSFont font, ParSelAccessor parSelAcc)
        {
            XlsContentConverter cc = this;
            String builder = "";
            FormattedParElems formattedElems = dataContext.formatText(tm, text, font, parSelAcc, 0);
            for (int i = 0; i < formattedElems.size(); i++)
            {
                RSParElem parElem = formattedElems.get(i).getElem();
                if (!formattedElems.get(i).getIsHidden())
                    builder = builder + cc.asText(parElem.getKind());
            }
            return builder;
        }

        /// <summary>
        /// Returns the expression's value, or an empty string when the formatted element is hidden.
        /// </summary>
        private String convertExpr(RSParElem elem, ParSelAccessor parSelAcc, FormatExpr r)
        {
            FormattedParElem fElem = dataContext.format(tm, elem, parSelAcc.getCurrentParElemModifiers(), parSelAcc.getSelValues());
            return fElem.getIsHidden() ? "" : dataContext.getValue(r);
        }

        /// <summary>
        /// Builds a typed cell for a paragraph that is a single expression; the font comes from the
        /// formatted element even when it is hidden, in which case the cell is an empty "General"
        /// one.
        /// </summary>
        private ConvertCell convertExpr(FormatExpr expr, RSParElem elem, ParSelAccessor parSelAcc, ConvertCellStyle style)
        {
            FormattedParElem fElem = dataContext.format(tm, elem, parSelAcc.getCurrentParElemModifiers(), parSelAcc.getSelValues());
            style = style.setFont(XlsHelper.convertFont(fElem.getElem().getFont()));

            if (!fElem.getIsHidden())
            {
                String value;
                FormatExpr properExpr;
                // Number, price and percent values are evaluated with a widened decimal format,
                // while the cell's data format below is still converted from the unchanged format;
                // other kinds are evaluated from the bare expression without formatting.
                if (null != (properExpr = tryGetProperDecimal(expr)))
                    value = dataContext.getValue(properExpr);
                else
                    value = dataContext.getValue(expr.getExpr());

                ExprFormat exprFormat = expr.getFormatting().getFormat();
                // Enum-formatted values are written as their formatted text with the "General"
                // format.
                if (isEnum(exprFormat))
                    return ConvertCell.create(ConvertCellContent.mkPar(dataContext.getValue(expr), "General"), style);
                else
                    return ConvertCell.create(ConvertCellContent.mkPar(value, XlsDataFormatConverter.convert(exprFormat)), style);
            }

            return ConvertCell.create(ConvertCellContent.mkPar("", "General"), style);
        }

        /// <summary>
        /// Returns the expression format only when the paragraph consists of exactly one expression
        /// element; otherwise null, and unknown kinds throw.
        /// </summary>
        private FormatExpr tryAsSingleExpr(RSPar par)
        {
            RSParElems rpe = par.getElems();
            if (rpe.size() == 1)
            {
                RSParElemKind kind = rpe.get(0).getKind();
                if (kind.isExpr())
                    return kind.asExpr();
                else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage()
                    || kind.isAnchor() || kind.isBarcode())
                    return null;
                else
                    throw Err.errM(kind);
            }
            return null;
        }

        /// <summary>
        /// True only for enum formats; unknown kinds throw.
        /// </summary>
        private static bool isEnum(ExprFormat f)
        {
            ExprFormatKind f2 = f.getKind();
            if (f2.isPlain() || f2.isDatetime() || f2.isNumber() || f2.isPrice() || f2.isPercent())
                return false;
            else if (f2.isEnum())
                return true;
            else
                throw Err.errM(f2);
        }

        /// <summary>
        /// Returns the expression with a plain number format for number, price and percent kinds,
        /// and null for the rest. The new format uses "." as separator, no grouping and more digits
        /// after the separator: 3 more for number and price, 5 more for percent. Example: a price
        /// with 2 decimals becomes a number format with 5 decimals.
        /// </summary>
        private static FormatExpr tryGetProperDecimal(FormatExpr expr)
        {
            Formatting formatting = expr.getFormatting();
            ExprFormat exprFormat = formatting.getFormat();
            ExprFormatKind formatKind = exprFormat.getKind();

            if (formatKind.isNumber())
            {
                BaseNumberFormat formatNm = formatKind.asNumber();
                formatNm = formatNm.setDigtSep(".").setGrouping(GroupFormat.create(0, "")).setDigtsAfterSep(formatNm.getDigtsAfterSep() + 3);
                formatting = formatting.setFormat(exprFormat.setKind(ExprFormatKind.createNumber(formatNm)));
                return expr.setFormatting(formatting);
            }
            else if (formatKind.isPrice())
            {
                // A price keeps only its number part, so the result is a plain number kind.
                BaseNumberFormat formatNm = formatKind.asPrice().getNumer();
                formatNm = formatNm.setDigtSep(".").setGrouping(GroupFormat.create(0, "")).setDigtsAfterSep(formatNm.getDigtsAfterSep() + 3);
                formatting = formatting.setFormat(exprFormat.setKind(ExprFormatKind.createNumber(formatNm)));
                return expr.setFormatting(formatting);
            }
            else if (formatKind.isPercent())
            {
                BaseNumberFormat formatNm = formatKind.asPercent();
                formatNm = formatNm.setDigtSep(".").setGrouping(GroupFormat.create(0, "")).setDigtsAfterSep(formatNm.getDigtsAfterSep() + 5);
                formatting = formatting.setFormat(exprFormat.setKind(ExprFormatKind.createNumber(formatNm)));
                return expr.setFormatting(formatting);
            }
            else if (formatKind.isEnum() || formatKind.isDatetime() || formatKind.isPlain())
                return null;
            else
                throw Err.errM(formatKind);
        }
    }
}
