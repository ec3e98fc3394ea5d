/*
 * Turns a laid-out page into render output: an ordered list of draw commands, the selection
 * regions to highlight, and an optional caret marker. The static entry points build a Drawing from
 * the page layout, the text metrics and the display flags, then call drawOnePage. That method
 * fills one DrawingAccumulator in a fixed order: page backgrounds, variable and visible-selection
 * highlights, page content, page borders, and finally the drag feedback. The nested PageDrawing
 * class does the lookups and drag drawing for one page. It finds chart, table and grid regions by
 * content pointer and turns drop targets into lines, crosses or outlines. Unknown selection, drag
 * or drop kinds throw instead of being ignored.
 */
using genrap.geom.caret.locator;
using genrap.geom.common;
using genrap.geom.draw_utils;
using genrap.geom.geom_doc;
using genrap.geom.impltypes;
using genrap.geom.intf.types;
using genrap.geom.ldom.intf;
using genrap.renderschema;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;
using Rect = genrap.geom.geom_doc.Rect;
namespace genrap.geom.draw {

/// <summary>
/// Holds one page layout and the display flags for a single draw call. Each public static method
/// creates a fresh instance, so nothing is shared between calls.
/// </summary>
public class Drawing {
    private const bool DEBUG_CARETPOS = false;

    private readonly genrap.geom.common.TextMetrics tm;
    private readonly genrap.geom.ldom.intf.LDOM.LPageObj layt;
    private readonly bool showSpecialSigns;
    private readonly bool showTableLines;
    private readonly bool showAllVariables;
    private readonly bool editHeaderFooter;

    private Drawing(
            LDOM.LPageObj layt,
            genrap.geom.common.TextMetrics tm,
            bool showSpecialSigns,
            bool showTableLines,
            bool showAllVariables,
            bool editHeaderFooter) {
        this.layt = layt;
        this.showSpecialSigns = showSpecialSigns;
        this.showTableLines = showTableLines;
        this.showAllVariables = showAllVariables;
        this.editHeaderFooter = editHeaderFooter;
        this.tm = tm;
    }

    /// <summary>
    /// Draws one page and returns it on its own. It does the same work as drawDoc but without the
    /// document wrapper or the dimensions.
    /// </summary>
    public static RenderDocPage drawPage(
            LDOM.LPageObj layt,
            CaretPos caret,
            VisibleSelections vSel,
            DragVis drag,
            genrap.geom.common.TextMetrics tm,
            bool showSpecialSigns,
            bool showTableLines,
            bool showAllVariables,
            bool editHeaderFooter,
            int pageNr,
            RSChartElemPtr chartElemPtr) {
        
        var d = new Drawing(layt, tm, showSpecialSigns, showTableLines, showAllVariables, editHeaderFooter);
        return d.doDrawPage(caret, vSel, drag, pageNr, chartElemPtr);
    }

    /// <summary>
    /// Draws the single page pageNr and wraps it in a RenderDoc. pagesCount is passed through
    /// unchanged so the caller can report the total page count, although only this one page is
    /// rendered.
    /// </summary>
    public static RenderDoc drawDoc(
            LDOM.LPageObj layt,
            CaretPos caret,
            VisibleSelections vSel,
            DragVis drag,
            genrap.geom.common.TextMetrics tm,
            bool showSpecialSigns,
            bool showTableLines,
            bool showAllVariables,
            bool editHeaderFooter,
            int pageNr,
            int pagesCount,
            RSChartElemPtr chartElemPtr) {

        var d = new Drawing(layt, tm, showSpecialSigns, showTableLines, showAllVariables, editHeaderFooter);
        return d.doDrawDoc(caret, vSel, drag, pageNr, pagesCount, chartElemPtr);
    }

    /// <summary>
    /// Returns the highlight rectangles for the caret's selection without drawing anything else. A
    /// plain caret gives null from tryDrawSelection, so it becomes an empty SelectionArea here and
    /// callers never see null.
    /// </summary>
    public static SelectionArea getSelectionArea(LDOM.LPageObj layt, CaretPos caret, genrap.geom.common.TextMetrics tm) {
        var sel = getSel(layt, caret);
        var selection = new PageDrawing(layt, tm)
            .tryDrawSelection(sel);
        return selection == null ? new SelectionArea() : selection;
    }

    /// <summary>
    /// Page dimensions and margins come from the layout, not from the drawn page. The returned
    /// document therefore holds exactly one page, whatever pagesCount says.
    /// </summary>
    private RenderDoc doDrawDoc(CaretPos caret, VisibleSelections vSel, DragVis drag, int pageNr, int pagesCount, RSChartElemPtr chartElemPtr) {
        var page = doDrawPage(caret, vSel, drag, pageNr, chartElemPtr);
        return RenderDoc.create(
                RenderDocPages.EMPTY.add(page),
                getRenderDocDim(),
                pagesCount,
                pageNr);
    }

    /// <summary>
    /// Chooses which kind of caret marker to show. With no drag in progress and a caret (not a
    /// range) selection, the caret position itself is located. Otherwise tryFindSelCoord locates
    /// the end of the selection range. When the selection is a caret but a drag is active,
    /// tryFindSelCoord returns null, so no marker is drawn during the drag.
    /// </summary>
    private RenderDocPage doDrawPage(CaretPos caret, VisibleSelections vSel, DragVis drag, int pageNr, RSChartElemPtr chartElemPtr) {
        RenderCaret renderCaretOrNull = null;
        var sel = getSel(layt, caret);
        var caretCoord = tryFindCaretCoord(sel, pageNr);
        CaretType caretType;
        // isNoneDrag throws for any drag kind it does not list, so a new drag kind must be added
        // there before it reaches this point.
        if (isNoneDrag(drag) && tryGetCaretSel(sel) != null) {
            caretCoord = tryFindCaretCoord(sel, pageNr);
            caretType = CaretType.createCaret();
        } else {
            caretCoord = tryFindSelCoord(caret, sel, pageNr);
            caretType = CaretType.createSel();
        }
        // The coordinate can be null when the position is not on this page's layout. In that case
        // the page is rendered without a caret.
        if (caretCoord != null) {
            renderCaretOrNull = RenderCaret.create(caretCoord, caretType);
        }
        return drawOnePage(sel, vSel, caret, drag, renderCaretOrNull, chartElemPtr);
    }

    /// <summary>
    /// Only a caret selection has a caret position. Range selections yield null. The false flag is
    /// passed to the locator here, while selection ends use true.
    /// </summary>
    private CaretCoord tryFindCaretCoord(RSSel sel, int pageNr) {
        var caretSel = tryGetCaretSel(sel);
        return caretSel == null
            ? null
            : CaretCoordLocator.tryFindCaretCoord(layt, caretSel, false, tm);
    }

    /// <summary>
    /// This is the reverse of tryFindCaretCoord. It returns null for a caret selection and
    /// otherwise locates caret.getEnd(), the end of the range, with the locator flag set to true.
    /// </summary>
    private CaretCoord tryFindSelCoord(CaretPos caret, RSSel sel, int pageNr) {
        var caretSel = tryGetCaretSel(sel);
        return caretSel != null
            ? null
            : CaretCoordLocator.tryFindCaretCoord(layt, caret.getEnd(), true, tm);
    }

    /// <summary>
    /// The dimensions and margins come straight from the layout page, so every page drawn from the
    /// same layout reports the same size.
    /// </summary>
    private RenderDocDim getRenderDocDim() {
        return RenderDocHelper.createRenderDocDim(
                layt.getPageWidth(),
                layt.getPageHeight(),
                layt.getPageOrient(),
                layt.getMargin());
    }

    /// <summary>
    /// Converts each margin length to logical pixels through LengthHelper.calcLogPx, keeping the
    /// order left, right, top, bottom.
    /// </summary>
    private RenderPageMargin getMargin(RSMargin margin) {
        return genrap.renderschema.RenderPageMargin.create(
                toLogPx(margin.getLeft()),
                toLogPx(margin.getRight()),
                toLogPx(margin.getTop()),
                toLogPx(margin.getBottom()));
    }

    private long toLogPx(genrap.reportschema.@base.Length length) {
        return genrap.reportschema.@base.LengthHelper.calcLogPx(length);
    }

    /// <summary>
    /// Resolves the caret position against the layout's report document into an RSSel. The result
    /// is a caret, normal, table or grid selection that the rest of this class branches on.
    /// </summary>
    private static RSSel getSel(LDOM.LPageObj layt, CaretPos caret) {
        return genrap.geom.caret.sel.CaretSelection.getRSSel(layt.getRdom(), caret);
    }

    /// <summary>
    /// The order of commands added to the accumulator sets the paint order. Backgrounds come first,
    /// then the highlight rectangles, then page content and borders, and the drag feedback comes
    /// last. The selection regions for the main selection and the chart are returned separately in
    /// selectionRegions and are not added as draw commands.
    /// </summary>
    private genrap.renderschema.RenderDocPage drawOnePage(RSSel sel, VisibleSelections vSel, CaretPos caret, DragVis drag, RenderCaret renderCaretOrNull, RSChartElemPtr chartElemPtr) {
        var pd = new PageDrawing(layt, tm);
        var selectionChart = drawChartSelection(chartElemPtr);
        DrawingAccumulator drawingAccumulator = new DrawingAccumulator();
        // Backgrounds use the same display mode as the content drawn later, so header/footer
        // editing and main-content editing each paint only their own regions.
        RegionDraw.drawBackgrounds(layt, mkDrawMode(), drawingAccumulator);
        // Variable highlights come back as null when there is nothing to mark. The null is
        // replaced by an empty area so the loop in addGrayBackground runs zero times.
        var varSel = pd.tryDrawVarSelection(sel, showAllVariables);
        addGrayBackground(
                drawingAccumulator,
                varSel == null ? new genrap.renderschema.SelectionArea() : varSel);
        // Each visible selection is stored as a caret position. It is resolved to an RSSel on its
        // own and its rectangles are appended, so an empty vSel list leaves the area empty.
        var selectionArea = new SelectionArea();
        for (int i = 0; i < vSel.getSel().size(); i++) {
            RSSel itemSel = getSel(layt, vSel.getSel().get(i));
            var selItem = drawSelectionMarkings(pd, itemSel, tm);
            selectionArea = selectionArea.concat(selItem);
        }

        // The visible-selection rectangles are painted as filled background rectangles before the
        // page content, so the text is drawn over them.
        addSelectionBackground(
                drawingAccumulator,
                selectionArea);
        // drawPageNoBg runs after the highlight rectangles because the page backgrounds were
        // already drawn first. Drawing them again would cover the highlights.
        RegionDraw.drawPageNoBg(layt, mkDrawParams(), drawingAccumulator);
        RegionDraw.drawPageBorders(layt, mkDrawParams(), drawingAccumulator);
        // The main selection is not painted into the accumulator. It goes into the page's
        // selection regions, together with the chart element selection.
        var selectionRegions = drawSelMarkings(pd, sel, caret, tm);
        // The drag feedback is added last, so it follows every content command in the list.
        pd.drawDragVis(drag, drawingAccumulator);
        selectionRegions = selectionRegions.concat(selectionChart);
        // dispose() hands over the collected command list. The third argument is always a new,
        // empty SelectionArea in this class.
        return RenderDocPage.create(drawingAccumulator.dispose(), selectionRegions, new genrap.renderschema.SelectionArea(), renderCaretOrNull);
    }

    private DrawParams mkDrawParams() {
        return DrawParams.create(showSpecialSigns, showTableLines, mkDrawMode());
    }

    /// <summary>
    /// A single flag switches between two display modes: editHeaderFooter selects header/footer
    /// mode, and otherwise main content is shown.
    /// </summary>
    private DisplayMode mkDrawMode() {
        return editHeaderFooter
            ? DisplayMode.createHeaderFooter()
            : DisplayMode.createMainContent();
    }

    /// <summary>
    /// Turns a null result, which tryDrawSelection returns for a caret selection, into an empty
    /// area so that concat calls on the result never see null.
    /// </summary>
    private genrap.renderschema.SelectionArea drawSelMarkings(PageDrawing pd, RSSel sel, CaretPos caret, genrap.geom.common.TextMetrics tm) {
        var selection = pd.tryDrawSelection(sel);
        if (selection == null) {
            selection = new genrap.renderschema.SelectionArea();
        }

        return selection;
    }

    /// <summary>
    /// Used for each item of the visible-selection list. Like drawSelMarkings, it never returns
    /// null.
    /// </summary>
    private genrap.renderschema.SelectionArea drawSelectionMarkings(PageDrawing pd, RSSel sel, genrap.geom.common.TextMetrics tm) {
        genrap.renderschema.SelectionArea selection = pd.tryDrawSelection(sel);
        if (selection == null) {

            selection = new genrap.renderschema.SelectionArea();
        }

        return selection;
    }

    /// <summary>
    /// Adds one filled background rectangle in a fixed colour for each rectangle in the area. An
    /// empty area adds nothing.
    /// </summary>
    private static void addGrayBackground(DrawingAccumulator acc, genrap.renderschema.SelectionArea rects) {
        for (int i = 0; i < rects.size(); i++) {
            acc.add(genrap.renderschema.DrawCmd.createBgRect(genrap.renderschema.DrawBgRect.create(rects.get(i), "#b6caea")));
        }
    }

    /// <summary>
    /// Works the same way as addGrayBackground, but with its own fill colour for the visible
    /// selections.
    /// </summary>
    private static void addSelectionBackground(DrawingAccumulator acc, genrap.renderschema.SelectionArea rects) {
        for (int i = 0; i < rects.size(); i++) {
            acc.add(genrap.renderschema.DrawCmd.createBgRect(genrap.renderschema.DrawBgRect.create(rects.get(i), "#e8dafe")));
        }
    }

    private static void mkRect(long x, long y, long w, long h, DrawingAccumulator acc) {
        var style = genrap.renderschema.LineStyle.createSolid();
        var width = genrap.reportschema.@base.LengthHelper.calcLogPx(genrap.reportschema.@base.LengthHelper.createPt(1.5));
        var color = "#000000";
        acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x, y, x + w, y, style, width, color)));
        acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x, y + h, x + w, y + h, style, width, color)));
        acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x, y, x, y + h, style, width, color)));
        acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x + w, y, x + w, y + h, style, width, color)));
    }

    /// <summary>
    /// Draws an X centred on (x, y). Each diagonal reaches 6 pt from the centre on both axes, so
    /// the mark fills a square 12 pt on a side.
    /// </summary>
    private static void mkCross(long x, long y, DrawingAccumulator acc) {
        var style = genrap.renderschema.LineStyle.createSolid();

        var width = genrap.reportschema.@base.LengthHelper.calcLogPx(genrap.reportschema.@base.LengthHelper.createPt(1.5));
        var size = genrap.reportschema.@base.LengthHelper.calcLogPx(genrap.reportschema.@base.LengthHelper.createPt(6.0));
        var color = "#000000";
        acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x - size, y - size, x + size, y + size, style, width, color)));
        acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x - size, y + size, x + size, y - size, style, width, color)));
    }

    /// <summary>
    /// Returns the command instead of adding it, so callers add it only after their lookup
    /// succeeded. The line runs downward from y to y + h.
    /// </summary>
    private static genrap.renderschema.DrawCmd mkVLine(long x, long y, long h) {
        var style = genrap.renderschema.LineStyle.createSolid();

        var width = genrap.reportschema.@base.LengthHelper.calcLogPx(genrap.reportschema.@base.LengthHelper.createPt(1.5));
        var color = "#000000";
        return genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x, y, x, y + h, style, width, color));
    }

    /// <summary>
    /// The horizontal counterpart of mkVLine, running right from x to x + w.
    /// </summary>
    private static genrap.renderschema.DrawCmd mkHLine(long x, long y, long w) {
        var style = genrap.renderschema.LineStyle.createSolid();

        var width = genrap.reportschema.@base.LengthHelper.calcLogPx(genrap.reportschema.@base.LengthHelper.createPt(1.5));
        var color = "#000000";
        return genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x, y, x + w, y, style, width, color));
    }

    /// <summary>
    /// Outlines a grid column's rectangle with dashed light-blue lines, to mark the source column
    /// of a column move.
    /// </summary>
    private static void drawGridColSrc(Rect rect, DrawingAccumulator acc) {
        var style = genrap.renderschema.LineStyle.createDashed();

        var width = genrap.reportschema.@base.LengthHelper.calcLogPx(genrap.reportschema.@base.LengthHelper.createPt(1.5));
        var color = "#80c0ff";

        var x = rect.getX();
        var y = rect.getY();
        var w = rect.getW();
        var h = rect.getH();

        acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x, y, x, y + h, style, width, color)));
        acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x, y, x + w, y, style, width, color)));
        acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x + w, y, x + w, y + h, style, width, color)));
        acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x, y + h, x + w, y + h, style, width, color)));
    }

    /// <summary>
    /// Treats col and row as indices of grid lines. A cell at (tRow, tCol) spanning rowspan by
    /// colspan has its corners on lines tRow..tRow+rowspan and tCol..tCol+colspan. The first cell
    /// with a corner on (col, row) decides the point. Example: a cell at row 1, col 2 with colspan
    /// 2 and rowspan 1 matches col=4, row=1 through its top-right corner (x + w, y). The result is
    /// null when no cell touches that crossing.
    /// </summary>
    private static Pnt tryFindTableCross(LDOM.TableRegion table, int col, int row) {
        for (int i = 0; i < table.size(); i++) {
            LDOM.TCellRegion cell = table.getCell(i);
            var tRow = cell.getRgn().getRow();
            var rowspan = cell.getRgn().getRowspan();
            var tCol = cell.getRgn().getCol();
            var colspan = cell.getRgn().getColspan();
            var rect = cell.getRect();
            var x = rect.getX();
            var y = rect.getY();
            var w = rect.getW();
            var h = rect.getH();
            if (tRow == row && tCol == col) {
                return new Pnt(x, y);
            }

            // Within one cell the corners are tested in a fixed order: top-left, bottom-right,
            // top-right, bottom-left. A degenerate cell can match more than one corner, and the
            // earlier test wins.
            if (tRow + rowspan == row && tCol + colspan == col) {
                return new Pnt(x + w, y + h);
            }

            if (tRow == row && tCol + colspan == col) {
                return new Pnt(x + w, y);
            }

            if (tRow + rowspan == row && tCol == col) {
                return new Pnt(x, y + h);
            }
        }

        return null;
    }

    /// <summary>
    /// Finds the piece of vertical grid line col that lies within table row row. A cell qualifies
    /// when its left or right edge is on that line and row falls within its span, bounds included.
    /// Its per-row heights then give the segment's top and height. A cell whose heights list does
    /// not cover the row is skipped, and the search moves on to the next cell.
    /// </summary>
    private static VLine tryFindTableVLine(LDOM.TableRegion table, int col, int row) {
        for (int i = 0; i < table.size(); i++) {
            LDOM.TCellRegion cell = table.getCell(i);
            var tRow = cell.getRgn().getRow();
            var tCol = cell.getRgn().getCol();
            var colspan = cell.getRgn().getColspan();
            var rowspan = cell.getRgn().getRowspan();
            var rect = cell.getRect();
            var x = rect.getX();
            var y = rect.getY();
            var w = rect.getW();
            // When the cell's right edge is on col (tCol + colspan == col), x moves to the right
            // edge. If both edges match, the right edge is used.
            if ((tCol == col || tCol + colspan == col) && row >= tRow && row <= tRow + rowspan) {
                if (tCol + colspan == col) {
                    x += w;
                }

                // The heights are indexed from getRowOffset(). For example, offset 2, heights [10,
                // 20, 30] and row 3 give index 1, y = top + 10 and height 20.
                RowsHeights rowsHeights = cell.getRgn().getRowsHeights();
                if (row >= rowsHeights.getRowOffset() && row < rowsHeights.getRowOffset() + rowsHeights.getHeights().size()) {
                    return new VLine(x, y + calcSum(row - rowsHeights.getRowOffset(), rowsHeights), rowsHeights.getHeights().get(row - rowsHeights.getRowOffset()));
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Adds up the first row entries of the heights list, so row 0 gives 0. The caller keeps row
    /// below the list size, so every get is in range.
    /// </summary>
    private static long calcSum(int row, RowsHeights rowsHeights) {
        long sum = 0;

        for (int i = 0; i < row; i++) {
            sum += rowsHeights.getHeights().get(i);
        }

        return sum;
    }

    /// <summary>
    /// Gives the vertical line on grid column edge col, from the top of row begin to the bottom of
    /// row end. The line is on the left edge of the first cell in column col, or on the right edge
    /// of the first cell in column col - 1. Either lookup can fail, and then the result is null.
    /// </summary>
    private static VLine tryFindGridVLine(LDOM.GridRegion grid, int col, genrap.reportschema.selAndPtrs.RSIterEdge begin, genrap.reportschema.selAndPtrs.RSIterEdge end) {
        var rect = grid.getRect();
        var y0 = getY0(begin, grid);
        var y1 = getY1(end, grid);

        // getY0 and getY1 return -1 when neither the row nor any row they step to has a cell in
        // this grid region.
        if (y0 == -1 || y1 == -1) {
            return null;
        }

        // The row offsets from the cell regions are relative to the grid, so the grid rectangle's
        // Y is added to place the line in page coordinates.
        y0 += rect.getY();
        y1 += rect.getY();
        var h = y1 - y0;

        // Only the single-column step tCol + 1 is tested for the right edge, and the first
        // matching cell in cell order gives x.
        for (int i = 0; i < grid.size(); i++) {
            LDOM.GCellRegion cell = grid.getCell(i);
            var tCol = cell.getRgn().getCol();
            var rect2 = cell.getRect();
            var x = rect2.getX();
            var w = rect2.getW();
            if (tCol == col) {
                return new VLine(x, y0, h);
            }

            if (tCol + 1 == col) {
                return new VLine(x + w, y0, h);
            }
        }

        return null;
    }

    /// <summary>
    /// Scans the cells from last to first, so the bottom is taken from the last cell in that row.
    /// If no cell has this row, the search steps back one row at a time until GridRowHelper has no
    /// previous row, and then -1 is returned.
    /// </summary>
    private static long getY1(genrap.reportschema.selAndPtrs.RSIterEdge row, LDOM.GridRegion grid) {
        for (int i = grid.size() - 1; i >= 0; --i) {
            var rgn = grid.getCell(i).getRgn();
            var rRow = rgn.getRow();
            if (GridRowHelper.isEqual(row, rRow)) {
                return rgn.getY() + rgn.getH();
            }
        }

        // The recursion ends because every step either finds a cell or moves to an earlier row,
        // until tryGetPreviousRow returns null.
        genrap.reportschema.selAndPtrs.RSIterEdge previousRow = GridRowHelper.tryGetPreviousRow(row);
        return previousRow == null ? -1 : getY1(previousRow, grid);
    }

    /// <summary>
    /// Mirrors getY1. The top comes from the first cell in the row, and missing rows step forward
    /// through tryGetNextRow until the walk ends with -1.
    /// </summary>
    private static long getY0(genrap.reportschema.selAndPtrs.RSIterEdge row, LDOM.GridRegion grid) {
        for (int i = 0; i < grid.size(); i++) {
            var rgn = grid.getCell(i).getRgn();
            var rRow = rgn.getRow();
            if (GridRowHelper.isEqual(row, rRow)) {
                return rgn.getY();
            }
        }

        genrap.reportschema.selAndPtrs.RSIterEdge nextRow = GridRowHelper.tryGetNextRow(row);
        return nextRow == null ? -1 : getY0(nextRow, grid);
    }

    /// <summary>
    /// The rectangle spans the whole grid height, with x and width taken from the first cell in
    /// column col. The result is null when no cell has that column.
    /// </summary>
    private static Rect tryFindGridColRect(LDOM.GridRegion grid, int col) {
        var rect = grid.getRect();
        var y = rect.getY();
        var h = rect.getH();
        for (int i = 0; i < grid.size(); i++) {
            LDOM.GCellRegion cell = grid.getCell(i);
            var tCol = cell.getRgn().getCol();
            var rect2 = cell.getRect();
            var x = rect2.getX();
            var w = rect2.getW();
            if (tCol == col) {
                return Rect.create(x, y, w, h);
            }
        }

        return null;
    }

    /// <summary>
    /// Returns the caret only for a caret selection. Normal, grid and table selections return null,
    /// and any other kind throws. Callers can therefore read a null result as "a range selection is
    /// active".
    /// </summary>
    private static genrap.reportschema.selAndPtrs.RSCaret tryGetCaretSel(RSSel sel) {
        if (sel.isCaret()) {
            return sel.asCaret();
        }

        if (sel.isNormal() || sel.isGrid() || sel.isTable()) {
            return null;
        }

        throw Err.errM(sel);
    }

    /// <summary>
    /// Despite the name, this returns true only for the none kind. It returns false for the five
    /// listed drag kinds and throws for any other, so unknown drags are caught early.
    /// </summary>
    private static bool isNoneDrag(DragVis drag) {
        return drag.isNone()
            ? true
            : drag.isVLine() || drag.isDropTarget() || drag.isGridColMove() || drag.isChartMoveVis() || drag.isHLine()
                ? false
                : throw GeomErr.errM(drag);
    }

    /// <summary>
    /// Turns a chart element pointer into selection rectangles. When the chart element place points
    /// to a chart that is not laid out on this page, the result is EMPTY rather than null.
    /// </summary>
    private SelectionArea drawChartSelection(RSChartElemPtr chartElemPtr) {
        var pd = new PageDrawing(layt, tm);

        if (chartElemPtr.isChartElemPlace()) {
            RSChartElemPlace chartEleme = chartElemPtr.asChartElemPlace();

            var chartRgn = pd.tryFindChartRegion(chartElemPtr.asChartElemPlace().getChartPtr());
            return chartRgn != null
                ? genrap.geom.chart.draw.SelectionDrawer.makeSelection(chartRgn.getVChartRgn(), chartEleme.getChartElemPtr())
                : chartRgn == null
                    ? (genrap.renderschema.SelectionArea.EMPTY)
                    : (genrap.renderschema.SelectionArea.EMPTY);
        }

        // The none pointer yields an empty selection. Any pointer kind other than none or a chart
        // element place throws.
        return chartElemPtr.isNone()
            ? (genrap.renderschema.SelectionArea.EMPTY)
            : throw Err.errM(chartElemPtr);
    }

    /// <summary>
    /// Draws selections and drag feedback for one laid-out page. Each instance holds the page and
    /// the text metrics, and every lookup inside it is limited to that page's regions.
    /// </summary>
    private sealed class PageDrawing {
        private readonly LDOM.LPageObj page;
        private readonly genrap.geom.common.TextMetrics tm;
        /// <summary>
        /// The grey used for the dashed guide lines while dragging.
        /// </summary>
        private const string color = "#404040";

        public PageDrawing(LDOM.LPageObj page, genrap.geom.common.TextMetrics tm) {
            this.page = page;
            this.tm = tm;
        }

        /// <summary>
        /// Dispatches on the drag kind. The none kind adds nothing, and an unrecognised kind
        /// throws. A chart move is drawn only when the dragged chart's region is found on this
        /// page.
        /// </summary>
        public void drawDragVis(DragVis drag, DrawingAccumulator acc) {
            if (drag.isNone()) {
                return;
            } else if (drag.isVLine()) {
                drawDragVLine(drag.asVLine(), acc);
            } else if (drag.isHLine()) {
                drawDragHLine(drag.asHLine(), acc);
            } else if (drag.isDropTarget()) {
                drawDragDropTarget(drag.asDropTarget(), acc);
            } else if (drag.isGridColMove()) {
                drawDragGridColMoveTarget(drag.asGridColMove(), acc);
            } else if (drag.isChartMoveVis()) {
                // The chart lookup only decides whether to draw. The outline itself comes from the
                // object size carried by the drag, not from the chart's layout rectangle.
                if (tryFindChartRegion(drag.asChartMoveVis().getChartPtr()) != null) {
                    drawDragSquare(drag.asChartMoveVis().getObjectSize(), acc);
                }
            } else {
                throw GeomErr.err();
            }
        }

        /// <summary>
        /// Draws a dashed rectangle, 1 pt wide, with the left corner and the right corner of the
        /// object size as opposite corners.
        /// </summary>
        private void drawDragSquare(ObjectSize size, DrawingAccumulator acc) {
            var style = genrap.renderschema.LineStyle.createDashed();
            var width = genrap.reportschema.@base.LengthHelper.calcLogPx(genrap.reportschema.@base.LengthHelper.createPt(1.0));
            var /*gray*/color = PageDrawing.color;

            acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(size.getLeftCorner().getX(), size.getLeftCorner().getY(), size.getRightCorner().getX(), size.getLeftCorner().getY(), style, width, color)));
            acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(size.getLeftCorner().getX(), size.getLeftCorner().getY(), size.getLeftCorner().getX(), size.getRightCorner().getY(), style, width, color)));
            acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(size.getLeftCorner().getX(), size.getRightCorner().getY(), size.getRightCorner().getX(), size.getRightCorner().getY(), style, width, color)));
            acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(size.getRightCorner().getX(), size.getLeftCorner().getY(), size.getRightCorner().getX(), size.getRightCorner().getY(), style, width, color)));
        }

        /// <summary>
        /// Each drop target kind has its own marker: a caret line, a grid marker, a table cross, a
        /// table vertical line, or a chart outline. An unknown kind throws.
        /// </summary>
        private void drawDragDropTarget(RSPlace place, DrawingAccumulator acc) {
            if (place.isCaret()) {
                drawExtDropCaret(place.asCaret(), acc);
            } else if (place.isGridPlace()) {
                drawExtDropGrid(place.asGridPlace(), acc);
            } else if (place.isTableCross()) {
                drawExtDropTableCross(place.asTableCross(), acc);
            } else if (place.isTableVLine()) {
                drawExtDropTableVLine(place.asTableVLine(), acc);
            } else if (place.isChart()) {
                drawExtDropChartRect(place.asChart(), acc);
            } else {
                throw GeomErr.err();
            }
        }

        /// <summary>
        /// The grid place kind chooses between a vertical line, a cross and a horizontal line.
        /// </summary>
        private void drawExtDropGrid(RSGridPlace place, DrawingAccumulator acc) {
            genrap.reportschema.selAndPtrs.RSGridPlaceKind kind = place.getKind();
            if (kind.isGridVLine()) {
                drawExtDropGridVLine(place, acc);
            } else if (kind.isGridCross()) {
                drawExtDropGridCross(place, acc);
            } else if (kind.isGridHLine()) {
                drawExtDropGridHLine(place, acc);
            } else {
                throw GeomErr.err();
            }
        }

        /// <summary>
        /// If the grid is not on this page, nothing is drawn. getBegin and getEnd first widen the
        /// row edge into the range of rows that the line should cover.
        /// </summary>
        private void drawExtDropGridVLine(RSGridPlace place, DrawingAccumulator acc) {
            LDOM.GridRegion grid = tryFindGridRegion(place.getGridPtr());
            if (grid == null) {
                return;
            }

            // For example, a header edge becomes the range from that header to the page header
            // with the same number, and a page footer edge becomes the range from that page footer
            // to the footer with the same number.
            VLine vLine = Drawing.tryFindGridVLine(grid, place.getCol(), getBegin(place.getRow()), getEnd(place.getRow()));
            if (vLine != null) {
                acc.add(Drawing.mkVLine(vLine.x, vLine.y, vLine.h));
            }
        }

        private void drawExtDropGridCross(RSGridPlace place, DrawingAccumulator acc) {
            LDOM.GridRegion grid = tryFindGridRegion(place.getGridPtr());
            if (grid == null) {
                return;
            }

            Pnt pnt = tryFindGridCross(grid, place.getCol(), place.getRow());
            if (pnt == null) {
                return;
            }

            Drawing.mkCross(pnt.x, pnt.y, acc);
        }

        /// <summary>
        /// The horizontal line comes back in a VLine, and its h field is used as the width passed
        /// to mkHLine.
        /// </summary>
        private void drawExtDropGridHLine(RSGridPlace place, DrawingAccumulator acc) {
            LDOM.GridRegion grid = tryFindGridRegion(place.getGridPtr());
            if (grid == null) {
                return;
            }

            VLine hLine = tryFindGridHLine(grid, place.getRow());
            if (hLine != null) {
                acc.add(Drawing.mkHLine(hLine.x, hLine.y, hLine.h));
            }
        }

        /// <summary>
        /// Tries each cell in order and returns the first line the row-edge rules accept. The line
        /// always covers the full grid width, from x0 to x0 + w0.
        /// </summary>
        private static VLine tryFindGridHLine(LDOM.GridRegion grid, genrap.reportschema.selAndPtrs.RSIterEdge row) {
            var rect = grid.getRect();
            var x0 = rect.getX();
            var w0 = rect.getW();

            for (int i = 0; i < grid.size(); i++) {
                LDOM.GCellRegion cell = grid.getCell(i);
                var r = cell.getRgn().getRow();
                var rect2 = cell.getRect();
                var y = rect2.getY();
                var h = rect2.getH();
                var vLine = tryFindGridHLine(row, r, x0, y, h, w0);
                if (vLine != null) {
                    return vLine;
                }
            }

            return null;
        }

        /// <summary>
        /// Maps a row edge onto one cell row r. A detail edge never gives a line. A header edge
        /// gives the top of a page-header cell, and a footer edge gives the bottom of a page-footer
        /// cell. A page-header edge gives the top of detail 0, and a page-footer edge n gives the
        /// bottom of detail n.
        /// </summary>
        private static VLine tryFindGridHLine(genrap.reportschema.selAndPtrs.RSIterEdge row, genrap.reportschema.selAndPtrs.RSIterEdge r, long x0, long y, long h, long w0) {
            if (row.isDetail()) {
                return null;
            } else if (row.isHeader()) {
                return r.isPageHeader() ? new VLine(x0, y, w0) : null;
            } else if (row.isFooter()) {
                return r.isPageFooter() ? new VLine(x0, y + h, w0) : null;
            } else if (row.isPageHeader()) {
                // Only the detail row numbered 0 matches here, so a cell from any other detail row
                // is skipped.
                return r.isDetail() && r.asDetail() == 0 ? new VLine(x0, y, w0) : null;
            } else if (row.isPageFooter()) {
                return r.isDetail() && r.asDetail() == row.asPageFooter() ? new VLine(x0, y + h, w0) : null;
            } else {
                throw GeomErr.err();
            }
        }

        /// <summary>
        /// Needs a cell whose row is deep-equal to the given row edge. The cross sits at that
        /// cell's top-left corner when its column is col, or at its top-right corner when its
        /// column is col - 1.
        /// </summary>
        private Pnt tryFindGridCross(LDOM.GridRegion grid, int col, genrap.reportschema.selAndPtrs.RSIterEdge row) {
            for (int i = 0; i < grid.size(); i++) {
                LDOM.GCellRegion cell = grid.getCell(i);
                var r = cell.getRgn().getRow();
                var c = cell.getRgn().getCol();
                var rect = cell.getRect();
                var x = rect.getX();
                var y = rect.getY();
                var w = rect.getW();
                if (GridRowHelper.isDeepEqual(r, row) && c == col) {
                    return new Pnt(x, y);
                }

                if (GridRowHelper.isDeepEqual(r, row) && c + 1 == col) {
                    return new Pnt(x + w, y);
                }
            }

            return null;
        }

        /// <summary>
        /// Outlines the chart's laid-out rectangle in solid black. If the chart is not on this
        /// page, nothing is drawn.
        /// </summary>
        private void drawExtDropChartRect(RSChartPlace place, DrawingAccumulator acc) {
            LDOM.ChartRegion tryRgn = tryFindChartRegion(place.getChartPtr());
            if (tryRgn == null) {
                return;
            }
            var rect = tryRgn.getRect();
            Drawing.mkRect(rect.getX(), rect.getY(), rect.getW(), rect.getH(), acc);
        }

        /// <summary>
        /// Finds the content element region by content and position. The result is null both when
        /// nothing is found and when the region found is not a chart.
        /// </summary>
        public LDOM.ChartRegion tryFindChartRegion(RSContentElemPtr chartPtr) {
            LDOM.ContentElemRegion region = ContentRegionFinder.tryFindContentElemRegion(page, chartPtr.getContent(), chartPtr.getPos());
            return region == null || !region.isChart() ? null : region.asChart();
        }

        /// <summary>
        /// Draws two things: the insertion line at the target column, running from header row 0 to
        /// footer row 0, and a dashed outline around the source column. Each is skipped on its own
        /// if its lookup fails.
        /// </summary>
        private void drawDragGridColMoveTarget(DragGridColMoveVis target, DrawingAccumulator acc) {
            var grid = tryFindGridRegion(target.getPtr(), target.getPos());
            if (grid == null) {
                return;
            }
            // getY0 and getY1 step forward and back from these edges when the grid has no header
            // or footer rows, so the line shrinks to the rows that do exist.
            var vLine = Drawing.tryFindGridVLine(grid, target.getTarget(), RSIterEdge.createHeader(0), RSIterEdge.createFooter(0));
            if (vLine != null) {
                acc.add(Drawing.mkVLine(vLine.x, vLine.y, vLine.h));
            }

            var srcRect = Drawing.tryFindGridColRect(grid, target.getSrcCol());
            if (srcRect != null) {
                Drawing.drawGridColSrc(srcRect, acc);
            }
        }

        /// <summary>
        /// Gives the last row edge of a vertical drop line's range. A header n extends to page
        /// header n, and a page footer n extends to footer n. Detail, footer and page-header edges
        /// stay as they are, and any other kind throws.
        /// </summary>
        private genrap.reportschema.selAndPtrs.RSIterEdge getEnd(genrap.reportschema.selAndPtrs.RSIterEdge row) {
            return row.isDetail()
                ? row
                : row.isHeader()
                    ? RSIterEdge.createPageHeader(row.asHeader())
                    : row.isFooter() || row.isPageHeader()
                        ? row
                        : row.isPageFooter()
                            ? RSIterEdge.createFooter(row.asPageFooter())
                            : throw GeomErr.err();
        }

        /// <summary>
        /// Gives the first row edge of the range. A footer starts at page footer 0 and a page
        /// header starts at header 0. Detail, header and page-footer edges stay as they are, and
        /// any other kind throws.
        /// </summary>
        private genrap.reportschema.selAndPtrs.RSIterEdge getBegin(genrap.reportschema.selAndPtrs.RSIterEdge row) {
            return row.isDetail() || row.isHeader()
                ? row
                : row.isFooter()
                    ? RSIterEdge.createPageFooter(0)
                    : row.isPageHeader()
                        ? RSIterEdge.createHeader(0)
                        : row.isPageFooter()
                            ? row
                            : throw GeomErr.err();
        }

        private void drawExtDropTableCross(RSTablePlace place, DrawingAccumulator acc) {
            LDOM.TableRegion table = tryFindTableRegion(place.getTablePtr());
            if (table == null) {
                return;
            }

            Pnt pnt = Drawing.tryFindTableCross(table, place.getCol(), place.getRow());
            if (pnt == null) {
                return;
            }

            Drawing.mkCross(pnt.x, pnt.y, acc);
        }

        /// <summary>
        /// Returns null when the pointer's region is missing or is not a table, so drop markers for
        /// tables on other pages are skipped.
        /// </summary>
        private LDOM.TableRegion tryFindTableRegion(RSContentElemPtr ptr) {
            LDOM.ContentElemRegion region = ContentRegionFinder.tryFindContentElemRegion(page, ptr.getContent(), ptr.getPos());
            return region == null || !region.isTable() ? null : region.asTable();
        }

        /// <summary>
        /// Returns null when the pointer's region is missing or is not a grid.
        /// </summary>
        private LDOM.GridRegion tryFindGridRegion(RSContentElemPtr ptr) {
            LDOM.ContentElemRegion region = ContentRegionFinder.tryFindContentElemRegion(page, ptr.getContent(), ptr.getPos());
            return region == null || !region.isGrid() ? null : region.asGrid();
        }

        /// <summary>
        /// Builds a content element pointer from the report container and position, so column-move
        /// drags use the same lookup as pointer-based drop targets.
        /// </summary>
        private LDOM.GridRegion tryFindGridRegion(RSReportContPtr repCont, int pos) {
            return tryFindGridRegion(RSContentElemPtr.create(repCont, pos));
        }

        /// <summary>
        /// The line segment comes from tryFindTableVLine and covers only the height of the one
        /// table row.
        /// </summary>
        private void drawExtDropTableVLine(RSTablePlace place, DrawingAccumulator acc) {
            LDOM.TableRegion table = tryFindTableRegion(place.getTablePtr());
            if (table == null) {
                return;
            }

            VLine vline = Drawing.tryFindTableVLine(table, place.getCol(), place.getRow());
            if (vline != null) {
                acc.add(Drawing.mkVLine(vline.x, vline.y, vline.h));
            }
        }

        /// <summary>
        /// Marks a caret drop position with a vertical line the height of the caret. Nothing is
        /// drawn when the caret cannot be located on this page.
        /// </summary>
        private void drawExtDropCaret(genrap.reportschema.selAndPtrs.RSCaret caret, DrawingAccumulator acc) {
            var page = this.page;
            var tm = this.tm;
            CaretCoord coord = CaretCoordLocator.tryFindCaretCoord(page, caret, false, tm);

            if (coord == null) {
                return;
            }

            // The coordinate's Y is the caret's lower end, so the line starts getHeight() above it
            // and ends at Y.
            acc.add(Drawing.mkVLine(coord.getX(), coord.getY() - coord.getHeight(), coord.getHeight()));
        }

        /// <summary>
        /// Draws a dashed grey line at x across the whole page height, from y = 0 to the page
        /// height.
        /// </summary>
        private void drawDragVLine(long x, DrawingAccumulator acc) {
            long h = page.getPageHeight();
            var style = genrap.renderschema.LineStyle.createDashed();

            var width = genrap.reportschema.@base.LengthHelper.calcLogPx(genrap.reportschema.@base.LengthHelper.createPt(1.0));
            var /*gray*/color = PageDrawing.color;

            acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(x, 0, x, h, style, width, color)));
        }

        /// <summary>
        /// Drawn only when the drag's page number is this page's number, so other pages do not show
        /// the guide. It spans the full page width at the drag's y.
        /// </summary>
        private void drawDragHLine(HLineDragVis vis, DrawingAccumulator acc) {
            if (vis.getPage() == page.getPageNumber()) {
                long y = vis.getY();
                long w = page.getPageWidth();
                var style = genrap.renderschema.LineStyle.createDashed();

                var width = genrap.reportschema.@base.LengthHelper.calcLogPx(genrap.reportschema.@base.LengthHelper.createPt(1.0));
                var /*gray*/color = PageDrawing.color;


                acc.add(genrap.renderschema.DrawCmd.createLine(genrap.renderschema.DrawLine.create(0, y, w, y, style, width, color)));
            }
        }

        /// <summary>
        /// With showAllVariables set, every variable on the page is highlighted. Otherwise only the
        /// variable at the caret is highlighted, and a range selection gives null.
        /// </summary>
        public genrap.renderschema.SelectionArea tryDrawVarSelection(RSSel sel, bool showAllVariables) {
            if (showAllVariables) {
                return VarSelDraw.drawAllVarSel(page);
            } else {
                var caret = Drawing.tryGetCaretSel(sel);
                return caret == null ? null : VarSelDraw.tryDrawVarSel(page, caret);
            }
        }

        /// <summary>
        /// Adds a thin rectangle at the located caret. The selection is returned unchanged when the
        /// caret is not on this page.
        /// </summary>
        public genrap.renderschema.SelectionArea addCaretArea(genrap.renderschema.SelectionArea selection, genrap.reportschema.selAndPtrs.RSCaret caret) {
            CaretCoord coord = CaretCoordLocator.tryFindCaretCoord(page, caret, true, tm);
            return coord == null ? selection : selection.add(asRect(coord));
        }

        /// <summary>
        /// The width is one fifth of the caret height, centred on x. For example, height 50 gives
        /// width 10, from x - 5 to x + 5 and from Y - 50 to Y. Integer division makes heights under
        /// 5 give zero width.
        /// </summary>
        private genrap.renderschema.Rect asRect(CaretCoord coord) {
            var w = coord.getHeight() / 5;
            return genrap.renderschema.Rect.create(coord.getX() - w / 2, coord.getY() - coord.getHeight(), w, coord.getHeight());
        }

        /// <summary>
        /// A caret selection has no area and returns null. Normal, table and grid selections each
        /// go to their own drawer, and only the normal drawer needs the text metrics. An unknown
        /// kind throws.
        /// </summary>
        public genrap.renderschema.SelectionArea tryDrawSelection(RSSel sel) {
            return sel.isCaret()
                ? null
                : sel.isNormal()
                    ? NormalSelDraw.tryDrawSelection(page, sel.asNormal(), tm)
                    : sel.isTable()
                        ? TableSelDraw.tryDrawSelection(page, sel.asTable())
                        : sel.isGrid()
                            ? GridSelDraw.tryDrawSelection(page, sel.asGrid())
                            : throw GeomErr.err();
        }
    }

    /// <summary>
    /// A point in the same coordinate system as the layout rectangles.
    /// </summary>
    private sealed class Pnt {
        public readonly long x;
        public readonly long y;

        public Pnt(long x, long y) {
            this.x = x;
            this.y = y;
        }
    }

    /// <summary>
    /// A line segment starting at (x, y). It is also used for horizontal lines, where h holds the
    /// width instead of the height.
    /// </summary>
    private sealed class VLine {
        public readonly long x;
        public readonly long y;
        public readonly long h;

        public VLine(long x, long y, long h) {
            this.x = x;
            this.y = y;
            this.h = h;
        }
    }
}

}
