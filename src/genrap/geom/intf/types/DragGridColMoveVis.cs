/*
 * Immutable record of a report container pointer and three integers, built through create and
 * changed only by set* methods that return a new copy with one field replaced. Equality compares
 * field by field through the private eq* helpers, handing the pointer comparison to the pointer's
 * own eq, and the hash combines all four fields and is cached on first use. ToString renders the
 * fields in brace form.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.reportschema.selAndPtrs;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.geom.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DragGridColMoveVis : ImmObject
	{
		private const int TYPE_HASH = -1489260727;

		/// <summary>
		/// Cached hash; 0 means not computed yet.
		/// </summary>
		private  int hash;

		private readonly  RSReportContPtr ptr;

		private readonly  int pos;

		private readonly  int srcCol;

		private readonly  int target;

		private  DragGridColMoveVis(RSReportContPtr ptr, int pos, int srcCol, int target)
		{
			hash = 0;
			this.ptr = ptr;
			this.pos = pos;
			this.srcCol = srcCol;
			this.target = target;
		}

		/// <summary>
		/// The pointer must be non-null, which GetHashCode relies on when it calls
		/// ptr.GetHashCode(); the three integers accept any value.
		/// </summary>
		public static DragGridColMoveVis create(RSReportContPtr ptr, int pos, int srcCol, int target)
		{
			SchemaException.ensure(ptr != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new DragGridColMoveVis(ptr, pos, srcCol, target);
		}

		public virtual RSReportContPtr getPtr()
		{
			return ptr;
		}

		public virtual int getPos()
		{
			return pos;
		}

		public virtual int getSrcCol()
		{
			return srcCol;
		}

		public virtual int getTarget()
		{
			return target;
		}

		/// <summary>
		/// Returns a fresh instance with only the pointer replaced and leaves the receiver
		/// unchanged, which keeps its cached hash valid.
		/// </summary>
		public virtual DragGridColMoveVis setPtr(RSReportContPtr ptr)
		{
			SchemaException.ensure(ptr != null);
			return new DragGridColMoveVis(ptr, pos, srcCol, target);
		}

		public virtual DragGridColMoveVis setPos(int pos)
		{
			SchemaException.ensure(true);
			return new DragGridColMoveVis(ptr, pos, srcCol, target);
		}

		public virtual DragGridColMoveVis setSrcCol(int srcCol)
		{
			SchemaException.ensure(true);
			return new DragGridColMoveVis(ptr, pos, srcCol, target);
		}

		public virtual DragGridColMoveVis setTarget(int target)
		{
			SchemaException.ensure(true);
			return new DragGridColMoveVis(ptr, pos, srcCol, target);
		}

		public  override bool Equals(object obj)
		{
			int retval__ = ((!(obj is DragGridColMoveVis)) || !eq((DragGridColMoveVis)obj)) ? 0 : 1;
			return retval__ != 0;
		}

		public virtual bool eq(DragGridColMoveVis obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Short-circuits on the first differing field, pointer first.
			return eqPtr(this, obj) && eqPos(this, obj) && eqSrcCol(this, obj) && eqTarget(this, obj);
		}

		private static bool eqPtr(DragGridColMoveVis o1, DragGridColMoveVis o2)
		{
			RSReportContPtr x = o1.getPtr();
			RSReportContPtr y = o2.getPtr();
			// Create and setPtr refuse null pointers, so this branch only treats two nulls as
			// equal if one were ever stored.
			if (x == null)
			{
				return y == null;
			}
			return y != null && x.eq(y);
		}

		private static bool eqPos(DragGridColMoveVis o1, DragGridColMoveVis o2)
		{
			int x = o1.getPos();
			int y = o2.getPos();
			return x == y;
		}

		private static bool eqSrcCol(DragGridColMoveVis o1, DragGridColMoveVis o2)
		{
			int x = o1.getSrcCol();
			int y = o2.getSrcCol();
			return x == y;
		}

		private static bool eqTarget(DragGridColMoveVis o1, DragGridColMoveVis o2)
		{
			int x = o1.getTarget();
			int y = o2.getTarget();
			return x == y;
		}

		/// <summary>
		/// Produces text like {ptr=..., pos=1, srcCol=2, target=3}.
		/// </summary>
		public override string ToString()
		{
			StringBuffer retval__ = new StringBuffer();
			retval__.append("{");
			retval__.append("ptr=");
			retval__.append(getPtr());
			retval__.append(", ");
			retval__.append("pos=");
			retval__.append(getPos());
			retval__.append(", ");
			retval__.append("srcCol=");
			retval__.append(getSrcCol());
			retval__.append(", ");
			retval__.append("target=");
			retval__.append(getTarget());
			retval__.append("}");
			return retval__.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from the type constant and XORs in each field plus a fixed per-field
				// offset, so equal values in srcCol and target do not simply cancel out.
				int retval__ = -1489260727;
				retval__ ^= ptr.GetHashCode() + 1227385758;
				retval__ ^= pos + 1227385604;
				retval__ ^= srcCol + 2076187212;
				retval__ ^= target + 2089597665;
				// A zero result becomes the type constant so the zero check above still means not
				// computed.
				hash = ((retval__ == 0) ? -1489260727 : retval__);
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual  object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
