/*
 * Places a table cell region on the page by adding the TCellRgn's offsets to the px, py origin
 * passed in. TableRegionImpl.getCell passes the table's own absolute position as that origin. A
 * cell's content is either one ContentRegionImpl or, for an empty continuation, nothing. size and
 * tryGetContent decide this in the same way, and tryGetChild relies on them agreeing.
 */
using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.ldom.helpers;
using genrap.geom.ldom.intf;

namespace genrap.geom.ldom.impl
{
public class TCellRegionImpl : LDOM.TCellRegion, Region
{
	public TCellRegionImpl(TableRegionImpl parent, TCellRgn rgn, long px, long py, int ix) : base()
	{
		this.parent = parent;
		this.rgn = rgn;
		this.px = px;
		this.py = py;
		this.ix = ix;
	}
	public virtual TCellRgn getRgn()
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

	private long getY()
	{
		return this.py + this.rgn.getY();
	}

	private long getX()
	{
		return this.px + this.rgn.getX();
	}

	/// <summary>
	/// Builds a new ContentRegionImpl at index 0 on each call. It returns null for an empty
	/// continuation and throws for any other content kind.
	/// </summary>
	public virtual LDOM.ContentRegion tryGetContent()
	{
		CellRgnContent crc = this.rgn.getContent();
		LDOM.ContentRegion content;
		if (crc.isContent())
		{
			content = new ContentRegionImpl(this, crc.asContent(), 0);
		}
		else if (crc.isEmptyContinuation())
		{
			content = null;
		}
		else
		{
			throw (GeomErr.err());
		}
		return content;
	}

	/// <summary>
	/// The ix argument is not used, since there is at most one child. An empty continuation makes
	/// GeomErr.ensure fail.
	/// </summary>
	public virtual Region tryGetChild(int ix)
	{
		LDOM.ContentRegion child = this.tryGetContent();
		GeomErr.ensure(child != null);
		return child.getRegion();
	}

	/// <summary>
	/// Mirrors tryGetContent: 1 for content, 0 for an empty continuation, and an error otherwise.
	/// </summary>
	public virtual int size()
	{
		CellRgnContent crc = this.rgn.getContent();
		int count;
		if (crc.isContent())
		{
			count = 1;
		}
		else if (crc.isEmptyContinuation())
		{
			count = 0;
		}
		else
		{
			throw (GeomErr.err());
		}
		return count;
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

	public virtual LDOM.TableRegion getParent()
	{
		return this.parent;
	}

	public virtual GeomBackgroundStyle getBgStyle()
	{
		return BackgroundsUpdaterHelper.updateStyle(this.rgn.getBgStyle(), this.px + this.rgn.getX(), this.py + this.rgn.getY());
	}

	public virtual Region getRegion()
	{
		return this;
	}

	private TableRegionImpl parent;

	private TCellRgn rgn;

	private long px;

	private long py;

	private int ix;
}
}
