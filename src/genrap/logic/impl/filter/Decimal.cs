// Decimal number of filter constants, kept as its canonical text: optional minus, digits and at
// least one fraction digit, as the filter writes decimal literals (0.0, 10.0, -2.5).
namespace genrap.logic.impl.filter
{
	public class Decimal
	{
		private readonly System.Decimal value;

		private Decimal(System.Decimal value)
		{
			this.value = value;
		}

		public static Decimal fromLong(long value)
		{
			return new Decimal(value);
		}

		public override string ToString()
		{
			string s = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (s.IndexOf('.') < 0)
			{
				return s + ".0";
			}
			s = s.TrimEnd('0');
			return s.EndsWith(".") ? s + "0" : s;
		}
	}
}
