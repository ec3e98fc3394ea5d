/*
 * Gives a total order to two report carets by walking them from the outermost level inward, and
 * returns the result as less, greater or equal. cmpCaret first compares the shared part of the two
 * content paths edge by edge: cell coordinates for table edges, and band row, band kind and column
 * for grid edges. When one path is longer, the shorter caret's suffix is compared with the next
 * edge of the longer path. When both paths have the same length, the two suffixes are compared
 * down through element, paragraph, text and side positions. Every level returns -1, 0 or +1, and
 * any combination of variants it does not handle throws.
 */
using java.lang;
using ocean.common;
using genrap.geom.common;
using genrap.geom.intf.types;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.caret.ptr
{
    public class CaretCompare
    {
        /// <summary>
        /// The prefix kinds are checked first, and carets whose kinds differ are reported as equal.
        /// Within a kind, the first differing edge decides. For example, paths [2,5] and [2,7]
        /// compare as less at index 1, before either suffix is looked at.
        /// </summary>
        public static CaretCmpResult cmpCaret(RSCaret ptr1, RSCaret ptr2)
        {
            RSReportContPtr c1=ptr1.getPrefix();
            RSReportContPtr c2=ptr2.getPrefix();
            if(!c1.getKind().eq(c2.getKind())) {
                return CaretCmpResult.createEqual();
            }
            RSContentPtr p1=c1.getPtr();
            RSContentPtr p2=c2.getPtr();
            for(int i=0;i<p1.size() && i<p2.size();i++) {
                int cmp=cmpEdges(p1.get(i),p2.get(i));
                if(cmp!=0) {
                    return toResult(cmp);
                }
            }
            // Caret 1 stops one level above caret 2. Its suffix is therefore compared with edge
            // p1.size() of caret 2, which is the edge at the same depth as that suffix.
            if(p1.size()<p2.size()) {
                return toResult(cmpSuffixAndEdge(ptr1.getSufix(),p2.get(p1.size())));
            }
            else if(p1.size()>p2.size()) {
                // This is the mirror case: caret 2 is the shallower one, so its suffix is weighed
                // against caret 1's edge at depth p2.size().
                return toResult(cmpEdgeAndSuffix(p1.get(p2.size()),ptr2.getSufix()));
            }
            return toResult(cmpSuffices(ptr1.getSufix(),ptr2.getSufix()));
        }
        /// <summary>
        /// Content position decides first, and the table or grid cell coordinates only break a tie.
        /// </summary>
        public static int cmpEdges(RSContentEdge edge1,RSContentEdge edge2)
        {
            int a=cmpInt(edge1.getPos(),edge2.getPos());
            return a!=0 ? a :
                cmpElemEdges(edge1.getElemEdge(),edge2.getElemEdge());
        }
        /// <summary>
        /// Both edges must be the same variant. A table edge set against a grid edge throws instead
        /// of being ordered.
        /// </summary>
        private static int cmpElemEdges(RSContentElemEdge edge1,RSContentElemEdge edge2)
        {
            if(edge1.isTable() && edge2.isTable()) {
                return cmpTableEdges(edge1.asTable(),edge2.asTable());
            }
            else if(edge1.isGrid() && edge2.isGrid()) {
                return cmpGridEdges(edge1.asGrid(),edge2.asGrid());
            }
            throw Err.errM(edge1);
        }
        
        private static int cmpGridEdges(RSGridEdge edge1,RSGridEdge edge2)
        {
            int a=cmpGridRow(edge1.getRow(),edge2.getRow());
            return a!=0 ? a :
                cmpInt(edge1.getCol(),edge2.getCol());
        }
        /// <summary>
        /// The band row number is compared first. The band kind, turned into an int by
        /// GridRowHelper, only breaks a tie between rows with the same number.
        /// </summary>
        private static int cmpGridRow(RSIterEdge edge1,RSIterEdge edge2)
        {
            int a=cmpInt(getRow(edge1),getRow(edge2));
            return a!=0 ? a :
                cmpInt(getKind(edge1),getKind(edge2));
        }
        private static int getKind(RSIterEdge edge)
        {
            int a=GridRowHelper.asInt(edge);
            return a;
        }
        /// <summary>
        /// Reads the row number from whichever band variant the edge holds (detail, footer, header,
        /// page footer or page header). Any other variant throws.
        /// </summary>
        private static int getRow(RSIterEdge edge)
        {
            if(edge.isDetail()) {
                return edge.asDetail();
            }
            if(edge.isFooter()) {
                return edge.asFooter();
            }
            if(edge.isHeader()) {
                return edge.asHeader();
            }
            if(edge.isPageFooter()) {
                return edge.asPageFooter();
            }
            if(edge.isPageHeader()) {
                return edge.asPageHeader();
            }
            throw GeomErr.err();
        }
        
        private static int cmpTableEdges(RSTableEdge edge1,RSTableEdge edge2)
        {
            int a=cmpInt(edge1.getRow(),edge2.getRow());
            return a!=0 ? a :
                cmpInt(edge1.getCol(),edge2.getCol());
        }
        /// <summary>
        /// Returns only -1, 0 or +1 rather than x-y, so callers can negate the result and never
        /// depend on a subtraction that could overflow.
        /// </summary>
        private static int cmpInt(int x,int y)
        {
            int a=x<y ? -1 : x>y ? +1 : 0;
            return a;
        }
        /// <summary>
        /// Orders a caret that ends at this level against a deeper path that continues through the
        /// given edge. An empty-content suffix sorts first. An inside suffix at a different
        /// position is ordered by position. At the same position, after-elem sorts after the deeper
        /// path and before-elem sorts before it. A paragraph pointer at that position throws.
        /// </summary>
        private static int cmpSuffixAndEdge(RSCaretPtr suffix,RSContentEdge edge)
        {
            if(suffix.isEmptyContent()) {
                return -1;
            }
            else if(suffix.isInside()) {
                RSCaretInsidePtr ptr=suffix.asInside();
                int lev1=cmpInt(ptr.getPos(),edge.getPos());
                if(lev1==0) {
                    RSCaretElemPtr ep=ptr.getElemPtr();
                    if(ep.isAfterElem()) {
                        return +1;
                    }
                    else if(ep.isBeforeElem()) {
                        return -1;
                    }
                    else if(ep.isPar()) {
                        throw GeomErr.err();
                    }
                    throw GeomErr.err();
                }
                else {
                    return lev1;
                }
            }
            throw Err.errM(suffix);
        }
        private static int cmpEdgeAndSuffix(RSContentEdge edge,RSCaretPtr suffix)
        {
            // The negation keeps the order antisymmetric. With the arguments swapped,
            // edge-vs-suffix is the reverse of suffix-vs-edge.
            int a=-cmpSuffixAndEdge(suffix,edge);
            return a;
        }
        /// <summary>
        /// Empty-content suffixes sort before inside suffixes. Between two empty-content suffixes,
        /// the one whose flag is true sorts first, so (true, false) gives -1, and equal flags give
        /// 0.
        /// </summary>
        private static int cmpSuffices(RSCaretPtr ptr1,RSCaretPtr ptr2)
        {
            if(ptr1.isEmptyContent()) {
                if(ptr2.isEmptyContent()) {
                    return ptr1.asEmptyContent()!=ptr2.asEmptyContent() ?
                        ptr1.asEmptyContent() ? -1 : +1 : 0;
                }
                else if(ptr2.isInside()) {
                    return -1;
                }
                throw Err.errM(ptr2);
            }
            else if(ptr1.isInside()) {
                if(ptr2.isEmptyContent()) {
                    return +1;
                }
                else if(ptr2.isInside()) {
                    return cmpInsideContentPtrs(ptr1.asInside(),ptr2.asInside());
                }
                throw Err.errM(ptr2);
            }
            throw Err.errM(ptr1);
        }
        private static int cmpInsideContentPtrs(RSCaretInsidePtr ptr1,RSCaretInsidePtr ptr2)
        {
            int lev1=cmpInt(ptr1.getPos(),ptr2.getPos());
            return lev1!=0 ? lev1 :
                cmpElemPtrs(ptr1.getElemPtr(),ptr2.getElemPtr());
        }
        /// <summary>
        /// Inside an element, the order is before-elem, then any paragraph pointer, then
        /// after-elem. Only two paragraph pointers are compared further.
        /// </summary>
        private static int cmpElemPtrs(RSCaretElemPtr ptr1,RSCaretElemPtr ptr2)
        {
            if(ptr1.isBeforeElem()) {
                if(ptr2.isBeforeElem()) {
                    return 0;
                }
                else if(ptr2.isAfterElem() || ptr2.isPar()) {
                    return -1;
                }
                throw Err.errM(ptr2);
            }
            else if(ptr1.isAfterElem()) {
                if(ptr2.isBeforeElem()) {
                    return +1;
                }
                else if(ptr2.isAfterElem()) {
                    return 0;
                }
                else if(ptr2.isPar()) {
                    return +1;
                }
                throw Err.errM(ptr2);
            }
            else if(ptr1.isPar()) {
                if(ptr2.isBeforeElem()) {
                    return +1;
                }
                else if(ptr2.isAfterElem()) {
                    return -1;
                }
                else if(ptr2.isPar()) {
                    return cmpParPtrs(ptr1.asPar(),ptr2.asPar());
                }
                throw Err.errM(ptr2);
            }
            throw Err.errM(ptr1);
        }
        /// <summary>
        /// A position inside the paragraph always sorts before the paragraph end. Two inside
        /// positions are ordered by element index and then by the pointer within the element.
        /// </summary>
        private static int cmpParPtrs(RSCaretParPtr ptr1,RSCaretParPtr ptr2)
        {
            if(ptr1.isParEnd()) {
                if(ptr2.isParEnd()) {
                    return 0;
                }
                else if(ptr2.isInside()) {
                    return +1;
                }
                throw Err.errM(ptr2);
            }
            else if(ptr1.isInside()) {
                if(ptr2.isParEnd()) {
                    return -1;
                }
                else if(ptr2.isInside()) {
                    return cmpInsideParPtrs(ptr1.asInside(),ptr2.asInside());
                }
                throw Err.errM(ptr2);
            }
           throw Err.errM(ptr1);
        }

        private static int cmpInsideParPtrs(RSCaretElemPar par1,RSCaretElemPar par2)
        {
            int lev1=cmpInt(par1.getParPos(),par2.getParPos());
            return lev1!=0 ? lev1 :
                cmpParElemPtrs(par1.getParElemPtr(),par2.getParElemPtr());
        }
        /// <summary>
        /// Within one paragraph element: two non-text pointers are ordered by side, and two text
        /// pointers by character and then side. In a mixed pair, the non-text pointer's side alone
        /// decides: left sorts before the text pointer and right sorts after it.
        /// </summary>
        private static int cmpParElemPtrs(RSParElemPtr ptr1,RSParElemPtr ptr2)
        {
            if(ptr1.isOther() && ptr2.isOther()) {
                return cmpSides(ptr1.asOther(), ptr2.asOther());
            }
            else if(ptr1.isTextPos() && ptr2.isTextPos()) {
                return cmpTextPos(ptr1.asTextPos(),ptr2.asTextPos());
            }
            else if(ptr1.isOther() && ptr2.isTextPos()) {
                int a=cmpSide(ptr1.asOther());
                return a;
            }
            else if(ptr1.isTextPos() && ptr2.isOther()) {
                int a=-cmpSide(ptr2.asOther());
                return a;
            }
            throw GeomErr.err();
        }
        
        private static int cmpSides(Side side1,Side side2)
        {
            int a=cmpInt(asInt(side1), asInt(side2));
            return a;
        }
        
        /// <summary>
        /// Maps left to 0 and right to 1, so that a left-side caret sorts before a right-side caret
        /// at the same spot.
        /// </summary>
        private static int asInt(Side side)
        {
            if(side.isLeft()) {
                return 0;
            }
            else if(side.isRight()) {
                return +1;
            }
            throw Err.errM(side);
        }

        /// <summary>
        /// Gives the sign of a non-text pointer's side measured against a text pointer at the same
        /// element index.
        /// </summary>
        private static int cmpSide(Side side)
        {
            if(side.isLeft()) {
                return -1;
            }
            else if(side.isRight()) {
                return +1;
            }
            throw Err.errM(side);
        }
        
        /// <summary>
        /// Character index comes first. At the same character, left sorts before right.
        /// </summary>
        private static int cmpTextPos(RSParTextPtr ptr1,RSParTextPtr ptr2)
        {
            int lev1=cmpInt(ptr1.getCharPos(),ptr2.getCharPos());
            return lev1!=0 ? lev1 :
                cmpSides(ptr1.getSide(),ptr2.getSide());
        }
        private static CaretCmpResult toResult(int cmp)
        {
            CaretCmpResult a=cmp<0 ? CaretCmpResult.createLess() :
                cmp>0 ? CaretCmpResult.createGreater() :
                CaretCmpResult.createEqual();
            return a;
        }
    }
}
