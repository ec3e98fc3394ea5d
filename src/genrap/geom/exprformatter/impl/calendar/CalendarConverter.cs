/*
 * Converts a date into the calendar chosen by a CalendarKind, returning the input unchanged for
 * Gregorian. For Persian, the day, month and year are copied into a calendar.types.Date, and
 * GregorianDate turns them into a day number. PersianDate then maps that number to a Persian day,
 * month and year, and those values are written onto the original date through its setters. The
 * result is null when PersianDate rejects the number.
 */
using cor = com.ms.vjsharp.cor;
using vsl = com.ms.vjsharp.lang;

namespace genrap.geom.exprformatter.impl.calendar {
	using java.lang;
	using ocean.common;
	using implTypes = genrap.geom.exprformatter.impl.types;
	using genrap.reportschema.document;

	public class CalendarConverter {
		public CalendarConverter() {
		}
		
		// Returns null if conversion is not possible
		public static implTypes.Date tryConvert (implTypes.Date date, CalendarKind r) {
			implTypes.Date result_CalendarKind_Date;
			
			if (r.isGregorian()) {
				result_CalendarKind_Date = date;
			}
			else if (r.isPersian()) {
				result_CalendarKind_Date = tryConvertToPersian(date);
			}
			else {
				// A CalendarKind that is neither Gregorian nor Persian throws through Err.errM, so
				// an unknown kind never produces a null result.
				throw ocean.common.Err.errM(r);
			}
			return result_CalendarKind_Date;
		}
		
		private static implTypes.Date tryConvertToPersian (implTypes.Date date) {
			implTypes.Date result_CalendarKind_Date;
			
			// The day number from GregorianDate goes straight into PersianDate, so both must count
			// days on one scale; numbers outside PersianDate's range make tryGetDate return null.
			int dayNumber = new GregorianDate(convert(date)).getDayNumber();
			calendar.types.Date persianDate = new PersianDate(dayNumber).tryGetDate();
			result_CalendarKind_Date = tryConvert(date, persianDate);
			return result_CalendarKind_Date;
		}
		
		// Converts by simple reinterpretation
		private static calendar.types.Date convert (implTypes.Date date) {
			return calendar.types.Date.create(date.getDay(), date.getMonth(), date.getYear());
		}
		
		private static implTypes.Date tryConvert (implTypes.Date date, calendar.types.Date date2OrNull) {
			implTypes.Date result_CalendarKind_Date;
			
			if (date2OrNull == null) {
				result_CalendarKind_Date = null;
			}
			else {
				// Each setter's result is reassigned before the next call, so the returned value
				// is built from the incoming date with only its day, month and year replaced.
				date = date.setDay(date2OrNull.getDay());
				date = date.setMonth(date2OrNull.getMonth());
				date = date.setYear(date2OrNull.getYear());
				result_CalendarKind_Date = date;
			}
			return result_CalendarKind_Date;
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
