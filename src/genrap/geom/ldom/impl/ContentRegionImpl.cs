

/*
 * Wraps a content layout region and places it in the region tree, either under a parent region or
 * directly on a page. The absolute position is the region's own offset plus an origin taken once
 * at construction: the parent's rect origin, or zero for a region attached to a page. Each element
 * inside the content is wrapped in a new ContentElemRegionImpl on request and given this region's
 * absolute x and y as its origin. The page is found by walking up parents until one holds a page.
 * The report node is looked up through that page using the region's pointer.
 */
using com.ms.vjsharp.util;

using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.ldom.intf;
using genrap.geom.rdom.intf;

using GeomDoc = genrap.geom.intf.types.GeomDoc;
using LPageObj = genrap.geom.ldom.intf.LDOM.LPageObj;

namespace genrap.geom.ldom.impl
{
    [com.ms.vjsharp.cor.JavaInterfaces("2;genrap/geom/ldom/intf/LDOM+ContentRegion;genrap/geom/ldom/intf/Region;")]
    public class ContentRegionImpl : LDOM.ContentRegion, Region
    {
        /// <summary>
        /// The parent's rect is read here, so the parent must be non-null, and later changes to its
        /// position are not seen by this region.
        /// </summary>
        public ContentRegionImpl(Region parent, ContentRgn rgn, int ix)
        {
            this.pageOrNull = null;
            this.rgn = rgn;
            this.parentOrNull = parent;
            this.px = parent.getRect().getX();
            this.py = parent.getRect().getY();
            this.ix = ix;
            ocean.common.Err.ensure(this.pageOrNull != null || this.parentOrNull != null); //OCC-33804
        }

        /// <summary>
        /// A page-level region has a zero origin, so the region's own coordinates are used as page
        /// coordinates, and its index is 0.
        /// </summary>
        public ContentRegionImpl(ContentRgn rgn, genrap.geom.ldom.intf.LDOM.LPageObj page)
        {
            this.pageOrNull = page;
            this.rgn = rgn;
            this.parentOrNull = null;
            this.px = 0;
            this.py = 0;
            this.ix = 0;
            ocean.common.Err.ensure(this.pageOrNull != null || this.parentOrNull != null); //OCC-33804
        }
        // core

        private readonly LDOM.LPageObj pageOrNull;
        private readonly ContentRgn rgn;
        private readonly Region parentOrNull;
        private readonly int ix;


        public virtual ContentRgn getRgn()
        {
            return this.rgn;
        }

        public virtual int getIx()
        {
            return this.ix;
        }

        public virtual Rect getRect()
        {
            return Rect.create(this.getX(), this.getY(), this.rgn.getW(), this.rgn.getH());
        }

        long py;
        long px;

        /// <summary>
        /// Absolute top: for example, region y 40 under a parent at y 100 gives 140.
        /// </summary>
        private long getY()
        {
            return this.rgn.getY() + this.py;
        }

        private long getX()
        {
            return this.rgn.getX() + this.px;
        }

        // content

        public virtual int size()
        {
            return this.rgn.getRegions().size();
        }

        public virtual LDOM.ContentElemRegion getRegion(int ix)
        {
            // Builds a new wrapper on every call and passes this region's absolute origin, so the
            // child's coordinates stay relative to this region.
            return new ContentElemRegionImpl(this, this.rgn.getRegions().get(ix), getX(), getY(), ix)
                       {
                       };
        }

        public virtual Region tryGetChild(int ix)
        {
            return this.getRegion(ix).getRegion();
        }

        // convert

        public virtual LDOM.RegionVariant asVariant()
        {
            return new RegionVariantImpl(this);
        }

        public virtual RDOM.ContentNode getNode()
        {
            // The pointer's kind picks the page's main, header or footer content node, and the
            // rest of the pointer then locates the node inside it.
            return ContentEdgeUtils.getContentNode(this.getPage().getContentNode(this.rgn.getPtr().getKind()),
                                                    this.rgn.getPtr().getPtr());
        }

        public virtual Region tryGetParent()
        {
            return this.parentOrNull;
        }

        /// <summary>
        /// Recurses up the parent chain to the region that holds the page. It throws only if
        /// neither a page nor a parent is set.
        /// </summary>
        public virtual LDOM.LPageObj getPage()
        {
            LDOM.LPageObj pageOrNull = this.pageOrNull;
            if (pageOrNull == null)
            {
                Region parentOrNull = this.parentOrNull;
                if (parentOrNull == null)
                {
                    throw ocean.common.Err.err();
                }
                return parentOrNull.getPage();
            }
            return pageOrNull;
        }

        public virtual Region getRegion()
        {
            return this;
        }
    }
}
