/*
 * Turns the driver's internal error numbers into java.sql exceptions and warnings, and maps server
 * error numbers to SQLState strings. An internal number n becomes vendor code 17000+n and message
 * key "ORA-" followed by that code. findMessage resolves the key through a message-catalog class
 * that it loads by reflection, and falls back to placeholder text when that class cannot be
 * loaded. The int-based throw and warning overloads look up the message and vendor code, then hand
 * off to string-based overloads that build the exception or warning; most of them treat 0 and 13
 * as "no error". The batch helpers trim the update-count array to the statements that succeeded
 * before raising BatchUpdateException, and ErrorToSQLState checks an exact-match table first and
 * an ordered range table second.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.io;
using java.sql;
using oracle.jdbc.driver;
using oracle.jdbc.util;
using oracle.jdbc2;
namespace oracle.jdbc.dbaccess
{



	public partial class DBError
	{
		/// <summary>
		/// Set only after the catalog class has been instantiated; while it is false, findMessage
		/// retries the reflection load on every call.
		/// </summary>
		private static bool m_loadedMessages;
		/// <summary>
		/// The message catalog instance; it stays null when loading failed, and findMessage then
		/// builds placeholder text from the key instead of calling msg.
		/// </summary>
		private static Message m_message;
		/// <summary>
		/// Fully qualified name passed to Class.forName in findMessage; it is assigned in the
		/// static constructor.
		/// </summary>
		private static String m_msgClassName;
		/// <summary>
		/// Exact server-error-to-SQLState pairs, which ErrorToSQLState searches before it tries any
		/// range.
		/// </summary>
		internal static readonly SQLStateMapping[] mappings;
		/// <summary>
		/// Ordered ranges that ErrorToSQLState searches after mappings; an entry matches when low
		/// &lt; error &lt;= high, and the first matching entry in array order wins.
		/// </summary>
		internal static readonly SQLStateRange[] ranges;

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static SQLWarning newSqlWarning(int errNum)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.newSqlWarning(errNum=").append(errNum).append(")").ToString());
			}

			// A null chain head makes addSqlWarning return the new warning itself, so the result
			// is a one-warning chain, or null for codes 0 and 13.
			return addSqlWarning((SQLWarning) null, errNum);
		} // end of method newSqlWarning(int)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static SQLWarning newSqlWarning(int errNum, Object obj)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.newSqlWarning(errNum=").append(errNum).append(", obj=").append(obj).append(")").ToString());
			}

			// Same null-head approach; obj travels with the key into findMessage for the message
			// text.
			return addSqlWarning((SQLWarning) null, errNum, obj);
		} // end of method newSqlWarning(int, Object)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static SQLWarning newSqlWarning(String reason, String sqlState, int vendorCode)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.newSqlWarning(reason=").append(reason).append(", SQLState=").append(sqlState).append(", vendorCode=").append(vendorCode).append(")").ToString());
			}

			// Unlike the int overloads, this applies no 0/13 filter, so a warning is always built
			// from the given text.
			return addSqlWarning((SQLWarning) null, reason, sqlState, vendorCode);
		} // end of method newSqlWarning(String, String, int)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static SQLWarning addSqlWarning(SQLWarning firstWarning, int errNum, Object obj)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.addSqlWarning(first_warning=").append(firstWarning).append(", errNum=").append(errNum).append(", obj=").append(obj).append(")").ToString());
			}

			// Codes 0 (EOJ_SUCCESS) and 13 (EOJ_WAS_NULL) add nothing; the chain comes back
			// unchanged, and it may be null.
			if (errNum == 0 || errNum == 13)
			{
				return firstWarning;
			}

			String message = findMessage(errNum, obj);
			int vendorCode = getVendorCode(errNum);
			// Prefixes the catalog text with "Warning: " and leaves SQLState null; for errNum 110
			// the vendor code is 17110 and the lookup key is ORA-17110.
			return addSqlWarning(firstWarning, new StringBuffer("Warning: ").append(message).ToString(), (String) null, vendorCode);
		} // end of method addSqlWarning(SQLWarning, int, Object)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static SQLWarning addSqlWarning(SQLWarning firstWarning, int errNum)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.addSqlWarning(first_warning=").append(firstWarning).append(", errNum=").append(errNum).append(")").ToString());
			}

			// Delegates with a null obj, so the message lookup gets no extra value.
			return addSqlWarning(firstWarning, errNum, (Object) null);
		} // end of method addSqlWarning(SQLWarning, int)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static SQLWarning addSqlWarning(SQLWarning firstWarning, String reason, String sqlState, int vendorCode)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.addSqlWarning(first_warning=").append(firstWarning).append("reason=\"").append(reason).append("\", SQLState=").append(sqlState).append(", vendorCode=").append(vendorCode).append(")").ToString());
			}

			// Every string-based warning path builds its SQLWarning here before linking it into
			// the chain.
			SQLWarning newWarning = new SQLWarning(reason, sqlState, vendorCode);
			return addSqlWarning(firstWarning, newWarning);
		} // end of method addSqlWarning(SQLWarning, String, String, int)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static SQLWarning addSqlWarning(SQLWarning firstWarning, SQLWarning newWarning)
		{
			// An empty chain is replaced by the new warning, so callers must keep the returned
			// value as their chain head.
			if (firstWarning == null)
			{
				return newWarning;
			}

			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.addSqlWarning(first_warning=").append(firstWarning).append(", new_warning=").append(newWarning).append(")").ToString());
				if (newWarning != null)
				{
					OracleLog.print((Object) null, 1, 4, 32, new StringBuffer("DBError.newSqlWarning(reason=\"").append(newWarning.getMessage()).append("\", SQLState=").append(newWarning.getSQLState()).append(", vendorCode=").append(newWarning.getErrorCode()).append(")").ToString());
				}
			}

			// The new warning is attached through setNextWarning and the original head is
			// returned, so a caller's existing head reference stays valid.
			firstWarning.setNextWarning(newWarning);
			return firstWarning;
		} // end of method addSqlWarning(SQLWarning, SQLWarning)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void throwSqlException(int errNum)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.throwSqlException(errNum=").append(errNum).append(")").ToString());
			}

			// Null obj means the message text is looked up with no extra value.
			throwSqlException(errNum, (Object) null);
		} // end of method throwSqlException(int)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void throwSqlException(int errNum, Object obj)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.throwSqlException(errNum=").append(errNum).append(", obj=").append(obj).append(")").ToString());
			}

			// Codes 0 and 13 return quietly, so callers can pass any status code and only real
			// errors throw.
			if (errNum == 0 || errNum == 13)
			{
				return;
			}

			String message = findMessage(errNum, obj);
			int vendorCode = getVendorCode(errNum);
			// SQLState is left null; for example, errNum 8 yields vendor code 17008 with the text
			// looked up under ORA-17008.
			throwSqlException(message, (String) null, vendorCode);
		} // end of method throwSqlException(int, Object)

		public static SQLException newSqlException(int errNum)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.newSqlException(").append(errNum).append(")").ToString());
			}

			// Builds the exception without throwing it, for callers that throw or chain it
			// themselves.
			return newSqlException(errNum, (Object) null);
		} // end of method newSqlException(int)

		public static SQLException newSqlException(int errNum, Object obj)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.newSqlException(errNum=").append(errNum).append(", obj=").append(obj).append(")").ToString());
			}

			// There is no 0/13 check here, so errNum 0 still produces an exception object, with
			// vendor code 17000.
			String message = findMessage(errNum, obj);
			int vendorCode = getVendorCode(errNum);
			return new SQLException(message, (String) null, vendorCode);
		} // end of method newSqlException(int, Object)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void throwSqlException(String reason, String sqlState, int vendorCode)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.throwSqlException(reason=\"").append(reason).append("\", SQLState=").append(sqlState).append(", vendorCode=").append(vendorCode).append(")").ToString());
			}

			// Every int-based SQLException throw path that reaches a real error ends in this
			// throw.
			throw new SQLException(reason, sqlState, vendorCode);
		} // end of method throwSqlException(String, String, int)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void throwSqlException(SQLException nextException, int errNum, Object obj)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.throwSqlException(next_exception=").append(nextException).append(", errNum=").append(errNum).append(", obj=").append(obj).append(")").ToString());
			}

			// As on the other int paths, 0 and 13 return without throwing, and nextException is
			// not thrown either.
			if (errNum == 0 || errNum == 13)
			{
				return;
			}

			String message = findMessage(errNum, obj);
			int vendorCode = getVendorCode(errNum);
			SQLException sqlexception = new SQLException(message, (String) null, vendorCode);
			// The caller's exception becomes the next link, so the earlier failure stays reachable
			// through getNextException.
			sqlexception.setNextException(nextException);

			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.throwSqlException(next_exception, errNum, obj):\n msg=").append(message).append(", vendor_code=").append(vendorCode).append(" throw ").append(sqlexception).ToString());
			}

			throw sqlexception;
		} // end of method throwSqlException(SQLException, int, Object)

		public static void addSqlException(SQLException ex, String reason, String sqlState, int vendorCode)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.addSqlException(ex=").append(ex).append(", reason=\"").append(reason).append("\", SQLState=").append(sqlState).append(", vendorCode=").append(vendorCode).append(")").ToString());
			}

			SQLException next = new SQLException(reason, sqlState, vendorCode);
			// ex must be non-null because setNextException is called on it; the new link is
			// attached to ex and nothing is thrown.
			ex.setNextException(next);
		} // end of method addSqlException(SQLException, String, String, int)

		[JavaThrownExceptions("1;oracle/jdbc2/BatchUpdateException;")]
		public static void throwBatchUpdateException(int errNum, int nSuccess, int[] updateCounts)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.throwBatchUpdateException(errNum=").append(errNum).append(", nSuccess=").append(nSuccess).append(", int[] updateCounts)").ToString());
			}

			// Delegates with a null obj; the success count and the array go through unchanged to
			// the trimming overload.
			throwBatchUpdateException(errNum, (Object) null, nSuccess, updateCounts);
		} // end of method throwBatchUpdateException(int, int, int[])

		[JavaThrownExceptions("1;oracle/jdbc2/BatchUpdateException;")]
		public static void throwBatchUpdateException(int errNum, Object obj, int nSuccess, int[] updateCounts)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.throwBatchUpdateException(errNum=").append(errNum).append(", obj=").append(obj).append(", nSuccess=").append(nSuccess).append(", int[] updateCounts)").ToString());
			}

			// Only 0 is filtered here; unlike throwSqlException, code 13 still throws.
			if (errNum == 0)
			{
				return;
			}

			String message = findMessage(errNum, obj);
			int vendorCode = getVendorCode(errNum);
			throwBatchUpdateException(message, (String) null, vendorCode, nSuccess, updateCounts);
		} // end of method throwBatchUpdateException(int, Object, int, int[])

		[JavaThrownExceptions("1;oracle/jdbc2/BatchUpdateException;")]
		public static void throwBatchUpdateException(String reason, String sqlState, int vendorCode, int nSuccess, int[] updateCounts)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.throwBatchUpdateException(reason=\"").append(reason).append("\", SQLState=").append(sqlState).append(", vendorCode=").append(vendorCode).append(", nSuccess=").append(nSuccess).append(", int[] updateCounts)").ToString());
			}

			// A negative success count is logged and treated as zero, so the exception then
			// carries an empty count array.
			if (nSuccess < 0)
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print((Object) null, 1, 4, 2, new StringBuffer("Invalid argument nSuccess of ").append(nSuccess).append(" (expected >= 0)").ToString());
				}

				nSuccess = 0;
			}

			int[] counts;
			// A null array becomes an empty one, so BatchUpdateException always receives a
			// non-null counts array.
			if (updateCounts == null)
			{
				counts = new int[0];
			}
			else
			{
				// When nSuccess covers the whole array, the caller's own array is passed on as it
				// is, not copied.
				if (nSuccess >= updateCounts.Length)
				{
					counts = updateCounts;
				}
				else
				{
					// Keeps only the first nSuccess counts: nSuccess 2 with {1, 1, -3, 0} yields
					// {1, 1}.
					counts = new int[nSuccess];
					int index = 0;
					while (index < nSuccess)
					{
						counts[index] = updateCounts[index];
						index = 1 + index;
					}
				}
			}

			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.throwBatchUpdateException(reason, SQLState, vendorCode, nSuccess, updateCounts):\n nSuccess= ").append(nSuccess).append(", reason=").append(reason).append(", SQLState=").append(sqlState).append(", vendorCode=").append(vendorCode).ToString());
			}

			// The trimmed counts show how many batched statements ran before the failure.
			throw new BatchUpdateException(reason, sqlState, vendorCode, counts);
		} // end of method throwBatchUpdateException(String, String, int, int, int[])

		[JavaThrownExceptions("1;oracle/jdbc2/BatchUpdateException;")]
		public static void throwBatchUpdateException(SQLException sqlexception, int nSuccess, int[] updateCounts)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.throwBatchUpdateException(se=").append(sqlexception).append(", nSuccess=").append(nSuccess).append(", int[] updateCounts)").ToString());
			}

			// Applies the same clamping and trimming rules as the string-based overload above.
			if (nSuccess < 0)
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print((Object) null, 1, 4, 2, new StringBuffer("DBError.throwBatchUpdateException(se, nSuccess, updateCounts[]):\n Invalid argument nSuccess of ").append(nSuccess).append(" (expected >= 0)").ToString());
				}

				nSuccess = 0;
			}

			int[] counts;
			if (updateCounts == null)
			{
				counts = new int[0];
			}
			else
			{
				if (nSuccess >= updateCounts.Length)
				{
					counts = updateCounts;
				}
				else
				{
					counts = new int[nSuccess];
					int index = 0;
					while (index < nSuccess)
					{
						counts[index] = updateCounts[index];
						index = 1 + index;
					}
				}
			}

			// Copies the message, SQLState and vendor code from the given exception, then chains
			// that exception as next so all its details remain reachable.
			BatchUpdateException batchupdateexception = new BatchUpdateException(sqlexception.getMessage(), sqlexception.getSQLState(), sqlexception.getErrorCode(), counts);
			batchupdateexception.setNextException(sqlexception);
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.throwBatchUpdateException(se, nSuccess, updateCounts[]):\n nSuccess=").append(nSuccess).append(", throw ").append(batchupdateexception).ToString());
			}

			throw batchupdateexception;
		} // end of method throwBatchUpdateException(SQLException, int, int[])

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void throwUnsupportedFeatureSqlException()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, "DBError.throwUnsupportedFeatureSqlException()");
			}

			// 23 is EOJ_UNSUPPORTED_FEATURE, which gives vendor code 17023 and key ORA-17023.
			throwSqlException(23);
		} // end of method throwUnsupportedFeatureSqlException()

		[JavaThrownExceptions("1;java/io/IOException;")]
		public static void SQLToIOException(SQLException sqlexception)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.SQLToIOException(").append(sqlexception).append(")").ToString());
			}

			// Only the message carries over; SQLState, vendor code and any chained exceptions do
			// not reach the IOException.
			throw new IOException(sqlexception.getMessage());
		} // end of method SQLToIOException(SQLException)

		/// <summary>
		/// An I/O failure becomes the driver's "Io exception" (EOJ_IOEXCEPTION) with the I/O
		/// message appended; a message that already names a server error ("ORA-nnnnn: ...") keeps
		/// that number as the vendor code.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void throwSqlException(IOException ioexception)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.throwSqlException(").append(ioexception).append(")").ToString());
			}

			String ioMessage = ioexception.getMessage();
			// A length of 9 is the minimum needed to hold "ORA-" plus five characters for the
			// number.
			if (ioMessage != null && StringImpl.startsWith(ioMessage, "ORA-") && StringImpl.length(ioMessage) >= 9)
			{
				try
				{
					// For "ORA-00601: cleanup lock conflict" the substring from 4 to 9 is "00601",
					// so vendor code 601 is thrown with the full text as the message; after a good
					// parse control never falls through, because that call always throws.
					int vendorCode = Integer.parseInt(StringImpl.substring(ioMessage, 4, 9));
					throwSqlException(ioMessage, (String) null, vendorCode);
				}
				catch (NumberFormatException)
				{
				}
			}
			// Reached when the text is null, lacks the ORA- prefix, is too short, or its five
			// characters do not parse; it throws vendor code 17002 and passes the I/O text as obj.
			throwSqlException(EOJ_IOEXCEPTION, ioMessage);
		} // end of method throwSqlException(IOException)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void check_error(IOException ioexception)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.check_error(").append(ioexception).append(")").ToString());
			}

			// Delegates unchanged to throwSqlException(IOException), so the ORA- parsing applies
			// here too.
			throwSqlException(ioexception);
		} // end of method check_error(IOException)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void check_error(int errNum, Object obj)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.check_error(errNum=").append(errNum).append(", obj=").append(obj).append(")").ToString());
			}

			// Throws only for real errors; 0 and 13 return without an exception.
			throwSqlException(errNum, obj);
		} // end of method check_error(int, Object)

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void check_error(int errNum)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.check_error(errNum=").append(errNum).append(")").ToString());
			}

			// Delegates with a null obj, so the same 0/13 filtering applies.
			throwSqlException(errNum, (Object) null);
		} // end of method check_error(int)

		[JavaFlags(8)]
		internal static String findMessage(int errNum, Object obj)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.findMessage(errNum=").append(errNum).append(", obj=").append(obj).append(")").ToString());
				OracleLog.print((Object) null, 1, 4, 32, new StringBuffer("DBError.findMessage(errNum, obj): m_loadedMessages=").append(m_loadedMessages).ToString());
			}

			// The catalog is loaded lazily on first use; a failed load leaves the flag false so
			// that the next call tries again.
			if (!m_loadedMessages)
			{
				try
				{
					// Reflection creates the catalog from m_msgClassName, and the cast requires
					// that class to be a Message.
					m_message = (Message) Class.forName(m_msgClassName).newInstance();
					m_loadedMessages = true;
				}
				catch (ClassNotFoundException)
				{
				}
				catch (IllegalAccessException)
				{
				}
				catch (InstantiationException)
				{
				}
				catch (System.Exception exception)
				{
					// Failures other than the three caught above are converted with
					// ThrowableWrapper.wrapThrowable and rethrown after logging, so they reach the
					// caller instead of producing placeholder text.
					Throwable throwable = ThrowableWrapper.wrapThrowable(exception);
					if (!m_loadedMessages && OracleLog.TRACE)
					{
						OracleLog.print((Object) null, 1, 4, 8, new StringBuffer("DBError.findMessage(errNum, obj): Failed to load class ").append(m_msgClassName).ToString());
					}

					throw throwable;
				}
				// Reached after a success or after one of the three silent catches; a failure is
				// only logged, and the method then continues down the placeholder path.
				if (!m_loadedMessages && OracleLog.TRACE)
				{
					OracleLog.print((Object) null, 1, 4, 8, new StringBuffer("DBError.findMessage(errNum, obj): Failed to load class ").append(m_msgClassName).ToString());
				}

			}

			// The key follows the vendor-code rule; errNum 6 gives "ORA-17006".
			String key = getMsgKey(errNum);
			String message;
			// With no catalog, the text is the key plus a fixed placeholder, with obj appended
			// after a space when present: errNum 6 and a null obj give "ORA-17006: (no message for
			// error)".
			if (m_message == null)
			{
				if (obj == null)
				{
					message = new StringBuffer(StringImpl.valueOf((Object) key)).append(": (no message for error)").ToString();
				}
				else
				{
					message = new StringBuffer(StringImpl.valueOf((Object) key)).append(": (no message for error) ").append(obj).ToString();
				}

			}
			else
			{
				// The loaded catalog builds the text from the key and obj.
				message = m_message.msg(key, obj);
			}

			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 8, new StringBuffer("DBError.findMessage(errNum, obj): returned ").append(message).ToString());
			}

			return message;
		} // end of method findMessage(int, Object)

		public static String ErrorToSQLState(int error)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.ErrorToSQLState(").append(error).append(")").ToString());
			}

			// Exact matches win even where a range also covers the number: 1403 returns "02000",
			// although range 1401–1478 would give "72000".
			for (int index = 0; index < mappings.Length; index = 1 + index)
			{
				if (error == mappings[index].err)
				{
					return mappings[index].SQLState;
				}
			}

			// Bounds are low-exclusive and high-inclusive, and the first entry in array order
			// wins, so a narrow range placed before a wider overlapping one takes precedence: 1001
			// matches 1000–1003 and returns "24000", not the later 999–1099 entry.
			for (int index = 0; index < ranges.Length; index = 1 + index)
			{
				if (error > ranges[index].low && error <= ranges[index].high)
				{
					return ranges[index].SQLState;
				}
			}

			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, "DBError.ErrorToSQLState(oracleError): returned 99999");
			}

			// Numbers found in neither table map to "99999"; 1300, for example, falls in a gap
			// between 1099–1250 and 1399–1401.
			return "99999";
		} // end of method ErrorToSQLState(int)

		public static int getVendorCode(int errNum)
		{
			// Codes at or above 500 (JDBC_MAX_ERRORS) are only logged, not rejected, and the sum
			// is still returned.
			if (errNum >= 500 && OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 8, new StringBuffer("DBError.getVendorCode(").append(errNum).append("), ").append(errNum).append(" is out of range").ToString());
			}

			// 17000 equals JDBC_ERROR_BASE: errNum 23 gives 17023, and a TTC code such as 401
			// gives 17401.
			return (17000 + errNum);
		} // end of method getVendorCode(int)

		[JavaFlags(8)]
		internal static String getMsgKey(int errNum)
		{
			int vendorCode = getVendorCode(errNum);
			// Key format is "ORA-" plus the decimal vendor code; findMessage uses the key both for
			// the catalog lookup and for the fallback text.
			String key = new StringBuffer("ORA-").append(Integer.toString(vendorCode)).ToString();
			if (OracleLog.TRACE)
			{
				OracleLog.print((Object) null, 1, 4, 16, new StringBuffer("DBError.getMsgKey(errNum=").append(errNum).append("): returned ").append(key).ToString());
			}

			return key;
		} // end of method getMsgKey(int)

		public static void test()
		{
			OracleLog.config(0, 1, 32);
			OracleLog.setSubmodMask(1, 4);
			// setLogStream directs log output to standard output, so each printSqlException call
			// below is visible there.
			OracleLog.setLogStream(java.lang.System.@out);
			try
			{
				// Each try block exercises one path and prints whatever SQLException it catches;
				// this string overload throws with exactly the state and code it is given.
				DBError.throwSqlException("exception_message_1", "sql_state_1", 25);
			}
			catch (SQLException sqlexception)
			{
				DBError.printSqlException(sqlexception);
			}
			try
			{
				String s = StringImpl.createString("object_string");
				// 412 with a string obj passes that string to the message lookup under key
				// ORA-17412.
				DBError.throwSqlException(412, (Object) s);
			}
			catch (SQLException sqlexception)
			{
				DBError.printSqlException(sqlexception);
			}
			try
			{
				DBError.throwSqlException(6);
			}
			catch (SQLException sqlexception)
			{
				DBError.printSqlException(sqlexception);
			}
			try
			{
				// 999 is past the 500 threshold, so getVendorCode logs it and the key becomes
				// ORA-17999.
				DBError.throwSqlException(999);
			}
			catch (SQLException sqlexception)
			{
				DBError.printSqlException(sqlexception);
			}
			try
			{
				// 13 returns without throwing, so this block prints nothing.
				DBError.throwSqlException(13);
			}
			catch (SQLException sqlexception)
			{
				DBError.printSqlException(sqlexception);
			}
			try
			{
				IOException ioexception = new IOException("ORA-00601: cleanup lock conflict");
				// Takes the ORA- prefix path, giving vendor code 601 with the original text as the
				// message.
				DBError.throwSqlException(ioexception);
			}
			catch (SQLException sqlexception)
			{
				DBError.printSqlException(sqlexception);
			}
			try
			{
				IOException ioexception = new IOException("some unknown io exception");
				// Has no ORA- prefix, so this becomes error 2 with vendor code 17002.
				DBError.throwSqlException(ioexception);
			}
			catch (SQLException sqlexception)
			{
				DBError.printSqlException(sqlexception);
			}
		} // end of method test()

		public static void printSqlException(SQLException sqlexception)
		{
			// These prints are not wrapped in an OracleLog.TRACE check, unlike the tracing
			// elsewhere in the class.
			OracleLog.print((Object) null, 1, 4, 32, "SQLException:");
			OracleLog.print((Object) null, 1, 4, 32, new StringBuffer("  message  = \"").append(sqlexception.getMessage()).append("\"").ToString());
			OracleLog.print((Object) null, 1, 4, 32, new StringBuffer("  SQLState = \"").append(sqlexception.getSQLState()).append("\"").ToString());
			OracleLog.print((Object) null, 1, 4, 32, new StringBuffer("  errCode  = ").append(sqlexception.getErrorCode()).ToString());
		} // end of method printSqlException(SQLException)

		public DBError()
		{
		} // end of ctor DBError()

		[JavaFlags(8)]
		static DBError()
		{
			m_message = null;
			// This class is loaded by reflection on the first findMessage call, not here.
			m_msgClassName = "oracle.jdbc.dbaccess.Message11";
			// Exact pairs that ErrorToSQLState checks first; several numbers share a state, for
			// example 1422 and 1427 both give "21000".
			mappings = new SQLStateMapping[]
			{
				new SQLStateMapping(0, "00000"),
				new SQLStateMapping(1, "23000"),
				new SQLStateMapping(22, "42000"),
				new SQLStateMapping(100, "02000"),
				new SQLStateMapping(251, "42000"),
				new SQLStateMapping(1025, "22023"),
				new SQLStateMapping(1031, "42000"),
				new SQLStateMapping(1095, "02000"),
				new SQLStateMapping(1402, "44000"),
				new SQLStateMapping(1403, "02000"),
				new SQLStateMapping(1405, "22002"),
				new SQLStateMapping(1406, "22001"),
				new SQLStateMapping(1410, "24000"),
				new SQLStateMapping(1411, "22022"),
				new SQLStateMapping(1422, "21000"),
				new SQLStateMapping(1424, "22025"),
				new SQLStateMapping(1425, "22019"),
				new SQLStateMapping(1426, "22003"),
				new SQLStateMapping(1427, "21000"),
				new SQLStateMapping(1438, "22003"),
				new SQLStateMapping(1455, "22003"),
				new SQLStateMapping(1457, "22003"),
				new SQLStateMapping(1476, "22012"),
				new SQLStateMapping(1488, "22023"),
				new SQLStateMapping(8006, "24000")
			};
			// Order matters because some entries overlap: 2090–2092 comes before 1899–2099 so 2091
			// gives "40000", and 6510–6511 comes before 6499–6599 so 6511 gives "24000". A shared
			// endpoint such as 369 belongs to the range where it is the high bound, here 199–369.
			ranges = new SQLStateRange[]
			{
				new SQLStateRange(17, 21, "61000"),
				new SQLStateRange(23, 35, "61000"),
				new SQLStateRange(49, 68, "61000"),
				new SQLStateRange(100, 120, "62000"),
				new SQLStateRange(149, 159, "63000"),
				new SQLStateRange(199, 369, "64000"),
				new SQLStateRange(369, 429, "60000"),
				new SQLStateRange(429, 439, "67000"),
				new SQLStateRange(439, 569, "62000"),
				new SQLStateRange(569, 599, "69000"),
				new SQLStateRange(599, 899, "60000"),
				new SQLStateRange(899, 999, "42000"),
				new SQLStateRange(1000, 1003, "24000"),
				new SQLStateRange(999, 1099, "72000"),
				new SQLStateRange(1099, 1250, "64000"),
				new SQLStateRange(1399, 1401, "23000"),
				new SQLStateRange(1401, 1478, "72000"),
				new SQLStateRange(1478, 1480, "22024"),
				new SQLStateRange(1480, 1489, "72000"),
				new SQLStateRange(1489, 1493, "42000"),
				new SQLStateRange(1493, 1499, "72000"),
				new SQLStateRange(1499, 1699, "72000"),
				new SQLStateRange(1699, 1799, "42000"),
				new SQLStateRange(1799, 1899, "22008"),
				new SQLStateRange(2090, 2092, "40000"),
				new SQLStateRange(1899, 2099, "42000"),
				new SQLStateRange(2139, 2289, "42000"),
				new SQLStateRange(2289, 2299, "23000"),
				new SQLStateRange(2375, 2399, "61000"),
				new SQLStateRange(2399, 2419, "72000"),
				new SQLStateRange(2419, 2424, "42000"),
				new SQLStateRange(2424, 2449, "72000"),
				new SQLStateRange(2449, 2499, "42000"),
				new SQLStateRange(2699, 2899, "63000"),
				new SQLStateRange(2999, 3099, "0A000"),
				new SQLStateRange(3099, 3199, "63000"),
				new SQLStateRange(3275, 3299, "42000"),
				new SQLStateRange(3999, 4019, "22023"),
				new SQLStateRange(4019, 4039, "61000"),
				new SQLStateRange(4039, 4059, "42000"),
				new SQLStateRange(4059, 4069, "72000"),
				new SQLStateRange(4069, 4099, "42000"),
				new SQLStateRange(5999, 6149, "66000"),
				new SQLStateRange(6199, 6249, "63000"),
				new SQLStateRange(6249, 6429, "66000"),
				new SQLStateRange(6429, 6449, "60000"),
				new SQLStateRange(6510, 6511, "24000"),
				new SQLStateRange(6499, 6599, "65000"),
				new SQLStateRange(6599, 6999, "66000"),
				new SQLStateRange(6999, 7199, "69000"),
				new SQLStateRange(7199, 7999, "60000"),
				new SQLStateRange(7999, 8190, "72000"),
				new SQLStateRange(9699, 9999, "60000"),
				new SQLStateRange(9999, 10999, "90000"),
				new SQLStateRange(11999, 12019, "72000"),
				new SQLStateRange(12299, 12499, "72000"),
				new SQLStateRange(12699, 21999, "72000"),
				new SQLStateRange(12099, 12299, "66000"),
				new SQLStateRange(12499, 12599, "66000")
			};
		} // end of method static initializer DBError
		/// <summary>
		/// The base that getVendorCode adds; the literal used there has the same value.
		/// </summary>
		public const int JDBC_ERROR_BASE = 17000;
		/// <summary>
		/// The threshold at or above which getVendorCode logs a code as out of range.
		/// </summary>
		public const int JDBC_MAX_ERRORS = 500;
		/// <summary>
		/// Internal error numbers; each maps to vendor code 17000 plus its value and to the message
		/// key ORA- followed by that code.
		/// </summary>
		public const int EOJ_SUCCESS              = 0;
		public const int EOJ_ERROR                = 1;
		public const int EOJ_IOEXCEPTION          = 2;
		public const int EOJ_INVALID_COLUMN_INDEX = 3;
		public const int EOJ_INVALID_COLUMN_TYPE  = 4;
		public const int EOJ_UNSUPPORTED_COLUMN_TYPE = 5;
		public const int EOJ_INVALID_COLUMN_NAME  = 6;
		public const int EOJ_INVALID_DYNAMIC_COLUMN = 7;
		public const int EOJ_CLOSED_CONNECTION    = 8;
		public const int EOJ_CLOSED_STATEMENT     = 9;
		public const int EOJ_CLOSED_RESULTSET     = 10;
		public const int EOJ_EXHAUSTED_RESULTSET  = 11;
		public const int EOJ_TYPE_CONFLICT        = 12;
		/// <summary>
		/// The int-based throw and warning methods skip this code just as they skip EOJ_SUCCESS,
		/// though the batch overload does not.
		/// </summary>
		public const int EOJ_WAS_NULL             = 13;
		public const int EOJ_RESULTSET_BEFORE_FIRST_ROW = 14;
		public const int EOJ_STATEMENT_WAS_CANCELLED = 15;
		public const int EOJ_STATEMENT_TIMED_OUT  = 16;
		public const int EOJ_CURSOR_ALREADY_INITIALIZED =17;
		public const int EOJ_INVALID_CURSOR       = 18;
		public const int EOJ_CAN_ONLY_DESCRIBE_A_QUERY = 19;
		public const int EOJ_INVALID_ROW_PREFETCH =20;
		public const int EOJ_MISSING_DEFINES      =21;
		public const int EOJ_MISSING_DEFINES_AT_INDEX = 22;
		public const int EOJ_UNSUPPORTED_FEATURE  = 23;
		public const int EOJ_NO_DATA_READ         = 24;
		public const int EOJ_IS_DEFINES_NULL_ERROR = 25;
		public const int EOJ_NUMERIC_OVERFLOW     = 26;
		public const int EOJ_STREAM_CLOSED        = 27;
		public const int EOJ_NO_NEW_DEFINE_IF_RESULT_SET_NOT_CLOSED = 28;
		public const int EOJ_READ_ONLY            = 29;
		public const int EOJ_INVALID_TRANSLEVEL   = 30;
		public const int EOJ_AUTO_CLOSE_ONLY      = 31;
		public const int EOJ_ROW_PREFETCH_NOT_ZERO = 32;
		public const int EOJ_MALFORMED_SQL92      = 33;
		public const int EOJ_NON_SUPPORTED_SQL92_TOKEN = 34;
		public const int EOJ_NON_SUPPORTED_CHAR_SET   = 35;
		public const int EOJ_ORACLE_NUMBER_EXCEPTION  = 36;
		public const int EOJ_FAIL_CONVERSION_UTF8_TO_UCS2  = 37;
		public const int EOJ_CONVERSION_BYTE_ARRAY_ERROR = 38;
		public const int EOJ_CONVERSION_CHAR_ARRAY_ERROR  = 39;
		public const int EOJ_SUB_SUB_PROTOCOL_ERROR       = 40;
		public const int EOJ_INVALID_IN_OUT_BINDS         = 41;
		public const int EOJ_INVALID_BATCH_VALUE          = 42;
		public const int EOJ_INVALID_STREAM_SIZE          = 43;
		public const int EOJ_DATASET_ITEMS_NOT_ALLOCATED  = 44;
		public const int EOJ_BEYOND_BINDS_BATCH           = 45;
		public const int EOJ_INVALID_RANK                 = 46;
		public const int EOJ_TDS_FORMAT_ERROR             = 47;
		public const int EOJ_UNDEFINED_TYPE               = 48;
		public const int EOJ_INCONSISTENT_ADT             = 49;
		public const int EOJ_NOSUCHELEMENT                = 50;
		public const int EOJ_NOT_AN_OBJECT_TYPE           = 51;
		public const int EOJ_INVALID_REF                  = 52;
		public const int EOJ_INVALID_SIZE                 = 53;
		public const int EOJ_INVALID_LOB_LOCATOR          = 54;
		public const int EOJ_FAIL_CONVERSION_CHARACTER    = 55;
		public const int EOJ_UNSUPPORTED_CHARSET = 56;
		public const int EOJ_CLOSED_LOB                   = 57;
		public const int EOJ_INVALID_NLS_RATIO            = 58;
		public const int EOJ_CONVERSION_JAVA_ERROR        = 59;
		public const int EOJ_FAIL_CREATE_DESC             = 60;
		public const int EOJ_NO_DESCRIPTOR                = 61;
		public const int EOJ_INVALID_REF_CURSOR           = 62;
		public const int EOJ_NOT_IN_A_TRANSACTION         = 63;
		public const int EOJ_DATABASE_IS_NULL             = 64;
		public const int EOJ_CONV_WAS_NULL                = 65;
		public const int EOJ_ACCESS_SPECIFIC_IMPL         = 66;
		public const int EOJ_INVALID_URL                  = 67;
		public const int EOJ_INVALID_ARGUMENTS            = 68;
		public const int EOJ_USE_XA_EXPLICIT              = 69;
		public const int EOJ_INVALID_DATASIZE_LENGTH      = 70;
		public const int EOJ_EXCEEDED_VARRAY_LENGTH       = 71;
		public const int EOJ_VALUE_TOO_BIG                = 72;
		public const int EOJ_LOGICAL_CONN_CLOSED          = 73; 
		public const int EOJ_INVALID_NAME_PATTERN         = 74; 
		public const int EOJ_INVALID_FORWARD_RSET_OP      = 75;
		public const int EOJ_INVALID_READONLY_RSET_OP     = 76;
		public const int EOJ_FAIL_REF_SETVALUE            = 77;
		public const int EOJ_CONNECTIONS_ALREADY_EXIST    = 78;
		public const int EOJ_USER_CREDENTIALS_FAIL        = 79;
		public const int EOJ_INVALID_BATCH_COMMAND        = 80;
		public const int EOJ_BATCH_ERROR                  = 81;
		public const int EOJ_NO_CURRENT_ROW               = 82;
		public const int EOJ_NOT_ON_INSERT_ROW            = 83;
		public const int EOJ_ON_INSERT_ROW                = 84;
		public const int EOJ_UPDATE_CONFLICTS             = 85;
		public const int EOJ_NULL_INSERET_ROW_VALUE       = 86;
		/// <summary>
		/// Values named WARN_ share the same numbering, vendor-code and message-key scheme as the
		/// EOJ_ errors.
		/// </summary>
		public const int WARN_IGNORE_FETCH_DIRECTION      = 87;
		public const int EOJ_UNSUPPORTED_SYNTAX           = 88;
		public const int EOJ_INTERNAL_ERROR               = 89;
		public const int EOJ_OPER_NOT_ALLOWED             = 90;
		public const int WARN_ALTERNATE_RSET_TYPE         = 91;
		public const int EOJ_NO_JDBC_AT_END_OF_CALL       = 92;
		public const int EOJ_WARN_SUCCESS_WITH_INFO       = 93;
		public const int EOJ_VERSION_MISMATCH             = 94;

		public const int EOJ_NO_STMT_CACHE_SIZE           = 95;
		public const int EOJ_STMT_CACHE_POOLC             = 96;
		public const int EOJ_INVALID_ELEMENT_TYPE         = 97;
		public const int EOJ_INVALID_EMPTYLOB_OP          = 98;
		// Names the LOB classes use for the two errors above.
		public const int DB_INVALID_ARGS = EOJ_INVALID_ARGUMENTS;
		public const int DB_INVALID_EMPTY_LOB = EOJ_INVALID_EMPTYLOB_OP;
		public const int EOJ_INVALID_INDEXTABLE_ARRAY_LENGTH = 99;

		public const int EOJ_INVALID_JAVA_OBJECT          = 100;
		public const int EOJ_CONNECTIONPOOL_INVALID_PROPERTIES = 101;
		public const int EOJ_BFILE_IS_READONLY                 = 102;
		public const int EOJ_WRONG_CONNECTION_TYPE_FOR_METHOD  = 103;
		public const int EOJ_NULL_SQL_STRING                   = 104;
		public const int EOJ_SESSION_TZ_NOT_SET                = 105;
		public const int EOJ_CONNECTIONPOOL_INVALID_CONFIG     = 106;
		public const int EOJ_CONNECTIONPOOL_INVALID_PROXY_TYPE = 107;

		public const int WARN_DEFINE_COLUMN_TYPE               = 108;

		public const int EOJ_STANDARD_ENCODING_NOT_FOUND  = 109;

		public const int EOJ_THIN_WARNING  = 110;

		public const int EOJ_WARN_CONN_CACHE_TIMEOUT = 111;

		public const int EOJ_WARN_THREAD_TIMEOUT_INTERVAL = 112;

		public const int EOJ_WARN_THREAD_INTERVAL_TOO_BIG = 113;

		// XA related exceptions messages 
		public const int EOJ_LOCAL_COMMIT_IN_GLOBAL_TXN     = 114;
		public const int EOJ_LOCAL_ROLLBACK_IN_GLOBAL_TXN   = 115;
		public const int EOJ_AUTOCOMMIT_IN_GLOBAL_TXN       = 116;
		public const int EOJ_SETSVPT_IN_GLOBAL_TXN          = 117;
		public const int EOJ_GETID_FOR_NAMED_SVPT           = 118;
		public const int EOJ_GETNAME_FOR_UNNAMED_SVPT       = 119;
		public const int EOJ_SETSVPT_WITH_AUTOCOMMIT        = 120;
		public const int EOJ_ROLLBACK_WITH_AUTOCOMMIT       = 121;
		public const int EOJ_ROLLBACK_TO_SVPT_IN_GLOBAL_TXN = 122;

		public const int EOJ_INVALID_STMT_CACHE_SIZE = 123;
		public const int EOJ_WARN_CACHE_INACTIVITY_TIMEOUT = 124;
		public const int EOJ_IMPROPER_STATEMENT_TYPE = 125;
		public const int EOJ_FIXED_WAIT_TIMEOUT = 126;
		public const int EOJ_WARN_CACHE_FIXEDWAIT_TIMEOUT = 127;

		public const int EOJ_INVALID_QUERY_STRING = 128;
		public const int EOJ_INVALID_DML_STRING = 129;

		public const int EOJ_QUERY_TIMEOUT_INVALID_STATE = 131;

		public const int EOJ_INVALID_OBJECT_TO_CONVERT = 132;

		public const int EOJ_STMT_NOT_EXECUTED = 137;

		// Heterogeneous XA exception messages
		public const int EOJ_HETEROXA_GET_UTF_OPENSTR= 200;
		public const int EOJ_HETEROXA_GET_UTF_CLOSESTR= 201;
		public const int EOJ_HETEROXA_GET_UTF_RMNAME= 202;
		public const int EOJ_HETEROXA_JHANDLE_SIZE= 203;
		public const int EOJ_HETEROXA_ARRAY_TOO_SHORT= 204;
		public const int EOJ_HETEROXA_SVCCTX_HANDLE= 205;
		public const int EOJ_HETEROXA_ENV_HANDLE= 206;
		public const int EOJ_HETEROXA_NULL_TNSENTRY= 207;
		public const int EOJ_HETEROXA_OPEN_RMERR= 213;
		public const int EOJ_HETEROXA_OPEN_INVAL= 215;
		public const int EOJ_HETEROXA_OPEN_PROTO= 216;
		public const int EOJ_HETEROXA_CLOSE_RMERR= 233;
		public const int EOJ_HETEROXA_CLOSE_INVAL= 235;
		public const int EOJ_HETEROXA_CLOSE_PROTO= 236;

		/// <summary>
		/// Base for the TTC group; the named TTC codes start at 401, so their vendor codes start at
		/// 17401.
		/// </summary>
		public const int TTC_ERR_BASE = 400;

		/// <summary>
		/// Values run consecutively from 401 to 444 across the three TTC groups below.
		/// </summary>
		public const int TTC0000 = 401;
		public const int TTC0001 = 402;
		public const int TTC0002 = 403;
		public const int TTC0003 = 404;
		public const int TTC0004 = 405;
		public const int TTC0005 = 406;

		public const int TTC0100 = 407;
		public const int TTC0101 = 408;
		public const int TTC0102 = 409;
		public const int TTC0103 = 410;
		public const int TTC0104 = 411;
		public const int TTC0105 = 412;
		public const int TTC0106 = 413;
		public const int TTC0107 = 414;
		public const int TTC0108 = 415;
		public const int TTC0109 = 416;
		public const int TTC0110 = 417;
		public const int TTC0111 = 418;
		public const int TTC0112 = 419;
		public const int TTC0113 = 420;
		public const int TTC0114 = 421;
		public const int TTC0115 = 422;
		public const int TTC0116 = 423;
		public const int TTC0117 = 424;
		public const int TTC0118 = 425;
		public const int TTC0119 = 426;
		public const int TTC0120 = 427;

		public const int TTC0200 = 428;
		public const int TTC0201 = 429;
		public const int TTC0202 = 430;
		public const int TTC0203 = 431;
		public const int TTC0204 = 432;
		public const int TTC0205 = 433;
		public const int TTC0206 = 434;
		public const int TTC0207 = 435;
		public const int TTC0208 = 436;
		public const int TTC0209 = 437;
		public const int TTC0210 = 438;
		public const int TTC0211 = 439;
		public const int TTC0212 = 440;
		public const int TTC0213 = 441;
		public const int TTC0214 = 442;
		public const int TTC0216 = 443;
		public const int TTC0217 = 444;
	}
} // end of namespace oracle.jdbc.dbaccess
