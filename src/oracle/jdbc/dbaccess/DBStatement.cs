/*
 * Abstract statement base that carries a public rows_processed counter and default option hooks.
 * The setters ignore their arguments, so getFetchOnExec always reports true and getEOCOptimize
 * always reports false. enterCache and reactivate only write a trace line.
 */
using com.ms.vjsharp.cor;
namespace oracle.jdbc.dbaccess
{
	public abstract class DBStatement
	{
		public int rows_processed;
		
		/// <summary>
		/// The argument is ignored, so this call has no effect on what getFetchOnExec returns.
		/// </summary>
		public virtual void setFetchOnExec(bool fetch_on_exec)
		{
		}
		
		public virtual bool getFetchOnExec()
		{
			// Log
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, "DBStatement.getFetchOnExec(): returned true");
			
			return true;
		}
		
		/// <summary>
		/// The argument is ignored, and getEOCOptimize keeps returning false.
		/// </summary>
		public virtual void setEOCOptimize(bool eoc_optimize)
		{
		}
		
		public virtual bool getEOCOptimize()
		{
			// Log
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, "DBStatement.getEOCOptimize(): returned false");
			
			return false;
		}
		
		public virtual void setDefinesInitialized(bool defines_initialized)
		{
		}
		
		/// <exception cref=""> java.sql.SQLException
		/// </exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  enterCache()
		{
			// Log
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, "DBStatement.enterCache():");
		}
		
		/// <exception cref=""> java.sql.SQLException
		/// </exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  reactivate()
		{
			// Log
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, "DBStatement.reactivate()");
		}
	} // End of class DBStatement
}
