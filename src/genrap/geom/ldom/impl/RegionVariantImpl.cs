/*
 * Holds a region as a tagged variant over eleven kinds. Each constructor takes one concrete region
 * type, stores it in the matching field and sets the other ten to null. The isX methods test
 * whether that one field is non-null. The asX methods return it after GeomErr.ensure checks it, so
 * callers should ask isX before asX to avoid an error. The object only stores a reference and
 * builds nothing, so asX hands back the same instance that was passed in.
 */
using genrap.geom.common;
using genrap.geom.geom_doc;
using genrap.geom.ldom.intf;

namespace genrap.geom.ldom.impl
{
public class RegionVariantImpl : LDOM.RegionVariant
{
	/// <summary>
	/// Passing null to any constructor leaves all eleven fields null. Then every isX returns false
	/// and every asX fails.
	/// </summary>
	public RegionVariantImpl(ParRegionImpl par) : base()
	{
		this.parOrNull = par;
		this.tableOrNull = null;
		this.gridOrNull = null;
		this.pageBrOrNull = null;
		this.chartOrNull = null;
		this.contentOrNull = null;
		this.elemOrNull = null;
		this.tcellOrNull = null;
		this.gcellOrNull = null;
		this.lineOrNull = null;
		this.ltokenOrNull = null;
	}
	/// <summary>
	/// TableRegionImpl.asVariant uses this constructor, so only tableOrNull is set.
	/// </summary>
	public RegionVariantImpl(TableRegionImpl table) : base()
	{
		this.parOrNull = null;
		this.tableOrNull = table;
		this.gridOrNull = null;
		this.pageBrOrNull = null;
		this.chartOrNull = null;
		this.contentOrNull = null;
		this.elemOrNull = null;
		this.tcellOrNull = null;
		this.gcellOrNull = null;
		this.lineOrNull = null;
		this.ltokenOrNull = null;
	}
	public RegionVariantImpl(GridRegionImpl grid) : base()
	{
		this.parOrNull = null;
		this.tableOrNull = null;
		this.gridOrNull = grid;
		this.pageBrOrNull = null;
		this.chartOrNull = null;
		this.contentOrNull = null;
		this.elemOrNull = null;
		this.tcellOrNull = null;
		this.gcellOrNull = null;
		this.lineOrNull = null;
		this.ltokenOrNull = null;
	}
	public RegionVariantImpl(PageBrRegionImpl br) : base()
	{
		this.parOrNull = null;
		this.tableOrNull = null;
		this.gridOrNull = null;
		this.pageBrOrNull = br;
		this.chartOrNull = null;
		this.contentOrNull = null;
		this.elemOrNull = null;
		this.tcellOrNull = null;
		this.gcellOrNull = null;
		this.lineOrNull = null;
		this.ltokenOrNull = null;
	}
	public RegionVariantImpl(VChartRegionImpl chart) : base()
	{
		this.parOrNull = null;
		this.tableOrNull = null;
		this.gridOrNull = null;
		this.pageBrOrNull = null;
		this.chartOrNull = chart;
		this.contentOrNull = null;
		this.elemOrNull = null;
		this.tcellOrNull = null;
		this.gcellOrNull = null;
		this.lineOrNull = null;
		this.ltokenOrNull = null;
	}
	public RegionVariantImpl(ContentRegionImpl content) : base()
	{
		this.parOrNull = null;
		this.tableOrNull = null;
		this.gridOrNull = null;
		this.pageBrOrNull = null;
		this.chartOrNull = null;
		this.contentOrNull = content;
		this.elemOrNull = null;
		this.tcellOrNull = null;
		this.gcellOrNull = null;
		this.lineOrNull = null;
		this.ltokenOrNull = null;
	}
	public RegionVariantImpl(ContentElemRegionImpl elem) : base()
	{
		this.parOrNull = null;
		this.tableOrNull = null;
		this.gridOrNull = null;
		this.pageBrOrNull = null;
		this.chartOrNull = null;
		this.contentOrNull = null;
		this.elemOrNull = elem;
		this.tcellOrNull = null;
		this.gcellOrNull = null;
		this.lineOrNull = null;
		this.ltokenOrNull = null;
	}
	/// <summary>
	/// Takes the concrete cell type but stores it in a field typed as the LDOM interface. This lets
	/// asTCell return it with no cast.
	/// </summary>
	public RegionVariantImpl(TCellRegionImpl tcell) : base()
	{
		this.parOrNull = null;
		this.tableOrNull = null;
		this.gridOrNull = null;
		this.pageBrOrNull = null;
		this.chartOrNull = null;
		this.contentOrNull = null;
		this.elemOrNull = null;
		this.tcellOrNull = tcell;
		this.gcellOrNull = null;
		this.lineOrNull = null;
		this.ltokenOrNull = null;
	}
	public RegionVariantImpl(GCellRegionImpl gcell) : base()
	{
		this.parOrNull = null;
		this.tableOrNull = null;
		this.gridOrNull = null;
		this.pageBrOrNull = null;
		this.chartOrNull = null;
		this.contentOrNull = null;
		this.elemOrNull = null;
		this.tcellOrNull = null;
		this.gcellOrNull = gcell;
		this.lineOrNull = null;
		this.ltokenOrNull = null;
	}
	/// <summary>
	/// TextLineRegionImpl.asVariant uses this constructor. The line is kept under its interface
	/// type, like the cell and token kinds.
	/// </summary>
	public RegionVariantImpl(TextLineRegionImpl line) : base()
	{
		this.parOrNull = null;
		this.tableOrNull = null;
		this.gridOrNull = null;
		this.pageBrOrNull = null;
		this.chartOrNull = null;
		this.contentOrNull = null;
		this.elemOrNull = null;
		this.tcellOrNull = null;
		this.gcellOrNull = null;
		this.lineOrNull = line;
		this.ltokenOrNull = null;
	}
	public RegionVariantImpl(LTokenObjImpl ltoken) : base()
	{
		this.parOrNull = null;
		this.tableOrNull = null;
		this.gridOrNull = null;
		this.pageBrOrNull = null;
		this.chartOrNull = null;
		this.contentOrNull = null;
		this.elemOrNull = null;
		this.tcellOrNull = null;
		this.gcellOrNull = null;
		this.lineOrNull = null;
		this.ltokenOrNull = ltoken;
	}
	/// <summary>
	/// The isX checks are independent of each other. For a variant built by one of these
	/// constructors, at most one of them returns true.
	/// </summary>
	public virtual bool isContent()
	{
		return this.contentOrNull != null;
	}

	/// <summary>
	/// Fails through GeomErr.ensure when the variant holds some other kind. Otherwise it returns
	/// the stored region as its interface type.
	/// </summary>
	public virtual LDOM.ContentRegion asContent()
	{
		ContentRegionImpl p = this.contentOrNull;
		GeomErr.ensure(p != null);
		return p;
	}

	public virtual bool isContentElem()
	{
		return this.elemOrNull != null;
	}

	public virtual LDOM.ContentElemRegion asContentElem()
	{
		ContentElemRegionImpl p = this.elemOrNull;
		GeomErr.ensure(p != null);
		return p;
	}

	public virtual bool isPar()
	{
		return this.parOrNull != null;
	}

	public virtual LDOM.ParRegion asPar()
	{
		ParRegionImpl p = this.parOrNull;
		GeomErr.ensure(p != null);
		return p;
	}

	public virtual bool isTable()
	{
		return this.tableOrNull != null;
	}

	public virtual LDOM.TableRegion asTable()
	{
		TableRegionImpl p = this.tableOrNull;
		GeomErr.ensure(p != null);
		return p;
	}

	public virtual bool isTCell()
	{
		return this.tcellOrNull != null;
	}

	/// <summary>
	/// Same pattern as asContent, except the local is typed as the interface because the field is.
	/// </summary>
	public virtual LDOM.TCellRegion asTCell()
	{
		LDOM.TCellRegion p = this.tcellOrNull;
		GeomErr.ensure(p != null);
		return p;
	}

	public virtual bool isGrid()
	{
		return this.gridOrNull != null;
	}

	public virtual LDOM.GridRegion asGrid()
	{
		GridRegionImpl p = this.gridOrNull;
		GeomErr.ensure(p != null);
		return p;
	}

	public virtual bool isGCell()
	{
		return this.gcellOrNull != null;
	}

	public virtual LDOM.GCellRegion asGCell()
	{
		LDOM.GCellRegion p = this.gcellOrNull;
		GeomErr.ensure(p != null);
		return p;
	}

	public virtual bool isPageBr()
	{
		return this.pageBrOrNull != null;
	}

	public virtual LDOM.PageBrRegion asPageBr()
	{
		PageBrRegionImpl p = this.pageBrOrNull;
		GeomErr.ensure(p != null);
		return p;
	}

	public virtual bool isTextLine()
	{
		return this.lineOrNull != null;
	}

	public virtual LDOM.TextLineRegion asTextLine()
	{
		LDOM.TextLineRegion p = this.lineOrNull;
		GeomErr.ensure(p != null);
		return p;
	}

	public virtual bool isLToken()
	{
		return this.ltokenOrNull != null;
	}

	public virtual LDOM.LTokenObj asLToken()
	{
		LDOM.LTokenObj p = this.ltokenOrNull;
		GeomErr.ensure(p != null);
		return p;
	}

	public virtual bool isChart()
	{
		return this.chartOrNull != null;
	}

	/// <summary>
	/// A variant built from a ParRegionImpl has chartOrNull set to null. So this fails for it, just
	/// as ParRegionImpl.asChart does.
	/// </summary>
	public virtual LDOM.ChartRegion asChart()
	{
		VChartRegionImpl p = this.chartOrNull;
		GeomErr.ensure(p != null);
		return p;
	}

	/// <summary>
	/// After construction only one of these eleven fields can be non-null, and none is assigned
	/// anywhere else. So the variant's kind is fixed for its lifetime.
	/// </summary>
	private VChartRegionImpl chartOrNull;
	private PageBrRegionImpl pageBrOrNull;
	private GridRegionImpl gridOrNull;
	private TableRegionImpl tableOrNull;
	private ParRegionImpl parOrNull;
	private ContentRegionImpl contentOrNull;
	private ContentElemRegionImpl elemOrNull;
	private LDOM.TCellRegion tcellOrNull;
	private LDOM.GCellRegion gcellOrNull;
	private LDOM.TextLineRegion lineOrNull;
	private LDOM.LTokenObj ltokenOrNull;
}
}
