// Border changes on grids: applies a border modifier to the cells of a rectangle that runs from
// one grid band (header, page header, detail, page footer, footer) to another, over a column
// range; plus the single-line rules shared with paragraphs and tables.
namespace genrap.manip.impl.simple {
/// <summary>
/// Every public applyX only names a begin and an end band and hands over to apply. apply changes
/// one line list at a time and carries forward the grid each setter returns, so one call can
/// replace several parts of the grid.
/// </summary>
public class ApplyBorderStyleHelper {
    // Bands, top to bottom.
    private const int HEADER = 0;
    /// <summary>
    /// apply walks bands by counting from beginBand up to endBand, so these values must stay
    /// consecutive and in top-to-bottom order; 0 to 4 covers all five bands.
    /// </summary>
    private const int PAGE_HEADER = 1;
    private const int DETAIL = 2;
    private const int PAGE_FOOTER = 3;
    private const int FOOTER = 4;

    // Horizontal line rows of a grid. A header's (and page header's) own line is its top line; a
    // footer's (and page footer's) own line is its bottom line; the detail band has the lines
    // above, between and below its rows.
    private const int LINE_HEADER = 0;
    /// <summary>
    /// These values are only keys for getLines and setLines, never looped over. topLine and
    /// bottomLine never give LINE_DETAIL_MIDDLE, so apply writes that row itself. A band's bottom
    /// line is the same row as the next band's top line: with no page header, LINE_DETAIL_TOP is
    /// both the header's bottom and the detail's top.
    /// </summary>
    private const int LINE_PAGE_HEADER = 1;
    private const int LINE_DETAIL_TOP = 2;
    private const int LINE_DETAIL_MIDDLE = 3;
    private const int LINE_DETAIL_BOTTOM = 4;
    private const int LINE_PAGE_FOOTER = 5;
    private const int LINE_FOOTER = 6;

    /// <summary>
    /// null leaves the line as it is, true sets it to line, false switches it off (line style
    /// none, keeping its thickness and colour).
    /// </summary>
    public static genrap.reportschema.@base.RSBorderLine modifyBorderLine(java.lang.Boolean borderOrNull, genrap.reportschema.@base.RSBorderLine current, genrap.reportschema.@base.RSBorderLine line) {
        if (borderOrNull == null) {
            return current;
        }
        if (borderOrNull.booleanValue()) {
            return line;
        }
        return current.setLineStyle(genrap.reportschema.@base.LineStyle.createNone());
    }

    /// <summary>
    /// Changes only the entry at col. A null setting returns lines untouched, with no get and no
    /// put. Vertical lines are numbered so that line c lies left of column c, which is why apply
    /// gives ixCE + 1 the right setting.
    /// </summary>
    public static genrap.reportschema.document.RSBorderLines modifyBorderLines(java.lang.Boolean borderOrNull, genrap.reportschema.@base.RSBorderLine line, int col, genrap.reportschema.document.RSBorderLines lines) {
        if (borderOrNull == null) {
            return lines;
        }
        return lines.put(col, modifyBorderLine(borderOrNull, lines.get(col), line));
    }

    /// <summary>
    /// The fifteen wrappers cover every pair of begin and end band with the begin at or above the
    /// end, and the columns ixCB..ixCE are inclusive. On a grid without a normal header, this one
    /// returns the grid unchanged because apply finds no band.
    /// </summary>
    public static genrap.reportschema.document.RSGrid applyHeader(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, HEADER, HEADER, ixCB, ixCE);
    }

    public static genrap.reportschema.document.RSGrid applyHeaderPHeader(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, HEADER, PAGE_HEADER, ixCB, ixCE);
    }

    public static genrap.reportschema.document.RSGrid applyHeaderDetail(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, HEADER, DETAIL, ixCB, ixCE);
    }

    public static genrap.reportschema.document.RSGrid applyHeaderPFooter(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, HEADER, PAGE_FOOTER, ixCB, ixCE);
    }

    /// <summary>
    /// Spans every band. Missing bands are skipped, so on a grid with only a detail band this gives
    /// the same lines as applyDetail: top LINE_DETAIL_TOP, bottom LINE_DETAIL_BOTTOM.
    /// </summary>
    public static genrap.reportschema.document.RSGrid applyHeaderFooter(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, HEADER, FOOTER, ixCB, ixCE);
    }

    /// <summary>
    /// The top setting goes to the page header's own line and the bottom one to LINE_DETAIL_TOP,
    /// which is also the detail band's top.
    /// </summary>
    public static genrap.reportschema.document.RSGrid applyPHeader(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, PAGE_HEADER, PAGE_HEADER, ixCB, ixCE);
    }

    public static genrap.reportschema.document.RSGrid applyPHeaderDetail(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, PAGE_HEADER, DETAIL, ixCB, ixCE);
    }

    public static genrap.reportschema.document.RSGrid applyPHeaderPFooter(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, PAGE_HEADER, PAGE_FOOTER, ixCB, ixCE);
    }

    public static genrap.reportschema.document.RSGrid applyPHeaderFooter(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, PAGE_HEADER, FOOTER, ixCB, ixCE);
    }

    public static genrap.reportschema.document.RSGrid applyDetail(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, DETAIL, DETAIL, ixCB, ixCE);
    }

    public static genrap.reportschema.document.RSGrid applyDetailPFooter(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, DETAIL, PAGE_FOOTER, ixCB, ixCE);
    }

    public static genrap.reportschema.document.RSGrid applyDetailFooter(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, DETAIL, FOOTER, ixCB, ixCE);
    }

    /// <summary>
    /// The top setting goes to LINE_DETAIL_BOTTOM, the line the page footer shares with the detail
    /// band, and the bottom one to the page footer's own line.
    /// </summary>
    public static genrap.reportschema.document.RSGrid applyPFooter(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, PAGE_FOOTER, PAGE_FOOTER, ixCB, ixCE);
    }

    public static genrap.reportschema.document.RSGrid applyPFooterFooter(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, PAGE_FOOTER, FOOTER, ixCB, ixCE);
    }

    /// <summary>
    /// The top line is the page footer's line when the grid has a page footer, else
    /// LINE_DETAIL_BOTTOM; the bottom is the footer's own line.
    /// </summary>
    public static genrap.reportschema.document.RSGrid applyFooter(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int ixCB, int ixCE) {
        return apply(modifier, grid, FOOTER, FOOTER, ixCB, ixCE);
    }

    /// <summary>
    /// The rectangle's top line gets the modifier's top setting, its bottom line the bottom one,
    /// lines between its bands (and between detail rows) the horizontal one; in every band the
    /// line left of ixCB gets left, the one right of ixCE gets right, those between get
    /// vertical. Bands the grid does not have are skipped.
    /// </summary>
    private static genrap.reportschema.document.RSGrid apply(genrap.manip.intf.types.BorderModifier modifier, genrap.reportschema.document.RSGrid grid, int beginBand, int endBand, int ixCB, int ixCE) {
        // kind holds one nullable setting per side, and a null leaves those lines as they are. A
        // modifier that sets only left and right therefore changes no horizontal line.
        genrap.manip.intf.types.ManipBorderKind kind = modifier.getBorder();
        genrap.reportschema.@base.RSBorderLine line = modifier.getLine();
        // first and last become the topmost and bottommost present bands in the range; both stay
        // -1 when none is present.
        int first = -1;
        int last = -1;
        // Example: applyHeaderDetail on a grid with a header and no page header. Band 0 becomes
        // first, and band 1 is skipped. At band 2 the horizontal setting goes to LINE_DETAIL_TOP
        // and then to LINE_DETAIL_MIDDLE. After the loop, top goes to LINE_HEADER and bottom to
        // LINE_DETAIL_BOTTOM.
        for (int band = beginBand; band <= endBand; band++) {
            if (!hasBand(grid, band)) {
                continue;
            }
            if (first < 0) {
                first = band;
            } else {
                // The line between the previous band and this one is inside the rectangle.
                grid = modifyCols(kind.tryGetHorizontal(), line, grid, topLine(grid, band), ixCB, ixCE);
            }
            last = band;
            // The lines between detail rows share the row LINE_DETAIL_MIDDLE, so all of them take
            // the horizontal setting whenever the detail band is in range.
            if (band == DETAIL) {
                grid = modifyCols(kind.tryGetHorizontal(), line, grid, LINE_DETAIL_MIDDLE, ixCB, ixCE);
            }
            genrap.reportschema.document.RSBorderLines vert = getVertLines(grid, band);
            vert = modifyBorderLines(kind.tryGetLeft(), line, ixCB, vert);
            for (int c = ixCB + 1; c <= ixCE; c++) {
                vert = modifyBorderLines(kind.tryGetVertical(), line, c, vert);
            }
            vert = modifyBorderLines(kind.tryGetRight(), line, ixCE + 1, vert);
            grid = setVertLines(grid, band, vert);
        }
        // No band of the range exists, so nothing has changed. Returning here keeps topLine and
        // bottomLine from being called with -1, which would throw. The detail band always counts
        // as present, so this happens only for ranges without it.
        if (first < 0) {
            return grid;
        }
        // Top and bottom are written after the loop, so on a row that also got the horizontal
        // setting they win.
        grid = modifyCols(kind.tryGetTop(), line, grid, topLine(grid, first), ixCB, ixCE);
        grid = modifyCols(kind.tryGetBottom(), line, grid, bottomLine(grid, last), ixCB, ixCE);
        return grid;
    }

    /// <summary>
    /// The detail band always counts as present; the other four are present when their try-getter
    /// gives non-null. Any other number throws.
    /// </summary>
    private static bool hasBand(genrap.reportschema.document.RSGrid grid, int band) {
        switch (band) {
            case HEADER: return grid.tryGetNormalHeader() != null;
            case PAGE_HEADER: return grid.tryGetPageHeader() != null;
            case DETAIL: return true;
            case PAGE_FOOTER: return grid.tryGetPageFooter() != null;
            case FOOTER: return grid.tryGetNormalFooter() != null;
            default: throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
    }

    /// <summary>
    /// A footer's top is the page footer's own line when one exists, else the detail's bottom. A
    /// page footer's top is always the detail's bottom.
    /// </summary>
    private static int topLine(genrap.reportschema.document.RSGrid grid, int band) {
        switch (band) {
            case HEADER: return LINE_HEADER;
            case PAGE_HEADER: return LINE_PAGE_HEADER;
            case DETAIL: return LINE_DETAIL_TOP;
            case PAGE_FOOTER: return LINE_DETAIL_BOTTOM;
            case FOOTER: return grid.tryGetPageFooter() != null ? LINE_PAGE_FOOTER : LINE_DETAIL_BOTTOM;
            default: throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
    }

    /// <summary>
    /// A header's bottom is the page header's own line when one exists, else the detail's top. A
    /// page header's bottom is always the detail's top.
    /// </summary>
    private static int bottomLine(genrap.reportschema.document.RSGrid grid, int band) {
        switch (band) {
            case HEADER: return grid.tryGetPageHeader() != null ? LINE_PAGE_HEADER : LINE_DETAIL_TOP;
            case PAGE_HEADER: return LINE_DETAIL_TOP;
            case DETAIL: return LINE_DETAIL_BOTTOM;
            case PAGE_FOOTER: return LINE_PAGE_FOOTER;
            case FOOTER: return LINE_FOOTER;
            default: throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
    }

    /// <summary>
    /// Sets columns ixCB..ixCE of one horizontal line row. A null setting returns before getLines
    /// is called, so that row is never read.
    /// </summary>
    private static genrap.reportschema.document.RSGrid modifyCols(java.lang.Boolean borderOrNull, genrap.reportschema.@base.RSBorderLine line, genrap.reportschema.document.RSGrid grid, int lineRow, int ixCB, int ixCE) {
        if (borderOrNull == null) {
            return grid;
        }
        genrap.reportschema.document.RSBorderLines lines = getLines(grid, lineRow);
        for (int c = ixCB; c <= ixCE; c++) {
            lines = modifyBorderLines(borderOrNull, line, c, lines);
        }
        return setLines(grid, lineRow, lines);
    }

    /// <summary>
    /// The normal header and footer keep their line in the band itself, the page bands inside their
    /// getHeader() part, and the detail lines in the grid's border. There is no null check, so the
    /// band behind the row must exist; apply reaches this only with rows chosen from present bands.
    /// </summary>
    private static genrap.reportschema.document.RSBorderLines getLines(genrap.reportschema.document.RSGrid grid, int lineRow) {
        switch (lineRow) {
            case LINE_HEADER: return grid.tryGetNormalHeader().getHorizBorders();
            case LINE_PAGE_HEADER: return grid.tryGetPageHeader().getHeader().getHorizBorders();
            case LINE_DETAIL_TOP: return grid.getBorder().getTop();
            case LINE_DETAIL_MIDDLE: return grid.getBorder().getMiddle();
            case LINE_DETAIL_BOTTOM: return grid.getBorder().getBottom();
            case LINE_PAGE_FOOTER: return grid.tryGetPageFooter().getHeader().getHorizBorders();
            case LINE_FOOTER: return grid.tryGetNormalFooter().getHorizBorders();
            default: throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
    }

    /// <summary>
    /// Mirror of getLines. Each case rebuilds the path from the grid down to that row and returns
    /// the new grid; the page bands need two levels of setters.
    /// </summary>
    private static genrap.reportschema.document.RSGrid setLines(genrap.reportschema.document.RSGrid grid, int lineRow, genrap.reportschema.document.RSBorderLines lines) {
        switch (lineRow) {
            case LINE_HEADER: return grid.setNormalHeader(grid.tryGetNormalHeader().setHorizBorders(lines));
            case LINE_PAGE_HEADER: return grid.setPageHeader(grid.tryGetPageHeader().setHeader(grid.tryGetPageHeader().getHeader().setHorizBorders(lines)));
            case LINE_DETAIL_TOP: return grid.setBorder(grid.getBorder().setTop(lines));
            case LINE_DETAIL_MIDDLE: return grid.setBorder(grid.getBorder().setMiddle(lines));
            case LINE_DETAIL_BOTTOM: return grid.setBorder(grid.getBorder().setBottom(lines));
            case LINE_PAGE_FOOTER: return grid.setPageFooter(grid.tryGetPageFooter().setHeader(grid.tryGetPageFooter().getHeader().setHorizBorders(lines)));
            case LINE_FOOTER: return grid.setNormalFooter(grid.tryGetNormalFooter().setHorizBorders(lines));
            default: throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
    }

    /// <summary>
    /// Each band has one vertical line list, indexed as in modifyBorderLines; the detail band's
    /// list lies in the grid's border. Like getLines, this needs the band to be present.
    /// </summary>
    private static genrap.reportschema.document.RSBorderLines getVertLines(genrap.reportschema.document.RSGrid grid, int band) {
        switch (band) {
            case HEADER: return grid.tryGetNormalHeader().getVertBorders();
            case PAGE_HEADER: return grid.tryGetPageHeader().getHeader().getVertBorders();
            case DETAIL: return grid.getBorder().getVertical();
            case PAGE_FOOTER: return grid.tryGetPageFooter().getHeader().getVertBorders();
            case FOOTER: return grid.tryGetNormalFooter().getVertBorders();
            default: throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
    }

    /// <summary>
    /// Mirror of getVertLines. Each case writes the list back along the same path and returns the
    /// new grid.
    /// </summary>
    private static genrap.reportschema.document.RSGrid setVertLines(genrap.reportschema.document.RSGrid grid, int band, genrap.reportschema.document.RSBorderLines lines) {
        switch (band) {
            case HEADER: return grid.setNormalHeader(grid.tryGetNormalHeader().setVertBorders(lines));
            case PAGE_HEADER: return grid.setPageHeader(grid.tryGetPageHeader().setHeader(grid.tryGetPageHeader().getHeader().setVertBorders(lines)));
            case DETAIL: return grid.setBorder(grid.getBorder().setVertical(lines));
            case PAGE_FOOTER: return grid.setPageFooter(grid.tryGetPageFooter().setHeader(grid.tryGetPageFooter().getHeader().setVertBorders(lines)));
            case FOOTER: return grid.setNormalFooter(grid.tryGetNormalFooter().setVertBorders(lines));
            default: throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
    }
}
}
