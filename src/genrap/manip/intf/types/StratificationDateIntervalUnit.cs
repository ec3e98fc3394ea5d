/*
 * Enumeration of three date units, year, month and day, each a single shared instance returned by
 * its create method. The is methods test the stored variant, and ToString gives the lowercase
 * name. match and ToString fail if the variant is none of the three.
 */
namespace genrap.manip.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using ocean.common;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.cor;
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StratificationDateIntervalUnit : ImmObject
	{
		private const  int TYPE_HASH = -542478415;
		
		private static readonly StratificationDateIntervalUnit CONST_YEAR = new StratificationDateIntervalUnit(0);
		
		private static readonly StratificationDateIntervalUnit CONST_MONTH = new StratificationDateIntervalUnit(1);
		
		private static readonly StratificationDateIntervalUnit CONST_DAY = new StratificationDateIntervalUnit(2);
		
		/// <summary>
		/// 0 is year, 1 month, 2 day; only these three values are created here.
		/// </summary>
		private readonly int variant;
		
		private StratificationDateIntervalUnit(int variant)
		{
			{
				this.variant = variant;
			}
		}
		
		public static StratificationDateIntervalUnit createYear()
		{
			return CONST_YEAR;
		}
		
		public static StratificationDateIntervalUnit createMonth()
		{
			return CONST_MONTH;
		}
		
		public static StratificationDateIntervalUnit createDay()
		{
			return CONST_DAY;
		}
		
		public virtual void  match()
		{
			if (isYear())
			{
			}
			else if (isMonth())
			{
			}
			else if (isDay())
			{
			}
			else
				throw Err.errM(this);
		}
		
		public virtual bool isYear()
		{
			return this.variant == 0;
		}
		
		public virtual bool isMonth()
		{
			return this.variant == 1;
		}
		
		public virtual bool isDay()
		{
			return this.variant == 2;
		}
		
		public  override System.String ToString()
		{
			if (isYear())
				return "year";
			if (isMonth())
				return "month";
			if (isDay())
				return "day";
			throw SchemaException.err();
		}
		
		/// <summary>
		/// Compares variants only, so two instances of the same unit are equal; null gives false.
		/// </summary>
		public virtual bool eq(StratificationDateIntervalUnit obj)
		{
			if (obj == null)
				return false;
			return this.variant == obj.variant;
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (((Object) obj) is StratificationDateIntervalUnit && eq((StratificationDateIntervalUnit) obj));
		}
		
		public  override int GetHashCode()
		{
			// Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH.
			// Year gives 1601, month 1523 and day 1447 before the XOR, so the three hashes differ.
			// The value is recomputed on every call because there is no cache field.
			return (variant * (variant - 79)) + 1601 ^ TYPE_HASH;
		}
		[JavaFlags(0x408005)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
