/*
 * Converts between text and typed values for constants and datetimes. formatConst wraps a constant
 * in a StringOrError according to its DataType, and toCalendar reads a unified datetime string by
 * fixed positions into a calendar.
 */
using System;
using genrap.odl.intf.types.datatypes;
using genrap.odl_common.types;
using ocean.common;

namespace genrap.odl_common {
    public class DataTypesTranslation {
        /// <summary>
        /// Created on first use and then returned for every null constant, so all null results
        /// share one instance.
        /// </summary>
        private static StringOrError NULL;

        public static int toInteger(String value) {
            java.lang.Integer i = IntegerHelper.tryParse(value);
            Err.errN(i);
            return i.intValue();
        }

        public static String toString(bool value) {
            return value ? "true" : "false";
        }

        /// <summary>
        /// Datetime constants are normalised through getFullDateTime, while integer, boolean,
        /// decimal and string constants pass through as they are.
        /// </summary>
        public static StringOrError formatConst(String valueOrNull, DataType type) {
            if (valueOrNull == null) {
                if (NULL == null) {
                    NULL = StringOrError.createString(null);
                }
                return NULL;
            }
            if (type.isInteger() ||
                type.isBoolean() ||
                type.isDecimal() ||
                type.isString()) {
                return StringOrError.createString(valueOrNull);
            }
            if (type.isDatetime()) {
                return StringOrError.createString(DataTypesHelper.getFullDateTime(valueOrNull));
            }
            if (type.isError()) {
                // Constants of the error type become a DATA_KIND_MISMATCH error instead of text.
                return StringOrError.createErr(ErrorHelper.DATA_KIND_MISMATCH);
            }
            throw Err.errM(type);
        }

        /// <summary>
        /// The input is unified first and then read as "yyyy-MM-dd hh:mm:ss[.fff]". Milliseconds
        /// are read only when the text is longer than 20 characters, so "2020-01-02 03:04:05.678"
        /// gives 678.
        /// </summary>
        public static DateTimeType toCalendar(String dateTime) {
            dateTime = DataTypesHelper.getFullDateTime(dateTime);
            int year = toInteger(dateTime.Substring(0, 4));
            int month = toInteger(dateTime.Substring(5, 2));
            int day = toInteger(dateTime.Substring(8, 2));
            int hours = toInteger(dateTime.Substring(11, 2));
            int minutes = toInteger(dateTime.Substring(14, 2));
            int seconds = toInteger(dateTime.Substring(17, 2));
            int millis = 0;
            if (dateTime.Length > 20) {
                millis = toInteger(dateTime.Substring(20, 3));
            }
            return new OceanCalendar(year, month, day, hours, minutes, seconds, millis);
        }
    }
}
