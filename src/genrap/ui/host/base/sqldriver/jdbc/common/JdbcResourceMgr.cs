/*
 * Keeps connections and statements in a ResourceMgr under integer ids, wrapping each one as a
 * closeable resource. Every call is made under one monitor, so several threads can share one
 * instance.
 */
using ocean.common;
using java.sql;
using genrap.ui.host.@base.sqldriver.intf;
using genrap.ui.host.@base.sqldriver.helpers;
namespace genrap.ui.host.@base.sqldriver.jdbc.common
{
	public class JdbcResourceMgr : ResourceMgrIntf
	{
		readonly Monitor @lock;
		readonly ResourceMgr mgr;
		public JdbcResourceMgr()
		{
			@lock = new Monitor();
			this.mgr = new ResourceMgr();
		}

		public virtual void create(int id)
		{
			lock (@lock)
			{
				this.mgr.create(id);
			}
		}

		public virtual void close(int id)
		{
			lock (@lock)
			{
				this.mgr.close(id);
			}
		}

		public virtual Connection tryGetConnection(int id)
		{
			lock (@lock)
			{
				// The resource stored under the id has to be a ConnectionCloseableResource; any
				// other kind fails the cast, and a null from tryRestore gives null.
				var connCr = ((ConnectionCloseableResource)(object)this.mgr.tryRestore(id));
				if ((connCr == null))
				{
					return null;
				}
				return connCr.getConnection();
			}
		}

		public virtual bool setStatement(int id, AtomicStatement stmt)
		{
			lock (@lock)
			{
				// Returns the result of ResourceMgr.store, which setConnection discards.
				return this.mgr.store(id, new StatementCloseableResource(stmt));
			}
		}

		public virtual void setConnection(int id, Connection conn)
		{
			lock (@lock)
			{
				this.mgr.store(id, new ConnectionCloseableResource(conn));
			}
		}

		public virtual void dispose()
		{
			lock (@lock)
			{
				this.mgr.dispose();
			}
		}
	}
}
