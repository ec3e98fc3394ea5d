/*
 * Describes one table as an immutable value: a required overall ColWidth, a required ColWidthArray
 * of column widths, and the MinDataCells with its rows. create and every set method check their
 * argument for null through SchemaException.ensure, so all three fields are non-null on every
 * instance; set methods return a new MinTableData. eq compares the fields in order with each
 * type's eq, stopping at the first difference, and GetHashCode mixes all three and caches the
 * result.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	using System.Text;
	
	public class MinTableData : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = 1521406598;
		
		/// <summary>
		/// Cached hash; 0 means not computed yet, and each new instance, including set method
		/// results, starts at 0.
		/// </summary>
		private int hash = 0;
		
		private readonly ColWidth tableWidth;
		
		private readonly ColWidthArray colWidths;
		
		private readonly MinDataCells cells;
		
		private MinTableData(ColWidth tableWidth, ColWidthArray colWidths, MinDataCells cells)
		{
			
			this.tableWidth = tableWidth;
			this.colWidths = colWidths;
			this.cells = cells;
		}
		
		public static MinTableData create(ColWidth tableWidth, ColWidthArray colWidths, MinDataCells cells)
		{
			schema.runtime.err.SchemaException.ensure(tableWidth != null);
			schema.runtime.err.SchemaException.ensure(colWidths != null);
			schema.runtime.err.SchemaException.ensure(cells != null);
			return new MinTableData(tableWidth, colWidths, cells);
		}
		
		public virtual ColWidth getTableWidth()
		{
			return tableWidth;
		}
		
		public virtual ColWidthArray getColWidths()
		{
			return colWidths;
		}
		
		public virtual MinDataCells getCells()
		{
			return cells;
		}
		
		public virtual MinTableData setTableWidth(ColWidth tableWidth)
		{
			schema.runtime.err.SchemaException.ensure(tableWidth != null);
			return new MinTableData(tableWidth, colWidths, cells);
		}
		
		public virtual MinTableData setColWidths(ColWidthArray colWidths)
		{
			schema.runtime.err.SchemaException.ensure(colWidths != null);
			return new MinTableData(tableWidth, colWidths, cells);
		}
		
		public virtual MinTableData setCells(MinDataCells cells)
		{
			schema.runtime.err.SchemaException.ensure(cells != null);
			return new MinTableData(tableWidth, colWidths, cells);
		}
		
		public override bool Equals(object obj)
		{
			if (!(obj is MinTableData) || !eq((MinTableData) obj))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(MinTableData obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// The || chain stops at the first unequal field, so cells, the deepest structure, are
			// compared last and only when both width fields match.
			if (!eqTableWidth(this, obj) || !eqColWidths(this, obj) || !eqCells(this, obj))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqTableWidth(MinTableData o1, MinTableData o2)
		{
			ColWidth a = o1.getTableWidth();
			ColWidth b = o2.getTableWidth();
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
		
		private static bool eqColWidths(MinTableData o1, MinTableData o2)
		{
			ColWidthArray a = o1.getColWidths();
			ColWidthArray b = o2.getColWidths();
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
		
		private static bool eqCells(MinTableData o1, MinTableData o2)
		{
			MinDataCells a = o1.getCells();
			MinDataCells b = o2.getCells();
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
			b.Append(getTableWidth());
			b.Append(", ");
			b.Append("colWidths=");
			b.Append(getColWidths());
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
				// No null tests are needed because create and the set methods keep all three
				// fields non-null.
				h ^= tableWidth.GetHashCode() + 688346088;
				h ^= colWidths.GetHashCode() + 2049723837;
				h ^= cells.GetHashCode() + - 1610747903;
				// Zero is swapped for TYPE_HASH, so a computed hash can never look like the
				// not-computed marker.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		public virtual new object MemberwiseClone()
		{
			// The shallow copy shares the three field objects and the cached hash with this
			// instance.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
