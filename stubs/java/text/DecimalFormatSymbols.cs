// J# runtime replacement (stand-in for vjslib): java.text.DecimalFormatSymbols, read from the .NET culture of the locale.
using System.Globalization;

namespace java.text
{
	public class DecimalFormatSymbols
	{
		/// <summary>
		/// The zero digit stays '0' for every locale, whereas Java reads it from the locale.
		/// </summary>
		private char zeroDigit = '0';
		private char groupingSeparator = ',';
		private char decimalSeparator = '.';
		private char perMill = '\u2030';
		private char percent = '%';
		private char digit = '#';
		private char patternSeparator = ';';
		private char minusSign = '-';
		private string infinity = "\u221E";
		private string NaN = "\uFFFD";
		private string currencySymbol = "\u00A4";

		public DecimalFormatSymbols() : this(java.util.Locale.getDefault()) { }

		public DecimalFormatSymbols(java.util.Locale locale)
		{
			CultureInfo c = locale == null ? null : locale.culture();
			NumberFormatInfo f;
			try
			{
				f = c == null ? NumberFormatInfo.InvariantInfo : c.NumberFormat;
			}
			catch (System.Exception)
			{
				f = NumberFormatInfo.InvariantInfo;
			}
			if (f.NumberGroupSeparator.Length > 0)
				groupingSeparator = f.NumberGroupSeparator[0] == '\u202F' ? '\u00A0' : f.NumberGroupSeparator[0];
			if (f.NumberDecimalSeparator.Length > 0)
				decimalSeparator = f.NumberDecimalSeparator[0];
			if (f.NegativeSign.Length > 0)
				minusSign = f.NegativeSign[0] == '\u2212' ? '-' : f.NegativeSign[0];
			if (f.PercentSymbol.Length > 0)
				percent = f.PercentSymbol[0];
			if (f.PerMilleSymbol.Length > 0)
				perMill = f.PerMilleSymbol[0];
			if (!string.IsNullOrEmpty(f.CurrencySymbol))
				currencySymbol = f.CurrencySymbol;
		}

		public virtual char getZeroDigit() { return zeroDigit; }
		public virtual void setZeroDigit(char v) { zeroDigit = v; }
		public virtual char getGroupingSeparator() { return groupingSeparator; }
		public virtual void setGroupingSeparator(char v) { groupingSeparator = v; }
		public virtual char getDecimalSeparator() { return decimalSeparator; }
		public virtual void setDecimalSeparator(char v) { decimalSeparator = v; }
		/// <summary>
		/// Unlike Java, perMill, percent, digit, patternSeparator, infinity, NaN and the currency
		/// symbol have no setters here.
		/// </summary>
		public virtual char getPerMill() { return perMill; }
		public virtual char getPercent() { return percent; }
		public virtual char getDigit() { return digit; }
		public virtual char getPatternSeparator() { return patternSeparator; }
		public virtual char getMinusSign() { return minusSign; }
		public virtual void setMinusSign(char v) { minusSign = v; }
		public virtual string getInfinity() { return infinity; }
		public virtual string getNaN() { return NaN; }
		public virtual string getCurrencySymbol() { return currencySymbol; }

		/// <summary>Java's clone.</summary>
		public virtual object MemberwiseClone() { return base.MemberwiseClone(); }
	}
}
