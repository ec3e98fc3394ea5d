/*
 * Lets a ResourceMgr stop an AtomicStatement: closing this resource cancels the statement rather
 * than closing it, and any SQLException goes to Err.info.
 */
using java.sql;
using ocean.common;
namespace genrap.ui.host.@base.sqldriver.jdbc.common
{
	public class StatementCloseableResource : genrap.ui.host.@base.sqldriver.intf.CloseableResource
	{
		readonly AtomicStatement stmt;
		public StatementCloseableResource(AtomicStatement stmt)
		{
			this.stmt = stmt;
		}

		public virtual void close()
		{
			try
			{
				stmt.cancel();
			}
			catch (SQLException e)
			{
				Err.info(e);
			}
		}
	}
}
