/*
 * Keeps a static cache of time-zone transition lists, keyed by the low nine bits of a zone id, and
 * answers offset queries against it. updateTable fetches a packed byte image from the server
 * through TRANSDUMP, and addTrans decodes it into a Vector of OffsetDST entries (transition
 * timestamp, offset in milliseconds, DST flag) kept in byte order. getOffset and getLocalOffset
 * pick the entry that applies to a Calendar instant, so a zone must be loaded before it is
 * queried. Both scans take the first entry later than a given time, which only gives a meaningful
 * bracket when entries ascend by time.
 */
using System;

namespace oracle.sql
{
	using java_sql_Timestamp				= java.sql.Timestamp;
	using java_sql_SQLException				= java.sql.SQLException;
	using java_sql_PreparedStatement		= java.sql.PreparedStatement;
	using java_sql_ResultSet				= java.sql.ResultSet;
	using java_sql_Connection				= java.sql.Connection;
	
	using OracleLog							= oracle.jdbc.driver.OracleLog;
	using OracleConnection					= oracle.jdbc.driver.OracleConnection;
	using OracleCallableStatement			= oracle.jdbc.driver.OracleCallableStatement;
	
	using DBError							= oracle.jdbc.dbaccess.DBError;

	using Integer							= java.lang.Integer;
	using Boolean							= java.lang.Boolean;
	using Exception							= java.lang.Exception;
	using Calendar							= java.util.Calendar;
	using TimeZone							= java.util.TimeZone;
	using StringBuffer						= java.lang.StringBuffer;
	using SimpleTimeZone					= java.util.SimpleTimeZone;
	using Enumeration						= java.util.Enumeration;
	using Hashtable							= java.util.Hashtable;
	using Vector							= java.util.Vector;
	
	public class TIMEZONETAB
	{
		/// <summary>
		/// Bias removed from a record's offset-hour byte, so a byte of 20 means zero hours;
		/// OFFSET_MINUTE does the same for minutes with 60.
		/// </summary>
		private static int OFFSET_HOUR;
		private static int OFFSET_MINUTE;
		private static int HOUR_MILLISECOND;
		private static int MINUTE_MILLISECOND;
		/// <summary>
		/// Width in bytes of one transition record in the server image.
		/// </summary>
		private static int BYTE_SIZE;
		
		/// <summary>
		/// Maps Integer(id &amp; 0x1ff) to a Vector of OffsetDST; a later addTrans for the same key
		/// replaces the earlier Vector.
		/// </summary>
		private static Hashtable zonetab = null;
        static TIMEZONETAB() {
            zonetab = new java.util.Hashtable();
            OFFSET_HOUR = 20;
            OFFSET_MINUTE = 60;
            HOUR_MILLISECOND = 3600000;
            MINUTE_MILLISECOND = 60000;
            BYTE_SIZE = 10;
        }
        /// <summary>
        /// Byte 0 is the record count, read unsigned (0..255), and records follow from byte 1, ten
        /// bytes each, so rdata needs at least 1 + count*10 bytes. With a count of 2, t takes 1 and
        /// 11 and bytes 1 to 20 are read.
        /// </summary>
        public static void  addTrans(sbyte[] rdata, int id)
		{
			int [] intdata = new int [BYTE_SIZE];
			int t_size = rdata[0] & 0xff;
			Vector temp = new Vector(t_size);
			for (int t = 1; t < t_size * BYTE_SIZE; t += BYTE_SIZE)
			{
				for (int j = 0; j < BYTE_SIZE; ++j)
				{
					intdata[j] = (int) (rdata[j + t] & 0xff);
				}
				// Century and year-in-century each carry +100, so bytes 120 and 105 give 20*100 +
				// 5 = 2005. Month, hour, minute and second carry +1, which also makes the month
				// zero-based for Calendar; day of month is stored as is.
				int year = (intdata[0] - 100) * 100 + (intdata[1] - 100);
				int month = (intdata[2] - 1);
				int date = intdata[3];
				int hour = (intdata[4] - 1 );
				int min = (intdata[5] - 1);
				int sec = (intdata[6] - 1);
				
				// Calendar.getInstance uses the JVM default zone, so these fields are read as
				// wall-clock time in that zone when turned into epoch milliseconds.
				Calendar calendar = Calendar.getInstance();
				calendar.set(Calendar.YEAR, year);
				calendar.set(Calendar.MONTH, month);
				calendar.set(Calendar.DATE, date);
				calendar.set(Calendar.HOUR_OF_DAY, hour);
				calendar.set(Calendar.MINUTE, min);
				calendar.set(Calendar.SECOND, sec);
				calendar.set(Calendar.MILLISECOND, 0);
				long time = calendar.getTime().getTime();
				
				// Bytes 25 and 90 give (25-20)*3600000 + (90-60)*60000 = 19800000 ms, i.e. +5:30;
				// bytes below the biases give negative offsets.
				int offset_time = (intdata[7] - OFFSET_HOUR)
					* HOUR_MILLISECOND + (intdata[8] - OFFSET_MINUTE)
					* MINUTE_MILLISECOND;
				sbyte dst = (sbyte) intdata[9];
				java_sql_Timestamp ts = new java_sql_Timestamp(time);
				OffsetDST os = new OffsetDST(ts, offset_time, dst);
				temp.addElement(os);
			}
			zonetab.put(new Integer(id & 0x1ff), temp);
		}
		
		/// <summary>
		/// Returns true when no list is stored under id's masked key and false when one is; with
		/// key 5 loaded, checkID(0x205) is false.
		/// </summary>
		public static bool checkID(int id)
		{
			int key = id & 0x1ff;
			
			int length = zonetab.size();
			int[] keyarry = new int[length];
			keyarry = getIDs();
			int i;
			
			for (i = 0; i < zonetab.size(); ++i)
			{
				if (key == keyarry[i])
					break;
			}
			
			if (i == zonetab.size())
				return true;
			else
				return false;
		}
		
		/// <summary>
		/// Prints each entry as timestamp, offset in milliseconds and DST flag, four spaces apart.
		/// id is used unmasked, and an id with no entry leaves value null, so value.elements()
		/// throws NullPointerException.
		/// </summary>
		public static void  displayTable(int id)
		{
			Vector value;
			java_sql_Timestamp defalt;
			int offset, index;
			
			value = new Vector();
			defalt = new java_sql_Timestamp(0L);
			offset = 0;
			index = 0;
			Enumeration e;
	int i;
			
			value = (Vector) zonetab.get(new Integer(id));
			e = value.elements();
			for (i = 0; i < value.size(); ++i)
			{
				java.lang.System.@out.print(((OffsetDST)value.elementAt(i)).getTimestamp().ToString());
				java.lang.System.@out.print("    ");
				java.lang.System.@out.print(((OffsetDST)value.elementAt(i)).getOFFSET());
				java.lang.System.@out.print("    ");
				java.lang.System.@out.println((int) ((OffsetDST)value.elementAt(i)).getDSTFLAG());
			}
		}

    public TIMEZONETAB() {
    }

    private static int[] getIDs() {
            int i = zonetab.size();
            int[] ai = new int[i];
            int j = 0;
            Enumeration enumeration = zonetab.keys();
            while (enumeration.hasMoreElements()) {
                ai[j++] = ((Integer)enumeration.nextElement()).intValue();
            }
            return ai;
        }

		/// <summary>
		/// Copies the offset and DST flag of the chosen entry into result and returns 1 when the
		/// instant lies in the one-hour window at a DST change worked out below, otherwise 0.
		/// </summary>
		public static sbyte getLocalOffset(Calendar calendar, int id, OffsetDST result)
		{
			Vector value;
			Calendar C1, C2, C3;
			int time_a, time_b;
			Calendar date_a;
			java_sql_Timestamp date_time;
			int offset;
			Enumeration e;
			int i, index1;
			int os1, os2, tmp;
			int dst1, dst2;
			int res;
			value = new Vector();
			index1 = 0;
			res = 0;
			C1 = Calendar.getInstance();
			C2 = Calendar.getInstance();
			C3 = Calendar.getInstance();
			
			C3.setTime(new java_sql_Timestamp(calendar.getTime().getTime()));
			time_a = 0;
			time_b = 0;
			
			// The search compares midnight on day 1 of the instant's month (default zone) with the
			// transitions, not the instant itself.
			date_a = Calendar.getInstance();
			date_a.set(Calendar.YEAR, C3.get(Calendar.YEAR));
			date_a.set(Calendar.MONTH, C3.get(Calendar.MONTH));
			date_a.set(Calendar.DATE, 1);
			date_a.set(Calendar.HOUR_OF_DAY, 0);
			date_a.set(Calendar.MINUTE, 0);
			date_a.set(Calendar.SECOND, 0);
			date_a.set(Calendar.MILLISECOND, 0);
			date_time = new java_sql_Timestamp(date_a.getTime().getTime());
			offset = 0;
			
			
			value = (Vector) zonetab.get(new Integer(id & 0x1ff));
			e = value.elements();
			// i stops at the first transition after the month start, and time_a and time_b bracket
			// it; a month start before every transition throws SQLException. If none follows, the
			// last entry is used and 0 is returned; an empty list gives index -1 and elementAt
			// throws.
			for (i = 0; e.hasMoreElements(); i = i + 1)
			{
				{
					if (((java.util.Date) date_time).before((java.util.Date) ((OffsetDST)e.nextElement()).getTimestamp()))
					{
						if (i == 0 ) {
							throw new java.sql.SQLException();
						}
						time_a = i - 1;
						time_b = i;
						index1 = i;
						break;
					}
				}
			}
			
			if (i == value.size())
			{
				index1 = i - 1;
			}
			else
			{
				os1 = ((OffsetDST)value.elementAt(time_a)).getOFFSET();
				os2 = ((OffsetDST)value.elementAt(time_b)).getOFFSET();
				dst1 = ((OffsetDST)value.elementAt(time_a)).getDSTFLAG();
				dst2 = ((OffsetDST)value.elementAt(time_b)).getDSTFLAG();
				
				// C1 and C2 are the bracketing transitions shifted by their own offsets: 19800000
				// adds 5 hours then 30 minutes, and a negative offset subtracts both parts.
				C1.setTime((java.util.Date) ((OffsetDST)value.elementAt(time_a)).getTimestamp());
				C2.setTime((java.util.Date) ((OffsetDST)value.elementAt(time_b)).getTimestamp());
				
				C1.add(Calendar.HOUR, os1 / HOUR_MILLISECOND);
				C1.add(Calendar.MINUTE, os1 % HOUR_MILLISECOND / MINUTE_MILLISECOND);

				C2.add(Calendar.HOUR, os2 / HOUR_MILLISECOND);
				C2.add(Calendar.MINUTE, os2 % HOUR_MILLISECOND / MINUTE_MILLISECOND);
				
				// index1 starts at time_b. Before C1 it moves back two entries, before C2 it moves
				// back to time_a, and otherwise it stays unless the DST flag rises and the instant
				// minus one hour is still before C1. With transitions Jan 1, Mar 27, Oct 30 and an
				// instant of Mar 10, the month start Mar 1 stops i at 1; Mar 10 is before C2, so
				// entry 0 is used, while Mar 28 keeps entry 1.
				tmp = C3.before(C1)?1:0;
				if (tmp != 0)
				{
					index1 = index1 - 2;
				}
				else if (C3.before(C2) && !C3.Equals(C2))
				{
					index1 = index1 - 1;
				}
				else if (dst1 < dst2)
				{
					C3.add(Calendar.HOUR, - 1);
					if (C3.before(C1))
					{
						index1 = index1 - 1;
					}
				}
				// Compares the unshifted calendar with C2. When the flag rises the result is 1 for
				// C2-1h <= calendar < C2, and when it falls it is 1 for C2 <= calendar <= C2+1h.
				// Equal flags leave 0. C2 is shifted and then shifted back, so each branch tests
				// the same base time.
				if (dst1 < dst2)
				{
					C2.add(Calendar.HOUR, - 1);
					if (C2.after(calendar))
					{
						res = 0;
					}
					else
					{
						C2.add(Calendar.HOUR, 1);
						if (C2.after(calendar))
						{
							res = 1;
						}
						else
						{
							res = 0;
						}
					}
				}
				else if (dst2 < dst1)
				{
					C2.add(Calendar.HOUR, 1);
					if (C2.before(calendar))
					{
						res = 0;
					}
					else
					{
						C2.add(Calendar.HOUR, - 1);
						if (C2.after(calendar))
						{
							res = 0;
						}
						else
						{
							res = 1;
						}
					}
				}
			}
			result.setOFFSET(((OffsetDST)value.elementAt(index1)).getOFFSET());
			result.setDSTFLAG(((OffsetDST)value.elementAt(index1)).getDSTFLAG()); 
			return (sbyte) res;
		}
		
	/// <summary>
	/// Returns the offset of the last entry at or before the calendar's instant, and the last entry
	/// when none is later. An instant before the first entry throws SQLException. Unlike
	/// getLocalOffset, it compares the instant itself and does not shift timestamps.
	/// </summary>
	public static int getOffset(Calendar calendar, int id)
		{
			Vector value;
			int time_a;
			int index1;
			java_sql_Timestamp date_time;
			Enumeration e;
			int i;
			value = new Vector();
			time_a = 0;
			index1 = 0;
			date_time = new java_sql_Timestamp(calendar.getTime().getTime());
			value = (Vector) zonetab.get(new Integer(id & 0x1ff));
			e = value.elements();
			for (i = 0; e.hasMoreElements(); i = i + 1)
			{
				{
					if (((java.util.Date) date_time).before((java.util.Date) ((OffsetDST)e.nextElement()).getTimestamp()))
					{
						if (i != 0)
						{
							break;
						}
						else
						{
							throw new java.sql.SQLException();
						}
					}
				}
			}
			
			// After a break i is the first later entry, and after a full scan it is value.size(),
			// so i-1 is right either way; an empty list gives -1 and elementAt throws.
			index1 = i - 1;
			return ((OffsetDST)value.elementAt(index1)).getOFFSET();
		}

		/// <summary>
		/// A null image raises NullPointerException before the cache is touched; otherwise any list
		/// cached under the same masked key is replaced.
		/// </summary>
		public static void  updateTable(java_sql_Connection connection, int id)
		{
			sbyte[] zone;
			zone = TRANSDUMP.getTransitions(connection, id);
			if (zone == null)
				throw new java.lang.NullPointerException();
			addTrans(zone, id);
		}
	}
}
