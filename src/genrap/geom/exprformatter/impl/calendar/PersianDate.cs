/*
 * Maps a day number onto the Persian calendar using a 33-year cycle, in which years with eight
 * listed remainders modulo 33 are leap years. The constructor checks the number against a fixed
 * inclusive range and stores null when it falls outside, and tryGetDate then returns null.
 * Otherwise tryGetDate removes whole cycles, steps year by year, and finds the month from a table
 * of cumulative month lengths. The helpers for the reverse direction use the same cycle and
 * tables.
 */
using cor = com.ms.vjsharp.cor;
using vsl = com.ms.vjsharp.lang;

namespace genrap.geom.exprformatter.impl.calendar {
	using java.lang;
	using ocean.common;
	
	// Taken from iscalendar.cpp
	// Changed for the following range to work properly: -28775<=nr_dni<=740165
	public class PersianDate {
		private readonly Integer dayNumberOrNull;
		
		private const int dayNumberOffset = -28775;
		
		private const int lowestDayNumber = -28774;
		
		// wspolprzedzna dni
		private static readonly int highestDayNumber = 73049;
		
		private const int daysInNormalYear = 365;
		
		private const int daysInLeapYear = 366;
		
		/// <summary>
		/// Each 33-year cycle holds 25 common and 8 leap years: 25 * 365 + 8 * 366 = 12053 days.
		/// </summary>
		private const int cycleLength = 12053;
		
		public PersianDate (int dayNumber) {
			// Both bounds are inclusive, so -28774 and 73049 are each accepted.
			if (getLowestDayNumber() <= dayNumber && dayNumber <= getHighestDayNumber()) {
				this.dayNumberOrNull = new java.lang.Integer(dayNumber);
			}
			else {
				this.dayNumberOrNull = null;
			}
		}
		
		public virtual calendar.types.Date tryGetDate() {
			calendar.types.Date result_PersianDate_Date;
			
			Integer boxedDayNumber = dayNumberOrNull;
			if (boxedDayNumber == null) {
				result_PersianDate_Date = null;
			}
			else {
				int dayNumber = boxedDayNumber.intValue();
				// Obliczenie podstawowe dnia
				// dzien niekoniecznie musi byc liczony od 0, ale niech bedzie tak dla
				// kompatybilnosci
				int day = dayNumber - dayNumberOffset - 1;
				// Musimy jeszcze uwzglednic lata ktore nie sa w cyklu
				int cykl = day / cycleLength;
				if (cykl != 0) {
					day -= cykl * cycleLength;
				}
				// Obliczamy przyblizony rok
				int year = 1200 + cykl * 33;
				
				// Whole years are removed until day is below the current year's length. For
				// example, day 365 in 1200 (remainder 12, a common year) leaves day 0 in 1201.
				while (day >= daysInYear(year)) {
					int dayTmp = day;
					dayTmp -= daysInYear(year);
					++year;
					day = dayTmp;
				}
				// Mamy rok
				// Obliczmy ktory miesiac i ktory dzien
				result_PersianDate_Date = getMonthAndDay(year, day + 1);
			}
			return result_PersianDate_Date;
		}
		
		private calendar.types.Date getMonthAndDay (int year, int dayInYear) {
			calendar.types.Date result_PersianDate_Date;
			
			// Entry M holds the days before month M+1, and the final 366 closes month 12. For
			// example, day 200 is above 186 and at most 216, so it is day 14 of month 7.
			int[] nbOfDays = new int[] {0, 31, 62, 93, 124, 155,
			 186, 216, 246, 276, 306, 336, daysInLeapYear};
			{
				int M = 1;
				for (; M <= 12; M++) {
					if (dayInYear <= nbOfDays[M]) {
						int d = dayInYear - nbOfDays[M - 1];
						int m = M;
						result_PersianDate_Date = genrap.geom.exprformatter.impl.calendar.types.Date.create(d, m, year);
						return result_PersianDate_Date;
					}
				}
			}
			// tryGetDate leaves dayInYear between 1 and 366, so for its inputs the loop returns
			// before this throw.
			throw ocean.common.Err.err();
		}
		
		private int getLowestDayNumber() {
			int result = PersianDate.lowestDayNumber;
			return result;
		}
		
		private int getHighestDayNumber() {
			int result = PersianDate.highestDayNumber;
			return result;
		}
		
		private static bool yearIsLeap (int year) {
			bool result;
			switch (year % 33) {
			 case 1:
			 case 5:
			 case 9:
			 case 13:
			 case 17:
			 case 22:
			 case 26:
			 case 30:
			{
				result = true;
				return result;
			}
			}
			result = false;
			return result;
		}
		
		private static int daysInYear (int year) {
			int result = yearIsLeap(year)?daysInLeapYear:daysInNormalYear;
			return result;
		}
		
		private static int daysInMonth (int year, int month) {
			int[] daysInMonthInNormalYear = new int[12] {31, 31, 31, 31, 31, 31, 30, 30, 30, 30, 30, 29};
			// Only month 12 depends on the leap rule: it has 29 days normally and 30 in a leap
			// year.
			int result = yearIsLeap(year) && month == 12 ? 30 : daysInMonthInNormalYear[month - 1];
			return result;
		}
		
		private static int DDMMToDayOfYear (int year, int day, int month) {
			int result_int_int_int;
			int[] nbOfDays = new int[] {0, 31, 62, 93, 124, 155,
			 186, 216, 246, 276, 306, 336};
			// Gives the 1-based day within the year; for example, day 5 of month 2 is 31 + 5 = 36.
			// month must lie in 1..12 to index the table.
			int result = nbOfDays[month - 1] + day;
			result_int_int_int = result;
			return result_int_int_int;
		}
		
		// Counting of days since 1 Jan 1200
		private static int staticDDMMYYYYToDayNumber (int day, int month, int year) {
			int result;
			// Whole cycles are counted by division and the leftover years one by one. Day 1 of
			// month 1 of 1200 gives 1, and the same day of 1233 gives 12053 + 1 = 12054.
			int cycles = (year - 1200) / 33;
			int days = cycles * cycleLength;
			int rok;
			for (rok = 1200 + 33 * cycles; rok < year; ++rok) {
				if (yearIsLeap(rok)) {
					days += daysInLeapYear;
				}
				else {
					days += daysInNormalYear;
				}
			}
			result = days + DDMMToDayOfYear(year, day, month);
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
