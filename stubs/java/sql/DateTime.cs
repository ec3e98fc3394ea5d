// J# runtime replacement (stand-in for vjslib): java.sql.Date, Time and Timestamp (JDBC escape formats, local time of the default TimeZone, Timestamp nanos).
using System;

namespace java.sql
{
	/// <summary>Local-time conversions through java.util.Calendar, so the (settable) default TimeZone applies as in Java.</summary>
	internal static class SqlTime
	{
		internal static long toMillis(int year, int month0, int day, int hour, int minute, int second)
		{
			java.util.Calendar cal = java.util.Calendar.getInstance();
			cal.clear();
			cal.set(java.util.Calendar.YEAR, year);
			cal.set(java.util.Calendar.MONTH, month0);
			cal.set(java.util.Calendar.DATE, day);
			cal.set(java.util.Calendar.HOUR_OF_DAY, hour);
			cal.set(java.util.Calendar.MINUTE, minute);
			cal.set(java.util.Calendar.SECOND, second);
			cal.set(java.util.Calendar.MILLISECOND, 0);
			return cal.getTimeInMillis();
		}

		/// <summary>{year, month (1-based), day, hour, minute, second} of a time in the default zone.</summary>
		internal static int[] fields(long millis)
		{
			java.util.Calendar cal = java.util.Calendar.getInstance();
			cal.setTimeInMillis(millis);
			return new int[] { cal.get(java.util.Calendar.YEAR), cal.get(java.util.Calendar.MONTH) + 1, cal.get(java.util.Calendar.DATE),
				cal.get(java.util.Calendar.HOUR_OF_DAY), cal.get(java.util.Calendar.MINUTE), cal.get(java.util.Calendar.SECOND) };
		}

		internal static string pad(int v, int width)
		{
			string s = v.ToString(System.Globalization.CultureInfo.InvariantCulture);
			while (s.Length < width)
				s = "0" + s;
			return s;
		}

		internal static int parse(string s, string err)
		{
			if (s.Length == 0)
				throw new java.lang.IllegalArgumentException(err);
			int v = 0;
			foreach (char c in s)
			{
				if (c < '0' || c > '9')
					throw new java.lang.IllegalArgumentException(err);
				v = v * 10 + (c - '0');
			}
			return v;
		}

		internal static long floorDiv(long a, long b)
		{
			long q = a / b;
			if ((a % b != 0) && ((a < 0) != (b < 0)))
				q--;
			return q;
		}
	}

	/// <summary>
	/// Java's java.sql.Date makes getHours, getMinutes, getSeconds and their setters throw
	/// IllegalArgumentException; here they are the working java.util.Date methods.
	/// </summary>
	public class Date : java.util.Date
	{
		public Date(long date) : base(date)
		{
		}

		public Date(int year, int month, int day) : base(SqlTime.toMillis(year + 1900, month, day, 0, 0, 0))
		{
		}

		/// <summary>Parses "yyyy-[m]m-[d]d".</summary>
		public static Date valueOf(string s)
		{
			const string err = "";
			if (s == null)
				throw new java.lang.IllegalArgumentException();
			string[] p = s.Split('-');
			if (p.Length != 3 || p[0].Length != 4 || p[1].Length < 1 || p[1].Length > 2 || p[2].Length < 1 || p[2].Length > 2)
				throw new java.lang.IllegalArgumentException(err);
			int year = SqlTime.parse(p[0], err), month = SqlTime.parse(p[1], err), day = SqlTime.parse(p[2], err);
			if (month < 1 || month > 12 || day < 1 || day > 31)
				throw new java.lang.IllegalArgumentException(err);
			return new Date(SqlTime.toMillis(year, month - 1, day, 0, 0, 0));
		}

		/// <summary>"yyyy-mm-dd".</summary>
		public override string ToString()
		{
			int[] f = SqlTime.fields(getTime());
			return SqlTime.pad(f[0], 4) + "-" + SqlTime.pad(f[1], 2) + "-" + SqlTime.pad(f[2], 2);
		}
	}

	/// <summary>
	/// Java's java.sql.Time throws IllegalArgumentException from getYear, getMonth, getDate, getDay
	/// and their setters, while this class inherits the working java.util.Date versions.
	/// </summary>
	public class Time : java.util.Date
	{
		public Time(long time) : base(time)
		{
		}

		public Time(int hour, int minute, int second) : base(SqlTime.toMillis(1970, 0, 1, hour, minute, second))
		{
		}

		/// <summary>Parses "hh:mm:ss".</summary>
		public static Time valueOf(string s)
		{
			if (s == null)
				throw new java.lang.IllegalArgumentException();
			string[] p = s.Split(':');
			if (p.Length != 3)
				throw new java.lang.IllegalArgumentException();
			// Each part must be bare digits, so "+5" or "-5" is rejected here, unlike Java, whose
			// Time.valueOf reads each part with Integer.parseInt and accepts a sign.
			int hour = SqlTime.parse(p[0], null), minute = SqlTime.parse(p[1], null), second = SqlTime.parse(p[2], null);
			return new Time(SqlTime.toMillis(1970, 0, 1, hour, minute, second));
		}

		/// <summary>"hh:mm:ss".</summary>
		public override string ToString()
		{
			int[] f = SqlTime.fields(getTime());
			return SqlTime.pad(f[3], 2) + ":" + SqlTime.pad(f[4], 2) + ":" + SqlTime.pad(f[5], 2);
		}
	}

	/// <summary>The base Date holds the full millisecond time (what Java's Timestamp.getTime() returns); nanos holds the fraction of the second.</summary>
	public class Timestamp : java.util.Date
	{
		private int nanos;

		public Timestamp(long time) : base(time)
		{
			nanos = (int)(time - SqlTime.floorDiv(time, 1000) * 1000) * 1000000;
		}

		public Timestamp(int year, int month, int date, int hour, int minute, int second, int nano)
			: base(SqlTime.toMillis(year + 1900, month, date, hour, minute, second))
		{
			if (nano > 999999999 || nano < 0)
				throw new java.lang.IllegalArgumentException("nanos > 999999999 or < 0");
			setNanos(nano);
		}

		public virtual int getNanos()
		{
			return nanos;
		}

		public virtual void setNanos(int n)
		{
			if (n > 999999999 || n < 0)
				throw new java.lang.IllegalArgumentException("nanos > 999999999 or < 0");
			long whole = SqlTime.floorDiv(getTime(), 1000) * 1000;
			nanos = n;
			base.setTime(whole + n / 1000000);
		}

		public override void setTime(long time)
		{
			base.setTime(time);
			nanos = (int)(time - SqlTime.floorDiv(time, 1000) * 1000) * 1000000;
		}

		/// <summary>Parses "yyyy-[m]m-[d]d hh:mm:ss[.f...]" (up to 9 fraction digits).</summary>
		public static Timestamp valueOf(string s)
		{
			const string formatError = "Timestamp format must be yyyy-mm-dd hh:mm:ss[.fffffffff]";
			if (s == null)
				throw new java.lang.IllegalArgumentException("null string");
			s = s.Trim();
			int sp = s.IndexOf(' ');
			if (sp <= 0)
				throw new java.lang.IllegalArgumentException(formatError);
			string datePart = s.Substring(0, sp), timePart = s.Substring(sp + 1);
			string[] d = datePart.Split('-');
			if (d.Length != 3 || d[0].Length != 4 || d[1].Length < 1 || d[1].Length > 2 || d[2].Length < 1 || d[2].Length > 2)
				throw new java.lang.IllegalArgumentException(formatError);
			int year = SqlTime.parse(d[0], formatError), month = SqlTime.parse(d[1], formatError), day = SqlTime.parse(d[2], formatError);
			if (month < 1 || month > 12 || day < 1 || day > 31)
				throw new java.lang.IllegalArgumentException(formatError);
			int dot = timePart.IndexOf('.');
			string hms = dot < 0 ? timePart : timePart.Substring(0, dot);
			string[] t = hms.Split(':');
			if (t.Length != 3)
				throw new java.lang.IllegalArgumentException(formatError);
			int hour = SqlTime.parse(t[0], formatError), minute = SqlTime.parse(t[1], formatError), second = SqlTime.parse(t[2], formatError);
			int a_nanos = 0;
			if (dot >= 0)
			{
				string frac = timePart.Substring(dot + 1);
				if (frac.Length > 9 || frac.Length == 0)
					throw new java.lang.IllegalArgumentException(formatError);
				a_nanos = SqlTime.parse(frac.PadRight(9, '0'), formatError);
			}
			Timestamp ts = new Timestamp(SqlTime.toMillis(year, month - 1, day, hour, minute, second));
			ts.setNanos(a_nanos);
			return ts;
		}

		/// <summary>"yyyy-mm-dd hh:mm:ss.fffffffff" with trailing zeros of the fraction dropped (at least one digit).</summary>
		public override string ToString()
		{
			int[] f = SqlTime.fields(getTime());
			string frac;
			if (nanos == 0)
				frac = "0";
			else
			{
				frac = SqlTime.pad(nanos, 9).TrimEnd('0');
			}
			return SqlTime.pad(f[0], 4) + "-" + SqlTime.pad(f[1], 2) + "-" + SqlTime.pad(f[2], 2) + " "
				+ SqlTime.pad(f[3], 2) + ":" + SqlTime.pad(f[4], 2) + ":" + SqlTime.pad(f[5], 2) + "." + frac;
		}

		/// <summary>
		/// Only equality looks at nanos; compareTo, before and after come from java.util.Date and
		/// compare whole milliseconds, where Java's Timestamp overrides them to order by nanos too.
		/// </summary>
		public virtual bool equals(Timestamp ts)
		{
			return ts != null && getTime() == ts.getTime() && nanos == ts.nanos;
		}

		public override bool Equals(object ts)
		{
			return ts is Timestamp && equals((Timestamp)ts);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
