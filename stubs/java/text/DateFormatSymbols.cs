// J# runtime replacement (stand-in for vjslib): java.text.DateFormatSymbols, with Java's array layouts (13 months with a
// trailing "", weekdays indexed by Calendar.SUNDAY..SATURDAY with an empty slot 0), names taken from the .NET culture.
using System.Globalization;

namespace java.text
{
	public class DateFormatSymbols
	{
		/// <summary>
		/// The eras stay "BC" and "AD" for every locale, while Java takes localized era names from
		/// its locale data.
		/// </summary>
		private string[] eras = { "BC", "AD" };
		private string[] months;
		private string[] shortMonths;
		private string[] weekdays;
		private string[] shortWeekdays;
		private string[] ampms = { "AM", "PM" };

		public DateFormatSymbols() : this(java.util.Locale.getDefault()) { }

		public DateFormatSymbols(java.util.Locale locale)
		{
			CultureInfo c = locale == null ? null : locale.culture();
			DateTimeFormatInfo f = c == null ? null : format(c);
			if (f == null || !(f.Calendar is GregorianCalendar))
				f = DateTimeFormatInfo.InvariantInfo;
			months = copy(f.MonthNames, 13);
			shortMonths = copy(f.AbbreviatedMonthNames, 13);
			weekdays = new string[8];
			shortWeekdays = new string[8];
			weekdays[0] = shortWeekdays[0] = "";
			for (int i = 0; i < 7; i++)
			{
				weekdays[i + 1] = f.DayNames[i];
				shortWeekdays[i + 1] = f.AbbreviatedDayNames[i];
			}
			if (!string.IsNullOrEmpty(f.AMDesignator) && !string.IsNullOrEmpty(f.PMDesignator))
				ampms = new[] { f.AMDesignator, f.PMDesignator };
		}

		private static DateTimeFormatInfo format(CultureInfo c)
		{
			try
			{
				return c.DateTimeFormat;
			}
			catch (System.Exception)
			{
				return null;
			}
		}

		private static string[] copy(string[] a, int n)
		{
			string[] r = new string[n];
			for (int i = 0; i < n; i++)
				r[i] = i < a.Length && a[i] != null ? a[i] : "";
			return r;
		}

		public virtual string[] getEras() { return (string[])eras.Clone(); }
		public virtual void setEras(string[] newEras) { eras = (string[])newEras.Clone(); }
		public virtual string[] getMonths() { return (string[])months.Clone(); }
		public virtual void setMonths(string[] newMonths) { months = (string[])newMonths.Clone(); }
		public virtual string[] getShortMonths() { return (string[])shortMonths.Clone(); }
		public virtual void setShortMonths(string[] newShortMonths) { shortMonths = (string[])newShortMonths.Clone(); }
		public virtual string[] getWeekdays() { return (string[])weekdays.Clone(); }
		public virtual void setWeekdays(string[] newWeekdays) { weekdays = (string[])newWeekdays.Clone(); }
		public virtual string[] getShortWeekdays() { return (string[])shortWeekdays.Clone(); }
		public virtual void setShortWeekdays(string[] newShortWeekdays) { shortWeekdays = (string[])newShortWeekdays.Clone(); }
		public virtual string[] getAmPmStrings() { return (string[])ampms.Clone(); }
		public virtual void setAmPmStrings(string[] newAmpms) { ampms = (string[])newAmpms.Clone(); }

		/// <summary>Java's clone.</summary>
		public virtual object MemberwiseClone() { return base.MemberwiseClone(); }
	}
}
