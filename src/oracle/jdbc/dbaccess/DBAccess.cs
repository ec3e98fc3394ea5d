/*
 * Defines the abstract base of a database access layer. Subclasses implement the core protocol:
 * logon and logoff, transactions, opening and describing statements, parse/execute/fetch, cancel,
 * ref cursor conversion, and creating DBType and DBItem objects. The virtual members give
 * defaults, which fall into a few groups. Some overloads forward to an abstract member. LOB and
 * BFILE operations hand their arguments to LobPlsqlUtil. Session setup sends SQL through an
 * OracleConnection (NLS settings, client identifier). Unsupported operations report an error code
 * through DBError, and simple getters return fixed values. The only per-instance state is the
 * warning slot read and written by getWarnings and setWarnings, and trace text is built only while
 * OracleLog.TRACE is set.
 */
using System;
using java.lang;
namespace oracle.jdbc.dbaccess
{
    using System.Runtime.CompilerServices;
    using com.ms.vjsharp.lang;
    using java.sql;
    using oracle.gss.util;
    using oracle.jdbc.driver;
    using oracle.jdbc.oracore;
    using oracle.sql;
    using Array = System.Array;
    using AppDomain = System.AppDomain;
    using Convert = System.Convert;
    /// <summary>
    /// A subclass must implement every abstract member and may override any virtual one. Each
    /// default below is usable as it stands, so a subclass overrides only the operations it handles
    /// differently.
    /// </summary>
    public abstract class DBAccess
    {
        /// <summary>
        /// Product version numbers kept as short constants. No member of this class compares
        /// anything against them.
        /// </summary>
        public const short ORACLE8_PROD_VERSION = (short)8030;
        public const short ORACLE81_PROD_VERSION = (short)8100;
        /// <summary>
        /// Statement-kind codes 0 to 3, typed sbyte like the type parameter of executeFetch and
        /// parseExecuteFetch.
        /// </summary>
        public const sbyte IS_SELECT = 0;
        public const sbyte IS_PLSQL_BLOCK = 1;
        public const sbyte IS_DML = 2;
        public const sbyte IS_OTHER = 3;
        /// <summary>
        /// Bind-direction values. 1 and 16 share no bit, so if they are ORed together into 17, a
        /// bitwise AND with either constant still gives a nonzero result.
        /// </summary>
        public const sbyte BIND_IN = 1;
        public const sbyte BIND_OUT = 16;
        /// <summary>
        /// Holds one warning object, null until setWarnings is called. getWarnings returns it as
        /// is, and setWarnings overwrites it instead of chaining onto it.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal java.sql.SQLWarning accessWarning = (java.sql.SQLWarning)null;
        /// <summary>
        /// logon returns the DBConversion used for the new session. Several defaults further down
        /// call abstract members from this block: executeFetch, read, RefCursorBytesToDBStatement
        /// and createDBType(int, bool). Their behaviour in a subclass therefore shapes those
        /// defaults too.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract DBConversion logon(string user, string password, string database, java.util.Properties info);
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract void logoff();
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract void commit();
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract void rollback();
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract void setAutoCommit(bool autoCommit);
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract DBStatement open();
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract void closeQuery(DBStatement statement);
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract void close(DBStatement statement);
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract DBColumn[] describe(DBStatement statement);
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract DBColumn[] parseExecuteDescribe(DBStatement statement, sbyte[]
         sql, DBDataSet dataSet);
        /// <summary>
        /// executeFetch and parseExecuteFetch return an int. executeFetchNeedDefines passes that
        /// value back to its caller without change.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract int executeFetch(DBStatement
         statement, sbyte type, DBDataSet inDataSet, int batch, DBDataSet outDataSet, int rows);
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract int parseExecuteFetch(DBStatement statement, sbyte type, sbyte[] sql, DBDataSet inDataSet, int batch, DBDataSet outDataSet
        , int rows);
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract int fetch(DBStatement statement, DBDataSet dataSet, int rows);
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract int read(DBStatement statement, sbyte[] buffer, int length);
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract sbyte[] getVersion();
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public abstract short getVersionNumber();
        public abstract int getDefaultPrefetch();
        public abstract int getDefaultStreamChunkSize();
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract void cancel();
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract DBStatement RefCursorBytesToDBStatement(sbyte[] refCursorBytes);
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract sbyte[] DBStatementToRefCursorBytes(DBStatement statement);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public abstract DBType createDBType(int type, bool isInBind);
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public abstract DBItem createDBItem(DBType type);
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public abstract int fetch(DBStatement statement, DBDataSet dataSet, int rows, int offset);
        /// <summary>
        /// The default does no define work of its own. It traces all six arguments and returns
        /// executeFetch's result for the same arguments, so callers of either method get the same
        /// row count unless a subclass overrides this one.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public virtual int executeFetchNeedDefines(DBStatement statement, sbyte type, DBDataSet
         inDataSet, int batch, DBDataSet outDataSet, int rows)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.executeFetchNeedDefines(dbstmt=").
                  append(statement).append(", type=").append((int)type).append(", in_dataset=").append(inDataSet).
                  append(", batch=").append(batch).append(", out_dataset=").append(outDataSet).append(", rows=").
                  append(rows).append(")").ToString());

            return executeFetch(statement, type, inDataSet, batch, outDataSet, rows);
        }

        /// <summary>
        /// The default passes statement, buffer and length to the abstract three-argument read and
        /// returns its result. The offset argument goes no further than this method.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public virtual int read(DBStatement statement, sbyte[] buffer, int length, int offset)
        {
            return read(statement, buffer, length);
        }

        /// <summary>
        /// The default builds the result from the cursor bytes alone, through the one-argument
        /// overload. The statement argument is not used, so the caller receives whatever
        /// DBStatement that overload creates.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public virtual DBStatement RefCursorBytesToDBStatement(DBStatement statement, sbyte[]
         refCursorBytes)
        {
            return RefCursorBytesToDBStatement(refCursorBytes);
        }

        /// <summary>
        /// After tracing, hands code 66 and the operation name to DBError.check_error. shutdown and
        /// archive below follow the same pattern with their own names and trace text, so in this
        /// class none of the three does anything beyond that call.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void startup(string startupString, int mode)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.startup(startup_str=").append(startupString).
                  append(", mode=").append(mode).append(")").ToString());

            DBError.check_error((int)66, (object)"startup");
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void shutdown(int mode)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.shutdown(").append(mode).append(")").
                  ToString());

            DBError.check_error((int)66, (object)"shutdown");
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void archive(int mode, int aseq, string acstext)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.archive(mode=").append(mode).
                  append(", aseq=").append(aseq).append(", acstext=").append(acstext).append(")").ToString());

            DBError.check_error((int)66, (object)"archive");
        }

        /// <summary>
        /// The default only traces the type. The OracleTypeADT passed in is left as it was.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void getOracleTypeADT(OracleTypeADT type)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.getOracleTypeADT(").append(type).
                  append(")").ToString());
        }

        /// <summary>
        /// Each call constructs a new DBDataSetImpl from the four arguments, in the same order.
        /// Nothing is cached or shared between calls.
        /// </summary>
        public virtual DBDataSet createDBDataSet(OracleConnection conn, OracleStatement
         stmt, int batchSize, int dataSetType)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.createDBDataSet(conn=").append(conn).
                  append(", stmt=").append(stmt).append(", batchSize=").append(batchSize).append(", dataSetType=").
                  append(dataSetType).append(")").ToString());

            DBDataSetImpl dBDataSetImpl = new DBDataSetImpl(conn, stmt, batchSize, dataSetType);
            return dBDataSetImpl;
        }

        /// <summary>
        /// This overload and the formOfUse overload below trace their extra argument and then
        /// return the abstract createDBType(int, bool). The extra argument, isPlsql here and
        /// formOfUse there, appears only in the trace text.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual DBType createDBType(int type, bool isInBind, bool isPlsql)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 1, new StringBuffer("DBAccess.createDBType(type=").append(type).append(
                  ", isInBind=").append(isInBind).append(", isPlsql=").append(isPlsql).append(")").ToString());
            }

            return createDBType(type, true);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual DBType createDBType(int type, bool isInBind, short formOfUse)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 1, new StringBuffer("DBAccess.createDBType(type=").append(type).append(
                  ", isInBind=").append(isInBind).append(", formOfUseField=").append((int)formOfUse).append(")").
                  ToString());
            }

            return createDBType(type, true);
        }

        /// <summary>
        /// Traces twice. The first line gives offset and length; the second, at another level,
        /// shows the buffer contents through bytesToPrintableForm. The method then returns the long
        /// that LobPlsqlUtil.plsql_write gives for the same blob, offset, buffer and length.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long lobWrite(BLOB blob, long offset, sbyte[] buffer, int length)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 16, 
                  new StringBuffer("DBAccess.lobWrite(oracle.sql.BLOB blob, ").
                  append(offset).append(", byte[] buffer, ").append(length).append(")").ToString());
                OracleLog.
                  print(this, 2, 32, new StringBuffer("DBAccess.lobWrite(blob=").append(blob).
                  append(", offset=").append(offset).append(", ").append(OracleLog.bytesToPrintableForm("buffer[]=", 
                                                                                                   buffer)).
                                       append(", length=").append(length).append(")").ToString());
            }

            return LobPlsqlUtil.plsql_write(blob, offset, buffer, length);
        }

        /// <summary>
        /// The CLOB overload turns the char buffer into UCS-2 bytes only so the trace can print it.
        /// plsql_write receives the original char array, not those bytes.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long lobWrite(CLOB clob, long offset, char[] buffer, int length)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.lobWrite(oracle.sql.CLOB clob, ").
                  append(offset).append(", char[] buffer, ").append(length).append(")").ToString());
                OracleLog.
                  print(this, 2, 64, 
                  new StringBuffer("DBAccess.lobWrite(clob=").append(clob).
                  append(", offset=").append(offset).append(", ").append(OracleLog.bytesToPrintableForm(
                                                                                                    "buffer[]=", 
                                                                                                    OracleLog.
                                                                                                      charsToUcs2Bytes(buffer))).
                  append(", length=").append(length).append(")").ToString());
            }

            return LobPlsqlUtil.plsql_write(clob, offset, buffer, length);
        }

        /// <summary>
        /// The BLOB, BFILE and CLOB lobRead overloads share one shape: trace, then return
        /// plsql_read's result for the same offset, amount and buffer. This class checks neither
        /// amount against the buffer length nor a negative offset.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long lobRead(BLOB blob, long offset, long amount, sbyte[] buffer)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 16, 
                  new StringBuffer("DBAccess.lobRead(oracle.sql.BLOB blob, offset=").
                  append(offset).append(", amount=").append(amount).append(", byte[] buffer)").ToString());
                OracleLog.
                  print(this, 2, 64, new StringBuffer("DBAccess.lobRead(blob=").append(blob).
                  append(", offset, amount, ").append(OracleLog.bytesToPrintableForm(
                                                                                     "byte[] buffer=", 
                                                                                     buffer)).append(")").
                  ToString());
            }

            return LobPlsqlUtil.plsql_read(blob, offset, amount, buffer);
        }

        /// <summary>
        /// A BFILE is read into a byte buffer, the same as the BLOB overload above. Only the static
        /// type of the first argument differs.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long lobRead(BFILE bfile, long offset, long amount, sbyte[] buffer)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 16, 
                  new StringBuffer("DBAccess.lobRead(oracle.sql.BFILE bfile, offset=").
                  append(offset).append(", amount=").append(amount).append(", byte[] buffer)").ToString());
                OracleLog.
                  print(this, 2, 64, new StringBuffer("DBAccess.lobRead(bfile=").append(bfile).
                  append(", offset, amount, ").append(OracleLog.
                                                        bytesToPrintableForm("byte[] buffer=", buffer)).
                  append(")").ToString());
            }

            return LobPlsqlUtil.plsql_read(bfile, offset, amount, buffer);
        }

        /// <summary>
        /// For the CLOB read the buffer is chars, and it is converted to UCS-2 bytes only for the
        /// trace, as in the CLOB write.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long lobRead(CLOB clob, long offset, long amount, char[] buffer)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.lobRead(oracle.sql.CLOB clob, offset=").
                  append(offset).append(", amount=").append(amount).append(", char[] buffer)").ToString());
                OracleLog.
                  print(this, 2, 64, new StringBuffer("DBAccess.lobRead(clob=").append(clob).
                  append(", offset, amount, ").append(OracleLog.
                                                        bytesToPrintableForm("buffer[]=", 
                                                                             OracleLog.
                                                                             charsToUcs2Bytes(buffer)))
                  .append(")").ToString());
            }

            return LobPlsqlUtil.plsql_read(clob, offset, amount, buffer);
        }

        /// <summary>
        /// Each lobLength overload passes its single LOB to plsql_length and returns that long
        /// unchanged. The three overloads differ only in the parameter type that picks the
        /// LobPlsqlUtil overload.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long lobLength(BLOB blob)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.lobLength(").append(blob).
                  append(")").ToString());

            return LobPlsqlUtil.plsql_length(blob);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long lobLength(BFILE bfile)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.lobLength(").append(bfile).
                  append(")").ToString());

            return LobPlsqlUtil.plsql_length(bfile);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long lobLength(CLOB clob)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.lobLength(").append(clob).
                  append(")").ToString());

            return LobPlsqlUtil.plsql_length(clob);
        }

        /// <summary>
        /// The hasPattern overloads pass pattern and startPos straight to plsql_hasPattern and
        /// return its long as given. An empty pattern or an out-of-range startPos is not checked
        /// here, so its outcome depends on LobPlsqlUtil.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long hasPattern(BLOB blob, sbyte[] pattern, long startPos)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 16, new StringBuffer(
                  "DBAccess.hasPattern(oracle.sql.BLOB blob, byte [] pattern, startPos=").
                  append(startPos).append(")").ToString());
                OracleLog.
                  print(this, 2, 64, 
                  new StringBuffer("DBAccess.hasPattern(blob=").append(blob).
                  append(", ").append(
                  OracleLog.bytesToPrintableForm("pattern[]=", pattern)).append(", startPos=").
                  append(startPos).append(")").ToString());
            }

            return LobPlsqlUtil.plsql_hasPattern(blob, pattern, startPos);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long hasPattern(CLOB clob, char[] pattern, long startPos)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 16, new StringBuffer(
                  "DBAccess.hasPattern(oracle.sql.CLOB clob, char [] pattern, startPos=").
                  append(startPos).append(")").ToString());
                OracleLog.
                  print(this, 2, 64, new StringBuffer("DBAccess.hasPattern(clob=").append(clob).
                  append(", ").append(OracleLog.bytesToPrintableForm(
                                                                     "pattern[]=", 
                                                                     OracleLog.charsToUcs2Bytes(pattern))).
                  append(", startPos=").append(startPos).append(")").ToString());
            }

            return LobPlsqlUtil.plsql_hasPattern(clob, pattern, startPos);
        }

        /// <summary>
        /// The detailed trace here has no separator between the bfile value and the pattern text.
        /// Only the log line is affected, not the call.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long hasPattern(BFILE bfile, sbyte[] pattern, long startPos)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 16, new StringBuffer(
                  "DBAccess.hasPattern(oracle.sql.BFILE bfile, , byte[] pattern, startPos=").
                  append(startPos).append(")").ToString());
                OracleLog.
                  print(this, 2, 64, 
                  new StringBuffer("DBAccess.hasPattern(bfile=").append(bfile).
                  append(OracleLog.bytesToPrintableForm(
                                                        "byte [] pattern=", pattern)).append(", startPos=").
                  append(startPos).append(")").ToString());
            }

            return LobPlsqlUtil.plsql_hasPattern(bfile, pattern, startPos);
        }

        /// <summary>
        /// The isSubLob overloads pass both LOBs and startPos to plsql_isSubLob in the order
        /// received and return its long unchanged.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long isSubLob(BLOB blob, BLOB subBlob, long startPos)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 16, 
                  new StringBuffer(
                  "DBAccess.isSubLob(oracle.sql.BLOB blob, oracle.sql.BLOB subBlob, startPos=")
                    .append(startPos).append(")").ToString());
                OracleLog.
                  print(this, 2, 64, new StringBuffer("DBAccess.isSubLob(blob=").append(blob).
                  append(", subBlob=").append(subBlob).append(", startPos=").append(startPos).append(")").
                  ToString());
            }

            return LobPlsqlUtil.plsql_isSubLob(blob, subBlob, startPos);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long isSubLob(CLOB clob, CLOB subClob, long startPos)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 16, 
                  new StringBuffer(
                  "DBAccess.isSubLob(oracle.sql.CLOB clob, oracle.sql.CLOB subClob, startPos=")
                    .append(startPos).append(")").ToString());
                OracleLog.
                  print(this, 2, 64, 
                  new StringBuffer("DBAccess.isSubLob(clob=").append(clob).
                  append(", subClob=").append(subClob).append(", startPos=").append(startPos).append(")").
                  ToString());
            }

            return LobPlsqlUtil.plsql_isSubLob(clob, subClob, startPos);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long isSubLob(BFILE bfile, BFILE subBfile, long startPos)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 16, new StringBuffer(
                  "DBAccess.isSubLob(oracle.sql.BFILE bfile, oracle.sql.BFILE subBfile, startPos=").
                  append(startPos).append(")").ToString());
                OracleLog.
                  print(this, 2, 64, 
                  new StringBuffer("DBAccess.isSubLob(bfile=").append(bfile).
                  append(", subBfile=").append(subBfile).append(", startPos=").append(startPos).append(")").
                  ToString());
            }

            return LobPlsqlUtil.plsql_isSubLob(bfile, subBfile, startPos);
        }

        /// <summary>
        /// fileOpen through fileClose each trace and make exactly one LobPlsqlUtil call with the
        /// BFILE. No open or closed flag is kept in this class, so fileIsOpen asks plsql_fileIsOpen
        /// each time rather than remembering earlier fileOpen calls.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void fileOpen(BFILE bfile)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.fileOpen(").append(bfile).
                  append(")").ToString());

            LobPlsqlUtil.plsql_fileOpen(bfile);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool fileIsOpen(BFILE bfile)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.fileIsOpen(").append(bfile).
                  append(")").ToString());

            return LobPlsqlUtil.plsql_fileIsOpen(bfile);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool fileExists(BFILE bfile)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.fileExists(").append(bfile).
                  append(")").ToString());

            return LobPlsqlUtil.plsql_fileExists(bfile);
        }

        /// <summary>
        /// fileGetName and fileGetDirAlias return whatever string LobPlsqlUtil produces, including
        /// null if it returns null.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string fileGetName(BFILE bfile)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.fileGetName(").append(bfile).
                  append(")").ToString());

            return LobPlsqlUtil.plsql_fileGetName(bfile);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual string fileGetDirAlias(BFILE bfile)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.fileGetDirAlias(").append(bfile).
                  append(")").ToString());

            return LobPlsqlUtil.plsql_fileGetDirAlias(bfile);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void fileClose(BFILE bfile)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.fileClose(").append(bfile).
                  append(")").ToString());

            LobPlsqlUtil.plsql_fileClose(bfile);
        }

        /// <summary>
        /// The chunk-size overloads for BLOB and CLOB both return plsql_getChunkSize's long result
        /// unchanged. There is no BFILE overload among them.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long getLobChunkSize(BLOB blob)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.getLobChunkSize(").append(blob).
                  append(")").ToString());

            return LobPlsqlUtil.plsql_getChunkSize(blob);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual long getLobChunkSize(CLOB clob)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.getLobChunkSize(").append(clob).
                  append(")").ToString());

            return LobPlsqlUtil.plsql_getChunkSize(clob);
        }

        /// <summary>
        /// conn, lob, type and newLength go unchanged to plsql_trimLob. No range check on newLength
        /// is done here.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void trimLob(java.sql.Connection conn, Datum lob, int type, long newLength)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.
                  print(this, 2, 16, new StringBuffer(
                  "DBAccess.trimLob(Connection conn, oracle.sql.Datum lob, type=").
                  append(type).append(", newlen=").append(newLength).append(")").ToString());
                OracleLog.
                  print(this, 2, 64, new StringBuffer("DBAccess.trimLob(conn=").append(conn).
                  append(", lob=").append(lob).append(", type=").append(type).append(", newlen=").append(newLength)
                    .append(")").ToString());
            }

            LobPlsqlUtil.plsql_trimLob(conn, lob, type, newLength);
        }

        /// <summary>
        /// Convenience overload that fixes form to 1 and delegates. All trace output for a
        /// temporary LOB created this way therefore comes from the five-argument overload.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual Datum createTemporaryLob(java.sql.Connection conn, bool cache, int duration, int type)
        {
            return createTemporaryLob(conn, cache, duration, type, (short)1);
        }

        /// <summary>
        /// Returns the Datum that plsql_createTemporaryLob produces. The caller holds it and later
        /// passes it to freeTemporaryLob with the same connection and type.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual Datum createTemporaryLob(java.sql.Connection conn, bool cache, int duration, int type, short
         form)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.createTemporaryLob(conn=").
                  append(conn).append(", cache=").append(cache).append(", duration=").append(duration).append(
                  ", type=").append(type).append(", form=").append((int)form).append(")").ToString());

            return LobPlsqlUtil.plsql_createTemporaryLob(conn, cache, duration, type, form);
        }

        /// <summary>
        /// Forwards all three arguments to plsql_freeTemporaryLob. After this call the caller
        /// should not use tempLob further through this class.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void freeTemporaryLob(java.sql.Connection conn, Datum tempLob, int type)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.freeTemporaryLob(conn=").append(conn).
                  append(", temp_lob=").append(tempLob).append(", type=").append(type).append(")").ToString());

            LobPlsqlUtil.plsql_freeTemporaryLob(conn, tempLob, type);
        }

        /// <summary>
        /// Decides the answer locally from the locator bytes, with no server call. conn and type
        /// appear only in the trace line.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool isTemporaryLob(java.sql.Connection conn, Datum lob, int type)
        {
            int isTemporary = 0;
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.isTemporaryLob(conn=").append(conn).
                  append(", lob=").append(lob).append(", type=").append(type).append(")").ToString());

            {
                // Bytes 4 and 7 of the shared locator are read. A locator shorter than 8 bytes
                // makes the index throw IndexOutOfRangeException, which this method does not
                // catch.
                sbyte[] locatorBytes = lob.shareBytes();
                // The result is true if bit value 1 is set in byte 7 or bit value 64 in byte 4.
                // For example, byte7=3 gives 3&1=1, so true. byte7=2 with byte4=64 gives 0, then
                // 64, so true. byte7=2 with byte4=0 gives false. Each sbyte widens with its sign,
                // so byte7=-127 still yields -127&1=1.
                if (((int)locatorBytes[7] & 1) > 0 || ((int)locatorBytes[4] & 64) > 0)
                    isTemporary = 1;
            }
            // The int flag holds 1 on a match and 0 otherwise, and is turned into bool here.
            return isTemporary != 0;
        }

        /// <summary>
        /// openLob, closeLob and isLobOpen forward their arguments unchanged to the LobPlsqlUtil
        /// method of the same role. This class keeps no record of which LOBs are open.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void openLob(java.sql.Connection conn, Datum lob, int mode, int type)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.openLob(conn=").append(conn).
                  append(", oracle.sql.Datum lob=").append(lob).append(", mode=").append(mode).
                  append(", type=").append(type).append(")").ToString());

            LobPlsqlUtil.plsql_openLob(conn, lob, mode, type);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void closeLob(java.sql.Connection conn, Datum lob, int type)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.closeLob(conn=").append(conn).
                  append(", oracle.sql.Datum lob=").append(lob).append(", type=").append(type).append(")").
                  ToString());

            LobPlsqlUtil.plsql_closeLob(conn, lob, type);
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual bool isLobOpen(java.sql.Connection conn, Datum lob, int type)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.isLobOpen(conn=").append(conn).
                  append(", oracle.sql.Datum lob=").append(lob).append(", type=").append(type).append(")").
                  ToString());

            return LobPlsqlUtil.plsql_isLobOpen(conn, lob, type);
        }

        /// <summary>
        /// After tracing, reports code 66 with the method name through DBError.throwSqlException.
        /// The second trace line and the null return come after that call.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.util.Properties getDBAccessProperties()
        {
            if (OracleLog.TRACE) OracleLog.print(this, 2, 16, "DBAccess.getDBAccessProperties()");
            DBError.throwSqlException(66, (object)"getDBAccessProperties");
            if (OracleLog.TRACE) OracleLog.print(this, 2, 16, "DBAccess.getDBAccessProperties(): returned null");
            return null;
        }

        /// <summary>
        /// Same pattern as getDBAccessProperties: code 66 with this method's name, then a trace and
        /// a null return after the call.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual java.util.Properties getConnectionPoolInfo()
        {
            if (OracleLog.TRACE)
            OracleLog.print(this, 2, 16, "DBAccess.getConnectionPoolInfo()");
            DBError.throwSqlException(66, (object)"getConnectionPoolInfo");
            if (OracleLog.TRACE)
            OracleLog.print(this, 2, 16, "DBAccess.getConnectionPoolInfo(): returned null");
            return null;
        }

        /// <summary>
        /// The setter goes through the same code 66 path. The Properties argument is only traced
        /// and is not kept.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setConnectionPoolInfo(java.util.Properties info)
        {
            if (OracleLog.TRACE)
            OracleLog.print(this, 2, 16, new StringBuffer("DBAccess.setConnectionPoolInfo(").append(info).append(")").ToString());
            DBError.throwSqlException(66, (object)"setConnectionPoolInfo");
        }

        /// <summary>
        /// Both ratios are fixed at 1 in this class. getMinAsciiStreamSize below does not consult
        /// them; it looks at the connection's charset instead.
        /// </summary>
        public virtual int getNlsRatio()
        {
            if (OracleLog.TRACE)
            OracleLog.print(this, 2, 16, "DBAccess.getNlsRatio(): returned 1");
            return 1;
        }

        public virtual int getC2SNlsRatio()
        {
            if (OracleLog.TRACE)
            OracleLog.print(this, 2, 16, "DBAccess.getC2SNlsRatio(): returned 1");
            return 1;
        }

        /// <summary>
        /// The default only traces. It does not call setNlsParamsClient or touch the connection.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void initNls(OracleConnection conn)
        {
            if (OracleLog.TRACE)
            OracleLog.print(this, 2, 16, new StringBuffer(
                                                          "DBAccess.initNls(").
                append(conn).append(")").ToString());
        }

        /// <summary>
        /// Copies client NLS settings into the session with ALTER SESSION statements on one
        /// Statement. Language comes first, then territory, then the instance's NLS_DATE_FORMAT.
        /// Any SQLException along the way is dropped, and the statement is closed in every case.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions(
            "1;java/sql/SQLException;")]
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal virtual void setNlsParamsClient(OracleConnection conn)
        {
            if (OracleLog.TRACE)
            OracleLog.
              print(this, 2, 16, new StringBuffer("DBAccess.setNlsParamsClient(").append(conn).append(")").ToString());

            Statement statement = (Statement)null;
            {
                try
                {
                    // The statement is created inside the try so that finally can close it. If
                    // createStatement itself throws SQLException, statement stays null and close
                    // is skipped.
                    statement = conn.createStatement();
                    // Language and territory are looked up for the default Java locale. A null
                    // from either lookup skips only that one ALTER SESSION; the rest of the setup
                    // still runs.
                    NLSLocale nLSLocale = NLSLocale.getInstance();
                    string nLSLanguage = nLSLocale.getNLSLanguage(java.util.Locale.getDefault());
                    // Single quotes are doubled before the value is embedded in the literal. A
                    // value O'X becomes 'O''X', so the quote cannot end the literal early.
                    if (nLSLanguage != null)
                    statement.execute(new StringBuffer(
                                                       "ALTER SESSION SET NLS_LANGUAGE = '").append(nLSLanguage.Replace("'", "''")).append("'").ToString());
                    string nLSTerritory = nLSLocale.getNLSTerritory(java.util.Locale.getDefault());
                    if (nLSTerritory != null)
                    statement.execute(new StringBuffer(
                                                       "ALTER SESSION SET NLS_TERRITORY = '").append(nLSTerritory.Replace("'", "''")).append("'").ToString());
                    ((OracleStatement)statement).setRowPrefetch(1);
                    // Row prefetch is set to 1 on this statement just before the query, and only
                    // the first row is read.
                    ResultSet resultSet = statement.executeQuery(
                                                                 "SELECT VALUE FROM NLS_INSTANCE_PARAMETERS WHERE PARAMETER ='NLS_DATE_FORMAT'");
                    // When no row comes back, no date-format statement is issued, and the session
                    // keeps whatever format the earlier steps left.
                    if (resultSet.next())
                    {
                        // This is the last ALTER SESSION issued, after the territory change. The
                        // session therefore ends with the instance's date format, unless the value
                        // is null.
                        string dateFormat = resultSet.getString(1);
                        if (dateFormat != null)
                        statement.execute(new StringBuffer(
                                                           "ALTER SESSION SET NLS_DATE_FORMAT = '").append(dateFormat.Replace("'", "''")).append("'").ToString());
                    }
                }
                catch (SQLException)
                {
                }
                finally
                {
                    // finally runs both on success and after the empty catch. A SQLException from
                    // any step above never reaches the caller, and the statement is still closed.
                    if (statement != null)
                        statement.close();
                }
            }
        }

        /// <summary>
        /// Returns the current warning object or null. Reading it does not clear it.
        /// </summary>
        public virtual java.sql.SQLWarning getWarnings()
        {
            if (OracleLog.TRACE)
            OracleLog.print(this, 2, 16, new StringBuffer("DBAccess.getWarnings(): returned ").append((object)accessWarning).ToString());
            return accessWarning;
        }

        /// <summary>
        /// Replaces any earlier warning, so passing null clears the slot.
        /// </summary>
        public virtual void setWarnings(java.sql.SQLWarning warning)
        {
            if (OracleLog.TRACE)
            OracleLog.print(this, 2, 16, new StringBuffer("DBAccess.setWarnings(").append((object)warning).append(")").ToString());
            accessWarning = warning;
        }

        /// <summary>
        /// Halves the size when the connection's conversion uses a UCS-2 charset; otherwise returns
        /// it unchanged. 4000 becomes 2000, and 4001 also becomes 2000 by integer division. conn
        /// and conn.conversion must be non-null.
        /// </summary>
        public virtual int getMinAsciiStreamSize(OracleConnection conn, int minAsciiStreamSize)
        {
            if (OracleLog.TRACE)
            OracleLog.print(this, 2, 16, new StringBuffer("DBAccess.getMinAsciiStreamSize(conn=").append(conn).append(", min_ascii_stream_size=").append(minAsciiStreamSize).append(")").ToString());

            if (conn.conversion.isUcs2CharSet())
            return minAsciiStreamSize / 2;
            return minAsciiStreamSize;
        }

        /// <summary>
        /// Reports code 23 through DBError.throwSqlException after tracing. The callback and obj
        /// are not stored.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void registerTAFCallback(java.sql.Connection conn, OracleOCIFailover
         callback, object obj)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.registerTAFCallback(conn=").append(conn).
                  append(", cbk=").append(callback).append(", obj=").append(obj).append(")").ToString());

            DBError.throwSqlException(23);
        }

        /// <summary>
        /// Same code 23 path as registerTAFCallback. The null return comes after that call, and the
        /// type argument is not traced.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual oracle.sql.TypeDescriptor getAnyDataEmbTypeDesc(DBStatement
         stmt, DBDataSet dataSet, OracleTypeADT type, int rowIndex, int columnIndex)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.getAnyDataEmbTypeDesc(stmt=").append(stmt).
                  append(", dbst=").append(dataSet).append(", ridx=").append(rowIndex).append(", cidx=").append(columnIndex)
                    .append(")").ToString());

            DBError.throwSqlException(23);
            return null;
        }

        /// <summary>
        /// Also code 23. The 0 return comes after the throwSqlException call.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getAnyDataEmbDataPos(DBStatement stmt, int rowIndex, int columnIndex)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.getAnyDataEmbDataPos(stmt=").
                  append(stmt).append(", ridx=").append(rowIndex).append(", cidx=").append(columnIndex).append(")").
                  ToString());

            DBError.throwSqlException(23);
            return 0;
        }

        /// <summary>
        /// Runs a PL/SQL block that calls dbms_session.clear_identifier, with clientId bound as
        /// parameter 1. The value therefore travels as a bind variable and is never spliced into
        /// the SQL text.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void clearClientIdentifier(OracleConnection conn, string clientId)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.clearClientIdentifier(conn=").append(conn).
                  append(", clientId=").append(clientId).append(")").ToString());

            CallableStatement callableStatement = (CallableStatement)null;
            {
                try
                {
                    callableStatement = conn.prepareCall(
                          "begin dbms_session.clear_identifier(?); end;");
                    callableStatement.setString(1, clientId);
                    callableStatement.execute();
                }
                catch (SQLException sqlexception)
                {
                    // On failure, traces the statement, connection and id, then rethrows the same
                    // exception object. The caller sees the original error, and finally still
                    // closes the statement.
                    if (OracleLog.TRACE)
                        OracleLog.
                          print(this, 2, 16, new StringBuffer(
                          "DBAccess.clearClientIdentifier(conn, clientId): \n cstmt=").
                          append(callableStatement).append(", conn=").append(conn).
                          append(", clentId=").append(clientId).append(", throw ").append(
                                                                                   sqlexception).
                          ToString());
                    throw sqlexception;
                }
                finally
                {
                    // If prepareCall itself failed, callableStatement is still null and close is
                    // skipped. Otherwise the statement is closed whether execute succeeded or
                    // threw.
                    if (callableStatement != null)
                        callableStatement.close();
                }
            }
        }

        /// <summary>
        /// Same shape as clearClientIdentifier, but the block calls dbms_session.set_identifier,
        /// again with clientId bound as parameter 1 rather than embedded.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void setClientIdentifier(OracleConnection conn, string clientId)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.setClientIdentifier(conn=").append(conn).
                  append(", clientId=").append(clientId).append(")").ToString());

            CallableStatement callableStatement = (CallableStatement)null;
            {
                try
                {
                    callableStatement = conn.prepareCall(
                          "begin dbms_session.set_identifier(?); end;");
                    callableStatement.setString(1, clientId);
                    callableStatement.execute();
                }
                catch (SQLException sqlexception)
                {
                    // Traces the failing call and rethrows the caught SQLException unchanged.
                    // Cleanup is left to the finally block.
                    if (OracleLog.TRACE)
                        OracleLog.
                          print(this, 2, 16, new StringBuffer(
                          "DBAccess.setClientIdentifier(conn, clientId): \n cstmt=").
                          append(callableStatement).append(", conn=").append(conn).
                          append(", clientId=").append(clientId).append(". throw ").append(
                                                                                    sqlexception).
                          ToString());
                    throw sqlexception;
                }
                finally
                {
                    // Closes only a statement that prepareCall actually returned.
                    if (callableStatement != null)
                        callableStatement.close();
                }
            }
        }

        /// <summary>
        /// Nothing is stored, so getCreateStatementAsRefCursor still returns false after any call
        /// here, including one with true.
        /// </summary>
        public virtual void setCreateStatementAsRefCursor(bool value)
        {
            if (OracleLog.TRACE)
                OracleLog.
                  print(this, 2, 16, new StringBuffer("DBAccess.setCreateStatementAsRefCursor(").
                  append(value).append("): no op").ToString());
        }

        /// <summary>
        /// Fixed false in this class, matching the setter that stores nothing.
        /// </summary>
        public virtual bool getCreateStatementAsRefCursor()
        {
            if (OracleLog.TRACE) OracleLog.print(this, 2, 16, "DBAccess.getCreateStatementAsRefCursor(): returned false");
            return false;
        }

        /// <summary>
        /// Fixed true in this class. A subclass overrides it to change the behaviour for new ref
        /// cursors.
        /// </summary>
        public virtual bool getFetchOnNewRefCursor()
        {
            if (OracleLog.TRACE) OracleLog.print(this, 2, 16, "DBAccess.getFetchOnNewRefCursor(): returned true");
            return true;
        }

        /// <summary>
        /// schemaName is accepted but not used. The lookup is by className alone through
        /// Class.forName, which throws ClassNotFoundException when no such class exists.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/ClassNotFoundException;")]
        public virtual java.lang.Class classForNameAndSchema(string className, string schemaName)
        {
            return java.lang.Class.forName(className);
        }

        /// <summary>
        /// The default does no lookup. It throws ClassNotFoundException with className as its
        /// message on every call.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/ClassNotFoundException;")]
        public virtual java.lang.Class safelyGetClassForName(string className)
        {
            ClassNotFoundException classnotfoundexception = new ClassNotFoundException(className);
            throw classnotfoundexception;
        }

        /// <summary>
        /// Empty default. Neither type object is changed and index is not checked.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void getForm(oracle.jdbc.oracore.OracleTypeADT adtType, oracle.jdbc.oracore.OracleTypeCLOB
         clobType, int index)
        {
        }

        /// <summary>
        /// Reports code 58 through DBError.throwSqlException. The -1 return comes after that call.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual int getMaxCharSize()
        {
            DBError.throwSqlException(58);
            return -1;
        }

        /// <summary>
        /// Empty default. The connection is not recorded anywhere in this class.
        /// </summary>
        public virtual void registerConnection(OracleConnection conn)
        {
        }

        /// <summary>
        /// No setup is needed. accessWarning already starts null from its field initializer.
        /// </summary>
        public DBAccess()
        {
        }

        /// <summary>
        /// Builds the text with ObjectImpl.jloToString(this) instead of the platform's default
        /// object string.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227072)]
        public override string ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// Calls ObjectImpl.clone(this) first, then returns base.MemberwiseClone, a shallow copy.
        /// The copy shares the same accessWarning object with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
