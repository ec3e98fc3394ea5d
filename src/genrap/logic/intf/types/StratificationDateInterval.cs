/*
 * Pairs an integer count with a StratificationDateIntervalUnit, whose variants are year, month and
 * day, as one immutable value. The count is never range-checked, so zero and negative numbers are
 * kept as given. Only the unit must be non-null. The set methods return new instances. Two values
 * are equal when the counts match and the units have the same variant. The hash is cached after
 * the first call.
 */
namespace genrap.logic.intf.types
{
	using System;

	using SchemaErr = schema.runtime.err.SchemaException;

	/// <summary>
	/// Informacje o jednym przedziale czasowym biorącym udziaĆ w stratyfikacji cechy
	/// </summary>
	public class StratificationDateInterval : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Liczbowa wartość zakresu, nie zmienia odrębnych wartości pola unit.
		/// </summary>
		private readonly System.Int32 interval;
		
		/// <summary>
		/// Miara zakresu. 
		/// </summary>
		private readonly StratificationDateIntervalUnit unit;
		
		/// <summary>
		/// Private; create and the two set methods are the only callers, and they alone check the
		/// unit.
		/// </summary>
		private StratificationDateInterval(System.Int32 interval, StratificationDateIntervalUnit unit)
		{
			this.hash = 0;
			this.interval = interval;
			this.unit = unit;
		}
		
		/// <summary>
		/// Tworzy
		/// </summary>
		public static StratificationDateInterval create(System.Int32 interval, StratificationDateIntervalUnit unit)
		{
			// This check always passes, so create refuses no interval value; for example,
			// create(-5, unit) is accepted as is.
			SchemaErr.ensure(true);
			SchemaErr.ensure(unit != null);
			return new StratificationDateInterval(interval, unit);
		}
		
		/// <summary>
		/// Zwraca wartości pola interval
		/// </summary>
		public virtual System.Int32 getInterval()
		{
			return this.interval;
		}
		
		/// <summary>
		/// Zwraca wartości pola unit
		/// </summary>
		public virtual StratificationDateIntervalUnit getUnit()
		{
			return this.unit;
		}
		
		/// <summary>
		/// Ustawia interval na podaną wartość
		/// </summary>
		public virtual StratificationDateInterval setInterval(System.Int32 interval)
		{
			// As in create, any Int32 is accepted for the new interval, while the unit is carried
			// over unchanged.
			SchemaErr.ensure(true);
			return new StratificationDateInterval(interval, this.unit);
		}
		
		/// <summary>
		/// Ustawia unit na podaną wartość
		/// </summary>
		public virtual StratificationDateInterval setUnit(StratificationDateIntervalUnit unit)
		{
			SchemaErr.ensure(unit != null);
			return new StratificationDateInterval(this.interval, unit);
		}
		
		public override bool Equals(System.Object obj)
		{
			return (obj is StratificationDateInterval && eq((StratificationDateInterval) obj));
		}
		
		public virtual bool eq(StratificationDateInterval obj)
		{
			if (obj == null)
				return false;
			if ((object) this == (object) obj)
				return true;
			// Counts are compared first as plain integers, then the units by variant; for example,
			// 3 with month equals another 3 with month, but not 3 with day.
			return eqInterval(this, obj) && eqUnit(this, obj);
		}
		
		private static bool eqInterval(StratificationDateInterval o1, StratificationDateInterval o2)
		{
			System.Int32 o1Val = o1.getInterval();
			System.Int32 o2Val = o2.getInterval();
			return (o1Val == o2Val);
		}
		
		private static bool eqUnit(StratificationDateInterval o1, StratificationDateInterval o2)
		{
			StratificationDateIntervalUnit o1Val = o1.getUnit();
			StratificationDateIntervalUnit o2Val = o2.getUnit();
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.eq(o2Val));
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("interval=");
			sb.Append(getInterval());
			sb.Append(", ");
			sb.Append("unit=");
			sb.Append(getUnit());
			sb.Append("}");
			return sb.ToString();
		}
		
		private int hash;
		
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = StratificationDateInterval.TYPE_HASH;
				// The raw count is added to an offset instead of hashed. With interval 2, this
				// term is 2 + -928966123 = -928966121, which is XORed into the seed.
				h = h ^ ((this.interval + - 928966123));
				h = h ^ ((this.unit.GetHashCode() + - 605604140));
				// Zero becomes TYPE_HASH, so the cache never keeps the not-computed marker.
				this.hash = (h != 0) ? h : StratificationDateInterval.TYPE_HASH;
			}
			return this.hash;
		}
		
		/// <summary>
		/// The shallow copy shares the unit object and keeps the cached hash.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = 1993814157;
	}
}
