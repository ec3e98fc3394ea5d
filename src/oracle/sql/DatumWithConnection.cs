/*
 * Base for datum values that carry a physical driver connection. The connection is either set by
 * setPhysicalConnectionOf, which unwraps the connection passed in, or created lazily from the
 * driver's default connection the first time it is needed. The four public getters all go through
 * getPhysicalConnection and return the internal connection itself, a cast of it, or its wrapper.
 * The static helpers raise driver errors when their argument is null.
 */
namespace oracle.sql
{
using com.ms.vjsharp.cor;

	public abstract class DatumWithConnection : Datum
	{
		private oracle.jdbc.@internal.OracleConnection physicalConnection;
		
		[JavaFlags(0)]
		internal virtual oracle.jdbc.@internal.OracleConnection getPhysicalConnection()
		{
			// The connection is created only once. If defaultConnection throws SQLException, the
			// exception is swallowed, the field stays null, null is returned, and the next call
			// tries again.
			if (physicalConnection == null)
			{
				try
				{
					oracle.jdbc.driver.OracleDriver driver = new oracle.jdbc.driver.OracleDriver();
					physicalConnection = (oracle.jdbc.@internal.OracleConnection) driver.defaultConnection();
				}
				catch (java.sql.SQLException)
				{
				}
			}
			return physicalConnection;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public DatumWithConnection(sbyte[] bytes):base(bytes)
		{
		}
		
		public DatumWithConnection()
		{
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void  assertNotNull(java.sql.Connection connection)
		{
			if ((System.Object) connection == null)
			{
				// Raises driver error 68 through check_error with the given message.
				oracle.jdbc.dbaccess.DBError.check_error(68, "Connection is null");
			}
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void  assertNotNull(TypeDescriptor descriptor)
		{
			if ((System.Object) descriptor == null)
			{
				// Raises driver error 61 through check_error.
				oracle.jdbc.dbaccess.DBError.check_error(61);
			}
		}
		
		public virtual void  setPhysicalConnectionOf(java.sql.Connection connection)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				int traceModule = (1 << 6);
				int traceCategory = (1 << 4);
				java.lang.StringBuffer sCBuf02PAR = new java.lang.StringBuffer("DatumWithConnection.setPhysicalConnectionOf( conn=");
				oracle.jdbc.driver.OracleLog.print(null, traceModule, traceCategory, sCBuf02PAR.append((System.Object) connection).append(")").ToString());
			}
			// Replaces any connection set earlier, including one that was created lazily.
			physicalConnection = oracle.jdbc.driver.OracleConnection.physicalConnectionWithin(connection);
		}
		
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.sql.Connection getJavaSqlConnection()
        {
            java.sql.Connection retVal; 
            if (oracle.jdbc.driver.OracleLog.TRACE)
            {
                oracle.jdbc.driver.OracleLog.print(this, (1 << 6), (1 << 4), "DatumWithConnection.getJavaSqlConnection(): return");
            }
            // Callers get the wrapper of the physical connection, not the physical connection
            // itself.
            retVal = getPhysicalConnection().getWrapper();
            return retVal;
        }
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc.OracleConnection getOracleConnection()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, (1 << 6), (1 << 4), "OPAQUE.getOracleConnection()");
			}
			return getPhysicalConnection().getWrapper();
		}
		
		/// <summary>
		/// The driver connection the value belongs to (the physical one, whose DBAccess does the
		/// LOB and object calls).
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc.driver.OracleConnection getConnection()
		{
			// The cast throws InvalidCastException if the stored connection is a different
			// implementation of the internal interface.
			return (oracle.jdbc.driver.OracleConnection)getPhysicalConnection();
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc.@internal.OracleConnection getInternalConnection()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, (1 << 6), (1 << 4), "ARRAY.getInternalConnection(): return");
			}
			return getPhysicalConnection();
		}
	}
}
