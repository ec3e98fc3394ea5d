/*
 * Supplies fixed formatting settings and directories. Numbers, currency and percentages share one
 * set of defaults: a comma separator, two digits after the point, groups of three digits split by
 * a space, and zł as the currency symbol. No getter reads the operating system's regional
 * settings; each returns one of these values. The user data directory comes from
 * SpecialDirs.getPersonalDir once, when the class is initialised, and the fonts directory is
 * derived from a system property on each call.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ocean.common
{
	public class SystemSettingsRetriever
	{
		#region private stuff
		private const String VERSION="4.0";
		private static readonly String FILE_SEPARATOR=Path.DirectorySeparatorChar.ToString();
		private static readonly String BASE_DIR;

		//wzorowane na "MY DOCUMENTS" mojego Windows (w innych windowsach podobnie, tu - będzie ścieżka do kontekstu użytkownika uruchamiającego proces):
		private static readonly String REGISTRATION_DIR=SpecialDirs.getPersonalDir();
		/// <summary>
		/// These fallback values feed the number, currency and percent fields alike, so changing
		/// one here changes all three groups of getters.
		/// </summary>
		private const String DEFAULT_SEPARATOR=",";
		private const int    DEFAULT_DIGITS_AFTER_POINT=2;
		private const int    DEFAULT_DIGITS_IN_GROUP=3;
		private const String DEFAULT_CURRENCY_SYMBOL="zł";
		private const String DEFAULT_NUMBER_GRUOP_SEPARATOR_SYMBOL=" ";

		/// <summary>
		/// The number, currency and percent settings, each taken from the fallback values above.
		/// </summary>
		private static readonly String NUMBER_SEPARATOR=DEFAULT_SEPARATOR;
		private static readonly int    NUMBER_DIGITS_AFTER_POINT=DEFAULT_DIGITS_AFTER_POINT;
		private static readonly int    NUMBER_DIGITS_IN_GROUP=DEFAULT_DIGITS_IN_GROUP;
		private static readonly String NUMBER_GRUOP_SEPARATOR_SYMBOL=DEFAULT_NUMBER_GRUOP_SEPARATOR_SYMBOL;

		/// <summary>
		/// Currency settings add a symbol to the shared defaults; the percent settings below have
		/// no symbol of their own.
		/// </summary>
		private static readonly String CURRENCY_SEPARATOR=DEFAULT_SEPARATOR;
		private static readonly int    CURRENCY_DIGITS_AFTER_POINT=DEFAULT_DIGITS_AFTER_POINT;
		private static readonly int    CURRENCY_DIGITS_IN_GROUP=DEFAULT_DIGITS_IN_GROUP;
		private static readonly String CURRENCY_SYMBOL=DEFAULT_CURRENCY_SYMBOL;
		private static readonly String CURRENCY_GRUOP_SEPARATOR_SYMBOL=DEFAULT_NUMBER_GRUOP_SEPARATOR_SYMBOL;

		private static readonly String PERCENT_SEPARATOR=DEFAULT_SEPARATOR;
		private static readonly int    PERCENT_DIGITS_AFTER_POINT=DEFAULT_DIGITS_AFTER_POINT;
		private static readonly int    PERCENT_DIGITS_IN_GROUP=DEFAULT_DIGITS_IN_GROUP;
		private static readonly String PERCENT_GRUOP_SEPARATOR_SYMBOL=DEFAULT_NUMBER_GRUOP_SEPARATOR_SYMBOL;

		#endregion general

		/// <summary>
		/// Returns the path captured at class initialisation, so each call gives the same string
		/// for the life of the process.
		/// </summary>
		public virtual String getUserDataDir() {
			return REGISTRATION_DIR;
		}

		/// <summary>
		/// Appends the platform file separator and fonts to the com.ms.windir system property, so
		/// C:\Windows gives C:\Windows\fonts; returns null when the property is absent or that path
		/// is not an existing directory.
		/// </summary>
		public virtual String tryGetSystemFontsDir(){
			String windir=(String)((java.util.Hashtable)java.lang.System.getProperties()).get("com.ms.windir");
			if(windir==null)
				return null;
			String result=windir+java.io.File.separator+"fonts";
			java.io.File dir=new java.io.File(result);
			if(dir.exists() && dir.isDirectory())
				return result;
			else return null;
		}

		#region get from oceansystemsettings
		#region Small elements
		/// <summary>
		/// Each getter in this region returns a static value fixed at class initialisation; being
		/// virtual, any of them can be overridden by a subclass.
		/// </summary>
		public virtual String getNumberSeparatorSymbol(){
			return NUMBER_SEPARATOR;
		}

		public virtual int getNumberDigitsAfterPoint(){
			return NUMBER_DIGITS_AFTER_POINT;
		}

		public virtual int getNumberDigitsInGroup(){
			return NUMBER_DIGITS_IN_GROUP;
		}

		/// <summary>
		/// The currency getters return the same defaults as the number getters, so both format
		/// alike unless a subclass overrides one.
		/// </summary>
		public virtual String getCurrencySeparatorSymbol(){
			return CURRENCY_SEPARATOR;
		}

		public virtual int getCurrencyDigitsAfterPoint(){
			return CURRENCY_DIGITS_AFTER_POINT;
		}

		public virtual int getCurrencyDigitsInGroup(){
			return CURRENCY_DIGITS_IN_GROUP;
		}

		public virtual String getCurrencySymbol(){
			return CURRENCY_SYMBOL;
		}

		public virtual String getPercentSeparatorSymbol(){
			return PERCENT_SEPARATOR;
		}

		public virtual int getPercentDigitsAfterPoint(){
			return PERCENT_DIGITS_AFTER_POINT;
		}

		public virtual int getPercentDigitsInGroup(){
			return PERCENT_DIGITS_IN_GROUP;
		}

		/// <summary>
		/// With a single space as group separator and groups of three, a seven-digit number is
		/// grouped as 1 234 567.
		/// </summary>
		public virtual String getNumberGroupSeparatorSymbol(){
			return NUMBER_GRUOP_SEPARATOR_SYMBOL;
		}

		public virtual String getCurrencyGroupSeparatorSymbol(){
			return CURRENCY_GRUOP_SEPARATOR_SYMBOL;
		}

		public virtual String getPercentGroupSeparatorSymbol(){
			return PERCENT_GRUOP_SEPARATOR_SYMBOL;
		}
		#endregion Small elements
		#endregion methods

	}

}
