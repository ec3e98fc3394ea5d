using cor = com.ms.vjsharp.cor;
using vsl = com.ms.vjsharp.lang;

namespace genrap.geom.exprformatter.impl.calendar {
	using java.lang;
	
	public class GregorianDate {
		private readonly int year;
		
		private readonly int month;
		
		private readonly int day;
		
		public GregorianDate (calendar.types.Date date) {
			this.day = date.getDay();
			this.month = date.getMonth();
			this.year = date.getYear();
		}
		
		public virtual int getDayNumber() {
			int result = staticDDMMYYYYToDayNumber(day, month, year);
			return result;
		}
		
		/// <summary>
		/// Counts days with 1 Jan 1900 as day 1, e.g. 1 Jan 1901 gives 365 + 0 + 1 = 366. The /4
		/// leap term ignores the century rule, so it matches the calendar only between 1901 and
		/// 2099.
		/// </summary>
		private static int staticDDMMYYYYToDayNumber (int day, int month, int year) {
			int result_int_int_int;
			int years = (year - 1900) * 365 + (year - 1901) / 4;
			int daysOfWeek = years + DDMMToDayOfYear(year, day, month);
			result_int_int_int = daysOfWeek;
			return result_int_int_int;
		}
		
		//--------------------------
		// day/month to day number conversion using regular calendar,
		// i.e.
		//{31,     if month contains 31 days}
		//{30,     if month contains 30 days}
		//{28,     if month = 02}
		//{29,     if month = 02 and year is leap}
		//
		// for days
		// and uses the century rule of the leap years.
		//
		//    February
		//     If the year is divisible by four, it is a leap year.
		//     However, if the year is divisible by 100, it is not a leap year, unless the year is also divisible by 400.

		private static int DDMMToDayOfYear (int year, int day, int month) {
			int result_int_int_int;
			int[] nbOfDays = new int[12] {0, 31, 59, 90, 120, 151,
			 181, 212, 243, 273, 304, 334};
			// Cumulative days before each month in a common year, e.g. 1 March gives 59 + 1 = 60
			// before the leap adjustment.
			int result = nbOfDays[month - 1] + day;
			
			// year divisible by 4, not by 100, or by 100 and 400
			// is leap year
			// For every year that is evenly divisible by four
			// --except century years that are not evenly divisible by 400,
			// which are instead common years.
			if (month > 2) {
				if (yearIsLeap(year)) {
					++result;
				}
			}
			result_int_int_int = result;
			return result_int_int_int;
		}
		
		private static bool yearIsLeap (int year) {
			bool result;
			if (year % 4 != 0 || year % 100 == 0 && year % 400 != 0) {
				result = false;
			}
			else {
				result = true;
			}
			return result;
		}
		
		////
		// Standard methods
		////

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
