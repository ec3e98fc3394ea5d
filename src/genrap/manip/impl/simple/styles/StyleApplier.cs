/*
 * Applies a paragraph and font style modifier to a selected region of a report schema and returns
 * the rebuilt report together with the selection to show afterwards. The public apply method picks
 * a path by selection kind. Carets change only paragraph-level properties or an element's
 * alignment. Table and grid selections restyle the cells inside their rectangle. Normal selections
 * style whole elements between the two ends and hand the boundary elements to ContentManip, which
 * splits paragraphs at the cut points. When a caret or normal selection sits inside a table or
 * grid cell and the modifier carries cell alignment, the work is redirected to a one-cell
 * selection of the enclosing table or grid. Every path reassigns setter results and writes the
 * rebuilt content back through ReportManip.changeRSContent.
 */
using genrap.manip.impl.err;
using genrap.manip.impl.helpers;
using genrap.manip.impl.structmanip;
using genrap.manip.impl.types;
using genrap.manip.intf.types;
using genrap.reportschema;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using SplitInfo = genrap.manip.impl.types.SplitInfo;
namespace genrap.manip.impl.simple.styles
{
  public class StyleApplier
  {
    
    /// <summary>
    /// Style modifier whose font and other parts are all null. It serves only as the style of the
    /// temporary tracking content modifier that applyInNormal appends and later removes.
    /// </summary>
    private static readonly RSStyleModifier emptyModifier = RSStyleModifier.create(RSFontModifier.create(null, null, null, null, null, null, null, null, null, null, null), null, null, null);
    
    /// <summary>
    /// Distance within which an existing tab stop counts as matching a position being removed or
    /// re-added in modifyHTabPos.
    /// </summary>
    private static readonly Length HTAB_REMOVE_TOLERANCE = Length.create(1, LengthUnit.PX);
    
    /// <summary>
    /// Entry point: dispatches on the selection kind and returns the new report with a selection.
    /// Grid and table selections go straight to rectangle styling. Caret and normal selections are
    /// first checked for a cell-alignment modifier inside a cell. Any selection that is not caret,
    /// grid, table or normal raises inconsistentSchema.
    /// </summary>
    public static NewManipResult apply(ReportSchema report, RSSel sel, ManipParStyle modifier)
    {
        NewManipResult result;
        
        if (sel.isCaret())
        {
            // Horizontal or vertical cell alignment applied at a caret inside a cell is meant for
            // the cell itself, so the caret's container prefix is examined to find the enclosing
            // table or grid.
            if (isCellAlignModifier(modifier))
            {
                if (selInTable(sel.asCaret().getPrefix()))
                {
                    // The prefix ends in a table edge, so a single-cell table selection is built
                    // from that edge and the whole cell is styled.
                    result = applyInTable(report, cellTableSel(sel.asCaret().getPrefix()), modifier);
                }
                else if (selInGrid(sel.asCaret().getPrefix()))
                {
                    result = applyInGrid(report, cellGridSel(sel.asCaret().getPrefix()), modifier);
                }
                else
                {
                    // The caret is not inside a cell, for example at top-level content, so the
                    // alignment falls back to caret handling.
                    result = applyInCaret(report, sel.asCaret(), modifier);
                }
            }
            else
            {
                result = applyInCaret(report, sel.asCaret(), modifier);
            }
        }
        else
        {
            if (sel.isGrid())
            {
                result = applyInGrid(report, sel.asGrid(), modifier);
            }
            else
            {
                if (sel.isTable())
                {
                    result = applyInTable(report, sel.asTable(), modifier);
                }
                else
                {
                    if (!sel.isNormal())
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                    
                    // Same redirection as for carets, using the normal selection's context as the
                    // container prefix.
                    if (isCellAlignModifier(modifier))
                    {
                        if (selInTable(sel.asNormal().getContext()))
                        {
                            result = applyInTable(report, cellTableSel(sel.asNormal().getContext()), modifier);
                        }
                        else if (selInGrid(sel.asNormal().getContext()))
                        {
                            result = applyInGrid(report, cellGridSel(sel.asNormal().getContext()), modifier);
                        }
                        else
                        {
                            result = applyInNormal(report, sel.asNormal(), modifier);
                        }
                    }
                    else
                    {
                        result = applyInNormal(report, sel.asNormal(), modifier);
                    }
                }
            }
        }
        
        return result;
    }
    
    /// <summary>
    /// Returns true when the modifier sets either horizontal or vertical alignment. Those are the
    /// properties that decide whether a selection inside a cell is widened to the cell.
    /// </summary>
    private static bool isCellAlignModifier(ManipParStyle modifier)
    {
        bool result;
        
        if (modifier.tryGetHAlign() != null)
        {
            result = true;
        }
        else if (modifier.tryGetVAlign() != null)
        {
            result = true;
        }
        else
        {
            result = false;
        }
        
        return result;
    }
    
    /// <summary>
    /// Styles a normal selection that runs from one content element position to another within one
    /// content. Elements strictly between the ends are styled whole, then the two boundary elements
    /// are styled partially. A temporary content modifier carries the selection through the edit,
    /// so the returned selection follows any elements split on the way.
    /// </summary>
    private static NewManipResult applyInNormal(ReportSchema report, RSNormalSel sel, ManipParStyle modifier)
    {
        RSContent content = ReportManip.getContent(report, sel.getContext());
        // Positions begin+1 to end-1 are the fully covered elements. When begin and end are the
        // same or adjacent, x2 < x1 and the loop in applyContentElems does nothing. For example,
        // begin 2 and end 5 style elements 3 and 4 here.
        content = content.setElems(applyContentElems(content.getElems(), sel.getBegin().getPos() + 1, sel.getEnd().getPos() - 1, modifier));
        // Appends a tracking modifier whose selection is the current one converted to a
        // conditional selection. It is added last, so the code further down finds it again at
        // index size - 1.
        content = content.setContentModifiers(content.getContentModifiers().add(RSContentModifier.create("internal", Expr.create("INTERNAL ID ERROR!!!!", ExprKind.createError("")), genrap.manip.impl.helpers.SelHelper.tryConvertSelToCondSel(genrap.reportschema.selAndPtrs.RSSel.createNormal(sel), null), emptyModifier)));
        ContentManip cm = new ContentManip(content, sel.getContext());
        // Handles the partial styling of the boundary elements through the ContentManip, which may
        // split paragraphs at the selection edges.
        applyNormal(cm, sel.getBegin(), sel.getEnd(), sel.getContext(), modifier);
        // The optimizer is built for the same selection and its improved state is pushed back into
        // cm before the result is read.
        FullContentOptimizer optimizer = cm.getFullContentOptimizer(genrap.reportschema.selAndPtrs.RSSel.createNormal(sel), null);
        optimizer.improve();
        cm.updateOptimizer(optimizer);
        // Reads the content back from cm after the optimizer update, so the tracking modifier
        // reflects the final element layout.
        content = cm.getResult();
        // Takes the tracking modifier's selection, which is the last entry, and converts it back
        // into a normal selection relative to the context. This becomes the selection returned to
        // the caller.
        RSSel condSel = genrap.manip.impl.helpers.SelHelper.convertCondSelToSel(sel.getContext(), content.getContentModifiers().get(content.getContentModifiers().size() - 1).getSelection());
        // Drops the tracking modifier again so it never remains in the stored content.
        content = content.setContentModifiers(content.getContentModifiers().remove(content.getContentModifiers().size() - 1));
        report = ReportManip.changeRSContent(report, sel.getContext(), content);
        return genrap.manip.impl.helpers.ResultHelper.createWithSel(report, cm.getShape(), condSel);
    }
    
    /// <summary>
    /// When both ends lie in the same element, that element is styled from the begin pointer to the
    /// end pointer. Otherwise the end element is styled from its first position to the end pointer,
    /// and the begin element from the begin pointer to its last position.
    /// </summary>
    private static void applyNormal(ContentManip cm, RSSelPtr begin, RSSelPtr end, RSReportContPtr context, ManipParStyle modifier)
    {
        if (begin.getPos() == end.getPos())
        {
            applyInOneNormal(cm, begin.getPos(), begin.getElemPtr(), end.getElemPtr(), context, modifier);
        }
        else
        {
            // The end element is handled before the begin element. Each call reads the current
            // content from cm afresh, so the second call sees the first one's result.
            applyRightNormal(cm, end, context, modifier);
            applyLeftNormal(cm, begin, context, modifier);
        }
    }

    /// <summary>
    /// Styles the begin element from the selection start to the last position that
    /// createLastForType gives for that element's kind.
    /// </summary>
    private static void applyLeftNormal(ContentManip cm, RSSelPtr begin, RSReportContPtr context, ManipParStyle modifier)
    {
        applyInOneNormal(cm, begin.getPos(), begin.getElemPtr(), createLastForType(begin.getElemPtr(), cm.getResult().getElems().get(begin.getPos())), context, modifier);
    }
    
    /// <summary>
    /// Builds a pointer to the last position of an element of the same kind as ptr: the last table
    /// row, the paragraph end, or the grid footer row. A page break or chart pointer is returned
    /// unchanged because it has no inner range. Any other kind raises inconsistentSchema.
    /// </summary>
    private static RSSelElemPtr createLastForType(RSSelElemPtr ptr, RSContentElem elem)
    {
        RSSelElemPtr result;

        if (ptr.isTableRow())
        {
            // For a table with 4 rows this yields row index 3.
            result = RSSelElemPtr.createTableRow(elem.asTable().getRows().size() - 1);
        }
        else
        {
            if (ptr.isPar())
            {
                result = RSSelElemPtr.createPar(RSSelParPtr.createParEnd());
            }
            else
            {
                if (ptr.isPageBr())
                {
                    result = ptr;
                }
                else
                {
                    if (ptr.isChart())
                    {
                        result = ptr;
                    }
                    else
                    {
                        if (!ptr.isGridRow())
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                        
                        result = RSSelElemPtr.createGridRow(RSIterRow.createFooter());
                    }
                }
            }
        }
        
        return result;
    }
    
    /// <summary>
    /// Styles the end element from its first position for that element's kind up to the selection
    /// end.
    /// </summary>
    private static void applyRightNormal(ContentManip cm, RSSelPtr end, RSReportContPtr context, ManipParStyle modifier)
    {
        applyInOneNormal(cm, end.getPos(), createFirstForType(end.getElemPtr(), cm.getResult().getElems().get(end.getPos())), end.getElemPtr(), context, modifier);
    }
    
    /// <summary>
    /// Mirror of createLastForType: table row 0, the paragraph's begin pointer from SelHelper, the
    /// grid header row, or the unchanged pointer for a page break or chart.
    /// </summary>
    private static RSSelElemPtr createFirstForType(RSSelElemPtr ptr, RSContentElem elem)
    {
        RSSelElemPtr result;
        
        if (ptr.isTableRow())
        {
            result = RSSelElemPtr.createTableRow(0);
        }
        else
        {
            if (ptr.isPar())
            {
                result = RSSelElemPtr.createPar(genrap.manip.impl.helpers.SelHelper.createPtrToBeginOfPar(elem.asPar()));
            }
            else
            {
                if (ptr.isPageBr())
                {
                    result = ptr;
                }
                else
                {
                    if (ptr.isChart())
                    {
                        result = ptr;
                    }
                    else
                    {
                        if (!ptr.isGridRow())
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                        
                        result = RSSelElemPtr.createGridRow(RSIterRow.createHeader());
                    }
                }
            }
        }
        
        return result;
    }
    
    /// <summary>
    /// Styles one content element at position pos between two inner pointers of the same kind.
    /// Table and grid rows become a row range. Paragraphs go through ParManip splitting. Charts are
    /// restyled whole. A page break takes no style, and any other kind raises inconsistentSchema.
    /// </summary>
    private static void applyInOneNormal(ContentManip cm, int pos, RSSelElemPtr begin, RSSelElemPtr end, RSReportContPtr context, ManipParStyle modifier)
    {
        RSContent content = cm.getResult();
        
        if (begin.isPar())
        {
            applyInParNormal(cm, pos, begin.asPar(), end.asPar(), modifier);
        }
        else if (begin.isTableRow())
        {
            RSTable table = content.getElems().get(pos).asTable();
            // The end pointer must also be a table row. asTableRowOrDie throws if begin and end
            // kinds differ.
            RSTable result = applyInOneNormalTable(table, begin.asTableRow(), asTableRowOrDie(end), modifier);
            content = ReportManip.putContentElem(content, pos, RSContentElem.createTable(result));
            // Table, grid and chart branches write the rebuilt element back into cm. The paragraph
            // branch updates cm itself through updatePar.
            cm.setContent(content);
        }
        else if (begin.isGridRow())
        {
            RSGrid grid = content.getElems().get(pos).asGrid();
            RSGrid result = applyInOneNormalGrid(grid, begin.asGridRow(), asGridRowOrDie(end), modifier);
            content = ReportManip.putContentElem(content, pos, RSContentElem.createGrid(result));
            cm.setContent(content);
        }
        else if (begin.isPageBr())
        {
        }
        else
        {
            if (!begin.isChart())
            {
                throw ManipErrors.inconsistentSchema();
            }
            
            RSChart chart = content.getElems().get(pos).asChart();
            content = ReportManip.putContentElem(content, pos, RSContentElem.createChart(applyChart(chart, modifier)));
            cm.setContent(content);
        }
    }
    
    /// <summary>
    /// A grid row range always spans every column, from 0 to the last column index.
    /// </summary>
    private static RSGrid applyInOneNormalGrid(RSGrid grid, RSIterRow firstRow, RSIterRow lastRow, ManipParStyle modifier)
    {
        int lastCol = grid.getColumns().size() - 1;
        return applyInGrid(grid, 0, firstRow, lastCol, lastRow, modifier);
    }
    
    /// <summary>
    /// Unwraps a grid row pointer. A pointer of another known kind raises internalError, because a
    /// mismatched kind there signals a broken caller. An unknown kind raises inconsistentSchema.
    /// </summary>
    private static RSIterRow asGridRowOrDie(RSSelElemPtr selElemPtr)
    {
        RSIterRow result;
        
        if (selElemPtr.isGridRow())
        {
            result = selElemPtr.asGridRow();
        }
        else
        {
            if (selElemPtr.isPar() || selElemPtr.isTableRow() || selElemPtr.isPageBr() || selElemPtr.isChart())
            {
                throw ManipErrors.internalError();
            }
            
            throw ManipErrors.inconsistentSchema();
        }
        
        return result;
    }
    
    /// <summary>
    /// Table counterpart of asGridRowOrDie, returning the row index.
    /// </summary>
    private static int asTableRowOrDie(RSSelElemPtr selElemPtr)
    {
        int result;

        if (selElemPtr.isTableRow())
        {
            result = selElemPtr.asTableRow();
        }
        else
        {
            if (selElemPtr.isPar() || selElemPtr.isGridRow() || selElemPtr.isPageBr() || selElemPtr.isChart())
            {
                throw ManipErrors.internalError();
            }
            
            throw ManipErrors.inconsistentSchema();
        }
        
        return result;
    }
    
    /// <summary>
    /// Turns the row range into a table cell rectangle via NormalTableRowSelHelper and styles the
    /// cells within it.
    /// </summary>
    private static RSTable applyInOneNormalTable(RSTable table, int firstRowIx, int lastRowIx, ManipParStyle modifier)
    {
        RSTableSelPtrs tableSel = NormalTableRowSelHelper.convertToTableSel(table, firstRowIx, lastRowIx);
        return applyInTable(table, convert(tableSel.getBegin()), convert(tableSel.getEnd()), modifier);
    }
    
    /// <summary>
    /// Rebuilds a table pointer from its row and column.
    /// </summary>
    private static RSTableSelPtr convert(RSTableSelPtr s)
    {
        return RSTableSelPtr.create(s.getRow(), s.getCol());
    }
    
    /// <summary>
    /// Styles part of the paragraph at pos between begin and end. The paragraph is split at both
    /// ends so only the covered elements change, and its paragraph-level properties are updated
    /// too.
    /// </summary>
    private static void applyInParNormal(ContentManip cm, int pos, RSSelParPtr begin, RSSelParPtr end, ManipParStyle modifier)
    {
        ParManip pm = cm.getParManip(pos);
        // The right side is split first, so the index it reports is not disturbed by the left
        // split that happens afterwards.
        SplitInfo rightCutted = pm.splitRight(end);
        // Index of the last element that is still inside the selection, one less than the index
        // splitRight reports.
        int rightCutOff = rightCutted.getIx() - 1;
        SplitInfo leftCutted = pm.splitLeft(begin);
        int leftCutOff = leftCutted.getIx();
        
        // When the left split actually cut an element in two, every element to its right moves up
        // by one index, so the right bound is shifted to match. For example, splitRight reporting
        // 5 gives 4, and a left cut moves it to 5.
        if (leftCutted.getCut())
        {
            rightCutOff++;
        }
        
        RSPar par = pm.getResult();
        // Styles the elements from leftCutOff to rightCutOff and sets alignment and direction. Tab
        // stops, margins, line spacing and indentation are set on the following lines.
        par = par.setElems(applyParElems(par.getElems(), leftCutOff, rightCutOff, modifier)).setAlign(modifyTextAlign(par.getAlign(), modifier)).setDirection(modifyDirection(par.getDirection(), modifier));
        par = par.setHTabPos(modifyHTabPos(par.getHTabPos(), modifier));
        par = par.setMargin(modifyMargin(par.getMargin(), modifier.getMargin()));
        par = par.setLineSpacing(modifyLineSpacing(par.getLineSpacing(), modifier));
        par = par.setIndent(modifyTextIndentation(par.getIndent(), modifier));
        
        // When either end sits at the paragraph end, the paragraph's own font is also changed,
        // besides the fonts of its elements.
        if (begin.isParEnd() || end.isParEnd())
        {
            par = par.setAlign(modifyTextAlign(par.getAlign(), modifier)).setDirection(modifyDirection(par.getDirection(), modifier));
            par = par.setMargin(modifyMargin(par.getMargin(), modifier.getMargin()));
            par = par.setFont(modifyFont(par.getFont(), modifier));
        }
        
        // Puts the rebuilt paragraph back into the ParManip and lets cm take the updated
        // paragraph.
        pm.setPar(par);
        cm.updatePar(pm);
    }
    
    /// <summary>
    /// Styles every element of a content. For empty content the upper bound is -1, so nothing
    /// changes.
    /// </summary>
    private static RSContent applyContent(RSContent content, ManipParStyle modifier)
    {
        return content.setElems(applyContentElems(content.getElems(), 0, content.getElems().size() - 1, modifier));
    }
    
    /// <summary>
    /// Applies the modifier to elements x1 through x2 inclusive. A cell horizontal alignment, when
    /// present, is first turned into a text alignment. Nested paragraphs, tables, grids and charts
    /// then all receive it as text alignment.
    /// </summary>
    private static RSContentElems applyContentElems(RSContentElems elems, int x1, int x2, ManipParStyle modifier)
    {
        RSTextAlign align = tryConvertHAlign(modifier.tryGetHAlign());
        
        if (align != null)
        {
            modifier = modifier.setTextAlign(align);
        }
        
        for (int i = x1; i <= x2; i++)
        {
            elems = elems.put(i, applyContentElem(elems.get(i), modifier));
        }
        
        return elems;
    }
    
    /// <summary>
    /// Dispatches one element by kind. A page break is recreated unchanged, and an unknown kind
    /// raises inconsistentSchema.
    /// </summary>
    private static RSContentElem applyContentElem(RSContentElem elem, ManipParStyle modifier)
    {
        RSContentElem result;
        
        if (elem.isGrid())
        {
            result = RSContentElem.createGrid(applyGrid(elem.asGrid(), modifier));
        }
        else if (elem.isPageBr())
        {
            result = RSContentElem.createPageBr();
        }
        else if (elem.isPar())
        {
            result = RSContentElem.createPar(applyPar(elem.asPar(), modifier));
        }
        else if (elem.isTable())
        {
            result = RSContentElem.createTable(applyTable(elem.asTable(), modifier));
        }
        else
        {
            if (!elem.isChart())
            {
                throw ManipErrors.inconsistentSchema();
            }
            
            result = RSContentElem.createChart(applyChart(elem.asChart(), modifier));
        }
        
        return result;
    }
    
    /// <summary>
    /// Applies text alignment as the chart's horizontal alignment, skipping justify, which
    /// tryConvertAlign maps to null. The font changes then go to the title label, both axis value
    /// labels and every series label.
    /// </summary>
    private static RSChart applyChart(RSChart chart, ManipParStyle modifier)
    {
        RSHAlign align = tryConvertAlign(modifier.tryGetTextAlign());
        
        if (align != null)
        {
            chart = chart.setHAlign(align);
        }
        
        RSChartLabel label = chart.getTitle().getTitle();
        label = label.setFont(modifyFont(label.getFont(), modifier));
        chart = chart.setTitle(chart.getTitle().setTitle(label));
        RSChartAxe axeX = chart.getAxes().getX();
        axeX = axeX.setValueLabelStyle(modifyFont(axeX.getValueLabelStyle(), modifier));
        chart = chart.setAxes(chart.getAxes().setX(axeX));
        RSChartAxe axeY = chart.getAxes().getY();
        axeY = axeY.setValueLabelStyle(modifyFont(axeY.getValueLabelStyle(), modifier));
        chart = chart.setAxes(chart.getAxes().setY(axeY));
        RSChartSerieArray series = chart.getSeries();
        
        for (int i = 0; i < series.size(); i++)
        {
            RSChartSerie serie = series.get(i);
            RSChartLabel serieLab = serie.getLabel();
            serieLab = serieLab.setFont(modifyFont(serieLab.getFont(), modifier));
            serie = serie.setLabel(serieLab);
            // Each series is written back by index into the local array, which is then set on the
            // chart after the loop.
            series = series.put(i, serie);
        }
        
        chart = chart.setSeries(series);
        return chart;
    }
    
    /// <summary>
    /// Sets the table's own horizontal alignment from the text alignment, then styles the rectangle
    /// from cell 0,0 to the last row and last column.
    /// </summary>
    private static RSTable applyTable(RSTable table, ManipParStyle modifier)
    {
        RSHAlign align = tryConvertAlign(modifier.tryGetTextAlign());
        
        if (align != null)
        {
            table = table.setHAlign(align);
        }
        
        return applyInTable(table, RSTableSelPtrs.create(RSTableSelPtr.create(0, 0), RSTableSelPtr.create(table.getRows().size() - 1, table.getCols().size() - 1)), modifier);
    }
    
    /// <summary>
    /// Visits every cell and restyles only those that SelectionHelper places inside rect. Cells
    /// outside it are written back unchanged.
    /// </summary>
    private static RSTable applyInTable(RSTable table, RSTableSelPtrs rect, ManipParStyle modifier)
    {
        RSTableRows rows = table.getRows();
        
        for (int i = 0; i < rows.size(); i++)
        {
            RSTableRow row = rows.get(i);
            RSTableCells cells = row.getCells();
            
            for (int j = 0; j < cells.size(); j++)
            {
                RSTableCellOption opt = cells.get(j);
                
                if (SelectionHelper.inSelection(rect, i, j, table))
                {
                    cells = cells.put(j, applyTableCell(opt, modifier));
                }
            }
            
            row = row.setCells(cells);
            rows = rows.put(i, row);
        }
        
        table = table.setRows(rows);
        return table;
    }
    
    /// <summary>
    /// Only real cells are styled. Cells covered by a merged neighbour are returned as they are,
    /// and an unknown option kind raises inconsistentSchema.
    /// </summary>
    private static RSTableCellOption applyTableCell(RSTableCellOption cell, ManipParStyle modifier)
    {
        RSTableCellOption result;

        if (cell.isTableCell())
        {
            RSTableCell opt = cell.asTableCell();
            RSCell cellCont = opt.getCell();
            result = RSTableCellOption.createTableCell(opt.setCell(applyCell(cellCont, modifier)));
        }
        else
        {
            if (!cell.isCovered())
            {
                throw ManipErrors.inconsistentSchema();
            }
            
            result = cell;
        }
        
        return result;
    }
    
    /// <summary>
    /// A cell receives vertical alignment, a background from the modifier's font background colour,
    /// and the modifier on all of its content.
    /// </summary>
    private static RSCell applyCell(RSCell cell, ManipParStyle modifier)
    {
        cell = cell.setVAlign(modifyVAlign(cell.getVAlign(), modifier));
        cell = modifyCellBackgroundColor(cell, modifier);
        cell = cell.setContent(applyContent(cell.getContent(), modifier));
        return cell;
    }
    
    private static RSCell modifyCellBackgroundColor(RSCell cell, ManipParStyle modifier)
    {
        // The font background colour is reused as a solid cell fill. When it is null, the cell
        // background is kept.
        Color color = modifier.getFont().tryGetBgColor();
        RSCell result;

        if (color != null)
        {
            result = cell.setBackgroundStyle(BackgroundStyle.createSolidFill(color));
        }
        else
        {
            result = cell;
        }
        
        return result;
    }
    
    /// <summary>
    /// Returns the modifier's vertical alignment when it is set, otherwise the existing one.
    /// </summary>
    private static RSVAlign modifyVAlign(RSVAlign align, ManipParStyle modifier)
    {
        RSVAlign result;

        if (modifier.tryGetVAlign() == null)
        {
            result = align;
        }
        else
        {
            result = modifier.tryGetVAlign();
        }
        
        return result;
    }
    
    /// <summary>
    /// Whole-paragraph styling: every paragraph-level property and the paragraph font are updated,
    /// then every element of the paragraph.
    /// </summary>
    private static RSPar applyPar(RSPar par, ManipParStyle modifier)
    {
        par = par.setAlign(modifyTextAlign(par.getAlign(), modifier));
        par = par.setDirection(modifyDirection(par.getDirection(), modifier));
        par = par.setMargin(modifyMargin(par.getMargin(), modifier.getMargin()));
        par = par.setLineSpacing(modifyLineSpacing(par.getLineSpacing(), modifier));
        par = par.setIndent(modifyTextIndentation(par.getIndent(), modifier));
        par = par.setFont(modifyFont(par.getFont(), modifier));
        par = par.setHTabPos(modifyHTabPos(par.getHTabPos(), modifier));
        par = par.setElems(applyParElems(par.getElems(), 0, par.getElems().size() - 1, modifier));
        return par;
    }
    
    private static RSParElems applyParElems(RSParElems elems, int x1, int x2, ManipParStyle modifier)
    {
        for (int i = x1; i <= x2; i++)
        {
            elems = elems.put(i, applyParElem(elems.get(i), modifier));
        }
        
        return elems;
    }
    
    private static RSParElem applyParElem(RSParElem elem, ManipParStyle modifier)
    {
        elem = elem.setFont(modifyFont(elem.getFont(), modifier));
        return elem;
    }
    
    /// <summary>
    /// Each of the eleven font properties is replaced only when the font style sets it. A null in
    /// the style means the existing value is kept.
    /// </summary>
    private static RSFont modifyFont(RSFont font, ManipParStyle modifier)
    {
        ManipFontStyle fontStyle = modifier.getFont();
        font = font.setBgColor(modifyBgColor(font.getBgColor(), fontStyle));
        font = font.setBold(modifyBold(font.getBold(), fontStyle));
        font = font.setColor(modifyColor(font.getColor(), fontStyle));
        font = font.setFontName(modifyFontName(font.getFontName(), fontStyle));
        font = font.setFontSize(modifyFontSize(font.getFontSize(), fontStyle));
        font = font.setDensity(modifyDensity(font.getDensity(), fontStyle));
        font = font.setItalic(modifyItalic(font.getItalic(), fontStyle));
        font = font.setStrike(modifyStrike(font.getStrike(), fontStyle));
        font = font.setUnderline(modifyUnderline(font.getUnderline(), fontStyle));
        font = font.setSubSup(modifySubSup(font.getSubSup(), fontStyle));
        font = font.setShade(modifyShade(font.getShade(), fontStyle));
        return font;
    }

    /// <summary>
    /// Each modifyX helper below follows the same rule: a null from the style's tryGet keeps the
    /// current value, and anything else replaces it.
    /// </summary>
    private static SubSup modifySubSup(SubSup subSup, ManipFontStyle style)
    {
        SubSup result;

        if (style.tryGetSubSup() == null)
        {
            result = subSup;
        }
        else
        {
            result = style.tryGetSubSup();
        }
        
        return result;
    }
    
    private static Underline modifyUnderline(Underline underline, ManipFontStyle style)
    {
        Underline result;

        if (style.tryGetUnderline() == null)
        {
            result = underline;
        }
        else
        {
            result = style.tryGetUnderline();
        }
        
        return result;
    }
    
    private static Strike modifyStrike(Strike strike, ManipFontStyle style)
    {
        Strike result;

        if (style.tryGetStrike() == null)
        {
            result = strike;
        }
        else
        {
            result = style.tryGetStrike();
        }
        
        return result;
    }
    
    private static Shade modifyShade(Shade shade, ManipFontStyle style)
    {
        Shade result;

        if (style.tryGetShade() == null)
        {
            result = shade;
        }
        else
        {
            result = style.tryGetShade();
        }
        
        return result;
    }
    
    /// <summary>
    /// The style holds italic as a nullable boolean wrapper, so booleanValue unwraps it once null
    /// has been ruled out.
    /// </summary>
    private static bool modifyItalic(bool italic, ManipFontStyle style)
    {
        bool result;

        if (style.tryGetItalic() == null)
        {
            result = italic;
        }
        else
        {
            result = style.tryGetItalic().booleanValue();
        }
        
        return result;
    }
    
    private static Length modifyFontSize(Length fontSize, ManipFontStyle style)
    {
        Length result;

        if (style.tryGetFontSize() == null)
        {
            result = fontSize;
        }
        else
        {
            result = style.tryGetFontSize();
        }
        
        return result;
    }
    
    private static Length modifyDensity(Length density, ManipFontStyle style)
    {
        Length forced = style.tryGetDensity();
        Length result;

        if (forced == null)
        {
            result = density;
        }
        else
        {
            result = forced;
        }
        
        return result;
    }
    
    private static string modifyFontName(string fontName, ManipFontStyle style)
    {
        string result;

        if (style.tryGetFontName() == null)
        {
            result = fontName;
        }
        else
        {
            result = style.tryGetFontName();
        }
        
        return result;
    }
    
    private static Color modifyColor(Color color, ManipFontStyle style)
    {
        Color result;

        if (style.tryGetColor() == null)
        {
            result = color;
        }
        else
        {
            result = style.tryGetColor();
        }
        
        return result;
    }
    
    private static bool modifyBold(bool bold, ManipFontStyle style)
    {
        bool result;

        if (style.tryGetBold() == null)
        {
            result = bold;
        }
        else
        {
            result = style.tryGetBold().booleanValue();
        }
        
        return result;
    }
    
    private static Color modifyBgColor(Color bgColor, ManipFontStyle style)
    {
        Color result;

        if (style.tryGetBgColor() == null)
        {
            result = bgColor;
        }
        else
        {
            result = style.tryGetBgColor();
        }
        
        return result;
    }
    
    /// <summary>
    /// Each margin side is replaced independently. Sides the style leaves null stay as they are, so
    /// setting only the left margin keeps top, right and bottom.
    /// </summary>
    private static RSMargin modifyMargin(RSMargin margin, ParMargin style)
    {
        Length left = style.tryGetLeft();

        if (left != null)
        {
            margin = margin.setLeft(left);
        }
        
        Length right = style.tryGetRight();

        if (right != null)
        {
            margin = margin.setRight(right);
        }
        
        Length top = style.tryGetTop();

        if (top != null)
        {
            margin = margin.setTop(top);
        }
        
        Length bottom = style.tryGetBottom();

        if (bottom != null)
        {
            margin = margin.setBottom(bottom);
        }
        
        return margin;
    }
    
    private static RSLineSpacing modifyLineSpacing(RSLineSpacing lineSpacing, ManipParStyle modifier)
    {
        RSLineSpacing forced = modifier.tryGetLineSpacing();
        RSLineSpacing result;

        if (forced == null)
        {
            result = lineSpacing;
        }
        else
        {
            result = forced;
        }
        
        return result;
    }
    
    private static RSTextIndent modifyTextIndentation(RSTextIndent textIndent, ManipParStyle modifier)
    {
        RSTextIndent forced = modifier.tryGetTextIndentation();
        RSTextIndent result;

        if (forced == null)
        {
            result = textIndent;
        }
        else
        {
            result = forced;
        }
        
        return result;
    }
    
    private static RSTextAlign modifyTextAlign(RSTextAlign align, ManipParStyle modifier)
    {
        RSTextAlign result;

        if (modifier.tryGetTextAlign() == null)
        {
            result = align;
        }
        else
        {
            result = modifier.tryGetTextAlign();
        }
        
        return result;
    }
    
    private static RSDirection modifyDirection(RSDirection dir, ManipParStyle modifier)
    {
        RSDirection forced = modifier.tryGetDirection();
        RSDirection result;

        if (forced == null)
        {
            result = dir;
        }
        else
        {
            result = forced;
        }
        
        return result;
    }
    
    /// <summary>
    /// Updates tab stops in two phases: removal first, then addition. Without a tab instruction the
    /// array is returned unchanged.
    /// </summary>
    private static RSHTabPosArray modifyHTabPos(RSHTabPosArray array, ManipParStyle modifier)
    {
        RSHTabPosArray result;
        
        if (modifier.tryGetHTabPos() == null)
        {
            result = array;
        }
        else
        {
            RSHTabPosArray addPos = modifier.tryGetHTabPos().tryGetPosToAdd();
            HTabPosToRemove removePos = modifier.tryGetHTabPos().tryGetPosToRemove();
            RSHTabPosArray intermidiate = array;

            if (removePos != null)
            {
                // A remove-all instruction clears every stop. A list of positions removes only the
                // stops that HTabPosHelper matches within HTAB_REMOVE_TOLERANCE, and any other
                // kind raises inconsistentSchema.
                if (removePos.isAll())
                {
                    intermidiate = RSHTabPosArray.EMPTY;
                }
                else
                {
                    if (removePos.isElems())
                    {
                        LengthArray poss = removePos.asElems();
                        intermidiate = HTabPosHelper.removeAtPos(intermidiate, poss, HTAB_REMOVE_TOLERANCE);
                    }
                    else
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                }
            }
            
            // Before adding, any stop already near a new position is removed, so the sorted insert
            // does not leave two stops at nearly the same place. For example, a stop at 100 px is
            // replaced when 100 px is added again.
            if (addPos != null)
            {
                LengthArray intArray = LengthArray.EMPTY;
                
                for (int i = 0; i < addPos.size(); i++)
                {
                    intArray = intArray.add(addPos.get(i).getPos());
                }
                
                intermidiate = HTabPosHelper.removeAtPos(intermidiate, intArray, HTAB_REMOVE_TOLERANCE);
                intermidiate = HTabPosHelper.addToSorted(intermidiate, addPos);
            }
            
            result = intermidiate;
        }
        
        return result;
    }
    
    /// <summary>
    /// Sets the grid's horizontal alignment from the text alignment, then styles every column of
    /// every row kind from header to footer.
    /// </summary>
    private static RSGrid applyGrid(RSGrid grid, ManipParStyle modifier)
    {
        RSHAlign align = tryConvertAlign(modifier.tryGetTextAlign());
        
        if (align != null)
        {
            grid = grid.setHAlign(align);
        }
        
        return applyInGrid(grid, 0, RSIterRow.createHeader(), grid.getColumns().size() - 1, RSIterRow.createFooter(), modifier);
    }
    
    /// <summary>
    /// Styles the selected cell rectangle of the table found at the selection's content and
    /// position, and writes the content back. The result keeps the same table selection and an
    /// empty shape.
    /// </summary>
    private static NewManipResult applyInTable(ReportSchema report, RSTableSel sel, ManipParStyle modifier)
    {
        RSContent content = ReportManip.getContent(report, sel.getTablePtr().getContent());
        RSTable table = content.getElems().get(sel.getTablePtr().getPos()).asTable();
        content = ReportManip.putContentElem(content, sel.getTablePtr().getPos(), RSContentElem.createTable(applyInTable(table, sel.getBegin(), sel.getEnd(), modifier)));
        report = ReportManip.changeRSContent(report, sel.getTablePtr().getContent(), content);
        return genrap.manip.impl.helpers.ResultHelper.createWithSel(report, ManipShape.EMPTY, RSSel.createTable(sel));
    }
    
    /// <summary>
    /// Builds the rectangle from the two pointers through SelectionHelper.getRect and styles the
    /// cells inside it.
    /// </summary>
    private static RSTable applyInTable(RSTable table, RSTableSelPtr end, RSTableSelPtr begin, ManipParStyle modifier)
    {
        return applyInTable(table, SelectionHelper.getRect(begin, end, table), modifier);
    }
    
    /// <summary>
    /// Maps text alignment to element horizontal alignment. Justify has no horizontal counterpart
    /// and gives null, which callers treat as leaving the alignment unchanged. A null input also
    /// gives null.
    /// </summary>
    private static RSHAlign tryConvertAlign(RSTextAlign alignOrNull)
    {
        RSHAlign result;

        if (alignOrNull == null)
        {
            result = null;
        }
        else
        {
            if (alignOrNull.isLeft())
            {
                result = RSHAlign.createLeft();
            }
            else
            {
                if (alignOrNull.isCenter())
                {
                    result = RSHAlign.createCenter();
                }
                else
                {
                    if (alignOrNull.isRight())
                    {
                        result = RSHAlign.createRight();
                    }
                    else
                    {
                        if (!alignOrNull.isJustify())
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                        
                        result = null;
                    }
                }
            }
        }
        
        return result;
    }
    
    /// <summary>
    /// Maps element horizontal alignment to text alignment for left, center and right. Any other
    /// value raises inconsistentSchema.
    /// </summary>
    private static RSTextAlign tryConvertHAlign(RSHAlign alignOrNull)
    {
        RSTextAlign result;

        if (alignOrNull == null)
        {
            result = null;
        }
        else
        {
            if (alignOrNull.isLeft())
            {
                result = RSTextAlign.createLeft();
            }
            else
            {
                if (alignOrNull.isCenter())
                {
                    result = RSTextAlign.createCenter();
                }
                else
                {
                    if (!alignOrNull.isRight())
                    {
                        throw ManipErrors.inconsistentSchema();
                    }
                    
                    result = RSTextAlign.createRight();
                }
            }
        }
        
        return result;
    }
    
    /// <summary>
    /// Grid counterpart of the table overload: styles the selected columns and row kinds of the
    /// grid at the selection's position and returns the same grid selection.
    /// </summary>
    private static NewManipResult applyInGrid(ReportSchema report, RSGridSel sel, ManipParStyle modifier)
    {
        RSContent content = ReportManip.getContent(report, sel.getGridPtr().getContent());
        RSGrid grid = content.getElems().get(sel.getGridPtr().getPos()).asGrid();
        content = ReportManip.putContentElem(content, sel.getGridPtr().getPos(), RSContentElem.createGrid(applyInGrid(grid, sel.getBegin().getCol(), sel.getBegin().getRow(), sel.getEnd().getCol(), sel.getEnd().getRow(), modifier)));
        report = ReportManip.changeRSContent(report, sel.getGridPtr().getContent(), content);
        return genrap.manip.impl.helpers.ResultHelper.createWithSel(report, ManipShape.EMPTY, RSSel.createGrid(sel));
    }
    
    /// <summary>
    /// Visits the five row kinds in the order header, page header, detail, page footer, footer. A
    /// kind is styled in columns x1 to x2 inclusive when GridRowHelper.isBetweenOrEqual places it
    /// within begin and end. Header to footer therefore covers all five.
    /// </summary>
    private static RSGrid applyInGrid(RSGrid grid, int x1, RSIterRow begin, int x2, RSIterRow end, ManipParStyle modifier)
    {
        if (GridRowHelper.isBetweenOrEqual(RSIterRow.createHeader(), begin, end))
        {
            grid = applyGridHeader(grid, x1, x2, modifier);
        }
        
        if (GridRowHelper.isBetweenOrEqual(RSIterRow.createPageHeader(), begin, end))
        {
            grid = applyGridPageHeader(grid, x1, x2, modifier);
        }
        
        if (GridRowHelper.isBetweenOrEqual(RSIterRow.createDetail(), begin, end))
        {
            grid = applyGridContent(grid, x1, x2, modifier);
        }

        if (GridRowHelper.isBetweenOrEqual(RSIterRow.createPageFooter(), begin, end))
        {
            grid = applyGridPageFooter(grid, x1, x2, modifier);
        }

        if (GridRowHelper.isBetweenOrEqual(RSIterRow.createFooter(), begin, end))
        {
            grid = applyGridFooter(grid, x1, x2, modifier);
        }
        
        return grid;
    }
    
    /// <summary>
    /// Detail rows are stored per column, so each column from x1 to x2 has its detail cell styled.
    /// </summary>
    private static RSGrid applyGridContent(RSGrid grid, int x1, int x2, ManipParStyle modifier)
    {
        RSGridColumns columns = grid.getColumns();
        
        for (int i = x1; i <= x2; i++)
        {
            RSGridColumn col = columns.get(i);
            col = col.setDetail(applyCell(col.getDetail(), modifier));
            columns = columns.put(i, col);
        }
        
        return grid.setColumns(columns);
    }
    
    /// <summary>
    /// A grid without a page footer is returned unchanged. Otherwise the footer's row cells are
    /// styled and set back.
    /// </summary>
    private static RSGrid applyGridPageFooter(RSGrid grid, int x1, int x2, ManipParStyle modifier)
    {
        RSGridPageHeader foot = grid.tryGetPageFooter();
        RSGrid result;

        if (foot == null)
        {
            result = grid;
        }
        else
        {
            foot = grid.tryGetPageFooter().setHeader(applyHeader(foot.getHeader(), x1, x2, modifier));
            result = grid.setPageFooter(foot);
        }
        
        return result;
    }
    
    /// <summary>
    /// Same pattern for the normal footer: absent means no change.
    /// </summary>
    private static RSGrid applyGridFooter(RSGrid grid, int x1, int x2, ManipParStyle modifier)
    {
        RSGrid result;
        
        if (grid.tryGetNormalFooter() == null)
        {
            result = grid;
        }
        else
        {
            result = grid.setNormalFooter(applyHeader(grid.tryGetNormalFooter(), x1, x2, modifier));
        }
        
        return result;
    }
    
    /// <summary>
    /// Styles cells x1 through x2 of a header or footer row. The caller supplies column indexes
    /// within the grid's columns.
    /// </summary>
    private static RSGridHeader applyHeader(RSGridHeader head, int x1, int x2, ManipParStyle modifier)
    {
        RSCells cells = head.getCells();
        
        for (int i = x1; i <= x2; i++)
        {
            cells = cells.put(i, applyCell(cells.get(i), modifier));
        }
        
        return head.setCells(cells);
    }
    
    /// <summary>
    /// Page header counterpart of applyGridPageFooter: nothing changes when the grid has no page
    /// header.
    /// </summary>
    private static RSGrid applyGridPageHeader(RSGrid grid, int x1, int x2, ManipParStyle modifier)
    {
        RSGridPageHeader head = grid.tryGetPageHeader();
        RSGrid result;

        if (head == null)
        {
            result = grid;
        }
        else
        {
            head = grid.tryGetPageHeader().setHeader(applyHeader(head.getHeader(), x1, x2, modifier));
            result = grid.setPageHeader(head);
        }
        
        return result;
    }
    
    /// <summary>
    /// Normal header counterpart of applyGridFooter: absent means no change.
    /// </summary>
    private static RSGrid applyGridHeader(RSGrid grid, int x1, int x2, ManipParStyle modifier)
    {
        RSGrid result;
        
        if (grid.tryGetNormalHeader() == null)
        {
            result = grid;
        }
        else
        {
            result = grid.setNormalHeader(applyHeader(grid.tryGetNormalHeader(), x1, x2, modifier));
        }
        
        return result;
    }
    
    /// <summary>
    /// Caret styling changes no text fonts. Inside a paragraph, only paragraph-level properties
    /// change. Before or after an element, only that element's horizontal alignment changes. In
    /// empty content nothing changes. The caret itself is returned as the new selection in every
    /// case.
    /// </summary>
    private static NewManipResult applyInCaret(ReportSchema report, RSCaret caret, ManipParStyle modifier)
    {
        RSReportContPtr reportPref = caret.getPrefix();
        RSCaretPtr ptr = caret.getSufix();
        
        // Empty content has nothing to style, so the report is returned unchanged.
        if (ptr.isEmptyContent())
        {
        }
        else
        {
            if (!ptr.isInside())
            {
                throw ManipErrors.inconsistentSchema();
            }
            
            RSCaretInsidePtr suf = ptr.asInside();
            
            if (suf.getElemPtr().isPar())
            {
                RSContent content = ReportManip.getContent(report, reportPref);
                RSContentElems elems = content.getElems();
                RSContentElem elem = elems.get(suf.getPos());
                
                // The caret's element pointer says paragraph, so the element at that position must
                // be a paragraph. Every other element kind raises wrongData.
                if (elem.isPar())
                {
                    RSPar par = elem.asPar();
                    // Font properties are not applied here, because a caret covers no text.
                    par = par.setAlign(modifyTextAlign(par.getAlign(), modifier));
                    par = par.setDirection(modifyDirection(par.getDirection(), modifier));
                    par = par.setHTabPos(modifyHTabPos(par.getHTabPos(), modifier));
                    par = par.setMargin(modifyMargin(par.getMargin(), modifier.getMargin()));
                    par = par.setLineSpacing(modifyLineSpacing(par.getLineSpacing(), modifier));
                    par = par.setIndent(modifyTextIndentation(par.getIndent(), modifier));
                    elems = elems.put(suf.getPos(), RSContentElem.createPar(par));
                    content = content.setElems(elems);
                    report = ReportManip.changeRSContent(report, reportPref, content);
                }
                else if (elem.isGrid())
                {
                    throw ManipErrors.wrongData();
                }
                else if (elem.isPageBr())
                {
                    throw ManipErrors.wrongData();
                }
                else if (elem.isChart())
                {
                    throw ManipErrors.wrongData();
                }
                else if (elem.isTable())
                {
                    throw ManipErrors.wrongData();
                }
                else
                {
                    throw ManipErrors.wrongData();
                }
            }
            else if (suf.getElemPtr().isAfterElem())
            {
                // Before- and after-element carets both set the element's horizontal alignment.
                // Justify or a missing text alignment leaves the report untouched.
                RSHAlign align = tryConvertAlign(modifier.tryGetTextAlign());
                
                if (align != null)
                {
                    report = setElementAlign(report, reportPref, suf, align);
                }
            }
            else if (suf.getElemPtr().isBeforeElem())
            {
                RSHAlign align = tryConvertAlign(modifier.tryGetTextAlign());
                
                if (align != null)
                {
                    report = setElementAlign(report, reportPref, suf, align);
                }
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }
        
        return genrap.manip.impl.helpers.ResultHelper.createWithSel(report, ManipShape.EMPTY, RSSel.createCaret(caret));
    }
    
    /// <summary>
    /// Writes the horizontal alignment onto a table, grid or chart at the caret position.
    /// Paragraphs and page breaks pass through unchanged, and the content is still written back.
    /// </summary>
    private static ReportSchema setElementAlign(ReportSchema report, RSReportContPtr context, RSCaretInsidePtr carPtr, RSHAlign align)
    {
        RSContent content = ReportManip.getContent(report, context);
        RSContentElems elems = content.getElems();
        RSContentElem elem = elems.get(carPtr.getPos());
        if (elem.isPar())
        {
        }
        else if (elem.isTable())
        {
            elems = elems.put(carPtr.getPos(), RSContentElem.createTable(elem.asTable().setHAlign(align)));
        }
        else if (elem.isGrid())
        {
            elems = elems.put(carPtr.getPos(), RSContentElem.createGrid(elem.asGrid().setHAlign(align)));
        }
        else if (elem.isPageBr())
        {
        }
        else if (elem.isChart())
        {
            elems = elems.put(carPtr.getPos(), RSContentElem.createChart(elem.asChart().setHAlign(align)));
        }
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        content = content.setElems(elems);
        return ReportManip.changeRSContent(report, context, content);
    }

    /// <summary>
    /// Tells whether the container prefix ends directly inside a table cell by looking at the last
    /// edge of its content pointer. An empty pointer means top-level content and gives false. A
    /// last edge that is neither table nor grid raises inconsistentSchema.
    /// </summary>
    private static bool selInTable(RSReportContPtr prefix)
    {
        RSContentPtr ptr = prefix.getPtr();
        bool result;

        if (ptr.size() != 0)
        {
            RSContentEdge lastEdge = ptr.get(ptr.size() - 1);
            RSContentElemEdge elemEdge = lastEdge.getElemEdge();
            
            if (elemEdge.isTable())
            {
                result = true;
            }
            else
            {
                if (!elemEdge.isGrid())
                {
                    throw ManipErrors.inconsistentSchema();
                }
                
                result = false;
            }
        }
        else
        {
            result = false;
        }
        
        return result;
    }
    
    /// <summary>
    /// Grid counterpart of selInTable, with the same empty-pointer and unknown-edge rules.
    /// </summary>
    private static bool selInGrid(RSReportContPtr prefix)
    {
        RSContentPtr ptr = prefix.getPtr();
        bool result;

        if (ptr.size() != 0)
        {
            RSContentEdge lastEdge = ptr.get(ptr.size() - 1);
            RSContentElemEdge elemEdge = lastEdge.getElemEdge();
            
            if (elemEdge.isTable())
            {
                result = false;
            }
            else
            {
                if (!elemEdge.isGrid())
                {
                    throw ManipErrors.inconsistentSchema();
                }
                
                result = true;
            }
        }
        else
        {
            result = false;
        }
        
        return result;
    }
    
    /// <summary>
    /// Builds a grid selection covering just the cell the prefix points into. The prefix must end
    /// in a grid edge, which the caller checks with selInGrid first. Dropping the last edge gives
    /// the pointer to the content holding the grid, and the edge's position is the grid's index
    /// there.
    /// </summary>
    private static RSGridSel cellGridSel(RSReportContPtr prefix)
    {
        RSContentPtr ptr = prefix.getPtr();
        RSContentEdge last = ptr.get(ptr.size() - 1);
        RSContentElemEdge elemEdge = last.getElemEdge();

        if (elemEdge.isTable())
        {
            throw ManipErrors.inconsistentSchema();
        }
        
        RSGridSel result;

        if (elemEdge.isGrid())
        {
            RSGridEdge gridEdge = elemEdge.asGrid();
            ReportElemPtr kind = prefix.getKind();
            RSIterEdge rowEdge = gridEdge.getRow();
            RSIterRow row = getRSIterRow(rowEdge);
            int col = gridEdge.getCol();
            ptr = ptr.remove(ptr.size() - 1);
            RSContentElemPtr gridPtr = RSContentElemPtr.create(RSReportContPtr.create(kind, ptr), last.getPos());
            // Begin and end are the same column and row kind, so only that single cell is styled.
            RSGridSel sel = RSGridSel.create(gridPtr, RSGridSelPtr.create(col, row), RSGridSelPtr.create(col, row));
            result = sel;
        }
        else
        {
            throw ManipErrors.inconsistentSchema();
        }
        
        return result;
    }
    
    /// <summary>
    /// Converts a grid edge's row kind into the equivalent row value one to one. Any kind outside
    /// the five raises inconsistentSchema.
    /// </summary>
    private static RSIterRow getRSIterRow(RSIterEdge rowEdge)
    {
        RSIterRow result;

        if (rowEdge.isDetail())
        {
            result = RSIterRow.createDetail();
        }
        else
        {
            if (rowEdge.isHeader())
            {
                result = RSIterRow.createHeader();
            }
            else
            {
                if (rowEdge.isFooter())
                {
                    result = RSIterRow.createFooter();
                }
                else
                {
                    if (rowEdge.isPageHeader())
                    {
                        result = RSIterRow.createPageHeader();
                    }
                    else
                    {
                        if (!rowEdge.isPageFooter())
                        {
                            throw ManipErrors.inconsistentSchema();
                        }
                        
                        result = RSIterRow.createPageFooter();
                    }
                }
            }
        }
        
        return result;
    }
    
    /// <summary>
    /// Table counterpart of cellGridSel. It removes the last edge and uses that edge's row and
    /// column as both ends of a one-cell table selection, so only the cell holding the caret or
    /// selection is styled.
    /// </summary>
    private static RSTableSel cellTableSel(RSReportContPtr prefix)
    {
        RSContentPtr ptr = prefix.getPtr();
        RSContentEdge last = ptr.get(ptr.size() - 1);
        RSContentElemEdge elemEdge = last.getElemEdge();
        RSTableSel result;

        if (elemEdge.isTable())
        {
            RSTableEdge tableEdge = elemEdge.asTable();
            ReportElemPtr kind = prefix.getKind();
            int row = tableEdge.getRow();
            int col = tableEdge.getCol();
            ptr = ptr.remove(ptr.size() - 1);
            RSContentElemPtr tablePtr = RSContentElemPtr.create(RSReportContPtr.create(kind, ptr), last.getPos());
            RSTableSel sel = RSTableSel.create(tablePtr, RSTableSelPtr.create(row, col), RSTableSelPtr.create(row, col));
            result = sel;
        }
        else
        {
            if (elemEdge.isGrid())
            {
                throw ManipErrors.inconsistentSchema();
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }
        
        return result;
    }
}
}
