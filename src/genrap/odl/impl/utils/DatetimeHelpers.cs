/*
 * Parses a date, datetime or time string in one of three fixed layouts into a Datetime, and can
 * write it back in one canonical form. The tryUnify methods chain parsing and formatting and
 * return null when no layout matches. Callers can therefore normalise text, or detect that it
 * holds no recognised date or time.
 */
using ocean.common;
using genrap.odl.intf.types.datatypes;

namespace genrap.odl.impl.utils
{
	public class DatetimeHelpers
	{
		public static string tryUnifyDatetime(string str)
		{
			Datetime dt = tryParseDatetime(str);
			return dt == null ? null : datetimeToString(dt);
		}

		public static string tryUnifyDate(string str)
		{
			Datetime dt = tryParseDatetime(str);
			return dt == null ? null : dateToString(dt);
		}

		private static string dateToString(Datetime dt)
		{
			return pad(4, dt.getYear()) + "-" + pad(2, dt.getMonth()) + "-" + 
				pad(2, dt.getDay());
		}

		private static string datetimeToString(Datetime dt)
		{
			return dateToString(dt) + " " + pad(2, dt.getHour()) + ":" + pad(2
				, dt.getMinute()) + ":" + pad(2, dt.getSecond()) + "." + pad(3, dt.getMilisec()
				);
		}

		private static string pad(int length, int n)
		{
			// Left-pads with zeros to the given width; for example, pad(3, 7) gives "007". Longer
			// numbers are left unchanged.
			string result = "" + n;
			while (result.Length < length)
			{
				result = "0" + result;
			}
			return result;
		}

		public static Datetime tryParseDatetime(string str)
		{
			// The full layout is tried before the date-only one, because a datetime string also
			// satisfies the shorter pattern as a prefix. The text may run past the pattern, and
			// whatever follows index 20 is read as the milliseconds number.
			if (matchesPattern(str, "0000-00-00 00:00:00"))
			{
				int year = getInt(str.Substring(0, 4));
				int month = getInt(str.Substring(5, 2));
				int day = getInt(str.Substring(8, 2));
				int hour = getInt(str.Substring(11, 2));
				int minute = getInt(str.Substring(14, 2));
				int second = getInt(str.Substring(17, 2));
				int milis = getInt(str, 20);
				return Datetime.create(year, month, day, hour, minute, second, milis);
			}
			else if (matchesPattern(str, "0000-00-00"))
			{
				int year = getInt(str.Substring(0, 4));
				int month = getInt(str.Substring(5, 2));
				int day = getInt(str.Substring(8, 2));
				return Datetime.create(year, month, day, 0, 0, 0, 0);
			}
			else if (matchesPattern(str, "00:00:00"))
			{
				int hour = getInt(str.Substring(0, 2));
				int minute = getInt(str.Substring(3, 2));
				int second = getInt(str.Substring(6, 2));
				// For "12:34:56.789" this reads 12, 34 and 56, then 789 from index 9 on. A time
				// alone is placed on the fixed day given by the constants 1900, 1, 1.
				int milis = getInt(str, 9);
				return Datetime.create(1900, 1, 1, hour, minute, second, milis);
			}
			return null;
		}

		private static int getInt(string str, int ix)
		{
			// Missing trailing text gives 0, as does text that doesn't parse as an integer.
			return ix >= str.Length ? 0 : getInt(str.Substring(ix));
		}

		private static int getInt(string @string)
		{
			java.lang.Integer i = IntegerHelper.tryParse(@string);
			return i == null ? 0 : i.intValue();
		}

		private static bool matchesPattern(string str, string pat)
		{
			// A '0' in the pattern stands for any ASCII digit, and every other character must
			// match exactly. Only the first pat.Length characters of str are checked.
			if (str.Length < pat.Length)
			{
				return false;
			}
			for (int i = 0; i < pat.Length; i++)
			{
				char c0 = pat[i];
				char c1 = str[i];
				if (c0 == '0')
				{
					if (c1 < '0' || c1 > '9')
					{
						return false;
					}
				}
				else
				{
					if (c1 != c0)
					{
						return false;
					}
				}
			}
			return true;
		}
	}
}
