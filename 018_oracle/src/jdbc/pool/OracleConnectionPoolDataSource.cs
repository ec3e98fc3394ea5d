// Pooled-connection data source (written for the port): the OracleDataSource that the pool factory, the connection cache and the XA data sources build on.
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.pool
{
	/// <summary>
	/// Hands out OraclePooledConnection objects, each wrapping one physical connection opened with
	/// the data source's own settings (URL, user, password, login timeout, properties).
	/// </summary>
	[JavaInterfaces("1;javax/sql/ConnectionPoolDataSource;")]
	public class OracleConnectionPoolDataSource : OracleDataSource, javax.sql.ConnectionPoolDataSource
	{
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleConnectionPoolDataSource() : base()
		{
			m_dataSourceName = "OracleConnectionPoolDataSource";
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionPoolDataSource.OracleConnectionPoolDataSource()");
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual javax.sql.PooledConnection getPooledConnection()
		{
			return getPooledConnection(m_user, m_password);
		}

		/// <summary>
		/// Opens the physical connection through getConnection and carries the statement cache
		/// settings of the data source over to the pooled connection.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual javax.sql.PooledConnection getPooledConnection(string user, string password)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionPoolDataSource.getPooledConnection(user=" + user + ", passwd=****)");
			}
			java.sql.Connection physicalConn = getConnection(user, password);
			OraclePooledConnection pc = new OraclePooledConnection(physicalConn);
			if (m_maxStatements > 0)
			{
				pc.setStatementCacheSize(m_maxStatements);
			}
			if (m_implicitCachingEnabled)
			{
				pc.setImplicitCachingEnabled(true);
			}
			if (m_explicitCachingEnabled)
			{
				pc.setExplicitCachingEnabled(true);
			}
			return pc;
		}
	}
}
