/*
 * Holds an immutable record of a table's optional overall width, its array of explicit column
 * widths and its explicit cells. Instances come from create and change only through set methods
 * that return a new instance. create and the set methods reject a null width array or null cells
 * through SchemaException.ensure, while the table width may be null. eq compares field by field
 * with each field type's own eq, and GetHashCode mixes the field hashes once and caches the
 * result.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	using System.Text;
	
	public class ExplicitTableData : schema.runtime.datatypes.ImmObject
	{
		
		/// <summary>
		/// Seed for the hash mix; it is also the fallback value when the mix comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -1524515676;
		
		/// <summary>
		/// Cached hash; 0 means not yet computed. Each instance made by the constructor starts at
		/// 0, so a set method's result computes its own hash.
		/// </summary>
		private int hash = 0;
		
		private readonly ColWidthOrPct tableWidth;
		
		private readonly NonReqColWidthOrPctArray explicitWidths;
		
		private readonly ExplicitDataCells cells;
		
		/// <summary>
		/// Stores the fields without checks; only create and the set methods call it, and those
		/// enforce the null rules.
		/// </summary>
		private ExplicitTableData(ColWidthOrPct tableWidth, NonReqColWidthOrPctArray explicitWidths, ExplicitDataCells cells)
		{
			
			this.tableWidth = tableWidth;
			this.explicitWidths = explicitWidths;
			this.cells = cells;
		}
		
		public static ExplicitTableData create(ColWidthOrPct tableWidthOrNull, NonReqColWidthOrPctArray explicitWidths, ExplicitDataCells cells)
		{
			schema.runtime.err.SchemaException.ensure(explicitWidths != null);
			schema.runtime.err.SchemaException.ensure(cells != null);
			return new ExplicitTableData(tableWidthOrNull, explicitWidths, cells);
		}
		
		public virtual ColWidthOrPct tryGetTableWidth()
		{
			return tableWidth;
		}
		
		public virtual NonReqColWidthOrPctArray getExplicitWidths()
		{
			return explicitWidths;
		}
		
		public virtual ExplicitDataCells getCells()
		{
			return cells;
		}
		
		public virtual ExplicitTableData setTableWidth(ColWidthOrPct tableWidthOrNull)
		{
			return new ExplicitTableData(tableWidthOrNull, explicitWidths, cells);
		}
		
		public virtual ExplicitTableData setExplicitWidths(NonReqColWidthOrPctArray explicitWidths)
		{
			schema.runtime.err.SchemaException.ensure(explicitWidths != null);
			return new ExplicitTableData(tableWidth, explicitWidths, cells);
		}
		
		public virtual ExplicitTableData setCells(ExplicitDataCells cells)
		{
			schema.runtime.err.SchemaException.ensure(cells != null);
			return new ExplicitTableData(tableWidth, explicitWidths, cells);
		}
		
		public override bool Equals(object obj)
		{
			// The is test fails for null, so Equals(null) returns false without reaching eq.
			if (!(obj is ExplicitTableData) || !eq((ExplicitTableData) obj))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(ExplicitTableData obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (!eqTableWidth(this, obj) || !eqExplicitWidths(this, obj) || !eqCells(this, obj))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Two null table widths count as equal, one null and one set are unequal, and otherwise
		/// ColWidthOrPct.eq decides.
		/// </summary>
		private static bool eqTableWidth(ExplicitTableData o1, ExplicitTableData o2)
		{
			ColWidthOrPct a = o1.tryGetTableWidth();
			ColWidthOrPct b = o2.tryGetTableWidth();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else
			{
				if (b == null || !a.eq(b))
				{
					return false;
				}
			}
			return true;
		}
		
		private static bool eqExplicitWidths(ExplicitTableData o1, ExplicitTableData o2)
		{
			NonReqColWidthOrPctArray a = o1.getExplicitWidths();
			NonReqColWidthOrPctArray b = o2.getExplicitWidths();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else
			{
				if (b == null || !a.eq(b))
				{
					return false;
				}
			}
			return true;
		}
		
		private static bool eqCells(ExplicitTableData o1, ExplicitTableData o2)
		{
			ExplicitDataCells a = o1.getCells();
			ExplicitDataCells b = o2.getCells();
			if (a == null)
			{
				if (b != null)
				{
					return false;
				}
			}
			else
			{
				if (b == null || !a.eq(b))
				{
					return false;
				}
			}
			return true;
		}
		
		public override string ToString()
		{
			StringBuilder b = new StringBuilder();
			b.Append("{");
			b.Append("tableWidth=");
			// StringBuilder.Append with a null object appends nothing, so the fallback makes a
			// missing width print as null; the other two fields are never null.
			b.Append((object) tryGetTableWidth() ?? "null");
			b.Append(", ");
			b.Append("explicitWidths=");
			b.Append(getExplicitWidths());
			b.Append(", ");
			b.Append("cells=");
			b.Append(getCells());
			b.Append("}");
			return b.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// A null width contributes only the offset constant, the same as a width whose
				// hash is 0.
				h ^= tableWidth != null ? (tableWidth.GetHashCode() + 688346088) : 688346088;
				h ^= explicitWidths.GetHashCode() + 1793613841;
				h ^= cells.GetHashCode() + - 1610747903;
				// Replacing a zero result with TYPE_HASH keeps the cache non-zero, so the check
				// above skips recomputation on later calls.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		public virtual new object MemberwiseClone()
		{
			// Returns a shallow copy from base.MemberwiseClone; it shares the field objects and
			// the cached hash, which stays valid because the fields are readonly.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
