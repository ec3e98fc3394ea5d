namespace genrap.logic.intf.types
{
	using System;

	using SchemaErr = schema.runtime.err.SchemaException;

	/// <summary>
	/// Miara przedziaĆu czasowego. Dla jednostek wyższych (np rok) w tym pakiecie zawiera
	/// się przedziĆ o niższej jednostce        (np. miesiąc).
	/// </summary>
	public class StratificationDateIntervalUnit : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Statyczny konstruktor dla variantu: <code>year</code>
		/// </summary>
		public static StratificationDateIntervalUnit createYear()
		{
			// Every call returns the same shared instance instead of allocating a new one.
			// Equality still goes by variant, not by reference.
			return StratificationDateIntervalUnit.CONST_YEAR;
		}
		
		/// <summary>
		/// Statyczny konstruktor dla variantu: <code>month</code>
		/// </summary>
		public static StratificationDateIntervalUnit createMonth()
		{
			return StratificationDateIntervalUnit.CONST_MONTH;
		}
		
		/// <summary>
		/// Statyczny konstruktor dla variantu: <code>day</code>
		/// </summary>
		public static StratificationDateIntervalUnit createDay()
		{
			return StratificationDateIntervalUnit.CONST_DAY;
		}
		
		/// <summary>
		/// Dopasowanie własności isYear,isMonth,isDay, reguĆa numer 0 dopasowania.
		/// </summary>
		public virtual void  match()
		{
			// Only variants 0, 1 and 2 are known. Any other value throws.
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
			{
				throw ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Udowodnij że to wariant isYear.
		/// </summary>
		public virtual System.Boolean isYear()
		{
			// The variant numbers are 0 year, 1 month and 2 day. isYear, isMonth, isDay, ToString
			// and GetHashCode all rely on this mapping.
			return (variant == 0);
		}
		
		/// <summary>
		/// Udowodnij że to wariant isMonth.
		/// </summary>
		public virtual System.Boolean isMonth()
		{
			return (variant == 1);
		}
		
		/// <summary>
		/// Udowodnij że to wariant isDay.
		/// </summary>
		public virtual System.Boolean isDay()
		{
			return (variant == 2);
		}
		
		public override System.String ToString()
		{
			if (isYear())
				return "year";
			else if (isMonth())
				return "month";
			else if (isDay())
				return "day";
			// This is reached only for a variant outside 0 to 2.
			throw SchemaErr.err();
		}
		
		public virtual bool eq(StratificationDateIntervalUnit obj)
		{
			if (obj == null)
				return false;
			// Units compare by variant number alone, so two separate instances with the same
			// variant are equal.
			return (variant == obj.variant);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is StratificationDateIntervalUnit && eq((StratificationDateIntervalUnit) obj));
		}
		
		public override int GetHashCode()
		{
			// Before the XOR, the polynomial gives year 0 → 1601, month 1 → 1*(-78)+1601 = 1523
			// and day 2 → 2*(-77)+1601 = 1447. These are distinct, so the three units hash
			// differently.
			return (variant * (variant - 79) + 1601) ^ StratificationDateIntervalUnit.TYPE_HASH;
		}
		
		/// <summary>
		/// This public shallow copy keeps the variant number.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = -542478415;
		private static readonly StratificationDateIntervalUnit CONST_YEAR = new StratificationDateIntervalUnit(0);
		private static readonly StratificationDateIntervalUnit CONST_MONTH = new StratificationDateIntervalUnit(1);
		private static readonly StratificationDateIntervalUnit CONST_DAY = new StratificationDateIntervalUnit(2);
		private readonly int variant;
		/// <summary>
		/// The constructor is private, so instances come only from within this class.
		/// </summary>
		private StratificationDateIntervalUnit(int variant)
		{
			this.variant = variant;
		}
	}
}
