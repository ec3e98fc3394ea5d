// J# runtime replacement (stand-in for vjslib): internal day arithmetic of Java's GregorianCalendar (Julian calendar
// before 15 October 1582, Gregorian from then on; extended years: 0 = 1 BC).

namespace java.util
{
	internal static class CalendarMath
	{
		internal const long EPOCH_JDN = 2440588;     // 1 January 1970
		internal const long CUTOVER_JDN = 2299161;   // 15 October 1582 (Gregorian)
		internal const long ONE_DAY = 86400000L;

		internal static long floorDiv(long a, long b)
		{
			long q = a / b;
			return (a % b != 0 && ((a < 0) != (b < 0))) ? q - 1 : q;
		}

		internal static long floorMod(long a, long b) { return a - floorDiv(a, b) * b; }

		/// <summary>Julian day number of (extended year, 0-based month, day of month); month and day may overflow.</summary>
		internal static long jdn(int extYear, int month0, int day)
		{
			long y = extYear + floorDiv(month0, 12);
			int m = (int)floorMod(month0, 12) + 1;
			long a = (14 - m) / 12;
			long yy = y + 4800 - a;
			long mm = m + 12 * a - 3;
			long common = 1 + (153 * mm + 2) / 5 + 365 * yy + floorDiv(yy, 4);
			long greg = common - floorDiv(yy, 100) + floorDiv(yy, 400) - 32045;
			long g = greg + day - 1;
			if (g >= CUTOVER_JDN)
				return g;
			return common - 32083 + day - 1;
		}

		/// <summary>Extended year, 0-based month and day of month of a Julian day number.</summary>
		internal static void ymd(long j, out int extYear, out int month0, out int day)
		{
			// shift by whole 400-year (Gregorian) or 4-year (Julian) cycles so the arithmetic stays non-negative
			long shiftYears = 0;
			if (j < 0)
			{
				long cycles = (-j) / 1461 + 1;
				j += cycles * 1461;
				shiftYears = -cycles * 4;
			}
			long f = j + 1401;
			if (j >= CUTOVER_JDN)
				f += (((4 * j + 274277) / 146097) * 3) / 4 - 38;
			long e = 4 * f + 3;
			long g = (e % 1461) / 4;
			long h = 5 * g + 2;
			day = (int)((h % 153) / 5 + 1);
			int m = (int)(((h / 153 + 2) % 12) + 1);
			extYear = (int)(e / 1461 - 4716 + (12 + 2 - m) / 12 + shiftYears);
			month0 = m - 1;
		}

		internal static int monthLength(int extYear, int month0) { return (int)(jdn(extYear, month0 + 1, 1) - jdn(extYear, month0, 1)); }

		internal static int yearLength(int extYear) { return (int)(jdn(extYear + 1, 0, 1) - jdn(extYear, 0, 1)); }

		/// <summary>Calendar.DAY_OF_WEEK (1 = Sunday) of a Julian day number.</summary>
		internal static int dayOfWeek(long j) { return (int)floorMod(j + 1, 7) + 1; }

		/// <summary>"GMT+hh:mm" text of an offset in milliseconds.</summary>
		internal static string gmtText(int offsetMillis)
		{
			int min = offsetMillis / 60000;
			char sign = '+';
			if (min < 0)
			{
				sign = '-';
				min = -min;
			}
			return "GMT" + sign + (min / 60).ToString("00") + ":" + (min % 60).ToString("00");
		}
	}
}
