/*
 * Bundles a double interval, optional min and max bounds held as nullable Double objects, a
 * fromMin flag, and two required StratificationOption values, sum and count, into one immutable
 * object. create checks only that sum and count are non-null. Each setter copies all six fields
 * into a new instance with one replaced, and setSum and setCount repeat the null check, so every
 * instance keeps non-null options. Equality compares the six fields in declaration order, and
 * GetHashCode caches a hash built from all six.
 */
using schema.runtime.err;
using java.lang;
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using Double = java.lang.Double;

namespace genrap.manip.intf.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Stratification : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Stores the values as given, and all checks happen in create and the setters, which are
		/// its only callers.
		/// </summary>
		private Stratification(double interval, Double minValue, Double maxValue, bool fromMin, StratificationOption sum, StratificationOption count)
		{
			this.hash = 0;
			this.interval = interval;
			this.minValue = minValue;
			this.maxValue = maxValue;
			this.fromMin = fromMin;
			this.sum = sum;
			this.count = count;
		}

		/// <summary>
		/// Either bound may be null. No order between the bounds and no range on interval is
		/// enforced.
		/// </summary>
		public static Stratification create(double interval, Double minValueOrNull, Double maxValueOrNull, bool fromMin, StratificationOption sum, StratificationOption count)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(sum != null);
			SchemaException.ensure(count != null);
			return new Stratification(interval, minValueOrNull, maxValueOrNull, fromMin, sum, count);
		}

		public virtual double getInterval()
		{
			return this.interval;
		}

		public virtual Double tryGetMinValue()
		{
			return this.minValue;
		}

		public virtual Double tryGetMaxValue()
		{
			return this.maxValue;
		}

		public virtual bool getFromMin()
		{
			return this.fromMin;
		}

		public virtual StratificationOption getSum()
		{
			return this.sum;
		}

		public virtual StratificationOption getCount()
		{
			return this.count;
		}

		public virtual Stratification setInterval(double interval)
		{
			SchemaException.ensure(true);
			return new Stratification(interval, this.minValue, this.maxValue, this.fromMin, this.sum, this.count);
		}

		/// <summary>
		/// Passing null clears the lower bound, and setMaxValue works the same way for the upper
		/// bound.
		/// </summary>
		public virtual Stratification setMinValue(Double minValueOrNull)
		{
			return new Stratification(this.interval, minValueOrNull, this.maxValue, this.fromMin, this.sum, this.count);
		}

		public virtual Stratification setMaxValue(Double maxValueOrNull)
		{
			return new Stratification(this.interval, this.minValue, maxValueOrNull, this.fromMin, this.sum, this.count);
		}

		public virtual Stratification setFromMin(bool fromMin)
		{
			SchemaException.ensure(true);
			return new Stratification(this.interval, this.minValue, this.maxValue, fromMin, this.sum, this.count);
		}

		public virtual Stratification setSum(StratificationOption sum)
		{
			SchemaException.ensure(sum != null);
			return new Stratification(this.interval, this.minValue, this.maxValue, this.fromMin, sum, this.count);
		}

		public virtual Stratification setCount(StratificationOption count)
		{
			SchemaException.ensure(count != null);
			return new Stratification(this.interval, this.minValue, this.maxValue, this.fromMin, this.sum, count);
		}

		public override bool Equals(object obj)
		{
			return obj is Stratification && this.eq((Stratification)obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the fields are compared in
		/// declaration order, and the first difference ends the check.
		/// </summary>
		public virtual bool eq(Stratification obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return Stratification.eqInterval(this, obj) && Stratification.eqMinValue(this, obj) && Stratification.eqMaxValue(this, obj) && Stratification.eqFromMin(this, obj) && Stratification.eqSum(this, obj) && Stratification.eqCount(this, obj);
		}

		/// <summary>
		/// Compares with ==, so a NaN interval never matches another instance's NaN. Only the
		/// same-reference shortcut in eq makes such an instance equal to itself.
		/// </summary>
		private static bool eqInterval(Stratification o1, Stratification o2)
		{
			double interval = o1.getInterval();
			double interval2 = o2.getInterval();
			return interval == interval2;
		}

		/// <summary>
		/// Casts to object so the null tests check the reference. Two null bounds match, a null and
		/// a non-null bound never do, and two non-null bounds are compared with Double's Equals.
		/// eqMaxValue applies the same rule.
		/// </summary>
		private static bool eqMinValue(Stratification o1, Stratification o2)
		{
			Double minValue = o1.tryGetMinValue();
			Double minValue2 = o2.tryGetMinValue();
			return (object)minValue == null ? ((object)minValue2 == null) : ((object)minValue2 != null && ((object)minValue).Equals(minValue2));
		}

		private static bool eqMaxValue(Stratification o1, Stratification o2)
		{
			Double maxValue = o1.tryGetMaxValue();
			Double maxValue2 = o2.tryGetMaxValue();
			return (object)maxValue == null ? ((object)maxValue2 == null) : ((object)maxValue2 != null && ((object)maxValue).Equals(maxValue2));
		}

		private static bool eqFromMin(Stratification o1, Stratification o2)
		{
			bool fromMin = o1.getFromMin();
			bool fromMin2 = o2.getFromMin();
			return fromMin == fromMin2;
		}

		/// <summary>
		/// sum is compared with StratificationOption.eq, and eqCount does the same for count.
		/// </summary>
		private static bool eqSum(Stratification o1, Stratification o2)
		{
			StratificationOption sum = o1.getSum();
			StratificationOption sum2 = o2.getSum();
			return sum == null ? (sum2 == null) : (sum2 != null && sum.eq(sum2));
		}

		private static bool eqCount(Stratification o1, Stratification o2)
		{
			StratificationOption count = o1.getCount();
			StratificationOption count2 = o2.getCount();
			return count == null ? (count2 == null) : (count2 != null && count.eq(count2));
		}

		/// <summary>
		/// Lists all six fields in declaration order. interval and fromMin go through the primitive
		/// append overloads and the rest through the object overload.
		/// </summary>
		public override string ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("interval=");
			stringBuffer.append(this.getInterval());
			stringBuffer.append(", ");
			stringBuffer.append("minValue=");
			stringBuffer.append((object)this.tryGetMinValue());
			stringBuffer.append(", ");
			stringBuffer.append("maxValue=");
			stringBuffer.append((object)this.tryGetMaxValue());
			stringBuffer.append(", ");
			stringBuffer.append("fromMin=");
			stringBuffer.append(this.getFromMin());
			stringBuffer.append(", ");
			stringBuffer.append("sum=");
			stringBuffer.append((object)this.getSum());
			stringBuffer.append(", ");
			stringBuffer.append("count=");
			stringBuffer.append((object)this.getCount());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Folds every field into TYPE_HASH by XOR. The interval enters through two doubleToInt
		/// conversions, one of the value and one of it scaled by -2147483648, which are XORed
		/// together and then offset. Each bound adds its constant alone when null, or its hash plus
		/// the constant. fromMin picks one of two constants that are bitwise complements. sum and
		/// count are hashed with no null test, which the non-null rule allows. A 0 result is
		/// replaced because 0 marks an empty cache.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int num = Stratification.TYPE_HASH;
				num ^= (Utilities.doubleToInt(this.interval) ^ Utilities.doubleToInt(this.interval * -2.147483648E+09)) + -928966123;
				num ^= (((object)this.minValue == null) ? 1418613647 : (this.minValue.GetHashCode() + 1418613647));
				num ^= (((object)this.maxValue == null) ? -1100156995 : (this.maxValue.GetHashCode() + -1100156995));
				num ^= (this.fromMin ? 1296948984 : -1296948985);
				num ^= this.sum.GetHashCode() + 1227388667;
				num ^= this.count.GetHashCode() + -1610441281;
				this.hash = ((num == 0) ? 1812375770 : num);
			}
			return this.hash;
		}

		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private const int TYPE_HASH = 1812375770;
		/// <summary>
		/// Cached hash, where 0 means not yet computed, which is why it is not readonly.
		/// </summary>
		private int hash;
		private readonly double interval;
		/// <summary>
		/// Nullable bounds, where null means that no bound was given.
		/// </summary>
		private readonly Double minValue;
		private readonly Double maxValue;
		private readonly bool fromMin;
		private readonly StratificationOption sum;
		private readonly StratificationOption count;
	}
}
