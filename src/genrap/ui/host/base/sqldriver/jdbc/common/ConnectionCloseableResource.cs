/*
 * Holds a JDBC connection as a CloseableResource; closing it closes the connection and passes any
 * SQLException to Err.info instead of throwing it.
 */
using ocean.common;
using java.sql;
using genrap.ui.host.@base.sqldriver.intf;
namespace genrap.ui.host.@base.sqldriver.jdbc.common
{
	public class ConnectionCloseableResource : CloseableResource
	{
		readonly Connection conn;
		public ConnectionCloseableResource(Connection conn)
		{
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
				this.conn.close();
			}
			catch (SQLException e)
			{
				Err.info(e);
			}
		}
	}
}
