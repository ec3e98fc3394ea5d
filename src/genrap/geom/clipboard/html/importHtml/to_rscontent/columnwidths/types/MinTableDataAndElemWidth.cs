/*
 * Bundles a required element ColWidth, an optional MinTableData and an int iterTable into one
 * immutable value. Only elemWidth is checked for null; the table data may be null, and iterTable
 * takes any value. Each set method returns a new instance with one field replaced, eq compares the
 * three fields in order, and GetHashCode mixes them once and caches the result.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	using System.Text;
	
	public class MinTableDataAndElemWidth : schema.runtime.datatypes.ImmObject
	{
		
		private const int TYPE_HASH = -605361914;
		
		private int hash = 0;
		
		private readonly ColWidth elemWidth;
		
		private readonly MinTableData minTableData;
		
		/// <summary>
		/// Plain int with no range check; it takes part in both eq and GetHashCode.
		/// </summary>
		private readonly int iterTable;
		
		private MinTableDataAndElemWidth(ColWidth elemWidth, MinTableData minTableData, int iterTable)
		{
			
			this.elemWidth = elemWidth;
			this.minTableData = minTableData;
			this.iterTable = iterTable;
		}
		
		public static MinTableDataAndElemWidth create(ColWidth elemWidth, MinTableData minTableDataOrNull, int iterTable)
		{
			schema.runtime.err.SchemaException.ensure(elemWidth != null);
			schema.runtime.err.SchemaException.ensure(true);
			return new MinTableDataAndElemWidth(elemWidth, minTableDataOrNull, iterTable);
		}
		
		public virtual ColWidth getElemWidth()
		{
			return elemWidth;
		}
		
		public virtual MinTableData tryGetMinTableData()
		{
			return minTableData;
		}
		
		public virtual int getIterTable()
		{
			return iterTable;
		}
		
		public virtual MinTableDataAndElemWidth setElemWidth(ColWidth elemWidth)
		{
			schema.runtime.err.SchemaException.ensure(elemWidth != null);
			return new MinTableDataAndElemWidth(elemWidth, minTableData, iterTable);
		}
		
		/// <summary>
		/// Null is allowed here, as in create, and tryGetMinTableData then returns null.
		/// </summary>
		public virtual MinTableDataAndElemWidth setMinTableData(MinTableData minTableDataOrNull)
		{
			return new MinTableDataAndElemWidth(elemWidth, minTableDataOrNull, iterTable);
		}
		
		public virtual MinTableDataAndElemWidth setIterTable(int iterTable)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new MinTableDataAndElemWidth(elemWidth, minTableData, iterTable);
		}
		
		public override bool Equals(object obj)
		{
			if (!(obj is MinTableDataAndElemWidth) || !eq((MinTableDataAndElemWidth) obj))
			{
				return false;
			}
			return true;
		}
		
		public virtual bool eq(MinTableDataAndElemWidth obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (!eqElemWidth(this, obj) || !eqMinTableData(this, obj) || !eqIterTable(this, obj))
			{
				return false;
			}
			return true;
		}
		
		private static bool eqElemWidth(MinTableDataAndElemWidth o1, MinTableDataAndElemWidth o2)
		{
			ColWidth a = o1.getElemWidth();
			ColWidth b = o2.getElemWidth();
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
		
		/// <summary>
		/// Null on both sides counts as equal, null against a table is unequal, and otherwise
		/// MinTableData.eq compares the tables field by field.
		/// </summary>
		private static bool eqMinTableData(MinTableDataAndElemWidth o1, MinTableDataAndElemWidth o2)
		{
			MinTableData a = o1.tryGetMinTableData();
			MinTableData b = o2.tryGetMinTableData();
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
		
		private static bool eqIterTable(MinTableDataAndElemWidth o1, MinTableDataAndElemWidth o2)
		{
			int a = o1.getIterTable();
			int b = o2.getIterTable();
			// Compared by value, so two records that differ only in iterTable are unequal.
			if (a != b)
			{
				return false;
			}
			return true;
		}
		
		public override string ToString()
		{
			StringBuilder b = new StringBuilder();
			b.Append("{");
			b.Append("elemWidth=");
			b.Append(getElemWidth());
			b.Append(", ");
			b.Append("minTableData=");
			// Without the fallback, a null table would append nothing, since StringBuilder.Append
			// skips a null object; iterTable appends as its decimal text.
			b.Append((object) tryGetMinTableData() ?? "null");
			b.Append(", ");
			b.Append("iterTable=");
			b.Append(getIterTable());
			b.Append("}");
			return b.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= elemWidth.GetHashCode() + 492111911;
				// A null table contributes only the offset constant, the same as a table whose
				// hash is 0.
				h ^= minTableData != null ? (minTableData.GetHashCode() + - 1370911818) : - 1370911818;
				// iterTable enters through its own offset, so records that differ only in
				// iterTable usually get different hashes.
				h ^= iterTable + - 1245023162;
				// Keeps 0 free as the not-computed marker for the hash field.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		public virtual new object MemberwiseClone()
		{
			// Shallow copy; it shares elemWidth, the table data and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
