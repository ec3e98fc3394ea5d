
/*
 * Represents one cell of a grid region, positioned from the grid's absolute rect origin, which is
 * captured when the cell is created. A cell either holds content, exposed as a single child region
 * at index 0, or is an empty continuation with no child. Any other content kind raises a geometry
 * error. size and tryGetContent make the same three-way check, so size 1 means tryGetContent
 * returns non-null, and 0 means it returns null. The background style is shifted to the same
 * absolute position that getRect reports.
 */
using com.ms.vjsharp.util;

using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.ldom.helpers;
using genrap.geom.ldom.intf;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;


namespace genrap.geom.ldom.impl
{
    [com.ms.vjsharp.cor.JavaInterfaces("2;genrap/geom/ldom/intf/LDOM+GCellRegion;genrap/geom/ldom/intf/Region;")]
    public class GCellRegionImpl : LDOM.GCellRegion, Region
    {
        public GCellRegionImpl(GridRegionImpl parent, GCellRgn rgn, int ix)
        {
            this.parent = parent;
            this.rgn = rgn;
            this.px = parent.getRect().getX();
            this.py = parent.getRect().getY();
            this.ix = ix;
        }

        // core

        private GridRegionImpl parent;
        private GCellRgn rgn;

        public virtual GCellRgn getRgn()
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
        int ix;

        private long getY()
        {
            return this.py + this.rgn.getY();
        }

        private long getX()
        {
            return this.px + this.rgn.getX();
        }

        // convert

        public virtual LDOM.ContentRegion tryGetContent()
        {
            CellRgnContent content = this.rgn.getContent();
            if (content.isContent())
            {
                // The cell is the content's parent, so the content's offsets are measured from the
                // cell's absolute origin.
                return new ContentRegionImpl(this, content.asContent(), 0);
            }
            else if (content.isEmptyContinuation())
            {
                return null;
            }
            else
            {
                throw GeomErr.err();
            }
        }

        public virtual Region tryGetChild(int ix)
        {
            LDOM.ContentRegion child = this.tryGetContent();
            // On an empty continuation this fails instead of returning null, so callers should
            // check size first.
            GeomErr.ensure(child != null);
            return child.getRegion();
        }

        public virtual int size()
        {
            CellRgnContent content = this.rgn.getContent();
            if (content.isContent())
            {
                return 1;
            }
            else if (content.isEmptyContinuation())
            {
                return 0;
            }
            else
            {
                throw GeomErr.err();
            }
        }

        public virtual LDOM.RegionVariant asVariant()
        {
            return new RegionVariantImpl(this);
        }

        public virtual LDOM.LPageObj getPage()
        {
            return this.parent.getPage();
        }

        public virtual Region tryGetParent()
        {
            return this.parent;
        }

        public virtual LDOM.GridRegion getParent()
        {
            return this.parent;
        }

        public virtual RSGridEdge getEdge()
        {
            return RSGridEdge.create(this.rgn.getCol(), this.rgn.getRow());
        }

        public virtual GeomBackgroundStyle getBgStyle()
        {
            // Uses the same absolute coordinates as getRect. For example, grid x 100 plus cell x
            // 20 gives 120.
            return BackgroundsUpdaterHelper.updateStyle(this.rgn.getBgStyle(), this.px + this.rgn.getX(), this.py + this.rgn.getY());
        }

        public virtual Region getRegion()
        {
            return this;
        }
    }
}
