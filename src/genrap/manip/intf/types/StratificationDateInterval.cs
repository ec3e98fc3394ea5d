/*
 * Immutable pair of an integer count and a StratificationDateIntervalUnit. create and the two set
 * methods each return a new instance and check the unit for null. The count is accepted as is,
 * including zero or negative numbers. Equality compares the count, then the unit, and the hash is
 * cached after the first call.
 */
namespace genrap.manip.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.cor;
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StratificationDateInterval : ImmObject
	{
		private const  int TYPE_HASH = 1993814157;
		
		/// <summary>
		/// Zero until GetHashCode computes a value; the stored value is never zero.
		/// </summary>
		private int hash;
		
		private readonly int interval;
		
		private readonly StratificationDateIntervalUnit unit;
		
		private StratificationDateInterval(int interval, StratificationDateIntervalUnit unit)
		{
			{
				hash = 0;
				this.interval = interval;
				this.unit = unit;
			}
		}
		
		public static StratificationDateInterval create(int interval, StratificationDateIntervalUnit unit)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(unit != null);
			return new StratificationDateInterval(interval, unit);
		}
		
		public virtual int getInterval()
		{
			return this.interval;
		}
		
		public virtual StratificationDateIntervalUnit getUnit()
		{
			return this.unit;
		}
		
		public virtual StratificationDateInterval setInterval(int interval)
		{
			SchemaException.ensure(true);
			return new StratificationDateInterval(interval, this.unit);
		}
		
		public virtual StratificationDateInterval setUnit(StratificationDateIntervalUnit unit)
		{
			SchemaException.ensure(unit != null);
			return new StratificationDateInterval(this.interval, unit);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (((Object) obj) is StratificationDateInterval && eq((StratificationDateInterval) obj));
		}
		
		public virtual bool eq(StratificationDateInterval obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqInterval(this, obj) && eqUnit(this, obj);
		}
		
		private static bool eqInterval(StratificationDateInterval o1, StratificationDateInterval o2)
		{
			// The ints are boxed to System.Int32 locals; == on them still compares the numbers.
			System.Int32 lhsPrim = (System.Int32) o1.getInterval();
			System.Int32 rhsPrim = (System.Int32) o2.getInterval();
			return ((lhsPrim) == rhsPrim);
		}
		
		/// <summary>
		/// Units are compared with their eq, which looks only at the unit's variant.
		/// </summary>
		private static bool eqUnit(StratificationDateInterval o1, StratificationDateInterval o2)
		{
			StratificationDateIntervalUnit lhsField = o1.getUnit();
			StratificationDateIntervalUnit rhsField = o2.getUnit();
			return (lhsField == null)?(rhsField == null):(rhsField != null && lhsField.eq(rhsField));
		}
		
		/// <summary>
		/// Writes the count and the unit, for example {interval=3, unit=month} when the unit is the
		/// month instance.
		/// </summary>
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("interval=");
			sb.append((System.Int32) this.getInterval());
			sb.append(", ");
			sb.append("unit=");
			sb.append((System.Object) this.getUnit());
			sb.append("}");
			return sb.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// The count plus a fixed offset is XORed in; with interval 3 the term is 3 +
				// -928966123 = -928966120. The unit's hash then goes in the same way, and a zero
				// result is replaced by TYPE_HASH.
				h ^= ((System.Int32) interval) + -928966123;
				h ^= unit.GetHashCode() + -605604140;
				hash = ((h != 0)?h:TYPE_HASH);
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
