namespace genrap.logic.intf.types
{
	using System;

	using SchemaErr = schema.runtime.err.SchemaException;

	/// <summary>
	/// Informacje o stratyfikacji przedziaĆami czasowymi.
	/// </summary>
	public class StratificationDate : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Informacja o szerokoĊci przedziaĆu czasowego, oraz jego miarach.
		/// </summary>
		private readonly StratificationDateInterval interval;
		
		/// <summary>
		/// Początek zakresu dat dla ktĂłrych będzie wykonywana stratyfikacja.
		/// </summary>
		private readonly StratificationDateKind minValue;
		
		/// <summary>
		/// Koniec zakresu dat, dla ktĂłrych będzie wykonywana stratyfikacja.
		/// </summary>
		private readonly StratificationDateKind maxValue;
		
		/// <summary>
		/// Flaga informująca sposĂłb obliczania wszystkich poniższych wartości
		/// . Gdy:
		///  - ustawiona jest na true wszystkie wartości rozpoczynają liczyę się od minVal
		/// punktu;
		///  - ustawiona jest na false wszystkie wartości rozpoczynają liczyę się od
		/// punktu końcowego maksymalnego przedziaĆu (policzonego).
		/// </summary>
		private readonly System.Boolean fromMin;
		
		/// <summary>
		/// Only create and the setters reach this constructor, after the null checks on interval,
		/// minValue and maxValue.
		/// </summary>
		private StratificationDate(StratificationDateInterval interval, StratificationDateKind minValue, StratificationDateKind maxValue, System.Boolean fromMin)
		{
			this.hash = 0;
			this.interval = interval;
			this.minValue = minValue;
			this.maxValue = maxValue;
			this.fromMin = fromMin;
		}
		
		/// <summary>
		/// Tworzy
		/// </summary>
		public static StratificationDate create(StratificationDateInterval interval, StratificationDateKind minValue, StratificationDateKind maxValue, System.Boolean fromMin)
		{
			// interval, minValue and maxValue are required. fromMin is a value type, so it cannot
			// be null and has no check.
			SchemaErr.ensure(interval != null);
			SchemaErr.ensure(minValue != null);
			SchemaErr.ensure(maxValue != null);
			SchemaErr.ensure(true);
			return new StratificationDate(interval, minValue, maxValue, fromMin);
		}
		
		/// <summary>
		/// Zwraca wartości pola interval
		/// </summary>
		public virtual StratificationDateInterval getInterval()
		{
			return this.interval;
		}
		
		/// <summary>
		/// Zwraca wartości pola minValue
		/// </summary>
		public virtual StratificationDateKind getMinValue()
		{
			return this.minValue;
		}
		
		/// <summary>
		/// Zwraca wartości pola maxValue
		/// </summary>
		public virtual StratificationDateKind getMaxValue()
		{
			return this.maxValue;
		}
		
		/// <summary>
		/// Zwraca wartości pola fromMin
		/// </summary>
		public virtual System.Boolean getFromMin()
		{
			return this.fromMin;
		}
		
		/// <summary>
		/// Ustawia interval na podaną wartość
		/// </summary>
		public virtual StratificationDate setInterval(StratificationDateInterval interval)
		{
			SchemaErr.ensure(interval != null);
			// The setters return a new object and leave this one unchanged.
			return new StratificationDate(interval, this.minValue, this.maxValue, this.fromMin);
		}
		
		/// <summary>
		/// Ustawia minValue na podaną wartość
		/// </summary>
		public virtual StratificationDate setMinValue(StratificationDateKind minValue)
		{
			SchemaErr.ensure(minValue != null);
			return new StratificationDate(this.interval, minValue, this.maxValue, this.fromMin);
		}
		
		/// <summary>
		/// Ustawia maxValue na podaną wartość
		/// </summary>
		public virtual StratificationDate setMaxValue(StratificationDateKind maxValue)
		{
			SchemaErr.ensure(maxValue != null);
			return new StratificationDate(this.interval, this.minValue, maxValue, this.fromMin);
		}
		
		/// <summary>
		/// Ustawia fromMin na podaną wartość
		/// </summary>
		public virtual StratificationDate setFromMin(System.Boolean fromMin)
		{
			SchemaErr.ensure(true);
			return new StratificationDate(this.interval, this.minValue, this.maxValue, fromMin);
		}
		
		public override bool Equals(System.Object obj)
		{
			// The type test handles null and foreign types before the cast to StratificationDate.
			return (obj is StratificationDate && eq((StratificationDate) obj));
		}
		
		public virtual bool eq(StratificationDate obj)
		{
			if (obj == null)
				return false;
			if ((object) this == (object) obj)
				return true;
			// The comparison order follows the field order, and the first mismatch ends it.
			// fromMin is compared by value.
			return eqInterval(this, obj) && eqMinValue(this, obj) && eqMaxValue(this, obj) && eqFromMin(this, obj);
		}
		
		private static bool eqInterval(StratificationDate o1, StratificationDate o2)
		{
			StratificationDateInterval o1Val = o1.getInterval();
			StratificationDateInterval o2Val = o2.getInterval();
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.eq(o2Val));
		}
		
		private static bool eqMinValue(StratificationDate o1, StratificationDate o2)
		{
			StratificationDateKind o1Val = o1.getMinValue();
			StratificationDateKind o2Val = o2.getMinValue();
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.eq(o2Val));
		}
		
		private static bool eqMaxValue(StratificationDate o1, StratificationDate o2)
		{
			StratificationDateKind o1Val = o1.getMaxValue();
			StratificationDateKind o2Val = o2.getMaxValue();
			return (o1Val == null) ? (o2Val == null) : (o2Val != null && o1Val.eq(o2Val));
		}
		
		private static bool eqFromMin(StratificationDate o1, StratificationDate o2)
		{
			System.Boolean o1Val = o1.getFromMin();
			System.Boolean o2Val = o2.getFromMin();
			return (o1Val == o2Val);
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("interval=");
			sb.Append(getInterval());
			sb.Append(", ");
			sb.Append("minValue=");
			sb.Append(getMinValue());
			sb.Append(", ");
			sb.Append("maxValue=");
			sb.Append(getMaxValue());
			sb.Append(", ");
			sb.Append("fromMin=");
			// The flag is written as the literal true or false, independent of culture.
			sb.Append(getFromMin() ? "true" : "false");
			sb.Append("}");
			return sb.ToString();
		}
		
		private int hash;
		
		public override int GetHashCode()
		{
			// A cached value of 0 means "not computed". It is filled in once, since every field is
			// readonly.
			if (this.hash == 0)
			{
				int h = StratificationDate.TYPE_HASH;
				h = h ^ ((this.interval.GetHashCode() + - 928966123));
				h = h ^ ((this.minValue.GetHashCode() + 1418613647));
				h = h ^ ((this.maxValue.GetHashCode() + - 1100156995));
				// The two constants are bitwise complements: ~1296948984 = -1296948985. So true
				// and false change the hash by opposite bit patterns.
				h = h ^ ((this.fromMin != false) ? 1296948984 : - 1296948985);
				// A zero result is replaced with TYPE_HASH so the cache is not mistaken for empty.
				this.hash = (h != 0) ? h : StratificationDate.TYPE_HASH;
			}
			return this.hash;
		}
		
		/// <summary>
		/// This public shallow copy shares interval, minValue and maxValue and keeps the cached
		/// hash.
		/// </summary>
		public new virtual System.Object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
		private const int TYPE_HASH = 1150488488;
	}
}
