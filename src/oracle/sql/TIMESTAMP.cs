/*
 * Holds a date-time as a 7-byte or 11-byte array and converts it to and from java.sql Date, Time,
 * Timestamp, strings and DATE values. The Calendar-based encoders store the century and
 * year-of-century plus 100, the month plus 1, and the hour, minute and second plus 1, then four
 * big-endian nanosecond bytes when the nanos are nonzero. toDate, toTime and toTimestamp mask the
 * bytes back to 0–255 and reverse those offsets through a Calendar in the default zone.
 * TimeZoneConvert decodes the same way, but inside a lock on zoneLock with the default zone
 * temporarily replaced, and then re-encodes the shifted instant through the Timestamp constructor.
 */
using System;
namespace oracle.sql
{

	public class TIMESTAMP:Datum
	{
		/// <summary>
		/// Century byte used for defaults; with the offset of 100 it decodes to century 19.
		/// </summary>
		private static int CENTURY_DEFAULT=119;
		/// <summary>
		/// Offset added to both the century byte and the year-of-century byte, so year 2024 is
		/// stored as 120, 124.
		/// </summary>
		private static int DECADE_DEFAULT=100;
		/// <summary>
		/// Added to Calendar's zero-based month, so January is stored as 1; it also serves as the
		/// default month.
		/// </summary>
		private static int MONTH_DEFAULT=1;
		/// <summary>
		/// Serves as the +1 offset for hour, minute and second as well as the default day, so
		/// midnight is stored as 1, 1, 1.
		/// </summary>
		private static int DAY_DEFAULT=1;
		/// <summary>
		/// Year-of-century byte of the no-argument value; with CENTURY_DEFAULT it decodes to
		/// (119-100)*100+(170-100)=1970.
		/// </summary>
		private static int DECADE_INIT=170;
		private static int JAVA_YEAR=1970;
		private static int JAVA_MONTH=0;
		private static int JAVA_DATE=1;
		/// <summary>
		/// Length that includes the four nanosecond bytes; decoders read nanos only from arrays of
		/// exactly this length.
		/// </summary>
		private static int SIZE_TIMESTAMP=11;
		/// <summary>
		/// Length without fractional seconds, used when the nanos are zero.
		/// </summary>
		private static int SIZE_TIMESTAMP_NOFRAC=7;
		private static int SIZE_DATE=7;
		/// <summary>
		/// Guards the window in TimeZoneConvert where the process-wide default TimeZone is
		/// replaced; it excludes only code that locks this same object.
		/// </summary>
		internal static readonly object zoneLock=new object();

		/// <summary>
		/// Starts from initTimestamp: 1970-01-01 00:00:00 in an 11-byte array whose nanosecond
		/// bytes stay zero.
		/// </summary>
		public TIMESTAMP():base(initTimestamp())
		{
		}
		
		
		/// <summary> Constructs a {@code TIMESTAMP} object with the argument of string representing java.sql.Timestamp.
		/// 
		/// </summary>
		/// <param name="arg">The string representing date
		/// </param>
		public TIMESTAMP(System.String arg):base(toBytes(arg))
		{
		}

		/// <summary> Constructs a {@code TIMESTAMP} object with the argument of a {@code Byte} array type.
		/// 
		/// </summary>
		/// <param name="arg">byte array of date
		/// </param>
		public TIMESTAMP(sbyte[] arg):base(arg)
		{
		}
		
		/// <summary> Constructs a {@code TIMESTAMP} object with the argument of a java.sql.Date
		/// 
		/// </summary>
		/// <param name="d">java.sql.Date
		/// </param>
		public TIMESTAMP(java.sql.Date d):base(toBytes(d))
		{
		}
		
		/// <summary> Constructs a {@code TIMESTAMP} object with the argument of a java.sql.Time
		/// 
		/// </summary>
		/// <param name="d">java.sql.Time
		/// </param>
		public TIMESTAMP(java.sql.Time d):base(toBytes(d))
		{
		}
		
		/// <summary> Constructs a {@code TIMESTAMP} object with the argument of a java.sql.Timestamp
		/// 
		/// </summary>
		/// <param name="t">java.sql.Timestamp
		/// </param>
		public TIMESTAMP(java.sql.Timestamp t):base(toBytes(t))
		{
		}
		
        /// <summary>
        /// Keeps only the first 7 bytes of the DATE, so the value has no fractional seconds.
        /// </summary>
        public TIMESTAMP(DATE d):base(toBytes(d))
		{
		}

        /// <summary>
        /// Reads src's fields as wall-clock time in in_timeZone and lets
        /// TIMESTAMPLTZ.TimeZoneAdjust work with the source and out_timeZone calendars. It then
        /// takes dst_calendar's instant. Nanos from an 11-byte src are copied over unchanged;
        /// otherwise they are set to 0.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static oracle.sql.TIMESTAMP TimeZoneConvert(java.sql.Connection connection, oracle.sql.TIMESTAMP src, java.util.TimeZone in_timeZone, java.util.TimeZone out_timeZone)
		{
			sbyte[] bytes=((Datum) src).getBytes();
			
			int len=((sbyte[]) bytes).Length;
            int[] num=new int[len == SIZE_TIMESTAMP?SIZE_TIMESTAMP:SIZE_TIMESTAMP_NOFRAC];
			for (int i=0; i < len; i++)
			{
				// The & 0xff undoes sign extension: a stored 170 arrives as -86 and becomes 170
				// again.
				num[i]=((int) bytes[i] & 0xff);
			}
			java.util.TimeZone curr_timeZone=java.util.TimeZone.getDefault();
			
			// Example: bytes 120 and 124 give (120-100)*100 + (124-100) = 2024.
			int year=(num[0] - DECADE_DEFAULT) * 100 + (num[1] - DECADE_DEFAULT);
			
			java.util.Calendar src_calendar=java.util.Calendar.getInstance(in_timeZone);
			java.util.Calendar dst_calendar=java.util.Calendar.getInstance(out_timeZone);
			// The process-wide default zone is switched to the source zone while the shift is
			// done. It is always put back afterwards.
			long time_in_ms;
			lock (zoneLock)
			{
			// Read again under the lock, so the zone restored in finally is the one that was
			// current when this thread took the lock.
			curr_timeZone=java.util.TimeZone.getDefault();
			java.util.TimeZone.setDefault(src_calendar.getTimeZone());
			try
			{
			src_calendar.set(java.util.Calendar.YEAR,year);
			src_calendar.set(java.util.Calendar.MONTH,num[2] - MONTH_DEFAULT);
			src_calendar.set(java.util.Calendar.DATE,num[3]);
			src_calendar.set(java.util.Calendar.HOUR_OF_DAY,num[4] - DAY_DEFAULT);
			src_calendar.set(java.util.Calendar.MINUTE,num[5] - DAY_DEFAULT);
			src_calendar.set(java.util.Calendar.SECOND,num[6] - DAY_DEFAULT);
			// getInstance starts at the current instant, so the milliseconds must be cleared;
			// every other field is overwritten above.
			src_calendar.set(java.util.Calendar.MILLISECOND,0);
			
			oracle.sql.TIMESTAMPLTZ.TimeZoneAdjust(connection, src_calendar, dst_calendar);
			
			time_in_ms=dst_calendar.getTime().getTime();
			}
			finally
			{
			java.util.TimeZone.setDefault(curr_timeZone);
			}
			}
			java.sql.Timestamp timestamp;
			if (len == SIZE_TIMESTAMP)
			{
				// Big-endian: bytes 0, 0, 3, 232 give 3*256 + 232 = 1000 ns.
				int nanos=((num[7]) << 24)	| ((num[8]) << 16) | ((num[9]) << 8) | ((num[10]) & 0xff);
                timestamp = new java.sql.Timestamp(time_in_ms);
				timestamp.setNanos(nanos);
			}
			else
			{
                timestamp = new java.sql.Timestamp(time_in_ms);
				timestamp.setNanos(0);
			}
			// Encoded after the finally block, so the constructor's Calendar splits the shifted
			// instant in the restored default zone.
			return new oracle.sql.TIMESTAMP(timestamp);
		}
		
		/// <summary>
		/// Matches exact class names, so subclasses of these types return false.
		/// </summary>
		public override bool isConvertibleTo(java.lang.Class javaClass)
		{
            if (javaClass.getName().CompareTo("java.sql.Date") == 0 || javaClass.getName().CompareTo("java.sql.Time") == 0 || javaClass.getName().CompareTo("java.sql.Timestamp") == 0 || javaClass.getName().CompareTo("java.lang.String") == 0)
            {
                return true;
            }
            else
            {
                return false;
            }
		}
		
		/// <summary>
		/// Leaves bytes 7 to 10 zero, so decoders read this 11-byte value as having 0 nanoseconds.
		/// </summary>
		private static sbyte[] initTimestamp()
		{
			sbyte[] bytes=new sbyte[SIZE_TIMESTAMP];
			bytes[0]=(sbyte) (CENTURY_DEFAULT);
			bytes[1]=(sbyte) (DECADE_INIT);
			bytes[2]=(sbyte) (MONTH_DEFAULT);
			bytes[3]=(sbyte) (DAY_DEFAULT);
			
			
			bytes[4]=(sbyte) (0 + 1);
			
			bytes[5]=(sbyte) (0 + 1);
			
			bytes[6]=(sbyte) (0 + 1);
			
			return bytes;
		}

        public override object makeJdbcArray(int i)
		{
			// Allocates an empty array of length i, meant to hold values of this type.
			return new java.sql.Timestamp[i];
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override java.sql.Timestamp timestampValue()
		{
			return toTimestamp(((Datum) this).getBytes());
		}
		
		public virtual sbyte[] toBytes()
		{
			return ((Datum) this).getBytes();
		}
		
		
        /// <summary>
        /// Parses with Timestamp.valueOf, which throws IllegalArgumentException on text not in
        /// yyyy-mm-dd hh:mm:ss[.f...] form.
        /// </summary>
        public static sbyte[] toBytes(System.String arg)
        {
            return TIMESTAMP.toBytes(java.sql.Timestamp.valueOf(arg));
        }

        public static sbyte[] toBytes(java.sql.Date sqlDate)
        {
            // A null input yields a null array, which the constructors pass on to base as is.
            if (sqlDate == null)
            {
                return null;
            }
            else
            {
                // The time of day is dropped and stored as midnight (1, 1, 1).
                sbyte[] bytes = new sbyte[SIZE_TIMESTAMP_NOFRAC];

                java.util.Calendar cal = java.util.Calendar.getInstance();
                cal.setTime(sqlDate);

                bytes[0] = (sbyte)(cal.get(java.util.Calendar.YEAR) / 100 + DECADE_DEFAULT);
                bytes[1] = (sbyte)(cal.get(java.util.Calendar.YEAR) % 100 + DECADE_DEFAULT);
                bytes[2] = (sbyte)(cal.get(java.util.Calendar.MONTH) + MONTH_DEFAULT);
                bytes[3] = (sbyte)cal.get(java.util.Calendar.DATE);
                bytes[4] = (sbyte)(0 + DAY_DEFAULT);
                bytes[5] = (sbyte)(0 + DAY_DEFAULT);
                bytes[6] = (sbyte)(0 + DAY_DEFAULT);
                return bytes;

            }

        }

        public static sbyte[] toBytes(java.sql.Time sqlTime)
        {
            if (sqlTime == null)
            {
                return null;
            }
            else
            {
                sbyte[] bytes = new sbyte[SIZE_TIMESTAMP_NOFRAC];

                java.util.Calendar cal = java.util.Calendar.getInstance();
                cal.setTime(sqlTime);

                // The date part is fixed: century 119 and year byte 100 decode to 1900, with month
                // 1 and day 1.
                bytes[0] = (sbyte)(CENTURY_DEFAULT);
                bytes[1] = (sbyte)(DECADE_DEFAULT);
                bytes[2] = (sbyte)(MONTH_DEFAULT);
                bytes[3] = (sbyte)(DAY_DEFAULT);
                bytes[4] = (sbyte)(cal.get(java.util.Calendar.HOUR_OF_DAY) + DAY_DEFAULT);
                bytes[5] = (sbyte)(cal.get(java.util.Calendar.MINUTE) + DAY_DEFAULT);
                bytes[6] = (sbyte)(cal.get(java.util.Calendar.SECOND) + DAY_DEFAULT);
                return bytes;

            }
        }

		
        public static sbyte[] toBytes(java.sql.Timestamp sqlTime)
        {
            if (sqlTime == null)
            {
                return null;
            }
            else
            {
                int nanos = sqlTime.getNanos();
                // A zero nanosecond field gives the 7-byte form; 12:00:00.5, for example, has
                // 500000000 nanos and needs 11 bytes.
                sbyte[] bytes = nanos == 0 ? new sbyte[SIZE_TIMESTAMP_NOFRAC] : new sbyte[SIZE_TIMESTAMP];
                java.util.Calendar cal = java.util.Calendar.getInstance();
                cal.setTime((java.util.Date)sqlTime);
                bytes[0] = (sbyte)(cal.get(java.util.Calendar.YEAR) / 100 + DECADE_DEFAULT);
                bytes[1] = (sbyte)(cal.get(java.util.Calendar.YEAR) % 100 + DECADE_DEFAULT);
                bytes[2] = (sbyte)(cal.get(java.util.Calendar.MONTH) + MONTH_DEFAULT);
                bytes[3] = (sbyte)(cal.get(java.util.Calendar.DATE));
                bytes[4] = (sbyte)(cal.get(java.util.Calendar.HOUR_OF_DAY) + DAY_DEFAULT);
                bytes[5] = (sbyte)(cal.get(java.util.Calendar.MINUTE) + DAY_DEFAULT);
                bytes[6] = (sbyte)(cal.get(java.util.Calendar.SECOND) + DAY_DEFAULT);
                if (nanos != 0)
                {
                    // The top byte needs no mask, because the sbyte cast keeps only the low 8
                    // bits.
                    bytes[7] = (sbyte)(nanos >> 24);
                    bytes[8] = (sbyte)(nanos >> 16 & 0xFF);
                    bytes[9] = (sbyte)(nanos >> 8 & 0xFF);
                    bytes[10] = (sbyte)(nanos & 0xFF);
                }
                return bytes;
            }

        }

		public static sbyte[] toBytes(DATE arg)
		{
			if (arg == null)
				return null;
			sbyte[] targetbuf = new sbyte[SIZE_TIMESTAMP_NOFRAC];
			java.lang.System.arraycopy(arg.getBytes(), 0, targetbuf, 0, 7);
			return targetbuf;
		}

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static oracle.sql.DATE toDATE(sbyte[] bytes)
        {
            sbyte[] targetbuf = new sbyte[SIZE_DATE];
            // Truncates to the first 7 bytes and drops any nanosecond bytes; input shorter than 7
            // bytes makes arraycopy throw.
            java.lang.System.arraycopy(bytes, 0, targetbuf, 0, SIZE_DATE);
            oracle.sql.DATE date = new oracle.sql.DATE(targetbuf);
            return date;
        }

        /// <summary>
        /// Decodes with the same masks and offsets as toTimestamp, in the default zone. The Date
        /// keeps the full decoded instant, time of day included, and ignores the nanos.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Date toDate(sbyte[] bytes)
        {
            int[] num = new int[bytes.Length == SIZE_TIMESTAMP ? SIZE_TIMESTAMP : SIZE_TIMESTAMP_NOFRAC];
            for (int i = 0; i < bytes.Length; i++)
            {
                num[i] = ((int)bytes[i] & 0xff);
            }
            int year = (num[0] - DECADE_DEFAULT) * 100 + (num[1] - DECADE_DEFAULT);
            java.util.Calendar cal = java.util.Calendar.getInstance();
           
            cal.set(java.util.Calendar.YEAR, year);
            cal.set(java.util.Calendar.MONTH, num[2] - MONTH_DEFAULT);
            cal.set(java.util.Calendar.DATE, num[3]);
            cal.set(java.util.Calendar.HOUR_OF_DAY, num[4] - DAY_DEFAULT);
            cal.set(java.util.Calendar.MINUTE, num[5] - DAY_DEFAULT);
            cal.set(java.util.Calendar.SECOND, num[6] - DAY_DEFAULT);
            cal.set(java.util.Calendar.MILLISECOND, 0);
            long time = cal.getTime().getTime();
           
            java.sql.Date date = new java.sql.Date(time);
            return date;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override System.Object toJdbc()
        {
            // Hands JDBC callers the Timestamp decoded from the stored bytes.
            return timestampValue();
        }

        /// <summary>
        /// Builds the text without a Calendar, so no zone is involved. The fields are printed as
        /// stored, except hour, minute and second, which lose their +1 offset; the nanos come last
        /// and are 0 for a 7-byte value.
        /// </summary>
        public static System.String toString(sbyte[] bytes)
        {
            int nanos = 0;
            int len = ((sbyte[])bytes).Length;
            int[] num=new int[len==SIZE_TIMESTAMP?SIZE_TIMESTAMP: SIZE_TIMESTAMP_NOFRAC];
            for (int i = 0; i < bytes.Length; i++)
            {
                // Same effect as & 0xff: -86 becomes 170.
                if (bytes[i] < 0)
                    num[i] = bytes[i] + 256;
                else
                    num[i] = bytes[i];
            }
            num[4] = num[4] - 1;
            num[5] = num[5] - 1;
            num[6] = num[6] - 1;

            int year = (num[0] - 100) * 100 + (num[1] - 100);

            if (len == SIZE_TIMESTAMP)
            {
                nanos = ((num[7] & 0xff) << 24) | ((num[8] & 0xff) << 16) | ((num[9] & 0xff) << 8) | (num[10]) & 0xff & 0xff;
            }

            return new System.Text.StringBuilder().Append(java.lang.Integer.valueOf(year).ToString()).Append("-").Append(num[2].ToString()).Append("-").Append(num[3].ToString()).Append(".").Append(num[4].ToString()).Append(".").Append(num[5].ToString()).Append(". ").Append(num[6].ToString()).Append(". ").Append(java.lang.Integer.valueOf(nanos).ToString()).ToString();

        }

        /// <summary>
        /// The resulting Time keeps the decoded date in its millisecond value, not only the time of
        /// day.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Time toTime(sbyte[] bytes)
        {
            int len = ((sbyte[])bytes).Length;
            int[] num = new int[len == SIZE_TIMESTAMP ? SIZE_TIMESTAMP : SIZE_TIMESTAMP_NOFRAC];

            for (int i = 0; i < bytes.Length; i++)
            {
                num[i] = ((int)bytes[i] & 0xff);
            }
            int year = (num[0] - DECADE_DEFAULT) * 100 + (num[1] - DECADE_DEFAULT);
            java.util.Calendar cal = java.util.Calendar.getInstance();
          
            cal.set(java.util.Calendar.YEAR, year);
            cal.set(java.util.Calendar.MONTH, num[2] - MONTH_DEFAULT);
            cal.set(java.util.Calendar.DATE, num[3]);
            cal.set(java.util.Calendar.HOUR_OF_DAY, num[4] - DAY_DEFAULT);
            cal.set(java.util.Calendar.MINUTE, num[5] - DAY_DEFAULT);
            cal.set(java.util.Calendar.SECOND, num[6] - DAY_DEFAULT);
            cal.set(java.util.Calendar.MILLISECOND, 0);
            long time = cal.getTime().getTime();
            
            java.sql.Time sqlTime = new java.sql.Time(time);

            return sqlTime;
        }

        /// <summary>
        /// Reverses toBytes(Timestamp) as long as the default zone is the same for both calls. The
        /// seconds come from the Calendar and the fraction from the nanosecond bytes.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public static java.sql.Timestamp toTimestamp(sbyte[] bytes)
        {
            int len = ((sbyte[])bytes).Length;
            int[] num = new int[len == SIZE_TIMESTAMP ? SIZE_TIMESTAMP : SIZE_TIMESTAMP_NOFRAC];
            for (int i = 0; i < bytes.Length; i++)
            {
                num[i] = ((int)bytes[i] & 0xff);
            }
            int year = (num[0] - DECADE_DEFAULT) * 100 + (num[1] - DECADE_DEFAULT);
            java.util.Calendar cal = java.util.Calendar.getInstance();

           
            cal.set(java.util.Calendar.YEAR, year);
            cal.set(java.util.Calendar.MONTH, num[2] - MONTH_DEFAULT);
            cal.set(java.util.Calendar.DATE, num[3]);
            cal.set(java.util.Calendar.HOUR_OF_DAY, num[4] - DAY_DEFAULT);
            cal.set(java.util.Calendar.MINUTE, num[5] - DAY_DEFAULT);
            cal.set(java.util.Calendar.SECOND, num[6] - DAY_DEFAULT);
            cal.set(java.util.Calendar.MILLISECOND, 0);
            long time = cal.getTime().getTime();
            java.sql.Timestamp timestamp = new java.sql.Timestamp(time);
            // Only 11-byte input carries a fraction; 7-byte input gets 0 nanos.
            if (len == SIZE_TIMESTAMP)
            {
                int nanos = ((num[7]) << 24) | ((num[8]) << 16) | ((num[9]) << 8) | ((num[10]) & 0xff);
                timestamp.setNanos(nanos);
            }
            else
                timestamp.setNanos(0);

            return timestamp;

        }
	}
}
