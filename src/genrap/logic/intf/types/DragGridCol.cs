/*
 * Captures a grid column drag as an immutable value: a report container pointer plus three ints
 * (pos, srcCol and target). Only the pointer is validated; the three ints take any value,
 * negatives included, because their checks are constant true. Each setter returns a copy with one
 * field changed. eq compares all four fields in order, and GetHashCode caches a seeded XOR of
 * them.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using genrap.reportschema.selAndPtrs;

namespace genrap.logic.intf.types
{
	public class DragGridCol : ImmObject
	{
		private const int TYPE_HASH = -1017905050;
		private int hash;
		private readonly RSReportContPtr ptr;
		/// <summary>
		/// Stored without range checks, so any int passed to create or setPos is kept.
		/// </summary>
		private readonly int pos;
		private readonly int srcCol;
		private readonly int target;

		private DragGridCol (RSReportContPtr ptr, int pos, int srcCol, int target)
		{
			this.hash = 0;
			this.ptr = ptr;
			this.pos = pos;
			this.srcCol = srcCol;
			this.target = target;
		}

		public static DragGridCol create(RSReportContPtr ptr, int pos, int srcCol, int target)
		{
			SchemaException.ensure(ptr != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);

			return new DragGridCol(ptr, pos, srcCol, target);
		}

		public virtual RSReportContPtr getPtr ()
		{
			return ptr;
		}

		public virtual int getPos ()
		{
			return pos;
		}

		public virtual int getSrcCol ()
		{
			return srcCol;
		}

		public virtual int getTarget ()
		{
			return target;
		}

		public virtual DragGridCol setPtr (RSReportContPtr ptr)
		{
			SchemaException.ensure(ptr != null);

			return new DragGridCol(ptr, pos, srcCol, target);
		}

		public virtual DragGridCol setPos (int pos)
		{
			SchemaException.ensure(true);

			return new DragGridCol(ptr, pos, srcCol, target);
		}

		public virtual DragGridCol setSrcCol (int srcCol)
		{
			SchemaException.ensure(true);

			return new DragGridCol(ptr, pos, srcCol, target);
		}

		public virtual DragGridCol setTarget (int target)
		{
			SchemaException.ensure(true);

			return new DragGridCol(ptr, pos, srcCol, target);
		}

		public override bool Equals(object obj)
		{
			return obj is DragGridCol && eq((DragGridCol)obj);
		}

		public virtual bool eq(DragGridCol obj)
		{
			if (obj == null)
				return false;

			if ((object)this == (object)obj)
				return true;

			// The pointer is compared first, then pos, srcCol and target as plain ints; the first
			// difference ends the test.
			return eqPtr(this, obj) && eqPos(this, obj) && eqSrcCol(this, obj) && eqTarget(this, obj);
		}

		private static bool eqPtr(DragGridCol o1, DragGridCol o2)
		{
			RSReportContPtr tmp1 = o1.getPtr();
			RSReportContPtr tmp2 = o2.getPtr();

			return (tmp1 == null) ? tmp2 == null : tmp2 != null && tmp1.eq(tmp2);
		}

		private static bool eqPos(DragGridCol o1, DragGridCol o2)
		{
			int tmp1 = o1.getPos();
			int tmp2 = o2.getPos();

			return (tmp1 == tmp2);
		}

		private static bool eqSrcCol(DragGridCol o1, DragGridCol o2)
		{
			int tmp1 = o1.getSrcCol();
			int tmp2 = o2.getSrcCol();

			return (tmp1 == tmp2);
		}

		private static bool eqTarget(DragGridCol o1, DragGridCol o2)
		{
			int tmp1 = o1.getTarget();
			int tmp2 = o2.getTarget();

			return (tmp1 == tmp2);
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();

			sb.append("{");
			sb.append("ptr=");
			sb.append((object)getPtr());
			sb.append(", ");
			sb.append("pos=");
			sb.append(getPos());
			sb.append(", ");
			sb.append("srcCol=");
			sb.append(getSrcCol());
			sb.append(", ");
			sb.append("target=");
			// Example: {ptr=R, pos=2, srcCol=0, target=3} for those values, where R is the
			// pointer's ToString text.
			sb.append(getTarget());
			sb.append("}");

			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;

				h ^= ptr.GetHashCode() + 1227385758;
				// The ints are added to their offsets rather than hashed; for a pos of 1 the term
				// is 1227385605, which is then XORed into the running value.
				h ^= pos + 1227385604;
				h ^= srcCol + 2076187212;
				h ^= target + 2089597665;

				// Zero would read as not yet computed on the next call, so the seed is stored in
				// its place.
				hash = (h == 0) ? TYPE_HASH : h;
			}

			return hash;
		}
	}
}
