/*
 * Edits and relates the edge paths of report pointers. The edit helpers rebuild an RSReportContPtr
 * with a changed path through setPtr. The other methods read a path as edges from the outer
 * content inward. Pointer A lies inside B when both are in the same area and B's path is a prefix
 * of A's path. The edge at index B.size() of A's path then shows which element of B's content A
 * descends into. Its getPos is checked against element positions for containment, ordering, lookup
 * and replacement.
 */
using genrap.manip.impl.err;
using genrap.reportschema.selAndPtrs;

namespace genrap.manip.impl.helpers
{
    public class ContextHelper {

        //-----------------------------------------------------   
        // RSContentPtr

        // ---------------------------------------------------------

        static public RSReportContPtr addEdge(RSReportContPtr repPtr, RSContentEdge edge) {
            // Each edit returns the pointer that setPtr builds from the result of the path
            // operation; indexes mean what RSContentPtr gives them.
            return repPtr.setPtr(repPtr.getPtr().add(edge));
        }

        static public RSReportContPtr rmEdge(RSReportContPtr context, int i) {
            return context.setPtr(context.getPtr().remove(i));
        }

        static public RSReportContPtr putEdge(RSReportContPtr repPtr, int i, RSContentEdge edge) {
            return repPtr.setPtr(repPtr.getPtr().put(i, edge));
        }

        static public RSReportContPtr insertEdge(RSReportContPtr repPtr, int i, RSContentEdge edge) {
            return repPtr.setPtr(repPtr.getPtr().insert(i, edge));
        }

        static public RSReportContPtr concatEdges(RSReportContPtr repPtr, RSContentPtr edges) {
            return repPtr.setPtr(repPtr.getPtr().concat(edges));
        }

        // ---------------------------------------------------------

        static public bool isInsideOrEqal(RSContentElemPtr a, RSContentElemPtr b) {
            // True when a is element b itself or lies within b. With equal paths the positions
            // must match. Otherwise the first extra edge of a's path must enter b's position, and
            // a's own position is ignored. Example: b is at 3 in path P. Then a in P+[edge at 3,
            // …] gives true, and a in P+[edge at 4] gives false.
            RSReportContPtr aC = a.getContent();
            RSReportContPtr bC = b.getContent();

            if (!aC.getKind().eq(bC.getKind())) {
                return false;
            }

            RSContentPtr x = aC.getPtr();
            RSContentPtr y = bC.getPtr();

            if (!isInside(x, y)) {
                return false;
            } else if (ContextComparator.isSame(x, y)) {
                return (a.getPos() == b.getPos());
            } else {
                RSContentEdge edge = x.get(y.size());
                if (edge.getPos() == b.getPos()) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// This is the strict version for a content pointer. The content that holds b is not inside
        /// b, so equal paths give false.
        /// </summary>
        static private bool isInside(RSReportContPtr a, RSContentElemPtr b) {
            if (!isInside(a, b.getContent())) {
                return false;
            } else if (ContextComparator.isSame(a, b.getContent())) {
                return false;
            } else {
                RSContentPtr x = a.getPtr();
                RSContentPtr y = b.getContent().getPtr();
                RSContentEdge edge = x.get(y.size());
                if (edge.getPos() == b.getPos()) {
                    return true;
                } else {
                    return false;
                }
            }
        }

        /// <summary>
        /// b and c must share one content. a's location is its own position when it sits in that
        /// content. Otherwise it is the position of the edge through which a's path leaves that
        /// content.
        /// </summary>
        static public bool isBetween(RSContentElemPtr a, RSContentElemPtr b, RSContentElemPtr c) {
            if (!ContextComparator.isSame(b.getContent(), c.getContent())) {
                return false;
            } else if (!isInside(a.getContent(), b.getContent())) {
                return false;
            } else if (ContextComparator.isSame(a.getContent(), b.getContent())) {
                return isBetween(a.getPos(), b.getPos(), c.getPos());
            } else {
                int aPos = a.getContent().getPtr().get(b.getContent().getPtr().size()).getPos();
                return isBetween(aPos, b.getPos(), c.getPos());
            }
        }

        /// <summary>
        /// A pointer equal to b's content has no element position there, so it is never between.
        /// </summary>
        static public bool isBetween(RSReportContPtr a, RSContentElemPtr b, RSContentElemPtr c) {
            if (!ContextComparator.isSame(b.getContent(), c.getContent())) {
                return false;
            } else if (!isInside(a, b.getContent())) {
                return false;
            } else if (ContextComparator.isSame(a, b.getContent())) {
                return false;
            } else {
                int aPos = a.getPtr().get(b.getContent().getPtr().size()).getPos();
                return isBetween(aPos, b.getPos(), c.getPos());
            }
        }

        /// <summary>
        /// Both bounds are exclusive. With b=2 and c=5, only 3 and 4 qualify, and b &gt;= c always
        /// gives false.
        /// </summary>
        static private bool isBetween(int a, int b, int c) {
            return (a > b && a < c);
        }

        // ---------------------------------------------------------

        static private bool isInside(RSReportContPtr a, RSReportContPtr b) {
            // Different areas such as header and main content never nest, whatever their paths
            // are.
            if (!a.getKind().eq(b.getKind())) {
                return false;
            }
            return isInside(a.getPtr(), b.getPtr());
        }

        /// <summary>
        /// This is a prefix test. An empty b is a prefix of every path, and a path is a prefix of
        /// itself.
        /// </summary>
        static private bool isInside(RSContentPtr a, RSContentPtr b) {
            if (a.size() < b.size()) {
                return false;
            } else {
                for (int i = 0; i < b.size(); i++) {
                    if (!ContextComparator.isSame(a.get(i), b.get(i))) {
                        return false;
                    }
                }
                return true;
            }
        }

        // ---------------------------------------------------------

        static public RSContentEdge tryGetEdge(RSReportContPtr ptr, RSContentElemPtr elemPtr) {
            // Returns the edge through which ptr enters element elemPtr, or null when ptr is not
            // inside it. That includes the case where ptr is the content that holds elemPtr.
            if (!isInside(ptr, elemPtr)) {
                return null;
            } else {
                return ptr.getPtr().get(elemPtr.getContent().getPtr().size());
            }
        }

        /// <summary>
        /// Replaces the edge that enters the outer element with ce and keeps the deeper edges. A
        /// pointer that is not inside raises wrongData.
        /// </summary>
        static public RSReportContPtr setElemEdge(RSReportContPtr insideElemPtr, RSContentElemPtr outsideElemPtr,
                RSContentEdge ce) {
            if (!isInside(insideElemPtr, outsideElemPtr)) {
                throw ManipErrors.wrongData();
            }

            int size = outsideElemPtr.getContent().getPtr().size();
            return putEdge(insideElemPtr, size, ce);
        }

        /// <summary>
        /// Gives null for different areas, for paths that do not extend outsidePtr, and for equal
        /// paths, since no next edge exists then.
        /// </summary>
        static public RSContentEdge tryGetEdge(RSReportContPtr insidePtr, RSReportContPtr outsidePtr) {
            if (!insidePtr.getKind().eq(outsidePtr.getKind())) {
                return null;
            }
            return tryGetEdge(insidePtr.getPtr(), outsidePtr.getPtr());
        }

        static private RSContentEdge tryGetEdge(RSContentPtr insideElemPtr, RSContentPtr outsideElemPtr) {
            if (!isInside(insideElemPtr, outsideElemPtr)) {
                return null;
            } else if (ContextComparator.isSame(insideElemPtr, outsideElemPtr)) {
                return null;
            } else {
                return insideElemPtr.get(outsideElemPtr.size());
            }
        }

        //---------------------

        static public RSReportContPtr setElemEdge(RSReportContPtr insideElemPtr, RSReportContPtr outsideElemPtr,
                RSContentEdge ce) {
            // Different areas raise wrongData. The new pointer keeps the inner pointer's kind with
            // the edited path.
            ReportElemPtr contentType = insideElemPtr.getKind();
            if (!contentType.eq(outsideElemPtr.getKind())) {
                throw ManipErrors.wrongData();
            }

            RSContentPtr newRef = setElemEdge(insideElemPtr.getPtr(), outsideElemPtr.getPtr(), ce);
            return RSReportContPtr.create(contentType, newRef);
        }

        /// <summary>
        /// Requires a strictly longer path that has outsideElemPtr's path as a prefix. Only the
        /// edge at index outsideElemPtr.size() is replaced by put.
        /// </summary>
        static private RSContentPtr setElemEdge(RSContentPtr insideElemPtr, RSContentPtr outsideElemPtr, RSContentEdge ce) {
            if (!isInside(insideElemPtr, outsideElemPtr)) {
                throw ManipErrors.wrongData();
            }
            if (ContextComparator.isSame(insideElemPtr, outsideElemPtr)) {
                throw ManipErrors.wrongData();
            }

            int size = outsideElemPtr.size();
            return insideElemPtr.put(size, ce);
        }

        //-----------------------------------------------------   
    }
}
