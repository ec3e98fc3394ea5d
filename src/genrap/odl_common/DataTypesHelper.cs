/*
 * Parses fixed-position date, time and datetime text into DateTimeType calendars and formats
 * calendars back into zero-padded text. Each parser reads its integer fields through parseInt,
 * which records any failure in one shared MutBool, so all fields are read first and then checked
 * once. Text after the date or time fields is treated as a zone offset: ZoneParser reads it and
 * tryAddTimeZone subtracts it from the calendar. Time-only text is parsed by putting DEFAULT_DATE
 * in front of it. The remaining helpers pass constants through by DataType and map boolean text.
 */
using System;
using genrap.odl;
using genrap.odl.intf.types.datatypes;
using ocean.common;
using TimeZone=genrap.odl.intf.types.datatypes.TimeZone;

namespace genrap.odl_common {
    public class DataTypesHelper {
        /// <summary>
        /// Reads a zone offset such as "+5", "-05:30" or "+0530" one character at a time: sign,
        /// then one or two hour digits, then optional minutes. Minutes, if present, are an optional
        /// ':' followed by exactly two digits. A missing or malformed part yields null, as does an
        /// hour above 23 or a minute above 59.
        /// </summary>
        private class ZoneParser {
            private readonly String zone;

            /// <summary>
            /// Index of the next character to read; rewind moves it back one, so in "+5:30" the ':'
            /// after the single hour digit is read again by tryGoToMinut.
            /// </summary>
            private int ix = 0;
            private int hh = 0;
            private int mm = 0;
            /// <summary>
            /// Set by a leading '-' and applied to both parts, so "-05:30" becomes
            /// TimeZone.create(-5, -30).
            /// </summary>
            private bool neg = false;

            internal ZoneParser(String zone) {
                this.zone = zone;
            }

            public TimeZone tryParse() {
                return tryGoToSign();
            }

            private TimeZone tryGoToSign() {
                char c = next();
                switch (c) {
                    case '-':
                        neg = true;
                        return tryGoToHour();
                    case '+':
                        return tryGoToHour();
                    default:
                        return null;
                }
            }

            private TimeZone tryGoToHour() {
                char c = next();
                if (c < '0' || c > '9') {
                    return null;    //bad time zone
                }
                hh = c - '0';
                c = next();
                if (c >= '0' && c <= '9') {
                    hh = hh*10 + c - '0';
                } else {
                    rewind();
                }
                return tryGoToMinut();
            }

            private TimeZone tryGoToMinut() {
                char c = next();
                // Input that ends straight after the hour gives minutes of zero, so "+02" is two
                // hours.
                if (c == 0) {
                    return tryGetResult();
                }
                if (c == ':') {
                    c = next();
                }
                if (c < '0' || c > '9') {
                    return null;    //bad time zone
                }
                mm = c - '0';
                c = next();
                if (c < '0' || c > '9') {
                    return null;    //bad time zone
                }
                mm = mm*10 + c - '0';
                return tryGetResult();
            }


            private TimeZone tryGetResult() {
                return hh < 0 || hh > 23 || mm < 0 || mm > 59
                         ? null
                         : TimeZone.create(neg ? -hh : hh, neg ? -mm : mm);
            }

            private void rewind() {
                ix--;
            }

            private char next() {
                // Past the end this returns '\0', which tryGoToMinut takes as end of input; at the
                // sign position it falls to the default case, so an empty zone string yields null.
                return zone.Length <= ix ? '\x0000' : zone[ix++];
            }
        }

        /// <summary>
        /// Year, month and day are read from indexes 0-3, 5-6 and 8-9 only, and the separator
        /// characters are not checked. Text from index 11 onward is read as a zone, so the
        /// character at index 10 is skipped. If that zone fails to parse, the whole result is null.
        /// </summary>
        public static DateTimeType tryAsDateCalender(String date) {
            if (date.Length < 10) {
                return null;
            }
            MutBool err = new MutBool(false);
            int year = parseInt(date.Substring(0, 4), err);
            int month = parseInt(date.Substring(5, 2), err);
            int day = parseInt(date.Substring(8, 2), err);
            if (err.@bool) {
                return null;
            }
            DateTimeType result = new OceanCalendar(year, month, day);
            if (date.Length > 10) {
                result = tryAddTimeZone(result, date.Substring(11));
            }
            return result;
        }

        /// <summary>
        /// Returns 0 on failure and sets the flag, so callers can read every field before checking
        /// once.
        /// </summary>
        private static int parseInt(String @string, MutBool err) {
            java.lang.Integer i = IntegerHelper.tryParse(@string);
            if ((object) i != null) {
                return i.intValue();
            }
            err.@bool = true;
            return 0;
        }

        private class MutBool {
            public bool @bool;

            public MutBool(bool _bool) {
                @bool = _bool;
            }
        }

        /// <summary>
        /// Builds the text digit by digit, so each part is zero-padded: year 987, month 3, day 7
        /// gives "0987-03-07".
        /// </summary>
        public static String toDateString(DateTimeType cal) {
            int year = cal.getYear();
            int month = cal.getMonth();
            int day = cal.getDayOfMonth();
            return
                ""
                + year/1000
                + year/100%10
                + year/10%10
                + year%10
                + "-"
                + month/10
                + month%10
                + "-"
                + day/10
                + day%10;
        }

        /// <summary>
        /// Subtracts the offset from the calendar in place, so 10:00 with "+02:00" becomes 08:00,
        /// and then returns the same object. A zone that cannot be parsed yields null rather than
        /// the unadjusted calendar.
        /// </summary>
        private static DateTimeType tryAddTimeZone(DateTimeType cal, String zone) {
            TimeZone z = new ZoneParser(zone).tryParse();
            if (z == null) {
                return null;
            }
            cal.addHour(-z.getHour());
            cal.addMinute(-z.getMinute());

            cal.resetTimeZone();
            return cal;
        }

        public const String DEFAULT_DATE = "1900-01-01";
        public const String DEFAULT_TIME = "00:00:00";

        /// <summary>
        /// For example, "12:30:00" is parsed as "1900-01-01T12:30:00".
        /// </summary>
        public static DateTimeType tryAsTimeCalender(String time) {
            return tryAsDateTimeCalender(DEFAULT_DATE + "T" + time);
        }

        public static String toTimeString(DateTimeType cal) {
            int hour = cal.getHourOfDay();
            int minute = cal.getMinute();
            int second = cal.getSecond();
            int ms = cal.getMilliseconds();
            String time = ""
                          + hour/10
                          + hour%10
                          + ":"
                          + minute/10
                          + minute%10
                          + ":"
                          + second/10
                          + second%10;
            // Milliseconds are left out when zero and otherwise written as three digits, so 5 ms
            // gives ".005".
            return ms == 0
                       ? time
                       : time + "." + ms/100 + ms/10%10 + ms%10;
        }

        public static bool isValidDatetime(String dt) {
            return tryAsDateTimeCalender(dt) != null;
        }

        /// <summary>
        /// Needs at least "yyyy-MM-ddThh:mm:ss"; the time part starts at index 11, with hours,
        /// minutes and seconds at time indexes 0, 3 and 6.
        /// </summary>
        public static DateTimeType tryAsDateTimeCalender(String dt) {
            if (dt.Length < 19) {
                return null;
            }
            String date = dt.Substring(0, 10);
            String time = dt.Substring(11);
            MutBool err = new MutBool(false);
            int year = parseInt(date.Substring(0, 4), err);
            int month = parseInt(date.Substring(5, 2), err);
            int day = parseInt(date.Substring(8, 2), err);
            int hours = parseInt(time.Substring(0, 2), err);
            int minutes = parseInt(time.Substring(3, 2), err);
            int seconds = parseInt(time.Substring(6, 2), err);
            int millis = 0;
            if (err.@bool) {
                return null;
            }
            // Index 8 of the time part is just past the seconds, where an optional fraction or
            // zone begins.
            int ix = 8;
            if (ix < time.Length && time[ix] == '.') {
                do {
                    ix++;
                } while (ix < time.Length && '0' <= time[ix] && time[ix] <= '9');
                // A '.' with no digits after it is rejected.
                if (ix == 9) {
                    return null;
                }
                String ms = time.Substring(9, ix - 9);
                // The fraction is scaled to milliseconds: "5" becomes 500, "12" becomes 120, and
                // "12345" is cut to 123.
                if (ms.Length > 3) {
                    ms = ms.Substring(0, 3);
                } else if (ms.Length == 2) {
                    ms = ms + "0";
                } else if (ms.Length == 1) {
                    ms = ms + "00";
                }
                millis = parseInt(ms, err);
                if (err.@bool) {
                    return null;
                }
            }
            DateTimeType result = new OceanCalendar(year, month, day, hours, minutes, seconds, millis);
            // Whatever follows the seconds or the fraction, sign included, is the zone, for
            // example "+02:00" in "…T10:00:00.5+02:00".
            if (time.Length > ix) {
                result = tryAddTimeZone(result, time.Substring(ix));
            }
            return result;
        }

        public static String toDateTimeString(DateTimeType cal) {
            return toDateString(cal) + " " + toTimeString(cal);
        }

        public static String toDateStringWithDefaultTime(DateTimeType cal) {
            return toDateString(cal) + " " + DEFAULT_TIME;
        }

        public static String toTimeStringWithDefaultDate(DateTimeType cal) {
            return DEFAULT_DATE + " " + toTimeString(cal);
        }

        public static String getFullDateTime(String value) {
            String dt = ODLFactory.create().tryUnifyDatetime(value);
            // Falls back to the input unchanged when tryUnifyDatetime returns null.
            return dt ?? value;
        }

        public static String getFullDate(String value) {
            String dt = ODLFactory.create().tryUnifyDate(value);
            return dt ?? value;
        }

        public static String formatConstDate(DataType r, String arg) {
            if (r.isInteger() ||
                r.isBoolean() ||
                r.isDecimal() ||
                r.isString()) {
                return arg;
            }
            if (r.isDatetime()) {
                return getFullDateTime(arg);
            }
            if (r.isError()) {
                return arg;
            }
            // Any DataType not matched above goes to Err.errM.
            throw Err.errM(r);
        }

        public static bool toBoolean(String value) {
            if (BoolHelper.isTrue(value)) {
                return true;
            }
            if (BoolHelper.isFalse(value)) {
                return false;
            }
            // Text that BoolHelper accepts as neither true nor false goes to Err.err.
            throw Err.err();
        }
    }
}
