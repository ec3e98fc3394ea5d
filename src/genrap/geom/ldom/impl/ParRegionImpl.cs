/*
 * Places a paragraph region on the page. The constructor reads the origin of the rectangle two
 * levels up (the parent's parent) once, and getRect and getBgStyle add the ParRgn's own offsets to
 * that origin. Lines are wrapped on demand, with a new TextLineRegionImpl built on each call.
 * Parent and page lookups go back through the content element region that created this paragraph.
 */
using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.ldom.helpers;
using genrap.geom.ldom.intf;
using genrap.geom.rdom.intf;
using ocean.common;

namespace genrap.geom.ldom.impl
{
public class ParRegionImpl : LDOM.ParRegion, TextRegion, Region
{
	public ParRegionImpl(ContentElemRegionImpl parent, ParRgn rgn, int ix) : base()
	{
		this.parent = parent;
		this.rgn = rgn;
		// The origin is copied into plain longs here, so a later change to that rectangle is not
		// seen by this object.
		this.px = parent.getParent().getRect().getX();
		this.py = parent.getParent().getRect().getY();
		this.ix = ix;
	}
	public virtual int getIx()
	{
		return this.ix;
	}

	public virtual ParRgn getRgn()
	{
		return this.rgn;
	}

	/// <summary>
	/// A fresh wrapper is built on every call, so two calls with the same index give different
	/// objects. The index goes straight to ParRgn's line list.
	/// </summary>
	public virtual LDOM.TextLineRegion getLine(int ix)
	{
		return new TextLineRegionImpl(this, this.rgn.getLines().get(ix), ix);
	}

	public virtual Rect getRect()
	{
		// Only x and y become absolute; width and height come from the ParRgn as they are.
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

	public virtual int size()
	{
		return this.rgn.getLines().size();
	}

	public virtual Region tryGetChild(int ix)
	{
		return this.getLine(ix).getRegion();
	}

	public virtual LDOM.LPageObj getPage()
	{
		return this.parent.getPage();
	}

	public virtual Region tryGetParent()
	{
		return this.parent;
	}

	public virtual LDOM.RegionVariant asVariant()
	{
		return new RegionVariantImpl(this);
	}

	public virtual LDOM.ContentElemRegion getParent()
	{
		return this.parent;
	}

	public virtual RDOM.ParNode getNode()
	{
		return this.getParent().getNode().asPar();
	}

	public virtual bool isPar()
	{
		return true;
	}

	public virtual bool isChart()
	{
		return false;
	}

	public virtual LDOM.ParRegion asPar()
	{
		return this;
	}

	public virtual LDOM.ChartRegion asChart()
	{
		// A paragraph is never a chart, so asking for one fails instead of returning null.
		throw (Err.err());
	}

	public virtual GeomBackgroundStyle getBgStyle()
	{
		// The helper gets the same absolute position that getX and getY compute. For example, page
		// x 100 plus rgn x 20 gives 120.
		return BackgroundsUpdaterHelper.updateStyle(this.rgn.getBgStyle(), this.px + this.rgn.getX(), this.py + this.rgn.getY());
	}

	public virtual Region getRegion()
	{
		return this;
	}

	public virtual TextRegion getText()
	{
		return this;
	}

	private ContentElemRegionImpl parent;

	private ParRgn rgn;

	private long px;

	private long py;

	private int ix;
}
}
