/*
 * Holds an immutable row span and column span as two ints, with no range checks on either.
 * setRowSpan and setColSpan each return a new instance with one field replaced. eq compares both
 * spans, and GetHashCode mixes each span with its own salt and caches the result.
 */
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System.Text;

namespace genrap.geom.layout.types
{
	public class CellInfo: ImmObject
	{
		const int TYPE_HASH = -853260976 /*Genrap.Schema.genrap.geom.layout.types.CellInfo*/;
		private int hash = 0;

		private readonly int rowSpan;
		private readonly int colSpan;

		private CellInfo(int rowSpan, int colSpan)
		{
			this.rowSpan = rowSpan;
			this.colSpan = colSpan;
		}
		
		public static CellInfo create(int rowSpan, int colSpan)
		{
			return new CellInfo(rowSpan, colSpan);
		}
	
		public virtual int getRowSpan()
		{
			return rowSpan;
		}

		public virtual int getColSpan()
		{
			return colSpan;
		}

		public virtual CellInfo setRowSpan(int rowSpan)
		{
			return new CellInfo(rowSpan, colSpan);
		}

		public virtual CellInfo setColSpan(int colSpan)
		{
			return new CellInfo(rowSpan, colSpan);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is CellInfo) && eq((CellInfo) obj);
		}

		public virtual bool eq(CellInfo obj)
		{
			if (obj == null) return false;

			if (this == obj) return true;

			return eqRowSpan(this, obj) && eqColSpan(this, obj);
		}

		private static bool eqRowSpan(CellInfo o1, CellInfo o2)
		{
			int v1 = o1.getRowSpan();
			int v2 = o2.getRowSpan();
			return (v1 == v2);
		}

		private static bool eqColSpan(CellInfo o1, CellInfo o2)
		{
			int v1 = o1.getColSpan();
			int v2 = o2.getColSpan();
			return (v1 == v2);
		}

		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			buf.Append("{");
			buf.Append("rowSpan=");
			buf.Append(getRowSpan());
			buf.Append(", ");
			buf.Append("colSpan=");
			buf.Append(getColSpan());
			buf.Append("}");
			return buf.ToString();
		}
		
		/// <summary>
		/// The hash is computed on first use; because zero means not computed, a zero result is
		/// stored as TYPE_HASH. Separate salts per field mean a row span and a column span of the
		/// same value add different amounts before the XOR.
		/// </summary>
		public override int GetHashCode() 
		{
			if (hash == 0) {
				int result = TYPE_HASH;
				result ^= rowSpan + -1017149196;
				result ^= colSpan + -1454961254;
				hash = (result==0) ? TYPE_HASH : result;
			}
			return hash;
		}
	}
}
