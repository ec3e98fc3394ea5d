/*
 * Relays pooled-connection events to the data source it was given, when that data source is an
 * OracleConnectionCache. A closed event hands the pooled connection back to the cache for reuse,
 * and an error event asks the cache to close it. With no data source set, or one of another type,
 * both events are ignored.
 */
using System;
using oracle.jdbc.driver;
namespace oracle.jdbc.pool
{
	public partial class OracleConnectionEventListener : javax.sql.ConnectionEventListener, java.io.Serializable
	{
		private javax.sql.DataSource m_ds;
		internal const int _CLOSED_EVENT = 1;
		internal const int _ERROROCCURED_EVENT = 2;
		/// <summary>
		/// Starts at -1 in both constructors.
		/// </summary>
		protected internal long m_lastCleanupTime;
		public OracleConnectionEventListener()
		{
			m_lastCleanupTime = -1;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OracleConnectionEventListener.OracleConnectionEventListener()");
			}
			m_ds = null;
		}
		public OracleConnectionEventListener(javax.sql.DataSource ds)
		{
			m_lastCleanupTime = -1;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OracleConnectionEventListener.OracleConnectionEventListener(" + ds + ")");
			}
			m_ds = ds;
		}
		/// <summary>
		/// Replaces the target data source; later events go to the new one.
		/// </summary>
		public virtual void setDataSource(javax.sql.DataSource ds)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OracleConnectionEventListener.setDataSource(" + ds + ")");
			}
			m_ds = ds;
		}
		public virtual void connectionClosed(javax.sql.ConnectionEvent event_Renamed)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OracleConnectionEventListener.connectionClosed(" + event_Renamed + ")");
			}
			// A SQLException from reuse is swallowed, so the caller raising the event never sees
			// it.
			try
			{
				if (m_ds == null)
				{
					return;
				}
				// Events are forwarded only to an OracleConnectionCache, and the event source is
				// cast to the pooled connection.
				if ((m_ds is OracleConnectionCache) != true)
				{
					return;
				}
				((OracleConnectionCache)m_ds).reusePooledConnection((javax.sql.PooledConnection)event_Renamed.getSource());
			}
			catch (java.sql.SQLException)
			{
			}
		}
		public virtual void connectionErrorOccurred(javax.sql.ConnectionEvent event_Renamed)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OracleConnectionEventListener.connectionErrorOccurred(" + event_Renamed + ")");
			}
			try
			{
				if (m_ds == null)
				{
					return;
				}
				if ((m_ds is OracleConnectionCache) != true)
				{
					return;
				}
				((OracleConnectionCache)m_ds).closePooledConnection((javax.sql.PooledConnection)event_Renamed.getSource());
			}
			catch (java.sql.SQLException e)
			{
				// Unlike connectionClosed, a failure to close the pooled connection is passed to
				// cleanupInvalidConnections together with the exception.
				cleanupInvalidConnections(e);
			}
		}
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString((object)this);
		}
		public virtual new object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
