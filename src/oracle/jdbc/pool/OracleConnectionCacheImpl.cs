/*
 * Keeps a pool of pooled database connections behind the ordinary data-source interface. A request
 * first pops an idle entry from the m_cache stack; otherwise it creates a new one through the
 * pooled data source m_cpds; at the limit it returns null or waits, depending on the caching
 * scheme. Handed-out entries get m_ocel attached and are recorded in m_activeCache.
 * reusePooledConnection and closePooledConnection undo that, then either push the entry back or
 * close it. m_cacheSize counts every connection the cache owns, idle or active, while m_activeSize
 * counts only those handed out; setters either throw on bad values or add warnings to m_warning.
 */
using System;
using System.Runtime.CompilerServices;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace oracle.jdbc.pool
{

[JavaInterfaces("3;oracle/jdbc/pool/OracleConnectionCache;java/io/Serializable;javax/naming/Referenceable;")]
public partial class OracleConnectionCacheImpl : OracleDataSource, OracleConnectionCache, java.io.Serializable, javax.naming.Referenceable
{
	/// <summary>
	/// The source can only be replaced while the cache owns no connections (m_cacheSize is 0),
	/// because the entries already made and the credential checks both depend on the current
	/// m_cpds.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	virtual public void setConnectionPoolDataSource(javax.sql.ConnectionPoolDataSource pooledDataSource)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.setConnectionPoolDataSource(" + pooledDataSource +")");
		if (m_cacheSize > 0)
			oracle.jdbc.dbaccess.DBError.throwSqlException(78);
		m_cpds = pooledDataSource;
	}
	/// <summary>
	/// Delegates with whatever credentials are stored in m_user and m_password, which
	/// getPooledConnection overwrites when it accepts new ones on a creation.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public override java.sql.Connection getConnection()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getConnection()");
		return getConnection(m_user, m_password);
	}
	/// <summary>
	/// Being synchronized, the whole lookup in getPooledConnection, including any fixed-wait loop,
	/// runs while this object's lock is held.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public override java.sql.Connection getConnection(System.String user, System.String password)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getConnection(user=" + user + ", passwd=****)");

		// In the shown code a null result comes only from FIXED_RETURN_NULL_SCHEME when no idle
		// entry exists and the limit is reached; that null is passed on to the caller.
		javax.sql.PooledConnection pc = getPooledConnection(user, password);
		if (pc != null)
		{
			java.sql.Connection conn = pc.getConnection();
			// set the start time
			if (conn != null)
				((oracle.jdbc.driver.OracleConnection) conn).setStartTime(java.lang.System.currentTimeMillis());

			return conn;
		}
		return null;
	}
	/// <summary>
	/// Picks one of three paths: reuse an idle entry, create a new one while under the limit (or
	/// always under DYNAMIC_SCHEME), or, at the limit, return null or wait for an entry to come
	/// back. Whatever entry results is then registered as active with the listener attached and
	/// statement caching applied. It is not synchronized itself and relies on the synchronized
	/// getConnection for exclusion.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[JavaFlags(4)]
	protected internal virtual javax.sql.PooledConnection getPooledConnection(System.String user, System.String password)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getPooledConnection(user=" + user + ", passwd=****)");

		javax.sql.PooledConnection pc = null;

		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheImpl.getPooledConnection(user,passwd): -start m_cacheSize=" + m_cacheSize);

		// Idle entries are preferred, so the pool grows only when the stack is empty.
		if (!m_cache.empty())
		{

			if (oracle.jdbc.driver.OracleLog.TRACE == true)
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheImpl.getPooledConnection(user,passwd):  Active Count" + m_activeSize);
			// All pooled entries were opened under one identity, so a request naming a different
			// user or password than the source holds is rejected before anything is popped.
			checkCredentials(user,password);
			pc = removeConnectionFromCache();
		} else if (m_cacheSize < _MAX_LIMIT || m_cacheScheme == DYNAMIC_SCHEME)
		{
			// creating a new one if it exceeds
			if (oracle.jdbc.driver.OracleLog.TRACE == true)
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheImpl.getPooledConnection(user,passwd):  Getting a new one m_cacheSize " + m_cacheSize + " m_activeSize " + m_activeSize);

			// Reached when no idle entry exists and either m_cacheSize is below _MAX_LIMIT or the
			// scheme is DYNAMIC_SCHEME. For example, with a max of 2 and two active entries, a
			// third request under DYNAMIC_SCHEME still creates an entry and m_cacheSize becomes 3.
			System.String username = null;
			System.String passwd = null;

			// Current credentials are read from the pooled source; with no source yet, both stay
			// null.
			if (m_cpds != null)
			{
				username = ((OracleConnectionPoolDataSource) m_cpds).getUser();
				passwd = ((OracleConnectionPoolDataSource) m_cpds).getPassword();
			}

			// Once any connection exists, a user differing (ignoring case) from the source's user
			// is refused. Otherwise a non-null user is adopted and pushed into the source so that
			// new physical connections use it; a null user keeps the existing one.
			if (m_cacheSize > 0 && user != null && !StringImpl.equalsIgnoreCase(user, username))
				oracle.jdbc.dbaccess.DBError.throwSqlException(79);
			else if (user != null)
			{
				m_user = user;
				if (m_cpds != null)
					((OracleConnectionPoolDataSource) m_cpds).setUser(user);
			}

			// The password follows the same rule as the user: checked against the source once
			// connections exist, otherwise adopted.
			if (m_cacheSize > 0 && password != null && !StringImpl.equalsIgnoreCase(password, passwd))
				oracle.jdbc.dbaccess.DBError.throwSqlException(79);
			else if (password != null)
			{
				m_password = password;
				if (m_cpds != null)
					((OracleConnectionPoolDataSource) m_cpds).setPassword(password);
			}

			// The count rises only after creation returns, so a creation that throws leaves
			// m_cacheSize unchanged.
			pc = getNewPoolOrXAConnection();
			m_cacheSize++;
		}
		else
		{
			// return null in FIXED_RETURN_NULL_SCHEME 
			if (m_cacheScheme == FIXED_RETURN_NULL_SCHEME)
				return null;
			// hit and wait
			checkCredentials(user,password);

			// Fixed-wait path, reached for any scheme other than DYNAMIC_SCHEME and
			// FIXED_RETURN_NULL_SCHEME. startTime bounds the total wait by m_cacheFixedWaitTimeOut
			// seconds; with the default of -1 the loop waits without limit.
			long startTime = java.lang.System.currentTimeMillis();
			// Emptiness is re-checked after every wake, because a wait can end on its timeout, on
			// an interruption, or on a notify whose entry another thread already took.
			while (m_cache.empty()) 
			{
				if (oracle.jdbc.driver.OracleLog.TRACE == true)
					oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getPooledConnection(user, passwd): Waiting...");
				// The setting is in seconds and is compared in milliseconds. For example, a
				// setting of 5 throws once more than 5000 ms have passed since startTime. The
				// check runs only at the top of each pass, so the total can overshoot by up to one
				// idle-time slice.
				if (m_cacheFixedWaitTimeOut > 0 && java.lang.System.currentTimeMillis()-startTime > m_cacheFixedWaitTimeOut*1000)
					oracle.jdbc.dbaccess.DBError.throwSqlException(126);
				
				// Object.wait requires holding m_cache's monitor; putConnectionToCache notifies
				// under the same lock.
				lock(m_cache) 
				{
					try 
					{ 
						// Each slice lasts m_fixedWaitIdleTime seconds or, while that is unset
						// (-1), DEFAULT_FIXED_WAIT_IDLE_TIME seconds, which is 30 × 1000 = 30000
						// ms, before the loop checks again.
						ObjectImpl.wait(m_cache, (m_fixedWaitIdleTime != -1 ? m_fixedWaitIdleTime : DEFAULT_FIXED_WAIT_IDLE_TIME) * 1000);
					}
					catch (java.lang.InterruptedException e) 
					{ 
						// An interruption is only logged; the loop goes on waiting and the
						// exception is not passed on.
						if (oracle.jdbc.driver.OracleLog.TRACE == true)
							oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getPooledConnection  (use, passwd): got an InterruptedException", e);
					}
				}
			}
			// The loop exits only when the stack is non-empty, so this pop has an entry to take.
			pc = removeConnectionFromCache();
		}
		// add a listener as this client is going to use it
		if (pc != null)
		{
			// listen to connection close events to move back to the cache
			(pc).addConnectionEventListener(m_ocel);
			// add it to the active/inuse connections.
			m_activeCache.put(pc, pc);
			// Each handed-out entry carries m_ocel and sits in m_activeCache keyed by itself;
			// detachSingleConnection undoes both and resets this count from the table's size.
			m_activeSize++;
			//Add statement cache size
			((OraclePooledConnection)(object)pc).setStmtCacheSize(m_stmtCacheSize, m_stmtClearMetaData);
		}

		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getPooledConnection(use, passwd): returned " + pc);
		return pc;
	}
	/// <summary>
	/// Lazily builds a pooled data source from this object's own settings when none was supplied,
	/// then opens one new physical pooled connection with the current statement-cache settings. It
	/// does not touch m_cacheSize; callers count the result themselves.
	/// </summary>
	[JavaFlags(0)]
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	internal virtual javax.sql.PooledConnection getNewPoolOrXAConnection()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getNewPoolOrXAConnection()");
		javax.sql.PooledConnection pc;
		if (m_cpds == null)
		{
			// Building a source from scratch needs both credentials; the error is raised before
			// m_cpds is assigned, so a later call can try again once they are set.
			if (m_user == null || m_password == null)
				oracle.jdbc.dbaccess.DBError.throwSqlException(79);
			m_cpds = new OracleConnectionPoolDataSource();
			// The new source is passed to the inherited copy method before it is used, so it takes
			// its settings from this object.
			copy((OracleDataSource) m_cpds);
		}

		// Every call opens a fresh pooled connection; existing entries are not affected.
		pc = m_cpds.getPooledConnection();

		//Set the statement cache size
		((OraclePooledConnection)(object)pc).setStmtCacheSize(m_stmtCacheSize, m_stmtClearMetaData);

		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getNewPoolOrXAConnection(): returned " + pc);
		return pc;
	}
	/// <summary>
	/// Takes back a handed-out entry: it is detached, then closed if the pool has grown past its
	/// limit under DYNAMIC_SCHEME, otherwise pushed back as idle. For example, with a max of 2 and
	/// m_cacheSize 3, the returned entry is closed and the size drops to 2; the next one returned
	/// is pushed back.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	virtual public void reusePooledConnection(javax.sql.PooledConnection pc)
	{
		OracleConnectionCacheImpl a_occ = this;
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.reusePooledConnection(" + pc + ")");
		a_occ.detachSingleConnection(pc);
		if (m_cacheSize > _MAX_LIMIT && m_cacheScheme == DYNAMIC_SCHEME)
			closeSingleConnection(pc);
		else
			a_occ.putConnectionToCache(pc);
	}
	/// <summary>
	/// Unlike reusePooledConnection, the entry is always closed regardless of scheme or size, which
	/// lowers m_cacheSize by one.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	virtual public void closePooledConnection(javax.sql.PooledConnection pc)
	{
		OracleConnectionCacheImpl a_occ = this;
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.closePooledConnection(" + pc + ")");
		a_occ.detachSingleConnection(pc);
		closeSingleConnection(pc);
	}

	/// <summary>
	/// Removing the listener keeps later events from this entry away from the cache. m_activeSize
	/// is recomputed from the table rather than decremented, so detaching an entry that is not in
	/// the table leaves the count unchanged.
	/// </summary>
	private void detachSingleConnection(javax.sql.PooledConnection pc)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.detachSingleConnection(" + pc + ")");
		pc.removeConnectionEventListener(m_ocel);
		m_activeCache.remove(pc);
		m_activeSize = m_activeCache.size();
	}
	/// <summary>
	/// Lowers the owned count, drops pc from the idle stack if it is there, and closes the physical
	/// connection.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void closeSingleConnection(javax.sql.PooledConnection pc)
	{
		OracleConnectionCacheImpl a_occ = this;
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.closeSingleConnection(" + pc + ")");
		m_cacheSize--;
		// Removal by element is used because pc may be an entry that was active and so is not on
		// the stack; removing an absent element does nothing.
		a_occ.removeConnectionFromCache(pc);
		pc.close();
	}
	/// <summary>
	/// Closes every connection, then drops the collections, listener, source and timeout thread.
	/// After this getPooledConnection would dereference a null m_cache, so the object cannot hand
	/// out connections again.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public virtual void close()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.close()");

		// closeConnections runs first, while m_cache and m_activeCache are still set.
		closeConnections();
		m_cache = null;
		m_activeCache = null;
		m_ocel = null;
		m_cpds = null;
		m_timeOutThread = null;
		clearWarnings();
	}
	/// <summary>
	/// Only positive values are stored; zero or a negative value leaves the old value, so this
	/// setter never makes m_cleanupInterval negative.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setConnectionCleanupInterval(long interval)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.setConnectionCleanupInterval(" + interval + ")");

		if (interval > 0)
		{
			m_cleanupInterval = interval;
		}
	}
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	virtual public long getConnectionCleanupInterval()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getConnectionCleanupInterval()");
		return m_cleanupInterval;
	}
	/// <summary>
	/// A null array is ignored. The array is kept by reference, so later changes to the caller's
	/// array change which codes count as fatal.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setConnectionErrorCodes(int[] codes)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.setConnectionErrorCodes(" + codes + ")");
		if (codes != null)
		{
			m_fatalErrorCodes = codes;
		}
	}
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	virtual public int[] getConnectionErrorCodes()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getConnectionErrorCodes()");
		return m_fatalErrorCodes;
	}
	/// <summary>
	/// An error is fatal if its code is one of the seven built-in ORAERROR constants or appears in
	/// m_fatalErrorCodes. For example, 17002 gives true, and a code in neither list gives false. A
	/// negative m_cleanupInterval short-circuits to false without looking at the code.
	/// </summary>
	virtual public bool isFatalConnectionError(java.sql.SQLException e)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.isFatalConnectionError()");
		// if the connection should be cleaned up ever-time, we need not go here
		if (m_cleanupInterval < 0)
			return false;
		bool isfatal = false;

		int errCode = e.getErrorCode();
		if (errCode == ORAERROR_END_OF_FILE_ON_COM_CHANNEL || errCode == ORAERROR_NOT_CONNECTED_TO_ORACLE || errCode == ORAERROR_INIT_SHUTDOWN_IN_PROGRESS || errCode == ORAERROR_ORACLE_NOT_AVAILABLE || errCode == ORAERROR_IMMEDIATE_SHUTDOWN_IN_PROGRESS || errCode == ORAERROR_SHUTDOWN_IN_PROGRESS_NO_CONN || errCode == ORAERROR_NET_IO_EXCEPTION)
			isfatal = true;
		else if (m_fatalErrorCodes != null)
			// check the user defined con error codes too	
			for (int i = 0; i < m_fatalErrorCodes.Length; i++)
				if (errCode == m_fatalErrorCodes[i])
					isfatal = true;

		return isfatal;
	}
	/// <summary>
	/// The value must lie between 0 and _MAX_LIMIT. Raising the minimum pre-fills the idle stack
	/// with new connections; for example, with m_cacheSize 1 and a new min of 3, two entries are
	/// created and pushed and the size becomes 3. Lowering it closes nothing.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setMinLimit(int minLimit)
	{
		OracleConnectionCacheImpl a_occ = this;
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.setMinLimit(" + minLimit + ")");
		if (minLimit < 0 || minLimit > _MAX_LIMIT)
			oracle.jdbc.dbaccess.DBError.throwSqlException(68);

		_MIN_LIMIT = minLimit;

		// fill up the upto min limit
		if (m_cacheSize < _MIN_LIMIT)
		{
			// Filling starts at the current count, so only the shortfall is created.
			for (int i = m_cacheSize; i < _MIN_LIMIT; i++)
			{
				javax.sql.PooledConnection pc = getNewPoolOrXAConnection();
				a_occ.putConnectionToCache(pc);
			}
			// The count is set once after the loop rather than per entry, because
			// putConnectionToCache does not count.
			m_cacheSize = _MIN_LIMIT;
		}
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public int getMinLimit()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getMinLimit(): returned " + _MIN_LIMIT);
		return _MIN_LIMIT;
	}
	/// <summary>
	/// The value must be at least 0 and at least _MIN_LIMIT. Under the fixed schemes, idle entries
	/// above the new max are popped and closed; for example, size 5, max 3 and 3 idle entries close
	/// two and leave size 3. Under DYNAMIC_SCHEME nothing is closed here; the surplus is shed by
	/// reusePooledConnection as entries come back.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setMaxLimit(int maxLimit)
	{
		OracleConnectionCacheImpl a_occ = this;
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
		{
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.setMaxLimit(" + maxLimit + ")");
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 32, "OracleConnectionCacheImpl.setMaxLimit(l): m_cacheSize=" + m_cacheSize);
		}
		if (maxLimit < 0 || maxLimit < _MIN_LIMIT)
			oracle.jdbc.dbaccess.DBError.throwSqlException(68);
		_MAX_LIMIT = maxLimit;

		// close off all the pooled ones in excess to max limit if it is fixed wait or fixed return
		if (m_cacheSize > _MAX_LIMIT &&  m_cacheScheme != DYNAMIC_SCHEME)
		{
			for (int i = _MAX_LIMIT; i < m_cacheSize; i++)
			{
				// Active entries cannot be closed here, so running out of idle entries raises an
				// error instead.
				if (m_cache.empty())
					oracle.jdbc.dbaccess.DBError.throwSqlException(78);
				else
					a_occ.removeConnectionFromCache().close();
			}

			m_cacheSize = _MAX_LIMIT;
		}
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public int getMaxLimit()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getMaxLimit(): returned " + _MAX_LIMIT);
		return _MAX_LIMIT;
	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public int getCacheScheme()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getCacheScheme(): returned " + m_cacheScheme);
		return m_cacheScheme;
	}
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setCacheScheme(int scheme)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.setCacheScheme(" + scheme + ")");

		switch (scheme)
		{
			case DYNAMIC_SCHEME:
			case FIXED_RETURN_NULL_SCHEME:
			case FIXED_WAIT_SCHEME:
				m_cacheScheme = scheme;
				break;
			default:
				oracle.jdbc.dbaccess.DBError.throwSqlException(68);
				break;
		}
	}
	/// <summary>
	/// Names are matched ignoring case; for example, "fixed_wait_scheme" selects FIXED_WAIT_SCHEME.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setCacheScheme(System.String scheme)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.setCacheScheme(" + scheme + ")");

		if (StringImpl.equalsIgnoreCase(scheme, "DYNAMIC_SCHEME"))
			m_cacheScheme = DYNAMIC_SCHEME;
		else if (StringImpl.equalsIgnoreCase(scheme, "FIXED_RETURN_NULL_SCHEME"))
			m_cacheScheme = FIXED_RETURN_NULL_SCHEME;
		else if (StringImpl.equalsIgnoreCase(scheme, "FIXED_WAIT_SCHEME"))
			m_cacheScheme = FIXED_WAIT_SCHEME;
		else
			oracle.jdbc.dbaccess.DBError.throwSqlException(68);

	}
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public int getActiveSize()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getActiveSize(): returned " + m_activeSize);
		return m_activeSize;
	}
	/// <summary>
	/// This count includes both idle and handed-out entries, unlike getActiveSize.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public int getCacheSize()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getCacheSize(): returned " + m_cacheSize);
		return m_cacheSize;
	}
	/// <summary>
	/// The timeout-thread object is created on first use even when the value disables the timeout.
	/// A value of zero or less stores -1 and adds a warning; a positive value is stored and
	/// checkAndStartTimeOutThread is called.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setCacheTimeToLiveTimeout(long oracle_occ_cache_ttl_timeout)
	{
		OracleConnectionCacheImpl a_occ = this;
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 1, "OracleConnectionCacheImpl.setCacheTimeToLiveTimeout(" + oracle_occ_cache_ttl_timeout + ")");

		// create the threads if it is not there already
		if (m_timeOutThread == null)
			m_timeOutThread = new OracleConnectionCacheTimeOutThread(this);

		if (oracle_occ_cache_ttl_timeout <= 0)
		{
			m_cacheTTLTimeOut = -1;
			m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(m_warning, 111);
		}
		else
		{
			m_cacheTTLTimeOut = oracle_occ_cache_ttl_timeout;
			a_occ.checkAndStartTimeOutThread();
		}
	}
	/// <summary>
	/// Works the same way as setCacheTimeToLiveTimeout: a value of zero or less disables with -1
	/// plus a warning, and a positive value is stored and the timeout thread is checked.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setCacheInactivityTimeout(long oracle_occ_cache_ict_timeout)
	{
		OracleConnectionCacheImpl a_occ = this;
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 1, "OracleConnectionCacheImpl.setCacheInactivityTimeout(" + oracle_occ_cache_ict_timeout + ")");

		// create the threads if it is not there already
		if (m_timeOutThread == null)
			m_timeOutThread = new OracleConnectionCacheTimeOutThread(this);

		if (oracle_occ_cache_ict_timeout <= 0)
		{
			m_cacheInactivityTimeOut = -1;
			m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(m_warning, 124);
		}
		else
		{
			m_cacheInactivityTimeOut = oracle_occ_cache_ict_timeout;
			a_occ.checkAndStartTimeOutThread();
		}
	}
	/// <summary>
	/// The value is in seconds, as the wait loop multiplies it by 1000. A value of zero or less
	/// stores -1, which lets the fixed-wait loop wait without limit, and adds a warning.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setCacheFixedWaitTimeout(long oracle_occ_cache_fwt_timeout)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 1, "OracleConnectionCacheImpl.setCacheFixedWaitTimeout(" + oracle_occ_cache_fwt_timeout + ")");

		if (oracle_occ_cache_fwt_timeout <= 0)
		{
			m_cacheFixedWaitTimeOut = -1;
			m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(m_warning, 127);
		}
		else
			m_cacheFixedWaitTimeOut = oracle_occ_cache_fwt_timeout;
	}
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	virtual public long getCacheTimeToLiveTimeout()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 1, "OracleConnectionCacheImpl.getCacheTimeToLiveTimeout(): returned " + m_cacheTTLTimeOut);
		return m_cacheTTLTimeOut;
	}
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	virtual public long getCacheInactivityTimeout()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 1, "OracleConnectionCacheImpl.getCacheInactivityTimeout(): returned " + m_cacheInactivityTimeOut);
		return m_cacheInactivityTimeOut;
	}
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	virtual public long getCacheFixedWaitTimeout()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 1, "OracleConnectionCacheImpl.getCacheFixedWaitTimeout(): returned " + m_cacheFixedWaitTimeOut);
		return m_cacheFixedWaitTimeOut;
	}
	/// <summary>
	/// A value of zero or less falls back to DEFAULT_THREAD_INTERVAL with a warning. A second
	/// warning is added, though the value is kept, when the interval exceeds an enabled timeout;
	/// for example, an interval of 60 with a time-to-live of 30.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setThreadWakeUpInterval(long threadInterval)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 1, "OracleConnectionCacheImpl.setThreadWakeUpInterval(" + threadInterval + ")");
		if (threadInterval <= 0)
		{
			m_threadInterval = DEFAULT_THREAD_INTERVAL;
			m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(m_warning, 112);
		}
		else
			m_threadInterval = threadInterval;

		if ((m_cacheTTLTimeOut > 0 && m_threadInterval > m_cacheTTLTimeOut) || (m_cacheInactivityTimeOut > 0 && m_threadInterval > m_cacheInactivityTimeOut))
			m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(m_warning, 113);
	}
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	virtual public long getThreadWakeUpInterval()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 1, "OracleConnectionCacheImpl.getThreadWakeUpInterval(): returned " + m_threadInterval);
		return m_threadInterval;
	}
	/// <summary>
	/// Returns the chain built up by the setters; clearWarnings resets it, and close calls
	/// clearWarnings.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	virtual public java.sql.SQLWarning getWarnings()
	{
		return m_warning;
	}
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	virtual public void clearWarnings()
	{
		m_warning = null;
	}
	/// <summary>
	/// Compares the given credentials exactly against the source's; a null argument skips its own
	/// check. Used on the reuse and wait paths, where entries already exist.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private void checkCredentials(System.String user, System.String password)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.checkCredentials(user=" + user + ", passwd=****)");
		System.String username = null;
		System.String passwd = null;

		if (m_cpds != null)
		{
			username = ((OracleConnectionPoolDataSource) m_cpds).getUser();
			passwd = ((OracleConnectionPoolDataSource) m_cpds).getPassword();
		}
		if ((user != null && !StringImpl.equals(user, username)) || (password != null && !StringImpl.equals(password, passwd)))
		{
			if (oracle.jdbc.driver.OracleLog.TRACE == true)
				oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.checkCredentials(user, passwd): " + "\nCannot create a connection with user as " + user + " as it is doesnt match the existing user " + m_user + " Or the Password");
			oracle.jdbc.dbaccess.DBError.throwSqlException(79);
		}
	}
	/// <summary>
	/// Builds a naming Reference pointing at the data-source factory. Only limits and scheme that
	/// differ from their defaults are added; for example, min 0, max Int32.MaxValue and
	/// DYNAMIC_SCHEME add no extra entries.
	/// </summary>
	[JavaThrownExceptions("1;javax/naming/NamingException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	public override javax.naming.Reference getReference()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getReference()");
		javax.naming.Reference reference = new javax.naming.Reference(ObjectImpl.getClass(this).getName(), "oracle.jdbc.pool.OracleDataSourceFactory", null);

		addRefProperties(reference);

		if (_MIN_LIMIT != _DEFAULT_MIN_LIMIT)
			reference.add(new javax.naming.StringRefAddr("minLimit", java.lang.Integer.toString(_MIN_LIMIT)));

		if (_MAX_LIMIT != _DEFAULT_MAX_LIMIT)
			reference.add(new javax.naming.StringRefAddr("maxLimit", java.lang.Integer.toString(_MAX_LIMIT)));

		if (m_cacheScheme != DYNAMIC_SCHEME)
			reference.add(new javax.naming.StringRefAddr("cacheScheme", java.lang.Integer.toString(m_cacheScheme)));

		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getReference(): returned " + reference);
		return reference;
	}
	/// <summary>
	/// Uses false for clearMetaData.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setStmtCacheSize(int size)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.setStmtCacheSize" + size + ")");
		setStmtCacheSize(size, false);
	}

	/// <summary>
	/// A negative size is rejected. Stored settings reach an entry only when it is created or
	/// handed out, so idle entries keep their old settings until then.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setStmtCacheSize(int size, bool clearMetaData)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.setStmtCacheSize" 
				 + size + ", clearMetaData=" + clearMetaData + ")"
			 );
		if (size < 0)
			oracle.jdbc.dbaccess.DBError.throwSqlException(68);
		else
		{
			m_stmtCacheSize = size;
			m_stmtClearMetaData = clearMetaData;
		}
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public int getStmtCacheSize()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getStmtCacheSize()");

		return m_stmtCacheSize;
	}

	/// <summary>
	/// Caching counts as enabled for any size above zero.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	[JavaFlags(32)]
	internal virtual bool isStmtCacheEnabled()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, 
				 "OracleConnectionCacheImpl.isStmtCacheEnabled(): m_stmtCacheSize="
				 + m_stmtCacheSize
			 );
		if (m_stmtCacheSize > 0)
			return true;
		else
			return false;
	}


	/// <summary>
	/// Stamps the entry's last-accessed time, pushes it, then wakes one thread waiting on m_cache.
	/// That thread still re-checks the stack, since notify promises no ownership.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private void putConnectionToCache(javax.sql.PooledConnection pc)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.putConnectionToCache(" + pc + ")");
		((OraclePooledConnection) pc).setLastAccessedTime(java.lang.System.currentTimeMillis());
		m_cache.push(pc);
		lock(m_cache) 
		{
			ObjectImpl.notify(m_cache);
		}
	}
	/// <summary>
	/// Popping makes reuse last-in-first-out, so the most recently returned entry goes out first.
	/// Callers must ensure the stack is non-empty, since popping an empty java.util.Stack throws.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private javax.sql.PooledConnection removeConnectionFromCache()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.removeConnectionFromCache()");
		return (javax.sql.PooledConnection) m_cache.pop();
	}
	/// <summary>
	/// Removes a specific entry wherever it sits in the stack; nothing changes if it is absent.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	private void removeConnectionFromCache(javax.sql.PooledConnection pc)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.removeConnectionFromCache(" + pc + ")");
		((java.util.Vector)m_cache).removeElement(pc);
	}
	/// <summary>
	/// Takes effect only under FIXED_WAIT_SCHEME, so the scheme must be set first. There a value of
	/// zero or less falls back to 30 seconds with a warning. Under any other scheme only a warning
	/// is added and the value stays.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[MethodImpl(MethodImplOptions.Synchronized)]
	virtual public void setCacheFixedWaitIdleTime(long oracle_occ_cache_fwt_idle_time)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.setCacheFixedWaitIdleTime(" + oracle_occ_cache_fwt_idle_time + ")");

		if (m_cacheScheme == FIXED_WAIT_SCHEME)
		{
			if (oracle_occ_cache_fwt_idle_time <= 0)
			{
				m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(m_warning, 68);
				m_fixedWaitIdleTime = DEFAULT_FIXED_WAIT_IDLE_TIME;
			}
			else
				m_fixedWaitIdleTime = oracle_occ_cache_fwt_idle_time;
		}
		else

			m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(m_warning, new java.sql.SQLWarning("Caching scheme is not FIXED_WAIT_SCHEME"));
	}

	/// <summary>
	/// Reports the value the wait loop will use: an unset -1 is reported as
	/// DEFAULT_FIXED_WAIT_IDLE_TIME.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	virtual public long getCacheFixedWaitIdleTime()
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.getCacheFixedWaitIdleTime()" + "returned " + ((m_fixedWaitIdleTime != -1) ? m_fixedWaitIdleTime : DEFAULT_FIXED_WAIT_IDLE_TIME));

		return ((m_fixedWaitIdleTime != -1) ? m_fixedWaitIdleTime : DEFAULT_FIXED_WAIT_IDLE_TIME);

	}

	/// <summary>
	/// Makes the default max Int32.MaxValue, so the pool has no practical upper limit until
	/// setMaxLimit is called; any failure is rethrown as an initializer error.
	/// </summary>
	[JavaFlags(8)]
	static OracleConnectionCacheImpl()
	{
		try
		{
			_DEFAULT_MAX_LIMIT = System.Int32.MaxValue;
		}
		catch (System.Exception e)
		{
			java.lang.ExceptionInInitializerError.checkAndThrowException(ThrowableWrapper.wrapThrowable(e));
		}
	}
	/// <summary>
	/// Source of physical connections: null until supplied, or until getNewPoolOrXAConnection
	/// builds one.
	/// </summary>
	[JavaFlags(4)]
	protected internal javax.sql.ConnectionPoolDataSource m_cpds = null;
	[JavaFlags(12)]
	protected internal static int _DEFAULT_MIN_LIMIT = 0;
	[JavaFlags(12)]
	protected internal static int _DEFAULT_MAX_LIMIT;
	/// <summary>
	/// Per-instance limits, despite the constant-style names; they start from the static defaults.
	/// </summary>
	[JavaFlags(4)]
	protected internal int _MIN_LIMIT = _DEFAULT_MIN_LIMIT;
	[JavaFlags(4)]
	protected internal int _MAX_LIMIT = _DEFAULT_MAX_LIMIT;
	/// <summary>
	/// -1 marks a timeout as disabled.
	/// </summary>
	[JavaFlags(28)]
	protected internal const int DEFAULT_CACHE_TIMEOUT = -1;
	[JavaFlags(28)]
	protected internal const int DEFAULT_THREAD_INTERVAL = 900;
	/// <summary>
	/// Built-in fatal error codes checked by isFatalConnectionError before the user-supplied list.
	/// </summary>
	public const int ORAERROR_END_OF_FILE_ON_COM_CHANNEL = 3113;
	public const int ORAERROR_NOT_CONNECTED_TO_ORACLE = 3114;
	public const int ORAERROR_INIT_SHUTDOWN_IN_PROGRESS = 1033;
	public const int ORAERROR_ORACLE_NOT_AVAILABLE = 1034;
	public const int ORAERROR_IMMEDIATE_SHUTDOWN_IN_PROGRESS = 1089;
	public const int ORAERROR_SHUTDOWN_IN_PROGRESS_NO_CONN = 1090;
	public const int ORAERROR_NET_IO_EXCEPTION = 17002;
	[JavaFlags(4)]
	protected internal long m_cacheTTLTimeOut = DEFAULT_CACHE_TIMEOUT;
	[JavaFlags(4)]
	protected internal long m_cacheInactivityTimeOut = DEFAULT_CACHE_TIMEOUT;
	/// <summary>
	/// Seconds to wait in FIXED_WAIT_SCHEME before giving up; -1 means no limit.
	/// </summary>
	[JavaFlags(4)]
	protected internal long m_cacheFixedWaitTimeOut = DEFAULT_CACHE_TIMEOUT;
	[JavaFlags(4)]
	protected internal long m_threadInterval = DEFAULT_THREAD_INTERVAL;
	/// <summary>
	/// Idle entries ready for reuse; also the monitor that waiters and putConnectionToCache share.
	/// </summary>
	[JavaFlags(0)]
	internal java.util.Stack m_cache;
	/// <summary>
	/// Handed-out entries, each mapped to itself.
	/// </summary>
	[JavaFlags(0)]
	internal java.util.Hashtable m_activeCache;
	/// <summary>
	/// Total owned connections, idle plus active; under DYNAMIC_SCHEME it can exceed _MAX_LIMIT.
	/// </summary>
	[JavaFlags(4)]
	protected internal int m_cacheSize = 0;
	[JavaFlags(4)]
	protected internal int m_activeSize = 0;
	[JavaFlags(4)]
	protected internal int m_cacheScheme = DYNAMIC_SCHEME;
	/// <summary>
	/// Starts at DEFAULT_FIXED_WAIT_IDLE_TIME; a negative value makes isFatalConnectionError always
	/// return false.
	/// </summary>
	[JavaFlags(4)]
	protected internal long m_cleanupInterval = DEFAULT_FIXED_WAIT_IDLE_TIME;
	[JavaFlags(4)]
	protected internal int[] m_fatalErrorCodes;
	public const long DEFAULT_FIXED_WAIT_IDLE_TIME = 30L;
	/// <summary>
	/// -1 means unset, which the wait loop and getter read as DEFAULT_FIXED_WAIT_IDLE_TIME.
	/// </summary>
	[JavaFlags(4)]
	protected internal long m_fixedWaitIdleTime = -1;
	public const int DYNAMIC_SCHEME = 1;
	public const int FIXED_WAIT_SCHEME = 2;
	public const int FIXED_RETURN_NULL_SCHEME = 3;
	[JavaFlags(4)]
	protected internal OracleConnectionEventListener m_ocel = null;
	[JavaFlags(4)]
	protected internal int m_stmtCacheSize = 0;
	[JavaFlags(4)]
	protected internal bool m_stmtClearMetaData = false;
	[JavaFlags(4)]
	protected internal OracleConnectionCacheTimeOutThread m_timeOutThread = null;
	[JavaFlags(0)]
    internal java.sql.SQLWarning m_warning = null;
    /// <summary>
    /// With a null source, one is built lazily on the first creation and then needs m_user and
    /// m_password.
    /// </summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
	public OracleConnectionCacheImpl()
		: this((javax.sql.ConnectionPoolDataSource) null)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.OracleConnectionCacheImpl()");
	}

	/// <summary>
	/// Starts empty under DYNAMIC_SCHEME, with no idle or active entries and a listener bound to
	/// this cache.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public OracleConnectionCacheImpl(javax.sql.ConnectionPoolDataSource pooledDataSource)
	{
		if (oracle.jdbc.driver.OracleLog.TRACE == true)
			oracle.jdbc.driver.OracleLog.print(this, 1, 512, 16, "OracleConnectionCacheImpl.OracleConnectionCacheImpl(" + pooledDataSource + ")");

		m_cacheScheme = DYNAMIC_SCHEME;
		m_cache = new java.util.Stack();
		m_activeCache = new java.util.Hashtable();
		m_cacheSize = 0;
		m_activeSize = 0;
		m_cpds = pooledDataSource;
		m_ocel = new OracleConnectionEventListener(this);
		m_dataSourceName = "OracleConnectionCacheImpl";
	}

}

}
