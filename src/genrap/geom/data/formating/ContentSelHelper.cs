// Tests whether a selection end sits at the very start or end of a paragraph, table or grid,
// i.e. whether a selection covers the element whole.
using genrap.reportschema.document;

namespace genrap.geom.data.formating {
public class ContentSelHelper {
    /// <summary>
    /// At the paragraph start: before its first element, at its first character.
    /// </summary>
    public static bool isParBeginSel(RSSelElemPtr ptr) {
        if (!ptr.isPar()) {
            return false;
        }
        RSSelParPtr p = ptr.asPar();
        if (p.isTextElem()) {
            return p.asTextElem().getParElemPos() == 0 && p.asTextElem().getCharPos() == 0;
        } else if (p.isOtherElem()) {
            return p.asOtherElem() == 0;
        } else if (p.isParEnd()) {
            return false;
        } else {
            throw ocean.common.Err.errM(p);
        }
    }

    public static bool isParEndSel(RSSelElemPtr ptr) {
        return ptr.isPar() && ptr.asPar().isParEnd();
    }

    public static bool isBeginSel(RSTable table, RSSelElemPtr ptr) {
        return ptr.isTableRow() && ptr.asTableRow() == 0;
    }

    public static bool isEndSel(RSTable table, RSSelElemPtr ptr) {
        return ptr.isTableRow() && ptr.asTableRow() == table.getRows().size() - 1;
    }

    /// <summary>
    /// From the top-left cell to the bottom-right one.
    /// </summary>
    public static bool isWholeSelected(RSTable table, RSTableSelPtr begin, RSTableSelPtr end) {
        return begin.getRow() == 0 && begin.getCol() == 0
            && end.getRow() == table.getRows().size() - 1 && end.getCol() == table.getCols().size() - 1;
    }

    /// <summary>
    /// The first row the grid has: header, else page header, else detail.
    /// </summary>
    public static bool isRowBeginSel(RSGrid grid, RSIterRow row) {
        if (grid.tryGetNormalHeader() != null) {
            return row.isHeader();
        } else if (grid.tryGetPageHeader() != null) {
            return row.isPageHeader();
        } else {
            return row.isDetail();
        }
    }

    /// <summary>
    /// The last row the grid has: footer, else page footer, else detail.
    /// </summary>
    public static bool isRowEndSel(RSGrid grid, RSIterRow row) {
        if (grid.tryGetNormalFooter() != null) {
            return row.isFooter();
        } else if (grid.tryGetPageFooter() != null) {
            return row.isPageFooter();
        } else {
            return row.isDetail();
        }
    }

    public static bool isGridBeginSel(RSGrid grid, RSSelElemPtr ptr) {
        return ptr.isGridRow() && isRowBeginSel(grid, ptr.asGridRow());
    }

    public static bool isGridEndSel(RSGrid grid, RSSelElemPtr ptr) {
        return ptr.isGridRow() && isRowEndSel(grid, ptr.asGridRow());
    }

    public static bool isWholeSelected(RSGrid grid, RSGridSelPtr begin, RSGridSelPtr end) {
        return isRowBeginSel(grid, begin.getRow()) && begin.getCol() == 0
            && isRowEndSel(grid, end.getRow()) && end.getCol() == grid.getColumns().size() - 1;
    }
}
}
