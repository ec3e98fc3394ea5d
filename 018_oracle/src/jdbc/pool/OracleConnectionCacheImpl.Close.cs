// The rest of OracleConnectionCacheImpl (written for the port): closing every pooled connection and starting the timeout thread.
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.pool
{
public partial class OracleConnectionCacheImpl
{
	private bool m_timeOutThreadStarted;

	/// <summary>
	/// Closes the idle and the handed-out pooled connections; the cache is empty afterwards.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void closeConnections()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.closeConnections()");
		if (m_cache != null)
		{
			while (!m_cache.empty())
			{
				((javax.sql.PooledConnection)m_cache.pop()).close();
			}
		}
		if (m_activeCache != null)
		{
			java.util.Enumeration active = m_activeCache.keys();
			while (active.hasMoreElements())
			{
				((javax.sql.PooledConnection)active.nextElement()).close();
			}
			m_activeCache.clear();
		}
		m_cacheSize = 0;
		m_activeSize = 0;
	}

	/// <summary>
	/// Starts the thread that enforces the time-to-live and inactivity timeouts, once.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	internal virtual void checkAndStartTimeOutThread()
	{
		if (m_timeOutThread == null)
		{
			m_timeOutThread = new OracleConnectionCacheTimeOutThread(this);
			m_timeOutThreadStarted = false;
		}
		if (!m_timeOutThreadStarted)
		{
			m_timeOutThread.setDaemon(true);
			m_timeOutThread.start();
			m_timeOutThreadStarted = true;
		}
	}
}
}
