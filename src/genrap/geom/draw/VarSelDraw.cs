/*
 * Highlights variable content, meaning expression-driven text and barcodes, on one laid-out page.
 * drawAllVarSel walks the header, footer and body layout trees and collects the rect of every leaf
 * token flagged as variable. tryDrawVarSel follows a caret instead: it finds the content region
 * named by the caret prefix and checks that the suffix points inside a paragraph at an expression
 * or barcode element. It then collects every token rect in that paragraph with the same element
 * position. Both paths create a new instance whose area field gathers rects through addRect, so
 * each call starts empty.
 */
using genrap.renderschema;
using genrap.reportschema.selAndPtrs;
using GeomErr = genrap.geom.common.GeomErr;
using ContentRegionFinder = genrap.geom.caret.locator.ContentRegionFinder;
using TokenPtr = genrap.geom.geom_doc.TokenPtr;
using ContentElemRegion = genrap.geom.ldom.intf.LDOM.ContentElemRegion;
using ContentRegion = genrap.geom.ldom.intf.LDOM.ContentRegion;
using LPageObj = genrap.geom.ldom.intf.LDOM.LPageObj;
using ParRegion = genrap.geom.ldom.intf.LDOM.ParRegion;
using TextLineRegion = genrap.geom.ldom.intf.LDOM.TextLineRegion;
using ContentNode = genrap.geom.rdom.intf.RDOM.ContentNode;
using ParElemNode = genrap.geom.rdom.intf.RDOM.ParElemNode;

namespace genrap.geom.draw
{
    public class VarSelDraw
    {
        /// <summary>
        /// Running union of highlighted rects; it is replaced on each addRect because the result of
        /// SelectionArea.add is assigned back.
        /// </summary>
        private SelectionArea area;

        private VarSelDraw()
        {
            area = new SelectionArea();
        }

        public static SelectionArea tryDrawVarSel(LPageObj page, RSCaret caret)
        {
            VarSelDraw instance = new VarSelDraw();
            return instance.tryDoDrawVarSel(page, caret);
        }

        /// <summary>
        /// Never returns null; an empty area means no variable tokens were found.
        /// </summary>
        public static SelectionArea drawAllVarSel(LPageObj page)
        {
            VarSelDraw varSelDraw = new VarSelDraw();
            varSelDraw.doDrawAllVarSel(page);
            return varSelDraw.area;
        }

        private void doDrawAllVarSel(LPageObj page)
        {
            VarSelDraw varSelDraw = this;
            // Header and footer are optional and pass null on when absent, while the body content
            // is always read.
            varSelDraw.drawAllVarRegion(varSelDraw.tryGetRegion(page.tryGetHeader()));
            varSelDraw.drawAllVarRegion(varSelDraw.tryGetRegion(page.tryGetFooter()));
            varSelDraw.drawAllVarRegion(page.getContent().getRegion());
        }

        private genrap.geom.ldom.intf.Region tryGetRegion(ContentRegion regionOrNull)
        {
            // Lets a missing header or footer flow into the null-tolerant walk in
            // drawAllVarRegion.
            return regionOrNull != null ? regionOrNull.getRegion() : null;
        }

        private void drawAllVarRegion(genrap.geom.ldom.intf.Region regionOrNull)
        {
            VarSelDraw varSelDraw = this;
            // Null covers both a missing header or footer and a child slot that tryGetChild left
            // empty.
            if (regionOrNull == null)
                return;
            // Only leaf tokens carry a rect to add; any other region is searched depth-first
            // through its children.
            if (regionOrNull.asVariant().isLToken())
            {
                genrap.geom.ldom.intf.LDOM.LTokenObj token = regionOrNull.asVariant().asLToken();
                if (varSelDraw.isVar(token.getToken()))
                    varSelDraw.addRect(token.getRect());
            }
            else
            {
                for (int i = 0; i < regionOrNull.size(); i++)
                    varSelDraw.drawAllVarRegion(regionOrNull.tryGetChild(i));
            }
        }

        /// <summary>
        /// Decides on the laid-out token, not the schema element. Text tokens use their own
        /// variable flag, barcodes always count, the other listed kinds never do, and an unlisted
        /// kind raises an error.
        /// </summary>
        private bool isVar(genrap.geom.geom_doc.LToken token)
        {
            TokenPtr ptr = token.getPtr();
            bool result;
            if (ptr.isParEnd())
                result = false;
            else if (ptr.isBr())
                result = false;
            else if (ptr.isHTab())
                result = false;
            else if (ptr.isPagebr())
                result = false;
            else if (ptr.isAnchor())
                result = false;
            else if (ptr.isText())
                result = ptr.asText().getIsVar();
            else if (ptr.isImage())
                result = false;
            else if (ptr.isBarcode())
                result = true;
            else if (ptr.isEmptyContent())
                result = false;
            else if (ptr.isParBrSym())
                result = false;
            else
                throw ocean.common.Err.errM(ptr);
            return result;
        }

        /// <summary>
        /// Returns null when the caret's prefix does not resolve to a content region on this page.
        /// </summary>
        private SelectionArea tryDoDrawVarSel(LPageObj page, RSCaret caret)
        {
            VarSelDraw varSelDraw = this;
            ContentRegion content = ContentRegionFinder.tryFindContentRegion(page, caret.getPrefix());
            SelectionArea area;
            if(content == null)
                area = null;
            else
                area = varSelDraw.tryDrawVarSel(content, caret.getSufix());
            return area;
        }

        private SelectionArea tryDrawVarSel(ContentRegion content, RSCaretPtr ptr)
        {
            VarSelDraw varSelDraw = this;
            SelectionArea result;
            // isVarPtr returns false for empty-content, before-element, after-element and
            // paragraph-end pointers, so the error branches below fire only if the two checks
            // disagree about the same pointer.
            if (varSelDraw.isVarPtr(content.getNode(), ptr))
            {
                if (ptr.isEmptyContent())
                    throw GeomErr.err();
                else if (ptr.isInside())
                {
                    RSCaretInsidePtr elemInsidePtr = ptr.asInside();
                    RSCaretElemPtr elemPtr = elemInsidePtr.getElemPtr();
                    if (elemPtr.isBeforeElem())
                        throw GeomErr.err();
                    else if (elemPtr.isAfterElem())
                        throw GeomErr.err();
                    else if (elemPtr.isPar())
                    {
                        RSCaretParPtr parPtr = elemPtr.asPar();
                        if (parPtr.isParEnd())
                            throw GeomErr.err();
                        else if (parPtr.isInside())
                        {
                            int contentPos = elemInsidePtr.getPos();
                            int parPos = parPtr.asInside().getParPos();
                            // The field is reset here because drawVarSel writes into it and result
                            // takes the filled value. If the element has no region here, nothing
                            // is added and an empty area comes back, whereas a non-variable caret
                            // yields null.
                            area = new SelectionArea();
                            varSelDraw.drawVarSel(content, contentPos, parPos);
                            result = area;
                        }
                        else
                            throw ocean.common.Err.errM(parPtr);
                    }
                    else
                        throw ocean.common.Err.errM(elemPtr);
                }
                else
                    throw ocean.common.Err.errM(ptr);
            }
            else
                result = null;
            return result;
        }

        private bool isVarPtr(ContentNode node,RSCaretPtr ptr)
        {
            VarSelDraw varSelDraw = this;
            bool result;
            if (ptr.isEmptyContent())
                result = false;
            else if (ptr.isInside())
            {
                RSCaretInsidePtr elemInsidePtr = ptr.asInside();
                RSCaretElemPtr elemPtr = elemInsidePtr.getElemPtr();
                if (elemPtr.isBeforeElem())
                    result = false;
                else if (elemPtr.isAfterElem())
                    result = false;
                else if (elemPtr.isPar())
                {
                    RSCaretParPtr parPtr = elemPtr.asPar();
                    if (parPtr.isParEnd())
                        result = false;
                    else if (parPtr.isInside())
                    {
                        int contentPos = elemInsidePtr.getPos();
                        int parPos = parPtr.asInside().getParPos();
                        // Resolves the caret to its schema element: contentPos picks the paragraph
                        // within the content node, and parPos picks the element within that
                        // paragraph.
                        ParElemNode elem = node.getElem(contentPos).asPar().getElem(parPos);
                        result = varSelDraw.isExprElem(elem.getRS().getKind());
                    }
                    else
                        throw ocean.common.Err.errM(parPtr);
                }
                else
                    throw ocean.common.Err.errM(elemPtr);
            }
            else
                throw ocean.common.Err.errM(ptr);
            return result;
        }

        /// <summary>
        /// Classifies schema element kinds: expressions and barcodes are variable, the six other
        /// listed kinds are not, and an unlisted kind raises an error.
        /// </summary>
        private bool isExprElem(genrap.reportschema.document.RSParElemKind kind)
        {
            bool result;
            if (kind.isExpr() || kind.isBarcode())
                result = true;
            else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
                result = false;
            else
                throw ocean.common.Err.errM(kind);
            return result;
        }

        private void drawVarSel(ContentRegion content, int contentPos, int parPos)
        {
            VarSelDraw varSelDraw = this;
            ContentElemRegion elem = ContentRegionFinder.tryFindContentElemRegion(content, contentPos);
            // When the given content region holds no region for this element, nothing is added.
            if(elem == null)
                return;
            varSelDraw.drawVarSel(elem.asPar(), parPos);
        }

        /// <summary>
        /// Scans every token of every line, so an element whose tokens span several lines adds one
        /// rect per matching token.
        /// </summary>
        private void drawVarSel(ParRegion par, int parPos)
        {
            VarSelDraw varSelDraw = this;
            for (int i = 0; i < par.size(); i++)
            {
                TextLineRegion line = par.getLine(i);
                for (int j = 0; j < line.size(); j++)
                {
                    genrap.geom.ldom.intf.LDOM.LTokenObj token = line.getToken(j);
                    // Passing -1 as the paragraph size gives paragraph ends, empty content and
                    // paragraph-break symbols the position -1, which is then compared with the
                    // caret's parPos.
                    int tokenParPos = varSelDraw.getParPos(token.getToken().getPtr(), -1);
                    if (parPos == tokenParPos)
                        varSelDraw.addRect(token.getRect());
                }
            }
        }

        private void addRect(genrap.geom.geom_doc.Rect rect)
        {
            area = area.add(conv(rect));
        }

        private static Rect conv(genrap.geom.geom_doc.Rect rect)
        {
            return Rect.create(rect.getX(), rect.getY(), rect.getW(), rect.getH());
        }

        /// <summary>
        /// Reads the element position stored in each token pointer kind. parSize is returned for
        /// the kinds that mark a paragraph end or break rather than an element, and an unknown kind
        /// raises GeomErr.
        /// </summary>
        private int getParPos(TokenPtr ptr, int parSize)
        {
            int parPos;
            if (ptr.isBr())
                parPos = ptr.asBr().getParPos();
            else if (ptr.isPagebr())
                parPos = ptr.asPagebr().getParPos();
            else if (ptr.isParEnd() || ptr.isEmptyContent())
                parPos = parSize;
            else if (ptr.isText())
                parPos = ptr.asText().getParPos();
            else if (ptr.isImage())
                parPos = ptr.asImage().getParPos();
            else if (ptr.isAnchor())
                parPos = ptr.asAnchor().getParPos();
            else if (ptr.isBarcode())
                parPos = ptr.asBarcode().getParPos();
            else if (ptr.isHTab())
                parPos = ptr.asHTab().getParPos();
            else if (ptr.isParBrSym())
                parPos = parSize;
            else
                throw GeomErr.err();
            return parPos;
        }
    }
}
