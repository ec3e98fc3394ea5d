// J# runtime replacement (stand-in for vjslib): internal helpers for Java's text forms of numbers and values.
using System;
using System.Globalization;

namespace java.lang
{
	internal static class JavaText
	{
		private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

		// Java's String.valueOf(Object): "null" for null, Java forms for .NET primitives that arrive boxed.
		internal static string valueOf(object o)
		{
			if (o == null)
				return "null";
			string s = o as string;
			if (s != null)
				return s;
			if (o is bool)
				return ((bool)o) ? "true" : "false";
			if (o is double)
				return doubleToString((double)o);
			if (o is float)
				return floatToString((float)o);
			if (o is char)
				return ((char)o).ToString();
			// Arrays print as Java's Object.toString does: "[I@1b6d3586".
			if (o is global::System.Array)
				return Class.FromType(o.GetType()).getName() + "@" + Integer.toHexString(o.GetHashCode());
			if (o is int || o is long || o is short || o is sbyte || o is byte || o is ushort || o is uint || o is ulong)
				return Convert.ToString(o, inv);
			return o.ToString();
		}

		internal static string intToString(int v)
		{
			return v.ToString(inv);
		}

		internal static string longToString(long v)
		{
			return v.ToString(inv);
		}

		// Java's Double.toString: shortest digits that read back to the same value; plain notation in
		// [1.0E-3, 1.0E7), otherwise d.dddE[-]n; always at least one digit after the point.
		internal static string doubleToString(double d)
		{
			if (double.IsNaN(d))
				return "NaN";
			if (double.IsPositiveInfinity(d))
				return "Infinity";
			if (double.IsNegativeInfinity(d))
				return "-Infinity";
			if (d == 0.0)
				return (BitConverter.DoubleToInt64Bits(d) < 0) ? "-0.0" : "0.0";
			// For normal values the 15-digit rounding of a shorter representation ends in zeros, which are
			// trimmed below; subnormal values have fewer digits of precision and are tried from one digit up.
			string e = null;
			double back;
			for (int p = (global::System.Math.Abs(d) < 2.2250738585072014E-308) ? 1 : 15; p <= 17; p++)
			{
				e = d.ToString("E" + (p - 1), inv);
				if (p == 17 || (double.TryParse(e, NumberStyles.Float, inv, out back) && back == d))
					break;
			}
			return format(e, global::System.Math.Abs(d) >= 1.0E-3 && global::System.Math.Abs(d) < 1.0E7);
		}

		// Java's Float.toString: as doubleToString, with the shortest digits that read back to the same float.
		internal static string floatToString(float f)
		{
			if (float.IsNaN(f))
				return "NaN";
			if (float.IsPositiveInfinity(f))
				return "Infinity";
			if (float.IsNegativeInfinity(f))
				return "-Infinity";
			if (f == 0.0f)
				return (BitConverter.DoubleToInt64Bits((double)f) < 0) ? "-0.0" : "0.0";
			double d = f;
			string e = null;
			double back;
			for (int p = (global::System.Math.Abs(f) < 1.17549435E-38f) ? 1 : 6; p <= 9; p++)
			{
				e = d.ToString("E" + (p - 1), inv);
				if (p == 9 || (double.TryParse(e, NumberStyles.Float, inv, out back) && (float)back == f))
					break;
			}
			return format(e, global::System.Math.Abs(f) >= 1.0E-3f && global::System.Math.Abs(f) < 1.0E7f);
		}

		// e is "[-]d.dddE+xxx"; the digits are trimmed of trailing zeros and laid out the Java way.
		private static string format(string e, bool plain)
		{
			bool neg = e[0] == '-';
			if (neg)
				e = e.Substring(1);
			int ePos = e.IndexOf('E');
			string digits = (ePos > 1) ? e.Substring(0, 1) + e.Substring(2, ePos - 2) : e.Substring(0, 1);
			int exp = int.Parse(e.Substring(ePos + 1), NumberStyles.AllowLeadingSign, inv);
			digits = digits.TrimEnd('0');
			if (digits.Length == 0)
				digits = "0";
			global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder(24);
			if (neg)
				sb.Append('-');
			if (plain)
			{
				if (exp >= 0)
				{
					if (digits.Length > exp + 1)
					{
						sb.Append(digits, 0, exp + 1).Append('.').Append(digits, exp + 1, digits.Length - exp - 1);
					}
					else
					{
						sb.Append(digits).Append('0', exp + 1 - digits.Length).Append(".0");
					}
				}
				else
				{
					sb.Append("0.").Append('0', -exp - 1).Append(digits);
				}
			}
			else
			{
				sb.Append(digits[0]).Append('.');
				if (digits.Length > 1)
					sb.Append(digits, 1, digits.Length - 1);
				else
					sb.Append('0');
				sb.Append('E').Append(exp.ToString(inv));
			}
			return sb.ToString();
		}

		// Java's Double.parseDouble: surrounding chars <= ' ' ignored, optional f/F/d/D suffix,
		// NumberFormatException on bad text, infinity on overflow.
		internal static double parseDouble(string s)
		{
			if (s == null)
				throw new NullPointerException();
			string t = s.Trim(trimChars());
			if (t.Length > 0)
			{
				char last = t[t.Length - 1];
				if (last == 'd' || last == 'D' || last == 'f' || last == 'F')
					t = t.Substring(0, t.Length - 1);
			}
			if (t == "NaN" || t == "+NaN" || t == "-NaN")
				return double.NaN;
			if (t == "Infinity" || t == "+Infinity")
				return double.PositiveInfinity;
			if (t == "-Infinity")
				return double.NegativeInfinity;
			if (t.Length == 0 || char.IsWhiteSpace(t[0]) || char.IsWhiteSpace(t[t.Length - 1]) || t.IndexOf(',') >= 0)
				throw new NumberFormatException(t.Length == 0 ? "empty String" : "For input string: \"" + s + "\"");
			try
			{
				return double.Parse(t, NumberStyles.Float, inv);
			}
			catch (OverflowException)
			{
				return t[0] == '-' ? double.NegativeInfinity : double.PositiveInfinity;
			}
			catch (FormatException)
			{
				throw new NumberFormatException("For input string: \"" + s + "\"");
			}
		}

		private static char[] trimChs;

		private static char[] trimChars()
		{
			if (trimChs == null)
			{
				char[] cs = new char[33];
				for (int i = 0; i <= 32; i++)
					cs[i] = (char)i;
				trimChs = cs;
			}
			return trimChs;
		}

		// Java's Long.parseLong(s, radix) core, checked against [min, max].
		internal static long parseLong(string s, int radix, long min, long max)
		{
			if (s == null)
				throw new NumberFormatException("null");
			if (radix < 2 || radix > 36)
				throw new NumberFormatException("radix " + radix + " out of range");
			int len = s.Length;
			if (len == 0)
				throw new NumberFormatException("For input string: \"\"");
			int i = 0;
			bool neg = false;
			if (s[0] == '-')
			{
				neg = true;
				i = 1;
				if (len == 1)
					throw forInput(s);
			}
			// Accumulates negatively so that the most negative value is reachable.
			long limit = neg ? min : -max;
			long multmin = limit / radix;
			long result = 0;
			for (; i < len; i++)
			{
				int digit = Character.digit(s[i], radix);
				if (digit < 0 || result < multmin)
					throw forInput(s);
				result *= radix;
				if (result < limit + digit)
					throw forInput(s);
				result -= digit;
			}
			return neg ? result : -result;
		}

		internal static NumberFormatException forInput(string s)
		{
			return new NumberFormatException("For input string: \"" + s + "\"");
		}

		// Java's Integer/Long.toString(v, radix): signed, lower-case digits, radix 10 when out of range.
		internal static string toString(long v, int radix)
		{
			if (radix < 2 || radix > 36)
				radix = 10;
			if (radix == 10)
				return v.ToString(inv);
			if (v == 0)
				return "0";
			char[] buf = new char[65];
			int pos = 65;
			bool neg = v < 0;
			if (!neg)
				v = -v;
			while (v != 0)
			{
				buf[--pos] = "0123456789abcdefghijklmnopqrstuvwxyz"[(int)(-(v % radix))];
				v /= radix;
			}
			if (neg)
				buf[--pos] = '-';
			return new string(buf, pos, 65 - pos);
		}

		// Java's narrowing of double to int/long: NaN gives 0, out-of-range values saturate.
		internal static int d2i(double d)
		{
			if (double.IsNaN(d))
				return 0;
			if (d >= 2147483647.0)
				return int.MaxValue;
			if (d <= -2147483648.0)
				return int.MinValue;
			return (int)d;
		}

		internal static long d2l(double d)
		{
			if (double.IsNaN(d))
				return 0;
			if (d >= 9223372036854775807.0)
				return long.MaxValue;
			if (d <= -9223372036854775808.0)
				return long.MinValue;
			return (long)d;
		}
	}
}
