/*
 * Decides the structural equality of report pointers. Two RSReportContPtr values are equal when
 * their area matches (main content, or the header or footer of the same page kind) and their edge
 * paths match. Paths are compared edge by edge, each edge by position and then by its element
 * edge. Grid edges compare the column and the iteration position of the row, and table edges defer
 * to eq. Unknown variants throw instead of returning false.
 */
using genrap.manip.impl.err;
using genrap.reportschema.selAndPtrs;
using ocean.common;

namespace genrap.manip.impl.helpers
{
    public class ContextComparator {

        //-----------------------------------------------------   

        static public bool isSame(RSReportContPtr ptr1, RSReportContPtr ptr2) {
            // Both the area and the edge path inside it must match.
            return (isSame(ptr1.getKind(), ptr2.getKind())) && (isSame(ptr1.getPtr(), ptr2.getPtr()));
        }

        /// <summary>
        /// A header and a footer are different areas, and so is either one compared with main
        /// content. Two headers or two footers still need the same page kind.
        /// </summary>
        private static bool isSame(ReportElemPtr kind1, ReportElemPtr kind2) {
            if (kind1.isMainContent()) {
                if (kind2.isMainContent()) {
                    return true;
                } else {
                    return false;
                }
            } else if (kind1.isFooter()) {
                HeadersPtr footer1 = kind1.asFooter();
                if (kind2.isFooter()) {
                    HeadersPtr footer2 = kind2.asFooter();
                    return isSame(footer1, footer2);
                } else if (kind2.isHeader()) {
                    return false;
                } else if (kind2.isMainContent()) {
                    return false;
                } else {
                    throw Err.errM(kind2);
                }
            } else if (kind1.isHeader()) {
                HeadersPtr header1 = kind1.asHeader();
                if (kind2.isMainContent()) {
                    return false;
                } else if (kind2.isFooter()) {
                    return false;
                } else if (kind2.isHeader()) {
                    HeadersPtr header2 = kind2.asHeader();
                    return isSame(header1, header2);
                } else {
                    throw Err.errM(kind2);
                }
            } else {
                throw Err.errM(kind1);
            }
        }

        private static bool isSame(HeadersPtr footer1, HeadersPtr footer2) {
            if (footer1.isNormal()) {
                return footer2.isNormal();
            } else if (footer1.isFirstPage()) {
                return footer2.isFirstPage();
            } else if (footer1.isLastPage()) {
                return footer2.isLastPage();
            } else {
                throw Err.errM(footer1);
            }
        }

        static public bool isSame(RSContentPtr context1, RSContentPtr context2) {
            // Paths of different length never match. Otherwise edge i must match edge i for every
            // i, so two empty paths are the same.
            if (context1.size() != context2.size()) {
                return false;
            } else {
                int size = context1.size();
                for (int i = 0; i < size; i++) {
                    if (!isSame(context1.get(i), context2.get(i))) {
                        return false;
                    }
                }
                return true;
            }
        }

        //---------------------

        static public bool isSame(RSContentEdge edge1, RSContentEdge edge2) {
            // Positions are compared first, so the element edges are only examined when the
            // positions are equal.
            if (edge1.getPos() != edge2.getPos()) {
                return false;
            }
            return isSame(edge1.getElemEdge(), edge2.getElemEdge());
        }

        static private bool isSame(RSContentElemEdge elemEdge1, RSContentElemEdge elemEdge2) {
            // A grid edge never equals a table edge. A grid edge paired with something that is
            // neither a grid nor a table raises inconsistentSchema. A table edge is decided by eq,
            // whatever the second edge is.
            if (elemEdge1.isGrid()) {
                if (elemEdge2.isTable()) {
                    return false;
                } else if (elemEdge2.isGrid()) {
                    return isSame(elemEdge1.asGrid(), elemEdge2.asGrid());
                } else {
                    throw ManipErrors.inconsistentSchema();
                }
            } else if (elemEdge1.isTable()) {
                return elemEdge1.eq(elemEdge2);
            } else {
                throw ManipErrors.inconsistentSchema();
            }
        }

        static private bool isSame(RSIterEdge edge1, RSIterEdge edge2) {
            // Rows are compared by the iteration position that PosHelper derives, not by the edge
            // objects themselves.
            return (PosHelper.getIterPos(edge1) == PosHelper.getIterPos(edge2));
        }

        /// <summary>
        /// Grid cells match when both the column and the row position match.
        /// </summary>
        static private bool isSame(RSGridEdge edge1, RSGridEdge edge2) {
            if (edge1.getCol() != edge2.getCol()) {
                return false;
            }
            return isSame(edge1.getRow(), edge2.getRow());
        }

        static public bool isSame(RSContentElemPtr elemPtr1, RSContentElemPtr elemPtr2) {
            // Element pointers match when they have the same containing content and the same
            // element position.
            return isSame(elemPtr1.getContent(), elemPtr2.getContent()) && elemPtr1.getPos() == elemPtr2.getPos();
        }

        //-----------------------------------------------------   

    }
}
