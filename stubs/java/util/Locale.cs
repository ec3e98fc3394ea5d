// J# runtime replacement (stand-in for vjslib): java.util.Locale (the default comes from the current .NET culture,
// en_US when that is the invariant culture).
using System.Globalization;

namespace java.util
{
	/// <summary>
	/// Java's Locale also has getDisplayCountry, getDisplayName and getISO3Language, which this
	/// stub lacks.
	/// </summary>
	public sealed class Locale
	{
		public static readonly Locale ENGLISH = new Locale("en", "");
		public static readonly Locale FRENCH = new Locale("fr", "");
		public static readonly Locale GERMAN = new Locale("de", "");
		public static readonly Locale ITALIAN = new Locale("it", "");
		public static readonly Locale JAPANESE = new Locale("ja", "");
		public static readonly Locale KOREAN = new Locale("ko", "");
		public static readonly Locale CHINESE = new Locale("zh", "");
		public static readonly Locale SIMPLIFIED_CHINESE = new Locale("zh", "CN");
		public static readonly Locale TRADITIONAL_CHINESE = new Locale("zh", "TW");
		public static readonly Locale FRANCE = new Locale("fr", "FR");
		public static readonly Locale GERMANY = new Locale("de", "DE");
		public static readonly Locale ITALY = new Locale("it", "IT");
		public static readonly Locale JAPAN = new Locale("ja", "JP");
		public static readonly Locale KOREA = new Locale("ko", "KR");
		public static readonly Locale CHINA = new Locale("zh", "CN");
		public static readonly Locale PRC = new Locale("zh", "CN");
		public static readonly Locale TAIWAN = new Locale("zh", "TW");
		public static readonly Locale UK = new Locale("en", "GB");
		public static readonly Locale US = new Locale("en", "US");
		public static readonly Locale CANADA = new Locale("en", "CA");
		public static readonly Locale CANADA_FRENCH = new Locale("fr", "CA");

		private static Locale defaultLocale;

		private readonly string language;
		private readonly string country;
		private readonly string variant;

		public Locale(string language, string country, string variant)
		{
			if (language == null || country == null || variant == null)
				throw new java.lang.NullPointerException();
			this.language = language.ToLowerInvariant();
			this.country = country.ToUpperInvariant();
			this.variant = variant.ToUpperInvariant();
		}

		public Locale(string language, string country) : this(language, country, "") { }
		public Locale(string language) : this(language, "", "") { }

		public static Locale getDefault()
		{
			Locale l = defaultLocale;
			if (l == null)
			{
				CultureInfo c = CultureInfo.CurrentCulture;
				if (string.IsNullOrEmpty(c.Name))
					l = US;
				else
				{
					string[] parts = c.Name.Split('-');
					string country = "";
					for (int i = 1; i < parts.Length; i++)
						if (parts[i].Length == 2 || (parts[i].Length == 3 && char.IsDigit(parts[i][0])))
							country = parts[i];
					l = new Locale(parts[0], country);
				}
				defaultLocale = l;
			}
			return l;
		}

		public static void setDefault(Locale newLocale)
		{
			if (newLocale == null)
				throw new java.lang.NullPointerException("Can't set default locale to NULL");
			defaultLocale = newLocale;
		}

		public string getLanguage() { return language; }
		public string getCountry() { return country; }
		public string getVariant() { return variant; }

		/// <summary>
		/// Java names the language in the default locale's language. This stub always returns the
		/// .NET English name, taken from the parent culture when that parent has a name (en-US
		/// gives English), or the bare code when .NET knows no such culture.
		/// </summary>
		public string getDisplayLanguage()
		{
			CultureInfo c = culture();
			return c == null ? language : c.Parent != null && c.Parent.Name.Length > 0 ? c.Parent.EnglishName : c.EnglishName;
		}

		/// <summary>The .NET culture closest to this locale (language-COUNTRY, then language), or null.</summary>
		internal CultureInfo culture()
		{
			if (language.Length == 0)
				return null;
			try
			{
				if (country.Length > 0)
					return CultureInfo.GetCultureInfo(language + "-" + country);
			}
			catch (System.Exception)
			{
			}
			try
			{
				return CultureInfo.GetCultureInfo(language);
			}
			catch (System.Exception)
			{
				return null;
			}
		}

		public override string ToString()
		{
			bool l = language.Length != 0, c = country.Length != 0, v = variant.Length != 0;
			string result = language;
			if (c || (l && v))
				result += "_" + country;
			if (v && (l || c))
				result += "_" + variant;
			return result;
		}

		public override bool Equals(object obj)
		{
			Locale o = obj as Locale;
			return o != null && o.language == language && o.country == country && o.variant == variant;
		}

		public override int GetHashCode() { return JavaHelper.stringHash(language) ^ JavaHelper.stringHash(country) ^ JavaHelper.stringHash(variant); }

		/// <summary>Java's clone.</summary>
		public object MemberwiseClone() { return base.MemberwiseClone(); }
	}
}
