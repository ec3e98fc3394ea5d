// J# runtime replacement (stand-in for vjslib): java.util.Calendar and java.util.GregorianCalendar. Field ids and values
// are Java's (MONTH 0-based, DAY_OF_WEEK 1 = Sunday); lenient by default; Julian calendar before 15 October 1582.
using System.Text;

namespace java.util
{
	public abstract class Calendar
	{
		public const int ERA = 0, YEAR = 1, MONTH = 2, WEEK_OF_YEAR = 3, WEEK_OF_MONTH = 4, DATE = 5, DAY_OF_MONTH = 5,
			DAY_OF_YEAR = 6, DAY_OF_WEEK = 7, DAY_OF_WEEK_IN_MONTH = 8, AM_PM = 9, HOUR = 10, HOUR_OF_DAY = 11, MINUTE = 12,
			SECOND = 13, MILLISECOND = 14, ZONE_OFFSET = 15, DST_OFFSET = 16, FIELD_COUNT = 17;
		public const int SUNDAY = 1, MONDAY = 2, TUESDAY = 3, WEDNESDAY = 4, THURSDAY = 5, FRIDAY = 6, SATURDAY = 7;
		public const int JANUARY = 0, FEBRUARY = 1, MARCH = 2, APRIL = 3, MAY = 4, JUNE = 5, JULY = 6, AUGUST = 7,
			SEPTEMBER = 8, OCTOBER = 9, NOVEMBER = 10, DECEMBER = 11, UNDECIMBER = 12;
		public const int AM = 0, PM = 1;

		private static readonly string[] FieldNames = { "ERA", "YEAR", "MONTH", "WEEK_OF_YEAR", "WEEK_OF_MONTH", "DAY_OF_MONTH",
			"DAY_OF_YEAR", "DAY_OF_WEEK", "DAY_OF_WEEK_IN_MONTH", "AM_PM", "HOUR", "HOUR_OF_DAY", "MINUTE", "SECOND",
			"MILLISECOND", "ZONE_OFFSET", "DST_OFFSET" };

		protected int[] fields = new int[FIELD_COUNT];
		protected bool[] isSet = new bool[FIELD_COUNT];
		protected long time;
		protected bool isTimeSet;
		protected bool areFieldsSet;

		/// <summary>When each field was last set by the caller (0 = computed or unset); resolves HOUR against HOUR_OF_DAY etc.</summary>
		internal int[] stamp = new int[FIELD_COUNT];
		internal int nextStamp = 1;

		private TimeZone zone;
		private bool lenient = true;
		private int firstDayOfWeek;
		private int minimalDaysInFirstWeek;

		protected Calendar() : this(TimeZone.getDefault(), Locale.getDefault()) { }

		protected Calendar(TimeZone zone, Locale aLocale)
		{
			this.zone = zone;
			string c = aLocale == null ? "" : aLocale.getCountry();
			// Java's week data: Sunday and one day in the US and most of the Americas/Asia, Monday and four days in Europe
			switch (c)
			{
				case "":
				case "US":
				case "CA":
				case "MX":
				case "BR":
				case "JP":
				case "KR":
				case "CN":
				case "TW":
				case "HK":
				case "IL":
				case "IN":
				case "ZA":
				case "AU":
				case "PH":
					firstDayOfWeek = SUNDAY;
					minimalDaysInFirstWeek = 1;
					break;
				default:
					firstDayOfWeek = MONDAY;
					minimalDaysInFirstWeek = 4;
					break;
			}
		}

		public static Calendar getInstance() { return new GregorianCalendar(); }
		public static Calendar getInstance(TimeZone zone) { return new GregorianCalendar(zone); }
		public static Calendar getInstance(Locale aLocale) { return new GregorianCalendar(aLocale); }
		public static Calendar getInstance(TimeZone zone, Locale aLocale) { return new GregorianCalendar(zone, aLocale); }

		protected abstract void computeTime();
		protected abstract void computeFields();
		public abstract void add(int field, int amount);

		public Date getTime() { return new Date(getTimeInMillis()); }
		public void setTime(Date date) { setTimeInMillis(date.getTime()); }

		public virtual long getTimeInMillis()
		{
			if (!isTimeSet)
				updateTime();
			return time;
		}

		public virtual void setTimeInMillis(long millis)
		{
			time = millis;
			isTimeSet = true;
			computeFields();
			for (int i = 0; i < FIELD_COUNT; i++)
			{
				isSet[i] = true;
				stamp[i] = 0;
			}
			areFieldsSet = true;
		}

		private void updateTime()
		{
			computeTime();
			isTimeSet = true;
		}

		protected virtual void complete()
		{
			if (!isTimeSet)
				updateTime();
			if (!areFieldsSet)
			{
				computeFields();
				for (int i = 0; i < FIELD_COUNT; i++)
				{
					isSet[i] = true;
					stamp[i] = 0;
				}
				areFieldsSet = true;
			}
		}

		public int get(int field)
		{
			checkField(field);
			complete();
			return fields[field];
		}

		protected int internalGet(int field) { return fields[field]; }

		private static void checkField(int field)
		{
			if (field < 0 || field >= FIELD_COUNT)
				throw new java.lang.ArrayIndexOutOfBoundsException(field.ToString());
		}

		public void set(int field, int value)
		{
			// as Java (1.2 on): the other fields stay as they are, even when a setTimeZone has made them stale
			checkField(field);
			fields[field] = value;
			isSet[field] = true;
			stamp[field] = nextStamp++;
			isTimeSet = false;
			areFieldsSet = false;
		}

		public void set(int year, int month, int date)
		{
			set(YEAR, year);
			set(MONTH, month);
			set(DATE, date);
		}

		public void set(int year, int month, int date, int hour, int minute)
		{
			set(year, month, date);
			set(HOUR_OF_DAY, hour);
			set(MINUTE, minute);
		}

		public void set(int year, int month, int date, int hour, int minute, int second)
		{
			set(year, month, date, hour, minute);
			set(SECOND, second);
		}

		public void clear()
		{
			for (int i = 0; i < FIELD_COUNT; i++)
			{
				fields[i] = 0;
				isSet[i] = false;
				stamp[i] = 0;
			}
			isTimeSet = false;
			areFieldsSet = false;
		}

		public void clear(int field)
		{
			checkField(field);
			fields[field] = 0;
			isSet[field] = false;
			stamp[field] = 0;
			isTimeSet = false;
			areFieldsSet = false;
		}

		public virtual bool before(object when)
		{
			Calendar c = when as Calendar;
			return c != null && getTimeInMillis() < c.getTimeInMillis();
		}

		public virtual bool after(object when)
		{
			Calendar c = when as Calendar;
			return c != null && getTimeInMillis() > c.getTimeInMillis();
		}

		/// <summary>As Java: get() then reads the time in the new zone, while a set() before the next get() keeps the
		/// old fields and reads them in the new zone.</summary>
		public virtual void setTimeZone(TimeZone value)
		{
			zone = value;
			areFieldsSet = false;
		}

		public virtual TimeZone getTimeZone() { return zone; }

		public virtual void setLenient(bool lenient) { this.lenient = lenient; }
		public virtual bool isLenient() { return lenient; }
		public virtual void setFirstDayOfWeek(int value)
		{
			if (firstDayOfWeek != value)
			{
				firstDayOfWeek = value;
				areFieldsSet = false;
			}
		}
		public virtual int getFirstDayOfWeek() { return firstDayOfWeek; }
		public virtual void setMinimalDaysInFirstWeek(int value)
		{
			if (minimalDaysInFirstWeek != value)
			{
				minimalDaysInFirstWeek = value;
				areFieldsSet = false;
			}
		}
		public virtual int getMinimalDaysInFirstWeek() { return minimalDaysInFirstWeek; }

		public override bool Equals(object obj)
		{
			if (this == obj)
				return true;
			Calendar that = obj as Calendar;
			return that != null && getTimeInMillis() == that.getTimeInMillis() && lenient == that.lenient
				&& firstDayOfWeek == that.firstDayOfWeek && minimalDaysInFirstWeek == that.minimalDaysInFirstWeek
				&& (zone == null ? that.zone == null : zone.Equals(that.zone));
		}

		public override int GetHashCode()
		{
			long t = getTimeInMillis();
			int otheritems = (lenient ? 1 : 0) | (firstDayOfWeek << 1) | (minimalDaysInFirstWeek << 4) | ((zone == null ? 0 : zone.GetHashCode()) << 7);
			return (int)t ^ (int)(t >> 32) ^ otheritems;
		}

		/// <summary>Java's clone: its own field arrays and zone.</summary>
		public virtual object MemberwiseClone()
		{
			Calendar c = (Calendar)base.MemberwiseClone();
			c.fields = (int[])fields.Clone();
			c.isSet = (bool[])isSet.Clone();
			c.stamp = (int[])stamp.Clone();
			if (zone != null)
				c.zone = (TimeZone)zone.MemberwiseClone();
			return c;
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder(GetType().FullName);
			sb.Append("[time=").Append(isTimeSet ? time.ToString() : "?");
			sb.Append(",areFieldsSet=").Append(areFieldsSet ? "true" : "false");
			sb.Append(",lenient=").Append(lenient ? "true" : "false");
			sb.Append(",zone=").Append(JavaHelper.str(zone));
			sb.Append(",firstDayOfWeek=").Append(firstDayOfWeek);
			sb.Append(",minimalDaysInFirstWeek=").Append(minimalDaysInFirstWeek);
			for (int i = 0; i < FIELD_COUNT; i++)
				sb.Append(',').Append(FieldNames[i]).Append('=').Append(isSet[i] ? fields[i].ToString() : "?");
			return sb.Append(']').ToString();
		}

		internal static string fieldName(int field) { return FieldNames[field]; }
	}

	public class GregorianCalendar : Calendar
	{
		public const int BC = 0;
		public const int AD = 1;

		public GregorianCalendar() : this(TimeZone.getDefault(), Locale.getDefault()) { }
		public GregorianCalendar(TimeZone zone) : this(zone, Locale.getDefault()) { }
		public GregorianCalendar(Locale aLocale) : this(TimeZone.getDefault(), aLocale) { }

		public GregorianCalendar(TimeZone zone, Locale aLocale) : base(zone, aLocale)
		{
			setTimeInMillis(Date.currentTimeMillis());
		}

		public GregorianCalendar(int year, int month, int date) : this(year, month, date, 0, 0, 0) { }
		public GregorianCalendar(int year, int month, int date, int hour, int minute) : this(year, month, date, hour, minute, 0) { }

		public GregorianCalendar(int year, int month, int date, int hour, int minute, int second) : base(TimeZone.getDefault(), Locale.getDefault())
		{
			clear();
			set(year, month, date, hour, minute, second);
		}

		public virtual bool isLeapYear(int year)
		{
			if (year > 1582)
				return (year % 4 == 0) && (year % 100 != 0 || year % 400 == 0);
			return CalendarMath.floorMod(year, 4) == 0;
		}

		private int extendedYear()
		{
			int year = isSet[YEAR] ? fields[YEAR] : 1970;
			int era = isSet[ERA] ? fields[ERA] : AD;
			return era == BC ? 1 - year : year;
		}

		/// <summary>Local milliseconds (wall time as if UTC) from the set fields, Java's resolution rules, lenient arithmetic.</summary>
		private long localMillis()
		{
			int ext = extendedYear();
			long day;
			// Only DAY_OF_YEAR is weighed against MONTH and DATE here, so DAY_OF_WEEK,
			// WEEK_OF_YEAR, WEEK_OF_MONTH and DAY_OF_WEEK_IN_MONTH never move the date, whereas
			// Java resolves the date from them when they were set after DATE; in strict mode such
			// a field that disagrees with the resulting date makes computeTime throw.
			if (isSet[DAY_OF_YEAR] && stamp[DAY_OF_YEAR] > stamp[DATE] && stamp[DAY_OF_YEAR] > stamp[MONTH])
				day = CalendarMath.jdn(ext, 0, 1) + fields[DAY_OF_YEAR] - 1;
			else
				day = CalendarMath.jdn(ext, isSet[MONTH] ? fields[MONTH] : JANUARY, 1) + (isSet[DATE] ? fields[DATE] : 1) - 1;
			long hourOfDay;
			int h12 = System.Math.Max(stamp[HOUR], stamp[AM_PM]);
			if (h12 > stamp[HOUR_OF_DAY] || (!isSet[HOUR_OF_DAY] && (isSet[HOUR] || isSet[AM_PM])))
				hourOfDay = (isSet[HOUR] ? fields[HOUR] : 0) + 12L * (isSet[AM_PM] ? fields[AM_PM] : 0);
			else
				hourOfDay = isSet[HOUR_OF_DAY] ? fields[HOUR_OF_DAY] : 0;
			long millisInDay = ((hourOfDay * 60 + (isSet[MINUTE] ? fields[MINUTE] : 0)) * 60 + (isSet[SECOND] ? fields[SECOND] : 0)) * 1000
				+ (isSet[MILLISECOND] ? fields[MILLISECOND] : 0);
			return (day - CalendarMath.EPOCH_JDN) * CalendarMath.ONE_DAY + millisInDay;
		}

		private long utcFromLocal(long local)
		{
			TimeZone z = getTimeZone();
			if (isSet[ZONE_OFFSET] && stamp[ZONE_OFFSET] > 0)
				return local - fields[ZONE_OFFSET] - (isSet[DST_OFFSET] ? fields[DST_OFFSET] : 0);
			int raw = z.getRawOffset();
			int off = z.getOffset(local - raw);
			int off2 = z.getOffset(local - off);
			return local - (off2 == off ? off : off2);
		}

		protected override void computeTime()
		{
			if (!isLenient())
				validate();
			time = utcFromLocal(localMillis());
			if (!isLenient())
			{
				// Java's strict mode: the fields computed back from the time must equal the ones the caller set
				int[] given = (int[])fields.Clone();
				int[] givenStamp = (int[])stamp.Clone();
				computeFields();
				for (int i = 0; i < FIELD_COUNT; i++)
				{
					if (givenStamp[i] > 0 && given[i] != fields[i] && i != ZONE_OFFSET && i != DST_OFFSET)
					{
						System.Array.Copy(given, fields, FIELD_COUNT);
						throw new java.lang.IllegalArgumentException(fieldName(i));
					}
				}
				System.Array.Copy(given, fields, FIELD_COUNT);
			}
		}

		private void validate()
		{
			for (int i = 0; i < FIELD_COUNT; i++)
			{
				if (!isSet[i] || stamp[i] == 0)
					continue;
				int v = fields[i];
				int min = 0, max = int.MaxValue;
				switch (i)
				{
					case ERA: max = 1; break;
					case YEAR: min = 1; break;
					case MONTH: max = 11; break;
					case DATE: min = 1; max = 31; break;
					case DAY_OF_YEAR: min = 1; max = 366; break;
					case DAY_OF_WEEK: min = 1; max = 7; break;
					case AM_PM: max = 1; break;
					case HOUR: max = 11; break;
					case HOUR_OF_DAY: max = 23; break;
					case MINUTE: max = 59; break;
					case SECOND: max = 59; break;
					case MILLISECOND: max = 999; break;
					default: min = int.MinValue; break;
				}
				if (v < min || v > max)
					throw new java.lang.IllegalArgumentException(fieldName(i));
			}
		}

		protected override void computeFields()
		{
			TimeZone z = getTimeZone();
			int raw = z.getRawOffset();
			int off = z.getOffset(time);
			long local = time + off;
			long days = CalendarMath.floorDiv(local, CalendarMath.ONE_DAY);
			int millisInDay = (int)(local - days * CalendarMath.ONE_DAY);
			long j = days + CalendarMath.EPOCH_JDN;
			int ext, month, dom;
			CalendarMath.ymd(j, out ext, out month, out dom);
			int doy = (int)(j - CalendarMath.jdn(ext, 0, 1)) + 1;
			int dow = CalendarMath.dayOfWeek(j);
			fields[ERA] = ext > 0 ? AD : BC;
			fields[YEAR] = ext > 0 ? ext : 1 - ext;
			fields[MONTH] = month;
			fields[DATE] = dom;
			fields[DAY_OF_YEAR] = doy;
			fields[DAY_OF_WEEK] = dow;
			fields[DAY_OF_WEEK_IN_MONTH] = (dom - 1) / 7 + 1;
			fields[WEEK_OF_MONTH] = weekNumber(dom, dow);
			int woy = weekNumber(doy, dow);
			if (woy == 0)
				woy = weekNumber(doy + CalendarMath.yearLength(ext - 1), dow);
			else if (woy >= 52)
			{
				int lastDoy = CalendarMath.yearLength(ext);
				int relDow = (dow + 7 - getFirstDayOfWeek()) % 7;
				int lastRelDow = (relDow + lastDoy - doy) % 7;
				if (lastRelDow < 0)
					lastRelDow += 7;
				if ((6 - lastRelDow) >= getMinimalDaysInFirstWeek() && (doy + 7 - relDow) > lastDoy)
					woy = 1;
			}
			fields[WEEK_OF_YEAR] = woy;
			int hod = millisInDay / 3600000;
			fields[HOUR_OF_DAY] = hod;
			fields[AM_PM] = hod / 12;
			fields[HOUR] = hod % 12;
			fields[MINUTE] = millisInDay / 60000 % 60;
			fields[SECOND] = millisInDay / 1000 % 60;
			fields[MILLISECOND] = millisInDay % 1000;
			fields[ZONE_OFFSET] = raw;
			fields[DST_OFFSET] = off - raw;
		}

		private int weekNumber(int dayOfPeriod, int dayOfWeek)
		{
			int periodStartDayOfWeek = (dayOfWeek - getFirstDayOfWeek() - dayOfPeriod + 1) % 7;
			if (periodStartDayOfWeek < 0)
				periodStartDayOfWeek += 7;
			int weekNo = (dayOfPeriod + periodStartDayOfWeek - 1) / 7;
			if ((7 - periodStartDayOfWeek) >= getMinimalDaysInFirstWeek())
				weekNo++;
			return weekNo;
		}

		/// <summary>Moves to (extended year, month, day) keeping the wall-clock time of day.</summary>
		private void setLocalDate(int ext, int month, long dayOfMonth)
		{
			long millisInDay = ((fields[HOUR_OF_DAY] * 60L + fields[MINUTE]) * 60 + fields[SECOND]) * 1000 + fields[MILLISECOND];
			long j = CalendarMath.jdn(ext, month, 1) + dayOfMonth - 1;
			long local = (j - CalendarMath.EPOCH_JDN) * CalendarMath.ONE_DAY + millisInDay;
			int raw = getTimeZone().getRawOffset();
			int off = getTimeZone().getOffset(local - raw);
			int off2 = getTimeZone().getOffset(local - off);
			setTimeInMillis(local - (off2 == off ? off : off2));
		}

		public override void add(int field, int amount)
		{
			if (amount == 0)
				return;
			complete();
			int ext = fields[ERA] == AD ? fields[YEAR] : 1 - fields[YEAR];
			long delta;
			switch (field)
			{
				case ERA:
				{
					int era = System.Math.Max(BC, System.Math.Min(AD, fields[ERA] + amount));
					if (era != fields[ERA])
						setLocalDate(era == AD ? fields[YEAR] : 1 - fields[YEAR], fields[MONTH], fields[DATE]);
					return;
				}
				case YEAR:
				{
					int y = fields[ERA] == AD ? ext + amount : ext - amount;
					setLocalDate(y, fields[MONTH], System.Math.Min(fields[DATE], CalendarMath.monthLength(y, fields[MONTH])));
					return;
				}
				case MONTH:
				{
					long m = fields[MONTH] + (long)amount;
					int y = (int)(ext + CalendarMath.floorDiv(m, 12));
					int mo = (int)CalendarMath.floorMod(m, 12);
					setLocalDate(y, mo, System.Math.Min(fields[DATE], CalendarMath.monthLength(y, mo)));
					return;
				}
				case WEEK_OF_YEAR:
				case WEEK_OF_MONTH:
				case DAY_OF_WEEK_IN_MONTH:
					setLocalDate(ext, fields[MONTH], fields[DATE] + 7L * amount);
					return;
				case DATE:
				case DAY_OF_YEAR:
				case DAY_OF_WEEK:
					setLocalDate(ext, fields[MONTH], fields[DATE] + (long)amount);
					return;
				case AM_PM: delta = 12 * 3600000L; break;
				case HOUR:
				case HOUR_OF_DAY: delta = 3600000L; break;
				case MINUTE: delta = 60000L; break;
				case SECOND: delta = 1000L; break;
				case MILLISECOND: delta = 1L; break;
				default:
					throw new java.lang.IllegalArgumentException();
			}
			setTimeInMillis(getTimeInMillis() + delta * amount);
		}

		/// <summary>
		/// Only DATE and DAY_OF_YEAR are worked out for the current date; every other field returns
		/// getMaximum, whereas Java's getActualMaximum also computes, for example, the number of
		/// weeks in the current year or month.
		/// </summary>
		public virtual int getActualMaximum(int field)
		{
			complete();
			int ext = fields[ERA] == AD ? fields[YEAR] : 1 - fields[YEAR];
			switch (field)
			{
				case DATE: return CalendarMath.monthLength(ext, fields[MONTH]);
				case DAY_OF_YEAR: return CalendarMath.yearLength(ext);
				default: return getMaximum(field);
			}
		}

		public virtual int getMaximum(int field)
		{
			int[] max = { 1, 292278994, 11, 53, 6, 31, 366, 7, 6, 1, 11, 23, 59, 59, 999, 14 * 3600000, 2 * 3600000 };
			return max[field];
		}

		public virtual int getMinimum(int field)
		{
			int[] min = { 0, 1, 0, 1, 0, 1, 1, 1, 1, 0, 0, 0, 0, 0, 0, -13 * 3600000, 0 };
			return min[field];
		}
	}
}
