/*
 * Factory helpers that assemble the pieces of a content path, the same pieces
 * ContextWidth.walkToContent reads. An RSIterEdge names a grid row band (detail, header, page
 * header, footer or page footer) with a row number. An RSGridEdge pairs a column with such a row
 * edge, and an RSContentEdge pairs a position in a content list with a table or grid edge. The
 * mkGrid...Edge shortcuts build all three levels in one call, and addEdge extends a report content
 * pointer by one finished content edge.
 */
using rssel = genrap.reportschema.selAndPtrs;
using drs = genrap.reportschema.document;
using System;
namespace genrap.geom.common
{

    /// <summary>
    /// Tvoreni Edge.
    /// </summary>
	public class EdgeBuilder
    {
        /// <summary>
        /// Table edges take the row before the column, while the grid helpers take the column
        /// before the row; swapping them silently points into a different cell.
        /// </summary>
        public static rssel.RSContentEdge mkTableEdge(System.Int32 contentPos, System.Int32 row, System.Int32 col)
        {
            return rssel.RSContentEdge.create(contentPos, rssel.RSContentElemEdge.createTable(rssel.RSTableEdge.create(row, col)));
        }

        /// <summary>
        /// contentPos is the element's index in the enclosing content, which walkToContent reads
        /// back through getPos.
        /// </summary>
        public static rssel.RSContentEdge mkGridEdge(System.Int32 contentPos, System.Int32 col, rssel.RSIterEdge row)
        {
            return rssel.RSContentEdge.create(contentPos, rssel.RSContentElemEdge.createGrid(rssel.RSGridEdge.create(col, row)));
        }

        /// <summary>
        /// These one-argument overloads return only the row band. The two-argument overloads with
        /// the same names further down wrap that band with a column into an RSGridEdge.
        /// </summary>
        public static rssel.RSIterEdge mkDetailEdge(System.Int32 row)
        {
            return rssel.RSIterEdge.createDetail(row);
        }

        /// <summary>
        /// Header bands take a beforeRow and footer bands an afterRow; both are passed through
        /// unchanged.
        /// </summary>
        public static rssel.RSIterEdge mkHeaderEdge(System.Int32 beforeRow)
        {
            return rssel.RSIterEdge.createHeader(beforeRow);
        }

        public static rssel.RSIterEdge mkPageHeaderEdge(System.Int32 beforeRow)
        {
            return rssel.RSIterEdge.createPageHeader(beforeRow);
        }

        public static rssel.RSIterEdge mkFooterEdge(System.Int32 afterRow)
        {
            return rssel.RSIterEdge.createFooter(afterRow);
        }

        public static rssel.RSIterEdge mkPageFooterEdge(System.Int32 afterRow)
        {
            return rssel.RSIterEdge.createPageFooter(afterRow);
        }

        /// <summary>
        /// Shortcut for mkGridEdge with a detail row edge. For example, (0, 2, 5) means column 2,
        /// detail row 5, of the grid at position 0 of the content.
        /// </summary>
        public static rssel.RSContentEdge mkGridDetailEdge(System.Int32 contentPos, System.Int32 col, System.Int32 row)
        {
            return mkGridEdge(contentPos, col, mkDetailEdge(row));
        }

        public static rssel.RSContentEdge mkGridHeaderEdge(System.Int32 contentPos, System.Int32 col, System.Int32 beforeRow)
        {
            return mkGridEdge(contentPos, col, mkHeaderEdge(beforeRow));
        }

        public static rssel.RSContentEdge mkGridPageHeaderEdge(System.Int32 contentPos, System.Int32 col, System.Int32 beforeRow)
        {
            return mkGridEdge(contentPos, col, mkPageHeaderEdge(beforeRow));
        }

        public static rssel.RSContentEdge mkGridFooterEdge(System.Int32 contentPos, System.Int32 col, System.Int32 afterRow)
        {
            return mkGridEdge(contentPos, col, mkFooterEdge(afterRow));
        }

        public static rssel.RSContentEdge mkGridPageFooterEdge(System.Int32 contentPos, System.Int32 col, System.Int32 afterRow)
        {
            return mkGridEdge(contentPos, col, mkPageFooterEdge(afterRow));
        }

        /// <summary>
        /// Overload without contentPos, for a grid edge that is not yet placed in a content path.
        /// </summary>
        public static rssel.RSGridEdge mkGridEdge(System.Int32 col, rssel.RSIterEdge row)
        {
            return rssel.RSGridEdge.create(col, row);
        }

        public static rssel.RSGridEdge mkDetailEdge(System.Int32 col, System.Int32 row)
        {
            return rssel.RSGridEdge.create(col, mkDetailEdge(row));
        }

        public static rssel.RSGridEdge mkHeaderEdge(System.Int32 col, System.Int32 beforeRow)
        {
            return rssel.RSGridEdge.create(col, mkHeaderEdge(beforeRow));
        }

        public static rssel.RSGridEdge mkPageHeaderEdge(System.Int32 col, System.Int32 beforeRow)
        {
            return rssel.RSGridEdge.create(col, mkPageHeaderEdge(beforeRow));
        }

        public static rssel.RSGridEdge mkFooterEdge(System.Int32 col, System.Int32 afterRow)
        {
            return rssel.RSGridEdge.create(col, mkFooterEdge(afterRow));
        }

        public static rssel.RSGridEdge mkPageFooterEdge(System.Int32 col, System.Int32 afterRow)
        {
            return rssel.RSGridEdge.create(col, mkPageFooterEdge(afterRow));
        }

		/// <summary>
		/// Each call adds one edge to the path; the pointer returned by setPtr is the result, so
		/// callers must keep the returned value.
		/// </summary>
		public static rssel.RSReportContPtr addEdge(rssel.RSReportContPtr repContPtr, rssel.RSContentEdge edge)
		{
            // Pridani hrany uvnitr cesty, tak jak je, tedy s Report
            rssel.RSContentPtr ptr = repContPtr.getPtr().add(edge);
            return repContPtr.setPtr(ptr);
		}
	}
}
