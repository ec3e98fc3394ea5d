/*
 * Converts between a 13-byte timestamp-with-zone encoding and Java date and time values. Each
 * toBytes overload picks a zone (the connection's session zone, the default zone, or the zone of a
 * passed Calendar), finds its offset either as a raw offset or through ZONEIDMAP and TIMEZONETAB,
 * shifts the calendar fields back by that offset, and writes them with a zone marker in the last
 * two bytes. The toDate, toDATE, toTime and toTimestamp decoders reverse this: they load the
 * stored fields into a default-zone Calendar and add the offset back, taken from the bytes or
 * looked up by region id. Constructors route their input through the matching toBytes overload and
 * store the result in the Datum base. A Connection is needed wherever a region id may lead to a
 * TIMEZONETAB.updateTable call.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.sql;
using java.util;
using oracle.jdbc;
using Date = java.sql.Date;
using TimeZone = java.util.TimeZone;

namespace oracle.sql {
    /// <summary>
    /// Byte layout used throughout: [0] century+100, [1] year%100+100, [2] month 1-12, [3] day of
    /// month, [4..6] hour, minute and second each plus 1, [7..10] nanoseconds big-endian, [11..12]
    /// zone. When the top bit of [11] is clear, [11] holds offset hours+20 and [12] offset
    /// minutes+60. When it is set, [11..12] carry a 13-bit region id.
    /// </summary>
    public class TIMESTAMPTZ : Datum {
        /// <summary>
        /// Century byte used for defaults. 119 decodes to century 19 in getJavaYear and in the Time
        /// year calculation.
        /// </summary>
        private static int CENTURY_DEFAULT;
        private static int DECADE_DEFAULT;
        private static int MONTH_DEFAULT;
        private static int DAY_DEFAULT;
        /// <summary>
        /// Year-in-century byte for the default value built by initTimestamptz. With
        /// CENTURY_DEFAULT it decodes as (119-100)*100 + (170-100) = 1970.
        /// </summary>
        private static int DECADE_INIT;
        /// <summary>
        /// Millisecond sizes of an hour and a minute. Offsets are split into hour and minute parts
        /// by dividing by these.
        /// </summary>
        private static int HOUR_MILLISECOND;
        private static int MINUTE_MILLISECOND;
        private static int JAVA_YEAR;
        private static int JAVA_MONTH;
        private static int JAVA_DATE;
        /// <summary>
        /// Length of every encoded value. Decoders read exactly this many bytes from their input,
        /// so a shorter array throws IndexOutOfRangeException.
        /// </summary>
        private static int SIZE_TIMESTAMPTZ;
        private static int SIZE_TIMESTAMP;
        /// <summary>
        /// Biases that keep stored offsets non-negative. An offset of -5h30m is written as -5+20 =
        /// 15 and -30+60 = 30.
        /// </summary>
        private static int OFFSET_HOUR;
        private static int OFFSET_MINUTE;
        /// <summary>
        /// Top bit of byte 11 (0x80). When set, bytes 11 and 12 hold a region id instead of an
        /// hour/minute offset.
        /// </summary>
        private static sbyte REGIONIDBIT;
        /// <summary>
        /// Runs the ObjectImpl class constructor before assigning the constants. Any failure is
        /// rethrown as ExceptionInInitializerError.
        /// </summary>
        [JavaFlags(8)]
        static TIMESTAMPTZ()
        {
            // Forces ObjectImpl's static initialisation to finish before this class's fields are
            // used.
            RuntimeHelpers.RunClassConstructor(typeof (ObjectImpl).TypeHandle);
            try
            {
                CENTURY_DEFAULT = 119;
                DECADE_DEFAULT = 100;
                MONTH_DEFAULT = 1;
                DAY_DEFAULT = 1;
                DECADE_INIT = 170;
                HOUR_MILLISECOND = 3600000;
                MINUTE_MILLISECOND = 60000;
                JAVA_YEAR = 1970;
                JAVA_MONTH = 0;
                JAVA_DATE = 1;
                SIZE_TIMESTAMPTZ = 13;
                SIZE_TIMESTAMP = 11;
                OFFSET_HOUR = 20;
                OFFSET_MINUTE = 60;
                REGIONIDBIT = unchecked((sbyte) -128);
            } catch (System.Exception ex)
            {
                // Wraps the caught exception as a Throwable so it can be reported through
                // ExceptionInInitializerError.
                ExceptionInInitializerError.checkAndThrowException(ThrowableWrapper.wrapThrowable(ex));
            }
        }

        /// <summary>
        /// Builds the default value from initTimestamptz: midnight on 1 January 1970, zero
        /// nanoseconds, tagged with the region id of the JVM default time zone.
        /// </summary>
        public TIMESTAMPTZ() : base(initTimestamptz())
        {
        }

        /// <summary>
        /// Parses the string with Timestamp.valueOf. A bad format throws there, before any zone
        /// work is done.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(Connection conn, string timestampString) : base(toBytes(conn, timestampString))
        {
        }

        /// <summary>
        /// Same parse as the two-argument form, but only cal's time zone is used to choose the
        /// offset. The fields are read in the default zone.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(Connection conn, string timestampString, Calendar cal)
            : base(toBytes(conn, timestampString, cal))
        {
        }

        /// <summary>
        /// Encodes the date at midnight. The zone comes from the connection's session time zone, or
        /// from the default zone when none is set.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(Connection conn, Date date) : base(toBytes(conn, date))
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(Connection conn, Date date, Calendar cal) : base(toBytes(conn, date, cal))
        {
        }

        /// <summary>
        /// Encodes a time of day pinned to 1 January 1900, with the zone taken from the session
        /// time zone.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(Connection conn, Time time) : base(toBytes(conn, time))
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(Connection conn, Time time, Calendar cal) : base(toBytes(conn, time, cal))
        {
        }

        /// <summary>
        /// Keeps the full time of day plus nanoseconds, with the zone taken from the session time
        /// zone.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(Connection conn, Timestamp timestamp) : base(toBytes(conn, timestamp))
        {
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(Connection conn, Timestamp timestamp, Calendar cal) : base(toBytes(conn, timestamp, cal))
        {
        }

        /// <summary>
        /// Converts an Oracle DATE by reading it in the JVM default zone. No Connection cast is
        /// done here, but conn may still be passed to TIMEZONETAB.updateTable.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPTZ(Connection conn, DATE date) : base(toBytes(conn, date))
        {
        }

        /// <summary>
        /// Wraps already encoded bytes without checking their length or content.
        /// </summary>
        public TIMESTAMPTZ(sbyte[] bytes) : base(bytes)
        {
        }

        /// <summary>
        /// Recovers the upper 7 bits of a region id from byte 11 and drops the region flag bit. For
        /// example, byte 143 (0x80|15) gives 15&lt;&lt;6 = 960.
        /// </summary>
        private static int getHighOrderbits(int i)
        {
            return (i & 127) << 6;
        }

        /// <summary>
        /// Both bytes carry a +100 bias. For example, 119 and 170 give 19*100 + 70 = 1970, and 120
        /// and 100 give 2000.
        /// </summary>
        private static int getJavaYear(int thecentury, int thedecade)
        {
            return (thecentury - 100) * 100 + (thedecade - 100);
        }

        /// <summary>
        /// Recovers the lower 6 bits of a region id from bits 2-7 of byte 12. For example, 160
        /// gives (160&amp;252)&gt;&gt;2 = 40, which added to 960 from byte 11 restores id 1000.
        /// </summary>
        private static int getLowOrderbits(int i)
        {
            return (i & 252) >> 2;
        }

        /// <summary>
        /// Default encoding: the date and time bytes decode to 1 January 1970 00:00:00. The zone
        /// bytes hold the default time zone's region id.
        /// </summary>
        private static sbyte[] initTimestamptz()
        {
            var size = SIZE_TIMESTAMPTZ;
            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            var result = new sbyte[size];
            var instance = Calendar.getInstance();
            // Hour, minute and second bytes of 1 are the +1-biased encoding of zero.
            result[0] = (sbyte) CENTURY_DEFAULT;
            result[1] = (sbyte) DECADE_INIT;
            result[2] = (sbyte) MONTH_DEFAULT;
            result[3] = (sbyte) DAY_DEFAULT;
            result[4] = 1;
            result[5] = 1;
            result[6] = 1;
            result[7] = 0;
            result[8] = 0;
            result[9] = 0;
            result[10] = 0;
            // The region id is looked up twice from the same name, once for each half. Id bits
            // 6-12 go into byte 11 and bits 0-5 into byte 12.
            var zoneName = StringImpl.createString(instance.getTimeZone().getID());
            result[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(zoneName));
            // Sets the flag bit so decoders treat bytes 11-12 as a region id rather than an
            // offset.
            result[11] = (sbyte) (result[11] | REGIONIDBIT);
            result[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(zoneName));
            return result;
        }

        /// <summary>
        /// Decides by comparing the fully qualified class name as a string. Only Date, Time,
        /// Timestamp and String match, and any other class returns false.
        /// </summary>
        public override bool isConvertibleTo(Class type)
        {
            if (StringImpl.compareTo(type.getName(), "java.sql.Date") == 0)
            {
                return true;
            }
            if (StringImpl.compareTo(type.getName(), "java.sql.Time") == 0)
            {
                return true;
            }
            if (StringImpl.compareTo(type.getName(), "java.sql.Timestamp") == 0)
            {
                return true;
            }
            if (StringImpl.compareTo(type.getName(), "java.lang.String") == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Allocates an empty Timestamp array of the requested length. A negative length throws
        /// NegativeArraySizeException.
        /// </summary>
        public override object makeJdbcArray(int arraySize)
        {
            var size = arraySize;
            if (arraySize <= -1)
            {
                throw new NegativeArraySizeException();
            }
            var timestampArray = new Timestamp[size];
            return timestampArray;
        }

        /// <summary>
        /// Packs bits 6-12 of a region id into the low 7 bits of byte 11. For example, id 1000
        /// gives (1000&amp;8128)&gt;&gt;6 = 15. Ids above 8191 lose their high bits.
        /// </summary>
        private static int setHighOrderbits(int i)
        {
            return (i & 8128) >> 6;
        }

        /// <summary>
        /// Packs bits 0-5 of a region id into bits 2-7 of byte 12. For example, id 1000 gives
        /// (1000&amp;63)&lt;&lt;2 = 40&lt;&lt;2 = 160.
        /// </summary>
        private static int setLowOrderbits(int i)
        {
            return (i & 63) << 2;
        }

        /// <summary>
        /// Decodes this object's own bytes through the static toTimestamp. The connection is needed
        /// in case the region table must be updated.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual Timestamp timestampValue(Connection conn)
        {
            return toTimestamp(conn, getBytes());
        }

        /// <summary>
        /// Returns the bytes held by the Datum base, as given to the constructor or produced by
        /// toBytes.
        /// </summary>
        public virtual sbyte[] toBytes()
        {
            return getBytes();
        }

        /// <summary>
        /// A null string reaches Timestamp.valueOf. It is not mapped to a null result the way the
        /// Timestamp overload does.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(Connection conn, string timestampString)
        {
            return toBytes(conn, Timestamp.valueOf(timestampString));
        }

        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(Connection conn, string timestampString, Calendar cal)
        {
            return toBytes(conn, Timestamp.valueOf(timestampString), cal);
        }

        /// <summary>
        /// Returns null for a null date. Otherwise conn must be an OracleConnection, because it is
        /// cast to read the session time zone.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(Connection conn, Date date)
        {
            if (date == null)
            {
                return null;
            }
            var size = SIZE_TIMESTAMPTZ;
            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }

            var result = new sbyte[size];
            // The session time zone name selects the Calendar zone. With no session zone the
            // default zone is used.
            var sessionTimeZone = ((OracleConnection) conn).getSessionTimeZone();
            Calendar instance;
            if (sessionTimeZone == null)
            {
                instance = Calendar.getInstance();
            }
            else
            {
                instance = Calendar.getInstance(TimeZone.getTimeZone(sessionTimeZone));
            }
            // Daylight status is sampled at the original instant, before the fields are truncated
            // below.
            instance.setTime(date);
            int inDaylight;
            if (instance.getTimeZone().inDaylightTime(date))
            {
                inDaylight = 1;
            }
            else
            {
                inDaylight = 0;
            }
            // Clears HOUR_OF_DAY, MINUTE and SECOND so only the calendar day is encoded.
            // Milliseconds are left alone but are not written to the bytes.
            instance.set(11, 0);
            instance.set(12, 0);
            instance.set(13, 0);
            int offset;
            // A zone whose id equals "Custom" is stored as a raw hour/minute offset. Its raw
            // offset is used and daylight saving is ignored.
            if (instance.getTimeZone().getID() == "Custom")
            {
                offset = instance.getTimeZone().getRawOffset();
                // Division truncates toward zero, so both parts keep the sign of the offset. For
                // example, +5h30m (19800000 ms) becomes 5+20 = 25 and 30+60 = 90.
                result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
            }
            else
            {
                var zoneName = StringImpl.createString(instance.getTimeZone().getID());
                var id = ZONEIDMAP.getID(zoneName);
                // A zone the region map does not know is still accepted when it has no daylight
                // saving, because its raw offset is then enough.
                if (id == ZONEIDMAP.INV_ZONEID && !instance.getTimeZone().useDaylightTime())
                {
                    offset = instance.getTimeZone().getRawOffset();
                    result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                    result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
                }
                else
                {
                    // An unknown zone that does use daylight saving has no usable encoding, so it
                    // is rejected here.
                    if (id == ZONEIDMAP.INV_ZONEID)
                    {
                        var sQLException = new SQLException("Timezone not supported");
                        throw sQLException;
                    }
                    // When TIMEZONETAB.checkID reports true for this id, updateTable is called
                    // with the connection before the offset lookup below.
                    if (TIMEZONETAB.checkID(id))
                    {
                        TIMEZONETAB.updateTable(conn, id);
                    }
                    var offsetDST = new OffsetDST();
                    // Fills offsetDST with the zone's offset for the Calendar's fields. The
                    // returned code is compared with 1 below.
                    var localOffset = TIMEZONETAB.getLocalOffset(instance, id, offsetDST);
                    offset = offsetDST.getOFFSET();
                    // The extra hour is only added while the original instant is in daylight time
                    // and the lookup returned 1. When offsetDST's DST flag is set in that case, an
                    // SQLException without a message is thrown instead.
                    if (inDaylight != 0 && localOffset == 1)
                    {
                        if (offsetDST.getDSTFLAG() == 0)
                        {
                            offset = offset + HOUR_MILLISECOND;
                        }
                        else
                        {
                            var sQLException1 = new SQLException();
                            throw sQLException1;
                        }
                    }
                    // Stores the region id instead of the numeric offset, using the same packing
                    // as initTimestamptz.
                    result[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(zoneName));
                    result[11] = (sbyte) (result[11] | REGIONIDBIT);
                    result[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(zoneName));
                }
            }
            // Subtracts the offset from the local fields, so the stored fields are the local time
            // minus the offset. For example, 10:00 at +5h30m becomes 04:30.
            instance.add(10, -(offset/HOUR_MILLISECOND));
            instance.add(12, -(offset%HOUR_MILLISECOND)/MINUTE_MILLISECOND);
            // Year is split into a biased century and a biased year-in-century. Values above 127
            // wrap negative in sbyte, but decoders mask with 255 and recover them: 99+100 = 199 is
            // stored as -57.
            result[0] = (sbyte) (instance.get(1)/100 + 100);
            result[1] = (sbyte) (instance.get(1)%100 + 100);
            // Calendar months run 0-11, so 1 is added to store 1-12.
            result[2] = (sbyte) (instance.get(2) + 1);
            result[3] = (sbyte) instance.get(5);
            // Hour, minute and second are stored plus 1, so a zero field is stored as 1.
            result[4] = (sbyte) (instance.get(11) + 1);
            result[5] = (sbyte) (instance.get(12) + 1);
            result[6] = (sbyte) (instance.get(13) + 1);
            // A Date has no sub-second part in this encoding, so the nanosecond bytes are zero.
            result[7] = 0;
            result[8] = 0;
            result[9] = 0;
            result[10] = 0;
            return result;
        }

        /// <summary>
        /// Same steps as the session-zone Date overload, except the fields are read from a
        /// default-zone Calendar. Only cal's time zone decides daylight status and the offset. cal
        /// must not be null.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(Connection conn, Date date, Calendar cal)
        {
            if (date == null)
            {
                return null;
            }
            var size = SIZE_TIMESTAMPTZ;
            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            var result = new sbyte[size];
            // The fields come from the default zone even though the offset comes from cal's zone.
            var instance = Calendar.getInstance();
            instance.setTime(date);
            int inDaylight;
            // Daylight status is tested against cal's zone, not the default zone used for the
            // fields.
            if (cal.getTimeZone().inDaylightTime(date))
            {
                inDaylight = 1;
            }
            else
            {
                inDaylight = 0;
            }
            instance.set(11, 0);
            instance.set(12, 0);
            instance.set(13, 0);
            int offset;
            if (cal.getTimeZone().getID() == "Custom")
            {
                offset = cal.getTimeZone().getRawOffset();
                result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
            }
            else
            {
                var zoneName = StringImpl.createString(cal.getTimeZone().getID());
                var id = ZONEIDMAP.getID(zoneName);
                SQLException sQLException;
                if (id == ZONEIDMAP.INV_ZONEID && !cal.getTimeZone().useDaylightTime())
                {
                    offset = cal.getTimeZone().getRawOffset();
                    result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                    result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
                }
                else
                {
                    if (id == ZONEIDMAP.INV_ZONEID)
                    {
                        sQLException = new SQLException("Timezone not supported");
                        throw sQLException;
                    }
                    if (TIMEZONETAB.checkID(id))
                    {
                        TIMEZONETAB.updateTable(conn, id);
                    }
                    var offsetDST = new OffsetDST();
                    var localOffset = TIMEZONETAB.getLocalOffset(instance, id, offsetDST);
                    offset = offsetDST.getOFFSET();
                    if (inDaylight != 0 && localOffset == 1)
                    {
                        if (offsetDST.getDSTFLAG() == 0)
                        {
                            offset = offset + HOUR_MILLISECOND;
                        }
                        else
                        {
                            sQLException = new SQLException();
                            throw sQLException;
                        }
                    }
                    result[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(zoneName));
                    result[11] = (sbyte) (result[11] | REGIONIDBIT);
                    result[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(zoneName));
                }
            }
            // Same shift as in the other encoders: the offset from cal's zone is subtracted from
            // the default-zone fields.
            instance.add(10, -(offset/HOUR_MILLISECOND));
            instance.add(12, -(offset%HOUR_MILLISECOND)/MINUTE_MILLISECOND);
            result[0] = (sbyte) (instance.get(1)/100 + 100);
            result[1] = (sbyte) (instance.get(1)%100 + 100);
            result[2] = (sbyte) (instance.get(2) + 1);
            result[3] = (sbyte) instance.get(5);
            result[4] = (sbyte) (instance.get(11) + 1);
            result[5] = (sbyte) (instance.get(12) + 1);
            result[6] = (sbyte) (instance.get(13) + 1);
            result[7] = 0;
            result[8] = 0;
            result[9] = 0;
            result[10] = 0;
            return result;
        }

        /// <summary>
        /// Encodes only the time of day, with the zone taken from the session time zone. Null input
        /// gives null, and conn must be an OracleConnection.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(Connection conn, Time time)
        {
            if (time == null)
            {
                return null;
            }
            var size = SIZE_TIMESTAMPTZ;
            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            var result = new sbyte[size];

            var sessionTimeZone = ((OracleConnection) conn).getSessionTimeZone();
            Calendar instance;
            if (sessionTimeZone == null)
            {
                instance = Calendar.getInstance();
            }
            else
            {
                instance = Calendar.getInstance(TimeZone.getTimeZone(sessionTimeZone));
            }
            instance.setTime(time);
            int inDaylight;
            if (instance.getTimeZone().inDaylightTime(time))
            {
                inDaylight = 1;
            }
            else
            {
                inDaylight = 0;
            }
            // Pins the date to year (119-100)*100 + 100%100 = 1900, month index 0 (January) and
            // day 1, so only the time of day varies between encoded Times.
            instance.set(1, (CENTURY_DEFAULT - 100)*100 + DECADE_DEFAULT%100);
            instance.set(2, MONTH_DEFAULT - 1);
            instance.set(5, DAY_DEFAULT);
            int offset;
            if (instance.getTimeZone().getID() == "Custom")
            {
                offset = instance.getTimeZone().getRawOffset();
                result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
            }
            else
            {
                var zoneName = StringImpl.createString(instance.getTimeZone().getID());
                var id = ZONEIDMAP.getID(zoneName);
                if (id == ZONEIDMAP.INV_ZONEID && !instance.getTimeZone().useDaylightTime())
                {
                    offset = instance.getTimeZone().getRawOffset();
                    result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                    result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
                }
                else
                {
                    if (id == ZONEIDMAP.INV_ZONEID)
                    {
                        var sQLException = new SQLException("Timezone not supported");
                        throw sQLException;
                    }
                    if (TIMEZONETAB.checkID(id))
                    {
                        TIMEZONETAB.updateTable(conn, id);
                    }
                    var offsetDST = new OffsetDST();
                    var localOffset = TIMEZONETAB.getLocalOffset(instance, id, offsetDST);
                    offset = offsetDST.getOFFSET();
                    // As in the other encoders, the daylight hour is added for a region zone when
                    // the instant is in daylight time.
                    if (inDaylight != 0 && localOffset == 1)
                    {
                        if (offsetDST.getDSTFLAG() == 0)
                        {
                            offset = offset + HOUR_MILLISECOND;
                        }
                        else
                        {
                            var sQLException1 = new SQLException();
                            throw sQLException1;
                        }
                    }
                    result[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(zoneName));
                    result[11] = (sbyte) (result[11] | REGIONIDBIT);
                    result[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(zoneName));
                }
            }
            // The offset shift can move the pinned date across midnight. For example, 02:00 at +5h
            // becomes 21:00 on 31 December 1899, and that date is what gets stored.
            instance.add(10, -(offset/HOUR_MILLISECOND));
            instance.add(12, -(offset%HOUR_MILLISECOND)/MINUTE_MILLISECOND);
            result[0] = (sbyte) (instance.get(1)/100 + 100);
            result[1] = (sbyte) (instance.get(1)%100 + 100);
            result[2] = (sbyte) (instance.get(2) + 1);
            result[3] = (sbyte) instance.get(5);
            result[4] = (sbyte) (instance.get(11) + 1);
            result[5] = (sbyte) (instance.get(12) + 1);
            result[6] = (sbyte) (instance.get(13) + 1);
            result[7] = 0;
            result[8] = 0;
            result[9] = 0;
            result[10] = 0;
            return result;
        }

        /// <summary>
        /// Time overload using cal's zone for the daylight check and offset, and the default zone
        /// for the fields. The date part is pinned to 1 January 1900 as in the session-zone Time
        /// overload.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(Connection conn, Time time, Calendar cal)
        {
            Calendar instance;
            if (time == null)
            {
                return null;
            }
            // The Calendar is created before the size check and always in the default zone. cal
            // supplies only the time zone.
            instance = Calendar.getInstance();
            var size = SIZE_TIMESTAMPTZ;
            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            var result = new sbyte[size];
            instance.setTime(time);
            int inDaylight;
            if (cal.getTimeZone().inDaylightTime(time))
            {
                inDaylight = 1;
            }
            else
            {
                inDaylight = 0;
            }
            // Same 1900-01-01 pinning as the session-zone Time overload, applied to the
            // default-zone Calendar.
            instance.set(1, (CENTURY_DEFAULT - 100)*100 + DECADE_DEFAULT%100);
            instance.set(2, MONTH_DEFAULT - 1);
            instance.set(5, DAY_DEFAULT);
            int offset;
            if (cal.getTimeZone().getID() == "Custom")
            {
                offset = cal.getTimeZone().getRawOffset();
                result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
            }
            else
            {
                var zoneName = StringImpl.createString(cal.getTimeZone().getID());
                var id = ZONEIDMAP.getID(zoneName);
                if (id == ZONEIDMAP.INV_ZONEID && !cal.getTimeZone().useDaylightTime())
                {
                    offset = cal.getTimeZone().getRawOffset();
                    result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                    result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
                }
                else
                {
                    if (id == ZONEIDMAP.INV_ZONEID)
                    {
                        var sQLException = new SQLException("Timezone not supported");
                        throw sQLException;
                    }
                    if (TIMEZONETAB.checkID(id))
                    {
                        TIMEZONETAB.updateTable(conn, id);
                    }
                    var offsetDST = new OffsetDST();
                    var localOffset = TIMEZONETAB.getLocalOffset(instance, id, offsetDST);
                    offset = offsetDST.getOFFSET();
                    if (inDaylight != 0 && localOffset == 1)
                    {
                        if (offsetDST.getDSTFLAG() == 0)
                        {
                            offset = offset + HOUR_MILLISECOND;
                        }
                        else
                        {
                            var sQLException1 = new SQLException();
                            throw sQLException1;
                        }
                    }
                    result[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(zoneName));
                    result[11] = (sbyte) (result[11] | REGIONIDBIT);
                    result[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(zoneName));
                }
            }
            // Uses field 11 (HOUR_OF_DAY) where the other encoders use 10 (HOUR). Calendar.add
            // shifts both by whole hours, so the result is the same.
            instance.add(11, -(offset/HOUR_MILLISECOND));
            instance.add(12, -(offset%HOUR_MILLISECOND)/MINUTE_MILLISECOND);
            result[0] = (sbyte) (instance.get(1)/100 + 100);
            result[1] = (sbyte) (instance.get(1)%100 + 100);
            result[2] = (sbyte) (instance.get(2) + 1);
            result[3] = (sbyte) instance.get(5);
            result[4] = (sbyte) (instance.get(11) + 1);
            result[5] = (sbyte) (instance.get(12) + 1);
            result[6] = (sbyte) (instance.get(13) + 1);
            result[7] = 0;
            result[8] = 0;
            result[9] = 0;
            result[10] = 0;
            return result;
        }

        /// <summary>
        /// Keeps the full time of day and writes nanoseconds. Null input gives null, and conn must
        /// be an OracleConnection for the session time zone.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(Connection conn, Timestamp timestamp)
        {
            if (timestamp == null)
            {
                return null;
            }
            var size = SIZE_TIMESTAMPTZ;
            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            var result = new sbyte[size];

            var sessionTimeZone = ((OracleConnection) conn).getSessionTimeZone();
            Calendar instance;
            if (sessionTimeZone == null)
            {
                instance = Calendar.getInstance();
            }
            else
            {
                instance = Calendar.getInstance(TimeZone.getTimeZone(sessionTimeZone));
            }
            instance.setTime(timestamp);
            int inDaylight;
            if (instance.getTimeZone().inDaylightTime(timestamp))
            {
                inDaylight = 1;
            }
            else
            {
                inDaylight = 0;
            }
            // Unlike the Date and Time overloads, no field is truncated or pinned before the
            // offset is applied.
            int offset;
            if (instance.getTimeZone().getID() == "Custom")
            {
                offset = instance.getTimeZone().getRawOffset();
                result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
            }
            else
            {
                var zoneName = StringImpl.createString(instance.getTimeZone().getID());
                var id = ZONEIDMAP.getID(zoneName);
                SQLException sQLException;
                if (id == ZONEIDMAP.INV_ZONEID && !instance.getTimeZone().useDaylightTime())
                {
                    offset = instance.getTimeZone().getRawOffset();
                    result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                    result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
                }
                else
                {
                    if (id == ZONEIDMAP.INV_ZONEID)
                    {
                        sQLException = new SQLException("Timezone not supported");
                        throw sQLException;
                    }
                    if (TIMEZONETAB.checkID(id))
                    {
                        TIMEZONETAB.updateTable(conn, id);
                    }
                    var offsetDST = new OffsetDST();
                    var localOffset = TIMEZONETAB.getLocalOffset(instance, id, offsetDST);
                    offset = offsetDST.getOFFSET();
                    if (inDaylight != 0 && localOffset == 1)
                    {
                        if (offsetDST.getDSTFLAG() == 0)
                        {
                            offset = offset + HOUR_MILLISECOND;
                        }
                        else
                        {
                            sQLException = new SQLException();
                            throw sQLException;
                        }
                    }
                    result[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(zoneName));
                    result[11] = (sbyte) (result[11] | REGIONIDBIT);
                    result[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(zoneName));
                }
            }
            instance.add(10, -(offset/HOUR_MILLISECOND));
            instance.add(12, -(offset%HOUR_MILLISECOND)/MINUTE_MILLISECOND);
            result[0] = (sbyte) (instance.get(1)/100 + 100);
            result[1] = (sbyte) (instance.get(1)%100 + 100);
            result[2] = (sbyte) (instance.get(2) + 1);
            result[3] = (sbyte) instance.get(5);
            result[4] = (sbyte) (instance.get(11) + 1);
            result[5] = (sbyte) (instance.get(12) + 1);
            result[6] = (sbyte) (instance.get(13) + 1);
            // Nanoseconds are written big-endian over four bytes. For example, 123456789
            // (0x075BCD15) becomes 7, 91, 205, 21, and decoders reassemble them in the same order.
            result[7] = (sbyte) (timestamp.getNanos() >> 24);
            result[8] = (sbyte) (timestamp.getNanos() >> 16 & 255);
            result[9] = (sbyte) (timestamp.getNanos() >> 8 & 255);
            result[10] = (sbyte) (timestamp.getNanos() & 255);
            return result;
        }

        /// <summary>
        /// Timestamp overload taking the offset from cal's zone while reading the fields in the
        /// default zone. cal must not be null.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(Connection conn, Timestamp timestamp, Calendar cal)
        {
            if (timestamp == null)
            {
                return null;
            }
            var size = SIZE_TIMESTAMPTZ;
            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            var result = new sbyte[size];
            // Default-zone Calendar, so the encoded fields depend on the JVM zone, not on cal.
            var instance = Calendar.getInstance();
            instance.setTime(timestamp);
            int inDaylight;
            if (cal.getTimeZone().inDaylightTime(timestamp))
            {
                inDaylight = 1;
            }
            else
            {
                inDaylight = 0;
            }
            int offset;
            if (cal.getTimeZone().getID() == "Custom")
            {
                offset = cal.getTimeZone().getRawOffset();
                result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
            }
            else
            {
                var zoneName = StringImpl.createString(cal.getTimeZone().getID());
                var id = ZONEIDMAP.getID(zoneName);
                if (id == ZONEIDMAP.INV_ZONEID && !cal.getTimeZone().useDaylightTime())
                {
                    offset = cal.getTimeZone().getRawOffset();
                    result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                    result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
                }
                else
                {
                    if (id == ZONEIDMAP.INV_ZONEID)
                    {
                        var sQLException = new SQLException("Timezone not supported");
                        throw sQLException;
                    }
                    if (TIMEZONETAB.checkID(id))
                    {
                        TIMEZONETAB.updateTable(conn, id);
                    }
                    var offsetDST = new OffsetDST();
                    var localOffset = TIMEZONETAB.getLocalOffset(instance, id, offsetDST);
                    offset = offsetDST.getOFFSET();
                    if (inDaylight != 0 && localOffset == 1)
                    {
                        if (offsetDST.getDSTFLAG() == 0)
                        {
                            offset = offset + HOUR_MILLISECOND;
                        }
                        else
                        {
                            var sQLException1 = new SQLException();
                            throw sQLException1;
                        }
                    }
                    result[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(zoneName));
                    result[11] = (sbyte) (result[11] | REGIONIDBIT);
                    result[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(zoneName));
                }
            }
            instance.add(10, -(offset/HOUR_MILLISECOND));
            instance.add(12, -(offset%HOUR_MILLISECOND)/MINUTE_MILLISECOND);
            result[0] = (sbyte) (instance.get(1)/100 + 100);
            result[1] = (sbyte) (instance.get(1)%100 + 100);
            result[2] = (sbyte) (instance.get(2) + 1);
            result[3] = (sbyte) instance.get(5);
            result[4] = (sbyte) (instance.get(11) + 1);
            result[5] = (sbyte) (instance.get(12) + 1);
            result[6] = (sbyte) (instance.get(13) + 1);
            result[7] = (sbyte) (timestamp.getNanos() >> 24);
            result[8] = (sbyte) (timestamp.getNanos() >> 16 & 255);
            result[9] = (sbyte) (timestamp.getNanos() >> 8 & 255);
            result[10] = (sbyte) (timestamp.getNanos() & 255);
            return result;
        }

        /// <summary>
        /// Encodes an Oracle DATE by converting it to a java.sql.Date first, entirely in the JVM
        /// default zone. The time of day is kept and the nanosecond bytes are zero.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes(Connection conn, DATE date)
        {
            if (date == null)
            {
                return null;
            }
            var size = SIZE_TIMESTAMPTZ;
            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            var result = new sbyte[size];
            var instance = Calendar.getInstance();
            // DATE.toDate(date.toBytes()) is evaluated twice, once for the fields and once for the
            // daylight test.
            instance.setTime(DATE.toDate(date.toBytes()));
            int inDaylight;
            if (instance.getTimeZone().inDaylightTime(DATE.toDate(date.toBytes())))
            {
                inDaylight = 1;
            }
            else
            {
                inDaylight = 0;
            }
            int offset;
            if (instance.getTimeZone().getID() == "Custom")
            {
                offset = instance.getTimeZone().getRawOffset();
                result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
            }
            else
            {
                var zoneName = StringImpl.createString(instance.getTimeZone().getID());
                var id = ZONEIDMAP.getID(zoneName);
                if (id == ZONEIDMAP.INV_ZONEID && !instance.getTimeZone().useDaylightTime())
                {
                    offset = instance.getTimeZone().getRawOffset();
                    result[11] = (sbyte) (offset/HOUR_MILLISECOND + OFFSET_HOUR);
                    result[12] = (sbyte) (offset%HOUR_MILLISECOND/MINUTE_MILLISECOND + OFFSET_MINUTE);
                }
                else
                {
                    if (id == ZONEIDMAP.INV_ZONEID)
                    {
                        var sQLException = new SQLException("Timezone not supported");
                        throw sQLException;
                    }
                    if (TIMEZONETAB.checkID(id))
                    {
                        TIMEZONETAB.updateTable(conn, id);
                    }
                    var offsetDST = new OffsetDST();
                    var localOffset = TIMEZONETAB.getLocalOffset(instance, id, offsetDST);
                    offset = offsetDST.getOFFSET();
                    if (inDaylight != 0 && localOffset == 1)
                    {
                        if (offsetDST.getDSTFLAG() == 0)
                        {
                            offset = offset + HOUR_MILLISECOND;
                        }
                        else
                        {
                            var sQLException1 = new SQLException();
                            throw sQLException1;
                        }
                    }
                    result[11] = (sbyte) setHighOrderbits(ZONEIDMAP.getID(zoneName));
                    result[11] = (sbyte) (result[11] | REGIONIDBIT);
                    result[12] = (sbyte) setLowOrderbits(ZONEIDMAP.getID(zoneName));
                }
            }
            instance.add(10, -(offset/HOUR_MILLISECOND));
            instance.add(12, -(offset%HOUR_MILLISECOND)/MINUTE_MILLISECOND);
            result[0] = (sbyte) (instance.get(1)/100 + 100);
            result[1] = (sbyte) (instance.get(1)%100 + 100);
            result[2] = (sbyte) (instance.get(2) + 1);
            result[3] = (sbyte) instance.get(5);
            result[4] = (sbyte) (instance.get(11) + 1);
            result[5] = (sbyte) (instance.get(12) + 1);
            result[6] = (sbyte) (instance.get(13) + 1);
            result[7] = 0;
            result[8] = 0;
            result[9] = 0;
            result[10] = 0;
            return result;
        }

        /// <summary>
        /// Decodes the bytes to a point in time and wraps it as a DATE. The steps match toDate,
        /// toTime and toTimestamp, and only the result type differs.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static DATE toDATE(Connection conn, sbyte[] converted)
        {
            var size = SIZE_TIMESTAMPTZ;
            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            var values = new int[size];
            for (var i = 0; i < SIZE_TIMESTAMPTZ; i++)
            {
                // Masking with 255 turns each sbyte into 0-255 so the biased values decode
                // correctly. A stored -57 becomes 199, which is 99 after subtracting 100.
                values[i] = converted[i] & 255;
            }
            var instance = Calendar.getInstance();
            // The fields are set in the default-zone Calendar, so the resulting instant depends on
            // the JVM zone.
            var javaYear = getJavaYear(values[0], values[1]);
            instance.set(1, javaYear);
            instance.set(2, values[2] - 1);
            instance.set(5, values[3]);
            instance.set(11, values[4] - 1);
            instance.set(12, values[5] - 1);
            instance.set(13, values[6] - 1);
            // Milliseconds are cleared so that leftover time from Calendar.getInstance does not
            // leak in.
            instance.set(14, 0);
            // Offset form: the biased hour and minute are added back. For example, stored 15 and
            // 30 add -5 hours and -30 minutes.
            if ((values[11] & REGIONIDBIT) == 0)
            {
                instance.add(10, values[11] - OFFSET_HOUR);
                instance.add(12, values[12] - OFFSET_MINUTE);
            }
            else
            {
                // Region form: the 13-bit id is rebuilt from both bytes before the table lookup.
                var highOrderbits = getHighOrderbits(values[11]);
                highOrderbits = highOrderbits + getLowOrderbits(values[12]);
                // As in the encoders, updateTable runs with the connection whenever checkID
                // reports true for the id.
                if (TIMEZONETAB.checkID(highOrderbits))
                {
                    TIMEZONETAB.updateTable(conn, highOrderbits);
                }
                // The offset is looked up using the stored fields and then added back in whole
                // hours and leftover minutes.
                var offset = TIMEZONETAB.getOffset(instance, highOrderbits);
                instance.add(10, offset/HOUR_MILLISECOND);
                instance.add(12, offset%HOUR_MILLISECOND/MINUTE_MILLISECOND);
            }
            // The Calendar's millisecond instant becomes the returned value.
            var time = instance.getTime().getTime();
            var date = new Date(time);
            var dATE = new DATE(date);
            return dATE;
        }

        /// <summary>
        /// Same decode as toDATE but returns a java.sql.Date. The time of day is not cleared, so
        /// the Date carries whatever hour the bytes and offset produce.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static Date toDate(Connection conn, sbyte[] converted)
        {
            var size = SIZE_TIMESTAMPTZ;
            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            var values = new int[size];
            for (var i = 0; i < SIZE_TIMESTAMPTZ; i++)
            {
                values[i] = converted[i] & 255;
            }
            var javaYear = getJavaYear(values[0], values[1]);
            var instance = Calendar.getInstance();
            instance.set(1, javaYear);
            instance.set(2, values[2] - 1);
            instance.set(5, values[3]);
            instance.set(11, values[4] - 1);
            instance.set(12, values[5] - 1);
            instance.set(13, values[6] - 1);
            instance.set(14, 0);
            if ((values[11] & REGIONIDBIT) == 0)
            {
                instance.add(10, values[11] - OFFSET_HOUR);
                instance.add(12, values[12] - OFFSET_MINUTE);
            }
            else
            {
                var highOrderbits = getHighOrderbits(values[11]);
                highOrderbits = highOrderbits + getLowOrderbits(values[12]);
                if (TIMEZONETAB.checkID(highOrderbits))
                {
                    TIMEZONETAB.updateTable(conn, highOrderbits);
                }
                var offset = TIMEZONETAB.getOffset(instance, highOrderbits);
                instance.add(10, offset/HOUR_MILLISECOND);
                instance.add(12, offset%HOUR_MILLISECOND/MINUTE_MILLISECOND);
            }
            // Builds the Date directly from the Calendar's millisecond instant.
            var time = instance.getTime().getTime();
            var date = new Date(time);
            return date;
        }

        /// <summary>
        /// Returns null and does not decode the stored bytes.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override object toJdbc()
        {
            return null;
        }

        /// <summary>
        /// Formats as year-month-day hour.minute.second.nanos zone with no zero padding, taken from
        /// a default-zone Calendar after toTimestamp.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static string toString(Connection conn, sbyte[] converted)
        {
            var timestamp = toTimestamp(conn, converted);
            var instance = Calendar.getInstance();
            instance.setTime(timestamp);
            var year = instance.get(1);
            var month = instance.get(2) + 1;
            var day = instance.get(5);
            var hour = instance.get(11);
            var minute = instance.get(12);
            var second = instance.get(13);
            // Nanoseconds are read straight from bytes 7-10 of the raw input rather than from the
            // Timestamp.
            var nanos = 0;
            nanos = (converted[7] & 255) << 24;
            nanos = nanos | (converted[8] & 255) << 16;
            nanos = nanos | (converted[9] & 255) << 8;
            nanos = nanos | converted[10] & 255 & 255;
            string zone;
            // Bytes are used here as signed sbytes. The flag test still works because a set top
            // bit makes the value negative, which ANDs non-zero with -128.
            if ((converted[11] & REGIONIDBIT) == 0)
            {
                // Offset zones print as hours:minutes with each part keeping its own sign. Stored
                // 15 and 30 print as "-5:-30".
                var offsetHour = converted[11] - OFFSET_HOUR;
                var offsetMinute = converted[12] - OFFSET_MINUTE;
                var stringBuffer = new StringBuffer();
                zone = StringImpl.createString(stringBuffer.append(offsetHour).append(":").append(offsetMinute).ToString());
            }
            else
            {
                // Signed bytes give the same id as the unsigned decoders because both helpers mask
                // before shifting.
                var id = getHighOrderbits(converted[11]);
                id = id + getLowOrderbits(converted[12]);
                zone = StringImpl.createString(ZONEIDMAP.getRegion(id));
            }
            var stringBuffer1 = new StringBuffer();
            // Assembles the final string. With a region zone, the zone text is the name
            // ZONEIDMAP.getRegion returns for the id.
            return stringBuffer1.append(year).append("-").append(month).append("-").append(day).append(" ").append(
                hour).append(".").append(minute).append(".").append(second).append(".").append(nanos).append(" ").
                append(zone).ToString();
        }

        /// <summary>
        /// Same decode as toDate but returns a Time. The date part carried in the bytes is kept in
        /// the Time's millisecond value.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static Time toTime(Connection conn, sbyte[] converted)
        {
            var size = SIZE_TIMESTAMPTZ;
            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            var values = new int[size];
            for (var i = 0; i < SIZE_TIMESTAMPTZ; i++)
            {
                values[i] = converted[i] & 255;
            }
            var instance = Calendar.getInstance();
            var javaYear = getJavaYear(values[0], values[1]);
            instance.set(1, javaYear);
            instance.set(2, values[2] - 1);
            instance.set(5, values[3]);
            instance.set(11, values[4] - 1);
            instance.set(12, values[5] - 1);
            instance.set(13, values[6] - 1);
            instance.set(14, 0);
            if ((values[11] & REGIONIDBIT) == 0)
            {
                instance.add(10, values[11] - OFFSET_HOUR);
                instance.add(12, values[12] - OFFSET_MINUTE);
            }
            else
            {
                var highOrderbits = getHighOrderbits(values[11]);
                highOrderbits = highOrderbits + getLowOrderbits(values[12]);
                if (TIMEZONETAB.checkID(highOrderbits))
                {
                    TIMEZONETAB.updateTable(conn, highOrderbits);
                }
                var offset = TIMEZONETAB.getOffset(instance, highOrderbits);
                instance.add(10, offset/HOUR_MILLISECOND);
                instance.add(12, offset%HOUR_MILLISECOND/MINUTE_MILLISECOND);
            }
            // The Time keeps the whole instant, including the date decoded from bytes 0-3.
            var millis = instance.getTime().getTime();
            var time = new Time(millis);
            return time;
        }

        /// <summary>
        /// Decodes the full instant, then restores nanoseconds from bytes 7-10. The decoded value
        /// is also the basis for timestampValue and toString.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static Timestamp toTimestamp(Connection conn, sbyte[] converted)
        {
            var size = SIZE_TIMESTAMPTZ;
            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            var values = new int[size];
            for (var i = 0; i < SIZE_TIMESTAMPTZ; i++)
            {
                values[i] = converted[i] & 255;
            }
            var instance = Calendar.getInstance();
            var javaYear = getJavaYear(values[0], values[1]);
            instance.set(1, javaYear);
            instance.set(2, values[2] - 1);
            instance.set(5, values[3]);
            instance.set(11, values[4] - 1);
            instance.set(12, values[5] - 1);
            instance.set(13, values[6] - 1);
            instance.set(14, 0);
            if ((values[11] & REGIONIDBIT) == 0)
            {
                instance.add(10, values[11] - OFFSET_HOUR);
                instance.add(12, values[12] - OFFSET_MINUTE);
            }
            else
            {
                var highOrderbits = getHighOrderbits(values[11]);
                highOrderbits = highOrderbits + getLowOrderbits(values[12]);
                if (TIMEZONETAB.checkID(highOrderbits))
                {
                    TIMEZONETAB.updateTable(conn, highOrderbits);
                }
                var offset = TIMEZONETAB.getOffset(instance, highOrderbits);
                instance.add(10, offset/HOUR_MILLISECOND);
                instance.add(12, offset%HOUR_MILLISECOND/MINUTE_MILLISECOND);
            }
            var time = instance.getTime().getTime();
            var timestamp = new Timestamp(time);
            // The values array is already masked to 0-255, so the bytes reassemble without sign
            // extension.
            var nanos = values[7] << 24;
            nanos = nanos | values[8] << 16;
            nanos = nanos | values[9] << 8;
            nanos = nanos | values[10] & 255;
            // setNanos replaces the sub-second part of the Timestamp built from whole seconds with
            // the stored nanoseconds.
            timestamp.setNanos(nanos);
            return timestamp;
        }
    }
}
