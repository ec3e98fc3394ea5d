/*
 * Declares the Oracle-specific connection contract as a J# interface that extends
 * java.sql.Connection, adding status codes, statement caching, savepoints, type-descriptor
 * registration and a failover callback hook. The attributes carry Java metadata that C# cannot
 * express: JavaInterfaces names the Java superinterface, and JavaThrownExceptions records that a
 * member may throw java.sql.SQLException, which Java treats as a checked exception. Members marked
 * Obsolete(null, false) still compile but raise a warning at each call site. Some members take or
 * return other types from this namespace: registerTAFCallback takes an OracleOCIFailover, and the
 * savepoint methods trade in OracleSavepoint values.
 */
using System;
using System.Collections.Generic;
using com.ms.vjsharp.cor;
using java.lang;
using java.sql;

namespace oracle.jdbc
{
    /// <summary>
    /// The leading 1 in the attribute string is the count of Java interface names that follow. Here
    /// there is one name, matching the single C# base Connection, so both lists must change
    /// together.
    /// </summary>
    [JavaInterfaces("1;java/sql/Connection;")]
    [JavaInterface()]
    public interface OracleConnection : Connection
    {
        /// <summary>
        /// In these status codes, zero is the only non-negative value and the three failures are
        /// distinct negatives. A caller can test for a result below zero to catch any failure, and
        /// compare exactly to tell the failures apart.
        /// </summary>
        public const int DATABASE_OK = 0;
        public const int DATABASE_CLOSED = -1;
        public const int DATABASE_NOTOK = -2;
        public const int DATABASE_TIMEOUT = -3;
        /// <summary>
        /// This property name is static readonly rather than const, so it is read at run time.
        /// Callers compiled against it therefore see a changed value without being recompiled.
        /// </summary>
        public static readonly string dataSizeUnitsPropertyName = "dataSizeUnits";
        public static readonly string dataSizeBytes = "ClientBytes";
        public static readonly string dataSizeChars = "ServerBytes";
        /// <summary>
        /// The value is negative, so it cannot collide with a cache size of zero or more.
        /// </summary>
        public const int CACHE_SIZE_NOT_SET = -1;
        /// <summary>
        /// Obsolete with its error flag false: calls still compile, with a warning instead of an
        /// error.
        /// </summary>
        [Obsolete(null, false)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void archive(int mode, int aseq, string acstext);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        bool getAutoClose();
        int getDefaultExecuteBatch();
        int getDefaultRowPrefetch();
        /// <summary>
        /// Descriptors go in and out as object, so a caller of getDescriptor must cast the result
        /// to the descriptor type it expects.
        /// </summary>
        object getDescriptor(string sqlName);
        bool getIncludeSynonyms();
        bool getRestrictGetTables();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [Obsolete(null, false)]
        object getJavaObject(string sqlName);
        bool getRemarksReporting();
        [Obsolete(null, false)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        string getSQLType(object obj);
        [Obsolete(null, false)]
        int getStmtCacheSize();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        short getStructAttrCsId();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        string getUserName();
        [Obsolete(null, false)]
        bool getUsingXAFlag();
        [Obsolete(null, false)]
        bool getXAErrorFlag();
        /// <summary>
        /// The result is an int, the same type as the DATABASE_ status constants above, so it can
        /// be compared against those names.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int pingDatabase(int timeOut);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void putDescriptor(string sqlName, object descriptor);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [Obsolete(null, false)]
        void registerSQLType(string sqlName, Class javaClass);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [Obsolete(null, false)]
        void registerSQLType(string sqlName, string className);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setAutoClose(bool autoClose);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setDefaultExecuteBatch(int batch);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setDefaultRowPrefetch(int rows);
        void setIncludeSynonyms(bool synonyms);
        void setRemarksReporting(bool reportRemarks);
        void setRestrictGetTables(bool restrict);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [Obsolete(null, false)]
        void setStmtCacheSize(int size);
        [Obsolete(null, false)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setStmtCacheSize(int size, bool clearMetaData);
        /// <summary>
        /// These are the non-obsolete statement-cache members: a size setter and getter, separate
        /// switches and purges for implicit and explicit caching, and key-based lookups that return
        /// a PreparedStatement or a CallableStatement.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setStatementCacheSize(int size);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int getStatementCacheSize();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setImplicitCachingEnabled(bool cache);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        bool getImplicitCachingEnabled();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setExplicitCachingEnabled(bool cache);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        bool getExplicitCachingEnabled();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void purgeImplicitCache();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void purgeExplicitCache();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        PreparedStatement getStatementWithKey(string key);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        CallableStatement getCallWithKey(string key);
        [Obsolete(null, false)]
        void setUsingXAFlag(bool value);
        [Obsolete(null, false)]
        void setXAErrorFlag(bool value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [Obsolete(null, false)]
        void shutdown(int mode);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [Obsolete(null, false)]
        void startup(string startupString, int mode);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [Obsolete(null, false)]
        PreparedStatement prepareStatementWithKey(string key);
        [Obsolete(null, false)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        CallableStatement prepareCallWithKey(string key);
        void setCreateStatementAsRefCursor(bool value);
        bool getCreateStatementAsRefCursor();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setSessionTimeZone(string regionName);
        string getSessionTimeZone();
        global::java.util.Properties getProperties();
        [Obsolete(null, false)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void assertComplete();
        [Obsolete(null, false)]
        bool getSynchronousMode();
        [Obsolete(null, false)]
        void setSynchronousMode(bool isSynchronous);
        [Obsolete(null, false)]
        void registerApiDescription(string url, short majorVersion, short minorVersion, string className);
        [Obsolete(null, false)]
        object openJoltConnection(string apiName, short majorVersion, short minorVersion);
        Connection _getPC();
        bool isLogicalConnection();
        /// <summary>
        /// The callback is an OracleOCIFailover, whose callbackFn and FO_ constants are declared in
        /// that interface, and it comes with an untyped context object.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void registerTAFCallback(OracleOCIFailover callback, object context);
        OracleConnection unwrap();
        void setWrapper(OracleConnection wrapper);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        Statement createStatement(int resultSetType, int resultSetConcurrency);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        PreparedStatement prepareStatement(string sql, int resultSetType, int resultSetConcurrency);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        CallableStatement prepareCall(string sql, int resultSetType, int resultSetConcurrency);
        /// <summary>
        /// The type map is the J# java.util.Dictionary, not a .NET IDictionary, so it cannot be
        /// passed where a System.Collections type is required.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        global::java.util.Dictionary getTypeMap();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setTypeMap(global::java.util.Dictionary map);
        /// <summary>
        /// Both overloads return an OracleSavepoint, which is the type that oracleRollback and
        /// oracleReleaseSavepoint take back.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        OracleSavepoint oracleSetSavepoint();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        OracleSavepoint oracleSetSavepoint(string name);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void oracleRollback(OracleSavepoint savepoint);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void oracleReleaseSavepoint(OracleSavepoint savepoint);
    }
}
