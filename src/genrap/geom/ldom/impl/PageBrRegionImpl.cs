/*
 * Represents a laid-out page break as a leaf region in the layout tree. Its rect is the stored rgn
 * offset plus the origin of the content region two levels up, read once when the object is built.
 * Navigation to the parent, the page and the definition node all goes through the element region
 * passed to the constructor.
 */
using com.ms.vjsharp.util;

using genrap.geom.geom_doc;
using genrap.geom.ldom.intf;
using genrap.geom.rdom.intf;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;

namespace genrap.geom.ldom.impl
{
    /// <summary>
    /// podział strony
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("2;genrap/geom/ldom/intf/LDOM+PageBrRegion;genrap/geom/ldom/intf/Region;")]
    public class PageBrRegionImpl : LDOM.PageBrRegion, Region
    {
        /// <summary>
        /// A page break is positioned relative to the rect of the content region that holds it, not
        /// to its immediate element parent, so it skips one level.
        /// </summary>
        public PageBrRegionImpl(ContentElemRegionImpl parent, PageBrRgn rgn, int ix)
        {
            this.parent = parent;
            this.rgn = rgn;
            // The content region's rect is read only here, so a later change to it does not move
            // this break.
            this.px = parent.getParent().getRect().getX();
            this.py = parent.getParent().getRect().getY();
            this.ix = ix;
        }

        // core

        private readonly LDOM.ContentElemRegion parent;
        private readonly PageBrRgn rgn;
        private readonly long px;
        private readonly long py;
        private readonly int ix;


        public virtual int getIx()
        {
            return this.ix;
        }

        public virtual PageBrRgn getRgn()
        {
            return this.rgn;
        }

        public virtual RDOM.PageBrNode getNode()
        {
            // The node comes from the element parent and is only viewed here as a page break.
            RDOM.ContentElemNode regionContentNode = this.getParent().getNode();
            return regionContentNode.asPageBr();
        }

        // child

        public virtual Region tryGetChild(int ix)
        {
            // A page break is a leaf, so no index yields a child, in line with size() returning 0.
            return null;
        }

        // convert

        public virtual Rect getRect()
        {
            // For example, a content region at x 100, y 50 and an rgn offset of 0, 30 give a rect
            // at 100, 80 with the rgn's own width and height.
            return Rect.create(this.getX(), this.getY(), this.rgn.getW(), this.rgn.getH());
        }

        public virtual LDOM.RegionVariant asVariant()
        {
            return new RegionVariantImpl(this);
        }

        private long getX()
        {
            return this.px + this.rgn.getX();
        }

        private long getY()
        {
            return this.py + this.rgn.getY();
        }

        public virtual int size()
        {
            return 0;
        }

        public virtual Region tryGetParent()
        {
            return this.parent.getRegion();
        }

        public virtual LDOM.ContentElemRegion getParent()
        {
            return this.parent;
        }

        public virtual LDOM.LPageObj getPage()
        {
            // The page is reached through the same content region, two levels up.
            return this.parent.getParent().getRegion().getPage();
        }

        public virtual Region getRegion()
        {
            return this;
        }
    }
}
