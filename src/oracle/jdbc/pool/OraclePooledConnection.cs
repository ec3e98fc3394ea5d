/*
 * Wraps one physical database connection so that a pool can hand out logical connection handles
 * over it and learn through registered listeners when a handle is closed or an error occurs.
 * Constructors obtain or accept the physical connection, and initialize() resets the listener
 * table and callback state. getConnection() closes any previous logical handle before building a
 * new one over the same physical connection. logicalClose(), close() and the failure paths of
 * getConnection() report through callListener, which sends every listener one ConnectionEvent
 * carrying the last stored SQLException. The statement-cache methods forward to the physical
 * connection and fall back to defaults once it is gone, and writeObject packs state into a
 * property table before closing the physical connection.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using java.sql;
using java.util;
using javax.sql;
using oracle.jdbc;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;

namespace oracle.jdbc.pool
{
	using OracleConnection = oracle.jdbc.driver.OracleConnection;
	using OracleDriver = oracle.jdbc.driver.OracleDriver;

	[JavaInterfaces("2;javax/sql/PooledConnection;java/io/Serializable;")]
	public class OraclePooledConnection : PooledConnection, Serializable
	{
		/// <summary>
		/// Key names for the property table that writeObject fills, all assigned in the static
		/// constructor; writeObject itself puts entries under the same literal strings for the
		/// listener, exception, auto-commit, callback and private-data keys.
		/// </summary>
		public static readonly string url_string;

		public static readonly string pool_auto_commit_string;

		public static readonly string object_type_map;

		public static readonly string transaction_isolation;

		public static readonly string statement_cache_size;

		public static readonly string connect_auto_commit_string;

		public static readonly string implicit_caching_enabled;

		public static readonly string explicit_caching_enabled;

		public static readonly string connection_properties_string;

		public static readonly string event_listener_string;

		public static readonly string sql_exception_string;

		public static readonly string close_callback_string;

		public static readonly string private_data;

		/// <summary>
		/// Each listener is stored as both key and value, so adding the same listener twice leaves
		/// a single entry and it is notified once.
		/// </summary>
		private Hashtable m_eventListeners;

		/// <summary>
		/// Last recorded error, attached to every event callListener builds; no method here clears
		/// it, so a later closed event still carries an earlier error.
		/// </summary>
		private SQLException m_sqlException;

		/// <summary>
		/// Passed to each new logical handle in getConnection; defaults to true and is changed only
		/// by the two-argument constructor.
		/// </summary>
		private bool m_autoCommit = true;

		/// <summary>
		/// Most recent handle returned by getConnection; it is replaced, and the old one closed, on
		/// the next call.
		/// </summary>
		[NonSerialized]
		[JavaFlags(132)]
		protected internal Connection m_logicalHandle;

		/// <summary>
		/// Becomes null after close(), which makes getConnection fail and the cache accessors
		/// return their defaults.
		/// </summary>
		[NonSerialized]
		[JavaFlags(132)]
		protected internal Connection m_physicalConn;

		/// <summary>
		/// Property table written by writeObject; it holds whatever reference setProperties last
		/// received.
		/// </summary>
		private Hashtable m_connectionProperty;

		/// <summary>
		/// Optional callback invoked around closing the physical connection; set by
		/// registerCloseCallback and cleared by initialize.
		/// </summary>
		private OracleCloseCallback m_occ;

		/// <summary>
		/// Opaque value handed back to the close callback in both beforeClose and afterClose.
		/// </summary>
		private object m_privData;

		/// <summary>
		/// Set only by callers through setLastAccessedTime; initialize and close reset it to 0.
		/// </summary>
		private long m_lastAccessedTime;

		[NonSerialized]
		[JavaFlags(132)]
		protected internal OracleDriver m_oracleDriver = new OracleDriver();

		/// <summary>
		/// Chains to the Connection constructor with null, leaving no physical connection:
		/// getConnection then raises error 8 and the cache getters return 0, false or null.
		/// </summary>
		public OraclePooledConnection() : this((Connection)null)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.OraclePooledConnection()");
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OraclePooledConnection(string url)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.OraclePooledConnection(" + url + ")");
			}
			// A connect failure propagates before initialize runs, so no instance is produced.
			Connection physicalConn = m_oracleDriver.connect(url, new Properties());
			initialize(physicalConn);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OraclePooledConnection(string url, string user, string password)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.OraclePooledConnection(url=" + url + ", user=" + user + ", passwd=******)");
			}
			// The credentials travel to the driver as the "user" and "password" properties.
			Properties properties = new Properties();
			properties.put("user", user);
			properties.put("password", password);
			Connection physicalConn = m_oracleDriver.connect(url, properties);
			initialize(physicalConn);
		}

		public OraclePooledConnection(Connection physicalConn)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.OraclePooledConnection(" + physicalConn + ")");
			}
			initialize(physicalConn);
		}

		/// <summary>
		/// The chained constructor runs initialize first; only then does the given flag replace the
		/// default auto-commit value.
		/// </summary>
		public OraclePooledConnection(Connection physicalConn, bool autoCommit) : this(physicalConn)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.OraclePooledConnection(pc=" + physicalConn + ", ac=" + autoCommit + ")");
			}
			m_autoCommit = autoCommit;
		}

		/// <summary>
		/// Shared by every constructor: stores the connection, creates an empty listener table, and
		/// clears the callback, private data and access time.
		/// </summary>
		private void initialize(Connection physicalConn)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.initialize(" + physicalConn + ")");
			}
			m_physicalConn = physicalConn;
			m_eventListeners = new Hashtable(10);
			m_occ = null;
			m_privData = null;
			m_lastAccessedTime = 0L;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void addConnectionEventListener(ConnectionEventListener listener)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.addConnectionEventListener(" + listener + ")");
			}
			// With no table the call records an error instead of throwing; it surfaces only in the
			// event of a later callListener.
			if (m_eventListeners == null)
			{
				m_sqlException = new SQLException("Listener Hashtable Null");
			}
			else
			{
				m_eventListeners.put(listener, listener);
			}
		}

		/// <summary>
		/// Order matters: beforeClose sees the still-open physical connection, afterClose gets only
		/// the private data because the connection is gone, and listeners then receive
		/// connectionErrorOccurred (event type 2). A second call finds the connection already null
		/// and passes null to beforeClose.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void close()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.close()");
			}
			if (m_occ != null)
			{
				m_occ.beforeClose((OracleConnection)m_physicalConn, m_privData);
			}
			if (m_physicalConn != null)
			{
				m_physicalConn.close();
				m_physicalConn = null;
			}
			if (m_occ != null)
			{
				m_occ.afterClose(m_privData);
			}
			m_lastAccessedTime = 0L;
			callListener(2);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Connection getConnection()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.getConnection()");
				OracleLog.print(this, 1, 512, 32, "OraclePooledConnection.getConnection(): m_physicalConn=" + m_physicalConn);
			}
			// Without a physical connection, listeners are told of an error with a fresh exception
			// and then DBError code 8 is raised.
			if (m_physicalConn == null)
			{
				m_sqlException = new SQLException("Physical Connection doesn't exis");
				callListener(2);
				DBError.throwSqlException(8);
				return null;
			}
			try
			{
				// At most one logical handle is live: the previous one is marked with
				// setPhysicalStatus(false) and closed before the replacement is created.
				if (m_logicalHandle != null)
				{
					((OracleConnection)m_logicalHandle).setPhysicalStatus(false);
					m_logicalHandle.close();
				}
				// The handle receives this pooled connection as well as the physical one, along
				// with the current auto-commit flag.
				m_logicalHandle = new OracleConnection(this, (OracleConnection)m_physicalConn, m_autoCommit);
			}
			catch (SQLException exception_)
			{
				// A failure while closing the old handle or creating the new one is stored,
				// reported to listeners as an error, and then rethrown as DBError code 8.
				m_sqlException = exception_;
				callListener(2);
				DBError.throwSqlException(8);
				return null;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.getConnection(): returned " + m_logicalHandle);
			}
			return m_logicalHandle;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Connection getLogicalHandle()
		{
			// May return null before the first getConnection, or a handle that has since been
			// closed.
			return m_logicalHandle;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setLastAccessedTime(long lastAccessedTime)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.setLastAccessedTime(" + lastAccessedTime + ")");
			}
			m_lastAccessedTime = lastAccessedTime;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long getLastAccessedTime()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.getLastAccessedTime(): returned " + m_lastAccessedTime);
			}
			return m_lastAccessedTime;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void registerCloseCallback(OracleCloseCallback occ, object privData)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.registerCloseCallback(occ=" + occ + ", privData=" + privData + ")");
			}
			m_occ = occ;
			m_privData = privData;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void removeConnectionEventListener(ConnectionEventListener listener)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.removeConnectionEventListener(" + listener + ")");
			}
			// Mirrors addConnectionEventListener: a missing table records an error instead of
			// throwing, and removing an unknown listener has no effect.
			if (m_eventListeners == null)
			{
				m_sqlException = new SQLException("Listener Hashtable Null");
			}
			else
			{
				m_eventListeners.remove(listener);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void logicalClose()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.logicalClose()");
			}
			callListener(1);
		}

		/// <summary>
		/// Event type 1 maps to connectionClosed and type 2 to connectionErrorOccurred; any other
		/// value walks the listeners without calling them. One event object is shared by every
		/// listener in a single pass.
		/// </summary>
		private void callListener(int eventType)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.callListener(" + eventType + "): m_eventListeners=" + m_eventListeners);
			}
			if (m_eventListeners == null)
			{
				return;
			}
			Enumeration enumeration = m_eventListeners.keys();
			ConnectionEvent connectionEvent = new ConnectionEvent(this, m_sqlException);
			while (enumeration.hasMoreElements())
			{
				ConnectionEventListener connectionEventListener = (ConnectionEventListener)enumeration.nextElement();
				ConnectionEventListener connectionEventListener2 = (ConnectionEventListener)m_eventListeners.get(connectionEventListener);
				if (eventType == 1)
				{
					connectionEventListener2.connectionClosed(connectionEvent);
				}
				else if (eventType == 2)
				{
					connectionEventListener2.connectionErrorOccurred(connectionEvent);
				}
			}
		}

		/// <summary>
		/// Forwards with clearMetaData set to false.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[MethodImpl(MethodImplOptions.Synchronized)]
		[Obsolete]
		public virtual void setStmtCacheSize(int size)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.setStmtCacheSize(" + size + ")");
			}
			setStmtCacheSize(size, false);
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[Obsolete]
		public virtual void setStmtCacheSize(int size, bool clearMetaData)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.setStmtCacheSize(size=" + size + ", clearMetaData=" + clearMetaData + ")");
			}
			// A negative size raises DBError code 68 before the connection is touched; zero is
			// accepted.
			if (size < 0)
			{
				DBError.throwSqlException(68);
			}
			// With no physical connection the size is silently ignored.
			if (m_physicalConn != null)
			{
				((OracleConnection)m_physicalConn).setStmtCacheSize(size, clearMetaData);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[Obsolete]
		public virtual int getStmtCacheSize()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.getStmtCacheSize(): m_physicalConn=" + m_physicalConn);
			}
			if (m_physicalConn != null)
			{
				return ((OracleConnection)m_physicalConn).getStmtCacheSize();
			}
			// Reports 0 when there is no physical connection, the same value as a cache of size
			// zero.
			return 0;
		}

		/// <summary>
		/// Unlike setStmtCacheSize, no sign check is made here; any range rule is left to the
		/// physical connection.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setStatementCacheSize(int size)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.setStatementCacheSize(" + size + "), m_physicalConn = " + m_physicalConn);
			}
			if (m_physicalConn != null)
			{
				((OracleConnection)m_physicalConn).setStatementCacheSize(size);
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getStatementCacheSize()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.getStatementCacheSize(), m_physicalConn = " + m_physicalConn);
			}
			if (m_physicalConn != null)
			{
				return ((OracleConnection)m_physicalConn).getStatementCacheSize();
			}
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setImplicitCachingEnabled(bool enabled)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.setImplicitCachingEnabled(" + enabled + "), m_physicalConn = " + m_physicalConn);
			}
			if (m_physicalConn != null)
			{
				((OracleConnection)m_physicalConn).setImplicitCachingEnabled(enabled);
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getImplicitCachingEnabled()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.getImplicitCachingEnabled(), m_physicalConn = " + m_physicalConn);
			}
			// False when there is no physical connection, whatever setting was made earlier.
			return m_physicalConn != null && ((OracleConnection)m_physicalConn).getImplicitCachingEnabled();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setExplicitCachingEnabled(bool enabled)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.setExplicitCachingEnabled(" + enabled + "), m_physicalConn = " + m_physicalConn);
			}
			if (m_physicalConn != null)
			{
				((OracleConnection)m_physicalConn).setExplicitCachingEnabled(enabled);
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool getExplicitCachingEnabled()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.getExplicitCachingEnabled(), m_physicalConn = " + m_physicalConn);
			}
			return m_physicalConn != null && ((OracleConnection)m_physicalConn).getExplicitCachingEnabled();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void purgeImplicitCache()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.purgeImplicitCache(), m_physicalConn = " + m_physicalConn);
			}
			if (m_physicalConn != null)
			{
				((OracleConnection)m_physicalConn).purgeImplicitCache();
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void purgeExplicitCache()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.purgeExplicitCache(), m_physicalConn = " + m_physicalConn);
			}
			if (m_physicalConn != null)
			{
				((OracleConnection)m_physicalConn).purgeExplicitCache();
			}
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual PreparedStatement getStatementWithKey(string key)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.getStatementWithKey(key), m_physicalConn = " + m_physicalConn);
			}
			if (m_physicalConn != null)
			{
				// Returns null both when no physical connection exists and when the connection
				// finds nothing for the key.
				return ((OracleConnection)m_physicalConn).getStatementWithKey(key);
			}
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual CallableStatement getCallWithKey(string key)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 1, 512, 16, "OraclePooledConnection.getCallWithKey(key), m_physicalConn = " + m_physicalConn);
			}
			if (m_physicalConn != null)
			{
				return ((OracleConnection)m_physicalConn).getCallWithKey(key);
			}
			return null;
		}

		/// <summary>
		/// False when the physical connection is gone.
		/// </summary>
		public virtual bool isStatementCacheInitialized()
		{
			return m_physicalConn != null && ((OracleConnection)m_physicalConn).isStatementCacheInitialized();
		}

		/// <summary>
		/// Stores the reference as given, so entries added later by writeObject land in that same
		/// table.
		/// </summary>
		[JavaFlags(17)]
		public void setProperties(Hashtable properties)
		{
			m_connectionProperty = properties;
		}

		/// <summary>
		/// Writes the default serializable fields first, then asks the physical connection to
		/// supply pooled-connection properties, adds this object's own state to the table and
		/// writes it out. Serializing closes the physical connection, and any SQLException is
		/// printed rather than propagated, which can leave the stream with only the default fields.
		/// </summary>
		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream stream)
		{
			stream.defaultWriteObject();
			try
			{
				((OracleConnection)m_physicalConn).getPropertyForPooledConnection(this);
				if (m_eventListeners != null)
				{
					m_connectionProperty.put("event_listener", m_eventListeners);
				}
				if (m_sqlException != null)
				{
					m_connectionProperty.put("sql_exception", m_sqlException);
				}
				// Auto-commit is stored as the string "true" or "false" rather than as a boolean
				// object.
				m_connectionProperty.put("pool_auto_commit", com.ms.vjsharp.lang.StringImpl.valueOf(m_autoCommit));
				if (m_occ != null)
				{
					m_connectionProperty.put("close_callback", m_occ);
				}
				if (m_privData != null)
				{
					m_connectionProperty.put("private_data", m_privData);
				}
				stream.writeObject(m_connectionProperty);
				// The field is not set to null after this close, so later cache calls still
				// forward to the closed connection.
				m_physicalConn.close();
			}
			catch (SQLException exception_)
			{
				exception_.printStackTrace();
			}
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Assigns the property key names declared at the top of the class.
		/// </summary>
		static OraclePooledConnection()
		{
			url_string = "connection_url";
			pool_auto_commit_string = "pool_auto_commit";
			object_type_map = "obj_type_map";
			transaction_isolation = "trans_isolation";
			statement_cache_size = "stmt_cache_size";
			connect_auto_commit_string = "connect_auto_commit";
			implicit_caching_enabled = "implicit_cache_enabled";
			explicit_caching_enabled = "explict_cache_enabled";
			connection_properties_string = "connection_properties";
			event_listener_string = "event_listener";
			sql_exception_string = "sql_exception";
			close_callback_string = "close_callback";
			private_data = "private_data";
		}
	}
}
