/*
 * Moves a caret that sits inside a paragraph onto the side (left or right affinity) the caller
 * asks for, while keeping the same gap between characters or elements. Before-elem and after-elem
 * carets, and paragraph carets already on the requested side, are returned unchanged. Otherwise
 * the caret is moved across its gap. A left caret becomes the right side of the previous character
 * or element, and a right caret becomes the left side of the next one. Empty text elements are
 * skipped. When the scan runs off the start of the paragraph the result falls back to before-elem,
 * and when it runs off the end it falls back to paragraph end.
 */
using ocean.common;
using static genrap.geom.rdom.intf.RDOM;
using genrap.geom.common;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.document;
using genrap.geom.caret.locator;

namespace genrap.geom.caret.sel
{
    public class CaretNormalizator
    {
        private readonly ParNode node;
        private readonly bool left;
        private readonly RSReportContPtr contentPtr;
        private readonly int contentPos;
        /// <summary>
        /// Reads the content pointer from the node's grandparent and the content position from its
        /// parent, so the paragraph node must have both ancestors.
        /// </summary>
        public CaretNormalizator(ParNode node,bool left)
        {
            this.node=node;
            this.left=left;
            contentPtr=node.getParent().getParent().getPtr();
            contentPos=node.getParent().getContentPos();
        }
        /// <summary>
        /// The left flag is the requested side: true asks for a left-side caret. The result is a
        /// new pointer or the same elemPtr object.
        /// </summary>
        public static RSCaretElemPtr normalize(ParNode node,RSCaretElemPtr elemPtr,bool left)
        {
            CaretNormalizator that=new CaretNormalizator(node,left);
            RSCaretElemPtr res=that.doNormalize(elemPtr);
            return res;
        }

        private RSCaretElemPtr doNormalize(RSCaretElemPtr elemPtr)
        {
            CaretNormalizator that = this;
            if(elemPtr.isBeforeElem()) {
                return elemPtr;
            }
            else if(elemPtr.isAfterElem()) {
                return elemPtr;
            }
            else if(elemPtr.isPar()) {
                if(that.isLeft(elemPtr.asPar())!=left) {
                    return that.changeSide(elemPtr.asPar());
                }
                return elemPtr;
            }
            throw Err.errM(elemPtr);
        }
        /// <summary>
        /// The paragraph end counts as left, so asking for the right side maps it to the right side
        /// of the last non-empty element, or to before-elem if there is none.
        /// </summary>
        private RSCaretElemPtr changeSide(RSCaretParPtr ptr)
        {
            CaretNormalizator that = this;
            if(ptr.isParEnd()) {
                return that.mkRightBeforeParEnd();
            }
            else if(ptr.isInside()) {
                RSCaretElemPar rcep=ptr.asInside();
                int parPos=rcep.getParPos();
                RSParElemPtr pep=rcep.getParElemPtr();
                if(pep.isTextPos()) {
                    return that.changeSideText(parPos,pep.asTextPos().getCharPos());
                }
                else if(pep.isOther()) {
                    return that.changeSideOther(parPos);
                }
                throw Err.errM(pep);
            }
            throw Err.errM(ptr);
        }

        /// <summary>
        /// Swaps a non-text element's side by moving to its neighbour. Left takes the first
        /// left-side position from parPos+1 onward, and right takes the last right-side position
        /// from parPos-1 backward.
        /// </summary>
        private RSCaretElemPtr changeSideOther(int parPos)
        {
            CaretNormalizator that = this;
            if(left) {
                return that.firstLeft(parPos+1);
            }
            else {
                return that.lastRight(parPos-1);
            }
        }
        /// <summary>
        /// Scans backward from parPos, skipping empty text. A start of -1 runs no iterations and
        /// yields before-elem at once.
        /// </summary>
        private RSCaretElemPtr lastRight(int parPos)
        {
            CaretNormalizator that = this;
            for(int i=parPos;i>=0;i-=1) {
                RSCaretElemPtr a=that.tryFindRightLast(node.getElem(i));
                if(a!=null) {
                    return a;
                }
            }
            return CaretBuilder.mkBeforeElem();
        }

        /// <summary>
        /// Scans forward from parPos to the end of the paragraph, skipping empty text. If nothing
        /// is found it yields the paragraph end.
        /// </summary>
        private RSCaretElemPtr firstLeft(int parPos)
        {
            CaretNormalizator that = this;
            for(int i=parPos;i<node.size();i++) {
                RSCaretElemPtr a=that.tryFindLeftFirst(node.getElem(i));
                if(a!=null) {
                    return a;
                }
            }
            return CaretBuilder.mkParEnd();
        }
        
        /// <summary>
        /// Swaps side within a text run. Right of char k becomes left of char k+1, and left of char
        /// k becomes right of char k-1. For example, with length 3, right of char 2 has no k+1 and
        /// moves on to the next element, and left of char 0 moves back to the previous element.
        /// </summary>
        private RSCaretElemPtr changeSideText(int parPos,int charPos)
        {
            CaretNormalizator that = this;
            string text=node.getElem(parPos).tryGetText();
            Err.errN(text);
            int len=text.Length;
            if(left) {
                if(charPos+1<len) {
                    return CaretBuilder.mkParText(parPos,charPos+1,true);
                }
                else {
                    return that.firstLeft(parPos+1);
                }
            }
            else {
                if(charPos>0) {
                    return CaretBuilder.mkParText(parPos,charPos-1,false);
                }
                else {
                    return that.lastRight(parPos-1);
                }
            }
        }
        private RSCaretElemPtr mkRightBeforeParEnd()
        {
            CaretNormalizator that = this;
            int sz=node.size();
            RSCaretElemPtr res=that.lastRight(sz-1);
            return res;
        }
        /// <summary>
        /// Non-text kinds become a right-side pointer on the element. Text and nbsp become the
        /// right side of their last character. Empty text returns null so that the scan goes on,
        /// and an unknown kind throws.
        /// </summary>
        private RSCaretElemPtr tryFindRightLast(ParElemNode node)
        {
            RSParElemKind kind=node.getRS().getKind();
            if(kind.isBr() || kind.isExpr() || kind.isImage() || kind.isHTab() || kind.isAnchor() || kind.isBarcode()) {
                return CaretBuilder.mkParOther(node.getParPos(),false);
            }
            else if(kind.isNbsp() || kind.isText()) {
                int len=getTextLength(node);
                if(len==0) {
                    return null;
                }
                return CaretBuilder.mkParText(node.getParPos(),len-1,false);
            }
            throw GeomErr.errM(kind);
        }
        /// <summary>
        /// Mirror of tryFindRightLast: a left-side pointer on the element, or the left side of
        /// character 0. Empty text again yields null.
        /// </summary>
        private RSCaretElemPtr tryFindLeftFirst(ParElemNode node)
        {
            RSParElemKind kind=node.getRS().getKind();
            if(kind.isBr() || kind.isExpr() || kind.isImage() || kind.isHTab() || kind.isAnchor() || kind.isBarcode()) {
                return CaretBuilder.mkParOther(node.getParPos(),true);
            }
            else if(kind.isNbsp() || kind.isText()) {
                int len=getTextLength(node);
                if(len==0) {
                    return null;
                }
                return CaretBuilder.mkParText(node.getParPos(),0,true);
            }
            throw GeomErr.errM(kind);
        }
        /// <summary>
        /// Null text counts as length 0, so such an element is skipped by the scans.
        /// </summary>
        private static int getTextLength(ParElemNode node)
        {
            string text=node.tryGetText();
            return (text!=null ? text.Length : 0);
        }
        /// <summary>
        /// The paragraph end counts as left. Inside the paragraph, the side comes from the pointer,
        /// whether it is a non-text element or a text position.
        /// </summary>
        private bool isLeft(RSCaretParPtr ptr)
        {
            if(ptr.isParEnd()) {
                return true;
            }
            else if(ptr.isInside()) {
                RSCaretElemPar rcep=ptr.asInside();
                RSParElemPtr pep=rcep.getParElemPtr();
                if(pep.isOther()) {
                    return isLeft(pep.asOther());
                }
                else if(pep.isTextPos()) {
                    return isLeft(pep.asTextPos().getSide());
                }
                throw GeomErr.err();
            }
            throw Err.errM(ptr);
        }
        private static bool isLeft(Side side)
        {
            if(side.isLeft()) {
                return true;
            }
            else if(side.isRight()) {
                return false;
            }
            throw Err.errM(side);
        }

    }
}
