/*
 * Logs SQL-layer warnings and throws ODLSqlException for failed checks.
 */
namespace genrap.odl_sql.common
{
	
	using genrap.log.types;
	
	using genrap.log.fact;
	
	public class ODLSqlErr
	{
		
		public static void  warn(System.String msg)
		{
			genrap.log.fact.GenrapLogFact.getInstance().log(genrap.log.types.WarningMsgType.createOdlSQL(), msg);
		}
		
		/// <summary>
		/// Always throws; the return type lets callers write throw ODLSqlErr.err() where a value is
		/// needed.
		/// </summary>
		public static java.lang.RuntimeException err()
		{
			throw new ODLSqlException();
		}
		
		public static java.lang.RuntimeException err(System.String msg)
		{
			throw new ODLSqlException(msg);
		}
		
		/// <summary>
		/// Throws an ODLSqlException without a message when the condition is false.
		/// </summary>
		public static void  ensure(bool b)
		{
			if (!b)
				err();
		}
	}
    
	public class ODLSqlException:java.lang.RuntimeException
	{
		public ODLSqlException(System.String msg):base(msg)
		{
		}
		public ODLSqlException():base()
		{
		}
	}
}
