/*
 * Immutable value made of an interval, a minimum and a maximum StratificationDateKind, and a
 * fromMin flag. Instances come from create or from the set methods, each of which builds a fresh
 * object and leaves the receiver unchanged, so callers must keep the returned value. Equality
 * compares the four fields through each component's eq. The hash code is computed lazily from the
 * same four fields and cached.
 */
namespace genrap.manip.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.cor;
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StratificationDate : ImmObject
	{
		private const  int TYPE_HASH = 1150488488;
		
		/// <summary>
		/// Cached hash code; zero means not yet computed, and GetHashCode never stores zero.
		/// </summary>
		private int hash;
		
		private readonly StratificationDateInterval interval;
		
		private readonly StratificationDateKind minValue;
		
		private readonly StratificationDateKind maxValue;
		
		private readonly bool fromMin;
		
		private StratificationDate(StratificationDateInterval interval, StratificationDateKind minValue, StratificationDateKind maxValue, bool fromMin)
		{
			{
				hash = 0;
				this.interval = interval;
				this.minValue = minValue;
				this.maxValue = maxValue;
				this.fromMin = fromMin;
			}
		}
		
		/// <summary>
		/// Checks each object component for null through SchemaException.ensure before the private
		/// constructor runs; the flag needs no check.
		/// </summary>
		public static StratificationDate create(StratificationDateInterval interval, StratificationDateKind minValue, StratificationDateKind maxValue, bool fromMin)
		{
			SchemaException.ensure(interval != null);
			SchemaException.ensure(minValue != null);
			SchemaException.ensure(maxValue != null);
			SchemaException.ensure(true);
			return new StratificationDate(interval, minValue, maxValue, fromMin);
		}
		
		public virtual StratificationDateInterval getInterval()
		{
			return interval;
		}
		
		public virtual StratificationDateKind getMinValue()
		{
			return minValue;
		}
		
		public virtual StratificationDateKind getMaxValue()
		{
			return maxValue;
		}
		
		public virtual bool getFromMin()
		{
			return fromMin;
		}
		
		/// <summary>
		/// Returns a copy with only the interval replaced; minValue, maxValue and fromMin carry
		/// over, and the new object starts with its hash reset to zero.
		/// </summary>
		public virtual StratificationDate setInterval(StratificationDateInterval interval)
		{
			SchemaException.ensure(interval != null);
			return new StratificationDate(interval, minValue, maxValue, fromMin);
		}
		
		public virtual StratificationDate setMinValue(StratificationDateKind minValue)
		{
			SchemaException.ensure(minValue != null);
			return new StratificationDate(interval, minValue, maxValue, fromMin);
		}
		
		public virtual StratificationDate setMaxValue(StratificationDateKind maxValue)
		{
			SchemaException.ensure(maxValue != null);
			return new StratificationDate(interval, minValue, maxValue, fromMin);
		}
		
		public virtual StratificationDate setFromMin(bool fromMin)
		{
			SchemaException.ensure(true);
			return new StratificationDate(interval, minValue, maxValue, fromMin);
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (((Object) obj) is StratificationDate && eq((StratificationDate) obj));
		}
		
		/// <summary>
		/// A null argument gives false and the same reference gives true without comparing fields.
		/// Otherwise fields are checked in the order interval, minValue, maxValue, fromMin,
		/// stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(StratificationDate obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return eqInterval(this, obj) && eqMinValue(this, obj) && eqMaxValue(this, obj) && eqFromMin(this, obj);
		}
		
		private static bool eqInterval(StratificationDate o1, StratificationDate o2)
		{
			StratificationDateInterval lhsField = o1.getInterval();
			StratificationDateInterval rhsField = o2.getInterval();
			return (lhsField == null)?(rhsField == null):(rhsField != null && lhsField.eq(rhsField));
		}
		
		private static bool eqMinValue(StratificationDate o1, StratificationDate o2)
		{
			StratificationDateKind lhsField = o1.getMinValue();
			StratificationDateKind rhsField = o2.getMinValue();
			return (lhsField == null)?(rhsField == null):(rhsField != null && lhsField.eq(rhsField));
		}
		
		private static bool eqMaxValue(StratificationDate o1, StratificationDate o2)
		{
			StratificationDateKind lhsField = o1.getMaxValue();
			StratificationDateKind rhsField = o2.getMaxValue();
			return (lhsField == null)?(rhsField == null):(rhsField != null && lhsField.eq(rhsField));
		}
		
		/// <summary>
		/// Boxes both flags and compares them as System.Boolean values.
		/// </summary>
		private static bool eqFromMin(StratificationDate o1, StratificationDate o2)
		{
			System.Boolean lhsField = o1.getFromMin();
			System.Boolean rhsField = o2.getFromMin();
			return (((System.Boolean) lhsField)).Equals(((System.Boolean) rhsField));
		}
		
		/// <summary>
		/// Produces a brace-wrapped list of the four fields, each rendered with its own ToString,
		/// for example {interval=..., minValue=..., maxValue=..., fromMin=true}.
		/// </summary>
		public  override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("interval=");
			sb.append((System.Object) getInterval());
			sb.append(", ");
			sb.append("minValue=");
			sb.append((System.Object) getMinValue());
			sb.append(", ");
			sb.append("maxValue=");
			sb.append((System.Object) getMaxValue());
			sb.append(", ");
			sb.append("fromMin=");
			sb.append(getFromMin());
			sb.append("}");
			return sb.ToString();
		}
		
		/// <summary>
		/// Each component's hash plus a fixed offset is XORed into TYPE_HASH, and fromMin adds one
		/// of two constants depending on its value. If the result is zero, TYPE_HASH is stored
		/// instead, so the zero check above keeps meaning "not computed".
		/// </summary>
		public  override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= interval.GetHashCode() + -928966123;
				h ^= minValue.GetHashCode() + 1418613647;
				h ^= maxValue.GetHashCode() + -1100156995;
                h ^= (fromMin == false) ? -1296948985 : 1296948984;
				hash = ((h != 0)?h:TYPE_HASH);
			}
			return hash;
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(0x408005)]
		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first and its result is dropped; the returned object is the
			// shallow copy from base.MemberwiseClone, which also copies the cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
