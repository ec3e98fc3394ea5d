/*
 * Records a column drag as an immutable pair of a column pointer and a long x. The pointer must be
 * non-null, while x accepts any long because its check is constant true. Setters return new
 * instances, and eq matches both fields exactly.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.geom.intf.types;

namespace genrap.logic.intf.types
{
	public class DragColumn : ImmObject
	{
		private const int TYPE_HASH = 127078858;
		private int hash;
		private readonly ColumnPtr ptr;
		private readonly long x;

		private DragColumn (ColumnPtr ptr, long x)
		{
			this.hash = 0;
			this.ptr = ptr;
			this.x = x;
		}

		public static DragColumn create(ColumnPtr ptr, long x)
		{
			SchemaException.ensure(ptr != null);
			SchemaException.ensure(true);

			return new DragColumn(ptr, x);
		}

		public virtual ColumnPtr getPtr ()
		{
			return ptr;
		}

		public virtual long getX ()
		{
			return x;
		}

		public virtual DragColumn setPtr (ColumnPtr ptr)
		{
			SchemaException.ensure(ptr != null);

			return new DragColumn(ptr, x);
		}

		public virtual DragColumn setX (long x)
		{
			SchemaException.ensure(true);

			return new DragColumn(ptr, x);
		}

		public override bool Equals(object obj)
		{
			// Subclass instances also pass the type test and are compared by their DragColumn
			// fields.
			return obj is DragColumn && eq((DragColumn)obj);
		}

		public virtual bool eq(DragColumn obj)
		{
			if (obj == null)
				return false;

			if ((object)this == (object)obj)
				return true;

			// The pointer is compared first, so x is read only when the pointers match.
			return eqPtr(this, obj) && eqX(this, obj);
		}

		private static bool eqPtr(DragColumn o1, DragColumn o2)
		{
			ColumnPtr tmp1 = o1.getPtr();
			ColumnPtr tmp2 = o2.getPtr();

			return (tmp1 == null) ? tmp2 == null : tmp2 != null && tmp1.eq(tmp2);
		}

		private static bool eqX(DragColumn o1, DragColumn o2)
		{
			long tmp1 = o1.getX();
			long tmp2 = o2.getX();

			return (tmp1 == tmp2);
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();

			sb.append("{");
			sb.append("ptr=");
			sb.append((object)getPtr());
			sb.append(", ");
			sb.append("x=");
			// ToString gives, for example, {ptr=P, x=120} for an x of 120, where P is the
			// pointer's own text.
			sb.append(getX());
			sb.append("}");

			return sb.ToString();
		}
	}
}
