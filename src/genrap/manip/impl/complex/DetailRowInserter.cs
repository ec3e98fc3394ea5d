/*
 * Rebuilds the grid at a selected position of report content so that it has a single column, with
 * the original columns moved into tables nested in that column. The static insertDetailRow finds
 * the grid from the selection and runs an instance on it. It then writes the rebuilt grid back
 * through ContentManip, using a mapper for the old-to-new positions, and returns the report with
 * the whole new grid selected. The constructor snapshots the original layout, and insertDetailRow
 * strips the grid's own margin and borders. Each header, footer and the detail is rebuilt as an
 * inner table that carries the snapshot. Each rebuilt part gets its own copy of the content
 * modifiers, with expression ids renamed against a shared dictionary that grows.
 */
namespace genrap.manip.impl.complex
{
    using genrap.manip.impl.common;
    using genrap.manip.impl.complex.common;
    using genrap.manip.impl.err;
    using genrap.manip.impl.expr;
    using genrap.manip.impl.helpers;
    using genrap.manip.impl.structmanip;
    using genrap.manip.impl.structmanip.intf;
    using genrap.manip.impl.types;

    using genrap.odl.intf.types.query;

    using genrap.reportschema.@base;
    using genrap.reportschema.document;
    using genrap.reportschema.selAndPtrs;

    using java.lang;

    public class DetailRowInserter
    {
        private static readonly Length ZERO = genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT);
        private static readonly RSBorderLine NO_LINE = genrap.reportschema.@base.RSBorderLine.create(genrap.reportschema.@base.LineStyle.createNone(), genrap.reportschema.@base.Length.create(0, genrap.reportschema.@base.LengthUnit.PT), genrap.reportschema.@base.Color.createTransparent());
        /// <summary>
        /// One no-line border entry; adding a second NO_LINE gives the two vertical edges of a
        /// one-column grid.
        /// </summary>
        private static readonly RSBorderLines EMPTY_LINE = genrap.reportschema.document.RSBorderLines.EMPTY.add(NO_LINE);
        private static readonly BackgroundStyle TRANSPARENT_BACKGROUND = genrap.reportschema.document.BackgroundStyle.createSolidFill(genrap.reportschema.@base.Color.createTransparent());

        private readonly RSReportContPtr context;
        private readonly int pos;
        private RSGrid grid;
        private readonly RSMargin margin;
        private readonly Length indent;
        private readonly bool addBorderThickness;
        private readonly RSGridBorder border;
        private readonly RSHAlign align;
        private readonly RSTableCols cols;
        private readonly RSContentModifierArray modifiers;
        /// <summary>
        /// Not readonly: correctIds replaces it with a larger dictionary each time it renames an
        /// id, so later parts see ids taken by earlier ones.
        /// </summary>
        private ExprDict exprDict;

        /// <summary>
        /// Throws wrongData when the selection yields no grid context or position; otherwise
        /// returns the changed report, its manipulation shape and a selection of the whole rebuilt
        /// grid.
        /// </summary>
        public static NewManipResult insertDetailRow(ReportSchema report, RSSel sel)
        {
            RSReportContPtr context = SelHelper.tryGetGridSuperContext(sel);
            if (context == null)
                throw ManipErrors.wrongData();
            RSContent content = ReportManip.getContent(report, context);
            Integer position = SelHelper.tryGetGridSuperPos(sel);
            if (position == null)
                throw ManipErrors.wrongData();
            int posInt = position.intValue();
            
            ContentManip cmanip = new ContentManip(content, context);

            RSGrid grid = getGrid(content, posInt);

            // The expression dictionary is extracted from the whole report, so renamed modifier
            // ids can be checked against all of its expressions.
            DetailRowInserter inserter = new DetailRowInserter(grid, context, posInt, content.getContentModifiers(), ExpressionExtractor.extract(report));
            inserter.insertDetailRow();

            RSGrid result = inserter.getResult();

            // The grid value is immutable and still the input grid here, so size() - 1 is its last
            // original column index, for example 2 for a three-column grid.
            cmanip.updateGrid(posInt, result, new MapperDetailRowInsert(posInt, grid.getColumns().size() - 1), getShape(context, posInt));
            content = cmanip.getResult();


            report = ReportManip.changeRSContent(report, context, content);

            RSSel ns = SelHelper.getWholeGridSel(context, posInt, result);
            NewManipResult nmr = ResultHelper.createWithSel(report, cmanip.getShape(), ns);

            return nmr;
        }

        private static ManipShape getShape(RSReportContPtr context, int position)
        {
            ActionKind ak = ActionKind.createInsertDetailRow(InsertDetailRowAction.create(position));
            return ManipShape.EMPTY.add(ManipAction.create(context, ak));
        }

        private RSGrid getResult()
        {
            return grid;
        }

        /// <summary>
        /// Rejects a paragraph, table, chart or page break at the position as wrong data; any other
        /// non-grid element means the schema is inconsistent.
        /// </summary>
        private static RSGrid getGrid(RSContent content, int position)
        {
            RSContentElem elem = content.getElems().get(position);
            if (elem.isPar() || elem.isTable() || elem.isChart() || elem.isPageBr())
                throw ManipErrors.wrongData();
            RSGrid ret;
            if (elem.isGrid())
                ret = elem.asGrid();
            else
                throw ManipErrors.inconsistentSchema();
            return ret;
        }

        /// <summary>
        /// Layout values are read from the grid before insertDetailRow resets them on the grid, so
        /// the inner tables can still reuse the original margin, indent, alignment, borders and
        /// column widths.
        /// </summary>
        private DetailRowInserter(RSGrid grid, RSReportContPtr context, int pos, RSContentModifierArray modifiers, ExprDict exprDict)
        {
            this.context = context;
            this.grid = grid;
            this.pos = pos;

            margin = grid.getMargin();
            addBorderThickness = grid.getAddBorderThickness();
            border = grid.getBorder();
            align = grid.getHAlign();
            indent = grid.getIndent();
            cols = asTableCols(grid.getColumns());

            this.modifiers = modifiers;
            this.exprDict = exprDict;
        }

        /// <summary>
        /// setColumns must come last, because convertDetail and every updateCondSel call still read
        /// the original columns from the grid field.
        /// </summary>
        private void insertDetailRow()
        {            
            grid = grid.setMargin(RSMargin.create(ZERO, ZERO, ZERO, ZERO));
            grid = grid.setAddBorderThickness(false);
            // Top, bottom and horizontal lines get one empty entry each, and the vertical lines
            // get two, for the left and right edges of the single remaining column.
            grid = grid.setBorder(RSGridBorder.create(EMPTY_LINE, EMPTY_LINE, EMPTY_LINE, EMPTY_LINE.add(NO_LINE)));

            grid = grid.setNormalHeader(tryConvertHeaderFooter(grid.tryGetNormalHeader(), RSIterEdge.createHeader(0)));
            grid = grid.setPageHeader(tryConvertPageHeaderFooter(grid.tryGetPageHeader(), RSIterEdge.createPageHeader(0)));

            // Uses the border field because the grid's own border has just been replaced;
            // alignment is unchanged, so it is read from the grid.
            RSGridColumn dt = convertDetail(grid.getColumns(), border, grid.getHAlign());
       
            grid = grid.setPageFooter(tryConvertPageHeaderFooter(grid.tryGetPageFooter(), RSIterEdge.createPageFooter(0)));
            grid = grid.setNormalFooter(tryConvertHeaderFooter(grid.tryGetNormalFooter(), RSIterEdge.createFooter(0)));

            grid = grid.setColumns(RSGridColumns.EMPTY.add(dt));
        }

        private RSGridColumn convertDetail(RSGridColumns columns, RSGridBorder border, RSHAlign align)
        {
            Length w = tryGetWidth(columns);

            RSGridColumn ret = RSGridColumn.create(w, createCell(createRowDetailContent(columns, align, w)));

            return ret;
        }

        /// <summary>
        /// Sums the widths of all columns, for example 100pt + 50pt = 150pt. It returns null as
        /// soon as one column has no width, and ZERO when there are no columns.
        /// </summary>
        private Length tryGetWidth(RSGridColumns columns)
        {
            Length ret = ZERO;
            for (int i = 0; i < columns.size(); i++)
            {
                Length w = columns.get(i).tryGetWidth();
                if (w == null)
                    return null;
                ret = LengthHelper.add(ret, w);
            }
            return ret;
        }

        /// <summary>
        /// The inner table is placed under a context extended with an edge to this grid's position,
        /// column 0 and detail row 0, so pointers inside it resolve below the new detail cell.
        /// </summary>
        private RSContent createRowDetailContent(RSGridColumns columns, RSHAlign align, Length widthOrNull)
        {
            RSContent content = ContentHelper.createEmpty();
            RSContentEdge ce = RSContentEdge.create(pos, RSContentElemEdge.createGrid(RSGridEdge.create(0, RSIterEdge.createDetail(0))));
            ContentManip cm = new ContentManip(content, ContextHelper.addEdge(context, ce));

            cm.insertContentElem(createInnerDetailsTable(getCells(columns), border), 0);

            RSContent ret = updateCondSel(cm.getResult(), RSIterEdge.createDetail(0));

            return ret;
        }

        /// <summary>
        /// The cell spans colspan columns and is followed by colspan - 1 covered placeholders, so
        /// the row still has one entry per column; for 3 it holds the cell and two covered entries.
        /// </summary>
        private RSTableRow createDetailsRow(int colspan)
        {
            RSTableCells cells = RSTableCells.EMPTY;
            RSTableCell cell = RSTableCell.create(colspan, 1, createCell(ContentHelper.createEmpty()));

            RSTableCellOption co = RSTableCellOption.createTableCell(cell);
            cells = cells.add(co);
            RSTableCellOption c = RSTableCellOption.createCovered();
            for (int i = 0; i < colspan - 1; i++)
                cells = cells.add(c);

            RSTableRow row = RSTableRow.create(cells, null);

            return row;
        }

        /// <summary>
        /// Builds two rows: the cells passed in, which are the original detail cells, and an empty
        /// row spanning all columns.
        /// </summary>
        private RSContentElem createInnerDetailsTable(RSCells headerCells, RSGridBorder border)
        {
            RSBorderLines topLines = border.getTop();
            RSBorderLines bottomLines = border.getBottom();
            RSBorderLines verticalLines = border.getVertical();

            RSBorderLines headerTopLines = topLines;
            RSBorderLines headerBottomLines = bottomLines;
            // When there are no bottom or vertical lines, NO_LINE is used for the new row's bottom
            // edge and its side edges.
            RSBorderLine detailRowBottomLine = bottomLines.size() <= 0 ? NO_LINE : bottomLines.get(0);

            RSBorderLine detailRowLeftLine = verticalLines.size() <= 0 ? NO_LINE : verticalLines.get(0);
            RSBorderLine detailRowRightLine = verticalLines.size() <= 0 ? NO_LINE : verticalLines.get(verticalLines.size() - 1);

            // Three horizontal boundaries are needed: above the first row, between the rows, and
            // below the added row.
            RSBorderLinesArray hborders = createHorizontalBorders(headerTopLines, headerBottomLines, detailRowBottomLine);
            RSBorderLinesArray vborders = createVerticalBorders(verticalLines, detailRowLeftLine, detailRowRightLine);

            RSTableRows rows = RSTableRows.EMPTY;
            rows = rows.add(asRow(headerCells));
            rows = rows.add(createDetailsRow(cols.size()));

            RSTable t = RSTable.create(align, indent, margin, hborders, vborders, cols, rows, addBorderThickness, TRANSPARENT_BACKGROUND);

            RSContentElem cPar = RSContentElem.createTable(t);

            return cPar;
        }

        /// <summary>
        /// The first entry keeps the original vertical lines for the first row. The second gives
        /// the spanning row its left line, then lines at indexes 1 to cols - 1 of the original,
        /// then its right line. Three columns give four lines.
        /// </summary>
        private RSBorderLinesArray createVerticalBorders(RSBorderLines vertical, RSBorderLine detailRowLeftLine, RSBorderLine detailRowRightLine)
        {
            RSBorderLines l4dr = RSBorderLines.EMPTY;
            l4dr = l4dr.add(detailRowLeftLine);
            for (int i = 1; i < cols.size(); i++)
                l4dr = l4dr.add(vertical.get(i));
            l4dr = l4dr.add(detailRowRightLine);

            RSBorderLinesArray vborders = RSBorderLinesArray.EMPTY.add(vertical).add(l4dr);
            RSBorderLinesArray vBorders = vborders;

            return vBorders;
        }

        /// <summary>
        /// The bottom boundary of the added row repeats one line per column, for example three
        /// copies for three columns.
        /// </summary>
        private RSBorderLinesArray createHorizontalBorders(RSBorderLines headerTopLines, RSBorderLines headerBottomLines, RSBorderLine detailRowBottomLine)
        {
            RSBorderLinesArray hborders = RSBorderLinesArray.EMPTY;
            hborders = hborders.add(headerTopLines);
            hborders = hborders.add(headerBottomLines);
            RSBorderLines l4dr = RSBorderLines.EMPTY;
            for (int i = 0; i < cols.size(); i++)
                l4dr = l4dr.add(detailRowBottomLine);
            hborders = hborders.add(l4dr);

            RSBorderLinesArray hBorders = hborders;

            return hBorders;
        }

        /// <summary>
        /// Attaches a renamed copy of the modifiers to the content. It then remaps conditional
        /// selections through MapperDetailRowCond, using this grid's position, the given row edge
        /// and the last original column index.
        /// </summary>
        private RSContent updateCondSel(RSContent content, RSIterEdge row)
        {
            return MapperHelper.mapContentCondSel(content.setContentModifiers(correctIds(modifiers)), new MapperDetailRowCond(pos,  row, grid.getColumns().size() - 1));
        }

        /// <summary>
        /// Modifiers whose expression id is not in the dictionary are copied unchanged. Others get
        /// a changed id, which is registered at once as an unsupported named expression. Each later
        /// call, up to five per grid, therefore picks a different id.
        /// </summary>
        private RSContentModifierArray correctIds(RSContentModifierArray modifiers)
        {
            RSContentModifierArray ret = RSContentModifierArray.EMPTY;
            for (int i = 0, I = modifiers.size(); i < I; i++)
            {
                RSContentModifier cm = modifiers.get(i);
                Expr expr = cm.getExpr();
                string id = expr.getId();
                if (exprDict.tryGet(id) != null)
                {
                    expr = ExprHelper.changeExprId(expr, exprDict, id);
                    exprDict = exprDict.put(NamedExpr.create(expr.getId(), NamedExprKind.createUnsupported(), EnvStack.EMPTY, ExprOrigin.createOther()));
                    cm = cm.setExpr(expr);
                }
                ret = ret.add(cm);
            }
            return ret;
        }

        /// <summary>
        /// Wraps a cell as a 1x1 table cell; the overload below builds the cell itself from
        /// content.
        /// </summary>
        private RSTableCell createCell(RSCell createCell)
        {
            RSTableCell ret = RSTableCell.create(1, 1, createCell);

            return ret;
        }

        /// <summary>
        /// Collects the detail cell of each original column, in column order.
        /// </summary>
        private RSCells getCells(RSGridColumns columns)
        {
            RSCells cells = RSCells.EMPTY;
            for (int i = 0; i < columns.size(); i++)
                cells = cells.add(columns.get(i).getDetail());
            return cells;
        }

        /// <summary>
        /// A missing page header or footer stays null; otherwise only its inner header is
        /// converted.
        /// </summary>
        private RSGridPageHeader tryConvertPageHeaderFooter(RSGridPageHeader headerOrNull, RSIterEdge row)
        {
            RSGridPageHeader newHeader;
            if (headerOrNull == null)
                return null;
            newHeader = headerOrNull.setHeader(doConvertHeader(headerOrNull.getHeader(), row));
            return newHeader;
        }

        private RSGridHeader tryConvertHeaderFooter(RSGridHeader headerOrNull, RSIterEdge row)
        {
            RSGridHeader newHeader;
            if (headerOrNull == null)
                return null;
            newHeader =  doConvertHeader(headerOrNull, row);
            return newHeader;
        }

        /// <summary>
        /// Turns the header's cells into a one-row table, with the header's horizontal borders on
        /// top and empty lines below. The table is nested under an edge to column 0 and the given
        /// row, and the grid header is replaced by one cell holding it.
        /// </summary>
        private RSGridHeader doConvertHeader(RSGridHeader header, RSIterEdge row)
        {
            RSContentElem innerTable = asTableContent(header.getCells(), header.getHorizBorders(), null, header.getVertBorders());
            RSContentEdge ce = RSContentEdge.create(pos, RSContentElemEdge.mkGrid(0, row));
            ContentManip cmanip = new ContentManip(ContentHelper.createEmpty(), ContextHelper.addEdge(context, ce));
            cmanip.insertContentElem(innerTable, 0);

            // One cell with one empty top border entry and two vertical entries matches the
            // single-column layout set on the grid.
            RSGridHeader result = RSGridHeader.create(RSCells.EMPTY.add(createCell(updateCondSel(cmanip.getResult(), row))), EMPTY_LINE, EMPTY_LINE.add(NO_LINE));

            return result;
        }

        /// <summary>
        /// New cells are middle-aligned with a transparent background.
        /// </summary>
        private RSCell createCell(RSContent content)
        {
            RSCell cell = RSCell.create(RSVAlign.createMiddle(), null, content, TRANSPARENT_BACKGROUND);

            return cell;
        }

        private RSContentElem asTableContent(RSCells cells, RSBorderLines topBordersOrNull, RSBorderLines bootomBordersOrNull, RSBorderLines vertBorders)
        {
            // A missing top or bottom border list is replaced by one NO_LINE per cell, so the
            // table has an entry for every column.
            RSBorderLines bBordersLn = bootomBordersOrNull == null ? getBorders(cells.size()) : bootomBordersOrNull;
            RSBorderLines tBordersLn = topBordersOrNull == null ? getBorders(cells.size()) : topBordersOrNull;
            RSBorderLinesArray hborders = RSBorderLinesArray.EMPTY.add(tBordersLn).add(bBordersLn);
            RSBorderLinesArray vborders = RSBorderLinesArray.EMPTY.add(vertBorders);

            RSTableRows rows = RSTableRows.EMPTY;
            rows = rows.add(asRow(cells));

            RSTable t = RSTable.create(align, indent, margin, hborders, vborders, cols, rows, addBorderThickness, TRANSPARENT_BACKGROUND);

            RSContentElem cPar = RSContentElem.createTable(t);

            return cPar;
        }

        private RSTableRow asRow(RSCells cells)
        {
            return RSTableRow.create(asTableCells(cells), null);
        }

        private RSTableCells asTableCells(RSCells cells)
        {
            RSTableCells ret = RSTableCells.EMPTY;
            for (int i = 0; i < cells.size(); i++)
                ret = ret.add(RSTableCellOption.createTableCell(createCell(cells.get(i))));
            return ret;
        }

        /// <summary>
        /// Widths are copied as they are, so a column without width gives a table column without
        /// width.
        /// </summary>
        private static RSTableCols asTableCols(RSGridColumns columns)
        {
            RSTableCols ret = RSTableCols.EMPTY;
            for (int i = 0; i < columns.size(); i++)
                ret = ret.add(RSTableCol.create(columns.get(i).tryGetWidth()));
            return ret;
        }

        /// <summary>
        /// Returns i copies of NO_LINE, or an empty list when i is 0.
        /// </summary>
        private RSBorderLines getBorders(int i)
        {
            RSBorderLines ret = RSBorderLines.EMPTY;
            for (int j = 0; j < i; j++)
                ret = ret.add(NO_LINE);
            return ret;
        }
    }
}
