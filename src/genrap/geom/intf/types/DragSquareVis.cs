/*
 * Immutable pair of an ObjectSize and a chart element pointer, both required non-null at creation
 * and by each set* method, which returns a new instance rather than changing this one. Equality
 * compares both fields with their own eq methods, and the hash mixes both field hashes and is
 * cached.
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
	public class DragSquareVis : ImmObject
	{
		private const int TYPE_HASH = 1105674959;

		private  int hash;

		private readonly  ObjectSize objectSize;

		private readonly  RSContentElemPtr chartPtr;

		private  DragSquareVis(ObjectSize objectSize, RSContentElemPtr chartPtr)
		{
			hash = 0;
			this.objectSize = objectSize;
			this.chartPtr = chartPtr;
		}

		/// <summary>
		/// Both arguments must be non-null; GetHashCode calls GetHashCode on each field without a
		/// null check.
		/// </summary>
		public static DragSquareVis create(ObjectSize objectSize, RSContentElemPtr chartPtr)
		{
			SchemaException.ensure(objectSize != null);
			SchemaException.ensure(chartPtr != null);
			return new DragSquareVis(objectSize, chartPtr);
		}

		public virtual ObjectSize getObjectSize()
		{
			return objectSize;
		}

		public virtual RSContentElemPtr getChartPtr()
		{
			return chartPtr;
		}

		public virtual DragSquareVis setObjectSize(ObjectSize objectSize)
		{
			SchemaException.ensure(objectSize != null);
			return new DragSquareVis(objectSize, chartPtr);
		}

		public virtual DragSquareVis setChartPtr(RSContentElemPtr chartPtr)
		{
			SchemaException.ensure(chartPtr != null);
			return new DragSquareVis(objectSize, chartPtr);
		}

		public  override bool Equals(object obj)
		{
			int retval__ = ((!(obj is DragSquareVis)) || !eq((DragSquareVis)obj)) ? 0 : 1;
			return retval__ != 0;
		}

		/// <summary>
		/// The same reference is equal at once; otherwise both fields must match, object size
		/// first.
		/// </summary>
		public virtual bool eq(DragSquareVis obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqObjectSize(this, obj) && eqChartPtr(this, obj);
		}

		private static bool eqObjectSize(DragSquareVis o1, DragSquareVis o2)
		{
			ObjectSize x = o1.getObjectSize();
			ObjectSize y = o2.getObjectSize();
			// Two null fields count as equal, though the factory and setters do not let null in.
			if (x == null)
			{
				return y == null;
			}
			return y != null && x.eq(y);
		}

		private static bool eqChartPtr(DragSquareVis o1, DragSquareVis o2)
		{
			RSContentElemPtr x = o1.getChartPtr();
			RSContentElemPtr y = o2.getChartPtr();
			if (x == null)
			{
				return y == null;
			}
			return y != null && x.eq(y);
		}

		/// <summary>
		/// Renders as {objectSize=..., chartPtr=...} using each field's own ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer retval__ = new StringBuffer();
			retval__.append("{");
			retval__.append("objectSize=");
			retval__.append(getObjectSize());
			retval__.append(", ");
			retval__.append("chartPtr=");
			retval__.append(getChartPtr());
			retval__.append("}");
			return retval__.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Type constant XORed with each field hash plus a per-field offset.
				int retval__ = 1105674959;
				retval__ ^= objectSize.GetHashCode() + -1027645136;
				retval__ ^= chartPtr.GetHashCode() + -62905472;
				// Zero becomes the type constant so the cache test above stays meaningful.
				hash = ((retval__ == 0) ? 1105674959 : retval__);
			}
			return hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual  object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
