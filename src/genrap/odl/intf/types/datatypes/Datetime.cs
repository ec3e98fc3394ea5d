/*
 * Holds a date and time as seven separate integers, from year down to milliseconds, in an
 * immutable value. Each setter returns a new Datetime that copies six fields and replaces one.
 * create and the setters pass their arguments straight to the private constructor, so field values
 * are whatever the caller supplies. Equality compares all seven fields in order. The hash code is
 * computed on first request and cached in the only mutable field.
 */
namespace genrap.odl.intf.types.datatypes
{
    using schema.runtime.err;
	using schema.runtime.datatypes;
	using java.lang;
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Datetime : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for GetHashCode. It is also the value stored when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 1858346907;
		/// <summary>
		/// Lazy cache for GetHashCode. Zero means not yet computed, which is why a computed zero is
		/// replaced by TYPE_HASH.
		/// </summary>
		private int hash;
		private readonly int year;
		private readonly int month;
		private readonly int day;
		private readonly int hour;
		private readonly int minute;
		private readonly int second;
		private readonly int milisec;
		/// <summary>
		/// Stores the values as given. hash starts at zero, so every new instance, including those
		/// from the setters, computes its own hash on first use.
		/// </summary>
		private Datetime(int year, int month, int day, int hour, int minute, int second, int milisec)
		{
			hash = 0;
			this.year = year;
			this.month = month;
			this.day = day;
			this.hour = hour;
			this.minute = minute;
			this.second = second;
			this.milisec = milisec;
		}
		
		/// <summary>
		/// Public way to build a Datetime from parts. The arguments reach the fields unchanged.
		/// </summary>
		public static Datetime create(int year, int month, int day, int hour, int minute, int second, int milisec)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			return new Datetime(year, month, day, hour, minute, second, milisec);
		}
		
		public virtual int getYear()
		{
			return year;
		}
		
		public virtual int getMonth()
		{
			return month;
		}
		
		public virtual int getDay()
		{
			return day;
		}
		
		public virtual int getHour()
		{
			return hour;
		}
		
		public virtual int getMinute()
		{
			return minute;
		}
		
		public virtual int getSecond()
		{
			return second;
		}
		
		public virtual int getMilisec()
		{
			return milisec;
		}
		
		/// <summary>
		/// Returns a copy with only the year replaced and leaves the receiver as it was, so callers
		/// must keep the result. Chaining, e.g. d.setHour(5).setMinute(30), allocates one new
		/// object per call.
		/// </summary>
		public virtual Datetime setYear(int year)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Datetime(year, month, day, hour, minute, second, milisec);
		}
		
		public virtual Datetime setMonth(int month)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Datetime(year, month, day, hour, minute, second, milisec);
		}
		
		public virtual Datetime setDay(int day)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Datetime(year, month, day, hour, minute, second, milisec);
		}
		
		public virtual Datetime setHour(int hour)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Datetime(year, month, day, hour, minute, second, milisec);
		}
		
		public virtual Datetime setMinute(int minute)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Datetime(year, month, day, hour, minute, second, milisec);
		}
		
		public virtual Datetime setSecond(int second)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Datetime(year, month, day, hour, minute, second, milisec);
		}
		
		public virtual Datetime setMilisec(int milisec)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new Datetime(year, month, day, hour, minute, second, milisec);
		}
		
		public override bool Equals(object obj)
		{
			return obj is Datetime && eq((Datetime) obj);
		}
		
		/// <summary>
		/// A null argument gives false, and the same reference gives true without reading any
		/// fields. Otherwise the seven field comparisons run left to right and stop at the first
		/// mismatch.
		/// </summary>
		public virtual bool eq(Datetime obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqYear(this, obj) && eqMonth(this, obj) && eqDay(this, obj) && eqHour(this, obj) && eqMinute(this, obj) && eqSecond(this, obj) && eqMilisec(this, obj);
		}
		
		/// <summary>
		/// Each eq helper reads the field through its virtual getter on both sides, so a subclass
		/// that overrides a getter changes what equality sees.
		/// </summary>
		private static bool eqYear(Datetime o1, Datetime o2)
		{
			int s1 = o1.getYear();
			int s2 = o2.getYear();
			return (s1 == s2);
		}
		
		private static bool eqMonth(Datetime o1, Datetime o2)
		{
			int s1 = o1.getMonth();
			int s2 = o2.getMonth();
			return (s1 == s2);
		}
		
		private static bool eqDay(Datetime o1, Datetime o2)
		{
			int s1 = o1.getDay();
			int s2 = o2.getDay();
			return (s1 == s2);
		}
		
		private static bool eqHour(Datetime o1, Datetime o2)
		{
			int s1 = o1.getHour();
			int s2 = o2.getHour();
			return (s1 == s2);
		}
		
		private static bool eqMinute(Datetime o1, Datetime o2)
		{
			int s1 = o1.getMinute();
			int s2 = o2.getMinute();
			return (s1 == s2);
		}
		
		private static bool eqSecond(Datetime o1, Datetime o2)
		{
			int s1 = o1.getSecond();
			int s2 = o2.getSecond();
			return (s1 == s2);
		}
		
		private static bool eqMilisec(Datetime o1, Datetime o2)
		{
			int s1 = o1.getMilisec();
			int s2 = o2.getMilisec();
			return (s1 == s2);
		}
		
		/// <summary>
		/// Produces {year=Y, month=M, day=D, hour=H, minute=Mi, second=S, milisec=Ms} with plain
		/// integers and no padding. Example: hour 5 and minute 7 print as hour=5, minute=7.
		/// </summary>
		public override string ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("year=");
			buffer.append(this.getYear());
			buffer.append(", ");
			buffer.append("month=");
			buffer.append(this.getMonth());
			buffer.append(", ");
			buffer.append("day=");
			buffer.append(this.getDay());
			buffer.append(", ");
			buffer.append("hour=");
			buffer.append(this.getHour());
			buffer.append(", ");
			buffer.append("minute=");
			buffer.append(this.getMinute());
			buffer.append(", ");
			buffer.append("second=");
			buffer.append(this.getSecond());
			buffer.append(", ");
			buffer.append("milisec=");
			buffer.append(this.getMilisec());
			buffer.append("}");
			return buffer.ToString();
		}
		
		/// <summary>
		/// XORs TYPE_HASH with each field plus a fixed offset per field. Equal fields always give
		/// equal hashes, which matches eq. The offsets differ, so swapping two field values
		/// generally changes the result. The additions wrap on overflow in C#'s default unchecked
		/// context. A zero mix is stored as TYPE_HASH so that later calls use the cache instead of
		/// recomputing.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= year + - 605493875;
				h ^= month + - 1601212624;
				h ^= day + 1227373644;
				h ^= hour + - 605990092;
				h ^= minute + 1896476516;
				h ^= second + 2064223684;
				h ^= milisec + - 1340975544;
				hash = (h == 0 ? TYPE_HASH : h);
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
