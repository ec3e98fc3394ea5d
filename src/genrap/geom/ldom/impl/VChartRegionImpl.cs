/*
 * A chart region in the layout tree, placed in page coordinates by adding the grandparent region's
 * rect origin to the chart's own offsets. The constructor caches that origin in px and py, then
 * builds the VChartRgn from the chart at the resulting absolute x and y. Geometry and sign queries
 * delegate to rgn, and node and page queries go through the parent. The region has no child
 * regions, reports itself as a chart rather than a paragraph, and serves as its own text region,
 * wrapping each line in a TextLineRegionImpl.
 */
using ocean.common;
using genrap.geom.rdom.intf;
using static genrap.geom.rdom.intf.RDOM;
using genrap.geom.chart.intf;
using genrap.geom.chart.intf.types.doc;
using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.ldom.intf;
using static genrap.geom.ldom.intf.LDOM;
namespace genrap.geom.ldom.impl
{
	public class VChartRegionImpl : ChartRegion, TextRegion, Region
	{
		private readonly ContentElemRegionImpl parent;
		private readonly ChartRgn rgn;
		private readonly VChartRgn chartRgn;
		//optimalization
		private readonly long px;
		private readonly long py;
		private readonly int ix;
		public VChartRegionImpl(ContentElemRegionImpl parent, ChartRgn rgn, int i) : base()
		{
			//optimalization
			this.parent = parent;
			// The origin is read once into readonly fields, so a later change to the grandparent's
			// rect is not reflected in getX, getY or getRect.
			px = parent.getParent().getRect().getX();
			py = parent.getParent().getRect().getY();
			this.rgn = rgn;
			// Must come after rgn is assigned, because getX and getY read rgn; calling them
			// earlier would dereference a null field.
			this.chartRgn = VChartRgnUpdater.updateRgn(rgn.getChart(), getX(), getY());
			this.ix = i;
		}
		public VChartRgn getVChartRgn()
		{
			return chartRgn;
		}
		public int getIx()
		{
			return ix;
		}
		public DelimitingSign getBeforeElemSign()
		{
			return rgn.getBeforeElemSign();
		}
		public DelimitingSign getAfterElemSign()
		{
			return rgn.getAfterElemSign();
		}
		public int getContentPos()
		{
			return rgn.getContentPos();
		}
		public bool getIsHidden()
		{
			return rgn.getIsHidden();
		}
		public Rect getRect()
		{
			// Only the position is shifted: with px 100 and rgn x 20 the rect starts at x 120,
			// while width and height are copied from rgn unchanged.
			return Rect.create(getX(), getY(), rgn.getW(), rgn.getH());
		}
		long getY()
		{
			return py + rgn.getY();
		}
		long getX()
		{
			return px + rgn.getX();
		}
		public RegionVariant asVariant()
		{
			return new RegionVariantImpl(this);
		}
		public Region tryGetParent()
		{
			return parent;
		}
		public LPageObj getPage()
		{
			return parent.getPage();
		}
		public ContentElemRegion getParent()
		{
			return parent;
		}
		public ChartNode getNode()
		{
			return getParent().getNode().asChart();
		}
		public int size()
		{
			return 0;
		}
		public Region tryGetChild(int ix)
		{
			return null;
		}
		public bool isPar()
		{
			return false;
		}
		public bool isChart()
		{
			return true;
		}
		public ParRegion asPar()
		{
			// isPar returns false for this type, so callers must check it before asking for a
			// paragraph.
			throw Err.err();
		}
		public ChartRegion asChart()
		{
			return this;
		}
		public TextLineRegion getLine(int ix)
		{
			return new TextLineRegionImpl(this, rgn.getLines().get(ix), ix);
		}
		public Region getRegion()
		{
			return this;
		}
		public TextRegion getText()
		{
			return this;
		}
	}
}
