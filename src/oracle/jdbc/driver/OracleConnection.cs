/*
 * Manages one database session on top of a DBAccess object, which performs the server round trips
 * (logon, auto-commit, commit, rollback, logoff), while this class keeps the session settings,
 * statement bookkeeping, type maps and descriptor caches. A connection is either physical, built
 * from a URL, credentials and Properties, or a logical handle issued by a pooled connection. A
 * logical handle shares the physical one's DBAccess, conversion and caches, and pushes transaction
 * mode and isolation changes back to it. Statements share one line, and the statement holding it
 * is asked to free it by needLine before the logon, auto-commit, commit, rollback, logoff and
 * version round trips. Many public methods lock the instance and check closed, and often
 * physicalStatus, before using the server.
 */
using System;
using System.Runtime.CompilerServices;
namespace oracle.jdbc.driver {
    using System;
    using java.util;
    using java.sql;
    [com.ms.vjsharp.cor.JavaInterfaces("2;oracle/jdbc/internal/OracleConnection;oracle/jdbc/driver/ClientDataSupport;")]
    public class OracleConnection : oracle.jdbc.@internal.OracleConnection, ClientDataSupport {
        private static string dll_string;
        /// <summary>
        /// Connect URL given at construction; getTimeout keys its OracleTimeout on it and
        /// isDescriptorSharable compares it between connections.
        /// </summary>
        private string url;
        /// <summary>
        /// Logon name, upper-cased by initialize when one is given. When it is null, initUserName
        /// fills it from a SELECT USER query, so getUserName may make a round trip.
        /// </summary>
        private string user;
        /// <summary>
        /// Password kept only by the URL constructor; logical handles never set it. It is left out
        /// of connectionProperties but is handed to pooled connections by
        /// getPropertyForPooledConnection.
        /// </summary>
        private string password;
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal string database;
        /// <summary>
        /// Cached auto-commit state. setAutoCommit writes it only after DBAccess accepted the
        /// change, and getAutoCommit reads it without a round trip.
        /// </summary>
        private bool auto_commit;
        private string protocol;
        /// <summary>
        /// Does the server work for this session. The logical-handle constructor passes the
        /// physical connection's instance in here, so both objects talk through the same one;
        /// cleanup sets it to null after logoff.
        /// </summary>
        public oracle.jdbc.dbaccess.DBAccess db_access;
        /// <summary>
        /// Character-set conversion returned by logon; logical handles take the physical
        /// connection's. The charset id getters raise DBError 65 while it is null.
        /// </summary>
        public oracle.jdbc.dbaccess.DBConversion conversion;
        /// <summary>
        /// Created on first use by any of the three create*DBAccess methods and then returned by
        /// all of them, each cast to the interface that method promises.
        /// </summary>
        public oracle.sql.LobDBAccessImpl lob_dbaccess;
        public bool XA_wants_error;
        public bool UsingXA;
        /// <summary>
        /// Transaction mode, one of NO_TXN, LOCAL_TXN or GLOBAL_TXN below. For a logical handle,
        /// switchTxnMode and enterTxnMode act on the physical connection's field instead, while
        /// disallowGlobalTxnMode checks both.
        /// </summary>
        public int m_txn_mode;
        public const int GLOBAL_TXN = 2;
        public const int LOCAL_TXN = 1;
        public const int NO_TXN = 0;
        /// <summary>
        /// Format bytes fetched once by getFDO and then reused; big_endian is derived from them,
        /// and initialize resets both to null.
        /// </summary>
        private sbyte[] fdo;
        private java.lang.Boolean big_endian;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal java.util.Hashtable statement_table;
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal bool closed;
        private bool m_clientIdSet;
        private string m_clientId;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int default_batch;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int default_row_prefetch;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool report_remarks;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool include_synonyms;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool restrict_getTables;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool m_accumulateBatchResult;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool m_j2ee13Compliant;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool m_v8compatible;
        /// <summary>
        /// Multiplier chosen by setDataSizeUnits: 1 for ClientBytes, or DBAccess's NLS ratio for
        /// ServerBytes.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int dataSizeScale;
        /// <summary>
        /// Isolation level last applied. It is 2 (READ COMMITTED) or 8 (SERIALIZABLE), the two
        /// levels setTransactionIsolation accepts, and starts at 2.
        /// </summary>
        private int trans_level;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal java.util.Dictionary map;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal java.util.Dictionary m_javaObjectMap;
        /// <summary>
        /// Descriptor cache keyed either by SQL type name strings or by ByteArrayKey-wrapped TOID
        /// bytes. It is shared by reference with logical handles, so entries added through one
        /// object are seen by all of them.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal java.util.Hashtable descriptorCache;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.jdbc.driver.OracleStatement statement_holding_line;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.jdbc.OracleDatabaseMetaData m_dbMetaData;
        /// <summary>
        /// True from initialize until logicalClose. Once it is false, checkPhyiscalStatus raises
        /// DBError 73, which is what makes a closed logical handle unusable.
        /// </summary>
        private bool physicalStatus;
        /// <summary>
        /// True only for handles made by the pooled-connection constructor. Several methods branch
        /// on it to forward work to m_opc or m_opc_oc.
        /// </summary>
        private bool logicalHandle;
        /// <summary>
        /// Pooled connection that issued this logical handle. It is asked about statement cache
        /// state and told about logicalClose.
        /// </summary>
        private oracle.jdbc.pool.OraclePooledConnection m_opc;
        /// <summary>
        /// Physical connection under this logical handle. It receives delegated prepares, the
        /// transaction mode and the isolation level.
        /// </summary>
        private oracle.jdbc.driver.OracleConnection m_opc_oc;
        [com.ms.vjsharp.cor.JavaFlags(8)]
        internal static int DEFAULT_ROW_PREFETCH;
        /// <summary>
        /// Escape-syntax parser, created on the first nativeSQL call and reused afterwards.
        /// </summary>
        private oracle.jdbc.driver.OracleSql m_osql;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal java.sql.SQLWarning m_warning;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool m_readOnly;
        /// <summary>
        /// Value accepted by setStartTime, which must be positive; logicalClose resets it to 0.
        /// </summary>
        private long m_startTime;
        /// <summary>
        /// Statement cache, null until setStatementCacheSize or one of the enable calls creates it.
        /// Logical handles do not use their own: their prepares go to the physical connection when
        /// the pool's cache is initialized.
        /// </summary>
        private oracle.jdbc.driver.LRUStatementCache statementCache;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool m_stmtClearMetaData;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool m_process_escapes;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool m_defaultAutoRefetch;
        /// <summary>
        /// Close callback and its private data, registered together. close calls beforeClose before
        /// closing statements and afterClose once it is done.
        /// </summary>
        private oracle.jdbc.driver.OracleCloseCallback m_occ;
        private object m_privData;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool defaultFixedString;
        /// <summary>
        /// Statement reused by every savepoint set and rollback call; it is created on first use.
        /// </summary>
        private java.sql.Statement m_svptStmt;
        private static readonly string svptPrefix;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.jdbc.OracleConnection wrapper;
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal java.util.Properties connectionProperties;
        /// <summary>
        /// Created from the URL on the first getTimeout call and reused afterwards.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.jdbc.driver.OracleTimeout timeout;
        /// <summary>
        /// Static, so it is shared by all connections. trace uses it to re-point OracleLog only
        /// when the DriverManager log stream appears or disappears.
        /// </summary>
        private static bool m_traceEnabled;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int BINARYSTREAM = 0;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int ASCIISTREAM = 1;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int UNICODESTREAM = 2;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int EOJ_NON = 0;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int EOJ_B_TO_A = 1;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int EOJ_B_TO_U = 2;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int EOJ_A_TO_U = 3;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int EOJ_8_TO_A = 4;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int EOJ_8_TO_U = 5;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int EOJ_U_TO_A = 6;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int ASCII_CHARSET = 0;
        [com.ms.vjsharp.cor.JavaFlags(24)]
        internal const int NLS_CHARSET = 1;
        public const int CHAR_TO_ASCII = 0;
        public const int CHAR_TO_UNICODE = 1;
        public const int RAW_TO_ASCII = 2;
        public const int RAW_TO_UNICODE = 3;
        public const int UNICODE_TO_CHAR = 4;
        public const int ASCII_TO_CHAR = 5;
        public const int NONE = 6;
        public const int JAVACHAR_TO_CHAR = 7;
        public const int RAW_TO_JAVACHAR = 8;
        public const int CHAR_TO_JAVACHAR = 9;
        /// <summary>
        /// Client data table, created on the first setClientData call. initialize resets it to null
        /// through initClientDataSupport.
        /// </summary>
        private java.util.Hashtable m_clientData;
        /// <summary>
        /// Region name last applied successfully by setSessionTimeZone.
        /// </summary>
        private string m_sessionTimeZone;
        /// <summary>
        /// Calendar built by setDbTzCalendar from the DBTIMEZONE value read after a session time
        /// zone change.
        /// </summary>
        private java.util.Calendar m_dbTzCalendar;
        /// <summary>
        /// Builds a physical connection. It reads options from info, resets fields through
        /// initialize and logs on through dbAccess. It then applies prefetch, auto-commit and NLS
        /// setup and decides V8 compatibility. On a SQLException during logon or setup it tries to
        /// log off, ignoring failures there, and rethrows the original exception. The connection is
        /// registered with dbAccess only after every step succeeded.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleConnection(oracle.jdbc.dbaccess.DBAccess dbAccess, string connectUrl, string userName, string userPassword, string
         databaseName, java.util.Properties info) {
            // Compared with the equalsIgnoreCase result below, so only a case-insensitive "false"
            // turns auto-commit off.
            bool flagSet = true;
            oracle.jdbc.driver.OracleConnection self = this;
            // Field defaults are set here rather than at declaration; the logical-handle
            // constructor repeats the same list.
            this.m_txn_mode = 0;
            this.m_clientIdSet = false;
            this.include_synonyms = false;
            this.restrict_getTables = false;
            this.m_accumulateBatchResult = true;
            this.m_j2ee13Compliant = false;
            this.m_v8compatible = false;
            this.dataSizeScale = 1;
            this.m_readOnly = false;
            this.m_stmtClearMetaData = false;
            this.m_process_escapes = true;
            this.m_defaultAutoRefetch = true;
            this.defaultFixedString = false;
            string protocolName;
            int autoCommit;
            string property, autoCommitProperty;
            // Trace output masks the password with a fixed placeholder instead of appending
            // userPassword.
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleConnection traceTarget = this;
                int traceModule = 1;
                int traceCategory = 8;
                int traceLevel = 16;
                java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.OracleConnection(access, ur=\"");
                oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(connectUrl).append("\", us=\"").append(userName).
                  append("\", p=\"").append("********").append("\", db=\"").append(databaseName).append("\", info)").ToString());
            }
            // Defaults used when info is null: no protocol, and auto-commit on (1).
            protocolName = null;
            autoCommit = 1;
            if ((java.util.Properties)info != null) {
                // Read through Hashtable.get rather than getProperty, so a protocol supplied only
                // as a Properties default is not seen.
                protocolName = (string)((java.util.Hashtable)info).get((object)"protocol");
                property = info.getProperty("processEscapes");
                // Any casing of "false" disables escape processing; any other value, or no value,
                // leaves it on.
                if (property != null && com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(property, "false"))
                {
                    if (oracle.jdbc.driver.OracleLog.TRACE) {
                        oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 64,
                           "OracleConnection.OracleConnection() processEscapes is set to false");
                    }
                    this.m_process_escapes = false;
                }
                // getProperties hands out this clone. The password entry is removed from it so
                // getProperties does not expose the password.
                this.connectionProperties =
                   (java.util.Properties)((java.util.Hashtable)info).MemberwiseClone();
                ((java.util.Hashtable)this.connectionProperties).remove((object)"password");
            }
            // Stored before initialize, which does not touch the password field.
            this.password = userPassword;
            // Passing null tables makes initialize create fresh descriptor and Java object maps;
            // the type map stays null until it is first needed.
            self.initialize(connectUrl, userName, protocolName, dbAccess, (java.util.Hashtable)null, (java.util.Dictionary)null,
               (java.util.Dictionary)null, databaseName);
            this.logicalHandle = false;
            try {
                // needLine runs before the logon round trip so that any statement holding the line
                // frees it first.
                this.needLine();
                this.conversion = this.db_access.logon(userName, userPassword, databaseName, info);
                // Logon warnings are merged into m_warning; a later getWarnings call replaces them
                // with DBAccess's current list.
                this.m_warning = oracle.jdbc.dbaccess.DBError.addSqlWarning(this.m_warning,
                   this.db_access.getWarnings());
                // Prefetch, auto-commit and NLS setup happen in this block; it is skipped only
                // when the connection_pool check on info matches.
                if ((java.util.Properties)info == null || (object)info.getProperty
                   ("connection_pool") != (object)"connection_pool") {
                    // DBAccess's default prefetch replaces the 10 that initialize set.
                    default_row_prefetch = db_access.getDefaultPrefetch();
                    if ((java.util.Properties)info != null) {
                        autoCommitProperty = info.getProperty("autoCommit");
                        // Example: "FALSE" or "false" gives autoCommit 0; "no", "0" or a missing
                        // key keep it at 1.
                        if (autoCommitProperty != null && com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(autoCommitProperty, "false") == flagSet) {
                            autoCommit = 0;
                            if (oracle.jdbc.driver.OracleLog.TRACE) {
                                oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 32,
                                   "User overrode autoCommit to false");
                            }
                        }
                    }
                    // Goes through the public setter, so the server is told. When auto-commit is
                    // enabled, a LOCAL_TXN mode would also be moved to NO_TXN.
                    this.setAutoCommit(autoCommit != 0);
                    this.db_access.initNls(this);
                }
                // The explicit property wins; the flag is derived from the server version only
                // when the property is absent.
                property = (java.util.Properties)info == null ? (string)null : ((java.util.Properties)info).
                   getProperty("oracle.jdbc.V8Compatible");
                if (property == null) {
                    // Example: a version number of 8170 gives true and 9200 gives false. The
                    // boundary is 9000, which itself gives false.
                    m_v8compatible = getVersionNumber() < 9000 ? true : false;
                } else {
                    // Any casing of "true" sets the flag; every other value clears it.
                    m_v8compatible = com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(property, "true");
                }
            } catch (java.io.IOException ioException) {
                oracle.jdbc.dbaccess.DBError.throwSqlException(ioException);
            } catch (java.sql.SQLException sqlException) {
                try {
                    this.db_access.logoff();
                } catch (java.io.IOException) {
                } catch (java.sql.SQLException) {
                }
                throw sqlException;
            }
            // Forces NO_TXN, whatever setAutoCommit did.
            this.m_txn_mode = 0;
            // Registration happens last, so a connection that failed above is never registered.
            db_access.registerConnection((oracle.jdbc.driver.OracleConnection)this);
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16,
                   "OracleConnection.OracleConnection(access, ur, us, p, db, info):return");
            }
        }
        /// <summary>
        /// Builds a logical handle over physicalConnection for pooledConnection. It shares the
        /// physical connection's DBAccess, descriptor cache, type maps and conversion, but gets its
        /// own empty statement table. The requested auto-commit is applied through the shared
        /// DBAccess. It raises DBError 8 if the physical connection is closed, and reapplies
        /// SERIALIZABLE if the physical connection is at that level.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleConnection(oracle.jdbc.pool.OraclePooledConnection pooledConnection, oracle.jdbc.driver.OracleConnection
           physicalConnection, bool autoCommit) {
        oracle.jdbc.driver.OracleConnection self = this;
        this.m_txn_mode = 0;
        this.m_clientIdSet = false;
        this.include_synonyms = false;
        this.restrict_getTables = false;
        this.m_accumulateBatchResult = true;
        this.m_j2ee13Compliant = false;
        this.m_v8compatible = false;
        this.dataSizeScale = 1;
        this.m_readOnly = false;
        this.m_stmtClearMetaData = false;
        this.m_process_escapes = true;
        this.m_defaultAutoRefetch = true;
        this.defaultFixedString = false;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.OracleConnection(par, pc, autoCommit=");
              oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(autoCommit).append(")").ToString());
        }
        // URL, user and protocol come from the physical connection and the database name is null.
        // The type map is shared by reference, so changes made through either object are visible
        // to both.
        self.initialize(physicalConnection.url, physicalConnection.user, physicalConnection.protocol, physicalConnection.db_access, physicalConnection.descriptorCache, physicalConnection.map,
           physicalConnection.m_javaObjectMap, (string)null);
        // Set right after initialize; from here on, switchTxnMode, enterTxnMode and the cache
        // getters forward to m_opc or m_opc_oc.
        this.logicalHandle = true;
        this.m_opc = pooledConnection;
        this.m_opc_oc = physicalConnection;
        this.conversion = physicalConnection.conversion;
        this.m_v8compatible = physicalConnection.m_v8compatible;
        // Runs before the closed check below, so auto-commit is sent through the shared DBAccess
        // even when the physical connection turns out to be closed.
        this.setAutoCommit(autoCommit);
        if (physicalConnection.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        this.m_v8compatible = physicalConnection.m_v8compatible;
        this.m_txn_mode = 0;
        // Level 2 is already the default set by initialize, so only SERIALIZABLE needs replaying.
        // setTransactionIsolation also writes the level back to the physical connection.
        if (physicalConnection.trans_level == 8) {
            this.setTransactionIsolation(8);
        }
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16,
               "OracleConnection.OracleConnection(par, pc, autoCommit):return");
        }
    }
    /// <summary>
    /// Returns the password-free clone made by the URL constructor; null for logical handles and
    /// when no Properties were given.
    /// </summary>
    public virtual java.util.Properties getProperties() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16,
               "OracleConnection.getProperties(): no return trace");
        }
        return connectionProperties;
    }
    /// <summary>
    /// Returns the physical connection for a logical handle, and null for a physical one.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [System.Obsolete()]
    public virtual java.sql.Connection _getPC() {
        if (this.logicalHandle) {
            return (java.sql.Connection)this.m_opc_oc;
        }
        return null;
    }
    /// <summary>
    /// Always returns this object, even for a logical handle, unlike _getPC.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual oracle.jdbc.@internal.OracleConnection getPhysicalConnection() {
        return this;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual bool isLogicalConnection() {
        return logicalHandle;
    }
    /// <summary>
    /// Resets per-connection state for both constructors. The user name is upper-cased, so "scott"
    /// becomes "SCOTT". A fresh statement table is always made, while the descriptor cache and Java
    /// object map are reused when given and created when null. The type map is taken as given and
    /// may be null. Auto-commit, conversion and the pool links are left to the caller.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    private void initialize(string connectUrl, string userName, string protocolName, oracle.jdbc.dbaccess.DBAccess dbAccess,
       java.util.Hashtable descriptors, java.util.Dictionary typeMap, java.util.Dictionary javaObjectMap, string databaseName) {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.initialize(ur=\"");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(connectUrl).append("\", us=\"").
              append(userName).append("\", access)").ToString());
        }
        self.initClientDataSupport();
        this.statementCache = null;
        this.m_stmtClearMetaData = false;
        this.database = databaseName;
        this.url = connectUrl;
        if (userName != null) {
            user = com.ms.vjsharp.lang.StringImpl.toUpperCase(userName);
        } else {
            user = userName;
        }
        db_access = dbAccess;
        protocol = protocolName;
        this.physicalStatus = true;
        // The URL constructor may replace this value with DBAccess's default.
        this.default_row_prefetch = DEFAULT_ROW_PREFETCH;
        this.default_batch = 1;
        this.statement_table = new java.util.Hashtable(10);
        if (descriptors != null) {
            descriptorCache = descriptors;
        } else {
            descriptorCache = new java.util.Hashtable(10);
        }
        map = typeMap;
        if (javaObjectMap != null) {
            m_javaObjectMap = javaObjectMap;
        } else {
            m_javaObjectMap = new java.util.Hashtable(10);
        }
        this.closed = false;
        // 2 is the level that setTransactionIsolation maps to READ COMMITTED.
        this.trans_level = 2;
        this.XA_wants_error = false;
        this.UsingXA = false;
        this.fdo = null;
        this.big_endian = null;
        m_occ = null;
        m_privData = null;
        m_clientIdSet = false;
        m_clientId = null;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16,
               "OracleConnection.initialize(ur, us, access):return");
        }
    }
    /// <summary>
    /// Called with false by logicalClose; once it is false, checkPhyiscalStatus fails.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void setPhysicalStatus(bool status) {
        physicalStatus = status;
    }
    /// <summary>
    /// Raises DBError 73 when physicalStatus is false, that is, after logicalClose on this object.
    /// Callers run it before their closed check.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    private void checkPhyiscalStatus() {
        if (!this.physicalStatus) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(73);
        }
    }
    /// <summary>
    /// Not locked, unlike most members. The first caller creates the timeout from the URL, and
    /// later callers get the same one.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    internal virtual oracle.jdbc.driver.OracleTimeout getTimeout() {
        if (this.timeout == null) {
            timeout = oracle.jdbc.driver.OracleTimeout.newTimeout(url);
        }
        return timeout;
    }
    /// <summary>
    /// Passing -1 for both arguments tells privateCreateStatement to use the statement's default
    /// result set type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.Statement createStatement() {
        oracle.jdbc.driver.OracleConnection self = this;
        return self.privateCreateStatement(-1, -1);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.Statement createStatement(int resultSetType, int resultSetConcurrency) {
        oracle.jdbc.driver.OracleConnection self = this;
        return self.privateCreateStatement(resultSetType, resultSetConcurrency);
    }
    /// <summary>
    /// Creates a plain statement after the physical-status and closed checks, using the current
    /// default_row_prefetch; no statement cache is involved. If either argument differs from -1,
    /// the full constructor receives both, so createStatement(1004, -1) passes -1 as the
    /// concurrency.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    private java.sql.Statement privateCreateStatement(int resultSetType, int resultSetConcurrency) {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.createStatement(resultSetType=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(resultSetType).append(", resultSetConcurrency=").
              append(resultSetConcurrency).append(")").ToString());
        }
        self.checkPhyiscalStatus();
        if (this.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        oracle.jdbc.driver.OracleStatement statement;
        if (resultSetType != -1 || resultSetConcurrency != -1) {
            oracle.jdbc.driver.OracleStatement created = new oracle.jdbc.driver.OracleStatement(this, 1, this.default_row_prefetch, resultSetType, resultSetConcurrency);
            statement = created;
        } else {
            oracle.jdbc.driver.OracleStatement created = new oracle.jdbc.driver.OracleStatement(this, 1, this.default_row_prefetch);
            statement = created;
        }
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16,
               "OracleConnection.createStatement(resultSetType, resultSetConcurrency):return");
        }
        return statement;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.PreparedStatement prepareStatement(string sql) {
        oracle.jdbc.driver.OracleConnection self = this;
        return self.privatePrepareStatement(sql, (string)null, -1, -1);
    }
    /// <summary>
    /// Returns a statement from the explicit cache by key. A null key returns null once the closed
    /// checks pass. A non-null key needs an initialized cache (non-zero size, or the pool's cache
    /// for a logical handle), otherwise DBError 95 is raised.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [System.Obsolete()]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.PreparedStatement prepareStatementWithKey(string key) {
        oracle.jdbc.driver.OracleConnection self = this;
        self.checkPhyiscalStatus();
        if (this.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        if (key != null && !(bool)this.isStatementCacheInitialized()) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(95);
        }
        if (key == null) {
            return null;
        }
        return self.privatePrepareStatement((string)null, key, -1, -1);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.PreparedStatement prepareStatement(string sql, int resultSetType, int resultSetConcurrency) {
        oracle.jdbc.driver.OracleConnection self = this;
        return self.privatePrepareStatement(sql, (string)null, resultSetType, resultSetConcurrency);
    }
    /// <summary>
    /// Shared body of the prepareStatement variants. A logical handle whose pool has an initialized
    /// cache delegates to the physical connection, so the statement is cached there. Otherwise the
    /// local cache is searched: by key in the explicit cache, or by sql, statement type 1 and
    /// result-set type code in the implicit cache. A new statement is created only when no key was
    /// used, so an explicit-key miss returns null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    private java.sql.PreparedStatement privatePrepareStatement(string sql, string key, int resultSetType, int
       resultSetConcurrency) {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "OracleConnection.prepareStatement(sql)");
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 128;
            java.lang.StringBuffer message = new java.lang.StringBuffer("SQL: \"");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(sql).append("\"").ToString());
        }
        // A call that gives neither sql nor key raises DBError 104.
        if (key == null && sql == null || (object)sql == (object)"") {
            oracle.jdbc.dbaccess.DBError.throwSqlException(104);
        }
        self.checkPhyiscalStatus();
        if (this.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        java.sql.PreparedStatement statement = null;
        // Delegation goes to the physical connection's own private method, which runs the same
        // checks against the physical connection's state and cache.
        if (this.logicalHandle && m_opc.isStatementCacheInitialized()) {
            statement = m_opc_oc.privatePrepareStatement(sql, key, resultSetType, resultSetConcurrency);
        } else {
            // The type code is computed only when the caller passed a type or concurrency. It is
            // part of the implicit cache lookup, so the same SQL with different result-set types
            // makes separate entries.
            int rsetType = oracle.jdbc.driver.OracleStatement.DEFAULT_RSET_TYPE;
            if (resultSetType != -1 || resultSetConcurrency != -1) {
                rsetType = oracle.jdbc.driver.ResultSetUtil.getRsetTypeCode(resultSetType, resultSetConcurrency);
            }
            if (this.statementCache != null) {
                if (key != null) {
                    statement = (java.sql.PreparedStatement)(oracle.jdbc.driver.OraclePreparedStatement)
                       this.statementCache.searchExplicitCache(key);
                } else {
                    statement = (java.sql.PreparedStatement)(oracle.jdbc.driver.OraclePreparedStatement)
                       this.statementCache.searchImplicitCache(sql, 1, rsetType);
                }
            }
            // Example: with a cache, a missing key "k1" returns null. With a cache and an implicit
            // miss for "select 1 from dual", a new statement is created. With no cache, a new
            // statement is always created.
            if (this.statementCache == null || key == null) {
                if (statement == null) {
                    oracle.jdbc.driver.OraclePreparedStatement prepared;
                    // Same rule as createStatement: one non-default argument sends both arguments
                    // to the full constructor.
                    if (resultSetType != -1 || resultSetConcurrency != -1) {
                        oracle.jdbc.driver.OraclePreparedStatement created = new oracle.jdbc.driver.OraclePreparedStatement(this, sql, this.default_batch, this.
                          default_row_prefetch, resultSetType, resultSetConcurrency);
                        prepared = created;
                        statement = (java.sql.PreparedStatement)prepared;
                    } else {
                        oracle.jdbc.driver.OraclePreparedStatement created = new oracle.jdbc.driver.OraclePreparedStatement(this, sql, this.default_batch, this.
                          default_row_prefetch);
                        prepared = created;
                        statement = (java.sql.PreparedStatement)prepared;
                    }
                }
            }
        }
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "OracleConnection.prepareStatement(sql):return");
        }
        return statement;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.CallableStatement prepareCall(string sql) {
        oracle.jdbc.driver.OracleConnection self = this;
        return self.privatePrepareCall(sql, (string)null, -1, -1);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.CallableStatement prepareCall(string sql, int resultSetType, int resultSetConcurrency) {
        oracle.jdbc.driver.OracleConnection self = this;
        return self.privatePrepareCall(sql, (string)null, resultSetType, resultSetConcurrency);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.CallableStatement prepareCallWithKey(string key) {
        oracle.jdbc.driver.OracleConnection self = this;
        self.checkPhyiscalStatus();
        if (this.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        if (key != null && !(bool)this.isStatementCacheInitialized()) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(95);
        }
        if (key == null) {
            return null;
        }
        return self.privatePrepareCall((string)null, key, -1, -1);
    }
    /// <summary>
    /// Mirrors privatePrepareStatement for callable statements. The implicit cache lookup uses
    /// statement type 2, and a new statement gets 1 where the prepared path passes default_batch.
    /// An explicit-key miss returns null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    private java.sql.CallableStatement privatePrepareCall(string sql, string key, int resultSetType, int resultSetConcurrency) {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "OracleConnection.prepareCall(sql)");
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 128;
            java.lang.StringBuffer message = new java.lang.StringBuffer("SQL: \"");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(sql).append("\"").ToString());
        }
        if (key == null && sql == null || (object)sql == (object)"") {
            oracle.jdbc.dbaccess.DBError.throwSqlException(104);
        }
        self.checkPhyiscalStatus();
        if (this.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        java.sql.CallableStatement statement = null;
        if (this.logicalHandle && m_opc.isStatementCacheInitialized()) {
            statement = m_opc_oc.privatePrepareCall(sql, key, resultSetType, resultSetConcurrency);
        } else {
            int rsetType = oracle.jdbc.driver.OracleStatement.DEFAULT_RSET_TYPE;
            if (resultSetType != -1 || resultSetConcurrency != -1) {
                rsetType = oracle.jdbc.driver.ResultSetUtil.getRsetTypeCode(resultSetType, resultSetConcurrency);
            }
            if (this.statementCache != null) {
                if (key != null) {
                    statement = (java.sql.CallableStatement)(oracle.jdbc.driver.OracleCallableStatement)
                       this.statementCache.searchExplicitCache(key);
                } else {
                    statement = (java.sql.CallableStatement)(oracle.jdbc.driver.
                       OracleCallableStatement)this.statementCache.searchImplicitCache(sql,
                       2, rsetType);
                }
            }
            // Creation is allowed unless a cache exists and a key was given.
            bool mayCreate = this.statementCache != null && key != null ? false : true;
            bool notFound = statement != null ? false : true;
            // The non-short-circuit & gives the same result as && here, since both booleans are
            // already computed.
            if (mayCreate & notFound) {
                oracle.jdbc.driver.OracleCallableStatement callable;
                if (resultSetType != -1 || resultSetConcurrency != -1) {
                    oracle.jdbc.driver.OracleCallableStatement created = new oracle.jdbc.driver.OracleCallableStatement(this, sql, 1, default_row_prefetch,
                       resultSetType, resultSetConcurrency);
                    callable = created;
                    statement = (java.sql.CallableStatement)callable;
                } else {
                    oracle.jdbc.driver.OracleCallableStatement created = new oracle.jdbc.driver.OracleCallableStatement(this, sql, 1, default_row_prefetch);
                    callable = created;
                    statement = (java.sql.CallableStatement)callable;
                }
            }
        }
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "OracleConnection.prepareCall(sql):return");
        }
        return statement;
    }
    /// <summary>
    /// Runs sql through the shared OracleSql parser and returns the converted text. The parser's V8
    /// flag is refreshed from m_v8compatible on every call, so it follows the connection's current
    /// setting. The method is not locked, although the parser instance is shared.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string nativeSQL(string sql) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 128, 16, "OracleConnection.nativeSQL(sql)");
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 128;
            int traceLevel = 128;
            java.lang.StringBuffer message = new java.lang.StringBuffer("Input SQL:  \"");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(sql).append("\"").ToString());
        }
        if (this.m_osql == null) {
            oracle.jdbc.driver.OracleConnection self = this;
            oracle.jdbc.driver.OracleSql parser = new oracle.jdbc.driver.OracleSql();
            self.m_osql = parser;
        }
        m_osql.isV8Compatible = m_v8compatible;
        string result = m_osql.parse(sql);
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 128;
            int traceLevel = 32;
            java.lang.StringBuffer message = new java.lang.StringBuffer("Output SQL: \"");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(result).append("\"").ToString());
        }
        return result;
    }
    /// <summary>
    /// Applies auto-commit. Enabling it in GLOBAL_TXN mode raises DBError 116; the physical-status
    /// check runs before that test and the closed check after it. The server is told first, and
    /// auto_commit is updated only once that worked. Enabling turns a LOCAL_TXN mode into NO_TXN,
    /// while disabling leaves the mode alone.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setAutoCommit(bool autoCommit) {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.setAutoCommit(autoCommit=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(autoCommit).append(")").ToString());
        }
        self.checkPhyiscalStatus();
        // Only enabling is checked against GLOBAL_TXN; disabling auto-commit is allowed in any
        // mode.
        if (autoCommit) {
            self.disallowGlobalTxnMode(116);
        }
        if (this.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        try {
            this.needLine();
            this.db_access.setAutoCommit(autoCommit);
        } catch (java.io.IOException ioException) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(ioException);
        }
        this.auto_commit = autoCommit;
        if (autoCommit) {
            this.switchTxnMode(1, 0);
        }
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1,
               "OracleConnection.setAutoCommit(autoCommit): return");
        }
    }
    /// <summary>
    /// Returns the cached flag without a round trip.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool getAutoCommit() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.getAutoCommit() returned ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(this.auto_commit).ToString());
        }
        return this.auto_commit;
    }
    /// <summary>
    /// Cancels every tracked statement. It is not locked, so it can run while another thread holds
    /// the connection's monitor. A failure on one statement is only traced, and the loop goes on to
    /// the next one.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void cancel() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 512, 16, "OracleConnection.cancel()");
        }
        java.util.Enumeration statements = this.statement_table.elements();
        while (statements != null && statements.hasMoreElements()) {
            oracle.jdbc.driver.OracleStatement statement = (oracle.jdbc.driver.OracleStatement)statements.nextElement();
            if (statement != null) {
                try {
                    statement.cancel();
                } catch (java.sql.SQLException cancelException) {
                    if (oracle.jdbc.driver.OracleLog.TRACE) {
                        oracle.jdbc.driver.OracleConnection traceTarget = this;
                        int traceModule = 1;
                        int traceCategory = 8;
                        int traceLevel = 32;
                        java.lang.StringBuffer message = new java.lang.StringBuffer(
                           "OracleConnection.cancel() failed: ");
                        oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(((java.lang.Throwable)cancelException).getMessage()).
                          ToString());
                    }
                }
            }
        }
    }
    /// <summary>
    /// Commits after flushing pending batches: every tracked statement's sendBatch runs first, so
    /// an exception there stops the commit. GLOBAL_TXN mode raises DBError 114 before the closed
    /// check. On success the mode becomes NO_TXN, set on the physical connection for a logical
    /// handle.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void commit() {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1, "OracleConnection.commit()");
        }
        self.checkPhyiscalStatus();
        self.disallowGlobalTxnMode(114);
        if (this.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        java.util.Enumeration statements = this.statement_table.elements();
        while (statements.hasMoreElements()) {
            oracle.jdbc.driver.OracleStatement statement = (oracle.jdbc.driver.OracleStatement)statements.nextElement();
            statement.sendBatch();
        }
        try {
            this.needLine();
            this.db_access.commit();
        } catch (java.io.IOException ioException) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(ioException);
        }
        self.enterTxnMode(0);
    }
    /// <summary>
    /// Rolls back through DBAccess. Unlike commit, it does not send pending batches first.
    /// GLOBAL_TXN mode raises DBError 115, and on success the mode becomes NO_TXN.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void rollback() {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1, "OracleConnection.rollback()");
        }
        self.checkPhyiscalStatus();
        self.disallowGlobalTxnMode(115);
        if (this.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        try {
            this.needLine();
            this.db_access.rollback();
        } catch (java.io.IOException ioException) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(ioException);
        }
        self.enterTxnMode(0);
    }
    /// <summary>
    /// Closes the connection once; later calls return at once. The callback's beforeClose runs,
    /// then statements are closed and closed is set. A logical handle only detaches through
    /// logicalClose and never logs off, while a physical one logs off and drops its references in
    /// cleanup. If logoff throws an IOException, cleanup and afterClose are skipped, and because
    /// closed is already true a retry does nothing.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void close() {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1, "OracleConnection.close()");
        }
        if (this.closed) {
            return;
        }
        if (m_occ != null) {
            m_occ.beforeClose(this, m_privData);
        }
        // Statements are closed before the flag is set and before logoff, while the session still
        // exists.
        this.close_statements();
        this.closed = true;
        if (this.logicalHandle) {
            this.logicalClose();
            if (m_occ != null) {
                m_occ.afterClose(m_privData);
            }
            return;
        }
        try {
            this.needLine();
            this.db_access.logoff();
            self.cleanup();
        } catch (java.io.IOException ioException) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(ioException);
        }
        if (m_occ != null) {
            m_occ.afterClose(m_privData);
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool isClosed() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.isClosed() returned ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(this.closed).ToString());
        }
        return this.closed;
    }
    /// <summary>
    /// Drops references to server-side helpers and caches after logoff. After this, methods that
    /// use db_access, conversion or statement_table fail. The exceptions are those that test for
    /// null first: getDBAccessProperties, the descriptor methods and the charset getters.
    /// </summary>
    private void cleanup() {
        this.fdo = null;
        this.db_access = null;
        this.conversion = null;
        this.statement_table = null;
        this.descriptorCache = null;
        this.map = null;
        this.m_javaObjectMap = null;
        this.statement_holding_line = null;
        this.m_opc = null;
        this.m_osql = null;
    }
    /// <summary>
    /// Creates the metadata object on the first call and returns the same one afterwards. Only
    /// closed is checked, not physicalStatus.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.DatabaseMetaData getMetaData() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1, "OracleConnection.getMetaData()");
        }
        if (this.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        if (this.m_dbMetaData == null) {
            oracle.jdbc.driver.OracleConnection self = this;
            oracle.jdbc.driver.OracleDatabaseMetaData metaData = new oracle.jdbc.driver.OracleDatabaseMetaData(this);
            self.m_dbMetaData = metaData;
        }
        return (java.sql.DatabaseMetaData)this.m_dbMetaData;
    }
    /// <summary>
    /// Runs SET TRANSACTION READ ONLY or READ WRITE through a prepared statement and closes it on
    /// both success and failure. The flag is recorded only after execute succeeded. The method is
    /// not locked.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setReadOnly(bool readOnly) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.setReadOnly(readOnly=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(readOnly).append(")").ToString());
        }
        java.sql.PreparedStatement statement = null;
        try {
            string sql;
            if (readOnly) {
                sql = "SET TRANSACTION READ ONLY";
            } else {
                sql = "SET TRANSACTION READ WRITE";
            }
            statement = this.prepareStatement(sql);
            statement.execute();
        } catch (System.Exception exception) {
            java.lang.Throwable wrapped = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(
              exception);
            if (statement != null) {
                ((java.sql.Statement)statement).close();
            }
            throw wrapped;
        }
        if (statement != null) {
            ((java.sql.Statement)statement).close();
        }
        this.m_readOnly = readOnly;
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool isReadOnly() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1, "OracleConnection.isReadOnly()");
        }
        return this.m_readOnly;
    }
    /// <summary>
    /// Only traces; no catalog is stored, and getCatalog always returns null.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setCatalog(string catalog) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.setCatalog(catalog=\"");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(catalog).append("\")").ToString());
        }
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string getCatalog() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1, "OracleConnection.getCatalog()");
        }
        return null;
    }
    /// <summary>
    /// Supports only level 2, run as ALTER SESSION ... READ COMMITTED, and level 8, run as
    /// SERIALIZABLE; any other level raises DBError 30. trans_level changes only after the ALTER
    /// succeeded. A logical handle copies its level to the physical connection whether or not the
    /// call failed, and the helper statement is closed on both paths. Example: level 4 raises
    /// DBError 30 and leaves trans_level as it was.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setTransactionIsolation(int level) {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.setTransactionIsolation(level=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(level).append(")").ToString());
        }
        self.checkPhyiscalStatus();
        oracle.jdbc.driver.OracleStatement statement = (oracle.jdbc.driver.OracleStatement)this.createStatement();
        try {
            switch (level) {
            case 2:
                statement.execute("ALTER SESSION SET ISOLATION_LEVEL = READ COMMITTED");
                this.trans_level = 2;
                break;
            case 8:
                statement.execute("ALTER SESSION SET ISOLATION_LEVEL = SERIALIZABLE");
                this.trans_level = 8;
                break;
            default:
                oracle.jdbc.dbaccess.DBError.throwSqlException(30);
                break;
            }
        } catch (System.Exception exception) {
            java.lang.Throwable wrapped = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable
              (exception);
            if (this.logicalHandle) {
                m_opc_oc.trans_level = trans_level;
            }
            statement.close();
            throw wrapped;
        }
        if (this.logicalHandle) {
            m_opc_oc.trans_level = trans_level;
        }
        statement.close();
    }
    /// <summary>
    /// Returns the cached level; no server query is made.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual int getTransactionIsolation() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.getTransactionIsolation() returned ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(this.trans_level).ToString());
        }
        return this.trans_level;
    }
    /// <summary>
    /// Only true is accepted; false raises DBError 31. Nothing is stored, and getAutoClose always
    /// returns true.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setAutoClose(bool autoClose) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.setAutoClose(autoClose=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(autoClose).append(")").ToString());
        }
        if (!autoClose) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(31);
        }
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool getAutoClose() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1, "OracleConnection.getAutoClose()");
        }
        return true;
    }
    /// <summary>
    /// Replaces m_warning with DBAccess's current warnings rather than merging them, so logon
    /// warnings collected by the constructor are not kept past this call.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.SQLWarning getWarnings() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1, "OracleConnection.getWarnings()");
        }
        m_warning = this.db_access.getWarnings();
        return (java.sql.SQLWarning)this.m_warning;
    }
    /// <summary>
    /// Clears only the local field; the next getWarnings call reads DBAccess again.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void clearWarnings() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1, "OracleConnection.clearWarnings()");
        }
        m_warning = null;
    }
    /// <summary>
    /// Keeps OracleLog's stream in step with DriverManager's log stream. When DriverManager has no
    /// stream, OracleLog's stream is set to null if tracing had been on. Otherwise OracleLog gets
    /// DriverManager's stream the first time, and text is printed when TRACE is on. The flag is
    /// static, so each switch happens once for all connections.
    /// </summary>
    public virtual void trace(string text) {
        java.io.PrintStream logStream = java.sql.DriverManager.getLogStream();
        if (logStream == null) {
            if (m_traceEnabled) {
                oracle.jdbc.driver.OracleLog.setLogStream((java.io.PrintStream)null);
            }
            m_traceEnabled = false;
        } else {
            if (!m_traceEnabled) {
                oracle.jdbc.driver.OracleLog.setLogStream(logStream);
            }
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print((object)this, 1, 16, 32, text);
            }
            m_traceEnabled = true;
        }
    }
    /// <summary>
    /// Rejects zero or negative values with DBError 20. Existing statements keep the prefetch they
    /// were created with.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setDefaultRowPrefetch(int value) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.setDefaultRowPrefetch(value=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(value).append(")").ToString());
        }
        if (value <= 0) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(20);
        }
        default_row_prefetch = value;
    }
    public virtual int getDefaultRowPrefetch() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.getDefaultRowPrefetch() returned ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(default_row_prefetch).ToString());
        }
        return this.default_row_prefetch;
    }
    /// <summary>
    /// Rejects zero or negative values with DBError 42. Only prepared statements created afterwards
    /// use it; callable statements are created with 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setDefaultExecuteBatch(int batch) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.setDefaultExecuteBatch(batch=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(batch).append(")").ToString());
        }
        if (batch <= 0) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(42);
        }
        default_batch = batch;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual int getDefaultExecuteBatch() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.getDefaultExecuteBatch() returned ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(default_batch).ToString());
        }
        return this.default_batch;
    }
    /// <summary>
    /// Stored flag. getReportRemarks returns the same field without tracing, and
    /// getPropertyForPooledConnection copies it as "remarks".
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void setRemarksReporting(bool reportRemarks) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.setRemarksReporting(reportRemarks=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(reportRemarks).append(")").ToString());
        }
        report_remarks = reportRemarks;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual bool getRemarksReporting() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1, "OracleConnection.getRemarksReporting()");
        }
        return this.report_remarks;
    }
    /// <summary>
    /// Flags stored for readers outside this class; getPropertyForPooledConnection copies them as
    /// "synonyms" and "restrictGetTables". Not locked.
    /// </summary>
    public virtual void setIncludeSynonyms(bool synonyms) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.setIncludeSynonyms(synonyms=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(synonyms).append(")").ToString());
        }
        include_synonyms = synonyms;
    }
    public virtual bool getIncludeSynonyms() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.getIncludeSynonyms() returned ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(this.include_synonyms).
              ToString());
        }
        return this.include_synonyms;
    }
    public virtual void setRestrictGetTables(bool restrict) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.setRestrictGetTables(restrict=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(restrict).append(")").ToString());
        }
        restrict_getTables = restrict;
    }
    public virtual bool getRestrictGetTables() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.getRestrictGetTables() returned ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(this.restrict_getTables).
              ToString());
        }
        return this.restrict_getTables;
    }
    /// <summary>
    /// Stored only; copied to pooled connections as "fixedString".
    /// </summary>
    public virtual void setDefaultFixedString(bool fixedString) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.setDefaultFixedString(fixedString=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(fixedString).ToString());
        }
        defaultFixedString = fixedString;
    }
    public virtual bool getDefaultFixedString() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.getDefaultFixedString() returning ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(defaultFixedString).
              ToString());
        }
        return this.defaultFixedString;
    }
    /// <summary>
    /// "ClientBytes" in any case sets the scale to 1, and "ServerBytes" sets it to DBAccess's NLS
    /// ratio. Anything else raises DBError 68 and leaves the scale unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setDataSizeUnits(string units) {
        java.lang.StringBuffer message;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 16;
            message = new java.lang.StringBuffer("OracleConnection.setDataSizeUnits(");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(units).append(")").ToString());
        }
        if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(units, "ClientBytes")) {
            this.dataSizeScale = 1;
        } else if (com.ms.vjsharp.lang.StringImpl.equalsIgnoreCase(units, "ServerBytes")) {
            dataSizeScale = db_access.getNlsRatio();
        } else {
            oracle.jdbc.dbaccess.DBError.throwSqlException(68);
        }
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 32;
            message = new java.lang.StringBuffer("OracleConnection.setDataSizeUnits, set scale to ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(this.dataSizeScale).ToString());
        }
    }
    /// <summary>
    /// Key and value are the same statement, so adding one twice keeps a single entry.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    internal virtual void add_statement(java.sql.Statement statement) {
        this.statement_table.put((object)statement, (object)statement);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaFlags(32)]
    internal virtual void remove_statement(java.sql.Statement statement) {
        this.statement_table.remove((object)statement);
    }
    /// <summary>
    /// On a physical connection with an initialized cache, this closes and discards the whole cache
    /// and sets m_stmtClearMetaData, without walking statement_table. Otherwise, which includes
    /// every logical handle, tracked statements are closed in two passes. The first pass closes
    /// those with a server cursor and removes them from the table; the second closes all that
    /// remain.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void close_statements() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "OracleConnection.close_statements()");
        }
        if ((bool)this.isStatementCacheInitialized() && !this.logicalHandle) {
            statementCache.close();
            this.statementCache = null;
            m_stmtClearMetaData = true;
        } else {
            java.util.Enumeration statements = this.statement_table.elements();
            oracle.jdbc.driver.OracleStatement statement;
            while (statements.hasMoreElements()) {
                statement = (oracle.jdbc.driver.OracleStatement)statements.nextElement();
                if (statement != null && statement.serverCursor) {
                    statement.close();
                    this.remove_statement((java.sql.Statement)statement);
                }
            }
            // The enumeration is taken again, so the second pass sees the table after the
            // server-cursor statements were removed.
            statements = this.statement_table.elements();
            while (statements.hasMoreElements()) {
                statement = (oracle.jdbc.driver.OracleStatement)statements.nextElement();
                if (statement != null) {
                    statement.close();
                }
            }
        }
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "OracleConnection.close_statements():return");
        }
    }
    /// <summary>
    /// Asks the statement holding the line to free it. This method does not clear
    /// statement_holding_line itself; that is done by releaseLine or releaseLineForCancel.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void needLine() {
        if (this.statement_holding_line != null) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleConnection traceTarget = this;
                int traceModule = 1;
                int traceCategory = 8;
                int traceLevel = 32;
                java.lang.StringBuffer message = new java.lang.StringBuffer("Freeing line from ");
                oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append((object)this.statement_holding_line)
                  .ToString());
            }
            this.statement_holding_line.freeLine();
        }
    }
    /// <summary>
    /// Overload for the interface type; it casts to the driver statement type and forwards.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void holdLine(oracle.jdbc.@internal.OracleStatement statement) {
        this.holdLine((oracle.jdbc.driver.OracleStatement)statement);
    }
    /// <summary>
    /// Replaces any previous holder without asking it to free the line.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void holdLine(oracle.jdbc.driver.OracleStatement statement) {
        statement_holding_line = statement;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 32;
            java.lang.StringBuffer message = new java.lang.StringBuffer("Holding line for ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append((object)this.statement_holding_line).
              ToString());
        }
    }
    /// <summary>
    /// Traces the current holder, then clears it through the unlocked helper.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void releaseLine() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 32;
            java.lang.StringBuffer message = new java.lang.StringBuffer("Releasing line from ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append((object)this.statement_holding_line)
              .ToString());
        }
        this.releaseLineForCancel();
    }
    /// <summary>
    /// Not locked, so it can clear the holder without waiting for the connection's monitor.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    internal virtual void releaseLineForCancel() {
        statement_holding_line = null;
    }
    /// <summary>
    /// Administrative pass-throughs to DBAccess (shutdown and archive follow the same pattern).
    /// They check only closed, not physicalStatus.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void startup(string startupOptions, int mode) {
        if (this.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        db_access.startup(startupOptions, mode);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void shutdown(int mode) {
        if (this.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        db_access.shutdown(mode);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void archive(int mode, int sequence, string text) {
        if (this.closed) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(8);
        }
        db_access.archive(mode, sequence, text);
    }
    /// <summary>
    /// Resolves the class by name and registers it. A missing class raises DBError 1 with the class
    /// name in the message, and a null argument raises DBError 68.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void registerSQLType(string sqlName, string javaClassName) {
        if (sqlName == null || javaClassName == null) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(68);
        }
        try {
            this.registerSQLType(sqlName, java.lang.Class.forName(javaClassName));
        } catch (java.lang.ClassNotFoundException) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(1,
              (object)("Class not found: " + javaClassName));
        }
    }
    /// <summary>
    /// Stores two entries in the same map: sqlName to the class, and the class's name back to
    /// sqlName. Example: ("SCOTT.EMP", class a.b.Emp) adds "SCOTT.EMP" -&gt; Class and "a.b.Emp"
    /// -&gt; "SCOTT.EMP". Logical handles share this map.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void registerSQLType(string sqlName, java.lang.Class javaClass) {
        oracle.jdbc.driver.OracleConnection self = this;
        if (sqlName == null || javaClass == null) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(68);
        }
        self.ensureClassMapExists();
        map.put((object)sqlName, (object)javaClass);
        map.put((object)javaClass.getName(), (object)sqlName);
    }
    /// <summary>
    /// Builds the default map on first need; getTypeMap and registerSQLType go through here.
    /// </summary>
    private void ensureClassMapExists() {
        oracle.jdbc.driver.OracleConnection self = this;
        if (map == null) {
            self.initializeClassMap();
        }
    }
    /// <summary>
    /// Builds a new map holding the default entries, which is SYS.XMLTYPE when its factory class
    /// can be loaded.
    /// </summary>
    private void initializeClassMap() {
        oracle.jdbc.driver.OracleConnection self = this;
        java.util.Hashtable classMap = new java.util.Hashtable(10);
        self.addDefaultClassMapEntriesTo((java.util.Dictionary)classMap);
        this.map = (java.util.Dictionary)classMap;
    }
    /// <summary>
    /// Looks up the runtime class name of value among the reverse entries written by
    /// registerSQLType. Returns null when value or the map is null, or when the class is
    /// unregistered.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string getSQLType(object value) {
        if (value != null && map != null) {
            string className = com.ms.vjsharp.lang.ObjectImpl.getClass(value).getName();
            return (string)map.get((object)className);
        }
        return null;
    }
    /// <summary>
    /// Instantiates the class registered for sqlName through its no-argument constructor.
    /// Reflection access or instantiation failures print a stack trace and yield null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual object getJavaObject(string sqlName) {
        object result = null;
        try {
            if (sqlName != null && map != null) {
                java.lang.Class javaClass = (java.lang.Class)map.get((object)sqlName);
                result = javaClass.newInstance();
            }
        } catch (java.lang.IllegalAccessException accessException) {
            ((java.lang.Throwable)accessException).printStackTrace();
        } catch (java.lang.InstantiationException instantiationException) {
            ((java.lang.Throwable)instantiationException).printStackTrace();
        }
        return result;
    }
    /// <summary>
    /// Caches a descriptor by type name. Null arguments raise DBError 68, and a cache set to null
    /// by cleanup is recreated.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void putDescriptor(string sqlName, object descriptor) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            int traceModule = 16;
            int traceCategory = 64;
            int traceLevel = 32;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.putDescriptor (");
            oracle.jdbc.driver.OracleLog.print((object)null, traceModule, traceCategory, traceLevel, message.append(sqlName).append(", ").append(descriptor).append(")").
              ToString());
        }
        if (sqlName != null && descriptor != null) {
            if (descriptorCache == null) {
                oracle.jdbc.driver.OracleConnection self = this;
                java.util.Hashtable cache = new java.util.Hashtable(10);
                self.descriptorCache = cache;
            }
            descriptorCache.put((object)sqlName, descriptor);
        } else {
            oracle.jdbc.dbaccess.DBError.throwSqlException(68);
        }
    }
    /// <summary>
    /// Returns null for a null name, a missing entry, or a cache set to null by cleanup.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual object getDescriptor(string sqlName) {
        object descriptor = null;
        if (sqlName != null && descriptorCache != null) {
            descriptor = descriptorCache.get((object)sqlName);
        }
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            int traceModule = 16;
            int traceCategory = 64;
            int traceLevel = 32;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.getDescriptor (");
            oracle.jdbc.driver.OracleLog.print((object)null, traceModule, traceCategory, traceLevel, message.append(sqlName).append(") return ").append(descriptor).
              ToString());
        }
        return descriptor;
    }
    /// <summary>
    /// Forwards to removeDescriptor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [System.Obsolete()]
    public virtual void removeDecriptor(string sqlName) {
        this.removeDescriptor(sqlName);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void removeDescriptor(string sqlName) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            int traceModule = 16;
            int traceCategory = 64;
            int traceLevel = 32;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.removeDescriptor (");
            oracle.jdbc.driver.OracleLog.print((object)null, traceModule, traceCategory, traceLevel, message.append(sqlName).append(")").ToString());
        }
        if (sqlName != null && descriptorCache != null) {
            descriptorCache.remove((object)sqlName);
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void removeAllDescriptor() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)null, 16, 64, 32,
               "OracleConnection.removeAllDescriptor ()");
        }
        if (descriptorCache != null) {
            this.descriptorCache.clear();
        }
    }
    /// <summary>
    /// Counts entries of both key kinds, names and TOIDs; returns 0 when the cache is null.
    /// </summary>
    public virtual int numberOfDescriptorCacheEntries() {
        if (descriptorCache != null) {
            return descriptorCache.size();
        }
        return 0;
    }
    /// <summary>
    /// Caches a descriptor by TOID bytes. The bytes are wrapped in ByteArrayKey because a raw array
    /// used as a Hashtable key would match only the same array instance. getDescriptor and
    /// removeDecriptor build a fresh wrapper from the caller's bytes for each lookup.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void putDescriptor(sbyte[] toid, object descriptor) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            int traceModule = 16;
            int traceCategory = 64;
            int traceLevel = 32;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.putDescriptor (");
            oracle.jdbc.driver.OracleLog.print((object)null, traceModule, traceCategory, traceLevel, message.append((object)toid).append(", ").append(descriptor).
              append(")").ToString());
        }
        if (toid != null && descriptor != null) {
            if (descriptorCache == null) {
                oracle.jdbc.driver.OracleConnection self = this;
                java.util.Hashtable cache = new java.util.Hashtable(10);
                self.descriptorCache = cache;
            }
            java.util.Hashtable descriptors = descriptorCache;
            oracle.jdbc.driver.ByteArrayKey cacheKey = new oracle.jdbc.driver.ByteArrayKey(toid);
            descriptors.put((object)cacheKey, descriptor);
        } else {
            oracle.jdbc.dbaccess.DBError.throwSqlException(68);
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual object getDescriptor(sbyte[] toid) {
        object descriptor = null;
        if (toid != null && descriptorCache != null) {
            java.util.Hashtable descriptors = descriptorCache;
            oracle.jdbc.driver.ByteArrayKey cacheKey = new oracle.jdbc.driver.ByteArrayKey(toid);
            descriptor = descriptors.get((object)cacheKey);
        }
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            int traceModule = 16;
            int traceCategory = 64;
            int traceLevel = 32;
            java.lang.StringBuffer message = new 
              java.lang.StringBuffer("OracleConnection.getDescriptor (");
            oracle.jdbc.driver.OracleLog.print((object)null, traceModule, traceCategory, traceLevel, message.append((object)toid).append(") return ").append(descriptor)
              .ToString());
        }
        return descriptor;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void removeDecriptor(sbyte[] toid) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            int traceModule = 16;
            int traceCategory = 64;
            int traceLevel = 32;
            java.lang.StringBuffer message = new 
              java.lang.StringBuffer("OracleConnection.removeDescriptor (");
            oracle.jdbc.driver.OracleLog.print((object)null, traceModule, traceCategory, traceLevel, message.append((object)toid).append(")").ToString());
        }
        if (toid != null && descriptorCache != null) {
            java.util.Hashtable descriptors = descriptorCache;
            oracle.jdbc.driver.ByteArrayKey cacheKey = new oracle.jdbc.driver.ByteArrayKey(toid);
            descriptors.remove((object)cacheKey);
        }
    }
    /// <summary>
    /// Charset ids come from the conversion object set at logon. Before logon or after cleanup it
    /// is null, and each of these getters raises DBError 65.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual short getJdbcCsId() {
        if (conversion == null) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(65);
        }
        return conversion.getAccessCharSet();
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual short getDbCsId() {
        if (conversion == null) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(65);
        }
        return conversion.getDbCharSet();
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual short getNCsId() {
        if (conversion == null) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(65);
        }
        return conversion.getNCharSet();
    }
    /// <summary>
    /// STRUCT attributes use the database charsets, so this getter and the next forward to
    /// getDbCsId and getNCsId.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual short getStructAttrCsId() {
        return this.getDbCsId();
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual short getStructAttrNCsId() {
        return this.getNCsId();
    }
    /// <summary>
    /// Builds the default map if none exists and returns the live map, not a copy, so the caller's
    /// changes go straight into this connection's map.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual java.util.Dictionary getTypeMap() {
        oracle.jdbc.driver.OracleConnection self = this;
        self.ensureClassMapExists();
        return map;
    }
    /// <summary>
    /// Adds the default entries into the caller's dictionary, changing it, and then adopts it.
    /// Passing null sets the map to null; it is rebuilt on the next getTypeMap or registerSQLType
    /// call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void setTypeMap(java.util.Dictionary typeMap) {
        oracle.jdbc.driver.OracleConnection self = this;
        self.addDefaultClassMapEntriesTo(typeMap);
        map = typeMap;
    }
    private void addDefaultClassMapEntriesTo(java.util.Dictionary typeMap) {
        oracle.jdbc.driver.OracleConnection self = this;
        if (typeMap != null) {
            self.addClassMapEntry("SYS.XMLTYPE",
               "oracle.xdb.XMLTypeFactory", typeMap);
        }
    }
    /// <summary>
    /// Leaves an existing entry for sqlName untouched. If the class cannot be loaded through
    /// DBAccess, the entry is skipped without error. db_access must be set.
    /// </summary>
    private void addClassMapEntry(string sqlName, string className, java.util.Dictionary
       typeMap) {
        if (containsKey(typeMap, sqlName)) {
            return;
        }
        try {
            java.lang.Class javaClass = safelyGetClassForName(className);
            typeMap.put((object)sqlName, (object)javaClass);
        } catch (java.lang.ClassNotFoundException) {
        }
    }
    /// <summary>
    /// Presence is judged by a non-null get result.
    /// </summary>
    private static bool containsKey(java.util.Dictionary typeMap, object key) {
        bool found = typeMap.get(key) == null ? false : true;
        return found;
    }
    /// <summary>
    /// XA flags are stored for other code; this class only sets and returns them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void setUsingXAFlag(bool value) {
        UsingXA = value;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual bool getUsingXAFlag() {
        return this.UsingXA;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void setXAErrorFlag(bool value) {
        XA_wants_error = value;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual bool getXAErrorFlag() {
        return this.XA_wants_error;
    }
    /// <summary>
    /// Fills user from the server when no name was given at logon. It runs select USER from dual
    /// with prefetch 1 and takes the first column of the first row; if no row comes back, user
    /// stays null. The statement is closed on both success and failure.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void initUserName() {
        oracle.jdbc.driver.OracleConnection self = this;
        if (user != null) {
            return;
        }
        self.checkPhyiscalStatus();
        java.sql.Statement statement = this.createStatement();
        ((oracle.jdbc.driver.OracleStatement)statement).setRowPrefetch(1);
        try {
            java.sql.ResultSet resultSet = statement.executeQuery("select USER from dual");
            if (resultSet.next()) {
                user = resultSet.getString(1);
            }
            resultSet.close();
        } catch (System.Exception exception) {
            java.lang.Throwable wrapped = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(
              exception);
            statement.close();
            throw wrapped;
        }
        statement.close();
    }
    /// <summary>
    /// The first call may make a round trip through initUserName.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string getUserName() {
        if (user == null) {
            this.initUserName();
        }
        return user;
    }
    public virtual oracle.jdbc.dbaccess.DBAccess getDBAccess() {
        return db_access;
    }
    /// <summary>
    /// Returns null after cleanup instead of throwing.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.util.Properties getDBAccessProperties() {
        if (db_access == null) {
            return null;
        }
        return this.db_access.getDBAccessProperties();
    }
    /// <summary>
    /// Detaches a logical handle. The pool is told only while physicalStatus is still true, so a
    /// second call does not notify it again. physicalStatus then becomes false, and later calls
    /// that check it raise DBError 73. A client identifier set through this object is cleared on
    /// the server, although m_clientIdSet stays true, and the start time resets to 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void logicalClose() {
        if (this.m_opc != null && (bool)this.physicalStatus) {
            m_opc.logicalClose();
        }
        this.setPhysicalStatus(false);
        if ((bool)this.m_clientIdSet) {
            this.clearClientIdentifier(this.m_clientId);
        }
        m_startTime = 0;
    }
    /// <summary>
    /// Values of 0 or less raise DBError 68 and leave the stored time unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setStartTime(long startTime) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 512;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.setStartTime(");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(startTime).append(")").ToString());
        }
        if (startTime <= 0) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(68);
        } else {
            m_startTime = startTime;
        }
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual long getStartTime() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 512;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("OracleConnection.getStartTime(): returned ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(this.m_startTime).ToString());
        }
        return m_startTime;
    }
    /// <summary>
    /// Returns the cached format bytes. When none are cached and init is true, it calls
    /// dbms_pickler.get_format through a callable statement and keeps the second out parameter.
    /// With init false it returns null in that case. The statement is closed on both paths.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual sbyte[] getFDO(bool init) {
        oracle.jdbc.driver.OracleConnection self = this;
        if (this.fdo == null) {
            if (init) {
                java.sql.CallableStatement statement = null;
                try {
                    self.checkPhyiscalStatus();
                    statement = this.prepareCall("begin ? := dbms_pickler.get_format (?); end;");
                    // The out parameter types are java.sql.Types NUMERIC (2) for the return value
                    // and LONGVARBINARY (-4) for the bytes.
                    statement.registerOutParameter(1, 2);
                    statement.registerOutParameter(2, -4);
                    ((java.sql.PreparedStatement)statement).execute();
                    fdo = statement.getBytes(2);
                } catch (System.Exception exception) {
                    java.lang.Throwable wrapped = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(
                      exception);
                    if (statement != null) {
                        ((java.sql.Statement)statement).close();
                    }
                    throw wrapped;
                }
                if (statement != null) {
                    ((java.sql.Statement)statement).close();
                }
            }
        }
        return fdo;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setFDO(sbyte[] value) {
        fdo = value;
    }
    /// <summary>
    /// Derives the flag from the format bytes once and caches it. With b as the unsigned byte
    /// array, the byte read is at index 6 + b[5] + b[6] + 5; for b[5] = 2 and b[6] = 3 that is
    /// index 16. The result is true when bit 16 of that byte is set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool getBigEndian() {
        if (this.big_endian == null) {
            int[] formatBytes = oracle.jdbc.oracore.Util.toJavaUnsignedBytes(this.getFDO(true));
            int flags = formatBytes[6 + formatBytes[5] + formatBytes[6] + 5];
            // flags & 16 is either 0 or 16.
            int bigEndianBit = (sbyte)(flags & 16);
            if (bigEndianBit < 0) {
                bigEndianBit += 256;
            }
            if (bigEndianBit > 0) {
                oracle.jdbc.driver.OracleConnection self = this;
                java.lang.Boolean value = new java.lang.Boolean(true);
                self.big_endian = value;
            } else {
                oracle.jdbc.driver.OracleConnection self = this;
                java.lang.Boolean value = new java.lang.Boolean(false);
                self.big_endian = value;
            }
        }
        return (bool)this.big_endian.booleanValue();
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setHoldability(int holdability) {
        oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual int getHoldability() {
        oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
        return 0;
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.Statement createStatement(int resultSetType, int resultSetConcurrency, int resultSetHoldability) {
        oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
        return null;
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.PreparedStatement prepareStatement(string sql, int resultSetType, int resultSetConcurrency, int
       resultSetHoldability) {
        oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
        return null;
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.CallableStatement prepareCall(string sql, int resultSetType, int resultSetConcurrency, int resultSetHoldability) {
        oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
        return null;
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.PreparedStatement prepareStatement(string sql, int autoGeneratedKeys) {
        oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
        return null;
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.PreparedStatement prepareStatement(string sql, int[] columnIndexes) {
        oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
        return null;
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.PreparedStatement prepareStatement(string sql, string[] columnNames) {
        oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
        return null;
    }
    /// <summary>
    /// Sets an unnamed savepoint. GLOBAL_TXN mode raises DBError 117 and auto-commit raises DBError
    /// 120. The SQL uses the savepoint's generated id, so id 3 gives SAVEPOINT ORACLE_SVPT_3, run
    /// on the shared m_svptStmt.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual oracle.jdbc.OracleSavepoint oracleSetSavepoint() {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1, "OracleConnection.oracleSetSavepoint()");
        }
        self.disallowGlobalTxnMode(117);
        if (this.auto_commit) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(120);
        }
        if (m_svptStmt == null) {
            this.m_svptStmt = (java.sql.Statement)this.createStatement();
        }
        oracle.jdbc.driver.OracleSavepoint savepoint = new oracle.jdbc.driver.OracleSavepoint();
        java.lang.StringBuffer message = new java.lang.StringBuffer("SAVEPOINT ORACLE_SVPT_");
        string sql = message.append(savepoint.getSavepointId()).ToString();
        m_svptStmt.executeUpdate(sql);
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            message = new java.lang.StringBuffer("OracleConnection.oracleSetSavepoint(): return: ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append((object)savepoint).ToString());
        }
        return (oracle.jdbc.OracleSavepoint)savepoint;
    }
    /// <summary>
    /// Named variant with the same checks; the SQL is SAVEPOINT followed by the name returned by
    /// getSavepointName.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual oracle.jdbc.OracleSavepoint oracleSetSavepoint(string name) {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.oracleSetSavepoint(name = ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(name).append(")").ToString());
        }
        self.disallowGlobalTxnMode(117);
        if (this.auto_commit) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(120);
        }
        if (m_svptStmt == null) {
            this.m_svptStmt = (java.sql.Statement)this.createStatement();
        }
        oracle.jdbc.driver.OracleSavepoint savepoint = new oracle.jdbc.driver.OracleSavepoint(name);
        java.lang.StringBuffer sqlBuffer = new java.lang.StringBuffer("SAVEPOINT ");
        string sql = sqlBuffer.append(savepoint.getSavepointName()).ToString();
        m_svptStmt.executeUpdate(sql);
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            sqlBuffer = new java.lang.StringBuffer("OracleConnection.oracleSetSavepoint(name): returns: ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, sqlBuffer.append((object)savepoint).ToString());
        }
        return (oracle.jdbc.OracleSavepoint)savepoint;
    }
    /// <summary>
    /// Rolls back to a savepoint. GLOBAL_TXN mode raises DBError 115 and auto-commit raises DBError
    /// 121. The name comes from getSavepointName; when that throws a SQLException, the generated
    /// form is rebuilt from the id. An unnamed savepoint with id 3 therefore gives ROLLBACK TO
    /// ORACLE_SVPT_3, matching what oracleSetSavepoint issued.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void oracleRollback(oracle.jdbc.OracleSavepoint savepoint) {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.oracleRollback(savepoint = ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append((object)savepoint).append(")").ToString());
        }
        self.disallowGlobalTxnMode(115);
        if (this.auto_commit) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(121);
        }
        if (m_svptStmt == null) {
            this.m_svptStmt = (java.sql.Statement)this.createStatement();
        }
        string savepointName;
        try {
            savepointName = savepoint.getSavepointName();
        } catch (java.sql.SQLException) {
            java.lang.StringBuffer nameBuffer = new java.lang.StringBuffer("ORACLE_SVPT_");
            savepointName = nameBuffer.append(savepoint.getSavepointId()).ToString();
        }
        java.sql.Statement svptStatement = m_svptStmt;
        java.lang.StringBuffer sqlBuffer = new java.lang.StringBuffer("ROLLBACK TO ");
        svptStatement.executeUpdate(sqlBuffer.append(savepointName).ToString());
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 1,
               "OracleConnection.oracleRollback(savepoint): return");
        }
    }
    /// <summary>
    /// Releasing savepoints is not supported.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void oracleReleaseSavepoint(oracle.jdbc.OracleSavepoint savepoint) {
        oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
    }
    /// <summary>
    /// Compare-and-set on the transaction mode, acting on the physical connection for a logical
    /// handle. Example: switchTxnMode(1, 0) turns LOCAL_TXN into NO_TXN but leaves GLOBAL_TXN (2)
    /// unchanged.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(0)]
    internal virtual void switchTxnMode(int fromMode, int toMode) {
        if ((bool)this.logicalHandle) {
            if (m_opc_oc.m_txn_mode == fromMode) {
                m_opc_oc.m_txn_mode = toMode;
            }
        } else if (this.m_txn_mode == fromMode) {
            m_txn_mode = toMode;
        }
    }
    /// <summary>
    /// Unconditional set, used after commit and rollback; a logical handle writes the physical
    /// connection's field.
    /// </summary>
    private void enterTxnMode(int mode) {
        if ((bool)this.logicalHandle) {
            m_opc_oc.m_txn_mode = mode;
        } else {
            m_txn_mode = mode;
        }
    }
    /// <summary>
    /// Rejects the operation when this object, or for a logical handle its physical connection, is
    /// in GLOBAL_TXN mode.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    private void disallowGlobalTxnMode(int errorCode) {
        if (this.m_txn_mode == 2 || this.logicalHandle && m_opc_oc.m_txn_mode == 2)
           {
            oracle.jdbc.dbaccess.DBError.throwSqlException(errorCode);
        }
    }
    /// <summary>
    /// Acts on this object's own field only, even for a logical handle, unlike switchTxnMode and
    /// enterTxnMode.
    /// </summary>
    public virtual void setTxnMode(int mode) {
        m_txn_mode = mode;
    }
    public virtual int getTxnMode() {
        return m_txn_mode;
    }
    private void initClientDataSupport() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16,
               "OracleConnection.initClientDataSupport()");
        }
        m_clientData = null;
    }
    /// <summary>
    /// Returns null when the table was never created or the key is absent.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual object getClientData(object key) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "OracleConnection.getClientData(key)");
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 32;
            java.lang.StringBuffer message = new java.lang.StringBuffer(
               "OracleConnection.getClientData(key=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(key).append(")").ToString());
        }
        if (m_clientData == null) {
            return null;
        }
        return this.m_clientData.get(key);
    }
    /// <summary>
    /// Creates the table on first use and returns the value previously stored under key, or null.
    /// java.util.Hashtable rejects null keys and values.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual object setClientData(object key, object value) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "OracleConnection.setClientData(key, value)");
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 32;
            java.lang.StringBuffer message = new java.lang.StringBuffer("key:   ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(key).append(", value: ").append(value).ToString());
        }
        if (m_clientData == null) {
            oracle.jdbc.driver.OracleConnection self = this;
            java.util.Hashtable clientData = new java.util.Hashtable();
            self.m_clientData = clientData;
        }
        return this.m_clientData.put(key, value);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual object removeClientData(object key) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "OracleConnection.removeClientData(key)");
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 32;
            java.lang.StringBuffer message = new java.lang.StringBuffer("key: ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(key).ToString());
        }
        if (m_clientData == null) {
            return null;
        }
        return this.m_clientData.remove(key);
    }
    /// <summary>
    /// One LobDBAccessImpl serves BLOB, CLOB and BFILE access; whichever create method runs first
    /// builds it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual oracle.sql.BlobDBAccess createBlobDBAccess() {
        if (this.lob_dbaccess == null) {
            oracle.jdbc.driver.OracleConnection self = this;
            oracle.sql.LobDBAccessImpl lobAccess = new oracle.sql.LobDBAccessImpl(this);
            self.lob_dbaccess = lobAccess;
        }
        return (oracle.sql.BlobDBAccess)this.lob_dbaccess;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual oracle.sql.ClobDBAccess createClobDBAccess() {
        if (this.lob_dbaccess == null) {
            oracle.jdbc.driver.OracleConnection self = this;
            oracle.sql.LobDBAccessImpl lobAccess = new oracle.sql.LobDBAccessImpl(this);
            self.lob_dbaccess = lobAccess;
        }
        return (oracle.sql.ClobDBAccess)this.lob_dbaccess;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual oracle.sql.BfileDBAccess createBfileDBAccess() {
        if (this.lob_dbaccess == null) {
            oracle.jdbc.driver.OracleConnection self = this;
            oracle.sql.LobDBAccessImpl lobAccess = new oracle.sql.LobDBAccessImpl(this);
            self.lob_dbaccess = lobAccess;
        }
        return (oracle.sql.BfileDBAccess)this.lob_dbaccess;
    }
    /// <summary>
    /// Traces the JDBC, database and STRUCT charset ids. Any SQLException, such as DBError 65
    /// before logon, prints a stack trace instead of propagating.
    /// </summary>
    public virtual void printState() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "OracleConnection.printState()");
        }
        try {
            int jdbcCsId = this.getJdbcCsId();
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleConnection traceTarget = this;
                int traceModule = 1;
                int traceCategory = 8;
                int traceLevel = 32;
                java.lang.StringBuffer message = new java.lang.StringBuffer("Jdbc character set id is   ");
                oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(jdbcCsId).ToString());
            }
            int dbCsId = this.getDbCsId();
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleConnection traceTarget = this;
                int traceModule = 1;
                int traceCategory = 8;
                int traceLevel = 32;
                java.lang.StringBuffer message = new java.lang.StringBuffer("Db character set id is     ");
                oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(dbCsId).ToString());
            }
            int structCsId = this.getStructAttrCsId();
            if (!oracle.jdbc.driver.OracleLog.TRACE) {
                return;
            }
            oracle.jdbc.driver.OracleConnection structTraceTarget = this;
            int structTraceModule = 1;
            int structTraceCategory = 8;
            int structTraceLevel = 32;
            java.lang.StringBuffer structMessage = new java.lang.StringBuffer(
               "STRUCT character set id is ");
            oracle.jdbc.driver.OracleLog.print((object)structTraceTarget, structTraceModule, structTraceCategory, structTraceLevel, structMessage.append(structCsId).ToString());
        } catch (java.sql.SQLException exception) {
            ((java.lang.Throwable)exception).printStackTrace();
        }
    }
    public virtual string getProtocolType() {
        return protocol;
    }
    public virtual string getURL() {
        return url;
    }
    /// <summary>
    /// Deprecated form: sets the cache size and turns on both implicit and explicit caching. The
    /// two-argument variant below also stores clearMetaData.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [System.Obsolete()]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setStmtCacheSize(int size) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("setStmtCacheSize(");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(size).
              append(") (deprecated)").ToString());
        }
        this.setStatementCacheSize(size);
        this.setImplicitCachingEnabled(true);
        this.setExplicitCachingEnabled(true);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [System.Obsolete()]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setStmtCacheSize(int size, bool clearMetaData) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("setStmtCacheSize(");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(size).append(", ").
              append(clearMetaData).append(") (deprecated)").ToString());
        }
        this.setStatementCacheSize(size);
        this.setImplicitCachingEnabled(true);
        this.setExplicitCachingEnabled(true);
        m_stmtClearMetaData = clearMetaData;
    }
    /// <summary>
    /// Reports 0 both when no cache exists (getStatementCacheSize returns -1) and when that call
    /// throws.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [System.Obsolete()]
    public virtual int getStmtCacheSize() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "getStmtCacheSize() (deprecated)");
        }
        int size = 0;
        try {
            size = this.getStatementCacheSize();
        } catch (java.sql.SQLException exception) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleConnection traceTarget = this;
                int traceModule = 1;
                int traceCategory = 8;
                int traceLevel = 32;
                java.lang.StringBuffer message = new java.lang.StringBuffer(
                   "getStmtCacheSize -- exception occured calling getStatementCacheSize  ");
                oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(((java.lang.Throwable)exception).getMessage()
                  ).ToString());
            }
        }
        if (size == -1) {
            size = 0;
        }
        return size;
    }
    /// <summary>
    /// Logical handles raise DBError 96, since their cache lives on the physical connection.
    /// Otherwise the cache is created with the given size or resized.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setStatementCacheSize(int size) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("setStatementCacheSize(");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(size).append(")").
              ToString());
        }
        if ((bool)this.logicalHandle) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(96);
        }
        if (this.statementCache == null) {
            oracle.jdbc.driver.OracleConnection self = this;
            oracle.jdbc.driver.LRUStatementCache cache = new oracle.jdbc.driver.LRUStatementCache(size);
            self.statementCache = cache;
        } else {
            statementCache.resize(size);
        }
    }
    /// <summary>
    /// Logical handles ask the pool. A physical connection returns -1 when no cache exists,
    /// otherwise the cache's size.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual int getStatementCacheSize() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "getStatementCacheSize()");
        }
        if (this.logicalHandle) {
            return this.m_opc.getStatementCacheSize();
        }
        if (this.statementCache == null) {
            return -1;
        }
        return statementCache.getCacheSize();
    }
    /// <summary>
    /// Creates a size-0 cache when none exists, so the flag can be set before a size is.
    /// isStatementCacheInitialized counts such a cache as not initialized, but
    /// privatePrepareStatement still searches it because it only tests for null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setImplicitCachingEnabled(bool enabled) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("setImplicitCachingEnabled(");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(enabled).
              append(")").ToString());
        }
        if (this.statementCache == null) {
            oracle.jdbc.driver.OracleConnection self = this;
            oracle.jdbc.driver.LRUStatementCache cache = new oracle.jdbc.driver.LRUStatementCache(0);
            self.statementCache = cache;
        }
        statementCache.setImplicitCachingEnabled(enabled);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool getImplicitCachingEnabled() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "getImplicitCachingEnabled()");
        }
        // Returns false when no cache exists; no cache is created here.
        if (this.statementCache == null) {
            return false;
        }
        return statementCache.getImplicitCachingEnabled();
    }
    /// <summary>
    /// Same on-demand creation as setImplicitCachingEnabled, for the explicit cache flag.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setExplicitCachingEnabled(bool enabled) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("setExplicitCachingEnabled(");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(enabled).append(")").
              ToString());
        }
        if (this.statementCache == null) {
            oracle.jdbc.driver.OracleConnection self = this;
            oracle.jdbc.driver.LRUStatementCache cache = new oracle.jdbc.driver.LRUStatementCache(0);
            self.statementCache = cache;
        }
        statementCache.setExplicitCachingEnabled(enabled);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool getExplicitCachingEnabled() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "getExplicitCachingEnabled()");
        }
        if (this.statementCache == null) {
            return false;
        }
        return statementCache.getExplicitCachingEnabled();
    }
    /// <summary>
    /// This purge method and the next one do nothing when no cache exists.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void purgeImplicitCache() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "purgeImplicitCache()");
        }
        if (this.statementCache != null) {
            statementCache.purgeImplicitCache();
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void purgeExplicitCache() {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "purgeExplicitCache()");
        }
        if (this.statementCache != null) {
            statementCache.purgeExplicitCache();
        }
    }
    /// <summary>
    /// Looks up the explicit cache by key. A hit must be statement type 1, otherwise DBError 125 is
    /// raised; a miss, or no cache at all, gives null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.PreparedStatement getStatementWithKey(string key) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "getStatementWithKey()");
        }
        if (this.statementCache != null) {
            oracle.jdbc.driver.OracleStatement statement = statementCache.searchExplicitCache(
              key);
            if (statement == null || statement.statementType == 1) {
                return (java.sql.PreparedStatement)(object)statement;
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(125);
            return null;
        }
        return null;
    }
    /// <summary>
    /// Same as getStatementWithKey, except that a hit must be statement type 2.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual java.sql.CallableStatement getCallWithKey(string key) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "getCallWithKey()");
        }
        if (this.statementCache != null) {
            oracle.jdbc.driver.OracleStatement statement = statementCache.searchExplicitCache(
              key);
            if (statement == null || statement.statementType == 2) {
                return (java.sql.CallableStatement)(object)statement;
            }
            oracle.jdbc.dbaccess.DBError.throwSqlException(125);
            return null;
        }
        return null;
    }
    /// <summary>
    /// This method and cacheExplicitStatement raise DBError 95 when no cache exists.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void cacheImplicitStatement(oracle.jdbc.driver.OraclePreparedStatement statement,
       string sql, int statementType, int rsetType) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleLog.print((object)this, 1, 8, 16, "cacheImplicitStatement()");
        }
        if (this.statementCache == null) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(95);
        } else {
            statementCache.addToImplicitCache(statement, sql, statementType, rsetType);
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void cacheExplicitStatement(oracle.jdbc.driver.OraclePreparedStatement
       statement, string key) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("cacheExplicitStatement(");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(key).append(")").
              ToString());
        }
        if (this.statementCache == null) {
            oracle.jdbc.dbaccess.DBError.throwSqlException(95);
        } else {
            statementCache.addToExplicitCache(statement, key);
        }
    }
    /// <summary>
    /// A logical handle asks the pool; a physical connection needs a cache with non-zero size.
    /// Example: a cache created by setImplicitCachingEnabled alone has size 0 and gives false.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual bool isStatementCacheInitialized() {
        if (this.logicalHandle) {
            return this.m_opc.isStatementCacheInitialized();
        }
        if (this.statementCache == null) {
            return false;
        }
        if (statementCache.getCacheSize() == 0) {
            return false;
        }
        return true;
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setDefaultAutoRefetch(bool autoRefetch) {
        m_defaultAutoRefetch = autoRefetch;
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool getDefaultAutoRefetch() {
        return this.m_defaultAutoRefetch;
    }
    /// <summary>
    /// Does nothing once cleanup has set db_access to null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void registerTAFCallback(oracle.jdbc.OracleOCIFailover callback, object
       context) {
        if (db_access != null) {
            db_access.registerTAFCallback((java.sql.Connection)this, callback, context);
        }
    }
    /// <summary>
    /// Reads the version bytes and decodes them with the session's conversion; an IOException gives
    /// null. Not locked.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual string getDatabaseProductVersion() {
        try {
            this.needLine();
            sbyte[] version = db_access.getVersion();
            return conversion.CharBytesToString(version, version.Length);
        } catch (java.io.IOException) {
            return null;
        }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual bool getReportRemarks() {
        return this.report_remarks;
    }
    /// <summary>
    /// The URL constructor uses this to decide V8 compatibility when the property is absent.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual short getVersionNumber() {
        return db_access.getVersionNumber();
    }
    /// <summary>
    /// Only one callback is kept; a new registration replaces the previous callback and its data.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void registerCloseCallback(oracle.jdbc.driver.OracleCloseCallback callback,
       object privateData) {
        m_occ = callback;
        m_privData = privateData;
    }
    public virtual void setCreateStatementAsRefCursor(bool value) {
        db_access.setCreateStatementAsRefCursor(value);
    }
    public virtual bool getCreateStatementAsRefCursor() {
        return db_access.getCreateStatementAsRefCursor();
    }
    /// <summary>
    /// Returns -1 at once when closed. Otherwise it runs SELECT 'x' FROM DUAL with column 1 defined
    /// as java.sql.Types VARCHAR (12). A SQLException gives -1 and success gives 0, while other
    /// exceptions propagate. In every outcome the statement is closed, and a LOCAL_TXN mode left by
    /// the query is set back to the mode captured beforehand.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual int pingDatabase(int timeOut) {
        if (this.closed) {
            return -1;
        }
        java.sql.Statement statement = null;
        int txnMode = this.m_txn_mode;
        try {
            try {
                statement = this.createStatement();
                ((oracle.jdbc.driver.OracleStatement)statement).defineColumnType((int)1, (int)12,
                   (int)1);
                statement.executeQuery("SELECT 'x' FROM DUAL");
            } catch (java.sql.SQLException) {
                if (statement != null) {
                    statement.close();
                }
                switchTxnMode(1, txnMode);
                return -1;
            }
        } catch (System.Exception exception) {
            java.lang.Throwable wrapped = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(
              exception);
            if (statement != null) {
                statement.close();
            }
            switchTxnMode(1, txnMode);
            throw wrapped;
        }
        if (statement != null) {
            statement.close();
        }
        switchTxnMode(1, txnMode);
        return 0;
    }
    /// <summary>
    /// The Java object type map is shared by reference with logical handles; setJavaObjectTypeMap
    /// replaces only this connection's reference.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual java.util.Dictionary getJavaObjectTypeMap() {
        return this.m_javaObjectMap;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .Synchronized)]
    public virtual void setJavaObjectTypeMap(java.util.Dictionary typeMap) {
        m_javaObjectMap = typeMap;
    }
    /// <summary>
    /// Calls the server only if setClientIdentifier has run on this object; the flag is not reset
    /// afterwards.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void clearClientIdentifier(string clientId) {
        if (this.m_clientIdSet) {
            db_access.clearClientIdentifier(this, clientId);
        }
    }
    /// <summary>
    /// The flag and id are stored before DBAccess is called, so they stay set even if that call
    /// throws.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setClientIdentifier(string clientId) {
        m_clientIdSet = true;
        m_clientId = clientId;
        db_access.setClientIdentifier(this, clientId);
    }
    /// <summary>
    /// Deprecated members kept for the interface: assertComplete and setSynchronousMode do nothing,
    /// getSynchronousMode returns true, and openJoltConnection returns null.
    /// </summary>
    [System.Obsolete()]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void assertComplete() {
    }
    [System.Obsolete()]
    public virtual bool getSynchronousMode() {
        return true;
    }
    [System.Obsolete()]
    public virtual void setSynchronousMode(bool synchronous) {
    }
    [System.Obsolete()]
    public virtual void registerApiDescription(string apiName, short majorVersion, short minorVersion, string className) {
    }
    [System.Obsolete()]
    public virtual object openJoltConnection(string apiName, short majorVersion, short minorVersion) {
        return null;
    }
    /// <summary>
    /// Changes the session time zone and refreshes the database calendar. It captures m_txn_mode
    /// and moves the mode to NO_TXN. It then runs ALTER SESSION SET TIME_ZONE with single quotes in
    /// regionName doubled, so A'B becomes 'A''B'. Next it reads DBTIMEZONE and builds
    /// m_dbTzCalendar from it. m_sessionTimeZone is stored only when both steps succeeded.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void setSessionTimeZone(string regionName) {
        oracle.jdbc.driver.OracleConnection self = this;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 1;
            java.lang.StringBuffer message = new 
              java.lang.StringBuffer("OracleConnection.setSessionTimeZone(regionName=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(regionName).append(")").ToString());
        }
        int txnMode = m_txn_mode;
        // For a physical connection this sets the mode to 0 whatever it was. For a logical handle,
        // the physical mode changes only if it equals this handle's captured value.
        switchTxnMode(txnMode, 0);
        java.sql.PreparedStatement statement = null;
        try {
            try {
                oracle.jdbc.driver.OracleConnection current = this;
                string quotedRegion = regionName == null ? null : regionName.Replace("'", "''");
                java.lang.StringBuffer sqlBuffer = new java.lang.StringBuffer(
                   "ALTER SESSION SET TIME_ZONE = '");
                statement = current.prepareStatement(sqlBuffer.append(quotedRegion).append("'").ToString());
                statement.executeUpdate();
                statement = this.prepareStatement("SELECT DBTIMEZONE FROM DUAL");
                java.sql.ResultSet resultSet = statement.executeQuery();
                resultSet.next();
                string dbTimeZone = resultSet.getString(1);
                self.setDbTzCalendar(dbTimeZone);
            } catch (java.sql.SQLException sqlException) {
                if (oracle.jdbc.driver.OracleLog.TRACE) {
                    oracle.jdbc.driver.OracleConnection traceTarget = this;
                    int traceModule = 1;
                    int traceCategory = 8;
                    int traceLevel = 32;
                    java.lang.StringBuffer message = new 
                      java.lang.StringBuffer("setSessionTimeZone() failed: ");
                    oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(((java.lang.Throwable)sqlException)
                      .getMessage()).ToString());
                }
                throw sqlException;
            }
        } catch (System.Exception exception) {
            java.lang.Throwable wrapped = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(
              exception);
            ((java.sql.Statement)statement).close();
            // The field is reassigned only when the captured mode was 0, which puts it back to
            // NO_TXN.
            if (txnMode == 0) {
                m_txn_mode = txnMode;
            }
            throw wrapped;
        }
        ((java.sql.Statement)statement).close();
        if (txnMode == 0) {
            m_txn_mode = txnMode;
        }
        m_sessionTimeZone = regionName;
    }
    public virtual string getSessionTimeZone() {
        return m_sessionTimeZone;
    }
    /// <summary>
    /// Subtracts 28800000 ms from the raw offset of dbTimeZone, applies the result as the raw
    /// offset of the default TimeZone object, and builds a GregorianCalendar on it. Example: a zone
    /// with raw offset 0 gives -28800000; one with 28800000 gives 0.
    /// </summary>
    private void setDbTzCalendar(string dbTimeZone) {
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 16;
            java.lang.StringBuffer message = new java.lang.StringBuffer("setDbTzCalendar(dbTzStr=");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(dbTimeZone).append(")").
              ToString());
        }
        long offset = java.util.TimeZone.getTimeZone(dbTimeZone).getRawOffset() - 28800000;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            oracle.jdbc.driver.OracleConnection traceTarget = this;
            int traceModule = 1;
            int traceCategory = 8;
            int traceLevel = 32;
            java.lang.StringBuffer message = new 
              java.lang.StringBuffer("Database timezone offset is ");
            oracle.jdbc.driver.OracleLog.print((object)traceTarget, traceModule, traceCategory, traceLevel, message.append(offset).ToString());
        }
        // setRawOffset is applied to the TimeZone object returned by getDefault.
        java.util.TimeZone timeZone = java.util.TimeZone.getDefault();
        timeZone.setRawOffset((int)offset);
        oracle.jdbc.driver.OracleConnection self = this;
        java.util.GregorianCalendar calendar = new java.util.GregorianCalendar(timeZone);
        self.m_dbTzCalendar = calendar;
    }
    public virtual java.util.Calendar getDbTzCalendar() {
        return this.m_dbTzCalendar;
    }
    /// <summary>
    /// Stored flags only; accumulate-batch is also copied to pooled connections as
    /// "AccumulateBatchResult".
    /// </summary>
    public virtual void setAccumulateBatchResult(bool accumulate) {
        m_accumulateBatchResult = accumulate;
    }
    public virtual bool isAccumulateBatchResult() {
        return this.m_accumulateBatchResult;
    }
    public virtual void setJ2EE13Compliant(bool compliant) {
        m_j2ee13Compliant = compliant;
    }
    public virtual bool getJ2EE13Compliant() {
        return this.m_j2ee13Compliant;
    }
    /// <summary>
    /// Class lookups go through DBAccess, so they fail after cleanup.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/ClassNotFoundException;")]
    public virtual java.lang.Class classForNameAndSchema(string className, string schemaName) {
        return db_access.classForNameAndSchema(className, schemaName);
    }
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/ClassNotFoundException;")]
    public virtual java.lang.Class safelyGetClassForName(string className) {
        return db_access.safelyGetClassForName(className);
    }
    /// <summary>
    /// Follows unwrap until it returns null, and returns the last connection reached. Example: a
    /// wrapper W with W.unwrap() = C and C.unwrap() = null gives C. This class's unwrap returns
    /// null, so the walk stops at the first driver connection. A null argument gives null.
    /// </summary>
    public static oracle.jdbc.driver.OracleConnection unwrapCompletely(oracle.jdbc.OracleConnection
       connection) {
        oracle.jdbc.OracleConnection current = connection;
        oracle.jdbc.OracleConnection next = current;
        while (true) {
            if (next == null) {
                return (oracle.jdbc.driver.OracleConnection)current;
            }
            current = next;
            next = current.unwrap();
        }
    }
    public virtual void setWrapper(oracle.jdbc.OracleConnection wrapperConnection) {
        wrapper = wrapperConnection;
    }
    public virtual oracle.jdbc.OracleConnection unwrap() {
        return null;
    }
    /// <summary>
    /// Returns the outer wrapper if setWrapper installed one, otherwise this object.
    /// </summary>
    public virtual oracle.jdbc.OracleConnection getWrapper() {
        if ((oracle.jdbc.OracleConnection)this.wrapper != null) {
            return (oracle.jdbc.OracleConnection)this.wrapper;
        }
        return (oracle.jdbc.OracleConnection)this;
    }
    /// <summary>
    /// Returns the innermost connection from unwrapCompletely, or null for a null argument. No step
    /// here maps a logical handle to its physical connection, so the result may be a logical
    /// handle.
    /// </summary>
    public static oracle.jdbc.@internal.OracleConnection physicalConnectionWithin(java.sql.Connection
       connection) {
        oracle.jdbc.driver.OracleConnection unwrapped = null;
        if (oracle.jdbc.driver.OracleLog.TRACE) {
            int traceCategory = 64;
            int traceLevel = 16;
            java.lang.StringBuffer message = new 
              java.lang.StringBuffer(
               "oracle.jdbc.driver.OracleConnection.physicalConnectionWithin( conn=");
            oracle.jdbc.driver.OracleLog.print((object)null, traceCategory, traceLevel, message.append((object)connection).append(")").
              ToString());
        }
        if (connection != null) {
            unwrapped = oracle.jdbc.driver.OracleConnection.unwrapCompletely((oracle.jdbc.OracleConnection)
              connection);
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                int traceCategory = 64;
                int traceLevel = 32;
                java.lang.StringBuffer message = new 
                  java.lang.StringBuffer("unwrappedPossiblyLogicalConnection: ");
                oracle.jdbc.driver.OracleLog.print((object)null, traceCategory, traceLevel, message.append((object)unwrapped).ToString());
            }
        }
        return (oracle.jdbc.@internal.OracleConnection)unwrapped;
    }
    /// <summary>
    /// Only marks the connection closed: no logoff, no statement closing and no callbacks.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void internalClose(oracle.jdbc.dbaccess.DBAccess access) {
        closed = true;
    }
    /// <summary>
    /// Decides whether descriptors from other can be used here, after resolving both sides to their
    /// physical connections. If this side's protocol is "oci8", only the same physical connection
    /// counts. If either protocol is "kprb", the answer is true. Otherwise it is true when the
    /// physical connections are the same or their URLs are equal, so two thin connections to the
    /// same URL share descriptors.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual bool isDescriptorSharable(oracle.jdbc.@internal.OracleConnection other) {
        oracle.jdbc.driver.OracleConnection thisPhysical = !this.logicalHandle ? this : m_opc_oc;
        oracle.jdbc.driver.OracleConnection otherPhysical = !((oracle.jdbc.driver.OracleConnection)other)
          .logicalHandle ? (oracle.jdbc.driver.OracleConnection)other : ((oracle.jdbc.driver.
          OracleConnection)other).m_opc_oc;
        if (thisPhysical.protocol != null && com.ms.vjsharp.lang.StringImpl.equals(thisPhysical.protocol, (object)"oci8")) {
            return thisPhysical == otherPhysical ? true : false;
        }
        if (thisPhysical.protocol != null && com.ms.vjsharp.lang.StringImpl.equals(thisPhysical.protocol, (object)"kprb") || otherPhysical.
          protocol != null && com.ms.vjsharp.lang.StringImpl.equals(otherPhysical.protocol, (object)"kprb")) {
            return true;
        }
        bool sharable = thisPhysical != otherPhysical && !com.ms.vjsharp.lang.StringImpl.equals(thisPhysical.url, (object)otherPhysical.url) ? false : true;
        return sharable;
    }
    /// <summary>
    /// Hands the pooled connection a table with the Java object map under "obj_type_map" and a
    /// Properties object under "connection_properties". That object holds the logon details,
    /// auto-commit, isolation level and session defaults, each turned into a string, so trans_level
    /// 8 becomes "8".
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
    public virtual void getPropertyForPooledConnection(oracle.jdbc.pool.OraclePooledConnection
       pooledConnection) {
        java.util.Hashtable properties = new java.util.Hashtable();
        java.util.Properties connectionInfo = new java.util.Properties();
        properties.put((object)"obj_type_map", (object)m_javaObjectMap);
        ((java.util.Hashtable)connectionInfo).put((object)"user", (object)user);
        ((java.util.Hashtable)connectionInfo).put((object)"password", (object)password);
        ((java.util.Hashtable)connectionInfo).put((object)"connection_url", (object)url);
        ((java.util.Hashtable)connectionInfo).put((object)"connect_auto_commit", (object)com.ms.vjsharp.lang.StringImpl.valueOf(
          this.auto_commit));
        ((java.util.Hashtable)connectionInfo).put((object)"trans_isolation", (object)com.ms.vjsharp.lang.StringImpl.valueOf(this.
          trans_level));
        // Cache entries are added only when a cache exists; for a logical handle this is judged by
        // the pool's cache.
        if (this.getStatementCacheSize() != -1) {
            ((java.util.Hashtable)connectionInfo).put((object)"stmt_cache_size", (object)com.ms.vjsharp.lang.StringImpl.valueOf(
              (int)this.getStatementCacheSize()));
            ((java.util.Hashtable)connectionInfo).put((object)"implicit_cache_enabled", (object)com.ms.vjsharp.lang.StringImpl.
              valueOf((bool)this.getImplicitCachingEnabled()));
            ((java.util.Hashtable)connectionInfo).put((object)"explict_cache_enabled", (object)com.ms.vjsharp.lang.StringImpl.valueOf
              ((bool)this.getExplicitCachingEnabled()));
        }
        ((java.util.Hashtable)connectionInfo).put((object)"defaultExecuteBatch", (object)com.ms.vjsharp.lang.StringImpl.valueOf(
          default_batch));
        ((java.util.Hashtable)connectionInfo).put((object)"prefetch", (object)com.ms.vjsharp.lang.StringImpl.valueOf(
          default_row_prefetch));
        ((java.util.Hashtable)connectionInfo).put((object)"remarks", (object)com.ms.vjsharp.lang.StringImpl.valueOf(this.
          report_remarks));
        ((java.util.Hashtable)connectionInfo).put((object)"AccumulateBatchResult", (object)com.ms.vjsharp.lang.StringImpl.valueOf(
          this.m_accumulateBatchResult));
        ((java.util.Hashtable)connectionInfo).put((object)"processEscapes", (object)com.ms.vjsharp.lang.StringImpl.valueOf(this.
          m_process_escapes));
        ((java.util.Hashtable)connectionInfo).put((object)"restrictGetTables", (object)com.ms.vjsharp.lang.StringImpl.valueOf(this.
          restrict_getTables));
        ((java.util.Hashtable)connectionInfo).put((object)"synonyms", (object)com.ms.vjsharp.lang.StringImpl.valueOf(this.
          include_synonyms));
        ((java.util.Hashtable)connectionInfo).put((object)"fixedString", (object)com.ms.vjsharp.lang.StringImpl.valueOf(this.
          defaultFixedString));
        properties.put((object)"connection_properties", (object)connectionInfo);
        pooledConnection.setProperties(properties);
    }
    /// <summary>
    /// Static initialization sets DEFAULT_ROW_PREFETCH to 10, the value initialize copies into each
    /// connection.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(8)]
    static OracleConnection() {
        svptPrefix = "ORACLE_SVPT_";
        dll_string = "dll";
        DEFAULT_ROW_PREFETCH = 10;
    }
    /// <summary>
    /// Uses the runtime's default object string form.
    /// </summary>
    [com.ms.vjsharp.cor.JavaFlags(4227072)]
    public override string ToString() {
        return com.ms.vjsharp.lang.ObjectImpl.jloToString((object)this);
    }
    /// <summary>
    /// Returns base.MemberwiseClone, a shallow copy that shares db_access, statement_table, caches
    /// and maps with this connection.
    /// </summary>
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    public virtual object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone((object)this);
        return base.MemberwiseClone();
    }
}
}
