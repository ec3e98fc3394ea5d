/*
 * Builds carets that point into report paragraphs and interprets them for searching. A caret is
 * assembled from the inside out: a paragraph element pointer is combined with the paragraph's
 * position in its content and with the pointer of the content that holds it. Parallel overloads do
 * this for ParElemNodeS chains and for RDOM nodes. Right-side pointers are rewritten as the
 * equivalent left-side pointer before a caret is classified, so a position written either way maps
 * to one ParCaretKind. tryAsText and tryGetText decide which element kinds count as text, and
 * carets are ordered through CaretCompare.
 */
using com.ms.vjsharp.lang;
using ocean.common;
using genrap.geom.common;
using genrap.geom.caret.ptr;
using genrap.geom.rdom.intf;
using RDOM = genrap.geom.rdom.intf.RDOM;
using genrap.reportschema.selAndPtrs;
using genrap.reportschema.document;
using genrap.geom.intf.types;
using genrap.geom.search.types;

namespace genrap.geom.search
{
    public class ParCaretHelper
    {
        /// <summary>
        /// Text pointer at charPos inside the element; the true argument, as in getLeftSidePtr,
        /// selects the left side.
        /// </summary>
        public static RSCaret mkTextCaret(ParElemNodeS penode, int charPos)
        {
            RSCaretElemPtr ptr = CaretBuilder.mkParText(penode.getParPos(), charPos, true);
            return mkCaret(penode, ptr);
        }

        public static RSCaret mkCaret(ParElemNodeS penode, RSCaretElemPtr ptr)
        {
            return mkCaret(penode.getParent(), ptr);
        }

        /// <summary>
        /// Climbs two levels: the paragraph's parent is its content element, whose index becomes
        /// the caret's content position, and whose own parent supplies the content pointer used as
        /// the caret prefix.
        /// </summary>
        public static RSCaret mkCaret(ParNodeS pnode, RSCaretElemPtr ptr)
        {
            ContentElemNodeS coenode = pnode.getParent();
            RSCaret caret = CaretBuilder.mkCaret(
                coenode.getParent().getPtr(),
                coenode.getContentPos(),
                ptr
            );
            return caret;
        }

        /// <summary>
        /// Same as the ParElemNodeS overloads above, but walking RDOM nodes.
        /// </summary>
        public static RSCaret mkTextCaret(RDOM.ParElemNode penode, int charPos)
        {
            RSCaretElemPtr ptr = CaretBuilder.mkParText(penode.getParPos(), charPos, true);
            return mkCaret(penode, ptr);
        }

        public static RSCaret mkCaret(RDOM.ParElemNode penode, RSCaretElemPtr ptr)
        {
            return mkCaret(penode.getParent(), ptr);
        }

        public static RSCaret mkCaret(RDOM.ParNode pnode, RSCaretElemPtr ptr)
        {
            RDOM.ContentElemNode coenode = pnode.getParent();
            RSCaret caret = CaretBuilder.mkCaret(
                coenode.getParent().getPtr(),
                coenode.getContentPos(),
                ptr
            );
            return caret;
        }

        /// <summary>
        /// Finds the first caret position after penode within the same paragraph. Empty text
        /// elements are skipped. Any kind that tryAsText does not treat as text, expressions
        /// included, gives a left-side Other pointer, and non-empty text gives char 0. With no such
        /// element left, the paragraph end is used. Example: elements [penode, "", image] give
        /// Other at index 2.
        /// </summary>
        public static RSCaret findCaretAftParElemNode(RDOM.ParElemNode penode)
        {
            RDOM.ParNode pnode = penode.getParent();
            for (int pos = penode.getParPos() + 1; pos < pnode.size(); ++pos)
            {
                RDOM.ParElemNode penodeAft = pnode.getElem(pos);
                RSParElemKind kind = penodeAft.getRS().getKind();
                string text = tryAsText(kind);
                if (text == null)
                {
                    return mkCaret(pnode, CaretBuilder.mkParOther(pos, true));
                }
                if (StringImpl.length(text) > 0)
                {
                    return mkCaret(pnode, CaretBuilder.mkParText(pos, 0, true));
                }
            }
            return mkCaret(pnode, CaretBuilder.mkParEnd());
        }

        /// <summary>
        /// Paragraph end and left-side pointers come back unchanged; a pointer that is neither end
        /// nor inside throws.
        /// </summary>
        public static RSCaretParPtr convSideToLeft(RDOM.ParNode node, RSCaretParPtr ptr)
        {
            if (ptr.isParEnd())
            {
                return ptr; // nothing to modify
            }
            if (ptr.isInside())
            {
                RSCaretParPtr modifPtr = tryConvSideToLeft(node, ptr.asInside());
                if (modifPtr != null)
                {
                    return modifPtr;
                }
                return ptr;
            }
            throw Err.errM(ptr);
        }

        /// <summary>
        /// Returns null when the pointer is already on the left side. A right-side Other pointer
        /// means just after element parPos, which is the left side of element parPos + 1.
        /// </summary>
        private static RSCaretParPtr tryConvSideToLeft(RDOM.ParNode node, RSCaretElemPar par)
        {
            int parPos = par.getParPos();
            RSParElemPtr pptr = par.getParElemPtr();
            if (pptr.isTextPos())
            {
                return tryConvTextPtrSideToLeft(node, parPos, pptr.asTextPos());
            }
            if (pptr.isOther())
            {
                Side side = pptr.asOther();
                if (side.isLeft())
                {
                    return null; // nothing to modify
                }
                if (side.isRight())
                {
                    return getLeftSidePtr(node, parPos + 1);
                }
                throw Err.errM(side);
            }
            throw Err.errM(pptr);
        }

        /// <summary>
        /// Example: right of char 1 in "abc" gives newPos 2 &lt; 3, so left of char 2; right of
        /// char 2 gives newPos 3, which is not below the length, so the caret moves to the next
        /// element or to the end. A null text counts as length 0 and also moves on.
        /// </summary>
        private static RSCaretParPtr tryConvTextPtrSideToLeft(RDOM.ParNode node, int parPos, RSParTextPtr textPtr)
        {
            Side side = textPtr.getSide();
            if (side.isLeft())
            {
                return null; // nothing to modify
            }
            if (!side.isRight())
            {
                throw Err.errM(side);
            }
            string text = tryGetText(node.getElem(parPos));
            int txtPosLen = (text != null ? StringImpl.length(text) : 0);
            int newPos = textPtr.getCharPos() + 1;
            if (newPos < txtPosLen)
            {
                return CaretBuilder.mkCaretPtr(parPos, newPos, true);
            }
            return getLeftSidePtr(node, parPos + 1);
        }

        /// <summary>
        /// parPos equal to size means past the last element, so the paragraph end is returned.
        /// Unlike findCaretAftParElemNode, an empty text element is not skipped here.
        /// </summary>
        private static RSCaretParPtr getLeftSidePtr(RDOM.ParNode node, int parPos)
        {
            if (parPos == node.size())
            {
                return CaretBuilder.mkCaretEnd();
            }
            RDOM.ParElemNode penode = node.getElem(parPos);
            RSParElemKind kind = penode.getRS().getKind();
            string text = tryAsText(kind);
            if (text == null)
            {
                return CaretBuilder.mkCaretPtrOther(parPos, true);
            }
            return CaretBuilder.mkCaretPtr(parPos, 0, true);
        }

        /// <summary>
        /// The begin is chosen as in findCaretAftParElemNode but scanning from element 0; the loop
        /// stops at the first usable element. With no elements, or only empty text, the begin
        /// equals the end.
        /// </summary>
        public static CaretPos mkParRange(RDOM.ParNode node)
        {
            RSCaret caretEnd = mkCaret(node, CaretBuilder.mkParEnd());
            RSCaret caretBeg = null;
            for (int parPos = 0; caretBeg == null && parPos < node.size(); ++parPos)
            {
                RDOM.ParElemNode penode = node.getElem(parPos);
                RSParElemKind kind = penode.getRS().getKind();
                string text = tryAsText(kind);
                if (text == null)
                {
                    caretBeg = mkCaret(node, CaretBuilder.mkParOther(parPos, true));
                }
                else
                {
                    int textLen = StringImpl.length(text);
                    if (textLen > 0)
                    {
                        caretBeg = mkCaret(node, CaretBuilder.mkParText(parPos, 0, true));
                    }
                }
            }
            if (caretBeg == null)
            {
                caretBeg = caretEnd;
            }
            return CaretPos.create(caretBeg, caretEnd);
        }

        /// <summary>
        /// Carets in empty content, or before or after a content element, are not paragraph carets.
        /// Paragraph pointers are first turned to the left side, so right of char 1 and left of
        /// char 2 report the same TextElem.
        /// </summary>
        public static ParCaretKind getParCaretKind(genrap.geom.rdom.@base.Report report, RSCaret caret)
        {
            ParCaretKind notPar = ParCaretKind.createNotParCaret();
            RDOM.ContentNode cont = report.getContentNode(caret.getPrefix());
            RSCaretPtr sufix = caret.getSufix();
            if (sufix.isEmptyContent())
            {
                return notPar;
            }
            if (!sufix.isInside())
            {
                throw Err.errM(sufix);
            }
            int contPos = sufix.asInside().getPos();
            RSCaretElemPtr elemPtr = sufix.asInside().getElemPtr();
            if (elemPtr.isAfterElem())
            {
                return notPar;
            }
            if (elemPtr.isBeforeElem())
            {
                return notPar;
            }
            if (elemPtr.isPar())
            {
                // elemPtr is a paragraph pointer, so the element at contPos in the content found
                // from the prefix is read as a paragraph.
                RDOM.ParNode pnode = cont.getElem(contPos).asPar();
                RSCaretParPtr parPtr = elemPtr.asPar();
                parPtr = convSideToLeft(pnode, parPtr);
                if (parPtr.isParEnd())
                {
                    return ParCaretKind.createParEnd();
                }
                if (!parPtr.isInside())
                {
                    throw Err.errM(parPtr);
                }
                RSCaretElemPar elem = parPtr.asInside();
                RDOM.ParElemNode penode = pnode.getElem(elem.getParPos());
                RSParElemPtr epptr = elem.getParElemPtr();
                if (epptr.isTextPos())
                {
                    string text = tryGetText(penode);
                    int textLen = (text != null ? StringImpl.length(text) : 0);
                    // Char position -1 marks an element without characters; otherwise the
                    // pointer's char position is passed on.
                    if (textLen == 0)
                    {
                        return ParCaretKind.createTextElem(
                            TextElem.create(penode.getParPos(), -1)
                        );
                    }
                    return ParCaretKind.createTextElem(
                        TextElem.create(penode.getParPos(), epptr.asTextPos().getCharPos())
                    );
                }
                if (epptr.isOther())
                {
                    return ParCaretKind.createOther(penode.getParPos());
                }
                throw Err.errM(epptr);
            }
            throw Err.errM(elemPtr);
        }

        /// <summary>
        /// The range is half-open: a probe equal to caretBeg is Inside, and a probe equal to
        /// caretEnd is After.
        /// </summary>
        public static CaretRangePos cmpCarets(RSCaret caretBeg, RSCaret caretEnd, RSCaret caretProbe)
        {
            if (isLess(caretProbe, caretBeg))
            {
                return CaretRangePos.createBefore();
            }
            if (!isLess(caretProbe, caretEnd))
            {
                return CaretRangePos.createAfter();
            }
            return CaretRangePos.createInside();
        }

        /// <summary>
        /// Reads the node's own text, or an expression's variable text. Listed non-text kinds give
        /// null, and unknown kinds throw.
        /// </summary>
        private static string tryGetText(RDOM.ParElemNode penode)
        {
            RSParElemKind kind = penode.getRS().getKind();
            if (kind.isText())
            {
                return penode.tryGetText();
            }
            if (kind.isExpr())
            {
                return penode.tryGetVarText();
            }
            if (kind.isBr() || kind.isHTab() || kind.isImage() || kind.isNbsp() || kind.isAnchor() || kind.isBarcode())
            {
                return null;
            }
            throw Err.errM(kind);
        }

        /// <summary> 
        /// Returns true if caret1 is less than caret2.
        /// </summary>
        public static bool isLess(RSCaret caret1, RSCaret caret2)
        {
            // Equal counts as not less; a result that is none of less, equal or greater throws.
            CaretCmpResult cmpr = CaretCompare.cmpCaret(caret1, caret2);
            if (cmpr.isLess()) {
                return true;
            }
            if (cmpr.isEqual() || cmpr.isGreater()) {
                return false;
            }
            throw Err.errM(cmpr);
        }

        /// <summary>
        /// Takes the text carried by the kind. Expressions count as non-text here, so caret
        /// placement treats them like images, while tryGetText reads their variable text.
        /// </summary>
        private static string tryAsText(RSParElemKind kind)
        {
            if (kind.isText())
            {
                return kind.asText();
            }
            if (kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor() || kind.isBarcode())
            {
                return null;
            }
            throw Err.errM(kind);
        }
    }
}
