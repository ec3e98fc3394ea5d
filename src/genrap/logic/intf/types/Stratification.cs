namespace genrap.logic.intf.types
{
	///	<summary>
	/// 
	///	 <!--L803-->
	/// 
	///	 <p>
	///	 Klasa opisujaca dwystopniowy podzia\uFFFD mapy
	///	 </p>
	///	 <p>
	///	 Atrybut minValue i maxValue s\u0142u\u0015 do okie\uFFFALenia
	///	 obszaru w kt\uFFFDrym wykonujemy podzia\uFFFD mapy.
	///	 Skrajne obszary: mniejsze od minValue i
	///	 wi\uFFFDksze od maxValue tworz\uFFFF grupy, kt\uFFFDrym nie przypisano
	///	 wspolrzednych
	///	 </p>
	///	 <p>
	///	 Mapa jest podzielona na klasy o d\uFFFDugo\uFFFAci do\uFFFD interval.
	///	 Warto\uFFFD interval jest wyliczona na podstawie wej\uFFFD\uFFFDowej d\uFFFDugo\uFFFAci interval
	///	 i ewentualnie minValue oraz maxValue. Je\uFFFAeli minValue wykracza poza podanego,
	///	 to jego warto\uFFFD jest zmniejszona tak by jeden z rozpatrywanych
	///	 wsp\uFFFDrzednych le\u017Ca\u0142 na granicy przedzia\uFFFD\uFFFDw. Je\u017Celi maxValue
	///	 wykracza poza maksym minValue + rozmiar scieki + interval, to jego warto\uFFFD
	///	 jest zmniejszona tak by jeden z rozpatrywanych wsp\uFFFDrzednych
	///	 le\u017Ca\u0142 na granicy przedzia\uFFFD\uFFFDw
	///	 </p>
	///	 <p>
	///	 Atrybut fromMin s\u0142u\u0015y do podzia\uFFFDu ewentualnych skrajnych przedzia\uFFFD\uFFFDw
	///	 na klasy, tworz\uFFFFc podzias w kierunku od minimum ku maksimum. 
	/// 	</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Stratification : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Type-specific hash seed.
		/// </summary>
		private const int TYPE_HASH = unchecked((int)(1812375770));
		
		/// <summary>
		/// Lazily cached hash; zero means not yet computed.
		/// </summary>
		private int hash;
		
		// problem z nazwami p\uFFFDl hashCode() i HASHCODE: atrybut nie mo\uFFFDe si\uFFFD nazywa\uFFFD HASHCODE gdy\uFFFD
		// funkcja hashCode() ju\uFFFD na ni\uFFFD bazuje i dwie metody nie mog\u0105 r\uFFFDwnocze\uFFFAnie nazywa\uFFFD 
		// si\uFFFD hashCode (nazwy s\u0105 r\uFFFDwnormocne przy operacji toUpperCase()).
		
		private readonly double interval;
		
		/// <summary>
		/// Null means no lower bound is set; this is why it is a boxed Double.
		/// </summary>
		private readonly java.lang.Double minValue;
		
		private readonly java.lang.Double maxValue;
		
		private readonly bool fromMin;
		
		/// <summary>
		/// sum and count must be non-null; GetHashCode dereferences both without a check.
		/// </summary>
		private readonly StratificationOption sum;
		
		private readonly StratificationOption count;
		
		private Stratification(double interval, java.lang.Double minValue, java.lang.Double maxValue, bool fromMin, StratificationOption sum, StratificationOption count)
		{
			hash = 0;
			this.interval = interval;
			this.minValue = minValue;
			this.maxValue = maxValue;
			this.fromMin = fromMin;
			this.sum = sum;
			this.count = count;
		}
		
		///	<summary>
		/// Atrybut interval: nie ma wymaganej reguly,
		/// bo ci zalezy od stanu obiektu. Atrybut minValue: dozwolone jest, zeby mo\uFFFDna 
		/// go przypisa\u0107 null. Atrybut maxValue: dozwolone jest, zeby mo\uFFFDna 
		/// go przypisa\u0107 null. Atrybut fromMin: nie ma wymaganej reguly,
		/// bo ci zalezy od stanu obiektu. Atrybut sum: wymagane, \u017Ce nie mo\u017Ce by\u0107 null
		/// Atrybut count: wymagane, \u017Ce nie mo\u017Ce by\u0107 null
		/// </summary>
		public static Stratification create(double interval, java.lang.Double minValueOrNull, java.lang.Double maxValueOrNull, bool fromMin, StratificationOption sum, StratificationOption count)
		{
			// interval and fromMin have no rule; only sum and count are checked.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(sum != null);
			schema.runtime.err.SchemaException.ensure(count != null);
			return new Stratification(interval, minValueOrNull, maxValueOrNull, fromMin, sum, count);
		}
		
		public virtual double getInterval()
		{
			return interval;
		}
		
		public virtual java.lang.Double tryGetMinValue()
		{
			return minValue;
		}
		
		public virtual java.lang.Double tryGetMaxValue()
		{
			return maxValue;
		}
		
		public virtual bool getFromMin()
		{
			return fromMin;
		}
		
		public virtual StratificationOption getSum()
		{
			return sum;
		}
		
		public virtual StratificationOption getCount()
		{
			return count;
		}
		
		public virtual Stratification setInterval(double interval)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Stratification(interval, minValue, maxValue, fromMin, sum, count);
		}
		
		/// <summary>
		/// No check is made here, because null is a valid value that clears the bound.
		/// </summary>
		public virtual Stratification setMinValue(java.lang.Double minValueOrNull)
		{
			return new Stratification(interval, minValueOrNull, maxValue, fromMin, sum, count);
		}
		
		public virtual Stratification setMaxValue(java.lang.Double maxValueOrNull)
		{
			return new Stratification(interval, minValue, maxValueOrNull, fromMin, sum, count);
		}
		
		public virtual Stratification setFromMin(bool fromMin)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Stratification(interval, minValue, maxValue, fromMin, sum, count);
		}
		
		public virtual Stratification setSum(StratificationOption sum)
		{
			schema.runtime.err.SchemaException.ensure(sum != null);
			return new Stratification(interval, minValue, maxValue, fromMin, sum, count);
		}
		
		public virtual Stratification setCount(StratificationOption count)
		{
			schema.runtime.err.SchemaException.ensure(count != null);
			return new Stratification(interval, minValue, maxValue, fromMin, sum, count);
		}
		
		public override bool Equals(object obj)
		{
			return obj is Stratification && eq((Stratification) obj);
		}
		
		public virtual bool eq(Stratification obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return (eqInterval(this, obj) && eqMinValue(this, obj) && eqMaxValue(this, obj) && eqFromMin(this, obj) && eqSum(this, obj) && eqCount(this, obj));
		}
		
		private static bool eqInterval(Stratification o1, Stratification o2)
		{
			double p1 = o1.getInterval();
			double p2 = o2.getInterval();
			// Plain double comparison, so two NaN intervals are unequal and an object whose
			// interval is NaN is not equal even to itself here.
			return (p1 == p2);
		}
		
		private static bool eqMinValue(Stratification o1, Stratification o2)
		{
			java.lang.Double p1 = o1.tryGetMinValue();
			java.lang.Double p2 = o2.tryGetMinValue();
			// The casts to object force reference null checks rather than any overloaded operator;
			// values are then compared with Double.Equals.
			return ((object) p1 == null?(object) p2 == null:(object) p2 != null && p1.Equals(p2));
		}
		
		private static bool eqMaxValue(Stratification o1, Stratification o2)
		{
			java.lang.Double p1 = o1.tryGetMaxValue();
			java.lang.Double p2 = o2.tryGetMaxValue();
			return ((object) p1 == null?(object) p2 == null:(object) p2 != null && p1.Equals(p2));
		}
		
		private static bool eqFromMin(Stratification o1, Stratification o2)
		{
			bool p1 = o1.getFromMin();
			bool p2 = o2.getFromMin();
			return (p1 == p2);
		}
		
		private static bool eqSum(Stratification o1, Stratification o2)
		{
			StratificationOption p1 = o1.getSum();
			StratificationOption p2 = o2.getSum();
			return (p1 == null?p2 == null:p2 != null && p1.eq(p2));
		}
		
		private static bool eqCount(Stratification o1, Stratification o2)
		{
			StratificationOption p1 = o1.getCount();
			StratificationOption p2 = o2.getCount();
			return (p1 == null?p2 == null:p2 != null && p1.eq(p2));
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("interval=");
			buf.append(getInterval());
			buf.append(", ");
			buf.append("minValue=");
			buf.append((object) tryGetMinValue());
			buf.append(", ");
			buf.append("maxValue=");
			buf.append((object) tryGetMaxValue());
			buf.append(", ");
			buf.append("fromMin=");
			buf.append(getFromMin());
			buf.append(", ");
			buf.append("sum=");
			buf.append((object) getSum());
			buf.append(", ");
			buf.append("count=");
			buf.append((object) getCount());
			buf.append("}");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Mixes the integer part of interval with a scaled copy, so fractional intervals
				// such as 0.25 and 0.5 still give different hashes.
				h ^= (com.ms.vjsharp.util.Utilities.doubleToInt(interval) ^ com.ms.vjsharp.util.Utilities.doubleToInt(interval * -2147483648.0)) - 928966123;
				// A null bound contributes only the offset constant, so a null bound and a bound
				// whose hash is zero hash alike.
				h ^= ((object) minValue != null?minValue.GetHashCode() + 1418613647:1418613647);
				h ^= ((object) maxValue != null?maxValue.GetHashCode() - 1100156995:-1100156995);
				// The two constants differ in every bit, so flipping fromMin always changes the
				// hash.
				h ^= (!fromMin?-1296948985:1296948984);
				h ^= sum.GetHashCode() + 1227388667;
				h ^= count.GetHashCode() - 1610441281;
				// Zero is remapped so the cache sentinel stays valid.
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
	}
}
