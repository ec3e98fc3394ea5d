/*
 * Declares a read-only node tree for a report. EVReport gives the properties, the body content and
 * the headers, and EVHeadersNode gives the space plus first, last and normal header-footer pairs.
 * Each pair and each table cell lead back to EVContentNode. Content, tables and rows expose their
 * children only through parameterless tryGetNext methods, never by index. A content element is
 * tested with isPar, isTable or isPageBr before calling asPar or asTable.
 */
using com.ms.vjsharp.cor;
using genrap.geom.converter.evdom.types;

namespace genrap.geom.converter.evdom.intf
{
    [JavaInterface]
    public interface EVDOM
    {
        [JavaInterface]
        [JavaFlags(1545)]
        public interface EVReport
        {
            ReportProperties getProperties();

            EVDOM.EVContentNode getContent();

            EVDOM.EVHeadersNode getHeaders();
        }

        [JavaInterface]
        [JavaFlags(1545)]
        public interface EVHeadersNode
        {
            HeadersSpace getSpace();

            EVDOM.EVHeaderFooterNode tryGetFirst();

            EVDOM.EVHeaderFooterNode tryGetLast();

            EVDOM.EVHeaderFooterNode getNormal();
        }

        [JavaInterface]
        [JavaFlags(1545)]
        public interface EVHeaderFooterNode
        {
            EVDOM.EVContentNode getHeader();

            EVDOM.EVContentNode getFooter();
        }

        [JavaInterface]
        [JavaFlags(1545)]
        public interface EVContentNode
        {
            EVDOM.EVContentElemNode tryGetNext();

            bool isEmpty();
        }

        [JavaInterface]
        [JavaFlags(1545)]
        public interface EVContentElemNode
        {
            bool isPar();

            bool isTable();

            /// <summary>
            /// A page break has no matching as-method, so isPageBr is all a caller can learn about
            /// it.
            /// </summary>
            bool isPageBr();

            EVPar asPar();

            EVDOM.EVTableNode asTable();
        }

        [JavaInterface]
        [JavaFlags(1545)]
        public interface EVTableNode
        {
            TableStyle getStyle();

            EVDOM.EVTableRowNode tryGetNextRow();
        }

        [JavaInterface]
        [JavaFlags(1545)]
        public interface EVTableRowNode
        {
            TableRowStyle getStyle();

            EVDOM.EVTableCellNode tryGetNextCell();

            void reset();

            int getCellCount();
        }

        [JavaInterface]
        [JavaFlags(1545)]
        public interface EVTableCellNode
        {
            TableCellStyle getStyle();

            bool isCovered();

            EVDOM.EVContentNode getContent();
        }
    }
}
