/*
 * Presents an OCI connection pool as a data source. One pool connection is opened through
 * OracleDriver with pooling properties and stands for the pool. Every later plain, proxy or
 * aliased connection is opened through the same driver, with that pool connection's db_access
 * passed as the pool object. Creation is lazy unless a credentialed constructor runs, because each
 * public entry point first checks isPoolCreated and calls createConnectionPool if needed. Every
 * connection handed out is recorded in m_lconnections and given a back-reference to this pool, and
 * close shuts the others before the pool connection. Pool limits are validated by checkPoolConfig,
 * pushed to or read from OCIDBAccess, and cached in fields by storePoolProperties for
 * getReference.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using java.lang;
using java.sql;
using java.util;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using oracle.jdbc.oci;
using oracle.jdbc.oci8;
using javax.naming;

namespace oracle.jdbc.pool
{
  /// <summary>
  /// Instance methods marked Synchronized lock on this object, so pool creation, connection
  /// handout, close and configuration changes run one at a time per pool. The lock is reentrant,
  /// which lets getConnection() call getConnection(user, password) while already holding it.
  /// </summary>
  public class OracleOCIConnectionPool : OracleDataSource
  {
    /// <summary>
    /// These are property keys and values passed to OracleDriver.connect. The methods below mostly
    /// write them as literals, so each constant must keep the same text as those literals.
    /// </summary>
    public static readonly string IS_CONNECTION_POOLING = "is_connection_pooling";
    /// <summary>
    /// This is the connection that represents the pool and stays null until createConnectionPool
    /// succeeds. Its db_access is passed as connpool_object to every other connect, and it is cast
    /// to OCIDBAccess to read or change the pool configuration.
    /// </summary>
    public OracleOCIConnection m_connection_pool;
    /// <summary>
    /// These are cached copies of the pool settings, refreshed only by storePoolProperties and read
    /// by getReference. The public getters query the pool live instead of using them.
    /// </summary>
    private int m_conn_min_limit;
    private int m_conn_max_limit;
    private int m_conn_increment;
    private int m_conn_active_size;
    private int m_conn_pool_size;
    private int m_conn_timeout;
    /// <summary>
    /// Starts as "false" and is replaced by whatever the pool reports for connpool_nowait once
    /// storePoolProperties runs.
    /// </summary>
    private string m_conn_nowait = "false";
    /// <summary>
    /// Holds 1 when the pool was created with a transactions_distributed property and 0 otherwise;
    /// isDistributedTransEnabled tests for exactly 1.
    /// </summary>
    private int m_is_transactions_distributed;
    public static readonly string CONNPOOL_OBJECT = "connpool_object";
    public static readonly string CONNPOOL_LOGON_MODE = "connection_pool";
    /// <summary>
    /// Has the same text as CONNPOOL_LOGON_MODE; createConnectionPool uses this text both as the
    /// key and as the value that marks the pool connection itself.
    /// </summary>
    public static readonly string CONNECTION_POOL = "connection_pool";
    public static readonly string CONNPOOL_CONNECTION = "connpool_connection";
    public static readonly string CONNPOOL_PROXY_CONNECTION = "connpool_proxy_connection";
    public static readonly string CONNPOOL_ALIASED_CONNECTION = "connpool_alias_connection";
    public static readonly string PROXY_USER_NAME = "proxy_user_name";
    public static readonly string PROXY_DISTINGUISHED_NAME = "proxy_distinguished_name";
    public static readonly string PROXY_CERTIFICATE = "proxy_certificate";
    public static readonly string PROXY_ROLES = "proxy_roles";
    public static readonly string PROXY_NUM_ROLES = "proxy_num_roles";
    public static readonly string PROXY_PASSWORD = "proxy_password";
    public static readonly string PROXYTYPE = "proxytype";
    public static readonly string PROXYTYPE_USER_NAME = "proxytype_user_name";
    public static readonly string PROXYTYPE_DISTINGUISHED_NAME = "proxytype_distinguished_name";
    public static readonly string PROXYTYPE_CERTIFICATE = "proxytype_certificate";
    public static readonly string CONNECTION_ID = "connection_id";
    public static readonly string TRANSACTIONS_DISTRIBUTED = "transactions_distributed";
    /// <summary>
    /// These keys are plain static fields, not readonly, so reassigning one changes the key that
    /// checkPoolConfig, storePoolProperties and the getters look up.
    /// </summary>
    public static string CONNPOOL_MIN_LIMIT = "connpool_min_limit";
    public static string CONNPOOL_MAX_LIMIT = "connpool_max_limit";
    public static string CONNPOOL_INCREMENT = "connpool_increment";
    public static string CONNPOOL_ACTIVE_SIZE = "connpool_active_size";
    public static string CONNPOOL_POOL_SIZE = "connpool_pool_size";
    public static string CONNPOOL_TIMEOUT = "connpool_timeout";
    public static string CONNPOOL_NOWAIT = "connpool_nowait";
    public static string CONNPOOL_IS_POOLCREATED = "connpool_is_poolcreated";

    /// <summary>
    /// Registry of the connections handed out plus the pool connection, each stored as both key and
    /// value so connectionClosed can remove it by the object itself; close walks this table.
    /// </summary>
    private Hashtable m_lconnections;

    /// <summary>
    /// Set to true only after the pool connection opens; every lazy-creation check reads it through
    /// isPoolCreated.
    /// </summary>
    private bool m_poolCreated = false;

    /// <summary>
    /// One driver instance opens the pool connection and every pooled connection.
    /// </summary>
    private OracleDriver m_oracleDriver = new OracleDriver();

    /// <summary>
    /// Applied to each connection as it is handed out; connections already handed out keep the
    /// values they got.
    /// </summary>
    protected internal int m_stmtCacheSize;

    protected internal bool m_stmtClearMetaData = false;

    public OracleOCIConnectionPool(string paramString1, string paramString2,
      string paramString3, Properties paramProperties)
    {
      // The password is masked in the trace; only the user, URL and properties are logged.
      if (OracleLog.TRACE)
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.OracleOCIConnectionPool(us=" + paramString1 + ", p=" + "********" + ", url=" + paramString3 + ", info=" + paramProperties + ")");
      m_lconnections = new Hashtable(10);
      setDriverType("oci8");
      // URL, user and password must be set before createConnectionPool runs, because it rejects a
      // missing user or password; the given properties are validated there by checkPoolConfig.
      setURL(paramString3);
      setUser(paramString1);
      setPassword(paramString2);
      createConnectionPool(paramProperties);
    }

    /// <summary>
    /// Works like the four-argument form but creates the pool with no limits passed, so
    /// checkPoolConfig is skipped.
    /// </summary>
    public OracleOCIConnectionPool(string paramString1, string paramString2, string paramString3)
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.OracleOCIConnectionPool(us=" + paramString1 + ", p=" + "********" + ", url=" + paramString3 + ")");
      m_lconnections = new Hashtable(10);
      setDriverType("oci8");
      setURL(paramString3);
      setUser(paramString1);
      setPassword(paramString2);
      createConnectionPool(null);
    }

    /// <summary>
    /// Defers pool creation. User, password and URL are expected to be set through the inherited
    /// setters before the first call that needs the pool, which then creates it with no limits.
    /// </summary>
    public OracleOCIConnectionPool()
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.OracleOCIConnectionPool()");
      m_lconnections = new Hashtable(10);
      setDriverType("oci8");
    }

    /// <summary>
    /// Opens a proxy session through the pool. The caller's Properties object is changed in place:
    /// user, is_connection_pooling, proxytype, proxy_num_roles, connection_pool and connpool_object
    /// are written into it before it goes to the driver.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual OracleConnection getProxyConnection(string paramString,
      Properties paramProperties)
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getProxyConnection(proxytype=" + paramString + ", prop=" + paramProperties + ")");
        OracleLog.print(this, 1, 512, 64, "OracleOCIConnectionPool.getProxyConnection(proxytype,prop):\nUser us " + this.m_user + "URL is " + getURL());
      }

      if (!isPoolCreated())
        createConnectionPool(null);

      // Chooses which caller-supplied property becomes the user: proxy_user_name for the user-name
      // type, proxy_distinguished_name for the distinguished-name type, and proxy_user_name again,
      // passed through StringImpl.valueOf, for the certificate type.
      if (paramString == "proxytype_user_name")
      {
        paramProperties.put("user", paramProperties.getProperty("proxy_user_name"));
      }
      else if (paramString == "proxytype_distinguished_name")
      {
        paramProperties.put("user", paramProperties.getProperty("proxy_distinguished_name"));
      }
      else if (paramString == "proxytype_certificate")
      {
        paramProperties.put("user",
          StringImpl.valueOf((object)paramProperties.getProperty("proxy_user_name")));
      }
      else
      {
        // Any other proxy type is handed to DBError with code 107 before anything is written to
        // the properties.
        DBError.throwSqlException(107, "null properties");
      }

      paramProperties.put("is_connection_pooling", "true");
      paramProperties.put("proxytype", paramString);
      string[] arrayOfString;
      // If proxy_roles is present it must hold a string array, and its length becomes
      // proxy_num_roles. For example, two roles give 2, and an absent entry gives 0.
      if ((arrayOfString = (string[])paramProperties.get("proxy_roles")) != null)
      {
        paramProperties.put("proxy_num_roles", new Integer(arrayOfString.Length));
      }
      else
      {
        paramProperties.put("proxy_num_roles", new Integer(0));
      }
      paramProperties.put("connection_pool", "connpool_proxy_connection");
      // Ties the new session to this pool by passing the pool connection's db_access, which the
      // creation check at the top of the method guarantees is there.
      paramProperties.put("connpool_object",
        m_connection_pool.db_access);

      OracleOCIConnection localOracleOCIConnection = (OracleOCIConnection)
        this.m_oracleDriver.connect(this.m_url, paramProperties);

      // Statement cache settings are copied to the connection only at handout time.
      localOracleOCIConnection.setStmtCacheSize(m_stmtCacheSize, m_stmtClearMetaData);

      // Registering the connection lets close reach it, and setConnectionPool gives it a reference
      // back to this pool; connectionClosed takes it out of the registry again.
      this.m_lconnections.put(localOracleOCIConnection,
        localOracleOCIConnection);

      localOracleOCIConnection.setConnectionPool(this);
      if (OracleLog.TRACE)
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getProxyConnection(proxytype, prop): returned " + localOracleOCIConnection);
      return localOracleOCIConnection;
    }

    /// <summary>
    /// Reattaches to a pooled session identified by the connection id bytes. Unlike
    /// getProxyConnection it builds its own Properties, so nothing the caller owns is changed and
    /// no user or password is sent.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual OracleConnection getAliasedConnection(sbyte[] paramArrayOfbyte)
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getAliasedConnection(" + OracleLog.bytesToPrintableForm("conId[]=", paramArrayOfbyte) + ")");

        OracleLog.print(this, 1, 512, 64, "OracleOCIConnectionPool.getAliasedConnection(conId[]): User us " + this.m_user + "URL is " + getURL());
      }

      if (!isPoolCreated())
        createConnectionPool(null);

      Properties localProperties = new Properties();
      localProperties.put("is_connection_pooling", "true");
      localProperties.put("connection_id", paramArrayOfbyte);
      localProperties.put("connection_pool", "connpool_alias_connection");
      localProperties.put("connpool_object",
        m_connection_pool.db_access);

      OracleOCIConnection localOracleOCIConnection = (OracleOCIConnection)
        this.m_oracleDriver.connect(this.m_url, localProperties);

      localOracleOCIConnection.setStmtCacheSize(m_stmtCacheSize, m_stmtClearMetaData);

      this.m_lconnections.put(localOracleOCIConnection,
        localOracleOCIConnection);

      localOracleOCIConnection.setConnectionPool(this);

      if (OracleLog.TRACE)
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getAliasedConnection(conId[]): returned " + localOracleOCIConnection);

      return localOracleOCIConnection;
    }

    /// <summary>
    /// Builds the JNDI Reference used to rebind this data source: the inherited properties first,
    /// then the cached pool fields as strings. Those fields come from the last storePoolProperties,
    /// so a pool that was never created contributes zeros, "false" for nowait and "false" for
    /// is_poolcreated.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override Reference getReference()
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getReference()");

      Reference localReference = new Reference(GetType().FullName,
        "oracle.jdbc.pool.OracleDataSourceFactory", null);

      addRefProperties(localReference);
      localReference.add(new StringRefAddr(CONNPOOL_MIN_LIMIT,
        StringImpl.valueOf(this.m_conn_min_limit)));
      localReference.add(new StringRefAddr(CONNPOOL_MAX_LIMIT,
        StringImpl.valueOf(this.m_conn_max_limit)));
      localReference.add(new StringRefAddr(CONNPOOL_INCREMENT,
        StringImpl.valueOf(this.m_conn_increment)));
      localReference.add(new StringRefAddr(CONNPOOL_ACTIVE_SIZE,
        StringImpl.valueOf(this.m_conn_active_size)));
      localReference.add(new StringRefAddr(CONNPOOL_POOL_SIZE,
        StringImpl.valueOf(this.m_conn_pool_size)));
      localReference.add(new StringRefAddr(CONNPOOL_TIMEOUT,
        StringImpl.valueOf(this.m_conn_timeout)));
      localReference.add(new StringRefAddr(CONNPOOL_NOWAIT,
        this.m_conn_nowait));
      localReference.add(new StringRefAddr(CONNPOOL_IS_POOLCREATED,
        StringImpl.valueOf(isPoolCreated())));
      // Written under the literal key, which equals TRANSACTIONS_DISTRIBUTED.
      localReference.add(new StringRefAddr("transactions_distributed",
        StringImpl.valueOf(isDistributedTransEnabled())));

      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16,
          new StringBuffer().append("OracleOCIConnectionPool.getReference(): returned ").append(localReference).ToString());
      }
      return localReference;
    }

    /// <summary>
    /// Uses the user and password this data source holds. The nested call enters the same lock
    /// again, which the reentrant Synchronized lock permits.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override Connection getConnection()
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getConnection()");
        OracleLog.print(this, 1, 512, 64, new StringBuffer().append("OracleOCIConnectionPool.getConnection(): \nUser us ").append(this.m_user).append("URL is ").append(getURL()).ToString());
      }

      if (!isPoolCreated())
        createConnectionPool(null);

      Connection localConnection
        = getConnection(this.m_user, this.m_password);

      if (OracleLog.TRACE)
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getConnection(): returned " + localConnection);

      return localConnection;
    }

    /// <summary>
    /// Opens an ordinary pooled session for any user. The credentials given here go only to this
    /// session, while the pool keeps the ones it was created with.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public override Connection getConnection(string paramString1, string paramString2)
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getConnection(us=" + paramString1 + ", p=" + "********" + ")");

        OracleLog.print(this, 1, 512, 64, "OracleOCIConnectionPool.getConnection(us,p):\nURL is " + getURL());
      }

      if (!isPoolCreated())
        createConnectionPool(null);

      Properties localProperties = new Properties();
      localProperties.put("is_connection_pooling", "true");
      localProperties.put("user", paramString1);
      localProperties.put("password", paramString2);
      localProperties.put("connection_pool", "connpool_connection");
      localProperties.put("connpool_object",
        m_connection_pool.db_access);

      OracleOCIConnection localOracleOCIConnection = (OracleOCIConnection)this.m_oracleDriver.connect(this.m_url, localProperties);

      localOracleOCIConnection.setStmtCacheSize(m_stmtCacheSize, m_stmtClearMetaData);

      this.m_lconnections.put(localOracleOCIConnection,
        localOracleOCIConnection);

      localOracleOCIConnection.setConnectionPool(this);

      if (OracleLog.TRACE)
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getConnection(us, p): returned " + localOracleOCIConnection);

      return localOracleOCIConnection;
    }

    /// <summary>
    /// Closes every registered connection except the pool connection, then closes the pool
    /// connection last; all the others were opened against its db_access. Nothing is done if the
    /// pool was never created.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual void close()
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.close()");
        OracleLog.print(this, 1, 512, 64, new StringBuffer().append("OracleOCIConnectionPool.close(): User us ").append(this.m_user).append("URL is ").append(getURL()).ToString());
      }

      if (!isPoolCreated())
        return;
      Enumeration localEnumeration = this.m_lconnections.elements();

      while (localEnumeration.hasMoreElements())
      {
        OracleOCIConnection localOracleOCIConnection = (OracleOCIConnection)
          localEnumeration.nextElement();

        // Null entries and the pool connection itself are skipped here, so the pool connection is
        // closed exactly once, after the loop.
        if ((localOracleOCIConnection == null) || (localOracleOCIConnection == m_connection_pool))
          continue;
        localOracleOCIConnection.close();
      }

      m_connection_pool.close();
    }

    /// <summary>
    /// Validates and applies new pool limits, rejecting null with code 106. Before the pool exists,
    /// the properties become its creation settings; afterwards, a validated copy is passed to
    /// OCIDBAccess.setConnectionPoolInfo. Either way, storePoolProperties then refreshes the cached
    /// fields from what the pool reports.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual void setPoolConfig(Properties paramProperties)
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.setPoolConfig(" + paramProperties + ")");

        OracleLog.print(this, 1, 512, 64, "OracleOCIConnectionPool.setPoolConfig(prop):\nUser us " + this.m_user + "URL is " + getURL());
      }

      Properties localProperties = new Properties();

      if (paramProperties == null) {
        DBError.throwSqlException(106,
          "null properties");
      }

      if (!isPoolCreated())
      {
        createConnectionPool(paramProperties);
      }
      else
      {
        checkPoolConfig(paramProperties, localProperties);

        ((OCIDBAccess)m_connection_pool.db_access).setConnectionPoolInfo(localProperties, this.m_connection_pool);
      }

      storePoolProperties();
    }

    /// <summary>
    /// Validates paramProperties1 and copies it into paramProperties2. transactions_distributed and
    /// connpool_nowait must equal "true", ignoring case, if present, and min limit, max limit and
    /// increment must all be present and decode to zero or more. For example, min "2", max "10" and
    /// increment "1" pass, while min "-1" or nowait "false" go to DBError with code 106.
    /// </summary>
    private void checkPoolConfig(Properties paramProperties1, Properties paramProperties2)
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16,
          new StringBuffer().append("OracleOCIConnectionPool.checkPoolConfig(pc_in=").append(paramProperties1).append(", pc_out=").append(paramProperties2).append(")").ToString());
      }
      string str1 = (string)paramProperties1.get("transactions_distributed");
      string str2 = (string)paramProperties1.get(CONNPOOL_NOWAIT);

      // Integer.decode accepts hex and octal forms, so "0x10" counts as 16 and "010" as 8. Text
      // that is not a number throws NumberFormatException instead of reaching the error call.
      if (((str1 != null) && (!(StringImpl.equalsIgnoreCase(str1, "true")))) || ((str2 != null) && (!(StringImpl.equalsIgnoreCase(str2, "true")))) || ((paramProperties1.get(CONNPOOL_MIN_LIMIT) == null) || (paramProperties1.get(CONNPOOL_MAX_LIMIT) == null) || (paramProperties1.get(CONNPOOL_INCREMENT) == null) || (Integer.decode((string)paramProperties1.get(CONNPOOL_MIN_LIMIT))).intValue() < 0) || ((Integer.decode((string)paramProperties1.get(CONNPOOL_MAX_LIMIT))).intValue() < 0) || ((Integer.decode((string)paramProperties1.get(CONNPOOL_INCREMENT))).intValue() < 0))
      {
        DBError.throwSqlException(106, "");
      }

      // propertyNames also yields keys from the Properties defaults, and each of those is copied
      // too.
      Enumeration localEnumeration = paramProperties1.propertyNames();

      while (localEnumeration.hasMoreElements())
      {
        string str3 = (string)localEnumeration.nextElement();
        string str4 = paramProperties1.getProperty(str3);

        // The two flag keys are normalized to lowercase "true", so "TRUE" comes out as "true";
        // every other value is copied unchanged.
        if ((str3 == "transactions_distributed") || (str3 == CONNPOOL_NOWAIT))
        {
          paramProperties2.put(str3, "true");
        }
        else
          paramProperties2.put(str3, str4);
      }
      return;
    }

    /// <summary>
    /// Reads the live configuration back from the pool and caches it in the m_conn_ fields. Each of
    /// these keys must be present in what the pool reports, since Integer.decode throws on the null
    /// that getProperty returns for a missing key.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    private void storePoolProperties()
    {
      if (OracleLog.TRACE)
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.storePoolProperties()");
      Properties localProperties = getPoolConfig();
      m_conn_min_limit = (Integer.decode(localProperties.getProperty(CONNPOOL_MIN_LIMIT))).intValue();
      m_conn_max_limit = (Integer.decode(localProperties.getProperty(CONNPOOL_MAX_LIMIT))).intValue();
      m_conn_increment = (Integer.decode(localProperties.getProperty(CONNPOOL_INCREMENT))).intValue();
      m_conn_active_size = (Integer.decode(localProperties.getProperty(CONNPOOL_ACTIVE_SIZE))).intValue();
      m_conn_pool_size = (Integer.decode(localProperties.getProperty(CONNPOOL_POOL_SIZE))).intValue();
      m_conn_timeout = (Integer.decode(localProperties.getProperty(CONNPOOL_TIMEOUT))).intValue();
      m_conn_nowait = localProperties.getProperty(CONNPOOL_NOWAIT);
    }

    /// <summary>
    /// Returns the pool's own report of its settings plus connpool_is_poolcreated. Calling it on a
    /// pool that does not exist yet creates the pool first, with no limits.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual Properties getPoolConfig()
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getPoolConfig()");
        OracleLog.print(this, 1, 512, 16, new StringBuffer().append("OracleOCIConnectionPool.getPoolConfig():\nUser us ").append(this.m_user).append("URL is ").append(getURL()).ToString());
      }

      if (!isPoolCreated()) {
        createConnectionPool(null);
      }
      Properties localProperties = ((OCIDBAccess)
        m_connection_pool.db_access).getConnectionPoolInfo();
      localProperties.put(CONNPOOL_IS_POOLCREATED,
        StringImpl.valueOf(isPoolCreated()));

      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, new StringBuffer().append("OracleOCIConnectionPool.getPoolConfig(): returned ").append(localProperties).ToString());
      }

      return localProperties;
    }

    /// <summary>
    /// Each getter below reads its value live from OCIDBAccess rather than from the cached fields,
    /// so it reflects changes made by setPoolConfig; it also creates the pool on first use.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual int getActiveSize()
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getActiveSize()");
      }
      if (!isPoolCreated())
        createConnectionPool(null);

      Properties localProperties = ((OCIDBAccess)
        m_connection_pool.db_access).getConnectionPoolInfo();
      string str = localProperties.getProperty(CONNPOOL_ACTIVE_SIZE);
      int i = (Integer.decode(str)).intValue();

      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16,
          new StringBuffer().append("OracleOCIConnectionPool.getActiveSize(): returned ").append(i).ToString());
      }

      return i;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual int getPoolSize()
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getPoolSize()");
      }
      if (!isPoolCreated())
        createConnectionPool(null);

      Properties localProperties = ((OCIDBAccess)
        m_connection_pool.db_access).getConnectionPoolInfo();
      string str = localProperties.getProperty(CONNPOOL_POOL_SIZE);
      int i = (Integer.decode(str)).intValue();

      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, new StringBuffer().append("OracleOCIConnectionPool.getPoolSize(): returned ").append(i).ToString());
      }

      return i;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual int getTimeout()
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getTimeout()");
      }
      if (!isPoolCreated())
        createConnectionPool(null);

      Properties localProperties = ((OCIDBAccess)
        m_connection_pool.db_access).getConnectionPoolInfo();
      string str = localProperties.getProperty(CONNPOOL_TIMEOUT);
      int i = (Integer.decode(str)).intValue();

      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, new StringBuffer().append("OracleOCIConnectionPool.getTimeout(): returned ").append(i).ToString());
      }

      return i;
    }

    /// <summary>
    /// Returns the reported string as is, with no decoding, so callers compare text rather than a
    /// boolean.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual string getNoWait()
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getNoWait()");
      }
      if (!isPoolCreated()) {
        createConnectionPool(null);
      }
      Properties localProperties = ((OCIDBAccess)
        m_connection_pool.db_access).getConnectionPoolInfo();
      return localProperties.getProperty(CONNPOOL_NOWAIT);
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual int getMinLimit()
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getMinLimit()");
      }
      if (!isPoolCreated())
        createConnectionPool(null);

      Properties localProperties = ((OCIDBAccess)
        m_connection_pool.db_access).getConnectionPoolInfo();
      string str = localProperties.getProperty(CONNPOOL_MIN_LIMIT);
      int i = (Integer.decode(str)).intValue();

      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, new StringBuffer().append("OracleOCIConnectionPool.getMinLimit(): returned ").append(i).ToString());
      }

      return i;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual int getMaxLimit()
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getMaxLimit()");
      }
      if (!isPoolCreated())
        createConnectionPool(null);

      Properties localProperties = ((OCIDBAccess)
        m_connection_pool.db_access).getConnectionPoolInfo();
      string str = localProperties.getProperty(CONNPOOL_MAX_LIMIT);
      int i = (Integer.decode(str)).intValue();

      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, new StringBuffer().append("OracleOCIConnectionPool.getMaxLimit(): returned ").append(i).ToString());
      }

      return i;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual int getConnectionIncrement()
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.getConnectionIncrement()");
      }
      if (!isPoolCreated())
        createConnectionPool(null);

      Properties localProperties = ((OCIDBAccess)
        m_connection_pool.db_access).getConnectionPoolInfo();
      string str = localProperties.getProperty(CONNPOOL_INCREMENT);
      int i = (Integer.decode(str)).intValue();

      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, new StringBuffer().append("OracleOCIConnectionPool.getConnectionIncrement(): returned ").append(i).ToString());
      }

      return i;
    }

    /// <summary>
    /// Reports the flag that createConnectionPool sets; setPoolConfig on an existing pool does not
    /// change it.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual bool isDistributedTransEnabled()
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.isDistributedTransEnabled()");

        OracleLog.print(this, 1, 512, 32, new StringBuffer().append("OracleOCIConnectionPool.isDistributedTransEnabled(): m_is_transactions_distributed=").append(this.m_is_transactions_distributed).ToString());
      }

      if (this.m_is_transactions_distributed == 1) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Opens the pool connection once. A missing user or password is reported with code 106 and
    /// nothing is opened. Any supplied limits are validated into a copy, and the pooling keys and
    /// credentials are laid over that copy, so a user or password entry from the caller is replaced
    /// by the stored ones.
    /// </summary>
    private void createConnectionPool(Properties paramProperties)
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16, "OracleOCIConnectionPool.createConnectionPool(" + paramProperties + ")");
      }

      if (isPoolCreated())
        return;
      if ((this.m_user == null) || (this.m_password == null))
      {
        DBError.throwSqlException(106, " ");
      }
      else
      {
        Properties localProperties = new Properties();

        if (paramProperties != null)
          checkPoolConfig(paramProperties, localProperties);
        localProperties.put("is_connection_pooling", "true");
        localProperties.put("user", this.m_user);
        localProperties.put("password", this.m_password);
        // Marks this connect as the one that creates the pool. The other methods use
        // connpool_connection, connpool_proxy_connection or connpool_alias_connection instead.
        localProperties.put("connection_pool", "connection_pool");

        if (getURL() == null) {
          makeURL();
        }
        if (OracleLog.TRACE) {
          OracleLog.print(this, 1, 512, 16, new StringBuffer().append("OracleOCIConnectionPool.createConnectionPool(User us ").append(this.m_user).append("URL is ").append(getURL()).ToString());
        }

        this.m_connection_pool = ((OracleOCIConnection)
          this.m_oracleDriver.connect(this.m_url, localProperties));
        // The flag must be set before storePoolProperties runs. That method calls getPoolConfig,
        // which would otherwise call createConnectionPool again, open another pool connection and
        // repeat without end.
        this.m_poolCreated = true;
        this.m_connection_pool.setConnectionPool(this);
        this.m_lconnections.put(this.m_connection_pool,
          this.m_connection_pool);
        storePoolProperties();

        // Only the presence of the key is tested, because checkPoolConfig has already rejected any
        // value other than "true". The flag is set only after storePoolProperties has succeeded.
        if ((paramProperties != null) && (paramProperties.getProperty("transactions_distributed") != null))
        {
          this.m_is_transactions_distributed = 1;
        }
      }
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual bool isPoolCreated()
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16,
          new StringBuffer().append("OracleOCIConnectionPool.isPoolCreated(): returned ").append(this.m_poolCreated).ToString());
      }

      return this.m_poolCreated;
    }

    /// <summary>
    /// Removes the given connection from the registry. A connection that is not registered, such as
    /// one reported twice, goes to DBError with code 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual void connectionClosed(OracleOCIConnection paramOracleOCIConnection)
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16,
          new StringBuffer().append("OracleOCIConnectionPool.connectionClosed(").append(paramOracleOCIConnection).append(")").ToString());
      }

      if (this.m_lconnections.remove(paramOracleOCIConnection) == null)
        DBError.throwSqlException(1, "internal OracleOCIConnectionPool error");
    }

    /// <summary>
    /// Shorthand for the two-argument form that passes false as the clear flag.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual void setStmtCacheSize(int paramInt)
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16,
          new StringBuffer().append("OracleOCIConnectionPool.setStmtCacheSize(").append(paramInt).append(")").ToString());
      }

      setStmtCacheSize(paramInt, false);
    }

    /// <summary>
    /// Negative sizes go to DBError with code 68. Zero is accepted and makes isStmtCacheEnabled
    /// return false. New values reach only connections handed out afterwards; the pool connection
    /// itself is never given them.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual void setStmtCacheSize(int paramInt, bool paramBoolean)
    {
      if (OracleLog.TRACE)
      {
        OracleLog.print(this, 1, 512, 16,
          new StringBuffer().append("OracleOCIConnectionPool.setStmtCacheSize(size=").append(paramInt).append(", clearMetaData=").append(paramBoolean).append(")").ToString());

        OracleLog.print(this, 1, 512, 64, new StringBuffer().append("OracleOCIConnectionPool.setStmtCacheSize(size, clearMetaDate):\nUser us ").append(this.m_user).append("URL is ").append(getURL()).ToString());
      }

      if (paramInt < 0) {
        DBError.throwSqlException(68);
      }

      this.m_stmtCacheSize = paramInt;
      this.m_stmtClearMetaData = paramBoolean;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual int getStmtCacheSize()
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16,
          new StringBuffer().append("OracleOCIConnectionPool.getStmtCacheSize(): returned ").append(this.m_stmtCacheSize).ToString());
      }

      return this.m_stmtCacheSize;
    }

    /// <summary>
    /// Enabled means a size of at least 1; for example, 0 gives false.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public virtual bool isStmtCacheEnabled()
    {
      if (OracleLog.TRACE) {
        OracleLog.print(this, 1, 512, 16,
          new StringBuffer().append("OracleOCIConnectionPool.isStmtCacheEnabled(): m_stmtCacheSize=").append(this.m_stmtCacheSize).ToString());
      }

      if (this.m_stmtCacheSize > 0) {
        return true;
      }
      return false;
    }
  }
}
