/*
 * Declares an abstract result-set base whose column-index operations (getters, updaters, cursor
 * movement, fetch settings, row changes) are left for subclasses to implement, and supplies
 * matching column-name overloads on top of them. Each name-based overload first calls findColumn
 * to turn the name into an index and then calls the index overload of the same kind, passing any
 * extra arguments through, so all real work and all column validation happen in subclass code. A
 * few typed getters (TIMESTAMP, TIMESTAMPTZ, TIMESTAMPLTZ, INTERVALYM, URL) have default bodies
 * that raise an error through DBError instead of returning data. Subclasses that support those
 * types override the index versions, and the name versions then reach the overrides with no
 * further change.
 */
using System;

namespace oracle.jdbc.driver
{
    /// <summary>
    /// Implementations must supply every abstract index-based member. Overriding only the index
    /// form of a virtual getter, such as getTIMESTAMP(int), is enough for its name form to pick up
    /// the new behaviour, because the name form dispatches virtually.
    /// </summary>
    public abstract class OracleResultSet 
        : oracle.jdbc.@internal.OracleResultSet
    {
        /// <summary>
        /// Fetch-direction codes, using the same numeric values as the standard JDBC ResultSet
        /// constants, so callers written against either set compare equal.
        /// </summary>
        public const int FETCH_FORWARD = 1000;
        public const int FETCH_REVERSE = 1001;
        public const int FETCH_UNKNOWN = 1002;
        /// <summary>
        /// Scrollability codes in the JDBC numbering; forward-only, scroll-insensitive and
        /// scroll-sensitive take consecutive values 1003 to 1005.
        /// </summary>
        public const int TYPE_FORWARD_ONLY = 1003;
        public const int TYPE_SCROLL_INSENSITIVE = 1004;
        public const int TYPE_SCROLL_SENSITIVE = 1005;
        /// <summary>
        /// Concurrency codes in the JDBC numbering: 1007 for a read-only result set, 1008 for an
        /// updatable one.
        /// </summary>
        public const int CONCUR_READ_ONLY = 1007;
        public const int CONCUR_UPDATABLE = 1008;
        internal const bool DEBUG = false;

        public abstract void closeStatementOnClose();
        /// <summary>
        /// In every abstract getter below, p0 is the column index. It is the value the name-based
        /// overloads in this class pass on after looking the name up with findColumn, so whatever
        /// indexing base findColumn returns is the base these methods must accept.
        /// </summary>
        public abstract java.sql.ResultSet getCursor(int p0);
        public abstract oracle.sql.Datum getOracleObject(int p0);
        public abstract oracle.sql.ROWID getROWID(int p0);
        public abstract oracle.sql.NUMBER getNUMBER(int p0);
        public abstract oracle.sql.DATE getDATE(int p0);
        public abstract oracle.sql.ARRAY getARRAY(int p0);
        public abstract oracle.sql.STRUCT getSTRUCT(int p0);
        public abstract oracle.sql.OPAQUE getOPAQUE(int p0);
        public abstract oracle.sql.REF getREF(int p0);
        public abstract oracle.sql.CHAR getCHAR(int p0);
        public abstract oracle.sql.RAW getRAW(int p0);
        public abstract oracle.sql.BLOB getBLOB(int p0);
        public abstract oracle.sql.CLOB getCLOB(int p0);
        public abstract oracle.sql.BFILE getBFILE(int p0);
        /// <summary>
        /// getBFILE and getBfile are separate abstract members. Their name-based overloads each
        /// call their own index form, so an implementation must provide both even if one simply
        /// forwards to the other.
        /// </summary>
        public abstract oracle.sql.BFILE getBfile(int p0);

        /// <summary>
        /// Kept for older callers. Its name-based overload is also marked obsolete and forwards the
        /// factory argument unchanged.
        /// </summary>
        [Obsolete]
        public abstract oracle.sql.CustomDatum getCustomDatum(int p0, oracle.sql.CustomDatumFactory p1);

        /// <summary>
        /// The factory p1 decides how the column value is turned into the returned ORAData. The
        /// name-based overload passes the caller's factory through untouched.
        /// </summary>
        public abstract oracle.sql.ORAData getORAData(int p0, oracle.sql.ORADataFactory p1);
        /// <summary>
        /// Index-based updaters. Here p0 is the column index and p1 is the new value; as with the
        /// getters, the name-based overloads resolve p0 via findColumn before calling these.
        /// </summary>
        public abstract void updateOracleObject(int p0, oracle.sql.Datum p1);
        public abstract void updateROWID(int p0, oracle.sql.ROWID p1);
        public abstract void updateNUMBER(int p0, oracle.sql.NUMBER p1);
        public abstract void updateDATE(int p0, oracle.sql.DATE p1);
        public abstract void updateINTERVALYM(int p0, oracle.sql.INTERVALYM p1);
        public abstract void updateTIMESTAMP(int p0, oracle.sql.TIMESTAMP p1);
        public abstract void updateTIMESTAMPTZ(int p0, oracle.sql.TIMESTAMPTZ p1);
        public abstract void updateTIMESTAMPLTZ(int p0, oracle.sql.TIMESTAMPLTZ p1);
        public abstract void updateARRAY(int p0, oracle.sql.ARRAY p1);
        public abstract void updateSTRUCT(int p0, oracle.sql.STRUCT p1);
        public abstract void updateOPAQUE(int p0, oracle.sql.OPAQUE p1);
        public abstract void updateREF(int p0, oracle.sql.REF p1);
        public abstract void updateCHAR(int p0, oracle.sql.CHAR p1);
        public abstract void updateRAW(int p0, oracle.sql.RAW p1);
        public abstract void updateBLOB(int p0, oracle.sql.BLOB p1);
        public abstract void updateCLOB(int p0, oracle.sql.CLOB p1);
        public abstract void updateBFILE(int p0, oracle.sql.BFILE p1);
        public abstract void updateBfile(int p0, oracle.sql.BFILE p1);

        [Obsolete]
        public abstract void updateCustomDatum(int p0, oracle.sql.CustomDatum p1);

        public abstract void updateORAData(int p0, oracle.sql.ORAData p1);
        /// <summary>
        /// These updaters take the oracle.jdbc2 interface types, while updateREF, updateBLOB,
        /// updateCLOB and updateARRAY above take the concrete oracle.sql classes. Each pair keeps
        /// its own name-based overload, so the two families never cross-call.
        /// </summary>
        public abstract void updateRef(int p0, oracle.jdbc2.Ref p1);
        public abstract void updateBlob(int p0, oracle.jdbc2.Blob p1);
        public abstract void updateClob(int p0, oracle.jdbc2.Clob p1);
        public abstract void updateArray(int p0, oracle.jdbc2.Array p1);
        public abstract void setAutoRefetch(bool p0);
        public abstract bool getAutoRefetch();
        public abstract java.sql.SQLWarning getWarnings();
        public abstract void clearWarnings();
        public abstract string getCursorName();
        public abstract java.sql.ResultSetMetaData getMetaData();
        /// <summary>
        /// Every name-based overload in this class calls this first and uses its result as the
        /// column index. Its handling of unknown, duplicate or differently cased names therefore
        /// governs all of them, and an exception thrown here stops the typed call from running at
        /// all.
        /// </summary>
        public abstract int findColumn(string p0);
        public abstract bool next();
        public abstract void close();
        public abstract bool wasNull();
        public abstract object getObject(int p0);
        public abstract string getString(int p0);
        public abstract bool getBoolean(int p0);
        public abstract sbyte getByte(int p0);
        public abstract short getShort(int p0);
        public abstract int getInt(int p0);
        public abstract long getLong(int p0);
        public abstract float getFloat(int p0);
        public abstract double getDouble(int p0);
        public abstract java.math.BigDecimal getBigDecimal(int p0, int p1);
        public abstract sbyte[] getBytes(int p0);
        public abstract java.sql.Date getDate(int p0);
        public abstract java.sql.Time getTime(int p0);
        public abstract java.sql.Timestamp getTimestamp(int p0);
        public abstract java.io.InputStream getAsciiStream(int p0);
        public abstract java.io.InputStream getUnicodeStream(int p0);
        public abstract java.io.InputStream getBinaryStream(int p0);
        /// <summary>
        /// The dictionary p1 travels with the column index to the implementation; the name-based
        /// form forwards the same dictionary object.
        /// </summary>
        public abstract object getObject(int p0, java.util.Dictionary p1);
        public abstract oracle.jdbc2.Ref getRef(int p0);
        public abstract oracle.jdbc2.Blob getBlob(int p0);
        public abstract oracle.jdbc2.Clob getClob(int p0);
        public abstract oracle.jdbc2.Array getArray(int p0);
        public abstract java.io.Reader getCharacterStream(int p0);
        public abstract java.math.BigDecimal getBigDecimal(int p0);
        public abstract java.sql.Date getDate(int p0, java.util.Calendar p1);
        public abstract java.sql.Time getTime(int p0, java.util.Calendar p1);
        public abstract java.sql.Timestamp getTimestamp(int p0, java.util.Calendar p1);
        public abstract bool isBeforeFirst();
        public abstract bool isAfterLast();
        public abstract bool isFirst();
        public abstract bool isLast();
        public abstract void beforeFirst();
        public abstract void afterLast();
        public abstract bool first();
        public abstract bool last();
        public abstract int getRow();
        public abstract bool absolute(int p0);
        public abstract bool relative(int p0);
        public abstract bool previous();
        /// <summary>
        /// Takes one of the FETCH_* codes declared above; the values allowed are decided by the
        /// implementation.
        /// </summary>
        public abstract void setFetchDirection(int p0);
        public abstract int getFetchDirection();
        public abstract void setFetchSize(int p0);
        public abstract int getFetchSize();
        public abstract int getType();
        public abstract int getConcurrency();
        public abstract void insertRow();
        public abstract void updateRow();
        public abstract void deleteRow();
        public abstract void refreshRow();
        public abstract void moveToInsertRow();
        public abstract void cancelRowUpdates();
        public abstract void moveToCurrentRow();
        public abstract java.sql.Statement getStatement();
        public abstract bool rowUpdated();
        public abstract bool rowInserted();
        public abstract bool rowDeleted();
        public abstract void updateNull(int p0);
        public abstract void updateBoolean(int p0, bool p1);
        public abstract void updateByte(int p0, sbyte p1);
        public abstract void updateShort(int p0, short p1);
        public abstract void updateInt(int p0, int p1);
        public abstract void updateLong(int p0, long p1);
        public abstract void updateFloat(int p0, float p1);
        public abstract void updateDouble(int p0, double p1);
        public abstract void updateBigDecimal(int p0, java.math.BigDecimal p1);
        public abstract void updateString(int p0, string p1);
        public abstract void updateBytes(int p0, sbyte[] p1);
        public abstract void updateDate(int p0, java.sql.Date p1);
        public abstract void updateTime(int p0, java.sql.Time p1);
        public abstract void updateTimestamp(int p0, java.sql.Timestamp p1);
        /// <summary>
        /// In the stream updaters, p2 is a length argument; the name-based forms pass it through
        /// without checking it.
        /// </summary>
        public abstract void updateAsciiStream(int p0, java.io.InputStream p1, int p2);
        public abstract void updateBinaryStream(int p0, java.io.InputStream p1, int p2);
        public abstract void updateCharacterStream(int p0, java.io.Reader p1, int p2);
        /// <summary>
        /// Here p2 is an extra integer argument to updateObject; the name-based form forwards it as
        /// is, and the two-argument form below has its own separate name overload.
        /// </summary>
        public abstract void updateObject(int p0, object p1, int p2);
        public abstract void updateObject(int p0, object p1);

        /// <summary>
        /// Returns 0 unless overridden. None of the name-based overloads here read it, so changing
        /// it does not shift the indices that findColumn produces for them.
        /// </summary>
        public virtual int getFirstUserColumnIndex()
        {
            return 0;
        }

        /// <summary>
        /// Shows the pattern every name overload follows: for a name that findColumn maps to 3,
        /// this returns getCursor(3), so the result and any errors are exactly those of the index
        /// version.
        /// </summary>
        public virtual java.sql.ResultSet getCursor(string a)
        {
            return getCursor(findColumn(a));
        }

        public virtual oracle.sql.ROWID getROWID(string a)
        {
            return getROWID(findColumn(a));
        }

        public virtual oracle.sql.NUMBER getNUMBER(string a)
        {
            return getNUMBER(findColumn(a));
        }

        public virtual oracle.sql.DATE getDATE(string a)
        {
            return getDATE(findColumn(a));
        }

        /// <summary>
        /// Same lookup-then-delegate step. A subclass that overrides getOracleObject(int) changes
        /// this method's result too, because the call dispatches virtually.
        /// </summary>
        public virtual oracle.sql.Datum getOracleObject(string a)
        {
            return getOracleObject(findColumn(a));
        }

        public virtual oracle.sql.ARRAY getARRAY(string a)
        {
            return getARRAY(findColumn(a));
        }

        public virtual oracle.sql.STRUCT getSTRUCT(string a)
        {
            return getSTRUCT(findColumn(a));
        }

        public virtual oracle.sql.OPAQUE getOPAQUE(string a)
        {
            return getOPAQUE(findColumn(a));
        }

        public virtual oracle.sql.REF getREF(string a)
        {
            return getREF(findColumn(a));
        }

        public virtual oracle.sql.CHAR getCHAR(string a)
        {
            return getCHAR(findColumn(a));
        }

        public virtual oracle.sql.RAW getRAW(string a)
        {
            return getRAW(findColumn(a));
        }

        public virtual oracle.sql.BLOB getBLOB(string a)
        {
            return getBLOB(findColumn(a));
        }

        public virtual oracle.sql.CLOB getCLOB(string a)
        {
            return getCLOB(findColumn(a));
        }

        public virtual oracle.sql.BFILE getBFILE(string a)
        {
            return getBFILE(findColumn(a));
        }

        /// <summary>
        /// Delegates to getBfile(int), not getBFILE(int), which keeps this spelling tied to its own
        /// index implementation.
        /// </summary>
        public virtual oracle.sql.BFILE getBfile(string a)
        {
            return getBfile(findColumn(a));
        }


        /// <summary>
        /// Forwards the factory b unchanged after the name lookup; marked obsolete to match the
        /// index form it calls.
        /// </summary>
        [Obsolete]
        public virtual oracle.sql.CustomDatum getCustomDatum(string a, oracle.sql.CustomDatumFactory b)
        {
            return getCustomDatum(findColumn(a), b);
        }

        /// <summary>
        /// The factory b is handed on as given; only the column name is translated.
        /// </summary>
        public virtual oracle.sql.ORAData getORAData(string a, oracle.sql.ORADataFactory b)
        {
            return getORAData(findColumn(a), b);
        }


        /// <summary>
        /// Updaters follow the same scheme: the name becomes an index through findColumn, and the
        /// value b is passed on without being copied or checked here.
        /// </summary>
        public virtual void updateROWID(string a, oracle.sql.ROWID b)
        {
            updateROWID(findColumn(a), b);
        }

        public virtual void updateNUMBER(string a, oracle.sql.NUMBER b)
        {
            updateNUMBER(findColumn(a), b);
        }

        public virtual void updateDATE(string a, oracle.sql.DATE b)
        {
            updateDATE(findColumn(a), b);
        }

        /// <summary>
        /// Since findColumn runs before the update, an unknown name fails before
        /// updateOracleObject(int) sees the value.
        /// </summary>
        public virtual void updateOracleObject(string a, oracle.sql.Datum b)
        {
            updateOracleObject(findColumn(a), b);
        }

        public virtual void updateARRAY(string a, oracle.sql.ARRAY b)
        {
            updateARRAY(findColumn(a), b);
        }

        public virtual void updateSTRUCT(string a, oracle.sql.STRUCT b)
        {
            updateSTRUCT(findColumn(a), b);
        }

        public virtual void updateOPAQUE(string a, oracle.sql.OPAQUE b)
        {
            updateOPAQUE(findColumn(a), b);
        }

        public virtual void updateREF(string a, oracle.sql.REF b)
        {
            updateREF(findColumn(a), b);
        }

        public virtual void updateCHAR(string a, oracle.sql.CHAR b)
        {
            updateCHAR(findColumn(a), b);
        }

        public virtual void updateRAW(string a, oracle.sql.RAW b)
        {
            updateRAW(findColumn(a), b);
        }

        public virtual void updateBLOB(string a, oracle.sql.BLOB b)
        {
            updateBLOB(findColumn(a), b);
        }

        public virtual void updateCLOB(string a, oracle.sql.CLOB b)
        {
            updateCLOB(findColumn(a), b);
        }

        public virtual void updateBFILE(string a, oracle.sql.BFILE b)
        {
            updateBFILE(findColumn(a), b);
        }

        public virtual void updateBfile(string a, oracle.sql.BFILE b)
        {
            updateBfile(findColumn(a), b);
        }

        [Obsolete]
        public virtual void updateCustomDatum(string a, oracle.sql.CustomDatum b)
        {
            updateCustomDatum(findColumn(a), b);
        }

        public virtual void updateORAData(string a, oracle.sql.ORAData b)
        {
            updateORAData(findColumn(a), b);
        }

        /// <summary>
        /// Calls the oracle.jdbc2.Ref updater, not updateREF, because overload resolution picks by
        /// the declared type of b.
        /// </summary>
        public virtual void updateRef(string a, oracle.jdbc2.Ref b)
        {
            updateRef(findColumn(a), b);
        }

        public virtual void updateBlob(string a, oracle.jdbc2.Blob b)
        {
            updateBlob(findColumn(a), b);
        }

        public virtual void updateClob(string a, oracle.jdbc2.Clob b)
        {
            updateClob(findColumn(a), b);
        }

        public virtual void updateArray(string a, oracle.jdbc2.Array b)
        {
            updateArray(findColumn(a), b);
        }

        /// <summary>
        /// Resolves the name, then returns whatever the single-argument getObject(int) produces for
        /// that index.
        /// </summary>
        public virtual object getObject(string a)
        {
            return getObject(findColumn(a));
        }

        public virtual string getString(string a)
        {
            return getString(findColumn(a));
        }

        public virtual bool getBoolean(string a)
        {
            return getBoolean(findColumn(a));
        }

        public virtual sbyte getByte(string a)
        {
            return getByte(findColumn(a));
        }

        public virtual short getShort(string a)
        {
            return getShort(findColumn(a));
        }

        public virtual int getInt(string a)
        {
            return getInt(findColumn(a));
        }

        public virtual long getLong(string a)
        {
            return getLong(findColumn(a));
        }

        public virtual float getFloat(string a)
        {
            return getFloat(findColumn(a));
        }

        public virtual double getDouble(string a)
        {
            return getDouble(findColumn(a));
        }

        public virtual java.math.BigDecimal getBigDecimal(string a, int b)
        {
            return getBigDecimal(findColumn(a));
        }

        public virtual sbyte[] getBytes(string a)
        {
            return getBytes(findColumn(a));
        }

        public virtual java.sql.Date getDate(string a)
        {
            return getDate(findColumn(a));
        }

        public virtual java.sql.Time getTime(string a)
        {
            return getTime(findColumn(a));
        }

        public virtual java.sql.Timestamp getTimestamp(string a)
        {
            return getTimestamp(findColumn(a));
        }

        /// <summary>
        /// Stream getters resolve the column once and return the stream created by the index form;
        /// this layer holds no stream state.
        /// </summary>
        public virtual java.io.InputStream getAsciiStream(string a)
        {
            return getAsciiStream(findColumn(a));
        }

        public virtual java.io.InputStream getUnicodeStream(string a)
        {
            return getUnicodeStream(findColumn(a));
        }

        public virtual java.io.InputStream getBinaryStream(string a)
        {
            return getBinaryStream(findColumn(a));
        }

        /// <summary>
        /// Default for result sets that do not handle this type: DBError.throwSqlException is
        /// called with code 23. The return statement only satisfies the compiler, which cannot tell
        /// that the call never returns normally.
        /// </summary>
        public virtual oracle.sql.TIMESTAMP getTIMESTAMP(int a)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23);
            return null;
        }

        /// <summary>
        /// findColumn runs before the default index version, so an unknown name fails in the lookup
        /// rather than with the error raised by getTIMESTAMP(int).
        /// </summary>
        public virtual oracle.sql.TIMESTAMP getTIMESTAMP(string a)
        {
            return getTIMESTAMP(findColumn(a));
        }

        /// <summary>
        /// Same default as getTIMESTAMP(int): raises through DBError with code 23 until a subclass
        /// overrides it.
        /// </summary>
        public virtual oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(int a)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23);
            return null;
        }

        /// <summary>
        /// Reaches any subclass override of getTIMESTAMPTZ(int) through virtual dispatch, so only
        /// the index form needs overriding.
        /// </summary>
        public virtual oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(string a)
        {
            return getTIMESTAMPTZ(findColumn(a));
        }

        /// <summary>
        /// Default raise for TIMESTAMPLTZ columns; the trailing null return exists only to satisfy
        /// the compiler.
        /// </summary>
        public virtual oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(int a)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23);
            return null;
        }

        public virtual oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(string a)
        {
            return getTIMESTAMPLTZ(findColumn(a));
        }

        /// <summary>
        /// Default raise for INTERVALYM columns, using the same error code as the timestamp getters
        /// above.
        /// </summary>
        public virtual oracle.sql.INTERVALYM getINTERVALYM(int a)
        {
            oracle.jdbc.dbaccess.DBError.throwSqlException(23);
            return null;
        }

        /// <summary>
        /// Resolves the name and calls the virtual index form, whether that is the default raise or
        /// an override.
        /// </summary>
        public virtual oracle.sql.INTERVALYM getINTERVALYM(string a)
        {
            return getINTERVALYM(findColumn(a));
        }

        /// <summary>
        /// The dictionary b is passed on unchanged together with the resolved index.
        /// </summary>
        public virtual object getObject(string a, java.util.Dictionary b)
        {
            return getObject(findColumn(a), b);
        }

        public virtual oracle.jdbc2.Ref getRef(string a)
        {
            return getRef(findColumn(a));
        }

        public virtual oracle.jdbc2.Blob getBlob(string a)
        {
            return getBlob(findColumn(a));
        }

        public virtual oracle.jdbc2.Clob getClob(string a)
        {
            return getClob(findColumn(a));
        }

        public virtual java.io.Reader getCharacterStream(string a)
        {
            return getCharacterStream(findColumn(a));
        }

        public virtual oracle.jdbc2.Array getArray(string a)
        {
            return getARRAY(findColumn(a));
        }

        /// <summary>
        /// Resolves the name and returns the single-argument getBigDecimal(int) result for that
        /// column.
        /// </summary>
        public virtual java.math.BigDecimal getBigDecimal(string a)
        {
            return getBigDecimal(findColumn(a));
        }

        /// <summary>
        /// The Calendar b is forwarded as is; how it affects the result is up to the index
        /// implementation.
        /// </summary>
        public virtual java.sql.Date getDate(string a, java.util.Calendar b)
        {
            return getDate(findColumn(a), b);
        }

        public virtual java.sql.Time getTime(string a, java.util.Calendar b)
        {
            return getTime(findColumn(a), b);
        }

        public virtual java.sql.Timestamp getTimestamp(string a, java.util.Calendar b)
        {
            return getTimestamp(findColumn(a), b);
        }

        /// <summary>
        /// Resolves the name and marks that column as null through updateNull(int).
        /// </summary>
        public virtual void updateNull(string a)
        {
            updateNull(findColumn(a));
        }

        public virtual void updateBoolean(string a, bool b)
        {
            updateBoolean(findColumn(a), b);
        }

        public virtual void updateByte(string a, sbyte b)
        {
            updateByte(findColumn(a), b);
        }

        public virtual void updateShort(string a, short b)
        {
            updateShort(findColumn(a), b);
        }

        public virtual void updateInt(string a, int b)
        {
            updateInt(findColumn(a), b);
        }

        public virtual void updateLong(string a, long b)
        {
            updateLong(findColumn(a), b);
        }

        public virtual void updateFloat(string a, float b)
        {
            updateFloat(findColumn(a), b);
        }

        public virtual void updateDouble(string a, double b)
        {
            updateDouble(findColumn(a), b);
        }

        public virtual void updateBigDecimal(string a, java.math.BigDecimal b)
        {
            updateBigDecimal(findColumn(a), b);
        }

        public virtual void updateString(string a, string b)
        {
            updateString(findColumn(a), b);
        }

        public virtual void updateBytes(string a, sbyte[] b)
        {
            updateBytes(findColumn(a), b);
        }

        public virtual void updateDate(string a, java.sql.Date b)
        {
            updateDate(findColumn(a), b);
        }

        public virtual void updateTime(string a, java.sql.Time b)
        {
            updateTime(findColumn(a), b);
        }

        public virtual void updateTimestamp(string a, java.sql.Timestamp b)
        {
            updateTimestamp(findColumn(a), b);
        }

        /// <summary>
        /// The length c goes through unchanged along with the stream b; this layer reads nothing
        /// from the stream.
        /// </summary>
        public virtual void updateAsciiStream(string a, java.io.InputStream b, int c)
        {
            updateAsciiStream(findColumn(a), b, c);
        }

        public virtual void updateBinaryStream(string a, java.io.InputStream b, int c)
        {
            updateBinaryStream(findColumn(a), b, c);
        }

        public virtual void updateCharacterStream(string a, java.io.Reader b, int c)
        {
            updateCharacterStream(findColumn(a), b, c);
        }

        /// <summary>
        /// Keeps the three-argument form separate from the two-argument one below, so c reaches
        /// updateObject(int, object, int) and no other overload.
        /// </summary>
        public virtual void updateObject(string a, object b, int c)
        {
            updateObject(findColumn(a), b, c);
        }

        public virtual void updateObject(string a, object b)
        {
            updateObject(findColumn(a), b);
        }

        /// <summary>
        /// Always raises the driver's unsupported-feature error through DBError. The null return is
        /// only there for the compiler.
        /// </summary>
        public virtual java.net.URL getURL(int a)
        {
            oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
            return null;
        }

        /// <summary>
        /// Unlike the other name overloads, this never calls findColumn, so every name, including
        /// one that is not in the result set, gets the same unsupported-feature error.
        /// </summary>
        public virtual java.net.URL getURL(string a)
        {
            oracle.jdbc.dbaccess.DBError.throwUnsupportedFeatureSqlException();
            return null;
        }

    }

}
