/*
 * Places a grid region horizontally inside the rect of its parent element's enclosing region. It
 * uses the grid's report-schema alignment and indent, clamped so the grid fits within the parent
 * width. Vertically, the grid starts at that rect's top. The absolute position is that origin plus
 * the grid's own offsets. Cells are wrapped on demand as GCellRegionImpl objects that take this
 * grid as their parent. The grid node is reached through the parent element's node.
 */
using ocean.common;

using com.ms.vjsharp.util;

using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.ldom.helpers;
using genrap.geom.ldom.intf;
using genrap.geom.rdom.intf;
using genrap.reportschema.@base;
using genrap.reportschema.document;
using genrap.reportschema.selAndPtrs;


namespace genrap.geom.ldom.impl
{
    [com.ms.vjsharp.cor.JavaInterfaces("2;genrap/geom/ldom/intf/LDOM+GridRegion;genrap/geom/ldom/intf/Region;")]
    public class GridRegionImpl : LDOM.GridRegion, Region
    {
        public GridRegionImpl(ContentElemRegionImpl parent, GridRgn rgn, int ix)
        {
            // Requires the parent element's node to be a grid.
            var rs=parent.getNode().asGrid().getRS();
            RSHAlign align=rs.getHAlign();
            // Uses the enclosing region's rect, not the element's own rect, as the frame for
            // alignment.
            Rect parentRect = parent.getParent().getRect();

            this.parent = parent;
            this.rgn = rgn;
            long rx0 = parentRect.getX();
            long parentWidth = parentRect.getW();
            long childWidth = rgn.getW();
            
            long childIndent = LengthHelper.calcLogPx(rs.getIndent());
            
            // Shrinks the indent so the grid still fits. For example, parent 500, grid 400 and
            // indent 150 give an indent of 100.
            if ( childIndent+rgn.getW() > parentWidth)
                childIndent=parentWidth-rgn.getW();
            
            // When the grid is wider than the parent, the clamp above makes the indent negative,
            // so it is reset to 0.
            if (childIndent < 0)
                childIndent=0;

            if ( align.isLeft())
            {
                px = rx0+childIndent;
            }
            else if (align.isCenter())
            {
                // Centres the grid within the space left after the indent, using integer division.
                // For example, x 10, width 500, grid 300 and indent 40 give 10 + 80 + 40 = 130.
                px = rx0 +(parentWidth-(childWidth+childIndent))/2+childIndent;
            }
            else if (align.isRight())
            {
                // Right alignment ignores the indent. For example, x 10, width 500 and grid 300
                // give 210.
                px = rx0+parentWidth-childWidth;
            }
            else throw Err.errM(align);
            
            this.py = parentRect.getY();
            this.ix = ix;
        }

        // core

        private readonly ContentElemRegionImpl parent;
        private readonly GridRgn rgn;
        readonly long px;
        readonly long py;
        readonly int ix;

        public virtual int getIx()
        {
            return this.ix;
        }

        public virtual GridRgn getRgn()
        {
            return this.rgn;
        }

        public virtual Rect getRect()
        {
            return Rect.create(this.getX(), this.getY(), this.rgn.getW(), this.rgn.getH());
        }

        private long getY()
        {
            return this.py + this.rgn.getY();
        }

        private long getX()
        {
            return this.px + this.rgn.getX();
        }

        // child

        public virtual int size()
        {
            return this.rgn.getCells().size();
        }

        public virtual LDOM.GCellRegion getCell(int ix)
        {
            return new GCellRegionImpl(this, this.rgn.getCells().get(ix), ix);
        }

        public virtual Region tryGetChild(int ix)
        {
            return this.getCell(ix).getRegion();
        }

        // convert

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

        public virtual LDOM.ContentElemRegion getParent()
        {
            return this.parent;
        }

        public virtual RDOM.GridNode getNode()
        {
            RDOM.ContentElemNode regionContentNode = this.getParent().getNode();
            return regionContentNode.asGrid();
        }

        public virtual GeomBackgroundStyle getBgStyle()
        {
            return BackgroundsUpdaterHelper.updateStyle(this.rgn.getBgStyle(), this.px + this.rgn.getX(), this.py + this.rgn.getY());
        }

        public virtual Region getRegion()
        {
            return this;
        }
    }
}
