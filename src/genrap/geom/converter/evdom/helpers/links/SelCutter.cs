/*
 * Cuts a selection that spans a run of document elements down to the piece falling on one element.
 * The result is expressed in that element's own terms: paragraph pointers, table row and column,
 * or grid column and iteration row. Each tryGetBegin and tryGetEnd compares the selection
 * pointer's element position with the element's position. When they match, it converts the
 * selection's element pointer. When the selection starts before or ends after the element, it uses
 * the element's first or last position. Otherwise it returns null, because the selection does not
 * reach that side. The conversion helpers throw when the pointer kind does not match the element.
 */
using ocean.common;
using genrap.geom.converter.evdom.types;

namespace genrap.geom.converter.evdom.helpers.links
{
    public class SelCutter
    {
        /// <summary>
        /// A selection that began in an earlier element starts at the first element of par. One
        /// that begins in a later element gives null.
        /// </summary>
        public static genrap.reportschema.document.RSSelParPtr tryGetBegin(genrap.reportschema.document.RSPar par, int elem, genrap.reportschema.document.RSSelPtr begin) 
        {
            int pos = begin.getPos();
            genrap.reportschema.document.RSSelParPtr res;
            if (pos == elem) 
            {
                res = asPar(begin.getElemPtr());
            }
            else if (pos < elem) 
            {
                res = tryCreateParBegin(par);
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// The start pointer depends on the kind of the first element: a text pointer built from
        /// (0, 0) for text, or an other-element pointer at 0 otherwise. An empty paragraph has no
        /// element to point at and gives null.
        /// </summary>
        private static genrap.reportschema.document.RSSelParPtr tryCreateParBegin(genrap.reportschema.document.RSPar par) 
        {
            genrap.reportschema.document.RSParElems els = par.getElems();
            genrap.reportschema.document.RSSelParPtr res;
            if (els.size() == 0) 
            {
                res = null;
            }
            else {
                genrap.reportschema.document.RSParElemKind kind;
                kind = els.get(0).getKind();
                if (isText(kind)) 
                {
                    res = genrap.reportschema.document.RSSelParPtr.mkTextElem(0, 0);
                }
                else
                {
                    res = genrap.reportschema.document.RSSelParPtr.createOtherElem(0);
                }
            }
            return res;
        }
        
        /// <summary>
        /// An end in a later element becomes the paragraph-end pointer, and an end in an earlier
        /// element gives null.
        /// </summary>
        public static genrap.reportschema.document.RSSelParPtr tryGetEnd(int elem, genrap.reportschema.document.RSSelPtr end) 
        {
            int pos = end.getPos();
            genrap.reportschema.document.RSSelParPtr res;
            if (pos == elem) 
            {
                res = asPar(end.getElemPtr());
            }
            else if (pos > elem) 
            {
                res = createParEnd();
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        private static genrap.reportschema.document.RSSelParPtr createParEnd() 
        {
            return genrap.reportschema.document.RSSelParPtr.createParEnd();
        }
        
        /// <summary>
        /// Table pointers are built as (row, column). This is the selected row at column 0 when the
        /// selection starts in this table, and row 0, column 0 when it started earlier.
        /// </summary>
        public static genrap.reportschema.document.RSTableSelPtr tryGetBegin(int elem, genrap.reportschema.document.RSSelPtr sel) 
        {
            int pos = sel.getPos();
            genrap.reportschema.document.RSTableSelPtr res;
            if (pos == elem) 
            {
                res = genrap.reportschema.document.RSTableSelPtr.create(asTable(sel.getElemPtr()), 0);
            }
            else if (pos < elem) 
            {
                res = genrap.reportschema.document.RSTableSelPtr.create(0, 0);
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// This is the selected row at the last column when the selection ends in this table, and
        /// the last row and last column when it ends later. A table with no rows or no columns
        /// yields index -1 there.
        /// </summary>
        public static genrap.reportschema.document.RSTableSelPtr tryGetEnd(genrap.reportschema.document.RSTable table, int elem, genrap.reportschema.document.RSSelPtr sel) 
        {
            int pos = sel.getPos();
            genrap.reportschema.document.RSTableSelPtr res;
            if (pos == elem) 
            {
                res = genrap.reportschema.document.RSTableSelPtr.create(asTable(sel.getElemPtr()), getLastColIx(table));
            }
            else if (pos > elem) 
            {
                res = genrap.reportschema.document.RSTableSelPtr.create(getLastRowIx(table), getLastColIx(table));
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        private static int getLastRowIx(genrap.reportschema.document.RSTable table) 
        {
            int ix = table.getRows().size() - 1;
            return ix;
        }
        
        private static int getLastColIx(genrap.reportschema.document.RSTable table) 
        {
            int ix = table.getCols().size() - 1;
            return ix;
        }
        
        /// <summary>
        /// Grid pointers are built as (column, iteration row). This is column 0 with the selected
        /// row when the selection starts in this grid, and column 0 with the grid's first row when
        /// it started earlier.
        /// </summary>
        public static genrap.reportschema.document.RSGridSelPtr tryGetBegin(genrap.reportschema.document.RSGrid grid, int elemPos, genrap.reportschema.document.RSSelPtr sel) 
        {
            int pos = sel.getPos();
            genrap.reportschema.document.RSGridSelPtr res;
            if (pos == elemPos) 
            {
                res = genrap.reportschema.document.RSGridSelPtr.create(0, asGrid(sel.getElemPtr()));
            }
            else if (pos < elemPos) 
            {
                res = genrap.reportschema.document.RSGridSelPtr.create(0, getFirstRow(grid));
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// Picks the normal header when the grid has one. Otherwise it picks the page header, but
        /// only when its getAlways flag is set, and falls back to the detail row.
        /// </summary>
        private static genrap.reportschema.document.RSIterRow getFirstRow(genrap.reportschema.document.RSGrid grid) 
        {
            genrap.reportschema.document.RSIterRow res;
            if (grid.tryGetNormalHeader() != null) 
            {
                res = genrap.reportschema.document.RSIterRow.createHeader();
            }
            else
            {
                genrap.reportschema.document.RSGridPageHeader pageHeader;
                pageHeader = grid.tryGetPageHeader();
                if (pageHeader != null && pageHeader.getAlways()) 
                {
                    res = genrap.reportschema.document.RSIterRow.createPageHeader();
                }
                else
                {
                    res = genrap.reportschema.document.RSIterRow.createDetail();
                }
            }
            return res;
        }
        
        /// <summary>
        /// This is the last column with the selected row when the selection ends in this grid, and
        /// the last column with the grid's last row when it ends later.
        /// </summary>
        public static genrap.reportschema.document.RSGridSelPtr tryGetEnd(genrap.reportschema.document.RSGrid grid, int elemPos, genrap.reportschema.document.RSSelPtr sel) 
        {
            int pos = sel.getPos();
            genrap.reportschema.document.RSGridSelPtr res;
            if (pos == elemPos) 
            {
                res = genrap.reportschema.document.RSGridSelPtr.create(getLastColIx(grid), asGrid(sel.getElemPtr()));
            }
            else if (pos > elemPos) 
            {
                res = genrap.reportschema.document.RSGridSelPtr.create(getLastColIx(grid), getLastRow(grid));
            }
            else
            {
                res = null;
            }
            return res;
        }
        
        /// <summary>
        /// Mirrors getFirstRow: the normal footer, else a page footer whose getAlways is set, else
        /// the detail row.
        /// </summary>
        private static genrap.reportschema.document.RSIterRow getLastRow(genrap.reportschema.document.RSGrid grid) 
        {
            genrap.reportschema.document.RSIterRow res;
            if (grid.tryGetNormalFooter() != null) 
            {
                res = genrap.reportschema.document.RSIterRow.createFooter();
            }
            else
            {
                genrap.reportschema.document.RSGridPageHeader pageFooter;
                pageFooter = grid.tryGetPageFooter();
                if (pageFooter != null && pageFooter.getAlways()) 
                {
                    res = genrap.reportschema.document.RSIterRow.createPageFooter();
                }
                else
                {
                    res = genrap.reportschema.document.RSIterRow.createDetail();
                }
            }
            return res;
        }
        
        private static int getLastColIx(genrap.reportschema.document.RSGrid grid) 
        {
            int ix = grid.getColumns().size() - 1;
            return ix;
        }
        
        /// <summary>
        /// Only a table-row pointer is accepted, and its row is returned. Paragraph pointers and
        /// every other kind throw.
        /// </summary>
        private static int asTable(genrap.reportschema.document.RSSelElemPtr elemPtr) 
        {
            if (elemPtr.isPar()) 
            {
                throw ocean.common.Err.err();
            }
            if (elemPtr.isTableRow()) 
            {
                int row = elemPtr.asTableRow();
                return row;
            }
            throw ocean.common.Err.err();
        }
        
        /// <summary>
        /// Only a grid-row pointer is accepted. Paragraph, table-row, chart and unrecognised
        /// pointers throw.
        /// </summary>
        private static genrap.reportschema.document.RSIterRow asGrid(genrap.reportschema.document.RSSelElemPtr elemPtr) 
        {
            if (elemPtr.isPar() || elemPtr.isTableRow() || elemPtr.isChart()) 
            {
                throw ocean.common.Err.err();
            }
            if (elemPtr.isGridRow()) 
            {
                return elemPtr.asGridRow();
            }
            throw ocean.common.Err.err();
        }
        
        private static genrap.reportschema.document.RSSelParPtr asPar(genrap.reportschema.document.RSSelElemPtr elemPtr) 
        {
            genrap.reportschema.document.RSSelParPtr par;
            if (elemPtr.isPar()) 
            {
                par = elemPtr.asPar();
            }
            else
            {
                throw ocean.common.Err.err();
            }
            return par;
        }
        
        /// <summary>
        /// Every paragraph element kind must be listed here, because any kind not listed throws.
        /// Adding a new kind means extending this check.
        /// </summary>
        private static bool isText(genrap.reportschema.document.RSParElemKind kind) 
        {
            if (kind.isText()) 
            {
                return true;
            }
            if (kind.isExpr() 
                || kind.isBr() 
                || kind.isHTab() 
                || kind.isNbsp() 
                || kind.isImage() 
                || kind.isAnchor() 
                || kind.isBarcode()) 
            {
                return false;
            }
            throw ocean.common.Err.err();
        }
    }
}
