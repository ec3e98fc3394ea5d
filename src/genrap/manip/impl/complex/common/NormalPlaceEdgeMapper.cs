// Maps the edge into a table or grid at the begin or end of a normal cut: the element there is
// cut only partly (rows up to the end / from the begin), so places in the cut rows or bands go
// (null) and places in later table rows move up.
using genrap.manip.impl.err;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.complex.common
{
    public class NormalPlaceEdgeMapper
    {
        /// <summary>
        /// The element at the selection's end loses its part up to end.
        /// </summary>
        public static RSContentEdge tryMapRightEdge(RSContentEdge edge, RSSelPtr end, RSContent content)
        {
            RSContentElem elem = content.getElems().get(end.getPos());
            RSSelElemPtr ptr = end.getElemPtr();
            RSContentElemEdge elemEdge = edge.getElemEdge();
            if (ptr.isTableRow())
            {
                ManipErrors.checkData(elem.isTable() && elemEdge.isTable());
                int row = ptr.asTableRow();
                if (AllSelected.allEndTableSelected(row, elem.asTable()) || elemEdge.asTable().getRow() <= row)
                {
                    return null;
                }
                RSTableEdge t = elemEdge.asTable();
                return edge.setElemEdge(RSContentElemEdge.createTable(t.setRow(t.getRow() - (row + 1))));
            }
            else if (ptr.isGridRow())
            {
                ManipErrors.checkData(elem.isGrid() && elemEdge.isGrid());
                RSIterRow row = ptr.asGridRow();
                if (AllSelected.allEndGridSelected(row, elem.asGrid()))
                {
                    return null;
                }
                RSIterEdge band = elemEdge.asGrid().getRow();
                // Ends in a header band: the header, and with a page-header end the page header
                // too, are gone.
                if (band.isHeader() || (row.isPageHeader() && band.isPageHeader()))
                {
                    return null;
                }
                return edge;
            }
            else if (ptr.isPar() || ptr.isPageBr() || ptr.isChart())
            {
                return edge;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }

        /// <summary>
        /// The element at the selection's begin loses its part from begin on.
        /// </summary>
        public static RSContentEdge tryMapLeftEdge(RSContentEdge edge, RSSelPtr begin, RSContent content)
        {
            RSContentElem elem = content.getElems().get(begin.getPos());
            RSSelElemPtr ptr = begin.getElemPtr();
            RSContentElemEdge elemEdge = edge.getElemEdge();
            if (ptr.isTableRow())
            {
                ManipErrors.checkData(elem.isTable() && elemEdge.isTable());
                int row = ptr.asTableRow();
                if (AllSelected.allBeginTableSelected(row, elem.asTable()) || elemEdge.asTable().getRow() >= row)
                {
                    return null;
                }
                return edge;
            }
            else if (ptr.isGridRow())
            {
                ManipErrors.checkData(elem.isGrid() && elemEdge.isGrid());
                RSIterRow row = ptr.asGridRow();
                if (AllSelected.allBeginGridSelected(row, elem.asGrid()))
                {
                    return null;
                }
                RSIterEdge band = elemEdge.asGrid().getRow();
                // Begins in a footer band: the footer, and with a page-footer begin the page
                // footer too, are gone.
                if (band.isFooter() || (row.isPageFooter() && band.isPageFooter()))
                {
                    return null;
                }
                return edge;
            }
            else if (ptr.isPar() || ptr.isPageBr() || ptr.isChart())
            {
                return edge;
            }
            else
            {
                throw ManipErrors.inconsistentSchema();
            }
        }
    }
}
