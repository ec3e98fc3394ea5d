/*
 * Wraps one TextLine of a paragraph or chart region. It stores the parent's text view and the
 * origin of the parent's rectangle, so getRect can add the line's own offsets. Tokens are wrapped
 * on demand as new LTokenObjImpl objects. Parent and page lookups go through the stored
 * TextRegion's getRegion.
 */
using genrap.geom.geom_doc;
using genrap.geom.ldom.intf;

namespace genrap.geom.ldom.impl
{
public class TextLineRegionImpl : LDOM.TextLineRegion, Region
{
	public TextLineRegionImpl(LDOM.ParRegion parent, TextLine rgn, int ix) : base()
	{
		this.parent = parent.getText();
		this.rgn = rgn;
		// The origin is the parent's absolute rectangle, which already includes the parent's own
		// offset. For example, a paragraph at page x 100 plus its x 20 gives 120, and a line x of
		// 5 then places the line at 125.
		this.px = parent.getRect().getX();
		this.py = parent.getRect().getY();
		this.ix = ix;
	}
	public TextLineRegionImpl(LDOM.ChartRegion parent, TextLine rgn, int ix) : base()
	{
		this.parent = parent.getText();
		this.rgn = rgn;
		this.px = parent.getRect().getX();
		this.py = parent.getRect().getY();
		this.ix = ix;
	}
	public virtual TextLine getRgn()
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

	/// <summary>
	/// Public, unlike getX, and returns the absolute top of the line.
	/// </summary>
	public virtual long getY()
	{
		return this.py + this.rgn.getY();
	}

	private long getX()
	{
		return this.px + this.rgn.getX();
	}

	public virtual int size()
	{
		return this.rgn.getTokens().size();
	}

	public virtual LDOM.LTokenObj getToken(int ix)
	{
		// Like ParRegionImpl.getLine, this builds a new wrapper on each call.
		return new LTokenObjImpl(this, this.rgn.getTokens().get(ix), ix);
	}

	public virtual Region tryGetChild(int ix)
	{
		return this.getToken(ix).getRegion();
	}

	public virtual LDOM.RegionVariant asVariant()
	{
		return new RegionVariantImpl(this);
	}

	public virtual Region tryGetParent()
	{
		return this.parent.getRegion();
	}

	public virtual LDOM.LPageObj getPage()
	{
		return this.parent.getRegion().getPage();
	}

	public virtual TextRegion getParent()
	{
		return this.parent;
	}

	public virtual Region getRegion()
	{
		return this;
	}

	private TextRegion parent;

	private TextLine rgn;

	private long px;

	private long py;

	private int ix;
}
}
