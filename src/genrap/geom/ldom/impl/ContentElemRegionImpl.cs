/*
 * Wraps one content element region of a content region and exposes it through the region
 * interfaces. The constructor reads the region variant and builds one of five typed child regions,
 * each with this wrapper as parent and 0 as its last argument, leaving the others null. The is and
 * as methods then answer by which field is set. Geometry and child lookup go to that child, and
 * the page goes to the parent. The content position read from the wrapped region is used to find
 * the matching node and to build carets.
 */
using ocean.common;
using genrap.geom.geom_doc;
using genrap.geom.common;
using genrap.geom.ldom.intf;
using genrap.reportschema.selAndPtrs;
using ContentElemRegion = genrap.geom.ldom.intf.LDOM.ContentElemRegion;
using ParRegion = genrap.geom.ldom.intf.LDOM.ParRegion;
using TableRegion = genrap.geom.ldom.intf.LDOM.TableRegion;
using GridRegion = genrap.geom.ldom.intf.LDOM.GridRegion;
using PageBrRegion = genrap.geom.ldom.intf.LDOM.PageBrRegion;
using ChartRegion = genrap.geom.ldom.intf.LDOM.ChartRegion;
using RegionVariant = genrap.geom.ldom.intf.LDOM.RegionVariant;
using LPageObj = genrap.geom.ldom.intf.LDOM.LPageObj;
using ContentRegion = genrap.geom.ldom.intf.LDOM.ContentRegion;
using ContentElemNode = genrap.geom.rdom.intf.RDOM.ContentElemNode;

namespace genrap.geom.ldom.impl
{
    public class ContentElemRegionImpl : ContentElemRegion, Region
    {
        /// <summary>
        /// An unknown variant raises an error, so a built instance always has exactly one of the
        /// five child fields set.
        /// </summary>
        public ContentElemRegionImpl(ContentRegionImpl parent, 
          RCElemRgn rgn, long px, long py, int ix)
        {
            this.parent=parent; 
            this.rgn=rgn; 
            this.ix=ix;
            if (rgn.isPar()) 
            {
                parOrNull = new ParRegionImpl(this, rgn.asPar(), 0);
                tableOrNull = null;
                gridOrNull = null;
                pageBrOrNull = null;
                chartOrNull = null;
            }
            else if (rgn.isTable()) 
            {
                parOrNull = null;
                tableOrNull = new TableRegionImpl(this, rgn.asTable(), 0);
                gridOrNull = null;
                pageBrOrNull = null;
                chartOrNull = null;
            }
            else if (rgn.isGrid()) 
            {
                parOrNull = null;
                tableOrNull = null;
                gridOrNull = new GridRegionImpl(this, rgn.asGrid(), 0);
                pageBrOrNull = null;
                chartOrNull = null;
            }
            else if (rgn.isPageBr()) 
            {
                parOrNull = null;
                tableOrNull = null;
                gridOrNull = null;
                pageBrOrNull = new PageBrRegionImpl(this, rgn.asPageBr(), 0);
                chartOrNull = null;
            }
            else if (rgn.isChart())
            {
                parOrNull = null;
                tableOrNull = null;
                gridOrNull = null;
                pageBrOrNull = null;
                chartOrNull = new VChartRegionImpl(this, rgn.asChart(), 0);
            }
            else
            {
                throw Err.errM(rgn);
            }
        }
        

        public virtual int getIx()
        {
            return ix;
        }
        
        /// <summary>
        /// The rectangle is the child's own; the wrapper adds no offset.
        /// </summary>
        public virtual Rect getRect()
        {
            return getChild().getRect();
        }
        
        public virtual bool isPar()
        {
            return parOrNull != null;
        }
        

        public virtual bool isTable()
        {
            return tableOrNull != null;
        }
        

        public virtual bool isGrid()
        {
            return gridOrNull != null;
        }
        

        public virtual bool isPageBr()
        {
            return pageBrOrNull != null;
        }

        
        public virtual bool isChart()
        {
            return chartOrNull != null;
        }
        
        /// <summary>
        /// GeomErr.ensure fails when the element is another kind, so check the matching is method
        /// first; the other as methods follow the same rule.
        /// </summary>
        public virtual ParRegion asPar()
        {
            ParRegion @out = parOrNull;
            GeomErr.ensure(@out != null);
            return @out;
        }
        

        public virtual TableRegion asTable()
        {
            TableRegion @out = tableOrNull;
            GeomErr.ensure(@out != null);
            return @out;
        }
        

        public virtual GridRegion asGrid()
        {
            GridRegion @out = gridOrNull;
            GeomErr.ensure(@out != null);
            return @out;
        }
        

        public virtual PageBrRegion asPageBr()
        {
            PageBrRegion @out = pageBrOrNull;
            GeomErr.ensure(@out != null);
            return @out;
        }

        public virtual ChartRegion asChart()
        {
            ChartRegion @out = chartOrNull;
            GeomErr.ensure(@out != null);
            return @out;
        }
        
        /// <summary>
        /// Always one child, matching tryGetChild, which ignores its index.
        /// </summary>
        public virtual int size()
        {
            return 1;
        }

        /// <summary>
        /// Each call makes a new variant object around this region.
        /// </summary>
        public virtual RegionVariant asVariant()
        {
            return new RegionVariantImpl(this);
        }

        public virtual Region tryGetParent()
        {
            return parent;
        }
        

        public virtual LPageObj getPage()
        {
            return parent.getPage();
        }
        
        
        public virtual ContentRegion getParent()
        {
            return parent;
        }
        

        public virtual RCElemRgn getRgn()
        {
            return rgn;
        }
        
        /// <summary>
        /// Looks up the node by asking the parent's node for the element at this region's content
        /// position.
        /// </summary>
        public virtual ContentElemNode getNode()
        {
            return getParent().getNode().getElem(getContentPos());
        }
        
        /// <summary>
        /// Reads the content position from whichever variant the wrapped region holds; getNode and
        /// mkCaret both depend on it.
        /// </summary>
        public virtual int getContentPos()
        {
            RCElemRgn r = rgn;
            if (r.isGrid())
            {
                return r.asGrid().getContentPos();
            }
            else if (r.isPar())
            {
                return r.asPar().getContentPos();
            }
            else if (r.isTable())
            {
                return r.asTable().getContentPos();
            }
            else if (r.isPageBr())
            {
                return r.asPageBr().getContentPos();
            }
            else if (r.isChart())
            {
                return r.asChart().getContentPos();
            }
            else
            {
                throw GeomErr.err();
            } 
        }
       
        

        /// <summary>
        /// The caret combines the parent region's pointer, this element's content position and the
        /// element-level pointer.
        /// </summary>
        public virtual RSCaret mkCaret(RSCaretElemPtr ptr)
        {
            return CaretBuilder.mkCaret(parent.getRgn().getPtr(), getContentPos(), ptr);
        }
        
        public virtual Region getRegion()
        {
            return this;
        }
        

        /// <summary>
        /// ix is ignored because there is exactly one child.
        /// </summary>
        public virtual Region tryGetChild(int ix)
        {
            return getChild();
        }
        
        /// <summary>
        /// Only one child field is ever set, so the order of the checks does not change the result.
        /// </summary>
        private Region getChild()
        {
            if (isPar())
            {
                return asPar().getRegion();
            }
            else if (isTable())
            {
                return asTable().getRegion();
            }
            else if (isGrid())
            {
                return asGrid().getRegion();
            }
            else if (isPageBr())
            {
                return asPageBr().getRegion();
            }
            else if (isChart())
            {
                return asChart().getRegion();
            }
            else
            {
                throw GeomErr.err("don't have more types");
            }
        }
        /// <summary>
        /// Owning content region; it supplies the page, the node to look up and the pointer for
        /// carets.
        /// </summary>
        private readonly ContentRegionImpl parent; 
        private readonly RCElemRgn rgn; 
        private readonly int ix;
        

        /// <summary>
        /// The five child fields are exclusive: the constructor sets one and leaves the rest null.
        /// </summary>
        private readonly ParRegionImpl parOrNull;
        private readonly TableRegionImpl tableOrNull;
        private readonly GridRegionImpl gridOrNull;
        private readonly PageBrRegionImpl pageBrOrNull;
        private readonly VChartRegionImpl chartOrNull;
        
    }
}
