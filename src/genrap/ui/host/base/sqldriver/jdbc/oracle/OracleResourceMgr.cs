/*
 * Works like JdbcResourceMgr, keeping connections and statements by id with every call under one
 * monitor. Here, though, connections are wrapped in ConnectionCloseableResourceByFactory, so
 * closing one goes through the factory given at construction when there is one. The manager stores
 * the factory once and passes it into every connection wrapper.
 */
using ocean.common;
using java.sql;
using genrap.ui.host.@base.sqldriver.intf;
using genrap.ui.host.@base.sqldriver.helpers;
using genrap.ui.host.@base.sqldriver.jdbc.@base;
using genrap.ui.host.@base.sqldriver.jdbc.common;
namespace genrap.ui.host.@base.sqldriver.jdbc.oracle
{
	public class OracleResourceMgr : ResourceMgrIntf
	{
		readonly Monitor @lock;
		readonly ResourceMgr mgr;
		readonly ConnectionFactory connFactoryOrNull;
		/// <summary>
		/// Without a factory, stored connections are closed directly when their resource is closed.
		/// </summary>
		public OracleResourceMgr()
		{
			@lock = new Monitor();
			connFactoryOrNull = null;
			this.mgr = new ResourceMgr();
		}

		public OracleResourceMgr(ConnectionFactory connFactory)
		{
			@lock = new Monitor();
			this.connFactoryOrNull = connFactory;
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
				// Only a connection stored through setConnection passes this cast; a statement
				// under the same id fails it, and an empty id gives null.
				var connCr = ((ConnectionCloseableResourceByFactory)(object)this.mgr.tryRestore(id));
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
				return this.mgr.store(id, new StatementCloseableResource(stmt));
			}
		}

		public virtual void setConnection(int id, Connection conn)
		{
			lock (@lock)
			{
				// Both branches put the field's value, null or not, into the wrapper, which then
				// chooses between close and closeConnection when it is closed.
				var connFactoryOrNull = this.connFactoryOrNull;
				if ((connFactoryOrNull == null))
				{
					this.mgr.store(id, new ConnectionCloseableResourceByFactory(null, conn));
				}
				else
				{
					this.mgr.store(id, new ConnectionCloseableResourceByFactory(connFactoryOrNull, conn));
				}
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
