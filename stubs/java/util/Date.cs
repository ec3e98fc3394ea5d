// J# runtime replacement (stand-in for vjslib): java.util.Date (milliseconds since 1970 UTC; the deprecated getters and
// toString read the fields in the current default TimeZone).

namespace java.util
{
	public class Date
	{
		private static readonly string[] DayNames = { "Sun", "Mon", "Tue", "Wed", "Thu", "Fri", "Sat" };
		private static readonly string[] MonthNames = { "Jan", "Feb", "Mar", "Apr", "May", "Jun", "Jul", "Aug", "Sep", "Oct", "Nov", "Dec" };

		private long fastTime;

		public Date() : this(currentTimeMillis()) { }
		public Date(long date) { fastTime = date; }
		public Date(int year, int month, int date) : this(year, month, date, 0, 0, 0) { }
		public Date(int year, int month, int date, int hrs, int min) : this(year, month, date, hrs, min, 0) { }

		public Date(int year, int month, int date, int hrs, int min, int sec)
		{
			Calendar c = fields();
			c.clear();
			c.set(year + 1900, month, date, hrs, min, sec);
			fastTime = c.getTimeInMillis();
		}

		internal static long currentTimeMillis() { return (System.DateTime.UtcNow.Ticks - 621355968000000000L) / 10000; }

		public virtual long getTime() { return fastTime; }
		public virtual void setTime(long time) { fastTime = time; }

		public virtual bool before(Date when) { return getTime() < when.getTime(); }
		public virtual bool after(Date when) { return getTime() > when.getTime(); }

		public virtual int compareTo(Date anotherDate)
		{
			long a = getTime(), b = anotherDate.getTime();
			return a < b ? -1 : (a == b ? 0 : 1);
		}

		public virtual int compareTo(object o) { return compareTo((Date)o); }

		public override bool Equals(object obj)
		{
			Date d = obj as Date;
			return d != null && getTime() == d.getTime();
		}

		public override int GetHashCode()
		{
			long ht = getTime();
			return (int)ht ^ (int)(ht >> 32);
		}

		/// <summary>Java's clone.</summary>
		public virtual object MemberwiseClone() { return base.MemberwiseClone(); }

		private Calendar fields()
		{
			Calendar c = new GregorianCalendar(TimeZone.getDefaultRef());
			c.setTimeInMillis(getTime());
			return c;
		}

		private void setField(int field, int value)
		{
			Calendar c = fields();
			c.set(field, value);
			setTime(c.getTimeInMillis());
		}

		public virtual int getYear() { return fields().get(Calendar.YEAR) - 1900; }
		public virtual int getMonth() { return fields().get(Calendar.MONTH); }
		public virtual int getDate() { return fields().get(Calendar.DATE); }
		public virtual int getDay() { return fields().get(Calendar.DAY_OF_WEEK) - 1; }
		public virtual int getHours() { return fields().get(Calendar.HOUR_OF_DAY); }
		public virtual int getMinutes() { return fields().get(Calendar.MINUTE); }
		public virtual int getSeconds() { return fields().get(Calendar.SECOND); }

		public virtual void setYear(int year) { setField(Calendar.YEAR, year + 1900); }
		public virtual void setMonth(int month) { setField(Calendar.MONTH, month); }
		public virtual void setDate(int date) { setField(Calendar.DATE, date); }
		public virtual void setHours(int hours) { setField(Calendar.HOUR_OF_DAY, hours); }
		public virtual void setMinutes(int minutes) { setField(Calendar.MINUTE, minutes); }
		public virtual void setSeconds(int seconds) { setField(Calendar.SECOND, seconds); }

		public virtual int getTimezoneOffset()
		{
			return -TimeZone.getDefaultRef().getOffset(getTime()) / 60000;
		}

		private static string two(int v) { return v < 10 ? "0" + v : v.ToString(); }

		/// <summary>"EEE MMM dd HH:mm:ss zzz yyyy", as Java prints it.</summary>
		public override string ToString()
		{
			TimeZone zone = TimeZone.getDefaultRef();
			Calendar c = new GregorianCalendar(zone);
			c.setTimeInMillis(getTime());
			bool dst = c.get(Calendar.DST_OFFSET) != 0;
			return DayNames[c.get(Calendar.DAY_OF_WEEK) - 1] + " " + MonthNames[c.get(Calendar.MONTH)] + " " + two(c.get(Calendar.DATE)) + " "
				+ two(c.get(Calendar.HOUR_OF_DAY)) + ":" + two(c.get(Calendar.MINUTE)) + ":" + two(c.get(Calendar.SECOND)) + " "
				+ zone.getDisplayName(dst, TimeZone.SHORT) + " " + c.get(Calendar.YEAR);
		}

		/// <summary>Java's DateFormat.getDateTimeInstance() text for the default locale (US: "MMM d, yyyy h:mm:ss a").</summary>
		public virtual string toLocaleString()
		{
			// The same US pattern is used whatever the default locale is, where Java's DateFormat
			// takes the pattern from the default locale's data.
			return new java.text.SimpleDateFormat("MMM d, yyyy h:mm:ss a").format(this);
		}

		/// <summary>"d MMM yyyy HH:mm:ss GMT".</summary>
		public virtual string toGMTString()
		{
			Calendar c = new GregorianCalendar(new SimpleTimeZone(0, "GMT"));
			c.setTimeInMillis(getTime());
			return c.get(Calendar.DATE) + " " + MonthNames[c.get(Calendar.MONTH)] + " " + c.get(Calendar.YEAR) + " "
				+ two(c.get(Calendar.HOUR_OF_DAY)) + ":" + two(c.get(Calendar.MINUTE)) + ":" + two(c.get(Calendar.SECOND)) + " GMT";
		}
	}
}
