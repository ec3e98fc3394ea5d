/*
 * Identifies a row by three parts kept as an immutable value: a content pointer, an integer
 * content position and an integer row number. create and setContentPtr reject a null pointer,
 * while contentPos and row accept any int, including negatives. Each setter returns a new RowPtr
 * with one field replaced. eq compares pointer, position and row in that order, and GetHashCode
 * caches a mix of all three.
 */
using schema.runtime.datatypes;

namespace genrap.geom.intf.types
{
	public class RowPtr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1841240364;
		private int hash;
		private readonly genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr;
		private readonly int contentPos;
		private readonly int row;

		private RowPtr(genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr, int contentPos, int row)
		{
			hash = 0;
			this.contentPtr = contentPtr;
			this.contentPos = contentPos;
			this.row = row;
		}

		public static RowPtr create(genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr, int contentPos, int row)
		{
			schema.runtime.err.SchemaException.ensure(contentPtr != null);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new RowPtr(contentPtr, contentPos, row);
		}

		public virtual genrap.reportschema.selAndPtrs.RSReportContPtr getContentPtr()
		{
			return contentPtr;
		}

		public virtual int getContentPos()
		{
			return contentPos;
		}

		public virtual int getRow()
		{
			return row;
		}

		public virtual RowPtr setContentPtr(genrap.reportschema.selAndPtrs.RSReportContPtr contentPtr)
		{
			schema.runtime.err.SchemaException.ensure(contentPtr != null);
			return new RowPtr(contentPtr, contentPos, row);
		}

		public virtual RowPtr setContentPos(int contentPos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RowPtr(contentPtr, contentPos, row);
		}

		/// <summary>
		/// For example, calling setRow(6) on a RowPtr with contentPos 2 and row 5 yields a new one
		/// with 2 and 6, and the original stays at row 5.
		/// </summary>
		public virtual RowPtr setRow(int row)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new RowPtr(contentPtr, contentPos, row);
		}

		public override bool Equals(object obj)
		{
			return ((obj is RowPtr) && eq((RowPtr)obj)) ? true : false;
		}

		public virtual bool eq(RowPtr obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// contentPtr is compared first, through RSReportContPtr.eq. The two ints are compared
			// only when the pointers match.
			return (eqContentPtr(this, obj) && eqContentPos(this, obj) && eqRow(this, obj)) ? true : false;
		}

		 private static bool eqContentPtr(RowPtr o1, RowPtr o2)
		{
			genrap.reportschema.selAndPtrs.RSReportContPtr v1 = o1.getContentPtr();
			genrap.reportschema.selAndPtrs.RSReportContPtr v2 = o2.getContentPtr();
			return (v1 == null ? v2 == null : v2 != null && v1.eq(v2));
		}

		 private static bool eqContentPos(RowPtr o1, RowPtr o2)
		{
			int v1 = o1.getContentPos();
			int v2 = o2.getContentPos();
			return ((v1 == v2) ? true : false);
		}

		 private static bool eqRow(RowPtr o1, RowPtr o2)
		{
			int v1 = o1.getRow();
			int v2 = o2.getRow();
			return ((v1 == v2) ? true : false);
		}

		public override string ToString()
		{
			var b = new java.lang.StringBuffer();
			b.append("{");
			b.append("contentPtr=");
			b.append(getContentPtr());
			b.append(", ");
			b.append("contentPos=");
			b.append(getContentPos());
			b.append(", ");
			b.append("row=");
			b.append(getRow());
			b.append("}");
			return b.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Each field is offset by its own constant before the XOR. For example, row 0
				// contributes 1227387530 and row 1 contributes 1227387531, so with the other
				// fields fixed, changing the row changes h.
				var h = TYPE_HASH;
				// contentPtr is dereferenced without a null check because create and setContentPtr
				// guarantee it is set.
				h ^= contentPtr.GetHashCode() + -1829918459;
				h ^= contentPos + -1829918613;
				h ^= row + 1227387530;
				// Zero is the uncomputed marker, so a zero mix is stored as TYPE_HASH instead.
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}

		/// <summary>
		/// Shallow copy: the clone shares the same contentPtr and carries over the cached hash
		/// value.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
