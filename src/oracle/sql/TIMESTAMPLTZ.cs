/*
 * Converts Java date and time values to and from a 7- or 11-byte timestamp-with-local-time-zone
 * encoding, shifting their wall-clock fields between time zones. Encoders read the value into a
 * source calendar, let TimeZoneAdjust move the fields into a target calendar, and write century,
 * year, month, day, hour, minute and second bytes plus optional nanoseconds. Decoders set those
 * fields on a calendar and shift them the other way. Overloads with the calendar first, and
 * decoders without a calendar, query SELECT DBTIMEZONE FROM DUAL and convert between the database
 * zone and the caller's or session calendar. Overloads with the calendar last convert between the
 * JVM default zone and that calendar. TimeZoneAdjust changes the JVM-wide default TimeZone, so
 * every call to it here runs under TIMESTAMP.zoneLock with the default saved and reset in a
 * finally block, and any calendar passed in is modified.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using oracle.jdbc;
using java.util;

namespace oracle.sql
{
	/// <summary>
	/// The value is the byte array given to the Datum base. Bytes 0-6 are century+100,
	/// year-in-century+100, month 1-12, day, hour+1, minute+1 and second+1. An 11-byte value adds
	/// nanoseconds in bytes 7-10, most significant byte first. For example, year 1234 is stored as
	/// 112 and 134.
	/// </summary>
	public class TIMESTAMPLTZ : oracle.sql.Datum
	{

		/// <summary>
		/// Length of an encoded value that carries the four nanosecond bytes. Decoders that branch
		/// on length treat any other length as the 7-byte form.
		/// </summary>
		static int SIZE_TIMESTAMPLTZ;
		/// <summary>
		/// Length without fractional seconds. Timestamp encoders pick it when the nanosecond part
		/// is 0, and the Date, Time and oracle.sql.DATE encoders always use it.
		/// </summary>
		static int SIZE_TIMESTAMPLTZ_NOFRAC;
		static int SIZE_DATE;

		/// <summary>
		/// Century byte of the default value and of the placeholder date given to Time values: 1900
		/// / 100 + 100 = 119.
		/// </summary>
		static int CENTURY_DEFAULT;

		/// <summary>
		/// Year-in-century part of the Time placeholder: 100 % 100 = 0, so the Time encoders set
		/// year (119 - 100) * 100 + 0 = 1900.
		/// </summary>
		static int DECADE_DEFAULT;

		static int MONTH_DEFAULT;

		static int DAY_DEFAULT;

		/// <summary>
		/// Year-in-century byte of the default value: 170 - 100 = 70, which getJavaYear combines
		/// with CENTURY_DEFAULT into 1970.
		/// </summary>
		static int DECADE_INIT;

		/// <summary>
		/// TimeZoneAdjust uses this and MINUTE_MILLISECOND to split a millisecond offset into whole
		/// hours and the remaining minutes.
		/// </summary>
		static int HOUR_MILLISECOND;

		static int MINUTE_MILLISECOND;

		static int JAVA_YEAR;

		/// <summary>
		/// Calendar numbering, where months count from 0, so 0 is the first month.
		/// </summary>
		static int JAVA_MONTH;

		static int JAVA_DATE;

        [JavaFlags(0x8)]
        static TIMESTAMPLTZ()
        {
            // Forces the ObjectImpl class constructor to run before the constants are assigned. An
            // exception while assigning is wrapped and handed to
            // ExceptionInInitializerError.checkAndThrowException.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::com.ms.vjsharp.lang.ObjectImpl).TypeHandle); try
            {
                TIMESTAMPLTZ.SIZE_TIMESTAMPLTZ = 11;
                TIMESTAMPLTZ.SIZE_TIMESTAMPLTZ_NOFRAC = 7;
                TIMESTAMPLTZ.SIZE_DATE = 7;
                TIMESTAMPLTZ.CENTURY_DEFAULT = 119;
                TIMESTAMPLTZ.DECADE_DEFAULT = 100;
                TIMESTAMPLTZ.MONTH_DEFAULT = 1;
                TIMESTAMPLTZ.DAY_DEFAULT = 1;
                TIMESTAMPLTZ.DECADE_INIT = 170;
                TIMESTAMPLTZ.HOUR_MILLISECOND = 3600000;
                TIMESTAMPLTZ.MINUTE_MILLISECOND = 60000;
                TIMESTAMPLTZ.JAVA_YEAR = 1970;
                TIMESTAMPLTZ.JAVA_MONTH = 0;
                TIMESTAMPLTZ.JAVA_DATE = 1;
            }
            catch (global::System.Exception __exception)
            {
                global::java.lang.ExceptionInInitializerError.checkAndThrowException(global::com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(__exception));
            }
        }

        /// <summary>
        /// Default value from initTimestampltz: 11 bytes that decode to year 1970, month 1, day 1,
        /// 00:00:00 with zero nanoseconds.
        /// </summary>
        public TIMESTAMPLTZ() : base(initTimestampltz())
        {
        }

		/// <summary>
		/// Parses str with Timestamp.valueOf, which expects yyyy-mm-dd hh:mm:ss[.fffffffff] and
		/// throws IllegalArgumentException on other text. The parsed value is encoded through the
		/// calendar-first path, so session-zone wall time is converted into the database zone.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[global::System.Obsolete()]
        public TIMESTAMPLTZ(global::java.sql.Connection conn, string str) : base(toBytes(conn, getSessCalendar(conn), global::java.sql.Timestamp.valueOf(str))) {
        }

        /// <summary>
        /// Unlike the previous constructor, this goes through toBytes(conn, str, cal). The string
        /// is read in the JVM default zone, and the stored fields are those of the same instant in
        /// cal's zone.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		[global::System.Obsolete()]
        public TIMESTAMPLTZ( java.sql.Connection conn, string str,  java.util.Calendar cal) : base(toBytes(conn, str, cal)) {
        }
        
		/// <summary>
		/// Session-zone constructors like this one pass getSessCalendar(conn) as the source
		/// calendar, so the value is read in the session zone and encoded in the database zone. A
		/// null value yields null bytes for the base constructor.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ( java.sql.Connection conn,  java.sql.Date date) : base(toBytes(conn, getSessCalendar(conn), date)){
        }

		/// <summary>
		/// Constructors whose calendar comes last use the older encoders. These read the value in
		/// the JVM default zone, encode the fields as seen in cal's zone, and leave cal modified.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[global::System.Obsolete()]
        public TIMESTAMPLTZ( java.sql.Connection conn,  java.sql.Date date,  java.util.Calendar cal) : base(toBytes(conn, date, cal)) {
        }
        
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ( java.sql.Connection conn,  java.sql.Time time): base(toBytes(conn, getSessCalendar(conn), time)) {
        }

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[global::System.Obsolete()]
        public TIMESTAMPLTZ(  java.sql.Connection conn,  java.sql.Time time,  java.util.Calendar cal) : base(toBytes(conn, time, cal)) {
        }
        
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(  java.sql.Connection conn,  java.sql.Timestamp timestamp) : base(toBytes(conn, getSessCalendar(conn), timestamp)) {
        }
        
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[global::System.Obsolete()]
        public TIMESTAMPLTZ(  java.sql.Connection conn,  java.sql.Timestamp timestamp,  java.util.Calendar cal) : base(toBytes(conn, timestamp, cal)) {
        }
        
		/// <summary>
		/// Calendar-first constructors pass the caller's cal as the source zone and encode in the
		/// database zone. Each one runs a DBTIMEZONE query and changes cal's fields.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[global::System.Obsolete()]
        public TIMESTAMPLTZ(  java.sql.Connection conn,  java.util.Calendar cal,  string str) : base(toBytes(conn, cal, str)){
        }
        
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(  java.sql.Connection conn,  java.util.Calendar cal,  java.sql.Date date) : base(toBytes(conn, cal, date)) {
        }
        
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(  java.sql.Connection conn,  java.util.Calendar cal,  java.sql.Time time) : base(toBytes(conn, cal, time)) {
        }
        
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(  java.sql.Connection conn,  java.util.Calendar cal,  java.sql.Timestamp timestamp) : base(toBytes(conn, cal, timestamp)) {
        }

		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(  java.sql.Connection conn,  java.util.Calendar cal,  oracle.sql.DATE date) : base(toBytes(conn, cal, date)){
        }
        
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public TIMESTAMPLTZ(  java.sql.Connection conn,  oracle.sql.DATE date) : base(toBytes(conn, getSessCalendar(conn), date)) {
        }

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[global::System.Obsolete()]
        public TIMESTAMPLTZ(  java.sql.Connection conn,  oracle.sql.DATE date,  java.util.Calendar cal) : base(toBytes(conn, date, cal)){
        }

        /// <summary>
        /// Wraps already encoded bytes as they are, with no length or range check here.
        /// </summary>
        public TIMESTAMPLTZ(  sbyte[] bytes) : base(bytes)
        {
        }

        /// <summary>
        /// Moves the wall-clock fields of srcCal from its zone to dstCal's zone and writes them
        /// into dstCal. Both calendars are changed, and the JVM default TimeZone is left set to
        /// dstCal's zone, so callers hold TIMESTAMP.zoneLock and restore the default afterwards.
        /// Throws SQLException when either zone has daylight saving rules but no ZONEIDMAP entry.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [JavaFlags(0x8)]
        internal static void TimeZoneAdjust( java.sql.Connection conn,  java.util.Calendar srcCal,  java.util.Calendar dstCal)
        {
			String cleanValue;
			String dbTimeString;
			OffsetDST o;
			int offsetOld;
			int offsetNew;
			int oldYear;
			int oldMonth;
			int oldDate;
			int oldHour;
			int oldMin;
			int oldSec;
			int oldMilli;
			// Zone IDs decide the path. Equal IDs skip the shift and only copy fields. Differing
			// IDs go through the lookup block. Two "Custom" IDs use raw offsets in the block
			// further down.
			String obj1 = (System.String)srcCal.getTimeZone().getID();
			dbTimeString = obj1;
			String obj2 = (System.String)dstCal.getTimeZone().getID();
			cleanValue = obj2;
			if (!cleanValue.Equals((System.Object)(dbTimeString)))
			{
				// unless both time zones are "Custom", move the source calendar from its zone offset to the target zone offset.
				if(!(cleanValue.Equals((System.Object)("Custom"))) || !(dbTimeString.Equals((System.Object)("Custom"))))
				{
					// getZoneOffset reports the source zone's offset in milliseconds through o.
					// Its return value in offsetOld is replaced below before any use.
					o = new OffsetDST();
					offsetOld = getZoneOffset(conn, srcCal, o);
			        offsetNew = o.getOFFSET();
					// Removes the source offset from srcCal's fields, hours and minutes
					// separately. An offset of +5:30 is 19800000 ms, giving 19800000 / 3600000 = 5
					// hours and (19800000 % 3600000) / 60000 = 30 minutes. For -5:30 both parts
					// come out negative, -5 and -30, because integer division and remainder
					// truncate toward zero.
					srcCal.add(11, -(offsetNew / HOUR_MILLISECOND));
            		srcCal.add(12, -(offsetNew % HOUR_MILLISECOND) / MINUTE_MILLISECOND);

					if (cleanValue.Equals((System.Object)("Custom")))
					{
						// A "Custom" target zone uses its fixed raw offset, which does not include
						// daylight saving time.
						offsetOld = dstCal.getTimeZone().getRawOffset();
					}
					else
					{
						// Maps the target zone ID to its number. An unmapped zone is accepted with
						// its raw offset only when it has no daylight saving rules; otherwise it
						// is rejected.
						int id1 = ZONEIDMAP.getID(cleanValue);
						// if not in map. Seems to be obsolete case.
						// But all the DB time zones might not be there (JDK1.1 versions).
						// We might have to take an alternate approach.
						if(id1 == ZONEIDMAP.INV_ZONEID && !(dstCal.getTimeZone().useDaylightTime())){
							offsetOld = dstCal.getTimeZone().getRawOffset();
						}else{
							if(id1 == ZONEIDMAP.INV_ZONEID){
								java.sql.SQLException s1 = new java.sql.SQLException("Timezone not supported");
								throw s1;
							}
							else{
								// When TIMEZONETAB.checkID returns true for this id, updateTable
								// is called with the connection before the offset is read.
								if (TIMEZONETAB.checkID(id1)) {
									TIMEZONETAB.updateTable(conn, id1);
								}
								// The target offset is computed against srcCal, whose fields
								// already have the source offset removed.
								offsetOld = TIMEZONETAB.getOffset(srcCal, id1);
							}
						}
					}

					// increment by the offset of the target time zone
					srcCal.add(11, offsetOld / HOUR_MILLISECOND);
            		srcCal.add(12, (offsetOld % HOUR_MILLISECOND) / MINUTE_MILLISECOND);
				}
			}

			// When both zones are "Custom", the shift is the raw-offset difference, which always
			// equals target offset minus source offset. Example: source +2h (7200000) and target
			// -3h (-10800000) give 18000000. That value is negated because the source offset is
			// larger, so srcCal moves -18000000 / 3600000 = -5 hours.
			if(cleanValue.Equals((System.Object)("Custom")) && dbTimeString.Equals((System.Object)("Custom"))){
				int dbOffset = srcCal.getTimeZone().getRawOffset();
	           	int sessOffset = dstCal.getTimeZone().getRawOffset();      
				int absOffsetHrs = 0;
				// check if the two timezones are not same
	            if (dbOffset != sessOffset) {
					absOffsetHrs = (dbOffset - sessOffset);
					absOffsetHrs = (absOffsetHrs <= 0 ? (-absOffsetHrs) : absOffsetHrs);
	            }
				// if the source timezone is greater than the target timezone
	            if (dbOffset > sessOffset) {
					absOffsetHrs = -absOffsetHrs;
	            }
	            // increment the source calendar by the difference between the two time zones
				srcCal.add(11, absOffsetHrs / HOUR_MILLISECOND);
				srcCal.add(12, (absOffsetHrs % HOUR_MILLISECOND) / MINUTE_MILLISECOND);				
			}

			// transfer the date of the source time zone to the target time zone.
			oldYear = srcCal.get(1);
			oldMonth = srcCal.get(2);
			oldDate = srcCal.get(5);
			oldHour = srcCal.get(11);
			oldMin = srcCal.get(12);
			oldSec = srcCal.get(13);
			oldMilli = srcCal.get(14);

			// The default zone is switched before the fields are copied and is not restored here,
			// which is why each caller saves the default and resets it in finally.
			java.util.TimeZone.setDefault(dstCal.getTimeZone());
			dstCal.set(1, oldYear);
			dstCal.set(2, oldMonth);			
			dstCal.set(5, oldDate);
			dstCal.set(11, oldHour);
			dstCal.set(12, oldMin);
			dstCal.set(13, oldSec);
			dstCal.set(14, oldMilli);
        }
		/// <summary>
		/// Turns the DBTIMEZONE string into a GMT-based zone ID: "-07:00" becomes "GMT-07:00" and
		/// "05:00" becomes "GMT+05:00". An ID that TimeZone.getTimeZone does not recognize falls
		/// back to GMT. The returned calendar starts at the current time.
		/// </summary>
		private static Calendar getDbTzCalendar(String dbTimeZone)
		{
			int c1 = dbTimeZone[0];
			String dbTzID;
			if(c1 == '+' || c1 == '-'){
				java.lang.StringBuffer obj = new java.lang.StringBuffer("GMT");
                String temp2 = obj.append(dbTimeZone).ToString();
			    dbTzID = temp2;
			}else{
				java.lang.StringBuffer obj = new java.lang.StringBuffer("GMT+");
                String temp2 = obj.append(dbTimeZone).ToString();
			    dbTzID = temp2;
			}
			java.util.TimeZone dbTimeZoneObj = java.util.TimeZone.getTimeZone(dbTzID);
			java.util.GregorianCalendar dbTzCalendar = new java.util.GregorianCalendar(dbTimeZoneObj);
			return dbTzCalendar;
		}
        /// <summary>
        /// Inverse of the two year bytes: century byte 112 and year byte 134 give (112 - 100) * 100
        /// + (134 - 100) = 1234.
        /// </summary>
        private static int getJavaYear(int century, int year)
		{
            return (century - 100)*100 + (year - 100);
		}
		/// <summary>
		/// Builds a calendar for the connection's session zone; conn must be an OracleConnection
		/// for the cast to succeed. With no session zone, the JVM default zone is used. Otherwise
		/// the TimeZone from getDefault is given the session ID with setID, which changes only its
		/// ID, and getZoneOffset and TimeZoneAdjust then look up offsets by that ID.
		/// </summary>
		private static Calendar getSessCalendar(java.sql.Connection conn)
		{
			String userTimeZoneStr = ((oracle.jdbc.OracleConnection)(java.sql.Connection)conn).getSessionTimeZone();
			java.util.Calendar userCalendar;
			if (userTimeZoneStr == null)
			{
				userCalendar = java.util.Calendar.getInstance();
			}
			else
			{
				java.util.TimeZone userTimeZone = java.util.TimeZone.getDefault();
				userTimeZone.setID(userTimeZoneStr);
				userCalendar = java.util.Calendar.getInstance(userTimeZone);
			}
		return userCalendar;
		}

        /// <summary>
        /// Puts the zone's offset in milliseconds into offset, where callers read it. A "Custom"
        /// ID, or an unmapped zone without daylight saving, uses the raw offset. An unmapped zone
        /// with daylight saving throws SQLException. A mapped zone gets its value from
        /// TIMEZONETAB.getLocalOffset with cal and the id.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		private static sbyte getZoneOffset(java.sql.Connection conn, java.util.Calendar cal, oracle.sql.OffsetDST offset)
		{
			int temp = 0;
			if((object)cal.getTimeZone().getID() == (object)"Custom"){
				offset.setOFFSET(cal.getTimeZone().getRawOffset());
			}else{
				String java_time_zone;
				int id;
				String obj1 = (System.String)cal.getTimeZone().getID();
				java_time_zone = obj1;
				id = ZONEIDMAP.getID(java_time_zone);
				if(id == ZONEIDMAP.INV_ZONEID && !(cal.getTimeZone().useDaylightTime())){
					offset.setOFFSET(cal.getTimeZone().getRawOffset());
				}else{
					if(id == ZONEIDMAP.INV_ZONEID){
						java.sql.SQLException s = new java.sql.SQLException("Timezone not supported");
						throw s;
					}
					else{
						if (TIMEZONETAB.checkID(id)) {
							TIMEZONETAB.updateTable(conn, id);
						}
						temp = TIMEZONETAB.getLocalOffset(cal, id, offset);
					}
				}
			}

			return (System.SByte)temp;
		}

		/// <summary>
		/// Bytes 7-10 stay 0 from array creation, so the default has zero nanoseconds. The hour,
		/// minute and second bytes of 1 decode to 0 after the minus-one step in the decoders.
		/// </summary>
		private static sbyte[] initTimestampltz()
		{
			int i = SIZE_TIMESTAMPLTZ;
			if(i <= (-1))
            {
              throw new java.lang.NegativeArraySizeException();
            }

			sbyte[] tszvl = ( sbyte[])new sbyte[i];
			tszvl[ 0 ] = (sbyte) CENTURY_DEFAULT;
			tszvl[ 1 ] = (sbyte) DECADE_INIT;
			tszvl[ 2 ] = (sbyte) MONTH_DEFAULT;
			tszvl[ 3 ] = (sbyte) DAY_DEFAULT;
			tszvl[ 4 ] = (sbyte) 1;
			tszvl[ 5 ] = (sbyte) 1;
			tszvl[ 6 ] = (sbyte) 1;

            return tszvl;
		}

        /// <summary>
        /// Compares class names ordinally, so only these four exact names return true.
        /// </summary>
        public override bool isConvertibleTo(java.lang.Class @class)
		{
            if((String.CompareOrdinal((System.String)@class.getName(), (System.String)"java.sql.Date") == 0) ||
			   (String.CompareOrdinal((System.String)@class.getName(), (System.String)"java.sql.Time") == 0) ||
			   (String.CompareOrdinal((System.String)@class.getName(), (System.String)"java.sql.Timestamp") == 0) ||
			   (String.CompareOrdinal((System.String)@class.getName(), (System.String)"java.lang.String") == 0))
				return true;

			return false;

        }

		/// <summary>
		/// Returns a Timestamp array of length i whose elements are all null. A negative length
		/// throws NegativeArraySizeException.
		/// </summary>
		public override object makeJdbcArray(int i)
		{

            int size = i;
            if(i <= (-1))
            {
              throw new java.lang.NegativeArraySizeException();
            }

			java.sql.Timestamp[] array1 = new java.sql.Timestamp [size];
			return  array1;
        }

        /// <summary>
        /// Decodes this value's bytes with cal as the zone the stored fields are read in. The
        /// fields are shifted into the JVM default zone before the instant is taken, and cal is
        /// modified.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Timestamp timestampValue( java.sql.Connection conn,  java.util.Calendar cal)
		{
			 return toTimestamp(conn, this.getBytes(), cal);
		}

        public virtual sbyte[] toBytes()
		{
			 return (sbyte[])this.getBytes();
		}

        /// <summary>
        /// Parses with Timestamp.valueOf and uses the older Timestamp encoder. The string is read
        /// in the JVM default zone and encoded in cal's zone.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes( java.sql.Connection conn,  String str,  java.util.Calendar cal)
		{
			return toBytes(conn, java.sql.Timestamp.valueOf(str), cal);
        }

		/// <summary>
		/// Encodes a Date as 7 bytes. The value goes into a calendar of the JVM default zone with
		/// the time of day cleared, TimeZoneAdjust shifts it into cal, and the bytes are read from
		/// cal. With month stored 1-based and hour, minute and second stored plus one, year 1234,
		/// month index 4, day 6, 00:00:00 gives 112, 134, 5, 6, 1, 1, 1.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[global::System.Obsolete()]
        public static sbyte[] toBytes( java.sql.Connection conn, java.sql.Date date, java.util.Calendar cal)
		{
            if( date == null)
            {
                return (null);
            }

			int dateSize = SIZE_TIMESTAMPLTZ_NOFRAC;
			if(dateSize <= (-1))
            {
              throw new java.lang.NegativeArraySizeException();
            }

            sbyte[] array = ( sbyte[])new sbyte[dateSize];
			// zoneLock serializes changes to the JVM-wide default TimeZone made here and by any
			// other code that takes the same lock.
			lock (TIMESTAMP.zoneLock)
			{
            // Created before TimeZoneAdjust changes the default, so its zone is the original
            // default, which the finally block restores.
            Calendar localDate = java.util.Calendar.getInstance();
			try
			{

			// To set date.
			localDate.setTime((java.util.Date)date);

			// Resetting hours, mins, secs for date.
			localDate.set(11, 0);
			localDate.set(12, 0);
			localDate.set(13, 0);

			TimeZoneAdjust(conn, localDate, cal);

			array[0] = (System.SByte)(cal.get(1) / 100 + 100);
            array[1] = (System.SByte)(cal.get(1) % 100 + 100);
            array[2] = (System.SByte)(cal.get(2) + 1);
            array[3] = (System.SByte)cal.get(5);
            array[4] = (System.SByte)(cal.get(11) + 1);
            array[5] = (System.SByte)(cal.get(12) + 1);
            array[6] = (System.SByte)(cal.get(13) + 1);

			}
			finally
			{
			java.util.TimeZone.setDefault(localDate.getTimeZone());
			}
			}

            return (array);
        }

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[global::System.Obsolete()]
        public static sbyte[] toBytes( java.sql.Connection conn,  java.sql.Time time,  java.util.Calendar cal)
		{
            if( time == null)
            {
                return (null);
            }

			int timeSize = SIZE_TIMESTAMPLTZ_NOFRAC;
			if(timeSize <= (-1))
            {
              throw new java.lang.NegativeArraySizeException();
            }

            sbyte[] array = ( sbyte[])new sbyte[timeSize];
			lock (TIMESTAMP.zoneLock)
			{
            Calendar localDate = java.util.Calendar.getInstance();
			try
			{

			// To set time.
			localDate.setTime((java.util.Date)time);
			// Resetting year, month and date to their minimum.
			localDate.set(1, (CENTURY_DEFAULT-100) * 100 + DECADE_DEFAULT%100);
			// Together with the year just set, this gives 1900, month index 0, day 1. A shift by
			// TimeZoneAdjust across midnight moves the stored day to the previous or next one.
			localDate.set(2, MONTH_DEFAULT - 1);
			localDate.set(5, DAY_DEFAULT);

			TimeZoneAdjust(conn, localDate, cal);

			array[0] = (System.SByte)(cal.get(1) / 100 + 100);
            array[1] = (System.SByte)(cal.get(1) % 100 + 100);
            array[2] = (System.SByte)(cal.get(2) + 1);
            array[3] = (System.SByte)cal.get(5);
            array[4] = (System.SByte)(cal.get(11) + 1);
            array[5] = (System.SByte)(cal.get(12) + 1);
            array[6] = (System.SByte)(cal.get(13) + 1);

			}
			finally
			{
			java.util.TimeZone.setDefault(localDate.getTimeZone());
			}
			}

            return (array);
        }

        /// <summary>
        /// Encodes a Timestamp as 7 bytes when its nanoseconds are 0 and as 11 otherwise. The first
        /// seven bytes follow the Date overload without clearing the time, and the nanoseconds are
        /// copied after the shift, unchanged by it.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		[global::System.Obsolete()]
		public static sbyte[] toBytes( java.sql.Connection conn,  java.sql.Timestamp timestamp,  java.util.Calendar cal)
		{
            if( timestamp == null)
            {
                return (null);
            }

			int tstzNs = timestamp.getNanos();
			sbyte[] array;
			// For a zero fraction the decoders set nanoseconds to 0 from the 7-byte form, so
			// nothing is lost by dropping bytes 7-10.
			if(tstzNs == 0){
				int tstzSzNoFrac = SIZE_TIMESTAMPLTZ_NOFRAC;
				if(tstzSzNoFrac <= (-1))
				{
				  throw new java.lang.NegativeArraySizeException();
				}
				
				array = ( sbyte[])new sbyte[tstzSzNoFrac];
			}else{
				int tstzSz = SIZE_TIMESTAMPLTZ;					
				if(tstzSz <= (-1))
            	{
              		throw new java.lang.NegativeArraySizeException();
            	}
				array = ( sbyte[])new sbyte[tstzSz];
			}
			lock (TIMESTAMP.zoneLock)
			{
            Calendar localDate = java.util.Calendar.getInstance();
			try
			{
			localDate.setTime((java.util.Date)timestamp);

			TimeZoneAdjust(conn, localDate, cal);

			
            array[0] = (System.SByte)(cal.get(1) / 100 + 100);
            array[1] = (System.SByte)(cal.get(1) % 100 + 100);
            array[2] = (System.SByte)(cal.get(2) + 1);
            array[3] = (System.SByte)cal.get(5);
            array[4] = (System.SByte)(cal.get(11) + 1);
            array[5] = (System.SByte)(cal.get(12) + 1);
            array[6] = (System.SByte)(cal.get(13) + 1);

			if(tstzNs != 0){

				// Nanoseconds are stored most significant byte first: 500000000 is 0x1DCD6500,
				// giving bytes 0x1D, 0xCD, 0x65, 0x00. The top byte needs no mask because getNanos
				// stays below 1000000000, which fits in 30 bits.
				array[7] = (System.SByte)(timestamp.getNanos() >> 24);
				array[8] = (System.SByte)((timestamp.getNanos() >> 16) & 0xff);
				array[9] = (System.SByte)((timestamp.getNanos() >> 8) & 0xff);
				array[10] = (System.SByte)(timestamp.getNanos() & 0xff);
			}

			}
			finally
			{
			java.util.TimeZone.setDefault(localDate.getTimeZone());
			}
			}

            return (array);
        }

		/// <summary>
		/// Parses the string and uses the calendar-first Timestamp encoder, so it is read in cal's
		/// zone and encoded in the database zone.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes( java.sql.Connection conn,  java.util.Calendar cal,  String str)
		{
         	return toBytes(conn, cal, java.sql.Timestamp.valueOf(str));
        }

		/// <summary>
		/// Calendar-first encoders store the value in the database zone. The DBTIMEZONE string is
		/// queried on every call and turned into a calendar by getDbTzCalendar. The value is read
		/// into cal with the time of day cleared, then shifted from cal's zone into that calendar.
		/// cal belongs to the caller and keeps the modified fields.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes( java.sql.Connection conn,  java.util.Calendar cal,  java.sql.Date date)		
		{
            if( date == null)
            {
                return (null);
            }

			int dateSize = SIZE_TIMESTAMPLTZ_NOFRAC;
			if(dateSize <= (-1))
            {
              throw new java.lang.NegativeArraySizeException();
            }

            sbyte[] array = ( sbyte[])new sbyte[dateSize];
			lock (TIMESTAMP.zoneLock)
			{
			// Saved before TimeZoneAdjust switches the default to the database zone. It is
			// restored in finally even when the query or the shift throws.
			java.util.TimeZone localDate = java.util.TimeZone.getDefault();
			try
			{

            // The first column of the single row is the database zone string handed to
            // getDbTzCalendar. The statement and result set are closed before the shift.
            oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement )conn.prepareStatement("SELECT DBTIMEZONE FROM DUAL");
            java.sql.ResultSet resultSet = statement.executeQuery();
            resultSet.next();
            String dbTimeZone = resultSet.getString(1);
            resultSet.close();
            statement.close();
			Calendar dbTzCalendar = TIMESTAMPLTZ.getDbTzCalendar(dbTimeZone);

			cal.setTime((java.util.Date)date);

			// Resetting hours, mins, secs for date.
			cal.set(11, 0);
			cal.set(12, 0);
			cal.set(13, 0);

			TimeZoneAdjust(conn, cal, dbTzCalendar);

			// Bytes are read from the database-zone calendar that TimeZoneAdjust filled, not from
			// cal.
			array[0] = (System.SByte)(dbTzCalendar.get(1) / 100 + 100);
            array[1] = (System.SByte)(dbTzCalendar.get(1) % 100 + 100);
            array[2] = (System.SByte)(dbTzCalendar.get(2) + 1);
            array[3] = (System.SByte)dbTzCalendar.get(5);
            array[4] = (System.SByte)(dbTzCalendar.get(11) + 1);
            array[5] = (System.SByte)(dbTzCalendar.get(12) + 1);
            array[6] = (System.SByte)(dbTzCalendar.get(13) + 1);

			}
			finally
			{
			java.util.TimeZone.setDefault(localDate);
			}
			}

            return (array);
        }

		/// <summary>
		/// Same as the calendar-first Date encoder, but keeps the time of day and replaces the date
		/// with 1900, month index 0, day 1 before the shift.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes( java.sql.Connection conn,  java.util.Calendar cal,  java.sql.Time time)		
		{
            if( time == null)
            {
                return (null);
            }

			int timeSize = SIZE_TIMESTAMPLTZ_NOFRAC;
			if(timeSize <= (-1))
            {
              throw new java.lang.NegativeArraySizeException();
            }

            sbyte[] array = ( sbyte[])new sbyte[timeSize];
			lock (TIMESTAMP.zoneLock)
			{
			java.util.TimeZone localDate = java.util.TimeZone.getDefault();
			try
			{

            oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement )conn.prepareStatement("SELECT DBTIMEZONE FROM DUAL");
            java.sql.ResultSet resultSet = statement.executeQuery();
            resultSet.next();
            String dbTimeZone = resultSet.getString(1);
            resultSet.close();
            statement.close();
			Calendar dbTzCalendar = TIMESTAMPLTZ.getDbTzCalendar(dbTimeZone);

			cal.setTime((java.util.Date)time);
			// Resetting year, month and date to their minimum.
			// Setting just this (year, month and date) alone, you will get the correct time (in the session timezone)
			// for that dbTimeZone = 0 (ie, dbTzCalendar is in GMT timezone) and sessionTimeZone != GMT.

			// But, if dbTimeZone = -7 (Los_Angeles) and sessionTimeZone = GMT, you would get a time of 7 hours offset
			// (due to the dbTimeZone). So, we need to call TimeZoneAdjust() function below to take care of this offset.

			// So apart from the change in
			// time zone, the year, month, day, date (for timestamp and date) will also be transferred correctly between the
			// DB timezone and the session time zone.
			cal.set(1, (CENTURY_DEFAULT-100) * 100 + DECADE_DEFAULT%100);
			cal.set(2, MONTH_DEFAULT - 1);
			cal.set(5, DAY_DEFAULT);
			
			TimeZoneAdjust(conn, cal, dbTzCalendar);			

			array[0] = (System.SByte)(dbTzCalendar.get(1) / 100 + 100);
            array[1] = (System.SByte)(dbTzCalendar.get(1) % 100 + 100);
            array[2] = (System.SByte)(dbTzCalendar.get(2) + 1);
            array[3] = (System.SByte)dbTzCalendar.get(5);
            array[4] = (System.SByte)(dbTzCalendar.get(11) + 1);
            array[5] = (System.SByte)(dbTzCalendar.get(12) + 1);
            array[6] = (System.SByte)(dbTzCalendar.get(13) + 1);

			}
			finally
			{
			java.util.TimeZone.setDefault(localDate);
			}
			}

            return (array);
        }

		/// <summary>
		/// Calendar-first Timestamp encoder producing 7 or 11 bytes, depending on whether getNanos
		/// is 0. Fields are shifted from cal's zone into the database zone, and the nanoseconds go
		/// unchanged into bytes 7-10.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static sbyte[] toBytes( java.sql.Connection conn,  java.util.Calendar cal,  java.sql.Timestamp timestamp)
		{
            if( timestamp == null)
            {
                return (null);
            }

			int tstzNs = timestamp.getNanos();
			sbyte[] array;
			if(tstzNs == 0){
				int tstzSzNoFrac = SIZE_TIMESTAMPLTZ_NOFRAC;
				if(tstzSzNoFrac <= (-1))
				{
				  throw new java.lang.NegativeArraySizeException();
				}
				
				array = ( sbyte[])new sbyte[tstzSzNoFrac];
			}else{
            	int tstzSz = SIZE_TIMESTAMPLTZ;
            	if(tstzSz <= (-1))
            	{
              		throw new java.lang.NegativeArraySizeException();
            	}
				array = ( sbyte[])new sbyte[tstzSz];
			}

			lock (TIMESTAMP.zoneLock)
			{
			java.util.TimeZone localDate = java.util.TimeZone.getDefault();
			try
			{

            oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement )conn.prepareStatement("SELECT DBTIMEZONE FROM DUAL");
            java.sql.ResultSet resultSet = statement.executeQuery();
            resultSet.next();
            String dbTimeZone = resultSet.getString(1);
            resultSet.close();
            statement.close();
			Calendar dbTzCalendar = TIMESTAMPLTZ.getDbTzCalendar(dbTimeZone);
            
			cal.setTime((java.util.Date)timestamp);

			TimeZoneAdjust(conn, cal, dbTzCalendar);
			
            array[0] = (System.SByte)(dbTzCalendar.get(1) / 100 + 100);
            array[1] = (System.SByte)(dbTzCalendar.get(1) % 100 + 100);
            array[2] = (System.SByte)(dbTzCalendar.get(2) + 1);
            array[3] = (System.SByte)dbTzCalendar.get(5);
            array[4] = (System.SByte)(dbTzCalendar.get(11) + 1);
            array[5] = (System.SByte)(dbTzCalendar.get(12) + 1);
            array[6] = (System.SByte)(dbTzCalendar.get(13) + 1);

			if(tstzNs != 0){

				array[7] = (System.SByte)(timestamp.getNanos() >> 24);
				array[8] = (System.SByte)((timestamp.getNanos() >> 16) & 0xff);
				array[9] = (System.SByte)((timestamp.getNanos() >> 8) & 0xff);
				array[10] = (System.SByte)(timestamp.getNanos() & 0xff);
			}

			}
			finally
			{
			java.util.TimeZone.setDefault(localDate);
			}
			}

            return (array);
        }

        /// <summary>
        /// Converts the DATE to a java.util.Date through DATE.toDate of its bytes, then follows the
        /// calendar-first Date path without clearing the time. The result is always 7 bytes.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes( java.sql.Connection conn,  java.util.Calendar cal,  oracle.sql.DATE date)
		{
            if( date == null)
            {
                return (null);
            }

			int dateSize = SIZE_TIMESTAMPLTZ_NOFRAC;
			if(dateSize <= (-1))
            {
              throw new java.lang.NegativeArraySizeException();
            }

            sbyte[] array = ( sbyte[])new sbyte[dateSize];
			lock (TIMESTAMP.zoneLock)
			{
			java.util.TimeZone localDate = java.util.TimeZone.getDefault();
			try
			{

            oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement )conn.prepareStatement("SELECT DBTIMEZONE FROM DUAL");
            java.sql.ResultSet resultSet = statement.executeQuery();
            resultSet.next();
            String dbTimeZone = resultSet.getString(1);
            resultSet.close();
            statement.close();
			Calendar dbTzCalendar = TIMESTAMPLTZ.getDbTzCalendar(dbTimeZone);

			cal.setTime((java.util.Date)DATE.toDate(((oracle.sql.DATE)date).toBytes()));
			
			TimeZoneAdjust(conn, cal, dbTzCalendar);

			array[0] = (System.SByte)(dbTzCalendar.get(1) / 100 + 100);
            array[1] = (System.SByte)(dbTzCalendar.get(1) % 100 + 100);
            array[2] = (System.SByte)(dbTzCalendar.get(2) + 1);
            array[3] = (System.SByte)dbTzCalendar.get(5);
            array[4] = (System.SByte)(dbTzCalendar.get(11) + 1);
            array[5] = (System.SByte)(dbTzCalendar.get(12) + 1);
            array[6] = (System.SByte)(dbTzCalendar.get(13) + 1);

			}
			finally
			{
			java.util.TimeZone.setDefault(localDate);
			}
			}

            return (array);
        }

        /// <summary>
        /// Older form: the DATE is read in the JVM default zone and encoded in cal's zone, like the
        /// other trailing-calendar encoders.
        /// </summary>
        [System.Obsolete()]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public static sbyte[] toBytes( java.sql.Connection conn,  oracle.sql.DATE date,  java.util.Calendar cal)
		{
            if( date == null)
            {
                return (null);
            }

			int dateSize = SIZE_TIMESTAMPLTZ_NOFRAC;
			if(dateSize <= (-1))
            {
              throw new java.lang.NegativeArraySizeException();
            }

            sbyte[] array = ( sbyte[])new sbyte[dateSize];
			lock (TIMESTAMP.zoneLock)
			{
            Calendar localDate = java.util.Calendar.getInstance();
			try
			{

			localDate.setTime((java.util.Date)DATE.toDate(((oracle.sql.DATE)date).toBytes()));

			TimeZoneAdjust(conn, localDate, cal);
			
            array[0] = (System.SByte)(cal.get(1) / 100 + 100);
            array[1] = (System.SByte)(cal.get(1) % 100 + 100);
            array[2] = (System.SByte)(cal.get(2) + 1);
            array[3] = (System.SByte)cal.get(5);
            array[4] = (System.SByte)(cal.get(11) + 1);
            array[5] = (System.SByte)(cal.get(12) + 1);
            array[6] = (System.SByte)(cal.get(13) + 1);

			}
			finally
			{
			java.util.TimeZone.setDefault(localDate.getTimeZone());
			}
			}

            return (array);
        }

        /// <summary>
        /// Decodes stored bytes as database-zone fields, converts them into the session zone, and
        /// returns an oracle.sql.DATE built from a java.sql.Date of that instant.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public static oracle.sql.DATE toDATE( java.sql.Connection conn,  sbyte[] bytes)
		{

			int len = bytes.Length;
			int[] data;

			// An 11-byte value gets an 11-slot buffer, and any other length is decoded as the
			// 7-byte form. Only bytes.Length entries are copied.
			if(len == SIZE_TIMESTAMPLTZ){

				int tstzSz = SIZE_TIMESTAMPLTZ;
				if(tstzSz <= (-1))
            	{
              		throw new java.lang.NegativeArraySizeException();
            	}

				data = ( int[])new int[tstzSz];
			}else{ // len is SIZE_TIMESTAMPLTZ_NOFRAC

				int tstzSzNoFrac = SIZE_TIMESTAMPLTZ_NOFRAC;
				if(tstzSzNoFrac <= (-1))
				{
                  throw new java.lang.NegativeArraySizeException();
				}
			
				data = ( int[])new int[tstzSzNoFrac];
			}

			for(int j = 0; j < bytes.Length; ++j)
			{
				// Masking turns the signed bytes into 0-255, so a stored 0xCD reads as 205, not
				// -51.
				data[j] = bytes[j] & 0xff;
			}

			// The database zone is queried before zoneLock is taken.
			oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement )conn.prepareStatement("SELECT DBTIMEZONE FROM DUAL");
            java.sql.ResultSet resultSet = statement.executeQuery();
            resultSet.next();
            String dbTimeZone = resultSet.getString(1);
            resultSet.close();
            statement.close();

			long timeVal;
			lock (TIMESTAMP.zoneLock)
			{
			// Saved before the default is switched to the database zone, and later to the session
			// zone inside TimeZoneAdjust. It is restored in finally.
			java.util.TimeZone defaultTimeZone = java.util.TimeZone.getDefault();
			try
			{
			Calendar dbTzCalendar = TIMESTAMPLTZ.getDbTzCalendar(dbTimeZone);
			Calendar userCalendar = TIMESTAMPLTZ.getSessCalendar(conn);

			int javaYear = TIMESTAMPLTZ.getJavaYear(data[0], data[1]);

			java.util.TimeZone.setDefault(dbTzCalendar.getTimeZone());
			dbTzCalendar.set(1, javaYear);
			// Undoes the encoder's steps: month byte minus 1 for the 0-based Calendar month, and
			// hour, minute and second bytes minus 1. Stored 5, 6, 1, 1, 1 become month index 4,
			// day 6, 00:00:00.
			dbTzCalendar.set(2, data[2]-1);
			dbTzCalendar.set(5, data[3]);
			dbTzCalendar.set(11, data[4]-1);
			dbTzCalendar.set(12, data[5]-1);
			dbTzCalendar.set(13, data[6]-1);

			// Shifts the database-zone fields into the session calendar, whose time in
			// milliseconds becomes the result.
			TimeZoneAdjust(conn, dbTzCalendar, userCalendar);
			timeVal = userCalendar.getTime().getTime();

			}
			finally
			{
			java.util.TimeZone.setDefault(defaultTimeZone);
			}
			}

			java.sql.Date dt = new java.sql.Date(timeVal);
			oracle.sql.DATE returnDATE = new oracle.sql.DATE(dt);

			return returnDATE; 

        }

        /// <summary>
        /// Reads the stored fields in cal's zone and shifts them into a calendar of the JVM default
        /// zone, with no database query. The buffer always has 11 slots, so both 7- and 11-byte
        /// input fit.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public static oracle.sql.DATE toDATE( java.sql.Connection conn,  sbyte[] bytes,  java.util.Calendar cal)
		{
			int tstzSz = SIZE_TIMESTAMPLTZ;
			if(tstzSz <= (-1))
            {
              throw new java.lang.NegativeArraySizeException();
            }

			int[] data = ( int[])new int[tstzSz];

			for(int j = 0; j < bytes.Length; ++j)
			{
				data[j] = bytes[j] & 0xff;
			}

			int javaYear = TIMESTAMPLTZ.getJavaYear(data[0], data[1]);

			long timeVal;
			lock (TIMESTAMP.zoneLock)
			{
			java.util.Calendar userCalendar = java.util.Calendar.getInstance();
			try
			{
			// The caller's cal is the source zone here, and the result is moved into the JVM
			// default zone. The default is changed to cal's zone first and put back below.
			java.util.TimeZone.setDefault(cal.getTimeZone());
			cal.set(1, javaYear);
			cal.set(2, data[2]-1);
			cal.set(5, data[3]);
			cal.set(11, data[4]-1);
			cal.set(12, data[5]-1);
			cal.set(13, data[6]-1);

			TimeZoneAdjust(conn, cal, userCalendar);
			timeVal = userCalendar.getTime().getTime();

			}
			finally
			{
			java.util.TimeZone.setDefault(userCalendar.getTimeZone());
			}
			}

			java.sql.Date dt = new java.sql.Date(timeVal);
			oracle.sql.DATE returnDATE = new oracle.sql.DATE(dt);

			return returnDATE; 			
        }
        
        /// <summary>
        /// Decodes like toDATE, from the database zone into the session zone, but returns the
        /// java.sql.Date directly.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public static java.sql.Date toDate( java.sql.Connection conn,  sbyte[] bytes)
		{

			int len = bytes.Length;
			int[] data;

			if(len == SIZE_TIMESTAMPLTZ){
				int tstzSz = SIZE_TIMESTAMPLTZ;
				if(tstzSz <= (-1))
				{
					throw new java.lang.NegativeArraySizeException();
				}

				data = ( int[])new int[tstzSz];
			}
			else{ // len is SIZE_TIMESTAMPLTZ_NOFRAC
			
				int tstzSzNoFrac = SIZE_TIMESTAMPLTZ_NOFRAC;
				if(tstzSzNoFrac <= (-1))
            	{
              		throw new java.lang.NegativeArraySizeException();
            	}

				data = ( int[])new int[tstzSzNoFrac];
			}

			for(int j = 0; j < bytes.Length; ++j)
			{
				data[j] = bytes[j] & 0xff;
			}

			oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement )conn.prepareStatement("SELECT DBTIMEZONE FROM DUAL");
            java.sql.ResultSet resultSet = statement.executeQuery();
            resultSet.next();
            String dbTimeZone = resultSet.getString(1);
            resultSet.close();
            statement.close();

			long timeVal;
			lock (TIMESTAMP.zoneLock)
			{
			java.util.TimeZone localDate = java.util.TimeZone.getDefault();
			try
			{
			Calendar dbTzCalendar = TIMESTAMPLTZ.getDbTzCalendar(dbTimeZone);
			Calendar userCalendar = TIMESTAMPLTZ.getSessCalendar(conn);

			int javaYear = TIMESTAMPLTZ.getJavaYear(data[0], data[1]);

			java.util.TimeZone.setDefault(dbTzCalendar.getTimeZone());
			dbTzCalendar.set(1, javaYear);
			dbTzCalendar.set(2, data[2]-1);
			dbTzCalendar.set(5, data[3]);
			dbTzCalendar.set(11, data[4]-1);
			dbTzCalendar.set(12, data[5]-1);
			dbTzCalendar.set(13, data[6]-1);
			// Clears milliseconds, which the calendar from getDbTzCalendar would otherwise carry
			// from the current time.
			dbTzCalendar.set(14, 0);

			TimeZoneAdjust(conn, dbTzCalendar, userCalendar);
			timeVal = userCalendar.getTime().getTime();

			}
			finally
			{
			java.util.TimeZone.setDefault(localDate);
			}
			}

			java.sql.Date dt = new java.sql.Date(timeVal);

			return dt;
        }

        /// <summary>
        /// Reads the stored fields in cal's zone and clears milliseconds. It then shifts them into
        /// a calendar of the original JVM default zone and returns that instant; cal is modified.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public static java.sql.Date toDate( java.sql.Connection conn,  sbyte[] bytes,  java.util.Calendar cal)
		{
			int len = bytes.Length;
			int[] data;
			if(len == SIZE_TIMESTAMPLTZ){
				int tstzSz = SIZE_TIMESTAMPLTZ;
				if(tstzSz <= (-1))
                {
                  throw new java.lang.NegativeArraySizeException();
                }

				data = ( int[])new int[tstzSz];
			}else{ // len is SIZE_TIMESTAMPLTZ_NOFRAC

				int tstzSzNoFrac = SIZE_TIMESTAMPLTZ_NOFRAC;
				if(tstzSzNoFrac <= (-1))
				{
					throw new java.lang.NegativeArraySizeException();
				}
				
				data = ( int[])new int[tstzSzNoFrac];
			}

			for(int j = 0; j < bytes.Length; ++j)
			{
				data[j] = bytes[j] & 0xff;
			}

			int javaYear = TIMESTAMPLTZ.getJavaYear(data[0], data[1]);

			long timeVal;
			lock (TIMESTAMP.zoneLock)
			{
			// Created before the default is switched to cal's zone, so its zone is the original
			// default, which the finally block restores.
			java.util.Calendar localDate = java.util.Calendar.getInstance();
			try
			{
			java.util.TimeZone.setDefault(cal.getTimeZone());
			cal.set(1, javaYear);
			cal.set(2, data[2]-1);
			cal.set(5, data[3]);
			cal.set(11, data[4]-1);
			cal.set(12, data[5]-1);
			cal.set(13, data[6]-1);
			cal.set(14, 0);

			TimeZoneAdjust(conn, cal, localDate);
			timeVal = localDate.getTime().getTime();
			}
			finally
			{
			java.util.TimeZone.setDefault(localDate.getTimeZone());
			}
			}

			java.sql.Date dt = new java.sql.Date(timeVal);

			return dt;
        }

        /// <summary>
        /// Uses the parameterless timestampValue, not the connection-and-calendar overload in this
        /// class.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Object toJdbc()
		{
			 return this.timestampValue();
		}

        /// <summary>
        /// Formats as year-month-day hour.minute.second.nanos without zero padding, e.g. 1234-5-6
        /// 7.8.9.0. The instant comes from toTimestamp in the session zone and is split into fields
        /// with a calendar of the JVM default zone. Nanoseconds are read again from the raw bytes.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static String toString( java.sql.Connection conn,  sbyte[] bytes)
		{
			java.sql.Timestamp tstzValue = toTimestamp( conn,  bytes);
			java.util.Calendar tstzCal = java.util.Calendar.getInstance();
			tstzCal.setTime((java.util.Date)tstzValue);

			int tstzYear = tstzCal.get(1);
			int tstzMonth = tstzCal.get(2) + 1;
			int tstzDate = tstzCal.get(5);
			int tstzHours = tstzCal.get(11);
			int tstzMin = tstzCal.get(12);
			int tstzSec = tstzCal.get(13);

			int tstzNanoSec = 0;
			// Only the 11-byte form has nanoseconds; the 7-byte form prints 0.
			if(bytes.Length == SIZE_TIMESTAMPLTZ){

                tstzNanoSec = (bytes[7] & 0xff) << 24;
                tstzNanoSec |= (bytes[8] & 0xff) << 16;
                tstzNanoSec |= (bytes[9] & 0xff) << 8;
                tstzNanoSec |= bytes[10] & 0xff;
                
			}

			java.lang.StringBuffer tstzStr = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf(tstzYear));
			return (tstzStr.append("-").append(tstzMonth).append("-").append(tstzDate).append(" ").append(tstzHours).append(".").append(tstzMin).append(".").append(tstzSec).append(".").append(tstzNanoSec).ToString());
		}

        /// <summary>
        /// Same format, but the instant comes from toTimestamp(conn, bytes, cal), so the stored
        /// fields are read in cal's zone.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
		[global::System.Obsolete()]
        public static String toString( java.sql.Connection conn,  sbyte[] bytes,  java.util.Calendar cal)
		{
			java.sql.Timestamp tstzValue = toTimestamp( conn,  bytes,  cal);
			java.util.Calendar tstzCal = java.util.Calendar.getInstance();
			tstzCal.setTime((java.util.Date)tstzValue);

			int tstzYear = tstzCal.get(1);
			int tstzMonth = tstzCal.get(2) + 1;
			int tstzDate = tstzCal.get(5);
			int tstzHours = tstzCal.get(11);
			int tstzMin = tstzCal.get(12);
			int tstzSec = tstzCal.get(13);

			int tstzNanoSec = 0;
			if(bytes.Length == SIZE_TIMESTAMPLTZ){

                tstzNanoSec = (bytes[7] & 0xff) << 24;
                tstzNanoSec |= (bytes[8] & 0xff) << 16;
                tstzNanoSec |= (bytes[9] & 0xff) << 8;
                tstzNanoSec |= bytes[10] & 0xff & 0xff;
                
			}

			java.lang.StringBuffer tstzStr = new java.lang.StringBuffer(com.ms.vjsharp.lang.StringImpl.valueOf(tstzYear));
			return (tstzStr.append("-").append(tstzMonth).append("-").append(tstzDate).append(" ").append(tstzHours).append(".").append(tstzMin).append(".").append(tstzSec).append(".").append(tstzNanoSec).ToString());
		}

		/// <summary>
		/// Decodes like toTimestamp(conn, bytes), from the database zone into the session zone, and
		/// returns a java.sql.Time holding that instant's milliseconds.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Time toTime( java.sql.Connection conn,  sbyte[] bytes)
		{

			int len = bytes.Length;
			int[] data;

			if(len == SIZE_TIMESTAMPLTZ){
				int tstzSz = SIZE_TIMESTAMPLTZ;
				if(tstzSz <= (-1))
				{
				throw new java.lang.NegativeArraySizeException();
				}
				
				data = ( int[])new int[tstzSz];
			}
			else{ // len is SIZE_TIMESTAMPLTZ_NOFRAC
			
				int tstzSzNoFrac = SIZE_TIMESTAMPLTZ_NOFRAC;
				if(tstzSzNoFrac <= (-1))
				{
            	throw new java.lang.NegativeArraySizeException();
				}
				
				data = ( int[])new int[tstzSzNoFrac];
			}

			for(int j = 0; j < bytes.Length; ++j)
			{
				data[j] = bytes[j] & 0xff;
			}

			oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement )conn.prepareStatement("SELECT DBTIMEZONE FROM DUAL");
            java.sql.ResultSet resultSet = statement.executeQuery();
            resultSet.next();
            String dbTimeZone = resultSet.getString(1);
            resultSet.close();
            statement.close();

			long timeVal;
			lock (TIMESTAMP.zoneLock)
			{
			java.util.TimeZone localDate = java.util.TimeZone.getDefault();
			try
			{
			Calendar dbTzCalendar = TIMESTAMPLTZ.getDbTzCalendar(dbTimeZone);
			Calendar userCalendar = TIMESTAMPLTZ.getSessCalendar(conn);

			int javaYear = TIMESTAMPLTZ.getJavaYear(data[0], data[1]);

			java.util.TimeZone.setDefault(dbTzCalendar.getTimeZone());
			dbTzCalendar.set(1, javaYear);
			dbTzCalendar.set(2, data[2]-1);
			dbTzCalendar.set(5, data[3]);
			dbTzCalendar.set(11, data[4]-1);
			dbTzCalendar.set(12, data[5]-1);
			dbTzCalendar.set(13, data[6]-1);

			TimeZoneAdjust(conn, dbTzCalendar, userCalendar);
			timeVal = userCalendar.getTime().getTime();

			}
			finally
			{
			java.util.TimeZone.setDefault(localDate);
			}
			}

			java.sql.Time tm = new java.sql.Time(timeVal);

			return tm;
        }

        /// <summary>
        /// cal supplies the zone the stored fields are read in. The result is shifted into the JVM
        /// default zone, as in toTimestamp(conn, bytes, cal), but without nanoseconds.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Time toTime( java.sql.Connection conn,  sbyte[] bytes,  java.util.Calendar cal)
		{
			int len = bytes.Length;
			int[] data;
			if(len == SIZE_TIMESTAMPLTZ){
				int tstzSz = SIZE_TIMESTAMPLTZ;
				if(tstzSz <= (-1))
				{
				  throw new java.lang.NegativeArraySizeException();
				}
            	
            	data = ( int[])new int[tstzSz];
			}else{ // len is SIZE_TIMESTAMPLTZ_NOFRAC

				int tstzSzNoFrac = SIZE_TIMESTAMPLTZ_NOFRAC;
				if(tstzSzNoFrac <= (-1))
				{
				  throw new java.lang.NegativeArraySizeException();
				}

				data = ( int[])new int[tstzSzNoFrac];
			}

			for(int j = 0; j < bytes.Length; ++j)
			{
				data[j] = bytes[j] & 0xff;
			}

			int javaYear = TIMESTAMPLTZ.getJavaYear(data[0], data[1]);

			long timeVal;
			lock (TIMESTAMP.zoneLock)
			{
			java.util.Calendar localDate = java.util.Calendar.getInstance();
			try
			{
			java.util.TimeZone.setDefault(cal.getTimeZone());
			cal.set(1, javaYear);
			cal.set(2, data[2]-1);
			cal.set(5, data[3]);
			cal.set(11, data[4]-1);
			cal.set(12, data[5]-1);
			cal.set(13, data[6]-1);

			TimeZoneAdjust(conn, cal, localDate);
			timeVal = localDate.getTime().getTime();

			}
			finally
			{
			java.util.TimeZone.setDefault(localDate.getTimeZone());
			}
			}

			java.sql.Time tm = new java.sql.Time(timeVal);

			return tm;
        }

		/// <summary>
		/// Decoder behind toString. It queries the database zone, sets the fields on a
		/// database-zone calendar with milliseconds cleared, shifts them into the session calendar,
		/// and then sets the nanoseconds from bytes 7-10 on the Timestamp.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Timestamp toTimestamp( java.sql.Connection conn,  sbyte[] bytes)
		{

			int len = bytes.Length;
			int[] data;

			if(len == SIZE_TIMESTAMPLTZ){

				int tstzSz = SIZE_TIMESTAMPLTZ;
				if(tstzSz <= (-1))
            	{
              		throw new java.lang.NegativeArraySizeException();
            	}

				data = ( int[])new int[tstzSz];
			}else{ // len is SIZE_TIMESTAMPLTZ_NOFRAC

				int tstzSzNoFrac = SIZE_TIMESTAMPLTZ_NOFRAC;
				if(tstzSzNoFrac <= (-1))
            	{
              		throw new java.lang.NegativeArraySizeException();
            	}
			
				data = ( int[])new int[tstzSzNoFrac];
			}

			for(int j = 0; j < bytes.Length; ++j)
			{
				data[j] = bytes[j] & 0xff;
			}

			oracle.jdbc.OraclePreparedStatement statement = (oracle.jdbc.OraclePreparedStatement )conn.prepareStatement("SELECT DBTIMEZONE FROM DUAL");
            java.sql.ResultSet resultSet = statement.executeQuery();
            resultSet.next();
            String dbTimeZone = resultSet.getString(1);
            resultSet.close();
            statement.close();

			long timeVal;
			lock (TIMESTAMP.zoneLock)
			{
			java.util.TimeZone defaultTimeZone = java.util.TimeZone.getDefault();
			try
			{
			Calendar dbTzCalendar = TIMESTAMPLTZ.getDbTzCalendar(dbTimeZone);
			Calendar userCalendar = TIMESTAMPLTZ.getSessCalendar(conn);

			int javaYear = TIMESTAMPLTZ.getJavaYear(data[0], data[1]);

			java.util.TimeZone.setDefault(dbTzCalendar.getTimeZone());
			dbTzCalendar.set(1, javaYear);
			dbTzCalendar.set(2, data[2]-1);
			dbTzCalendar.set(5, data[3]);
			dbTzCalendar.set(11, data[4]-1);
			dbTzCalendar.set(12, data[5]-1);
			dbTzCalendar.set(13, data[6]-1);
			dbTzCalendar.set(14, 0);

			TimeZoneAdjust(conn, dbTzCalendar, userCalendar);
			timeVal = userCalendar.getTime().getTime();

			}
			finally
			{
			java.util.TimeZone.setDefault(defaultTimeZone);
			}
			}

			java.sql.Timestamp oj = new java.sql.Timestamp(timeVal);
			int tstzNanos = 0;

			if(bytes.Length == SIZE_TIMESTAMPLTZ){

                // data already holds 0-255 values, so the shifts rebuild the big-endian
                // nanoseconds: 0x1D, 0xCD, 0x65, 0x00 give 500000000. setNanos replaces the
                // fraction of a second, which is zero here because milliseconds were cleared.
                tstzNanos = data[7] << 24;
                tstzNanos |= data[8] << 16;
                tstzNanos |= data[9] << 8;
                tstzNanos |= data[10] & 0xff;
                oj.setNanos(tstzNanos);
			}else{ // len is SIZE_TIMESTAMPLTZ_NOFRAC

				oj.setNanos(tstzNanos);
			}

			return oj;
        }


        /// <summary>
        /// Like the previous decoder, but reads the stored fields in cal's zone and shifts them
        /// into a calendar of the JVM default zone, with no database query; cal is modified.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Timestamp toTimestamp( java.sql.Connection conn,  sbyte[] bytes,  java.util.Calendar cal) 
		{

			int len = bytes.Length;
			int[] data;
			if(len == SIZE_TIMESTAMPLTZ){
				int tstzSz = SIZE_TIMESTAMPLTZ;
				if(tstzSz <= (-1))
				{
					throw new java.lang.NegativeArraySizeException();
				}

				data = ( int[])new int[tstzSz];
			}else{ // len is SIZE_TIMESTAMPLTZ_NOFRAC

				int tstzSzNoFrac = SIZE_TIMESTAMPLTZ_NOFRAC;
				if(tstzSzNoFrac <= (-1))
				{
					throw new java.lang.NegativeArraySizeException();
				}

				data = ( int[])new int[tstzSzNoFrac];
			}

			for(int j = 0; j < bytes.Length; ++j)
			{
				data[j] = bytes[j] & 0xff;
			}

			int javaYear = TIMESTAMPLTZ.getJavaYear(data[0], data[1]);

			long timeVal;
			lock (TIMESTAMP.zoneLock)
			{
			// Captures the default zone before it is switched to cal's zone. The finally block
			// restores the default from it.
			java.util.Calendar localDate = java.util.Calendar.getInstance();
			try
			{
			java.util.TimeZone.setDefault(cal.getTimeZone());
			cal.set(1, javaYear);
			cal.set(2, data[2]-1);
			cal.set(5, data[3]);
			cal.set(11, data[4]-1);
			cal.set(12, data[5]-1);
			cal.set(13, data[6]-1);
			cal.set(14, 0);

			TimeZoneAdjust(conn, cal, localDate);
			timeVal = localDate.getTime().getTime();

			}
			finally
			{
			java.util.TimeZone.setDefault(localDate.getTimeZone());
			}
			}

			java.sql.Timestamp oj = new java.sql.Timestamp(timeVal);
			int tstzNanos = 0;

			if(bytes.Length == SIZE_TIMESTAMPLTZ){

                tstzNanos = data[7] << 24;
                tstzNanos |= data[8] << 16;
                tstzNanos |= data[9] << 8;
                tstzNanos |= data[10] & 0xff;
                oj.setNanos(tstzNanos);
			}else{ // len is SIZE_TIMESTAMPLTZ_NOFRAC

				oj.setNanos(tstzNanos);
			}

			return oj;
		}
    }
}
