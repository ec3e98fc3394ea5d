/*
 * Runs as a background thread that periodically enforces time-to-live and inactivity limits on an
 * OracleConnectionCacheImpl. Each pass of run re-reads both timeouts, runs the matching sweep for
 * each one that is positive, then sleeps for the cache's wake-up interval. The time-to-live sweep
 * cancels and closes the logical connections of active pooled connections that have been open too
 * long. The inactivity sweep closes idle cached pooled connections but stops before the count
 * drops to _MIN_LIMIT. Timeouts are given in seconds and compared against millisecond clock
 * differences.
 */
using System;
using oracle.jdbc.driver;
namespace oracle.jdbc.pool
{
	public class OracleConnectionCacheTimeOutThread : java.lang.Thread, java.io.Serializable
	{
		/// <summary>
		/// The cache whose settings and collections every sweep reads; it is set once by the
		/// constructor.
		/// </summary>
		private OracleConnectionCacheImpl m_occi;
		internal OracleConnectionCacheTimeOutThread(OracleConnectionCacheImpl occi)
		{
			m_occi = occi;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheTimeOutThread(occimpl)");
			}
		}
		public override void run()
		{
			long ttlTimeOut = 0;
			long inactivityTimeOut = 0;
			int brun = 1;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheTimeOutThread:run()");
			}
			try
			{
				while (brun != 0)
				{
					// The timeouts are read afresh on each pass, so changes on the cache take
					// effect at the next wake-up.
					if ((ttlTimeOut = m_occi.getCacheTimeToLiveTimeout()) > 0)
					{
						runTimeToLiveTimeOut(ttlTimeOut);
					}
					if ((inactivityTimeOut = m_occi.getCacheInactivityTimeout()) > 0)
					{
						runInactivityTimeOut(inactivityTimeOut);
					}
					// The wake-up interval is in seconds; multiplying by 1000L gives milliseconds
					// for sleep.
					java.lang.Thread.sleep(m_occi.getThreadWakeUpInterval() * 1000L);
					// The loop ends once the cache is gone, or when both timeouts read at the
					// start of this pass were zero or negative. The thread then finishes.
					if (m_occi.m_cache == null || (ttlTimeOut <= 0 && inactivityTimeOut <= 0))
					{
						brun = 0;
					}
				}
			}
			catch (java.sql.SQLException e)
			{
				// A SQLException from the cache ends the thread; with tracing off it is dropped
				// silently.
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheTimeOutThread.run()", e);
					return;
				}
			}
			catch (java.lang.InterruptedException e)
			{
				// An interruption during sleep also ends the thread.
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheTimeOutThread.run()", e);
				}
			}
		}
		public virtual void runTimeToLiveTimeOut(long timeOut)
		{
			long lastAccessedTime = 0;
			long currentTime = 0;
			int activeCacheSize = 0;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 32, "runTimeToLiveTimeOut():timeOut=<" + timeOut + ">" + ", activeSize=<" + m_occi.getActiveSize() + ">");
			}
			// activeCacheSize is kept only for the closing trace line.
			if ((activeCacheSize = m_occi.getActiveSize()) > 0)
			{
				java.util.Enumeration e = m_occi.m_activeCache.keys();
				while (e.hasMoreElements())
				{
					OraclePooledConnection pc = (OraclePooledConnection)(javax.sql.PooledConnection)e.nextElement();
					java.sql.Connection conn = pc.getLogicalHandle();
					if (conn != null)
					{
						// An entry with no logical handle is skipped and never counts as expired.
						lastAccessedTime = ((oracle.jdbc.driver.OracleConnection)conn).getStartTime();
					}
					currentTime = java.lang.System.currentTimeMillis();
					// timeOut is in seconds. With 60, a connection whose start time is more than
					// 60000 ms ago has expired.
					if (conn != null && currentTime - lastAccessedTime > timeOut * 1000)
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheTimeOutThread.runTimeToLiveTimeOut():TTL Timeout expired... Executing cancel()/close()");
						}
						// cancel runs first, and a failure there is only logged, so close is still
						// attempted afterwards.
						try
						{
							((oracle.jdbc.driver.OracleConnection)conn).cancel();
						}
						catch (java.sql.SQLException sqlex)
						{
							if (OracleLog.TRACE)
							{
								OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheTimeOutThread.runTimeToLiveTimeout()", sqlex);
							}
						}
						try
						{
							conn.close();
						}
						catch (java.sql.SQLException sqlex)
						{
							if (OracleLog.TRACE)
							{
								OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheTimeOutThread.runTimeToLiveTimeOut():Exception:" + sqlex);
							}
						}
					}
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheTimeOutThread.runTimeToLiveTimeOut():activeCacheSize=" + activeCacheSize + "TTLTimeOut=" + timeOut);
			}
		}
		public virtual void runInactivityTimeOut(long threadInactivityTimeOut)
		{
			long lastAccessedTime = 0;
			long currentTime = 0;
			// Converts seconds to milliseconds, so 300 becomes 300000.
			long inactivityTimeout = threadInactivityTimeOut * 1000;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheTimeOutThread.runInactivityTimeOut():threadInactivityTimeOut=" + threadInactivityTimeOut);
			}
			try
			{
				// Nothing is swept when there is no cache, when it is empty, or when its count is
				// already at or below _MIN_LIMIT.
				if (m_occi.m_cache == null)
				{
					return;
				}
				if (((java.util.Vector)m_occi.m_cache).size() <= 0)
				{
					return;
				}
				if (m_occi.m_cacheSize <= m_occi._MIN_LIMIT)
				{
					return;
				}
				java.util.Enumeration m_enum = ((java.util.Vector)m_occi.m_cache).elements();
				// m_cacheSize is checked before each entry, so the sweep stops once the count is
				// no longer above _MIN_LIMIT. Idle time is measured from each pooled connection's
				// last access.
				while (m_occi.m_cacheSize > m_occi._MIN_LIMIT && m_enum.hasMoreElements())
				{
					OraclePooledConnection pc = (OraclePooledConnection)m_enum.nextElement();
					lastAccessedTime = pc.getLastAccessedTime();
					currentTime = java.lang.System.currentTimeMillis();
					if (currentTime - lastAccessedTime > inactivityTimeout)
					{
						try
						{
							// A failed close is logged, and the sweep moves on to the next entry.
							m_occi.closeSingleConnection(pc);
						}
						catch (java.sql.SQLException sqlex)
						{
							if (OracleLog.TRACE)
							{
								OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheTimeOutThread.runInactivityTimeOut():Exception:" + sqlex);
							}
						}
					}
				}
			}
			catch (java.util.NoSuchElementException nsee)
			{
				// A NoSuchElementException ends this sweep, and the thread carries on to its
				// sleep.
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheTimeOutThread.runInactivityTimeOut()", nsee);
				}
			}
		}
	}
}
