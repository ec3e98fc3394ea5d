/*
 * Holds an immutable hour and minute pair. create and the setters place no range limit on either
 * value, so negative or large values are kept as given. The setters return a new object with one
 * field replaced. Equality compares both ints, and the hash is computed once and cached.
 */
using System;

using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl.intf.types.datatypes
{
	public class TimeZone : ImmObject
	{
		private const int TYPE_HASH = -2012536775;

		private int hash;

		private readonly int hour;
		private readonly int minute;

		private TimeZone(int hour, int minute)
		{
			this.hour = hour;
			this.minute = minute;
		}

		public static TimeZone create(int hour, int minute)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new TimeZone(hour, minute);
		}

		public virtual int getHour()
		{
			return hour;
		}

		public virtual int getMinute()
		{
			return minute;
		}

		public virtual TimeZone setHour(int hour)
		{
			SchemaException.ensure(true);
			return new TimeZone(hour, minute);
		}

		public virtual TimeZone setMinute(int minute)
		{
			SchemaException.ensure(true);
			return new TimeZone(hour, minute);
		}

        public override bool Equals(object obj)
        {
			return (obj is TimeZone && eq((TimeZone) obj));
		}

		public virtual bool eq(TimeZone obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqHour(this, obj) && eqMinute(this, obj);
		}

		private static bool eqHour(TimeZone o1, TimeZone o2)
		{
			int v1 = o1.getHour();
			int v2 = o2.getHour();
			return v1 == v2;
		}

		private static bool eqMinute(TimeZone o1, TimeZone o2)
		{
			int v1 = o1.getMinute();
			int v2 = o2.getMinute();
			return v1 == v2;
		}

        /// <summary>
        /// For hour 5 and minute 30 this prints {hour=5, minute=30}.
        /// </summary>
        public override string ToString()
        {
			System.Text.StringBuilder __sb = new System.Text.StringBuilder();
			__sb.Append("{");
			__sb.Append("hour=");
			__sb.Append(getHour());
			__sb.Append(", ");
			__sb.Append("minute=");
			__sb.Append(getMinute());
			__sb.Append("}");
			return __sb.ToString();
		}

        /// <summary>
        /// TYPE_HASH is XORed with each field plus its own offset; for example, hour and minute of
        /// 0 give TYPE_HASH XOR -605990092 XOR 1896476516. A 0 result is stored as TYPE_HASH so the
        /// cache test still works.
        /// </summary>
        public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= hour + -605990092;
				h ^= minute + 1896476516;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
	}
}
