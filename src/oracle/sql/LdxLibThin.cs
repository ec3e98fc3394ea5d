/*
 * Formats, parses and does calendar arithmetic on a seven-byte date in which year = (a[0]-100)*100
 * + (a[1]-100), a[2] is the month, a[3] the day, and a[4], a[5] and a[6] hold hour, minute and
 * second each stored plus one. ldxsto compiles a text format into (code, flags) byte pairs, with
 * each literal stored as code 45+length followed by its bytes. ldxdts walks those pairs to build
 * text. ldxstd first checks the pairs with ldxsti, then turns them into a SimpleDateFormat pattern
 * for parsing. Month and day arithmetic runs through a running day count: ldxctj converts a date
 * to the count and ldxjtc converts back, using Julian rules up to 1582-10-04 and Gregorian rules
 * from 1582-10-15.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.sql;
using java.text;
using java.util;
using oracle.core.lmx;
using oracle.gss.util;

namespace oracle.sql
{
	/// <summary>
	/// The only per-instance state is ldxpmxa and the two year bounds set in the constructor;
	/// everything else is static tables. The arithmetic methods write their result into the date
	/// array they are given and return that same array.
	/// </summary>
	internal class LdxLibThin : LdxLib
	{
		/// <summary>
		/// Adds b months (b may be negative) to date a in place. It works on one running month
		/// count, year*12 + month, and then splits that count back into a year and a month. Hour,
		/// minute and second are not touched.
		/// </summary>
		public virtual sbyte[] ldxadm(sbyte[] a, int b)
		{
			// Decodes the year from its two biased bytes, for example 120 and 123 give (20)*100 +
			// 23 = 2023.
			int num = ((a[0] & 255) - 100) * 100 + ((int)a[1] & 255) - 100;
			int num2 = num;
			int num3 = (int)a[2] & 255;
			int num4 = (int)a[3] & 255;
			// Example: November 2023 plus 3 months gives b = 3 + 11 + 2023*12 = 24290, and
			// 24290/12 = 2024 remainder 2, so the result is February 2024.
			b += num3 + num2 * 12;
			if (b > 0)
			{
				num2 = b / 12;
				if (num2 > 9999)
				{
					throw new SQLException(CoreException.getMessage(8));
				}
				// A remainder of 0 means December of the year before, because months run 1 to 12
				// while the count is zero-based. For example, December 2023 plus 0 gives 24288,
				// which is 2024 remainder 0, so the result is 2023 and month 12.
				if ((b %= 12) == 0)
				{
					num2--;
					b = 12;
				}
			}
			else
			{
				// For a count of zero or below, C# division truncates toward zero, so the year
				// steps back one and the month becomes remainder+12. For example, b = -5 gives
				// year -1 and month 7, and b = 0 gives year -1 and month 12.
				num2 = b / 12 - 1;
				if (num2 < -4712)
				{
					throw new SQLException(CoreException.getMessage(8));
				}
				b = b % 12 + 12;
			}
			// Length of the original month, with February counted by the original year's leap
			// rule. ldxdom differences give the non-leap lengths.
			int num5 = ((num3 == 2 && this.ldxisl(num)) ? 29 : (LdxLibThin.ldxdom[num3 + 1] - LdxLibThin.ldxdom[num3]));
			a[0] = (sbyte)(num2 / 100 + 100);
			a[1] = (sbyte)(num2 % 100 + 100);
			a[2] = (sbyte)b;
			int num6 = ((b == 2 && this.ldxisl(num2)) ? 29 : (LdxLibThin.ldxdom[b + 1] - LdxLibThin.ldxdom[b]));
			// A day equal to the last day of the old month, or a day past the end of the new
			// month, becomes the new month's last day. For example, in 2023 Jan 31 plus 1 gives
			// Feb 28, Feb 28 plus 1 gives Mar 31, and Jan 30 plus 1 gives Feb 28.
			a[3] = (sbyte)((num4 != num5 && num4 <= num6) ? num4 : num6);
			return a;
		}

		/// <summary>
		/// Adds b days and c seconds to date a. Seconds are added first and any carry goes into b,
		/// then b days are added through the day count from ldxctj and ldxjtc.
		/// </summary>
		public virtual sbyte[] ldxads(sbyte[] a, int b, int c)
		{
			int num = 86400;
			if (c != 0)
			{
				// Folds the current time of day into c. For example, 23:00:00 plus 7200 gives
				// 90000, which carries one day and leaves 3600, so the result is 01:00:00 on the
				// next day.
				c += ((a[4] - 1) * 60 + ((int)a[5] - 1)) * 60 + ((int)a[6] - 1);
				b += c / num;
				// The C# % keeps the sign of c, so a negative remainder borrows one day to bring
				// the time back into the range 0 to 86399.
				if ((c %= num) < 0)
				{
					c += num;
					b--;
				}
				// The time bytes are stored plus one, so 0 seconds becomes the bytes 1,1,1.
				a[4] = (sbyte)(c / 3600 + 1);
				a[5] = (sbyte)(c % 3600 / 60 + 1);
				a[6] = (sbyte)(c % 3600 % 60 + 1);
			}
			int num2 = ((a[0] & 255) - 100) * 100 + ((int)a[1] & 255) - 100;
			if (b != 0)
			{
				// Turns the date into its day count, adds the days, and rebuilds the year, month
				// and day with ldxjtc. A count below 1 falls before the start of the count and is
				// rejected.
				b += this.ldxctj(num2, (int)a[2], (int)a[3]);
				if (b < 1)
				{
					throw new SQLException(CoreException.getMessage(8));
				}
				a = this.ldxjtc(b, a);
			}
			// The year is read again because ldxjtc can carry it past 9999.
			num2 = ((a[0] & 255) - 100) * 100 + ((int)a[1] & 255) - 100;
			if (num2 > 9999)
			{
				throw new SQLException(CoreException.getMessage(8));
			}
			return a;
		}

		public virtual int ldxchk(sbyte[] a)
		{
			throw new SQLException(CoreException.getMessage(1));
		}

		/// <summary>
		/// Returns the running day number for year a, month b, day c. Jan 1 of -4712 is 1 and Jan 1
		/// of -4711 is 366. 1582-10-04 gives 2299160 and 1582-10-15 gives 2299161, so those two
		/// dates are consecutive.
		/// </summary>
		private int ldxctj(int a, int b, int c)
		{
			int num;
			if (a == -4712)
			{
				num = 0;
			}
			else
			{
				num = a + 4712;
				// 365 days for each whole year since -4712, plus one leap day for every fourth
				// year. Year -4712 itself is not counted, matching ldxisl.
				num = 365 * num + (num - 1) / 4;
			}
			if (a >= 1583)
			{
				// From 1583 on, takes away the 10 dropped days and the century days that are not
				// leap days. For example, 1701 gives -10 - 2 + 1 = -11, one less than 1700 because
				// 1700 is not a Gregorian leap year.
				num = num - 10 - (a - 1501) / 100 + (a - 1201) / 400;
			}
			num += this.ldxcty(a, b, c);
			// Within 1582 itself, dates from Oct 15 onward drop the same 10 days.
			if (a == 1582 && ((b == 10 && c >= 15) || b >= 11))
			{
				num += -10;
			}
			return num;
		}

		/// <summary>
		/// Day of year: the days before the month, plus the day, plus one once past February in a
		/// leap year. For example, Mar 1 of 2024 gives 59 + 1 + 1 = 61.
		/// </summary>
		private int ldxcty(int a, int b, int c)
		{
			return LdxLibThin.ldxdom[b] + c + ((b >= 3 && this.ldxisl(a)) ? 1 : 0);
		}

		public virtual sbyte[] ldxdfd(int a, int b)
		{
			throw new SQLException(CoreException.getMessage(1));
		}

		/// <summary>
		/// Weekday number 1 to 7 counted from the locale's first day of week. A day count equal to
		/// LDX_SUNDAY gives 1 when the first day is 1, and 7 when it is 2.
		/// </summary>
		private int ldxdow(int a, int b, int c, Locale d)
		{
			Calendar instance = Calendar.getInstance(d);
			int num = this.ldxctj(a, b, c);
			// The C# % can be negative here, so the next step folds the value into 0 to 6.
			int num2 = (num - (2445029 + (instance.getFirstDayOfWeek() - 1))) % 7;
			if (num2 < 0)
			{
				num2 = 7 + num2;
			}
			return num2 + 1;
		}

		public virtual void ldxdtd(sbyte[] a, int[] b, int[] c)
		{
			throw new SQLException(CoreException.getMessage(1));
		}

		/// <summary>
		/// Compiles the text format with ldxsto before formatting.
		/// </summary>
		public virtual string ldxdts(sbyte[] a, string b, string c)
		{
			return this.ldxdts(a, this.ldxsto(b, c), c);
		}

		/// <summary>
		/// Formats date a using compiled format b and locale name c. Each element writes either
		/// into the output directly or into a scratch buffer that is cased or padded before it is
		/// added to the output.
		/// </summary>
		public virtual string ldxdts(sbyte[] a, sbyte[] b, string c)
		{
			sbyte[] array = b;
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			int num5 = 0;
			StringBuffer stringBuffer = new StringBuffer(64);
			string text2 = null;
			// A missing or empty format, or the NULLFMT marker that ldxsto returns for an empty
			// pattern, uses DEFAULT_FORMAT.
			if (b == null || b.Length == 0 || ((b[0] == 0) && (b[1] == 16)))
			{
				array = LdxLibThin.DEFAULT_FORMAT;
			}
			int num6 = array.Length;
			int num7 = 0;
			Locale locale;
			// A locale name such as "lang" or "lang_country" is split at the first underscore and
			// resolved through NLSLocale. If that gives null, or no name is given, the JVM default
			// locale is used.
			if (c != null && StringImpl.compareTo(c, "") != 0)
			{
				NLSLocale instance = NLSLocale.getInstance();
				int num8 = StringImpl.indexOf(c, "_");
				if (num8 == -1)
				{
					locale = instance.getJavaLocale(c);
				}
				else
				{
					locale = instance.getJavaLocale(StringImpl.substring(c, 0, num8), StringImpl.substring(c, num8 + 1));
				}
				if (locale == null)
				{
					locale = Locale.getDefault();
				}
			}
			else
			{
				locale = Locale.getDefault();
			}
			// The year is decoded once here and shared by every element case.
			num5 = ((a[0] & 255) - 100) * 100 + ((int)a[1] & 255) - 100;
			while (num3 < num6)
			{
				// Each element is a code byte followed by a flags byte; a code of 0 ends the
				// format.
				num = array[num3++];
				num2 = array[num3++];
				if (num == 0)
				{
					break;
				}
				// Literal element: the code minus 45 is how many text bytes follow the flags byte,
				// and those bytes are copied as they are.
				if (num >= 45)
				{
					int num11 = num - 45;
					stringBuffer.append(StringImpl.createString(array, num3, num11));
					num3 += num11;
				}
				else
				{
					// Descriptor for the code: bit 128 marks a name-valued element, 64 one that is
					// never padded, 32 a signed one, 16 one with digit grouping, and the low four
					// bits hold its padded width.
					int num12 = (int)LdxLibThin.ldxfcdlen[num];
					StringBuffer stringBuffer2;
					// A scratch buffer is needed when case flags (4 or 8) apply to a name, when
					// padding (flag 16) applies, or when case flags are combined with the 1 or 2
					// suffix flags. Otherwise the element writes straight into the output.
					if ((((num12 & 128) == 0) || ((num2 & 12) == 0)) && ((((num2 & 16) == 0) || ((num12 & 64) != 0)) && ((num2 & 12) == 0 || (num2 & 3) == 0)))
					{
						stringBuffer2 = stringBuffer;
					}
					else
					{
						stringBuffer2 = new StringBuffer(64);
					}
					switch (num)
					{
					case 1:
					case 2:
						// Century: 2000 gives 20 and 2001 gives 21. For years of 0 or below, 0 and
						// -100 give -1 and -101 gives -2.
						num7 = num5;
						if (num7 > 0)
						{
							num7 = (num7 - 1) / 100 + 1;
						}
						else
						{
							num7 = -((-1 - num7) / 100) - 1;
						}
						break;
					case 3:
					case 5:
					case 7:
					case 9:
					case 14:
					case 15:
					case 18:
						throw new SQLException(CoreException.getMessage(1));
					case 4:
						num7 = num5 % 10;
						break;
					case 6:
					case 40:
						num7 = num5 % 100;
						break;
					case 8:
						num7 = num5 % 1000;
						break;
					case 10:
					case 11:
					case 12:
					case 13:
					case 41:
						num7 = num5;
						break;
					case 16:
						// Quarter: months 1 to 3 give 1 and months 10 to 12 give 4.
						num7 = (int)(a[2] + 2) / 3;
						break;
					case 17:
						num7 = (int)a[2];
						break;
					case 19:
						// Week of year counted from Jan 1, so days 1 to 7 are week 1. The W case
						// below does the same within the month.
						num7 = (this.ldxcty(num5, (int)a[2], (int)a[3]) + 6) / 7;
						break;
					case 20:
						num7 = (int)(a[3] + 6) / 7;
						break;
					case 21:
						num7 = this.ldxdow(num5, (int)a[2], (int)a[3], locale);
						break;
					case 22:
						num7 = (int)a[3];
						break;
					case 23:
						num7 = this.ldxcty(num5, (int)a[2], (int)a[3]);
						break;
					case 24:
					case 25:
						// The hour byte is stored plus one. For the 12-hour code, 0 becomes 12 and
						// 13 to 23 become 1 to 11.
						num7 = (int)a[4] - 1;
						if ((int)num == 25)
						{
							num7 = ((num7 > 12) ? (num7 - 12) : ((num7 != 0) ? num7 : 12));
						}
						break;
					case 26:
						num7 = (int)a[5] - 1;
						break;
					case 27:
						num7 = (int)a[6] - 1;
						break;
					case 28:
						num7 = (((int)(a[4] - 1) * 60 + ((int)a[5] - 1)) * 60 + ((int)a[6] - 1));
						break;
					case 29:
						num7 = this.ldxctj(num5, (int)a[2], (int)a[3]);
						break;
					case 30:
					case 31:
						num7 = (int)a[2];
						if ((int)num == 30)
						{
							// The month name is looked up with month-1, because the
							// DateFormatSymbols month arrays start at index 0.
							stringBuffer2.append(new DateFormatSymbols(locale).getMonths()[--num7]);
						}
						else
						{
							stringBuffer2.append(new DateFormatSymbols(locale).getShortMonths()[--num7]);
						}
						break;
					case 32:
					case 33:
					{
						// Corrects the weekday number for locales whose week does not start on day
						// 1, so it lines up with Calendar's numbering (1 = SUNDAY) used by the
						// DateFormatSymbols weekday arrays.
						int num14 = this.ldxdow(num5, (int)a[2], (int)a[3], locale);
						Calendar instance2 = Calendar.getInstance(locale);
						if (instance2.getFirstDayOfWeek() > 1)
						{
							num14++;
						}
						if (num14 > 7)
						{
							num14 += -7;
						}
						if (num14 == 0)
						{
							num14++;
						}
						if ((int)num == 32)
						{
							stringBuffer2.append(new DateFormatSymbols(locale).getWeekdays()[num14]);
						}
						else
						{
							stringBuffer2.append(new DateFormatSymbols(locale).getShortWeekdays()[num14]);
						}
						break;
					}
					case 34:
					case 35:
						// For en_US the dotted form of the meridian is used. It is kept in text2
						// and appended later in lower case, so that the case flags still apply.
						if ((int)num == 35 && StringImpl.compareTo(locale.getCountry(), "US") == 0 && StringImpl.compareTo(locale.getLanguage(), "en") == 0)
						{
							text2 = ((int)a[4] - 1 < 12) ? LdxLibThin.ldxpaa[1] : LdxLibThin.ldxpaa[3];
						}
						else
						{
							stringBuffer2.append(new DateFormatSymbols(locale).getAmPmStrings()[((int)a[4] - 1 < 12) ? 0 : 1]);
						}
						break;
					case 36:
					case 37:
						if ((int)num == 37 && StringImpl.compareTo(locale.getCountry(), "US") == 0 && StringImpl.compareTo(locale.getLanguage(), "en") == 0)
						{
							// a[0] of 100 or more means a year of 0 or above. That selects the
							// second DateFormatSymbols era entry, or the dotted "A.D." form for
							// en_US.
							text2 = ((int)a[0] >= 100) ? LdxLibThin.ldxpaa[0] : LdxLibThin.ldxpaa[2];
						}
						else
						{
							stringBuffer2.append(new DateFormatSymbols(locale).getEras()[((int)a[0] < 100) ? 0 : 1]);
						}
						break;
					case 38:
						throw new SQLException(CoreException.getMessage(1));
					case 39:
					case 42:
						// FM and FX produce no output.
						continue;
					case 43:
					case 44:
						throw new SQLException(CoreException.getMessage(1));
					default:
						throw new SQLException(CoreException.getMessage(7));
					}
					// Numeric output. Unsigned codes print the absolute value. Signed codes print
					// a space in place of a plus sign, and that space uses up one unit of the
					// width.
					if ((num12 & 128) == 0)
					{
						if ((num12 & 32) == 0)
						{
							if (num7 < 0)
							{
								num7 = -num7;
							}
						}
						else if (num7 >= 0)
						{
							stringBuffer2.insert(0, " ");
							num12--;
						}
						if ((num2 & 2) != 0)
						{
							throw new SQLException(CoreException.getMessage(1));
						}
						// The value is padded to the descriptor width only when flag 16 is set.
						// For example, YYYY (width 4) prints year 5 as "0005", and SYYYY prints
						// 2023 as " 2023".
						string text = this.lxi42b(64, (long)num7, ((num2 & 16) == 0) ? 0 : (num12 & 15), (num12 & 16) != 0, locale);
						stringBuffer2.append(text);
						if ((num2 & 1) != 0)
						{
							throw new SQLException(CoreException.getMessage(1));
						}
					}
					else if ((num2 & 16) != 0 && (num12 & 64) == 0)
					{
						// Pads names with spaces to the longest month or day name in the locale,
						// so that padded output lines up.
						string[] array12;
						switch (num)
						{
						case 30:
							array12 = new DateFormatSymbols(locale).getMonths();
							break;
						case 31:
							array12 = new DateFormatSymbols(locale).getShortMonths();
							break;
						case 32:
							array12 = new DateFormatSymbols(locale).getWeekdays();
							break;
						case 33:
							array12 = new DateFormatSymbols(locale).getShortWeekdays();
							break;
						default:
							throw new SQLException(CoreException.getMessage(7));
						}
						int num19 = 0;
						for (int i = 0; i < array12.Length; i++)
						{
							int num20 = StringImpl.length(array12[i]);
							if (num20 > num19)
							{
								num19 = num20;
							}
						}
						// The length already written is taken off first, so only the remaining gap
						// is filled.
						num19 -= stringBuffer2.length();
						for (int i = 0; i < num19; i++)
						{
							stringBuffer2.append(" ");
						}
					}
					// Dotted meridian and era text goes to the output directly unless a case flag
					// asks for the scratch buffer.
					if (text2 != null)
					{
						if ((num2 & 12) == 0)
						{
							stringBuffer2 = stringBuffer;
						}
						stringBuffer2.append(StringImpl.toLowerCase(text2, locale));
						text2 = null;
					}
					// Flag 4 capitalizes the first character and flag 8 upper-cases the whole
					// element. A scratch buffer with no case flag is appended unchanged.
					if ((num2 & 4) != 0)
					{
						if (Character.isLowerCase(stringBuffer2.charAt(0)))
						{
							stringBuffer2.setCharAt(0, Character.toUpperCase(stringBuffer2.charAt(0)));
						}
						stringBuffer.append(stringBuffer2);
					}
					else if ((num2 & 8) != 0)
					{
						stringBuffer.append(StringImpl.toUpperCase(stringBuffer2.ToString()));
					}
					else if (stringBuffer2 != stringBuffer)
					{
						stringBuffer.append(stringBuffer2);
					}
				}
			}
			return stringBuffer.ToString();
		}

		/// <summary>
		/// Splits day of year b in year a into a month and a day, written to c[2] and c[3]. Day 366
		/// is rejected in a non-leap year.
		/// </summary>
		private sbyte[] ldxdyc(int a, int b, sbyte[] c)
		{
			int num = (this.ldxisl(a) ? 1 : 0);
			if (b == 366 && num == 0)
			{
				throw new SQLException(CoreException.getMessage(9));
			}
			int num2 = b;
			// Days after February are shifted as though February had 30 days, so that every month
			// from March on follows one average-length formula.
			if (b > 59 + ((num == 0) ? 0 : 1))
			{
				num2 += 2 - ((num == 0) ? 0 : 1);
			}
			num2 = 91 + num2;
			int num3 = num2 * 100;
			// Uses month steps of 30.55 days. For example, day 60 of a non-leap year becomes 62,
			// then 153, so the month is 15300/3055 - 2 = 3 and the day is 153 - 152 = 1, giving
			// Mar 1.
			c[3] = (sbyte)(num2 - (num3 - num3 % 3055) / 100);
			c[2] = (sbyte)(num3 / 3055 - 2);
			return c;
		}

		public virtual sbyte[] ldxdyf(sbyte[] a)
		{
			throw new SQLException(CoreException.getMessage(1));
		}

		public virtual void ldxftd(sbyte[] a, int[] b, int[] c)
		{
			throw new SQLException(CoreException.getMessage(1));
		}

		public virtual sbyte[] ldxgdt()
		{
			throw new SQLException(CoreException.getMessage(1));
		}

		/// <summary>
		/// Through 1582, every year divisible by 4 is a leap year except -4712. After 1582 the 100
		/// and 400 rules apply, so 1500 and 2000 are leap years but 1700 is not.
		/// </summary>
		private bool ldxisl(int a)
		{
			bool result;
			if (a % 4 == 0 && ((a <= 1582) ? (a != -4712) : (a % 100 != 0 || a % 400 == 0)))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Turns day number a back into year, month and day in b. This is the inverse of ldxctj:
		/// 2299161 and above use Gregorian rules, and lower values use Julian rules.
		/// </summary>
		private sbyte[] ldxjtc(int a, sbyte[] b)
		{
			int num;
			int num2;
			if (a < 1)
			{
				throw new SQLException(CoreException.getMessage(10));
			}
			// Counts 1 to 365 fall in the first year. The year bytes are set directly, and ldxdyc
			// is called with year -4712, which is not a leap year here.
			if (a < 366)
			{
				b[0] = 53;
				b[1] = 28;
				b = this.ldxdyc(-4712, a, b);
			}
			else if (a < 2299161)
			{
				// Rebases so that 0 is Jan 1 of -4711, then splits into 1461-day blocks of four
				// Julian years, each of which ends on a leap year.
				a += -366;
				num = -4711 + a / 1461 * 4;
				a %= 1461;
				int num3 = a / 365;
				num2 = a % 365;
				// Remainder 0 with quotient 4 is the 1461st day of the block, which is day 366 of
				// the block's leap year. For example, 1460 falls in -4708.
				if (num2 == 0 && num3 == 4)
				{
					num2 = 366;
					num3 = 3;
				}
				else
				{
					num2++;
				}
				num += num3;
				b = this.ldxdyc(num, num2, b);
				b[0] = (sbyte)(num / 100 + 100);
				b[1] = (sbyte)(num % 100 + 100);
			}
			else
			{
				// Gregorian conversion using years that begin in March, so that a leap day falls
				// at the end of the year. 146097 is the number of days in 400 Gregorian years,
				// 1461 in four years, and 153 in the five months March to July.
				a = 4 * (a - 1721119) - 1;
				num = a / 146097;
				a %= 146097;
				num2 = a / 4;
				a = 4 * num2 + 3;
				num2 = a % 1461;
				a /= 1461;
				num2 /= 4;
				num2++;
				int num3 = 5 * num2 - 3;
				num2 = num3 % 153;
				num3 /= 153;
				num2 /= 5;
				num2++;
				num *= 100;
				num += a;
				// The March-based month index 0 to 9 maps to March to December. Indexes 10 and 11
				// are January and February of the following year.
				if (num3 < 10)
				{
					num3 += 3;
				}
				else
				{
					num3 += -9;
					num++;
				}
				b[3] = (sbyte)num2;
				b[2] = (sbyte)num3;
				b[0] = (sbyte)(num / 100 + 100);
				b[1] = (sbyte)(num % 100 + 100);
			}
			return b;
		}

		public virtual sbyte[] ldxldd(sbyte[] a)
		{
			throw new SQLException(CoreException.getMessage(1));
		}

		public virtual sbyte[] ldxnxd(sbyte[] a, int b)
		{
			throw new SQLException(CoreException.getMessage(1));
		}

		public virtual sbyte[] ldxrnd(sbyte[] a, string b)
		{
			throw new SQLException(CoreException.getMessage(1));
		}

		public virtual sbyte[] ldxsbm(sbyte[] a, sbyte[] b)
		{
			throw new SQLException(CoreException.getMessage(1));
		}

		/// <summary>
		/// Parses text a against format b. The format is checked by ldxsti and turned into a
		/// SimpleDateFormat pattern, and a date that parses is converted to the byte form through a
		/// Timestamp. The SimpleDateFormat uses the default locale.
		/// </summary>
		public virtual sbyte[] ldxstd(string a, string b, string c)
		{
			int num = 0;
			int num2 = 0;
			char[] array = new char[512];
			int num3 = 0;
			int num4 = 0;
			int num5 = 0;
			ParsePosition pos = new ParsePosition(0);
			SimpleDateFormat simpleDateFormat = new SimpleDateFormat();
			// ldxsti throws for duplicate, conflicting or unsupported elements before any pattern
			// is built.
			sbyte[] array2 = this.ldxsto(b, c);
			this.ldxsti(array2);
			num4 = array2.Length;
			while (num3 < num4)
			{
				num = array2[num3++];
				num2 = array2[num3++];
				// Maps each element to SimpleDateFormat letters. For example, YYYY becomes yyyy,
				// MONTH becomes MMMM, DY and D become E, HH24 becomes H, and BC/AD becomes G.
				switch (num)
				{
				case 4:
					array[num5++] = 'y';
					continue;
				case 6:
					for (int i = 0; i < 2; i++)
					{
						array[num5++] = 'y';
					}
					continue;
				case 8:
					for (int j = 0; j < 3; j++)
					{
						array[num5++] = 'y';
					}
					continue;
				case 10:
					for (int k = 0; k < 4; k++)
					{
						array[num5++] = 'y';
					}
					continue;
				case 11:
				case 12:
				case 13:
					throw new SQLException(CoreException.getMessage(1));
				case 17:
					array[num5++] = 'M';
					array[num5++] = 'M';
					continue;
				case 21:
				case 33:
					array[num5++] = 'E';
					continue;
				case 22:
					array[num5++] = 'd';
					continue;
				case 23:
					array[num5++] = 'D';
					continue;
				case 24:
					array[num5++] = 'H';
					continue;
				case 25:
					array[num5++] = 'h';
					continue;
				case 26:
					array[num5++] = 'm';
					continue;
				case 27:
					array[num5++] = 's';
					continue;
				case 28:
				case 29:
					throw new SQLException(CoreException.getMessage(1));
				case 30:
					for (int l = 0; l < 4; l++)
					{
						array[num5++] = 'M';
					}
					continue;
				case 31:
					for (int m = 0; m < 3; m++)
					{
						array[num5++] = 'M';
					}
					continue;
				case 32:
					for (int n = 0; n < 4; n++)
					{
						array[num5++] = 'E';
					}
					continue;
				case 34:
				case 35:
					array[num5++] = 'a';
					continue;
				case 36:
				case 37:
					array[num5++] = 'G';
					continue;
				case 38:
				case 39:
				case 40:
				case 41:
				case 42:
					throw new SQLException(CoreException.getMessage(1));
				case 43:
				case 44:
					throw new SQLException(CoreException.getMessage(1));
				}
				// Literal elements are copied into the pattern; code minus 45 is their length in
				// bytes.
				int num26 = (int)(num - 45);
				string text = StringImpl.createString(array2, num3, num26);
				// Text that was quoted in the format (flag 1) is wrapped in single quotes so that
				// SimpleDateFormat does not read its letters as fields.
				if (num2 == 1)
				{
					array[num5++] = '\'';
					java.lang.System.arraycopy(StringImpl.toCharArray(text), 0, array, num5, num26);
					num5 += num26;
					num3 += num26;
					array[num5++] = '\'';
				}
				else
				{
					java.lang.System.arraycopy(StringImpl.toCharArray(text), 0, array, num5, num26);
					num5 += num26;
					num3 += num26;
				}
			}
			string text2 = StringImpl.createString(array, 0, num5);
			// Strict parsing, so out-of-range fields such as month 13 fail and give message 6.
			simpleDateFormat.applyPattern(text2);
			simpleDateFormat.setLenient(false);
			java.util.Date date = simpleDateFormat.parse(a, pos);
			if (date != null)
			{
				Timestamp value = new Timestamp(date.getTime());
				return DATE.toBytes(value);
			}
			throw new SQLException(CoreException.getMessage(6));
		}

		/// <summary>
		/// Checks a compiled format before parsing. Each element code may appear only once, except
		/// FM and FX. The codes listed below are rejected, and at most one code from each ldxpmxa
		/// group may appear.
		/// </summary>
		private void ldxsti(sbyte[] a)
		{
			int[] array = new int[46];
			for (int i = 0; i < a.Length; i += 2)
			{
				if (a[i] < 45)
				{
					// array counts how often each element code has been seen, indexed by code.
					if (a[i] != 42 && a[i] != 39 && array[(int)a[i]] != 0)
					{
						throw new SQLException(CoreException.getMessage(7));
					}
					array[(int)a[i]]++;
					// Codes that the parser cannot map, such as century, ISO year, quarter and
					// week, are rejected.
					switch ((int)a[i])
					{
					case 1:
					case 2:
					case 3:
					case 5:
					case 7:
					case 9:
					case 14:
					case 15:
					case 16:
					case 18:
					case 19:
					case 20:
						throw new SQLException(CoreException.getMessage(7));
					default:
						continue;
					}
				}
				else
				{
					// Skips the literal's text bytes. The loop's own +2 steps over the code and
					// flags bytes.
					i += (int)(a[i] - 45);
				}
			}
			// For example, DDD and J together, or HH and HH24 together, give a total above 1 and
			// are rejected.
			for (int j = 0; j < this.ldxpmxa.Length; j++)
			{
				int num4 = 0;
				for (int k = 0; k < this.ldxpmxa[j].Length; k++)
				{
					num4 += array[(int)this.ldxpmxa[j][k]];
				}
				if (num4 > 1)
				{
					throw new SQLException(CoreException.getMessage(7));
				}
			}
		}

		/// <summary>
		/// Compiles format text a into (code, flags) byte pairs of at most 512 bytes. Runs of
		/// punctuation and "quoted" text become literals, and letter runs are matched against
		/// ldxfda. Parameter b is not read.
		/// </summary>
		public virtual sbyte[] ldxsto(string a, string b)
		{
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			sbyte[] array = new sbyte[512];
			sbyte b2 = 16;
			int num4 = 0;
			int num5 = 0;
			char[] array2 = new char[256];
			int num6 = 0;
			int num7 = 0;
			// An empty format gives the NULLFMT marker, which ldxdts replaces with DEFAULT_FORMAT.
			if (a == null || StringImpl.compareTo(a, "").Equals(0))
			{
				return LdxLibThin.NULLFMT;
			}
			int length = StringImpl.length(a);
			while (num < length)
			{
				// Each element starts with flag 16, so numbers are padded by default. The inner
				// loop repeats while the most recent element code is FM (39).
				b2 = 16;
				num5 = 0;
				do
				{
					// A '|' character ends the current element.
					if (num < length && StringImpl.charAt(a, num) == '|')
					{
						num++;
						break;
					}
					num6 = 0;
					// Collects a run of punctuation. Text between double quotes is collected
					// without the quotes and marks the literal as quoted (flag 1).
					while (num < length && !Character.isLetterOrDigit(StringImpl.charAt(a, num)))
					{
						if (StringImpl.charAt(a, num) == '"')
						{
							num4 = 1;
							while (num != length)
							{
								num++;
								if (StringImpl.charAt(a, num) == '"')
								{
									break;
								}
								array2[num5++] = StringImpl.charAt(a, num);
								num6++;
							}
							if (StringImpl.charAt(a, num) == '"')
							{
								num++;
							}
						}
						else
						{
							array2[num5++] = StringImpl.charAt(a, num++);
							num6++;
						}
					}
					if (num6 > 0)
					{
						// A literal longer than 210 characters is rejected. The limit keeps
						// 45+length within a signed byte.
						if (num6 > 210)
						{
							throw new SQLException(CoreException.getMessage(7));
						}
						// Leading whitespace becomes its own literal with flag 2, separate from
						// any punctuation that follows it.
						if (Character.isWhitespace(array2[0]))
						{
							int num10 = 0;
							int i = num6;
							int num11 = 0;
							while (i > 0 && Character.isWhitespace(array2[num10]))
							{
								num10++;
								num11++;
								i--;
							}
							array[num7++] = (sbyte)(45 + num11);
							array[num7++] = 2;
							string text = StringImpl.createString(array2, 0, num11);
							sbyte[] bytes = StringImpl.getBytes(text);
							java.lang.System.arraycopy(bytes, 0, array, num7, bytes.Length);
							num7 += bytes.Length;
							num6 -= num11;
							if (num6 == 0)
							{
								continue;
							}
							num += num11 + 1;
							num5 = num10;
						}
						else
						{
							num5 = 0;
						}
						if (num4 != 1)
						{
							num4 = 4;
						}
						// Unquoted literals are marked with flag 4. The text is stored as bytes
						// from StringImpl.getBytes.
						array[num7++] = (sbyte)(45 + num6);
						array[num7++] = (sbyte)num4;
						string text2 = StringImpl.createString(array2, 0, num6);
						sbyte[] array3 = StringImpl.getBytes(text2);
						java.lang.System.arraycopy(array3, 0, array, num7, array3.Length);
						num7 += array3.Length;
					}
					else
					{
						if (!Character.isLetterOrDigit(StringImpl.charAt(a, num)))
						{
							throw new SQLException(CoreException.getMessage(7));
						}
						// The upper-cased first letter selects, through ldxfdi, where that
						// letter's entries start in ldxfda. Letters with no entries hold
						// int.MinValue and are rejected.
						int num12 = (int)(Character.toUpperCase(StringImpl.charAt(a, num)) - 'A');
						if (num12 > 25 || LdxLibThin.ldxfdi[num12].Equals(-2147483648))
						{
							throw new SQLException(CoreException.getMessage(7));
						}
						num2 = LdxLibThin.ldxfdi[num12];
						int num13 = 50;
						// Tries every entry for this letter and keeps the last one that matches in
						// full. Because longer spellings come later in the table, "DDD" wins over
						// "D" and "DD", and "MONTH" wins over "MON".
						while (num2 < LdxLibThin.ldxfda.Length)
						{
							int num14 = LdxLibThin.ldxfda[num2].Length;
							int j = 0;
							int num15 = num;
							while (j < num14 && num15 < length)
							{
								if (Character.toUpperCase(StringImpl.charAt(a, num15)) != LdxLibThin.ldxfda[num2][j])
								{
									break;
								}
								j++;
								num15++;
							}
							if (j == num14)
							{
								num13 = num2;
							}
							// Stops once the next entry begins with another letter; the empty
							// entry at the end of ldxfda stops the scan after the Y entries.
							if (LdxLibThin.ldxfda[num2 + 1][0] != num12 + 65)
							{
								break;
							}
							num2++;
						}
						num2 = num13;
						// num13 is still 50 (LDXFDLSZ, the table length) when nothing matched.
						if (num2 >= LdxLibThin.ldxfda.Length)
						{
							throw new SQLException(CoreException.getMessage(7));
						}
						// An upper-case first letter followed by a lower-case letter, such as
						// "Month", sets flag 4. Followed by an upper-case letter, as in "MONTH",
						// it sets flag 8. For dotted forms such as "A.M." the check skips the dot.
						// A lower-case first letter sets neither flag.
						if (length - num > 1 && Character.isUpperCase(StringImpl.charAt(a, num)))
						{
							int ch = Character.isLetterOrDigit(StringImpl.charAt(a, num + 1)) ? StringImpl.charAt(a, num + 1) : StringImpl.charAt(a, num + 2);
							if (Character.isLowerCase((char)ch))
							{
								b2 = (sbyte)(b2 | 4);
							}
							else
							{
								b2 = (sbyte)(b2 | 8);
							}
						}
						num += LdxLibThin.ldxfda[num2].Length;
						num3 = (int)LdxLibThin.ldxfdc[num2];
						// Numeric elements may carry a suffix from ldxfdx. The last suffix that
						// matches in full wins, so "SPTH" is preferred over "SP".
						if ((((int)LdxLibThin.ldxfcdlen[num3] & 128) == 0))
						{
							num2 = 0;
							int num16 = -1;
							while (num2 < LdxLibThin.ldxfdx.Length)
							{
								int num17 = LdxLibThin.ldxfdx[num2].Length;
								int j = 0;
								int num15 = num;
								while (j < num17 && num15 < length)
								{
									if (Character.toUpperCase(StringImpl.charAt(a, num15)) != LdxLibThin.ldxfdx[num2][j])
									{
										break;
									}
									j++;
									num15++;
								}
								if (j == num17)
								{
									num16 = num2;
								}
								num2++;
							}
							num2 = num16;
							if (num2 >= 0 && num2 < LdxLibThin.ldxfdx.Length)
							{
								// The suffix adds 1 for TH, 2 for SP, or 3 for both, and its
								// letters are consumed.
								b2 = (sbyte)(b2 | LdxLibThin.ldxfdxc[num2]);
								num += LdxLibThin.ldxfdx[num2].Length;
							}
						}
						// Leaves room for the code and flags bytes in the 512-byte buffer.
						if (512 - num7 < 2)
						{
							throw new SQLException(CoreException.getMessage(7));
						}
						array[num7++] = (sbyte)num3;
						array[num7++] = b2;
					}
					// After FM the flags start again at 16.
					if (num3 == 39)
					{
						b2 = (sbyte)(((b2 & 16) == 1) ? 0 : 16);
					}
				}
				while (num3 == 39);
			}
			// Returns a copy cut to the bytes actually written.
			sbyte[] array4 = new sbyte[num7];
			java.lang.System.arraycopy(array, 0, array4, 0, array4.Length);
			return array4;
		}

		public virtual void ldxsub(sbyte[] a, sbyte[] b, int[] c, int[] d)
		{
			throw new SQLException(CoreException.getMessage(1));
		}

		public virtual sbyte[] ldxtrn(sbyte[] a, string b)
		{
			throw new SQLException(CoreException.getMessage(1));
		}

		/// <summary>
		/// Formats b with the locale's DecimalFormat and pads it on the left with the locale's zero
		/// digit to width c. Grouping is used only when d is true. The estimated length, counting
		/// sign and grouping separators, must not exceed a or a nonzero c, or message 3 is thrown.
		/// </summary>
		private string lxi42b(int a, long b, int c, bool d, Locale e)
		{
			int num = 0;
			int num2 = 0;
			long num3 = b;
			NumberFormat instance = NumberFormat.getInstance(e);
			DecimalFormat decimalFormat = (DecimalFormat)instance;
			StringBuffer stringBuffer = new StringBuffer();
			int groupingSize = decimalFormat.getGroupingSize();
			int num4 = 0;
			int zeroDigit = decimalFormat.getDecimalFormatSymbols().getZeroDigit();
			num2 = 1;
			// Counts decimal digits; a value of 0 still counts as one digit.
			while ((num3 /= 10L) != 0L)
			{
				num2++;
			}
			if (b < 0L)
			{
				num2++;
			}
			if (d)
			{
				// Adds one separator per groupingSize digits. For example, 2023 with groups of 3
				// counts as 5 characters.
				num2 += (num2 - 1) / groupingSize;
			}
			if (!d)
			{
				instance.setGroupingUsed(false);
			}
			stringBuffer.append(decimalFormat.format(b));
			// For example, value 7 with width 4 passes and is padded; value 12345 with width 4
			// throws.
			if (num2 > a || c > a || (c != 0 && num2 > c))
			{
				throw new SQLException(CoreException.getMessage(3));
			}
			if (d)
			{
				num4 = decimalFormat.getDecimalFormatSymbols().getGroupingSeparator();
			}
			// Pads with width minus the estimated length. For example, 7 with width 4 and no
			// grouping gives "0007".
			if (c != 0)
			{
				c -= num2;
				while (c-- != 0)
				{
					if (d)
					{
						// With grouping on, a separator is placed each time the counter reaches
						// groupingSize and padding remains. Each separator uses up one padding
						// slot.
						if (num++ == groupingSize && c != 0)
						{
							stringBuffer.insert(0, (char)num4);
							num = 1;
							c--;
						}
					}
					stringBuffer.insert(0, (char)zeroDigit);
				}
			}
			return stringBuffer.ToString();
		}

		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Sets the year bounds 9999 and -4712 and builds the groups of mutually exclusive element
		/// codes that ldxsti checks.
		/// </summary>
		[JavaFlags(0)]
		internal LdxLibThin()
		{
			this.LDXPMXYR = 9999;
			this.LDXPMNYR = -4712;
			// Groups by code: DDD/J; the Y-to-SYCYYY year forms; HH/HH24; the two AM/PM forms; the
			// two BC/AD forms; MONTH/MON/MM/RM; DAY/DY/D; meridian with HH24; and signed years
			// with either era form.
			this.ldxpmxa = new sbyte[][]
			{
				new sbyte[]
				{
					23,
					29
				},
				new sbyte[]
				{
					4,
					6,
					8,
					10,
					12,
					11,
					13
				},
				new sbyte[]
				{
					25,
					24
				},
				new sbyte[]
				{
					34,
					35
				},
				new sbyte[]
				{
					36,
					37
				},
				new sbyte[]
				{
					30,
					31,
					17,
					38
				},
				new sbyte[]
				{
					32,
					33,
					21
				},
				new sbyte[]
				{
					34,
					35,
					24
				},
				new sbyte[]
				{
					12,
					13,
					36,
					37
				}
			};
		}

		/// <summary>
		/// Number of entries in ldxfda, including the empty entry at the end. ldxsto uses the same
		/// value, written as the literal 50, to mean that nothing matched.
		/// </summary>
		private const int LDXFDLSZ = 50;

		/// <summary>
		/// Element codes stored in the first byte of each compiled pair and used as indexes into
		/// ldxfcdlen.
		/// </summary>
		private const sbyte LDX_CC = 1;

		private const sbyte LDX_SCC = 2;

		private const sbyte LDX_I = 3;

		private const sbyte LDX_Y = 4;

		private const sbyte LDX_IY = 5;

		private const sbyte LDX_YY = 6;

		private const sbyte LDX_IYY = 7;

		private const sbyte LDX_YYY = 8;

		private const sbyte LDX_IYYY = 9;

		private const sbyte LDX_YYYY = 10;

		private const sbyte LDX_YCYYY = 11;

		private const sbyte LDX_SYYYY = 12;

		private const sbyte LDX_SYCYYY = 13;

		private const sbyte LDX_YEAR = 14;

		private const sbyte LDX_SYEAR = 15;

		private const sbyte LDX_Q = 16;

		private const sbyte LDX_MM = 17;

		private const sbyte LDX_IW = 18;

		private const sbyte LDX_WW = 19;

		private const sbyte LDX_W = 20;

		private const sbyte LDX_D = 21;

		private const sbyte LDX_DD = 22;

		private const sbyte LDX_DDD = 23;

		private const sbyte LDX_HH24 = 24;

		private const sbyte LDX_HH = 25;

		private const sbyte LDX_MI = 26;

		private const sbyte LDX_SS = 27;

		private const sbyte LDX_SSSSS = 28;

		private const sbyte LDX_J = 29;

		private const sbyte LDX_MONTH = 30;

		private const sbyte LDX_MON = 31;

		private const sbyte LDX_DAY = 32;

		private const sbyte LDX_DY = 33;

		private const sbyte LDX_AMPM = 34;

		private const sbyte LDX_A_M_P_M = 35;

		private const sbyte LDX_BCAD = 36;

		private const sbyte LDX_B_C_A_D = 37;

		private const sbyte LDX_RM = 38;

		private const sbyte LDX_FM = 39;

		private const sbyte LDX_RR = 40;

		private const sbyte LDX_RRRR = 41;

		private const sbyte LDX_FX = 42;

		private const sbyte LDX_E = 43;

		private const sbyte LDX_EE = 44;

		/// <summary>
		/// Codes from 45 up are literals, whose text length is the code minus 45.
		/// </summary>
		private const sbyte LDX_LIT = 45;

		/// <summary>
		/// Flags bytes for field elements: 16 pads, 1 and 2 mark the TH and SP suffixes, 4
		/// capitalizes and 8 upper-cases.
		/// </summary>
		private const sbyte LDX_JUS = 16;

		private const sbyte LDX_NTH = 1;

		private const sbyte LDX_SPL = 2;

		private const sbyte LDX_CAP = 4;

		private const sbyte LDX_UPR = 8;

		/// <summary>
		/// Flags bytes for literal elements: 1 quoted, 2 leading whitespace, 4 other punctuation.
		/// </summary>
		private const sbyte LDX_QUO = 1;

		private const sbyte LDX_SPA = 2;

		private const sbyte LDX_PUN = 4;

		/// <summary>
		/// Bits of an ldxfcdlen descriptor, tested in ldxdts and ldxsto.
		/// </summary>
		private const sbyte LDX_ALPHA = -128;

		private const sbyte LDXFNJUS = 64;

		private const sbyte LDX_NEG = 32;

		private const sbyte LDX_COMMA = 16;

		private const sbyte LDX_LEN = 15;

		private const sbyte LDXFL_NOT = 0;

		private const sbyte LDXFL_FLEX = 1;

		private const sbyte LDXFL_STD = 2;

		private const sbyte LDXFL_MDONE = 4;

		private const sbyte LDXFL_YDONE = 8;

		private const sbyte LDXFL_PUNC = 16;

		private const sbyte LDXFL_MSEC = 32;

		private const int LDXSBUFFERSIZE = 64;

		private const int LDXWBUFSIZE = 64;

		private const int LDXTCE = 0;

		private const int LDXTYE = 1;

		private const int LDXTMO = 2;

		private const int LDXTDA = 3;

		private const int LDXTHO = 4;

		private const int LDXTMI = 5;

		private const int LDXTSO = 6;

		private const int LDXTSIZ = 7;

		/// <summary>
		/// Day count that ldxdow treats as weekday 1 when the locale's week starts on day 1.
		/// </summary>
		private const int LDX_SUNDAY = 2445029;

		private readonly int LDXPMXYR;

		private readonly int LDXPMNYR;

		/// <summary>
		/// Element spellings grouped by first letter, with longer spellings placed after shorter
		/// ones that share a prefix, so that the last full match is the longest. The empty entry at
		/// the end stops the scan in ldxsto.
		/// </summary>
		private static readonly char[][] ldxfda = new char[][]
		{
			new char[]
			{
				'A',
				'.',
				'D',
				'.'
			},
			new char[]
			{
				'A',
				'.',
				'M',
				'.'
			},
			new char[]
			{
				'A',
				'D'
			},
			new char[]
			{
				'A',
				'M'
			},
			new char[]
			{
				'B',
				'.',
				'C',
				'.'
			},
			new char[]
			{
				'B',
				'C'
			},
			new char[]
			{
				'C',
				'C'
			},
			new char[]
			{
				'D'
			},
			new char[]
			{
				'D',
				'A',
				'Y'
			},
			new char[]
			{
				'D',
				'D'
			},
			new char[]
			{
				'D',
				'D',
				'D'
			},
			new char[]
			{
				'D',
				'Y'
			},
			new char[]
			{
				'E'
			},
			new char[]
			{
				'E',
				'E'
			},
			new char[]
			{
				'F',
				'M'
			},
			new char[]
			{
				'F',
				'X'
			},
			new char[]
			{
				'H',
				'H'
			},
			new char[]
			{
				'H',
				'H',
				'1',
				'2'
			},
			new char[]
			{
				'H',
				'H',
				'2',
				'4'
			},
			new char[]
			{
				'I'
			},
			new char[]
			{
				'I',
				'W'
			},
			new char[]
			{
				'I',
				'Y'
			},
			new char[]
			{
				'I',
				'Y',
				'Y'
			},
			new char[]
			{
				'I',
				'Y',
				'Y',
				'Y'
			},
			new char[]
			{
				'J'
			},
			new char[]
			{
				'M',
				'I'
			},
			new char[]
			{
				'M',
				'M'
			},
			new char[]
			{
				'M',
				'O',
				'N'
			},
			new char[]
			{
				'M',
				'O',
				'N',
				'T',
				'H'
			},
			new char[]
			{
				'P',
				'.',
				'M',
				'.'
			},
			new char[]
			{
				'P',
				'M'
			},
			new char[]
			{
				'Q'
			},
			new char[]
			{
				'R',
				'M'
			},
			new char[]
			{
				'R',
				'R'
			},
			new char[]
			{
				'R',
				'R',
				'R',
				'R'
			},
			new char[]
			{
				'S',
				'C',
				'C'
			},
			new char[]
			{
				'S',
				'S'
			},
			new char[]
			{
				'S',
				'S',
				'S',
				'S',
				'S'
			},
			new char[]
			{
				'S',
				'Y',
				',',
				'Y',
				'Y',
				'Y'
			},
			new char[]
			{
				'S',
				'Y',
				'E',
				'A',
				'R'
			},
			new char[]
			{
				'S',
				'Y',
				'Y',
				'Y',
				'Y'
			},
			new char[]
			{
				'W'
			},
			new char[]
			{
				'W',
				'W'
			},
			new char[]
			{
				'Y'
			},
			new char[]
			{
				'Y',
				',',
				'Y',
				'Y',
				'Y'
			},
			new char[]
			{
				'Y',
				'E',
				'A',
				'R'
			},
			new char[]
			{
				'Y',
				'Y'
			},
			new char[]
			{
				'Y',
				'Y',
				'Y'
			},
			new char[]
			{
				'Y',
				'Y',
				'Y',
				'Y'
			},
			new char[1]
		};

		/// <summary>
		/// Element code for each ldxfda entry at the same index. For example, "HH" and "HH12" both
		/// map to LDX_HH, and "A.D." and "B.C." both map to LDX_B_C_A_D.
		/// </summary>
		private static readonly sbyte[] ldxfdc = new sbyte[]
		{
			37,
			35,
			36,
			34,
			37,
			36,
			1,
			21,
			32,
			22,
			23,
			33,
			43,
			44,
			39,
			42,
			25,
			25,
			24,
			3,
			18,
			5,
			7,
			9,
			29,
			26,
			17,
			31,
			30,
			35,
			34,
			16,
			38,
			40,
			41,
			2,
			27,
			28,
			13,
			15,
			12,
			20,
			19,
			4,
			11,
			14,
			6,
			8,
			10,
			0
		};

		/// <summary>
		/// Descriptor for each element code. For example, YYYY (code 10) is 4, SYYYY (12) is 37 =
		/// 32+5 for signed with width 5, and YCYYY (11) is 21 = 16+5 for grouped with width 5.
		/// </summary>
		private static readonly sbyte[] ldxfcdlen = new sbyte[]
		{
			0,
			2,
			35,
			1,
			1,
			2,
			2,
			3,
			3,
			4,
			4,
			21,
			37,
			54,
			-60,
			-27,
			1,
			2,
			2,
			2,
			1,
			1,
			2,
			3,
			2,
			2,
			2,
			2,
			5,
			7,
			-128,
			-128,
			-128,
			-128,
			-62,
			-60,
			-62,
			-60,
			-124,
			0,
			2,
			4,
			0,
			-113,
			-98,
			-128,
			-128
		};

		/// <summary>
		/// Index of the first ldxfda entry for each letter A to Z. int.MinValue means no element
		/// begins with that letter.
		/// </summary>
		private static int[] ldxfdi = new int[]
		{
			0,
			4,
			6,
			7,
			12,
			14,
			int.MinValue,
			16,
			19,
			24,
			int.MinValue,
			int.MinValue,
			25,
			int.MinValue,
			int.MinValue,
			29,
			31,
			32,
			35,
			int.MinValue,
			int.MinValue,
			int.MinValue,
			41,
			int.MinValue,
			43,
			int.MinValue
		};

		/// <summary>
		/// Suffixes that ldxsto accepts after numeric elements. The empty entry at the end never
		/// matches text.
		/// </summary>
		private static readonly char[][] ldxfdx = new char[][]
		{
			new char[]
			{
				'S',
				'P'
			},
			new char[]
			{
				'S',
				'P',
				'T',
				'H'
			},
			new char[]
			{
				'T',
				'H'
			},
			new char[]
			{
				'T',
				'H',
				'S',
				'P'
			},
			new char[1]
		};

		/// <summary>
		/// Flag bits for each ldxfdx entry at the same index, ORed into the element's flags byte.
		/// </summary>
		private static readonly sbyte[] ldxfdxc = new sbyte[]
		{
			2,
			3,
			1,
			3,
			0
		};

		/// <summary>
		/// Marker for an empty format: code 0 ends the pair walk.
		/// </summary>
		private static readonly sbyte[] NULLFMT = new sbyte[]
		{
			0,
			16
		};

		/// <summary>
		/// Compiled pairs for DD, a one-byte punctuation literal, MON, the same literal, and YYYY,
		/// each field with flags 24 (padded and upper-cased).
		/// </summary>
		private static readonly sbyte[] DEFAULT_FORMAT = new sbyte[]
		{
			22,
			24,
			46,
			4,
			47,
			31,
			24,
			46,
			4,
			47,
			10,
			24
		};

		/// <summary>
		/// Dotted era and meridian strings used for the dotted codes when the locale is en_US.
		/// </summary>
		private static readonly string[] ldxpaa = new string[]
		{
			"A.D.",
			"A.M.",
			"B.C.",
			"P.M."
		};

		/// <summary>
		/// Days before each month in a non-leap year, indexed 1 to 12, with 365 at index 13. Month
		/// m has ldxdom[m+1] - ldxdom[m] days.
		/// </summary>
		private static readonly int[] ldxdom = new int[]
		{
			0,
			0,
			31,
			59,
			90,
			120,
			151,
			181,
			212,
			243,
			273,
			304,
			334,
			365
		};

		/// <summary>
		/// Groups of element codes of which a parse format may use at most one; set in the
		/// constructor.
		/// </summary>
		private readonly sbyte[][] ldxpmxa;
	}
}
