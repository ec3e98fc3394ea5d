// J# runtime replacement (stand-in for vjslib): java.text.DateFormat and java.text.SimpleDateFormat (Java pattern letters
// G y M d h H k K m s S E D F w W a z Z and quoted text; parse honours lenient/strict as Java's calendar does).
using System.Collections.Generic;
using System.Text;
using java.util;

namespace java.text
{
	public abstract class DateFormat
	{
		protected Calendar calendar;
		protected NumberFormat numberFormat;

		protected DateFormat() { }

		public abstract string format(Date date);
		public abstract Date parse(string text, ParsePosition pos);

		public virtual Date parse(string text)
		{
			ParsePosition pos = new ParsePosition(0);
			Date result = parse(text, pos);
			if (pos.getIndex() == 0)
				throw new ParseException("Unparseable date: \"" + text + "\"", pos.getErrorIndex());
			return result;
		}

		public virtual void setLenient(bool lenient) { calendar.setLenient(lenient); }
		public virtual bool isLenient() { return calendar.isLenient(); }
		public virtual void setTimeZone(java.util.TimeZone zone) { calendar.setTimeZone(zone); }
		public virtual java.util.TimeZone getTimeZone() { return calendar.getTimeZone(); }
		public virtual Calendar getCalendar() { return calendar; }
		public virtual void setCalendar(Calendar newCalendar) { calendar = newCalendar; }
		public virtual NumberFormat getNumberFormat() { return numberFormat; }
		public virtual void setNumberFormat(NumberFormat newNumberFormat) { numberFormat = newNumberFormat; }

		/// <summary>Java's clone.</summary>
		public virtual object MemberwiseClone()
		{
			// Only the calendar is copied here; Java's DateFormat clone also copies numberFormat,
			// so in this stub a clone shares its numberFormat with the original.
			DateFormat f = (DateFormat)base.MemberwiseClone();
			f.calendar = (Calendar)calendar.MemberwiseClone();
			return f;
		}
	}

	public class SimpleDateFormat : DateFormat
	{
		private const string PatternChars = "GyMdkHmsSEDFwWahKzZ";
		private const string NumericChars = "ydkHmsSDFwWhK";

		private string pattern;
		private DateFormatSymbols formatData;
		private List<object> tokens;
		private int defaultCenturyStartYear;

		/// <summary>
		/// The pattern is fixed here whatever the default locale, while Java's no-argument
		/// constructor takes the default locale's short date and time pattern.
		/// </summary>
		public SimpleDateFormat() : this("M/d/yy h:mm a", java.util.Locale.getDefault()) { }
		public SimpleDateFormat(string pattern) : this(pattern, java.util.Locale.getDefault()) { }
		public SimpleDateFormat(string pattern, java.util.Locale locale) : this(pattern, new DateFormatSymbols(locale)) { }

		public SimpleDateFormat(string pattern, DateFormatSymbols formatSymbols)
		{
			formatData = (DateFormatSymbols)formatSymbols.MemberwiseClone();
			// numberFormat is never given a value here, so getNumberFormat returns null, whereas
			// Java sets a locale integer format in the constructor; format and parse below also
			// write and read digits directly instead of going through it.
			calendar = Calendar.getInstance();
			Calendar c = Calendar.getInstance();
			c.add(Calendar.YEAR, -80);
			defaultCenturyStartYear = c.get(Calendar.YEAR);
			applyPattern(pattern);
		}

		public virtual void applyPattern(string pattern)
		{
			if (pattern == null)
				throw new java.lang.NullPointerException();
			tokens = compile(pattern);
			this.pattern = pattern;
		}

		public virtual string toPattern() { return pattern; }
		public virtual DateFormatSymbols getDateFormatSymbols() { return (DateFormatSymbols)formatData.MemberwiseClone(); }
		public virtual void setDateFormatSymbols(DateFormatSymbols newFormatSymbols) { formatData = (DateFormatSymbols)newFormatSymbols.MemberwiseClone(); }

		/// <summary>Tokens: string literals and int[] { letter, count } fields.</summary>
		private static List<object> compile(string pattern)
		{
			List<object> list = new List<object>();
			StringBuilder lit = new StringBuilder();
			int i = 0;
			while (i < pattern.Length)
			{
				char ch = pattern[i];
				if (ch == '\'')
				{
					if (i + 1 < pattern.Length && pattern[i + 1] == '\'')
					{
						lit.Append('\'');
						i += 2;
						continue;
					}
					int j = i + 1;
					while (true)
					{
						if (j >= pattern.Length)
							throw new java.lang.IllegalArgumentException("Unterminated quote");
						if (pattern[j] == '\'')
						{
							if (j + 1 < pattern.Length && pattern[j + 1] == '\'')
							{
								lit.Append('\'');
								j += 2;
								continue;
							}
							break;
						}
						lit.Append(pattern[j++]);
					}
					i = j + 1;
					continue;
				}
				if ((ch >= 'a' && ch <= 'z') || (ch >= 'A' && ch <= 'Z'))
				{
					if (PatternChars.IndexOf(ch) < 0)
						throw new java.lang.IllegalArgumentException("Illegal pattern character '" + ch + "'");
					if (lit.Length > 0)
					{
						list.Add(lit.ToString());
						lit.Length = 0;
					}
					int count = 1;
					while (i + count < pattern.Length && pattern[i + count] == ch)
						count++;
					list.Add(new int[] { ch, count });
					i += count;
					continue;
				}
				lit.Append(ch);
				i++;
			}
			if (lit.Length > 0)
				list.Add(lit.ToString());
			return list;
		}

		private static string pad(int value, int count)
		{
			string s = value.ToString();
			while (s.Length < count)
				s = "0" + s;
			return s;
		}

		public override string format(Date date)
		{
			calendar.setTime(date);
			StringBuilder sb = new StringBuilder();
			foreach (object t in tokens)
			{
				string s = t as string;
				if (s != null)
				{
					sb.Append(s);
					continue;
				}
				int[] f = (int[])t;
				int count = f[1];
				switch ((char)f[0])
				{
					case 'G': sb.Append(formatData.getEras()[calendar.get(Calendar.ERA)]); break;
					case 'y':
					{
						int y = calendar.get(Calendar.YEAR);
						sb.Append(count == 2 ? pad(y % 100, 2) : pad(y, count));
						break;
					}
					case 'M':
					{
						int m = calendar.get(Calendar.MONTH);
						if (count >= 4)
							sb.Append(formatData.getMonths()[m]);
						else if (count == 3)
							sb.Append(formatData.getShortMonths()[m]);
						else
							sb.Append(pad(m + 1, count));
						break;
					}
					case 'd': sb.Append(pad(calendar.get(Calendar.DATE), count)); break;
					case 'k':
					{
						int h = calendar.get(Calendar.HOUR_OF_DAY);
						sb.Append(pad(h == 0 ? 24 : h, count));
						break;
					}
					case 'H': sb.Append(pad(calendar.get(Calendar.HOUR_OF_DAY), count)); break;
					case 'm': sb.Append(pad(calendar.get(Calendar.MINUTE), count)); break;
					case 's': sb.Append(pad(calendar.get(Calendar.SECOND), count)); break;
					case 'S': sb.Append(pad(calendar.get(Calendar.MILLISECOND), count)); break;
					case 'E':
					{
						int d = calendar.get(Calendar.DAY_OF_WEEK);
						sb.Append(count >= 4 ? formatData.getWeekdays()[d] : formatData.getShortWeekdays()[d]);
						break;
					}
					case 'D': sb.Append(pad(calendar.get(Calendar.DAY_OF_YEAR), count)); break;
					case 'F': sb.Append(pad(calendar.get(Calendar.DAY_OF_WEEK_IN_MONTH), count)); break;
					case 'w': sb.Append(pad(calendar.get(Calendar.WEEK_OF_YEAR), count)); break;
					case 'W': sb.Append(pad(calendar.get(Calendar.WEEK_OF_MONTH), count)); break;
					case 'a': sb.Append(formatData.getAmPmStrings()[calendar.get(Calendar.AM_PM)]); break;
					case 'h':
					{
						int h = calendar.get(Calendar.HOUR);
						sb.Append(pad(h == 0 ? 12 : h, count));
						break;
					}
					case 'K': sb.Append(pad(calendar.get(Calendar.HOUR), count)); break;
					case 'z':
					{
						bool dst = calendar.get(Calendar.DST_OFFSET) != 0;
						sb.Append(calendar.getTimeZone().getDisplayName(dst, count >= 4 ? java.util.TimeZone.LONG : java.util.TimeZone.SHORT));
						break;
					}
					case 'Z':
					{
						int off = (calendar.get(Calendar.ZONE_OFFSET) + calendar.get(Calendar.DST_OFFSET)) / 60000;
						sb.Append(off < 0 ? '-' : '+');
						off = System.Math.Abs(off);
						sb.Append(pad(off / 60, 2)).Append(pad(off % 60, 2));
						break;
					}
				}
			}
			return sb.ToString();
		}

		/// <summary>Index just past the longest of the names matching text at start (ignoring case), or -1; value gets the name's index.</summary>
		private static int matchName(string text, int start, string[] names, out int value)
		{
			int best = -1;
			value = -1;
			for (int i = 0; i < names.Length; i++)
			{
				string n = names[i];
				if (string.IsNullOrEmpty(n) || n.Length <= best - start)
					continue;
				if (start + n.Length <= text.Length && string.Compare(text, start, n, 0, n.Length, System.StringComparison.OrdinalIgnoreCase) == 0)
				{
					best = start + n.Length;
					value = i;
				}
			}
			return best;
		}

		public override Date parse(string text, ParsePosition pos)
		{
			int start = pos.getIndex();
			int i = start;
			Calendar cal = (Calendar)calendar.MemberwiseClone();
			cal.clear();
			for (int k = 0; k < tokens.Count; k++)
			{
				string lit = tokens[k] as string;
				if (lit != null)
				{
					if (i + lit.Length > text.Length || string.CompareOrdinal(text, i, lit, 0, lit.Length) != 0)
					{
						pos.setErrorIndex(i);
						return null;
					}
					i += lit.Length;
					continue;
				}
				int[] f = (int[])tokens[k];
				char ch = (char)f[0];
				int count = f[1];
				while (i < text.Length && (text[i] == ' ' || text[i] == '\t'))
					i++;
				if (i >= text.Length)
				{
					pos.setErrorIndex(i);
					return null;
				}
				int next = subParse(text, i, ch, count, k, cal);
				if (next < 0)
				{
					pos.setErrorIndex(i);
					return null;
				}
				i = next;
			}
			Date result;
			try
			{
				result = cal.getTime();
			}
			catch (java.lang.IllegalArgumentException)
			{
				pos.setErrorIndex(start);
				return null;
			}
			pos.setIndex(i);
			return result;
		}

		private bool nextIsNumericField(int k)
		{
			if (k + 1 >= tokens.Count)
				return false;
			int[] f = tokens[k + 1] as int[];
			return f != null && (NumericChars.IndexOf((char)f[0]) >= 0 || ((char)f[0] == 'M' && f[1] <= 2));
		}

		private int subParse(string text, int i, char ch, int count, int k, Calendar cal)
		{
			int value;
			int end;
			switch (ch)
			{
				case 'G':
					end = matchName(text, i, formatData.getEras(), out value);
					if (end >= 0)
						cal.set(Calendar.ERA, value);
					return end;
				case 'E':
					end = matchName(text, i, formatData.getWeekdays(), out value);
					if (end < 0)
						end = matchName(text, i, formatData.getShortWeekdays(), out value);
					if (end >= 0)
						cal.set(Calendar.DAY_OF_WEEK, value);
					return end;
				case 'a':
					end = matchName(text, i, formatData.getAmPmStrings(), out value);
					if (end >= 0)
						cal.set(Calendar.AM_PM, value);
					return end;
				case 'M':
					if (count >= 3)
					{
						end = matchName(text, i, formatData.getMonths(), out value);
						if (end < 0)
							end = matchName(text, i, formatData.getShortMonths(), out value);
						if (end >= 0)
							cal.set(Calendar.MONTH, value);
						return end;
					}
					break;
				case 'z':
				case 'Z':
					return parseZone(text, i, cal);
			}
			bool obeyCount = nextIsNumericField(k);
			bool negative = false;
			int p = i;
			if (p < text.Length && text[p] == '-' && (ch == 'y'))
			{
				negative = true;
				p++;
			}
			int digitsStart = p;
			long v = 0;
			while (p < text.Length && char.IsDigit(text[p]) && (!obeyCount || p - digitsStart < count))
			{
				v = v * 10 + (int)char.GetNumericValue(text[p]);
				if (v > int.MaxValue)
					return -1;
				p++;
			}
			if (p == digitsStart)
				return -1;
			int n = (int)(negative ? -v : v);
			switch (ch)
			{
				case 'y':
					if (count <= 2 && p - digitsStart == 2 && !negative)
					{
						int ambiguous = defaultCenturyStartYear / 100 * 100 + n;
						if (ambiguous < defaultCenturyStartYear)
							ambiguous += 100;
						n = ambiguous;
					}
					cal.set(Calendar.YEAR, n);
					break;
				case 'M': cal.set(Calendar.MONTH, n - 1); break;
				case 'd': cal.set(Calendar.DATE, n); break;
				case 'k': cal.set(Calendar.HOUR_OF_DAY, n == 24 ? 0 : n); break;
				case 'H': cal.set(Calendar.HOUR_OF_DAY, n); break;
				case 'm': cal.set(Calendar.MINUTE, n); break;
				case 's': cal.set(Calendar.SECOND, n); break;
				case 'S': cal.set(Calendar.MILLISECOND, n); break;
				case 'D': cal.set(Calendar.DAY_OF_YEAR, n); break;
				case 'F': cal.set(Calendar.DAY_OF_WEEK_IN_MONTH, n); break;
				case 'w': cal.set(Calendar.WEEK_OF_YEAR, n); break;
				case 'W': cal.set(Calendar.WEEK_OF_MONTH, n); break;
				case 'h': cal.set(Calendar.HOUR, n == 12 ? 0 : n); break;
				case 'K': cal.set(Calendar.HOUR, n); break;
				default: return -1;
			}
			return p;
		}

		/// <summary>"GMT", "GMT+hh:mm", "+hhmm" or the zone's own short name; sets ZONE_OFFSET and DST_OFFSET.</summary>
		private int parseZone(string text, int i, Calendar cal)
		{
			int p = i;
			if (string.Compare(text, p, "GMT", 0, 3, System.StringComparison.OrdinalIgnoreCase) == 0 || string.Compare(text, p, "UTC", 0, 3, System.StringComparison.OrdinalIgnoreCase) == 0)
			{
				p += 3;
				if (p >= text.Length || (text[p] != '+' && text[p] != '-'))
				{
					cal.set(Calendar.ZONE_OFFSET, 0);
					cal.set(Calendar.DST_OFFSET, 0);
					return p;
				}
			}
			if (p < text.Length && (text[p] == '+' || text[p] == '-'))
			{
				int sign = text[p] == '-' ? -1 : 1;
				p++;
				int ds = p, h = 0, m = 0;
				while (p < text.Length && char.IsDigit(text[p]) && p - ds < 4)
					p++;
				string digits = text.Substring(ds, p - ds);
				if (digits.Length == 0)
					return -1;
				if (p < text.Length && text[p] == ':' && digits.Length <= 2)
				{
					h = int.Parse(digits);
					int ms = ++p;
					while (p < text.Length && char.IsDigit(text[p]) && p - ms < 2)
						p++;
					if (p - ms != 2)
						return -1;
					m = int.Parse(text.Substring(ms, 2));
				}
				else if (digits.Length <= 2)
					h = int.Parse(digits);
				else
				{
					int v = int.Parse(digits);
					h = v / 100;
					m = v % 100;
				}
				cal.set(Calendar.ZONE_OFFSET, sign * (h * 60 + m) * 60000);
				cal.set(Calendar.DST_OFFSET, 0);
				return p;
			}
			// Besides GMT, UTC and numeric offsets, only the calendar's own zone is recognised
			// here, and only by its short standard or daylight name; Java's parse also matches
			// long names and the names of other zones from its zone strings.
			java.util.TimeZone z = cal.getTimeZone();
			string std = z.getDisplayName(false, java.util.TimeZone.SHORT), dst = z.getDisplayName(true, java.util.TimeZone.SHORT);
			if (dst.Length > 0 && string.Compare(text, i, dst, 0, dst.Length, System.StringComparison.OrdinalIgnoreCase) == 0 && z.useDaylightTime())
			{
				cal.set(Calendar.ZONE_OFFSET, z.getRawOffset());
				cal.set(Calendar.DST_OFFSET, z.getDSTSavings());
				return i + dst.Length;
			}
			if (std.Length > 0 && string.Compare(text, i, std, 0, std.Length, System.StringComparison.OrdinalIgnoreCase) == 0)
			{
				cal.set(Calendar.ZONE_OFFSET, z.getRawOffset());
				cal.set(Calendar.DST_OFFSET, 0);
				return i + std.Length;
			}
			return -1;
		}

		public override object MemberwiseClone()
		{
			SimpleDateFormat f = (SimpleDateFormat)base.MemberwiseClone();
			f.formatData = (DateFormatSymbols)formatData.MemberwiseClone();
			return f;
		}
	}
}
