/*
 * Positions a table horizontally inside the page rectangle two levels up, using the report
 * schema's indent and horizontal alignment. The constructor computes px once, and py is the page
 * top. getX and getY add the TableRgn's own offsets to these. getCell passes the table's absolute
 * position to each new TCellRegionImpl, which adds the cell offsets on top.
 */
using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.ldom.helpers;
using genrap.geom.ldom.intf;
using genrap.geom.rdom.intf;
using ocean.common;

namespace genrap.geom.ldom.impl
{
public class TableRegionImpl : LDOM.TableRegion, Region
{
	public TableRegionImpl(ContentElemRegionImpl parent, TableRgn rgn, int ix) : base()
	{
		Rect pg_rect = parent.getParent().getRect();
		genrap.reportschema.document.RSTable rst = parent.getNode().asTable().getRS();
		genrap.reportschema.document.RSHAlign align = rst.getHAlign();
		this.parent = parent;
		this.rgn = rgn;
		long ppx = pg_rect.getX();
		long pgw = pg_rect.getW();
		long tw = rgn.getW();
		long indent = genrap.reportschema.@base.LengthHelper.calcLogPx(rst.getIndent());
		// Clamps the indent so the table fits. For example, with page width 600, table width 500
		// and indent 150, the indent becomes 100. A table wider than the page gives a negative
		// value, which the next check sets to 0.
		if (indent + rgn.getW() > pgw)
		{
			indent = pgw - rgn.getW();
		}
		if (indent < 0)
		{
			indent = 0;
		}
		if (align.isLeft())
		{
			this.px = ppx + indent;
		}
		else
		{
			if (align.isCenter())
			{
				// Centers the table in the space left after the indent, then shifts it right by
				// the indent. With page x 0, width 600, table 400 and indent 100, the result is
				// (600-500)/2+100 = 150. The division truncates.
				this.px = ppx + (pgw - (tw + indent)) / 2 + indent;
			}
			else
			{
				if (align.isRight())
				{
					// Right alignment ignores the indent and puts the table's right edge on the
					// page's right edge.
					this.px = ppx + pgw - tw;
				}
				else
				{
					// Any alignment that is not left, center or right is rejected.
					throw (Err.errM(align));
				}
			}
		}
		this.py = pg_rect.getY();
		this.ix = ix;
	}
	public virtual int getIx()
	{
		return this.ix;
	}

	public virtual TableRgn getRgn()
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

	public virtual LDOM.ContentElemRegion getParent()
	{
		return this.parent;
	}

	public virtual RDOM.TableNode getNode()
	{
		return this.getParent().getNode().asTable();
	}

	public virtual int size()
	{
		return this.rgn.getCells().size();
	}

	public virtual LDOM.TCellRegion getCell(int ix)
	{
		return new TCellRegionImpl(this, this.rgn.getCells().get(ix), this.getX(), this.getY(), ix);
	}

	public virtual Region tryGetChild(int ix)
	{
		return this.getCell(ix).getRegion();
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

	public virtual GeomBackgroundStyle getBgStyle()
	{
		// Uses the same absolute x and y that getX and getY compute.
		return BackgroundsUpdaterHelper.updateStyle(this.rgn.getBgStyle(), this.px + this.rgn.getX(), this.py + this.rgn.getY());
	}

	public virtual Region getRegion()
	{
		return this;
	}

	private ContentElemRegionImpl parent;

	private TableRgn rgn;

	private long px;

	private long py;

	private int ix;
}
}
