using System;
using System.Text;
using com.ms.vjsharp.lang;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using java.util;

namespace oracle.sql
{
	
	/// <summary> ****************************************************************
	/// This class contains methods for converting between Java date/time classes such
	/// as java.sql.Timestamp and Oracle SQL DATE instances.
	/// 
	/// *********************************************************************
	/// </summary>
	public partial class DATE:Datum
	{
		// constructors/initializers
		
		// NOTE: These are defined in the driver and replicated here.  If they change there, then they
		//       change here.
		public const int BDA = 0x0001;
		/// <summary>
		/// These bit flags must stay equal to the driver's copies of the same names.
		/// </summary>
		public const int BDAL = 0x0002;
		public const int BMO = 0x0004;
		public const int BMOL = 0x0008;
		public const int BYR = 0x0010;
		public const int BYRL = 0x0020;
		public const int BHR = 0x0040;
		public const int BHRL = 0x0080;
		public const int BMN = 0x0100;
		public const int BMNL = 0x0200;
		public const int BSC = 0x0400;
		public const int BSCL = 0x0800;
		public const int MSD = 0x1000;
		public const int YR0 = 0x2000;
		public const int BDT = 0x8000;
		public const int HRZER0 = 0x10000;
		public const int MIZERO = 0x20000;
		public const int SEZERO = 0x40000;
		
		/// <summary>
		/// These are byte positions within the seven-byte value: century, year, month, day, hour,
		/// minute, second.
		/// </summary>
		private const sbyte LDXTCE = 0;
		private const sbyte LDXTYE = 1;
		private const sbyte LDXTMO = 2;
		private const sbyte LDXTDA = 3;
		private const sbyte LDXTHO = 4;
		private const sbyte LDXTMI = 5;
		private const sbyte LDXTSE = 6;
		
		private static LdxLib _sldxlib;

		/// <summary>
		/// The date arithmetic library; the thin (managed) one, as the server library needs the
		/// database's native code.
		/// </summary>
		private static LdxLib _getLdxLib()
		{
			if (_sldxlib == null)
			{
				_sldxlib = new LdxLibThin();
			}
			return _sldxlib;
		}
		
		/// <summary>
		/// A DATE made with no arguments starts from the fixed seven bytes built by _initDate.
		/// </summary>
		public DATE():base(_initDate())
		{
		}

		/// <summary> This constructor is used internally.
		/// 
		/// </summary>
		/// <param name="obj">a java.sql.Date, java.sql.Time, java.sql.Timestamp or String value
		/// </param>
		public DATE(object obj):base()
		{
			// Any other argument type, null included, fails with "Initialization failed".
			if (obj is java.sql.Date)
				this.setShareBytes(toBytes((java.sql.Date) obj));
			else if (obj is java.sql.Time)
				this.setShareBytes(toBytes((java.sql.Time) obj));
			else if (obj is java.sql.Timestamp)
				this.setShareBytes(toBytes((java.sql.Timestamp) obj));
			else if (obj is System.String)
				this.setShareBytes(toBytes((System.String) obj));
			else
				throw new java.sql.SQLException("Initialization failed");
		}

		/// <summary> This constructor is used internally.
		/// 
		/// </summary>
		/// <param name="obj">a java.sql.Date, java.sql.Time, java.sql.Timestamp or String value
		/// </param>
		public DATE(object obj, Calendar cal):base()
		{			
			if (obj is java.sql.Date)
				this.setShareBytes(toBytes((java.sql.Date) obj, cal));
			else if (obj is java.sql.Time)
				this.setShareBytes(toBytes((java.sql.Time) obj, cal));
			else if (obj is java.sql.Timestamp)
				this.setShareBytes(toBytes((java.sql.Timestamp) obj, cal));
			else if (obj is System.String)
				this.setShareBytes(toBytes((System.String) obj, cal));
			else
				throw new java.sql.SQLException("Initialization failed");
		}
		
		/// <summary> Constructs a DATE object from a String which must follow
		/// the timestamp format: XXXX-XX-XX XX:XX:XX.XXX whereour X's represent
		/// either numerical numbers or spaces.
		/// 
		/// </summary>
		/// <param name="str">XXXX-XX-XX XX:XX:XX.XXX
		/// 
		/// </param>
		public DATE(System.String str):base(toBytes(str))
		{
		}
		
		public DATE(System.String str, Calendar cal):base(toBytes(str, cal))
		{
		}
		
		/// <summary> This constructor is used internally.
		/// 
		/// </summary>
		/// <param name="date">The value in a form of java.sql.Date
		/// 
		/// </param>
		public DATE(java.sql.Date date):base(toBytes(date))
		{
		}
		
		public DATE(java.sql.Date date, Calendar cal):base(toBytes(date, cal))
		{
		}
		
		/// <summary> This constructor is used internally.
		/// 
		/// </summary>
		/// <param name="time">The value in a form of java.sql.Time
		/// 
		/// </param>
		public DATE(java.sql.Time time):base(toBytes(time))
		{
		}
		
		public DATE(java.sql.Time time, Calendar cal):base(toBytes(time, cal))
		{
		}
		
		/// <summary> This constructor is used internally.
		/// 
		/// </summary>
		/// <param name="timestamp">The value in a form of java.sql.Timestamp
		/// 
		/// </param>
		public DATE(java.sql.Timestamp timestamp):base(toBytes(timestamp))
		{
		}
		
		public DATE(java.sql.Timestamp timestamp, Calendar cal):base(toBytes(timestamp, cal))
		{
		}
		
		/// <summary> This constructor is used internally.
		/// 
		/// </summary>
		/// <param name="bytes">The raw bytes
		/// 
		/// </param>
		public DATE(sbyte[] bytes):base(bytes)
		{
		}
		
		private static sbyte[] _initDate()
		{
			// Time fields are stored plus one, so the 1 in each of the three last bytes means
			// 00:00:00.
			sbyte[] tmpSbyteArray = new sbyte[7];
			tmpSbyteArray[0] = (sbyte) ('w');
			tmpSbyteArray[1] = unchecked((sbyte) (- 86));
			tmpSbyteArray[2] = (sbyte) 1;
			tmpSbyteArray[3] = (sbyte) 1;
			tmpSbyteArray[4] = (sbyte) 1;
			tmpSbyteArray[5] = (sbyte) 1;
			tmpSbyteArray[6] = (sbyte) 1;
			return tmpSbyteArray;
		}
		
		private static void  _printBytes(sbyte[] x)
		{
			System.Console.Out.WriteLine(toString(x));
		}
		
		/// <summary> ***************************************************************
		/// addJulianDays
		/// 
		/// This method returns the DATE that results from adding
		/// the specified number of days & sec to the DATE.
		/// 
		/// **************************************************************
		/// </summary>
		public virtual DATE addJulianDays(int days, int sec)
		{   
			// Date arithmetic is handed to the LdxLib helper, and the result is always a new DATE,
			// so this one is left unchanged.
			DATE dt = new DATE(_getLdxLib().ldxads(this.shareBytes(), days, sec));
			return dt;
		}
		
		/// <summary> ***************************************************************
		/// addMonths
		/// 
		/// This method returns a date that results from adding
		/// the specified number of calendar months to the date
		/// 
		/// **************************************************************
		/// </summary>
		public virtual DATE addMonths(int months)
		{   
			DATE dt = new DATE(_getLdxLib().ldxadm(this.shareBytes(), months));
			return dt;
		}
		
		/// <summary> ***************************************************************
		/// checkValidity
		/// object. Returns an XVTYP
		/// 
		/// **************************************************************
		/// </summary>
		public static int checkValidity(sbyte[] date)
		{   
			return _getLdxLib().ldxchk(date);
		}
		
		/// <summary> ***************************************************************
		/// compareTo
		/// 
		/// Returns -1 if this DATE < d, 0 if they are equal, and 
		/// 1 if this DATE > d.
		/// **************************************************************
		/// </summary>
		public virtual int compareTo(DATE dt)
		{   
			// Ordering is by raw byte comparison. This works because the fields go from most to
			// least significant, and each byte is offset so it sorts as unsigned.
			return Datum.compareBytes(this.shareBytes(), dt.shareBytes());
		}
		
		/// <summary> ***************************************************************
		/// dateValue
		/// 
		/// Overrides
		/// oracle.sql.Datum.dateValue();
		/// **************************************************************
		/// </summary>
		public  override java.sql.Date dateValue() 
		{
			return toDate(this.getBytes());
		}
		
		public virtual java.sql.Date dateValue(Calendar cal)
		{
			return toDate(this.getBytes(), cal);
		}
		
		/// <summary> ***************************************************************
		/// diffInJulianDays
		/// 
		/// This method returns the difference in the days and sec portion
		/// between this DATE and d.
		/// 
		/// **************************************************************
		/// </summary>
		public virtual void  diffInJulianDays(DATE d, int[] days, int[] sec)
		{
			// days and sec are output parameters; the results are written into element 0 of each
			// array.
			_getLdxLib().ldxsub(this.shareBytes(), d.shareBytes(), days, sec);
		}
		
		/// <summary> ***************************************************************
		/// diffInMonths
		/// 
		/// This method returns the difference in calendar months between
		/// this DATE and d.
		/// 
		/// **************************************************************
		/// </summary>
		public virtual NUMBER diffInMonths(DATE d)
		{   
			NUMBER number = new NUMBER(_getLdxLib().ldxsbm(this.shareBytes(), d.shareBytes()));
			return number;
		}
		
		/// <summary> ***************************************************************
		/// fromJulianDays
		/// 
		/// This method returns a DATE object initialized with the value
		/// of the days and sec portion.
		/// 
		/// **************************************************************
		/// </summary>
		public static DATE fromJulianDays(int days, int sec)
		{   
			DATE dt = new DATE(_getLdxLib().ldxdfd(days, sec));
			return dt;
		}
		
		/// <summary> ***************************************************************
		/// fromText
		/// 
		/// This method returns a DATE object obtained by converting the
		/// string following a format specified in the fmt parameter
		/// using the country specific nlsparam.
		/// 
		/// **************************************************************
		/// </summary>
		public static DATE fromText(System.String str, System.String fmt, System.String nlsparam)
		{   
			DATE dt = new DATE(_getLdxLib().ldxstd(str, fmt, nlsparam));
			return dt;
		}
		
		/// <summary> ***************************************************************
		/// getCurrentDate
		/// 
		/// This method returns the current date of the system in form
		/// of oracle.sql.DATE
		/// 
		/// **************************************************************
		/// </summary>
		public static DATE getCurrentDate()
		{   
			DATE dt = new DATE(_getLdxLib().ldxgdt());
			return dt;
		}
		
		/// <summary> ***************************************************************
		/// isConvertibleTo
		/// 
		/// This function is used by getObject() to test if the Datum can
		/// be converted to the desired Java class
		/// **************************************************************
		/// </summary>
		public  override bool isConvertibleTo(java.lang.Class having)
		{
			// Class names are compared as exact ordinal strings; a subclass of any of these types
			// is not accepted.
			if (String.CompareOrdinal(having.getName(), "java.sql.Date") == 0 || String.CompareOrdinal(having.getName(), "java.sql.Time") == 0 || String.CompareOrdinal(having.getName(), "java.sql.Timestamp") == 0 || String.CompareOrdinal(having.getName(), "java.lang.String") == 0)
				return true;
			else
				return false;
		}
		
		/// <summary> ***************************************************************
		/// lastDayOfMonth
		/// 
		/// This method returns the date of the last day of month
		/// from the date
		/// 
		/// **************************************************************
		/// </summary>
		public virtual DATE lastDayOfMonth()
		{   
			DATE dt = new DATE(_getLdxLib().ldxldd(this.shareBytes()));
			return dt;
		}
		
		/// <summary> ***************************************************************
		/// makeJdbcArray
		/// 
		/// Overrides
		/// oracle.sql.Datum.makeJdbcArray(int);
		/// **************************************************************
		/// </summary>
		public override System.Object makeJdbcArray(int arraySize)
		{
			// Arrays of this type are always built as Timestamp, which matches toJdbc returning a
			// Timestamp.
			java.sql.Timestamp[] jdbcArray = new java.sql.Timestamp[arraySize];
			return jdbcArray;
		}
		
		/// <summary> ***************************************************************
		/// numberToJulianDays
		/// 
		/// This method initializes the JulianDays portion of this date
		/// object from the new DAYS and SECS portion specified.
		/// 
		/// **************************************************************
		/// </summary>
		public static void  numberToJulianDays(NUMBER number, int[] days, int[] sec)
		{   
			_getLdxLib().ldxftd(number.toBytes(), days, sec);
		}
		
		/// <summary> ***************************************************************
		/// parseFormat
		/// 
		/// This method returns the canonical format used to perform
		/// input/output of the DATE object. The default format is
		/// 'DD-MON-YY' (same as the Oracle7 DATE format)
		/// 
		/// **************************************************************
		/// </summary>
		public static sbyte[] parseFormat(System.String format, System.String language)
		{   
			return _getLdxLib().ldxsto(format, language);
		}
		
		/// <summary> ***************************************************************
		/// round
		/// 
		/// This method returns a date that is rounded off as
		/// specified in the format.
		/// 
		/// **************************************************************
		/// </summary>
		public virtual DATE round(System.String format)
		{   
			DATE dt = new DATE(_getLdxLib().ldxrnd(this.shareBytes(), format));
			return dt;
		} 
		
		/// <summary> ***************************************************************
		/// setDayOfWeek
		/// 
		/// This method returns a date that is represented by the
		/// DAY of the NEXT week specified by DAY in DATE
		/// 
		/// **************************************************************
		/// </summary>
		public virtual DATE setDayOfWeek(int day)
		{   
			DATE dt = new DATE(_getLdxLib().ldxnxd(this.shareBytes(), day));
			return dt;
		}
		
		/// <summary> ***************************************************************
		/// stringValue
		/// 
		/// Overrides
		/// oracle.sql.Datum.stringValue();
		/// **************************************************************
		/// </summary>
		public  override System.String stringValue()
		{
			return toString(this.getBytes());
		}
		
		/// <summary> ***************************************************************
		/// timeValue
		/// 
		/// Overrides
		/// oracle.sql.Datum.timeValue();
		/// **************************************************************
		/// </summary>
		public override java.sql.Time timeValue()
		{
			return toTime(this.getBytes());
		}
		
		public  virtual java.sql.Time timeValue(Calendar cal)
		{
			return toTime(this.getBytes(), cal);
		}
		
		/// <summary> ***************************************************************
		/// timestampValue
		/// 
		/// Overrides
		/// oracle.sql.Datum.timestampValue();
		/// **************************************************************
		/// </summary>
		public override java.sql.Timestamp timestampValue()
		{
			return toTimestamp(this.getBytes());
		}
		
		public  virtual java.sql.Timestamp timestampValue(Calendar cal)
		{
			return toTimestamp(this.getBytes(), cal);
		}
		
		/// <summary> ***************************************************************
		/// toBytes
		/// 
		/// Returns bytes representation of this DATE
		/// 
		/// **************************************************************
		/// </summary>
		public virtual sbyte[] toBytes()
		{
			return this.getBytes();
		}

		/// <summary> ***************************************************************
		/// toBytes
		/// 
		/// Returns bytes representation of the timestamp string
		/// 
		/// **************************************************************
		/// </summary>
		public static sbyte[] toBytes(System.String str)
		{
			// Timestamp.valueOf needs the yyyy-mm-dd hh:mm:ss[.f...] form and throws on any other
			// string.
			return toBytes(java.sql.Timestamp.valueOf(str));
		}
		
		public static sbyte[] toBytes(System.String str, Calendar cal)
		{
			return toBytes(java.sql.Timestamp.valueOf(str), cal);
		}

        /// <summary> ***************************************************************
		/// toBytes(date)
		/// 
		/// Returns bytes representation of the date value
		/// 
		/// **************************************************************
		/// </summary>
        public static sbyte[] toBytes(java.sql.Date date)
        {
            if (date == null)
                return null;

            sbyte[] bytes = new sbyte[7];
            // This overload reads the date in the default time zone; the time-of-day bytes are set
            // to 1, which means midnight.
            Calendar calendar = Calendar.getInstance();
            calendar.setTime(date);
            int year = calendar.get(Calendar.YEAR);

            // BC years become astronomical numbering: 1 BC becomes 0 and 2 BC becomes -1.
            if (calendar.get(Calendar.ERA) == GregorianCalendar.BC)
                year = -(year - 1);

            // Century and year-in-century are each stored plus 100. For 2024, that gives 20 + 100
            // = 120 and 24 + 100 = 124.
            bytes[0] = (sbyte)(year / 100 + 100);
            bytes[1] = (sbyte)(year % 100 + 100);
            bytes[2] = (sbyte)(calendar.get(Calendar.MONTH) + 1);
            bytes[3] = (sbyte)calendar.get(Calendar.DATE);
            bytes[4] = 1;
            bytes[5] = 1;
            bytes[6] = 1;

            return bytes;
        }

		public static sbyte[] toBytes(java.sql.Date date, Calendar cal)
		{
            if (date == null)
                return null;

            if (cal == null)
                cal = Calendar.getInstance();

            // clear() drops any fields the caller set before; setTime then fills everything from
            // the instant. The caller's Calendar is changed as a result.
            cal.clear();
            cal.setTime(date);

            sbyte[] bytes = new sbyte[7];
            int year = cal.get(Calendar.YEAR);

            if (cal.get(Calendar.ERA) == GregorianCalendar.BC)
                year = -(year - 1);

            bytes[0] = (sbyte)(year / 100 + 100);
            bytes[1] = (sbyte)(year % 100 + 100);
            bytes[2] = (sbyte)(cal.get(Calendar.MONTH) + 1);
            bytes[3] = (sbyte)cal.get(Calendar.DATE);
            bytes[4] = 1;
            bytes[5] = 1;
            bytes[6] = 1;

            return bytes;
		}

        /// <summary> ***************************************************************
		/// toBytes(time)
		/// 
		/// Returns bytes representation of the time value
		/// 
		/// **************************************************************
		/// </summary>
        public static sbyte[] toBytes(java.sql.Time time)
        {
            if (time == null)
                return null;

            sbyte[] bytes = new sbyte[7];
            Calendar calendar = Calendar.getInstance();
            calendar.setTime(time);
            int year = calendar.get(Calendar.YEAR);

            // A time value gets fixed century and year bytes and the date 1/1. Only the last three
            // bytes hold the time, each plus one.
            bytes[0] = (sbyte)'w';
            bytes[1] = (sbyte)'d';
            bytes[2] = (sbyte)1;
            bytes[3] = (sbyte)1;
            bytes[4] = (sbyte)(calendar.get(Calendar.HOUR_OF_DAY) + 1);
            bytes[5] = (sbyte)(calendar.get(Calendar.MINUTE) + 1);
            bytes[6] = (sbyte)(calendar.get(Calendar.SECOND) + 1);

            return bytes;
        }

        public static sbyte[] toBytes(java.sql.Time time, Calendar cal)
        {
            if (time == null)
                return null;

            if (cal == null)
                cal = Calendar.getInstance();

            cal.clear();
            cal.setTime(time);

            sbyte[] bytes = new sbyte[7];

            bytes[0] = (sbyte)'w';
            bytes[1] = (sbyte)'d';
            bytes[2] = (sbyte)1;
            bytes[3] = (sbyte)1;
            bytes[4] = (sbyte)(cal.get(Calendar.HOUR_OF_DAY) + 1);
            bytes[5] = (sbyte)(cal.get(Calendar.MINUTE) + 1);
            bytes[6] = (sbyte)(cal.get(Calendar.SECOND) + 1);

            return bytes;
        }

        /// <summary> ***************************************************************
		/// toBytes(timestamp)
		/// 
		/// Returns bytes representation of the timestamp value
		/// 
		/// **************************************************************
		/// </summary>
        public static sbyte[] toBytes(java.sql.Timestamp timestamp)
        {
            if (timestamp == null)
                return null;

            sbyte[] bytes = new sbyte[7];
            Calendar calendar = Calendar.getInstance();
            calendar.setTime(timestamp);
            int year = calendar.get(Calendar.YEAR);

            if (calendar.get(Calendar.ERA) == GregorianCalendar.BC)
                year = -(year - 1);

            bytes[0] = (sbyte)(year / 100 + 100);
            bytes[1] = (sbyte)(year % 100 + 100);
            bytes[2] = (sbyte)(calendar.get(Calendar.MONTH) + 1);
            bytes[3] = (sbyte)calendar.get(Calendar.DATE);
            bytes[4] = (sbyte)(calendar.get(Calendar.HOUR_OF_DAY) + 1);
            bytes[5] = (sbyte)(calendar.get(Calendar.MINUTE) + 1);
            bytes[6] = (sbyte)(calendar.get(Calendar.SECOND) + 1);

            return bytes;
        }

        public static sbyte[] toBytes(java.sql.Timestamp timestamp, Calendar cal)
        {
            if (timestamp == null)
                return null;

            if (cal == null)
                cal = Calendar.getInstance();

            cal.clear();
            cal.setTime(timestamp);

            sbyte[] bytes = new sbyte[7];
            int year = cal.get(Calendar.YEAR);

            if (cal.get(Calendar.ERA) == GregorianCalendar.BC)
                year = -(year - 1);

            bytes[0] = (sbyte)(year / 100 + 100);
            bytes[1] = (sbyte)(year % 100 + 100);
            bytes[2] = (sbyte)(cal.get(Calendar.MONTH) + 1);
            bytes[3] = (sbyte)cal.get(Calendar.DATE);
            bytes[4] = (sbyte)(cal.get(Calendar.HOUR_OF_DAY) + 1);
            bytes[5] = (sbyte)(cal.get(Calendar.MINUTE) + 1);
            bytes[6] = (sbyte)(cal.get(Calendar.SECOND) + 1);

            return bytes;
        }
		
		/// <summary> ***************************************************************
		/// toDate
		/// 
		/// This function returns a java.sql.Date value from a bytes[7]
		/// value.  This is used in the defineBytesAccessors routine for dates.
		/// 
		/// **************************************************************
		/// </summary>
		public static java.sql.Date toDate(sbyte[] dbData)
		{
			int[] bytes = new int[7];

			for (int i = 0; i < 7; i++)
				bytes[i] = dbData[i] & 0xff;
			
			// Reverses the plus-100 encoding. Bytes 120 and 124 give (20)*100 + 24 = 2024.
			int year = (bytes[0] - 100) * 100 + (bytes[1] - 100);
			
			// The deprecated Date constructor takes years since 1900. Year 0 and earlier get one
			// added because there is no year 0 between BC and AD.
			int javaYear = year - 1900;
			if (year <= 0)
				javaYear++;
			
			return new java.sql.Date(javaYear, (bytes[2] - 1), bytes[3]);
		}
		
		public static java.sql.Date toDate(sbyte[] dbData, Calendar cal)
		{
			int[] bytes = new int[7];

			for (int i = 0; i < 7; i++)
				bytes[i] = dbData[i] & 0xff;
			
			int year = (bytes[0] - 100) * 100 + (bytes[1] - 100);

            if (cal == null)
                cal = Calendar.getInstance();

            // The fields are read in cal's own zone; the process-wide default zone is left alone.
            cal.clear();

            // month is 0 based.  year 0 is 1 BC.
            cal.set(Calendar.YEAR, year);
            cal.set(Calendar.MONTH, bytes[2] - 1);
            cal.set(Calendar.DATE, bytes[3]);
            cal.set(Calendar.HOUR_OF_DAY, 0);
            cal.set(Calendar.MINUTE, 0);
            cal.set(Calendar.SECOND, 0);
            cal.set(Calendar.MILLISECOND, 0);

            java.sql.Date sqlDate = new java.sql.Date(cal.getTime().getTime());

            return sqlDate;
		}
		
		/// <summary> ***************************************************************
		/// toJdbc
		/// 
		/// **************************************************************
		/// </summary>
		public override System.Object toJdbc() /* throws java.sql.SQLException */{
			return timestampValue();
		}
		
		/// <summary> ***************************************************************
		/// toJulianDays
		/// 
		/// This method initializes the days and second portion of this DATE
		/// object from the JulianDays specified.
		/// 
		/// **************************************************************
		/// </summary>
		public virtual void  toJulianDays(int[] days, int[] sec)
		{   
			_getLdxLib().ldxdtd(this.shareBytes(), days, sec);
		}
		
		/// <summary> ***************************************************************
		/// toNumber
		/// 
		/// This method returns the number representation of this date
		/// 
		/// **************************************************************
		/// </summary>
		public virtual NUMBER toNumber()
		{   
			NUMBER number = new NUMBER(_getLdxLib().ldxdyf(this.shareBytes()));
			return number;
		}
		
		/// <summary> ***************************************************************
		/// toString
		/// 
		/// Returns a string in the timestamp format, note that this is not
		/// overriding the toString() since the toString() has to be called
		/// for statics.
		/// **************************************************************
		/// </summary>
		public static System.String toString(sbyte[] x)
		{
			int[] tmp = new int[7];
			
			for (int i = 0; i < 7; i++)
			{
				// Negative sbytes are changed back to unsigned here, but BMN is 0x100, so x + 256
				// gives 0..255.
				if (x[i] < 0)
					tmp[i] = x[i] + DATE.BMN;
				else
					tmp[i] = x[i];
			}
			
			// The hour, minute and second bytes are stored plus one.
			tmp[4] -= 1;
			tmp[5] -= 1;
			tmp[6] -= 1;
			
			// year is first 2 bytes
			int y = (tmp[0] - 100) * 100 + (tmp[1] - 100);
			
			// month is 3rd byte
			System.String s = System.Convert.ToString(tmp[2]);
			
			// day is 4th byte
			return new System.Text.StringBuilder(s).Append("/").Append(tmp[3]).Append("/").Append(y).Append(" ").Append(tmp[4]).Append(":").Append(tmp[5]).Append(":").Append(tmp[6]).ToString();
		}
		
		/// <summary> ***************************************************************
		/// toText
		/// 
		/// This method returns the date as a string which has the format
		/// specified and the country specific nlsparam.
		/// 
		/// **************************************************************
		/// </summary>
		public virtual System.String toText(System.String format, System.String nlsparam)
		{   
			return _getLdxLib().ldxdts(this.shareBytes(), format, nlsparam);
		}
		
		/// <summary> ***************************************************************
		/// toText
		/// 
		/// This method returns the date as a string. The first paramater
		/// should be the format of the inputted Date object. (This method is good
		/// for escaping problem characters).
		/// 
		/// **************************************************************
		/// </summary>
		public virtual System.String toText(sbyte[] input, System.String format)
		{   
			return _getLdxLib().ldxdts(this.shareBytes(), input, format);
		}
		
		/// <summary> ***************************************************************
		/// toTime
		/// 
		/// This function returns a java.sql.Time value from a bytes[7] value. This
		/// is used in the defineBytesAccessors routine for dates.
		/// 
		/// **************************************************************
		/// </summary>
		public static java.sql.Time toTime(sbyte[] dbData)
		{
			int[] bytes = new int[7];

			for (int i = 0; i < 7; i++)
				bytes[i] = dbData[i] & 0xff;
			
			// This builds the time from the stored hour, minute and second, each minus one. The
			// date bytes are ignored.
			return new java.sql.Time(bytes[4] - 1, bytes[5] - 1, bytes[6] - 1);
		}
		
		public static java.sql.Time toTime(sbyte[] dbData, Calendar cal)
		{
			int[] bytes = new int[7];

			for (int i = 0; i < 7; i++)
				bytes[i] = dbData[i] & 0xff;
			
            if (cal == null)
                cal = Calendar.getInstance();

            cal.clear();

            // month is 0 based.
            cal.set(Calendar.YEAR, 1970);
            cal.set(Calendar.MONTH, 0);
            cal.set(Calendar.DATE, 1);
            cal.set(Calendar.HOUR_OF_DAY, bytes[4] - 1);
            cal.set(Calendar.MINUTE, bytes[5] - 1);
            cal.set(Calendar.SECOND, bytes[6] - 1);
            cal.set(Calendar.MILLISECOND, 0);

            java.sql.Time sqlTime = new java.sql.Time(cal.getTime().getTime());

            return sqlTime;
		}
		
		/// <summary> ***************************************************************
		/// toTimestamp
		/// 
		/// This function returns a java.sql.Timestamp value from a bytes[7]
		/// value.  This is used in the defineBytesAccessors routine for dates.
		/// 
		/// **************************************************************
		/// </summary>
		public static java.sql.Timestamp toTimestamp(sbyte[] dbData)
		{
			int[] bytes = new int[7];
			
			for (int i = 0; i < 7; i++)
				bytes[i] = dbData[i] & 0xff;

            int year = (bytes[0] - 100) * 100 + (bytes[1] - 100);
			// For Java have to deal with the before 0AD changes in Oracle.
			int javaYear = year - 1900;
			// This uses the same rule as toDate for years with no year 0.
			if (year <= 0)
				javaYear++;
			
			return new java.sql.Timestamp(javaYear, bytes[2] - 1, bytes[3], bytes[4] - 1, bytes[5] - 1, bytes[6] - 1, 0);
		}
		
		public static java.sql.Timestamp toTimestamp(sbyte[] dbData, Calendar cal)
		{       
			int[] bytes = new int[7];

			for (int i = 0; i < 7; i++)
				bytes[i] = dbData[i] & 0xff;
			
			int year = (bytes[0] - 100) * 100 + (bytes[1] - 100);

            if (cal == null)
                cal = Calendar.getInstance();

            cal.clear();

            // month is 0 based.  year 0 is 1 BC.
            cal.set(Calendar.YEAR, year);
            cal.set(Calendar.MONTH, bytes[2] - 1);
            cal.set(Calendar.DATE, bytes[3]);
            cal.set(Calendar.HOUR_OF_DAY, bytes[4] - 1);
            cal.set(Calendar.MINUTE, bytes[5] - 1);
            cal.set(Calendar.SECOND, bytes[6] - 1);
            cal.set(Calendar.MILLISECOND, 0);

            java.sql.Timestamp sqlTimestamp = new java.sql.Timestamp(cal.getTime().getTime());

            return sqlTimestamp;
        }
		
		/// <summary> ***************************************************************
		/// truncate
		/// 
		/// This method returns a date whose time portion is truncated
		/// to the unit specified by the format
		/// 
		/// **************************************************************
		/// </summary>
		public virtual DATE truncate(System.String format)
		{   
			DATE dt = new DATE(_getLdxLib().ldxtrn(this.shareBytes(), format));
			return dt;
		} 
	}
}
