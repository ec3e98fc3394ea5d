/*
 * Holds a JDBC connection. When closed, it hands the connection back to the ConnectionFactory it
 * was given, or closes the connection directly when there is no factory. An SQLException on either
 * path goes to Err.info instead of being thrown.
 */
using java.sql;
using ocean.common;
using genrap.ui.host.@base.sqldriver.intf;
using genrap.ui.host.@base.sqldriver.jdbc.@base;
namespace genrap.ui.host.@base.sqldriver.jdbc.oracle
{
	public class ConnectionCloseableResourceByFactory : CloseableResource
	{
		readonly ConnectionFactory connFactoryOrNull;
		readonly Connection conn;
		public ConnectionCloseableResourceByFactory(ConnectionFactory connFactoryOrNull, Connection conn)
		{
			this.connFactoryOrNull = connFactoryOrNull;
			this.conn = conn;
		}

		public virtual Connection getConnection()
		{
			return this.conn;
		}

		public virtual void close()
		{
			try
			{
				var connFactory = this.connFactoryOrNull;
				if ((connFactory == null))
				{
					this.conn.close();
				}
				else
				{
					connFactory.closeConnection(this.conn);
				}
			}
			catch (SQLException e)
			{
				Err.info(e);
			}
		}
	}
}
