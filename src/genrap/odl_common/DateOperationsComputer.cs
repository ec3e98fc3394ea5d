/*
 * Implements date-part extraction, date arithmetic, date differences and date construction on
 * datetime text. Most extractions read fixed positions of the text, while day-of-year and week go
 * through a calendar. Additions are applied to a DataTypesTranslation.toCalendar result and
 * formatted back with toDateTimeString. Hour, minute and second additions are rescaled step by
 * step into milliseconds. Differences below a month are derived from one millisecond difference by
 * truncating divisions, while year and month differences use calendar fields only.
 */
using System;
using System.Text;
using genrap.odl;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl_common.types;
using ocean.common;

namespace genrap.odl_common {
    public class DateOperationsComputer {
        private const String DEFAULT_YEAR = "1900";
        private const String DEFAULT_MONTH = "1";
        private const String DEFAULT_DAY = "1";

        /// <summary>
        /// Fixed positions are read from value as given, without unifying it first, while
        /// day-of-year and week go through toCalendar. Quarter maps months 1-3 to 1, so month 5
        /// gives (5-1)/3+1 = 2.
        /// </summary>
        public static int computeDatePart(DatePart datePart, String value) {
            if (datePart.isYear()) {
                return DataTypesTranslation.toInteger(value.Substring(0, 4));
            }
            if (datePart.isQuarter()) {
                return (DataTypesTranslation.toInteger(value.Substring(5, 2)) - 1)/3 + 1;
            }
            if (datePart.isMonth()) {
                return DataTypesTranslation.toInteger(value.Substring(5, 2));
            }
            if (datePart.isDayofyear()) {
                return DataTypesTranslation.toCalendar(value).getDayOfYear();
            }
            if (datePart.isDay()) {
                return DataTypesTranslation.toInteger(value.Substring(8, 2));
            }
            if (datePart.isWeek()) {
                return DataTypesTranslation.toCalendar(value).getWeekOfYear();
            }
            if (datePart.isHour()) {
                return DataTypesTranslation.toInteger(value.Substring(11, 2));
            }
            if (datePart.isMinute()) {
                return DataTypesTranslation.toInteger(value.Substring(14, 2));
            }
            if (datePart.isSecond()) {
                return DataTypesTranslation.toInteger(value.Substring(17, 2));
            }
            if (datePart.isMilis()) {
                if (value.Length > 20) {
                    // Reads from index 20 to the end, for example "678" in "… 03:04:05.678".
                    return DataTypesTranslation.toInteger(value.Substring(20));
                }
                return 0;
            }
            throw Err.errM(datePart);
        }

        /// <summary>
        /// The decimal text is parsed into a BigNum, Err.ensure rejects a null result, and the
        /// value is passed on through toLong.
        /// </summary>
        public static String addToDatePart(DatePart datePart, String date, String value) {
            BigNum i = BigNum.tryParseDecimal(value);
            Err.ensure(i != null);
            return addToDatePart(datePart, date, i.toLong());
        }

        /// <summary>
        /// Day and dayofyear both add days, and quarter adds three months per unit. Hours, minutes
        /// and seconds recurse on the original date string, so 2 hours becomes 120 minutes, then
        /// 7,200 seconds, then 7,200,000 ms.
        /// </summary>
        public static String addToDatePart(DatePart datePart, String date, long val) {
            DateTimeType c = DataTypesTranslation.toCalendar(date);
            if (datePart.isYear()) {
                c.addYear((int) val);
            } else if (datePart.isQuarter()) {
                c.addMonth((int) (3*val));
            } else if (datePart.isMonth()) {
                c.addMonth((int) val);
            } else if (datePart.isDayofyear()) {
                c.addDayOfYear((int) val);
            } else if (datePart.isDay()) {
                c.addDayOfYear((int) val);
            } else if (datePart.isWeek()) {
                c.addWeekOfYear((int) val);
            } else if (datePart.isHour()) {
                return
                    addToDatePart(DatePart.createMinute(), date, val*60);
            } else if (datePart.isMinute()) {
                return
                    addToDatePart(DatePart.createSecond(), date, val*60);
            } else if (datePart.isSecond()) {
                return
                    addToDatePart(DatePart.createMilis(), date, val*1000);
            } else if (datePart.isMilis()) {
                // 1000*24*60*60 = 86,400,000 ms per day, so 90,000,000 ms splits into 1 day plus
                // 3,600,000 ms.
                int dayOfYear = (int) (val/(1000*24*60*60));
                int mili = (int) (val%(1000*24*60*60));
                c.addMillisecond(mili);
                c.addDayOfYear(dayOfYear);
            } else {
                throw Err.errM(datePart);
            }
            return DataTypesHelper.toDateTimeString(c);
        }

        public static String computeExtractDate(String date) {
            DateTimeType c = DataTypesTranslation.toCalendar(date);
            return DataTypesHelper.toDateStringWithDefaultTime(c);
        }

        public static String computeExtractTime(String date) {
            DateTimeType c = DataTypesTranslation.toCalendar(date);
            return DataTypesHelper.toTimeStringWithDefaultDate(c);
        }

        public static long computeDateDiff(DatePart part, String v1, String v2) {
            return
                computeDateDiff(part,
                                DataTypesTranslation.toCalendar(v1), DataTypesTranslation.toCalendar(v2));
        }

        /// <summary>
        /// Quarter and week come from the month and day differences divided by 3 and by 7, and day
        /// and dayofyear give the same result.
        /// </summary>
        private static long computeDateDiff(DatePart part, DateTimeType v1, DateTimeType v2) {
            if (part.isYear()) {
                return computeYearsDiff(v1, v2);
            }
            if (part.isQuarter()) {
                return computeMonthsDiff(v1, v2)/3;
            }
            if (part.isMonth()) {
                return computeMonthsDiff(v1, v2);
            }
            if (part.isDayofyear()) {
                return computeDaysDiff(v1, v2);
            }
            if (part.isDay()) {
                return computeDaysDiff(v1, v2);
            }
            if (part.isWeek()) {
                return computeDaysDiff(v1, v2)/7;
            }
            if (part.isHour()) {
                return computeHoursDiff(v1, v2);
            }
            if (part.isMinute()) {
                return computeMinutesDiff(v1, v2);
            }
            if (part.isSecond()) {
                return computeSecsDiff(v1, v2);
            }
            if (part.isMilis()) {
                return computeMilisDiff(v1, v2);
            }
            throw Err.errM(part);
        }

        /// <summary>
        /// Uses the year fields only, so 2020-12-31 to 2021-01-01 counts as 1 year.
        /// </summary>
        private static long computeYearsDiff(DateTimeType v1, DateTimeType v2) {
            return v2.getYear() - v1.getYear();
        }

        private static long computeMonthsDiff(DateTimeType v1, DateTimeType v2) {
            return computeYearsDiff(v1, v2)*12 + v2.getMonth() - v1.getMonth();
        }

        /// <summary>
        /// Each step truncates the smaller unit's difference, so a gap of 23h59m is 0 days; long
        /// division truncates toward zero for negative gaps as well.
        /// </summary>
        private static long computeDaysDiff(DateTimeType v1, DateTimeType v2) {
            return computeHoursDiff(v1, v2)/24;
        }

        private static long computeHoursDiff(DateTimeType v1, DateTimeType v2) {
            return computeMinutesDiff(v1, v2)/60;
        }

        private static long computeMinutesDiff(DateTimeType v1, DateTimeType v2) {
            return computeSecsDiff(v1, v2)/60;
        }

        private static long computeSecsDiff(DateTimeType v1, DateTimeType v2) {
            return computeMilisDiff(v1, v2)/1000;
        }

        private static long computeMilisDiff(DateTimeType v1, DateTimeType v2) {
            return
                v2.getMillisecondsFromBegining() - v1.getMillisecondsFromBegining();
        }

        /// <summary>
        /// The time is placed on 1900-01-01 through the DEFAULT_* fields.
        /// </summary>
        public static StringOrError computeCreateTime(String hour, String minute, String second, String milli) {
            return
                computeCreateDateTime(DEFAULT_YEAR, DEFAULT_MONTH, DEFAULT_DAY, hour, minute, second, milli);
        }

        public static StringOrError computeCreateDate(String year, String month, String day) {
            return computeCreateDateTime(year, month, day, "0", "0", "0", "0");
        }

        public static StringOrError computeCreateDateTime(String year, String month, String day, String hour, String minute,
                                                          String second, String milli) {
            // The fields are joined into padded text and checked with the datetime validator
            // before any parsing. Text that fails the check returns an incorrect-argument error,
            // and text that passes is reformatted through a calendar.
            String s = createDate(year, month, day, hour, minute, second, milli);
            if (!checkDate(s)) {
                return
                    StringOrError.createErr(DataErrorInfo.createXml(XmlErrorInfo.createIncorrectArgForDate(s)));
            }
            DateTimeType c = DataTypesTranslation.toCalendar(s);
            return
                StringOrError.createString(DataTypesHelper.toDateTimeString(c));
        }

        private static bool checkDate(String date) {
            return
                ODLFactory.createValidator().isTypeCorrect(date, DataType.createDatetime());
        }

        /// <summary>
        /// For example ("2020","3","7","9","5","0","5") gives "2020-03-07 09:05:00.005".
        /// </summary>
        private static String createDate(String year, String month, String day, String hour, String minute, String second,
                                         String milli) {
            StringBuilder sb = new StringBuilder();
            sb.Append(pad(4, year));
            sb.Append("-");
            sb.Append(pad(2, month));
            sb.Append("-");
            sb.Append(pad(2, day));
            sb.Append(" ");
            sb.Append(pad(2, hour));
            sb.Append(":");
            sb.Append(pad(2, minute));
            sb.Append(":");
            sb.Append(pad(2, second));
            sb.Append(".");
            sb.Append(pad(3, milli));
            return sb.ToString();
        }

        /// <summary>
        /// Only pads on the left and never shortens, so "12345" stays five characters long.
        /// </summary>
        private static String pad(int length, String s) {
            while (s.Length < length) {
                s = "0" + s;
            }
            return s;
        }

        public static String computeToday() {
            return DataTypesHelper.toDateTimeString(OceanCalendar.now());
        }
    }
}
