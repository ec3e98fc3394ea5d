// J# runtime replacement (stand-in for vjslib): java.text.NumberFormat and java.text.DecimalFormat (grouping, integer and
// fraction digit counts, prefixes/suffixes and percent; HALF_EVEN rounding as Java's DecimalFormat).
using System.Globalization;
using System.Text;

namespace java.text
{
	public abstract class NumberFormat
	{
		protected bool groupingUsed = true;
		protected int maximumIntegerDigits = 40;
		protected int minimumIntegerDigits = 1;
		protected int maximumFractionDigits = 3;
		protected int minimumFractionDigits = 0;
		protected bool parseIntegerOnly;

		protected NumberFormat() { }

		public static NumberFormat getInstance() { return getInstance(java.util.Locale.getDefault()); }
		/// <summary>
		/// Every locale gets the pattern "#,##0.###" here, and the integer and percent instances
		/// below get fixed patterns as well; Java takes these patterns from locale data, so the
		/// layout can differ for other locales.
		/// </summary>
		public static NumberFormat getInstance(java.util.Locale inLocale) { return new DecimalFormat("#,##0.###", new DecimalFormatSymbols(inLocale)); }
		public static NumberFormat getNumberInstance() { return getInstance(); }
		public static NumberFormat getNumberInstance(java.util.Locale inLocale) { return getInstance(inLocale); }

		public static NumberFormat getIntegerInstance(java.util.Locale inLocale)
		{
			DecimalFormat f = new DecimalFormat("#,##0", new DecimalFormatSymbols(inLocale));
			f.setParseIntegerOnly(true);
			return f;
		}

		public static NumberFormat getPercentInstance(java.util.Locale inLocale) { return new DecimalFormat("#,##0%", new DecimalFormatSymbols(inLocale)); }

		public abstract string format(long number);
		public abstract string format(double number);

		public virtual bool isGroupingUsed() { return groupingUsed; }
		public virtual void setGroupingUsed(bool newValue) { groupingUsed = newValue; }
		public virtual bool isParseIntegerOnly() { return parseIntegerOnly; }
		public virtual void setParseIntegerOnly(bool value) { parseIntegerOnly = value; }
		public virtual int getMaximumIntegerDigits() { return maximumIntegerDigits; }

		public virtual void setMaximumIntegerDigits(int newValue)
		{
			maximumIntegerDigits = System.Math.Max(0, newValue);
			if (minimumIntegerDigits > maximumIntegerDigits)
				minimumIntegerDigits = maximumIntegerDigits;
		}

		public virtual int getMinimumIntegerDigits() { return minimumIntegerDigits; }

		public virtual void setMinimumIntegerDigits(int newValue)
		{
			minimumIntegerDigits = System.Math.Max(0, newValue);
			if (minimumIntegerDigits > maximumIntegerDigits)
				maximumIntegerDigits = minimumIntegerDigits;
		}

		public virtual int getMaximumFractionDigits() { return maximumFractionDigits; }

		public virtual void setMaximumFractionDigits(int newValue)
		{
			maximumFractionDigits = System.Math.Max(0, newValue);
			if (maximumFractionDigits < minimumFractionDigits)
				minimumFractionDigits = maximumFractionDigits;
		}

		public virtual int getMinimumFractionDigits() { return minimumFractionDigits; }

		public virtual void setMinimumFractionDigits(int newValue)
		{
			minimumFractionDigits = System.Math.Max(0, newValue);
			if (maximumFractionDigits < minimumFractionDigits)
				maximumFractionDigits = minimumFractionDigits;
		}

		/// <summary>Java's clone.</summary>
		public virtual object MemberwiseClone() { return base.MemberwiseClone(); }
	}

	public class DecimalFormat : NumberFormat
	{
		private DecimalFormatSymbols symbols;
		private int groupingSize = 3;
		private int multiplier = 1;
		private string positivePrefix = "", positiveSuffix = "", negativePrefix = "-", negativeSuffix = "";
		private string pattern;

		public DecimalFormat() : this("#,##0.###") { }
		public DecimalFormat(string pattern) : this(pattern, new DecimalFormatSymbols()) { }

		public DecimalFormat(string pattern, DecimalFormatSymbols symbols)
		{
			this.symbols = (DecimalFormatSymbols)symbols.MemberwiseClone();
			applyPattern(pattern);
		}

		public virtual DecimalFormatSymbols getDecimalFormatSymbols() { return (DecimalFormatSymbols)symbols.MemberwiseClone(); }
		public virtual void setDecimalFormatSymbols(DecimalFormatSymbols newSymbols) { symbols = (DecimalFormatSymbols)newSymbols.MemberwiseClone(); }
		public virtual int getGroupingSize() { return groupingSize; }
		public virtual void setGroupingSize(int newValue) { groupingSize = newValue; }
		public virtual int getMultiplier() { return multiplier; }
		public virtual void setMultiplier(int newValue) { multiplier = newValue; }
		public virtual string toPattern() { return pattern; }

		/// <summary>Reads prefix, digits ('#', '0', ',', '.'), suffix and an optional ";negative" part.</summary>
		public virtual void applyPattern(string pattern)
		{
			this.pattern = pattern;
			string pos = pattern, neg = null;
			int semi = pattern.IndexOf(';');
			if (semi >= 0)
			{
				pos = pattern.Substring(0, semi);
				neg = pattern.Substring(semi + 1);
			}
			int start = 0;
			while (start < pos.Length && "#0,.".IndexOf(pos[start]) < 0)
				start++;
			int end = start;
			while (end < pos.Length && "#0,.".IndexOf(pos[end]) >= 0)
				end++;
			positivePrefix = unquote(pos.Substring(0, start));
			positiveSuffix = unquote(pos.Substring(end));
			string body = pos.Substring(start, end - start);
			int dot = body.IndexOf('.');
			string intPart = dot >= 0 ? body.Substring(0, dot) : body;
			string fracPart = dot >= 0 ? body.Substring(dot + 1) : "";
			int comma = intPart.LastIndexOf(',');
			groupingUsed = comma >= 0;
			if (comma >= 0)
				groupingSize = intPart.Length - comma - 1;
			minimumIntegerDigits = intPart.Replace(",", "").Replace("#", "").Length;
			// Java's applyPattern sets Integer.MAX_VALUE here, not 40, so a double such as 1e300
			// keeps all its digits in Java, while build below cuts it to its last 40.
			maximumIntegerDigits = 40;
			minimumFractionDigits = fracPart.Replace("#", "").Length;
			maximumFractionDigits = fracPart.Length;
			multiplier = (positivePrefix + positiveSuffix).IndexOf('%') >= 0 ? 100 : ((positivePrefix + positiveSuffix).IndexOf('\u2030') >= 0 ? 1000 : 1);
			if (neg != null)
			{
				int ns = 0;
				while (ns < neg.Length && "#0,.".IndexOf(neg[ns]) < 0)
					ns++;
				int ne = ns;
				while (ne < neg.Length && "#0,.".IndexOf(neg[ne]) >= 0)
					ne++;
				negativePrefix = unquote(neg.Substring(0, ns));
				negativeSuffix = unquote(neg.Substring(ne));
			}
			else
			{
				// A literal '-' is used, where Java's default negative prefix takes the minus sign
				// from the symbols.
				negativePrefix = "-" + positivePrefix;
				negativeSuffix = positiveSuffix;
			}
		}

		private string unquote(string s)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char ch = s[i];
				if (ch == '\'')
				{
					if (i + 1 < s.Length && s[i + 1] == '\'')
					{
						sb.Append('\'');
						i++;
					}
					continue;
				}
				if (ch == '%')
					sb.Append(symbols.getPercent());
				else if (ch == '-')
					sb.Append(symbols.getMinusSign());
				else if (ch == '\u00A4')
					sb.Append(symbols.getCurrencySymbol());
				else
					sb.Append(ch);
			}
			return sb.ToString();
		}

		public override string format(long number)
		{
			bool negative = number < 0;
			System.Numerics.BigInteger v = System.Numerics.BigInteger.Abs(new System.Numerics.BigInteger(number) * multiplier);
			string digits = v.ToString(CultureInfo.InvariantCulture);
			return build(negative, digits, "");
		}

		public override string format(double number)
		{
			if (double.IsNaN(number))
				return symbols.getNaN();
			bool negative = number < 0 || (number == 0 && 1 / number < 0);
			double d = System.Math.Abs(number * multiplier);
			if (double.IsInfinity(d))
				return (negative ? negativePrefix : positivePrefix) + symbols.getInfinity() + (negative ? negativeSuffix : positiveSuffix);
			decimal m;
			string intDigits, fracDigits;
			if (d < 7.9e27)
			{
				// The cast to decimal keeps about 15 significant digits, so ties are judged on
				// that shortened value: 0.15, a little below 0.15 as a double, rounds to 0.2 with
				// one fraction digit, where Java's DecimalFormat, working from the exact binary
				// value, gives 0.1.
				m = decimal.Round((decimal)d, System.Math.Min(maximumFractionDigits, 28), System.MidpointRounding.ToEven);
				string s = m.ToString(CultureInfo.InvariantCulture);
				int dot = s.IndexOf('.');
				intDigits = dot >= 0 ? s.Substring(0, dot) : s;
				fracDigits = dot >= 0 ? s.Substring(dot + 1) : "";
			}
			else
			{
				intDigits = new System.Numerics.BigInteger(d).ToString(CultureInfo.InvariantCulture);
				fracDigits = "";
			}
			fracDigits = fracDigits.TrimEnd('0');
			return build(negative, intDigits, fracDigits);
		}

		private string build(bool negative, string intDigits, string fracDigits)
		{
			if (intDigits == "0")
				intDigits = "";
			if (intDigits.Length > maximumIntegerDigits)
				intDigits = intDigits.Substring(intDigits.Length - maximumIntegerDigits);
			while (intDigits.Length < minimumIntegerDigits)
				intDigits = "0" + intDigits;
			while (fracDigits.Length < minimumFractionDigits)
				fracDigits += "0";
			char zero = symbols.getZeroDigit();
			StringBuilder sb = new StringBuilder(negative ? negativePrefix : positivePrefix);
			for (int i = 0; i < intDigits.Length; i++)
			{
				sb.Append((char)(zero + (intDigits[i] - '0')));
				int left = intDigits.Length - i - 1;
				if (groupingUsed && groupingSize > 0 && left > 0 && left % groupingSize == 0)
					sb.Append(symbols.getGroupingSeparator());
			}
			if (fracDigits.Length > 0)
			{
				sb.Append(symbols.getDecimalSeparator());
				foreach (char ch in fracDigits)
					sb.Append((char)(zero + (ch - '0')));
			}
			else if (intDigits.Length == 0)
				sb.Append(zero);
			return sb.Append(negative ? negativeSuffix : positiveSuffix).ToString();
		}

		public override object MemberwiseClone()
		{
			DecimalFormat f = (DecimalFormat)base.MemberwiseClone();
			f.symbols = (DecimalFormatSymbols)symbols.MemberwiseClone();
			return f;
		}
	}
}
