/*
 * Finds the RSCaret at the start or end of report content, of one grid column, or of one cell,
 * using the layout node tree. Each call builds an instance holding the report, the begin flag
 * (start versus end) and the afterElem flag, then descends. Content goes to its first or last
 * element. A paragraph gives a caret inside it. A table goes to the cell covering its corner and a
 * grid to its header, page header or detail cell (at the end: footer, page footer or detail), and
 * the descent repeats there. Charts and page breaks give a caret before or after the element. Only
 * the grid-column and cell entries set afterElem, which changes the caret at a paragraph's end.
 */
using ocean.common;
using genrap.geom.common;
using genrap.geom.rdom.@base;
using static genrap.geom.rdom.intf.RDOM;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.caret.helper
{
    public class Bounds
    {
        private readonly Report report;
        private readonly bool begin;
        /// <summary>
        /// When true and begin is false, a paragraph's end caret is "after element" instead of
        /// "paragraph end".
        /// </summary>
        private readonly bool afterElem;

        public Bounds(Report report, bool begin)
        {
            this.report = report;
            this.begin = begin;
            this.afterElem = false;
        }

        private Bounds(Report report, bool begin, bool afterElem)
        {
            this.report = report;
            this.begin = begin;
            this.afterElem = afterElem;
        }

        public static RSCaret getDocBound(Report report, ReportElemPtr kind, bool begin)
        {
            Bounds bounds = new Bounds(report, begin);
            return bounds.getDocBound(kind);
        }

        /// <summary>
        /// Sets afterElem, unlike getDocBound.
        /// </summary>
        public static RSCaret getGridColBound(Report report, bool begin, GridNode grid, int col)
        {
            Bounds bounds = new Bounds(report, begin, true);
            return bounds.getGridColBound(grid, col);
        }

        public static RSCaret getCellBound(Report report, bool begin, ContentNode node)
        {
            Bounds bounds = new Bounds(report, begin, true);
            return bounds.getCellBound(node);
        }

        private RSCaret getGridColBound(GridNode node, int col)
        {
            // The start uses row 0 of the first section present, checked in this order: header,
            // page header, detail. The end uses row getNumRows()-1 of footer, page footer or
            // detail.
            if (this.begin)
            {
                if (node.hasHeader())
                {
                    return this.getCellBound(node.getHeaderCell(col, 0));
                }
                else if (node.hasPageHeader(false))
                {
                    return this.getCellBound(node.getPageHeaderCell(col, 0, 0));
                }
                else
                {
                    return this.getCellBound(node.getDetailCell(col, 0));
                }
            }
            else
            {
                int lastRow = node.getNumRows() - 1;
                if (node.hasFooter())
                {
                    return this.getCellBound(node.getFooterCell(col, lastRow));
                }
                else if (node.hasPageFooter(false))
                {
                    return this.getCellBound(node.getPageFooterCell(col, lastRow, 0));
                }
                else
                {
                    return this.getCellBound(node.getDetailCell(col, lastRow));
                }
            }
        }

        /// <summary>
        /// Differs from getBound(ContentNode) in that a table, grid, chart or page break at the
        /// cell's boundary gets a before or after caret in the cell instead of a descent. An empty
        /// cell gets an empty-content caret that carries the begin flag.
        /// </summary>
        private RSCaret getCellBound(ContentNode node)
        {
            if (node.size() == 0)
            {
                return this.mkCaret(node, CaretBuilder.mkEmptyContent(this.begin));
            }
            else
            {
                return this.getCellElemBound(node.getElem(!this.begin ? node.size() - 1 : 0));
            }
        }

        private RSCaret getCellElemBound(ContentElemNode elem)
        {
            // The caret is placed in the content holding elem, at elem's position. A kind not
            // listed here throws GeomErr.
            if (elem.isGrid() || elem.isTable() || elem.isChart() || elem.isPageBr())
            {
                RSCaretElemPtr ptr;
                if (this.begin)
                {
                    ptr = CaretBuilder.mkBeforeElem();
                }
                else
                {
                    ptr = CaretBuilder.mkAfterElem();
                }
                return CaretBuilder.mkCaret(elem.getParent().getPtr(), elem.getContentPos(), ptr);
            }
            else if (elem.isPar())
            {
                return this.getBound(elem.asPar());
            }
            else
            {
                throw GeomErr.err();
            }
        }

        private RSCaret getDocBound(ReportElemPtr kind)
        {
            // The top content for the kind must exist, otherwise Err.ensure fails.
            ContentNode node = this.report.tryGetTopContent(kind);
            Err.ensure(node != null);
            if (node.size() == 0)
            {
                return this.getBound(node);
            }
            else
            {
                ContentElemNode elem = node.getElem(!this.begin ? node.size() - 1 : 0);
                // A table or grid at the boundary of the top content gets a before or after caret
                // beside it and is not entered. Paragraphs, charts and page breaks go through the
                // general descent.
                if (elem.isTable() || elem.isGrid())
                {
                    RSCaretElemPtr ptr;
                    if (this.begin)
                    {
                        ptr = CaretBuilder.mkBeforeElem();
                    }
                    else
                    {
                        ptr = CaretBuilder.mkAfterElem();
                    }
                    return CaretBuilder.mkCaret(node.getPtr(), elem.getContentPos(), ptr);
                }
                else
                {
                    return this.getBound(node);
                }
            }
        }

        /// <summary>
        /// General descent, which enters nested tables and grids. Empty content gives an
        /// empty-content caret.
        /// </summary>
        public virtual RSCaret getBound(ContentNode node)
        {
            if (node.size() == 0)
            {
                return this.mkCaret(node, CaretBuilder.mkEmptyContent(this.begin));
            }
            else
            {
                return this.getBound(node.getElem(!this.begin ? node.size() - 1 : 0));
            }
        }

        private RSCaret mkCaret(ContentNode node, RSCaretPtr ptr)
        {
            return CaretBuilder.mkCaret(node.getPtr(), ptr);
        }

        /// <summary>
        /// Sends the element to the overload for its kind. Any other kind throws GeomErr.
        /// </summary>
        public virtual RSCaret getBound(ContentElemNode node)
        {
            if (node.isGrid())
            {
                return this.getBound(node.asGrid());
            }
            else if (node.isPar())
            {
                return this.getBound(node.asPar());
            }
            else if (node.isTable())
            {
                return this.getBound(node.asTable());
            }
            else if (node.isPageBr())
            {
                return this.getBound(node.asPageBr());
            }
            else if (node.isChart())
            {
                return this.getBound(node.asChart());
            }
            else
            {
                throw GeomErr.err();
            }
        }

        private RSCaret getBound(ChartNode node)
        {
            RSCaretElemPtr ptr;
            if (this.begin)
            {
                ptr = CaretBuilder.mkBeforeElem();
            }
            else
            {
                ptr = CaretBuilder.mkAfterElem();
            }
            // A chart node's parent is the content element, so the caret names that element's
            // holding content and position.
            return CaretBuilder.mkCaret(node.getParent().getParent().getPtr(), node.getParent().getContentPos(), ptr
                  );
        }

        private RSCaret getBound(TableNode node)
        {
            // Takes the corner cell, (0,0) for the start or (last row, last column) for the end,
            // and resolves it through spans to the covering cell. Note that getCovering takes the
            // row first while tryGetCell takes the column first. A missing cell fails in Err.errN.
            RSTableSelPtr ptr = genrap.reportschema.document.SpanHelper.getCovering(node.getRS(), !this.begin ? node.getNumRows() - 1 : 0, !this.begin ? node.getNumCols() - 1 : 0);
            ContentNode cell = node.tryGetCell(ptr.getCol(), ptr.getRow());
            Err.errN(cell);
            return this.getBound(cell);
        }

        private RSCaret getBound(GridNode node)
        {
            // Unlike getGridColBound, this always uses column 0 at the start and the last column
            // at the end, and passes true to the page header and footer checks.
            if (this.begin)
            {
                if (node.hasHeader())
                {
                    return this.getBound(node.getHeaderCell(0, 0));
                }
                else if (node.hasPageHeader(true))
                {
                    return this.getBound(node.getPageHeaderCell(0, 0, 0));
                }
                else
                {
                    return this.getBound(node.getDetailCell(0, 0));
                }
            }
            else
            {
                int lastCol = node.getNumCols() - 1;
                int lastRow = node.getNumRows() - 1;
                if (node.hasFooter())
                {
                    return this.getBound(node.getFooterCell(lastCol, lastRow));
                }
                else if (node.hasPageFooter(true))
                {
                    return this.getBound(node.getPageFooterCell(lastCol, lastRow, 0));
                }
                else
                {
                    return this.getBound(node.getDetailCell(lastCol, lastRow));
                }
            }
        }

        private RSCaret getBound(ParNode node)
        {
            // An empty paragraph, or any end bound, gets a paragraph-level caret. Example: the end
            // of a cell's last paragraph gives "after element", while the end of the document
            // gives "paragraph end".
            if (node.size() == 0 || !this.begin)
            {
                RSCaretElemPtr ptr = !this.afterElem || this.begin ? CaretBuilder.mkParEnd() : CaretBuilder.mkAfterElem();
                return this.mkParPtr(node, ptr);
            }
            else
            {
                // A non-empty paragraph's start lies at offset 0 of its first element. Text uses a
                // text position, and the other listed kinds use an "other" position. An unknown
                // kind throws.
                genrap.reportschema.document.RSParElemKind kind = node.getElem(0).getRS().getKind();
                if (kind.isText())
                {
                    return this.mkParPtr(node, CaretBuilder.mkParText(0, 0, true));
                }
                else if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor
                              () || kind.isBarcode())
                {
                    return this.mkParPtr(node, CaretBuilder.mkParOther(0, true));
                }
                else
                {
                    throw Err.errM(kind);
                }
            }
        }

        private RSCaret getBound(PageBrNode node)
        {
            RSCaretElemPtr ptr;
            if (this.begin)
            {
                ptr = CaretBuilder.mkBeforeElem();
            }
            else
            {
                ptr = CaretBuilder.mkAfterElem();
            }
            return CaretBuilder.mkCaret(node.getParent().getParent().getPtr(), node.getParent().getContentPos(), 
                  ptr);
        }

        private RSCaret mkParPtr(ParNode node, RSCaretElemPtr ptr)
        {
            // Like charts and page breaks, the caret addresses the paragraph's content element
            // through its holding content and position.
            return CaretBuilder.mkCaret(node.getParent().getParent().getPtr(), node.getParent().getContentPos(), 
                  ptr);
        }
    }
}
