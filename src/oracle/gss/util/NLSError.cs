using System;
using com.ms.vjsharp.lang;
namespace oracle.gss.util
{
	/// <summary> NLS Error Definitions
	/// </summary>
	public class NLSError
	{
		public const int EOJ_FAIL_CONVERSION_UTF8_TO_UCS2 = 17037;
		public const int EOJ_CONVERSION_BYTE_ARRAY_ERROR = 17038;
		public const int EOJ_FAIL_CONVERSION_CHARACTER = 17055;
		public const int EOJ_UNSUPPORTED_CHARSET = 17056;
		
		/// <summary> throwSQLException - throws the exception based on error code.
		/// 
		/// This method throws the SQLException and passes the ORA-error
		/// and any extra parameters the piggyback the error.
		/// </summary>
		/// <param name="error">The error code for the SQLException.
		/// </param>
		/// <param name="args">The messages to piggyback the error.
		/// </param>
		public static void  throwSQLException(int error, System.Object args)
		{
			System.String sqlstr;
			// The message is looked up by the key "ORA-" plus the numeric code, so 17056 uses the
			// key "ORA-17056".
			sqlstr = NLSMessage.msg("ORA-" + error, args);
			// The SQL state is left null; the numeric code becomes the vendor code, so callers can
			// match on it.
			java.sql.SQLException sqlexcept = new java.sql.SQLException(sqlstr, (System.String) null, error);
			throw sqlexcept;
		}
	}
}
