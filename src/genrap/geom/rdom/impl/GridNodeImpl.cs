/*
 * Presents one grid from the report schema as a node of the report object model, bound to a single
 * data context. The detail rows come from the data array that the context holds under the grid's
 * base reference ident, so the row count is that array's size and the column count is the schema's
 * column list. Each cell accessor builds a ContentNodeImpl whose pointer is the grandparent's
 * report pointer extended by a grid edge made from the parent's content position, the column and a
 * row index. Detail cells get their row's context, header and footer cells get the grid's context,
 * and page header and footer cells get a derived context with folio rows and the grid iteration
 * ident set. The nested row classes hold only the owner and row indices, and they build cell nodes
 * on each get.
 */
using genrap.geom.common;
using genrap.geom.data;
using genrap.geom.data.types;
using genrap.geom.rdom.intf;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.geom.rdom.impl
{
public class GridNodeImpl : RDOM.GridNode {

    /// <summary>
    /// The parent gives the content position used in every grid edge. Its own parent gives the
    /// pointer that every cell pointer extends.
    /// </summary>
    private readonly ContentElemNodeImpl parent;
    private readonly RSGrid rs;
    private readonly DataContext data;
    /// <summary>
    /// The detail rows of the grid. Every detail row index indexes this array, so valid rows run
    /// from 0 to getNumRows() - 1.
    /// </summary>
    private readonly DataContextArray dataArr;
    
    public GridNodeImpl(
        ContentElemNodeImpl parent,
        RSGrid rs,
        DataContext data
    ) {
        this.parent = parent;
        this.rs = rs;
        this.data = data;
        // This lookup runs once, here. After construction, getNumRows and getDetailCell read only
        // this array and never go back to the context for it.
        this.dataArr = data.getArray(rs.getBaseRef().getIdent());
    }

    public virtual RSGrid getRS() {
        return rs;
    }

    public virtual int getNumCols() {
        return rs.getColumns().size();
    }

    public virtual int getNumRows() {
        // Counts data rows only. Header, footer and page header or footer rows are not included.
        return dataArr.size();
    }

    private RSContent getDetailContent(int col) {
        return rs.getColumns().get(col).getDetail().getContent();
    }

    private RSContentEdge mkDetailEdge(int col, int row) {
        // The grid edge combines the parent's content position with the column and the row, so two
        // cells differ in their pointer whenever either index differs.
        return EdgeBuilder.mkGridDetailEdge(parent.getContentPos(), col, row);
    }

    private RSReportContPtr extendPtr(RSContentEdge edge) {
        // Starts from the pointer of the parent's parent, appends the cell edge to its path and
        // stores the result with setPtr. The returned pointer addresses the cell content beneath
        // this grid.
        RSReportContPtr ptr = parent.getParent().getPtr();
        return ptr.setPtr(ptr.getPtr().add(edge));
    }

    public virtual RDOM.ContentNode getDetailCell(int col, int row) {
        // Example: getDetailCell(2, 5) builds an edge from the parent's content position, 2 and 5.
        // It takes the detail content of column 2 and binds that content to element 5 of dataArr.
        return new ContentNodeImpl(
            parent,
            extendPtr(mkDetailEdge(col, row)),
            getDetailContent(col),
            dataArr.get(row));
    }

    private RSContent getHeaderContent(int col) {
        // A normal header must exist. Callers are expected to check hasHeader() first, and
        // Err.errN is applied to the possibly null header before it is dereferenced on the next
        // line.
        Err.errN(rs.tryGetNormalHeader());
        return rs.tryGetNormalHeader().getCells().get(col).getContent();
    }

    private RSContentEdge mkHeaderEdge(int col, int beforeRow) {
        return EdgeBuilder.mkGridHeaderEdge(parent.getContentPos(), col, beforeRow);
    }

    public virtual RDOM.ContentNode getHeaderCell(int col, int beforeRow) {
        // Header cells sit between rows, so they use the grid's own context rather than a row's.
        // beforeRow only goes into the edge.
        return new ContentNodeImpl(
            parent,
            extendPtr(mkHeaderEdge(col, beforeRow)),
            getHeaderContent(col),
            data);
    }

    private RSContent getPageHeaderContent(int col) {
        Err.errN(rs.tryGetPageHeader());
        return rs.tryGetPageHeader().getHeader().getCells().get(col).getContent();
    }

    private RSContentEdge mkPageHeaderEdge(int col, int beforeRow) {
        return EdgeBuilder.mkGridPageHeaderEdge(parent.getContentPos(), col, beforeRow);
    }

    public virtual RDOM.ContentNode getPageHeaderCell(int col, int beforeRow, int lastFooterBeforeRow) {
        // Passing false to setFolioRows marks the header side. The context also records beforeRow
        // and lastFooterBeforeRow, and it takes the grid's base reference ident as the grid
        // iteration ident.
        DataContext pageEnv = data
            .setEnv(data.getEnv().setFolioRows(false, beforeRow, lastFooterBeforeRow))
            .setGridIterIdent(rs.getBaseRef().getIdent());
        return new ContentNodeImpl(
            parent,
            extendPtr(mkPageHeaderEdge(col, beforeRow)),
            getPageHeaderContent(col),
            pageEnv);
    }

    private RSContent getFooterContent(int col) {
        // Same guard as for the normal header: a normal footer must exist, so check hasFooter()
        // first.
        Err.errN(rs.tryGetNormalFooter());
        return rs.tryGetNormalFooter().getCells().get(col).getContent();
    }

    private RSContentEdge mkFooterEdge(int col, int afterRow) {
        return EdgeBuilder.mkGridFooterEdge(parent.getContentPos(), col, afterRow);
    }

    public virtual RDOM.ContentNode getFooterCell(int col, int afterRow) {
        // Footer cells, like header cells, use the grid's own context, and afterRow only shapes
        // the edge.
        return new ContentNodeImpl(
            parent,
            extendPtr(mkFooterEdge(col, afterRow)),
            getFooterContent(col),
            data);
    }

    private RSContent getPageFooterContent(int col) {
        Err.errN(rs.tryGetPageFooter());
        // The page footer has the RSGridPageHeader type, so its cells are reached through
        // getHeader(), just like the page header's cells.
        return rs.tryGetPageFooter().getHeader().getCells().get(col).getContent();
    }

    private RSContentEdge mkPageFooterEdge(int col, int afterRow) {
        return EdgeBuilder.mkGridPageFooterEdge(parent.getContentPos(), col, afterRow);
    }

    public virtual RDOM.ContentNode getPageFooterCell(int col, int afterRow, int lastFooterAfterRow) {
        // Mirrors getPageHeaderCell, but passes true to setFolioRows to mark the footer side.
        DataContext pageEnv = data
            .setEnv(data.getEnv().setFolioRows(true, afterRow, lastFooterAfterRow))
            .setGridIterIdent(rs.getBaseRef().getIdent());
        return new ContentNodeImpl(
            parent,
            extendPtr(mkPageFooterEdge(col, afterRow)),
            getPageFooterContent(col),
            pageEnv);
    }

    public virtual RDOM.ContentNode getCell(int col, RSIterRow rowKind, int rowIx) {
        // rowIx means the detail row for detail kinds, beforeRow for header kinds and afterRow for
        // footer kinds. Both page variants get 0 as the last-footer row, and any other kind throws
        // GeomErr.err().
        if (rowKind.isDetail()) {
            return getDetailCell(col, rowIx);
        } else if (rowKind.isHeader()) {
            return getHeaderCell(col, rowIx);
        } else if (rowKind.isPageHeader()) {
            return getPageHeaderCell(col, rowIx, 0);
        } else if (rowKind.isFooter()) {
            return getFooterCell(col, rowIx);
        } else if (rowKind.isPageFooter()) {
            return getPageFooterCell(col, rowIx, 0);
        } else {
            throw GeomErr.err();
        }
    }

    public virtual RDOM.ContentNode getCell(int col, RSIterEdge row) {
        // Same dispatch as the row-kind overload, but the row index comes from the edge's matching
        // as accessor.
        if (row.isDetail()) {
            return getDetailCell(col, row.asDetail());
        } else if (row.isHeader()) {
            return getHeaderCell(col, row.asHeader());
        } else if (row.isPageHeader()) {
            return getPageHeaderCell(col, row.asPageHeader(), 0);
        } else if (row.isFooter()) {
            return getFooterCell(col, row.asFooter());
        } else if (row.isPageFooter()) {
            return getPageFooterCell(col, row.asPageFooter(), 0);
        } else {
            throw GeomErr.err();
        }
    }

    public virtual RDOM.ContentElemNode getParent() {
        return parent;
    }

    public virtual bool hasHeader() {
        // A null normal header means the grid has none. getHeaderCell, getHeaderRow and
        // getHeaderHBorders all rely on this being true.
        return rs.tryGetNormalHeader() != null;
    }

    public virtual bool hasPageHeader(bool beforeFirstRow) {
        return hasPageHF(rs.tryGetPageHeader(), beforeFirstRow);
    }

    public virtual bool hasFooter() {
        return rs.tryGetNormalFooter() != null;
    }

    public virtual bool hasPageFooter(bool afterLastRow) {
        return hasPageHF(rs.tryGetPageFooter(), afterLastRow);
    }

    /// <summary>
    /// No page header or footer gives false. Away from the edge row it is always present. At the
    /// edge row it is present only in show-formulas mode or when the schema's always flag is set.
    /// </summary>
    private bool hasPageHF(RSGridPageHeader hfOrNull, bool edgeRow) {
        if (hfOrNull == null) {
            return false;
        } else {
            if (edgeRow) {
                return this.data.isShowFormulasMode() || hfOrNull.getAlways();
            } else {
                return true;
            }
        }
    }

    public virtual RDOM.GridCellNodes getHeaderRow(int rowIx) {
        // Returns a view over the header row and builds no cells here. Each get builds a new cell
        // node.
        return new HeaderRowCells(this, rowIx);
    }

    private RDOM.GridCellNode getHeader(int colIx, int beforeRow) {
        // Pairs the schema cell with its content node and with an edge from
        // EdgeBuilder.mkHeaderEdge. That edge, unlike mkGridHeaderEdge, takes no content position.
        RSGridHeader hr = rs.tryGetNormalHeader();
        Err.errN(hr);
        return new GridCellNodeImpl(
            hr.getCells().get(colIx),
            getHeaderCell(colIx, beforeRow),
            EdgeBuilder.mkHeaderEdge(colIx, beforeRow),
            this);
    }

    public virtual RDOM.GridCellNodes getPageHeaderRow(int beforeRow, int lastFooterBeforeRow) {
        return new PageHeaderRowCells(this, beforeRow, lastFooterBeforeRow);
    }

    private RDOM.GridCellNode getPageHeader(int colIx, int beforeRow, int lastFooterBeforeRow) {
        // The schema cell comes from the page header's inner header, matching the content taken by
        // getPageHeaderContent.
        RSGridPageHeader hr = rs.tryGetPageHeader();
        Err.errN(hr);
        return new GridCellNodeImpl(
            hr.getHeader().getCells().get(colIx),
            getPageHeaderCell(colIx, beforeRow, lastFooterBeforeRow),
            EdgeBuilder.mkPageHeaderEdge(colIx, beforeRow),
            this);
    }

    public virtual RDOM.GridCellNodes getDetailRow(int rowIx) {
        return new DetailRowCells(this, rowIx);
    }

    private RDOM.GridCellNode getDetail(int colIx, int beforeRow) {
        // The schema part of a detail cell is the column's detail definition, because detail rows
        // have no separate cell list.
        return new GridCellNodeImpl(
            getRS().getColumns().get(colIx).getDetail(),
            getDetailCell(colIx, beforeRow),
            EdgeBuilder.mkDetailEdge(colIx, beforeRow),
            this);
    }

    public virtual RDOM.GridCellNodes getFooterRow(int rowIx) {
        return new FooterRowCells(this, rowIx);
    }

    private RDOM.GridCellNode getFooter(int colIx, int beforeRow) {
        // Guarded like getFooterContent, so the grid must have a normal footer.
        RSGridHeader hr = rs.tryGetNormalFooter();
        Err.errN(hr);
        return new GridCellNodeImpl(
            hr.getCells().get(colIx),
            getFooterCell(colIx, beforeRow),
            EdgeBuilder.mkFooterEdge(colIx, beforeRow),
            this);
    }

    public virtual RDOM.GridCellNodes getPageFooterRow(int afterRow, int lastFooterAfterRow) {
        return new PageFooterRowCells(this, afterRow, lastFooterAfterRow);
    }

    private RDOM.GridCellNode getPageFooter(int colIx, int afterRow, int lastFooterAfterRow) {
        // Requires a page footer. Its cells come from the inner header, the same as in
        // getPageFooterContent.
        RSGridPageHeader hr = rs.tryGetPageFooter();
        Err.errN(hr);
        return new GridCellNodeImpl(
            hr.getHeader().getCells().get(colIx),
            getPageFooterCell(colIx, afterRow, lastFooterAfterRow),
            EdgeBuilder.mkPageFooterEdge(colIx, afterRow),
            this);
    }

    //
    // ContentNode methods
    //
    public virtual bool isHidden(RSContentModifierArray modifiers, ExprValues selValues) {
        // Hiding is decided by the grid's own data context, not by any detail row's context.
        return this.data.haveHiddenEfect(modifiers, selValues);
    }
    
    public virtual ExprValues getExprValues(RSContentModifierArray modifiers) {
        // Expression values are also read from the grid-level context.
        return this.data.getExprValues(modifiers);
    }
    
    //
    // Table style methods
    //
    public virtual RSBorderLines getHeaderHBorders() {
        // Valid only when hasHeader() is true, because the header is passed to Err.errN before its
        // borders are read.
        RSGridHeader hr = rs.tryGetNormalHeader();
        Err.errN(hr);
        return hr.getHorizBorders();
    }
    
    public virtual RSBorderLines getFooterHBorders() {
        RSGridHeader hr = rs.tryGetNormalFooter();
        Err.errN(hr);
        return hr.getHorizBorders();
    }

    public virtual RSBorderLines getPageHeaderHBorders() {
        // Valid only when the grid has a page header. Its borders come from the inner header.
        RSGridPageHeader hr = rs.tryGetPageHeader();
        Err.errN(hr);
        return hr.getHeader().getHorizBorders();
    }

    public virtual RSBorderLines getPageFooterHBorders() {
        // Requires a page footer. It is read through getHeader() like the page header.
        RSGridPageHeader hr = rs.tryGetPageFooter();
        Err.errN(hr);
        return hr.getHeader().getHorizBorders();
    }

    public virtual BackgroundStyle getBgStyle() {
        return rs.getBackgroundStyle();
    }

    /// <summary>
    /// A lazy view of the header row. size() is the column count, and get delegates to the owner's
    /// private getHeader, which a nested class is allowed to call.
    /// </summary>
    public class HeaderRowCells : RDOM.GridCellNodes {
        private GridNodeImpl owner;
        public readonly int rowIx;

        public HeaderRowCells(GridNodeImpl owner, int rowIx) {
            this.owner = owner;
            this.rowIx = rowIx;
        }
        public virtual RDOM.GridCellNode get(int colIx) {
            return owner.getHeader(colIx, rowIx);
        }
        public virtual int size() {
            return owner.getNumCols();
        }
    }

    /// <summary>
    /// Keeps both indices so that every cell in the row gets the same folio rows in its context.
    /// </summary>
    public class PageHeaderRowCells : RDOM.GridCellNodes {
        private GridNodeImpl owner;
        public readonly int beforeRow;
        public readonly int lastFooterBeforeRow;

        public PageHeaderRowCells(GridNodeImpl owner, int beforeRow, int lastFooterBeforeRow) {
            this.owner = owner;
            this.beforeRow = beforeRow;
            this.lastFooterBeforeRow = lastFooterBeforeRow;
        }
        public virtual RDOM.GridCellNode get(int colIx) {
            return owner.getPageHeader(colIx, beforeRow, lastFooterBeforeRow);
        }
        public virtual int size() {
            return owner.getNumCols();
        }
    }

    /// <summary>
    /// A lazy view of one detail row. Each get builds the column's cell bound to that row's data.
    /// </summary>
    public class DetailRowCells : RDOM.GridCellNodes {
        private GridNodeImpl owner;
        public readonly int rowIx;

        public DetailRowCells(GridNodeImpl owner, int rowIx) {
            this.owner = owner;
            this.rowIx = rowIx;
        }
        public virtual RDOM.GridCellNode get(int colIx) {
            return owner.getDetail(colIx, rowIx);
        }
        public virtual int size() {
            return owner.getNumCols();
        }
    }

    /// <summary>
    /// A lazy view of the footer row. rowIx is passed to getFooter as the row the footer follows.
    /// </summary>
    public class FooterRowCells : RDOM.GridCellNodes {
        private GridNodeImpl owner;
        public readonly int rowIx;

        public FooterRowCells(GridNodeImpl owner, int rowIx) {
            this.owner = owner;
            this.rowIx = rowIx;
        }
        public virtual RDOM.GridCellNode get(int colIx) {
            return owner.getFooter(colIx, rowIx);
        }
        public virtual int size() {
            return owner.getNumCols();
        }
    }

    /// <summary>
    /// A lazy view of the page footer row, carrying afterRow and lastFooterAfterRow to every cell.
    /// </summary>
    public class PageFooterRowCells : RDOM.GridCellNodes {
        private GridNodeImpl owner;
        public readonly int afterRow;
        public readonly int lastFooterAfterRow;

        public PageFooterRowCells(GridNodeImpl owner, int afterRow, int lastFooterAfterRow) {
            this.owner = owner;
            this.afterRow = afterRow;
            this.lastFooterAfterRow = lastFooterAfterRow;
        }
        public virtual RDOM.GridCellNode get(int colIx) {
            return owner.getPageFooter(colIx, afterRow, lastFooterAfterRow);
        }
        public virtual int size() {
            return owner.getNumCols();
        }
    }

}
}
