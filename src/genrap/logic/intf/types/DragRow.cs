/*
 * Records a row drag as an immutable value made of a row pointer, a long y and an int pageIx. The
 * pointer must be non-null, while y and pageIx accept any value. Setters return new instances with
 * one field changed, and eq requires all three fields to match.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.geom.intf.types;

namespace genrap.logic.intf.types
{
	public class DragRow : ImmObject
	{
		private const int TYPE_HASH = -717803546;
		private int hash;
		private readonly RowPtr ptr;
		private readonly long y;
		private readonly int pageIx;

		private DragRow (RowPtr ptr, long y, int pageIx)
		{
			this.hash = 0;
			this.ptr = ptr;
			this.y = y;
			this.pageIx = pageIx;
		}

		public static DragRow create(RowPtr ptr, long y, int pageIx)
		{
			SchemaException.ensure(ptr != null);
			// Both checks pass unconditionally, so y and pageIx may be negative or zero.
			SchemaException.ensure(true);
			SchemaException.ensure(true);

			return new DragRow(ptr, y, pageIx);
		}

		public virtual RowPtr getPtr ()
		{
			return ptr;
		}

		public virtual long getY ()
		{
			return y;
		}

		public virtual int getPageIx ()
		{
			return pageIx;
		}

		public virtual DragRow setPtr (RowPtr ptr)
		{
			SchemaException.ensure(ptr != null);

			return new DragRow(ptr, y, pageIx);
		}

		public virtual DragRow setY (long y)
		{
			SchemaException.ensure(true);

			return new DragRow(ptr, y, pageIx);
		}

		public virtual DragRow setPageIx (int pageIx)
		{
			SchemaException.ensure(true);

			return new DragRow(ptr, y, pageIx);
		}

		public override bool Equals(object obj)
		{
			// Any DragRow, a subclass instance included, is accepted and compared field by field.
			return obj is DragRow && eq((DragRow)obj);
		}

		public virtual bool eq(DragRow obj)
		{
			if (obj == null)
				return false;

			if ((object)this == (object)obj)
				return true;

			// The comparison order is pointer, then y, then pageIx, and it stops at the first
			// mismatch.
			return eqPtr(this, obj) && eqY(this, obj) && eqPageIx(this, obj);
		}

		private static bool eqPtr(DragRow o1, DragRow o2)
		{
			RowPtr tmp1 = o1.getPtr();
			RowPtr tmp2 = o2.getPtr();

			return (tmp1 == null) ? tmp2 == null : tmp2 != null && tmp1.eq(tmp2);
		}

		private static bool eqY(DragRow o1, DragRow o2)
		{
			long tmp1 = o1.getY();
			long tmp2 = o2.getY();

			return (tmp1 == tmp2);
		}

		private static bool eqPageIx(DragRow o1, DragRow o2)
		{
			int tmp1 = o1.getPageIx();
			int tmp2 = o2.getPageIx();

			return (tmp1 == tmp2);
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();

			sb.append("{");
			sb.append("ptr=");
			sb.append((object)getPtr());
			sb.append(", ");
			sb.append("y=");
			sb.append(getY());
			sb.append(", ");
			sb.append("pageIx=");
			// Example: {ptr=P, y=40, pageIx=1} for a y of 40 and a page index of 1, where P is the
			// pointer's own text.
			sb.append(getPageIx());
			sb.append("}");

			return sb.ToString();
		}
	}
}
