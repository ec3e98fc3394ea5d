/*
 * Represents one laid-out token on a text line as a leaf region with no children. Its position is
 * the parent line's absolute origin, captured at construction, plus the token's own offsets. Caret
 * location and text x positions are delegated to LTokenUtils with this token. tryGetParElemNode
 * turns the token pointer into a paragraph position and looks up the element at that position in
 * the paragraph node of the enclosing text region. Tokens with no paragraph position, and tokens
 * in charts, have no element.
 */
using ocean.common;

using com.ms.vjsharp.util;

using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.ldom.intf;
using genrap.geom.rdom.intf;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.ldom.impl
{
    [com.ms.vjsharp.cor.JavaInterfaces("2;genrap/geom/ldom/intf/LDOM+LTokenObj;genrap/geom/ldom/intf/Region;")]
    public class LTokenObjImpl : LDOM.LTokenObj, Region
    {
        public LTokenObjImpl(TextLineRegionImpl parent, LToken token, int ix)
        {
            this.parent = parent;
            this.token = token;
            this.px = parent.getRect().getX();
            this.py = parent.getRect().getY();
            this.ix = ix;
        }

        // core

        private readonly TextLineRegionImpl parent;
        private readonly LToken token;
        private readonly long px;
        private readonly long py;
        private readonly int ix;


        public virtual LToken getToken()
        {
            return this.token;
        }

        public virtual int getIx()
        {
            return this.ix;
        }

        public virtual Rect getRect()
        {
            // Width and height come from the token, and x and y are absolute. For example, line x
            // 50 plus token x 12 gives 62.
            return Rect.create(this.getX(), this.getY(), this.token.getW(), this.token.getH());
        }

        private long getY()
        {
            return this.py + this.token.getY();
        }

        private long getX()
        {
            return this.token.getX() + this.px;
        }

        // convert

        public virtual Region tryGetChild(int ix)
        {
            // A token is a leaf, so there are no children at any index and size is 0.
            return null;
        }

        public virtual int size()
        {
            return 0;
        }

        public virtual LDOM.RegionVariant asVariant()
        {
            return new RegionVariantImpl(this);
        }

        public virtual Region tryGetParent()
        {
            return this.parent;
        }

        public virtual LDOM.LPageObj getPage()
        {
            return this.parent.getPage();
        }

        public virtual LDOM.TextLineRegion getParent()
        {
            return this.parent;
        }

        /// <summary>
        /// Passes this token, with its absolute rect, and the text metrics to the helper, which
        /// maps the x position to a caret position.
        /// </summary>
        public virtual RSCaretElemPtr locateCaret(long x, TextMetrics tm)
        {
            return LTokenUtils.locateCaret(this, x, tm);
        }

        public virtual long getTextX(int pos, TextMetrics tm)
        {
            return LTokenUtils.getTextX(this, pos, tm);
        }

        public virtual RDOM.ParElemNode tryGetParElemNode()        
        {
            TokenPtr ptr = this.token.getPtr();
            // A position of -1 means the token belongs to no paragraph element, so null is
            // returned.
            int parPos = getParPos(ptr);
            if (parPos ==- 1) return null;
            
            // The line's parent decides the lookup. A paragraph resolves the element by position,
            // a chart has none, and any other kind is an error.
            TextRegion textRegion = this.parent.getParent();

            if (textRegion.isPar())
            {
                return this.parent.getParent().asPar().getNode().getElem(parPos);
            }
            else if (textRegion.isChart())
            {
                return null; // wykres - produkt uboczny
            }
            else throw Err.err();
        }

        /// <summary>
        /// Seven pointer kinds carry a paragraph position. Empty content, paragraph end and
        /// paragraph break symbol give -1, and any other kind raises an error naming the pointer.
        /// </summary>
        private static int getParPos(TokenPtr ptr)
        {
            if (ptr.isBr())
                return ptr.asBr().getParPos();
            if (ptr.isPagebr())
                return ptr.asPagebr().getParPos();
            if (ptr.isText())
                return ptr.asText().getParPos();
            if (ptr.isAnchor())
                return ptr.asAnchor().getParPos();
            if (ptr.isImage())
                return ptr.asImage().getParPos();
            if (ptr.isBarcode())
                return ptr.asBarcode().getParPos();
            if (ptr.isHTab())
                return ptr.asHTab().getParPos();
            if (ptr.isEmptyContent())
                return -1;
            if (ptr.isParEnd())
                return -1;
            if (ptr.isParBrSym())
                return -1;
            throw  Err.errM(ptr);
        }

        public virtual Region getRegion()
        {
            return this;
        }
    }
}
