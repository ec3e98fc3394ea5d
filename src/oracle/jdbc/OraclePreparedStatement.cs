/*
 * Declares the Oracle prepared-statement contract, extending both java.sql.PreparedStatement and
 * OracleStatement, with bind methods for the oracle.sql value types, batching controls and
 * parameter type definitions. Almost every bind method takes a paramIndex and a value, following
 * the JDBC convention of counting parameters from 1. Nearly all members carry JavaThrownExceptions
 * for java.sql.SQLException because Java treats it as checked; the C# compiler does not enforce
 * that. Parameter metadata comes back as an OracleParameterMetaData, whose int constants describe
 * each parameter.
 */
using System;
using com.ms.vjsharp.cor;
using oracle.jdbc2;
using oracle.sql;

namespace oracle.jdbc
{
    /// <summary>
    /// The 2 counts the two Java names that follow, matching the two C# base interfaces, so both
    /// lists must change together.
    /// </summary>
    [JavaInterfaces("2;java/sql/PreparedStatement;oracle/jdbc/OracleStatement;")]
    [JavaInterface()]
    public interface OraclePreparedStatement : global::java.sql.PreparedStatement, OracleStatement
    {
        /// <summary>
        /// These constants are shorts, matching the short formOfUse argument of setFormOfUse, so
        /// they pass without a cast.
        /// </summary>
        public const short FORM_NCHAR = 2;
        public const short FORM_CHAR = 1;
        /// <summary>
        /// The three variants share the same (paramIndex, sqlType, maxSize) signature and differ
        /// only in name.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void defineParameterTypeBytes(int paramIndex, int sqlType, int maxSize);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void defineParameterTypeChars(int paramIndex, int sqlType, int maxSize);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void defineParameterType(int paramIndex, int sqlType, int maxSize);
        int getExecuteBatch();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        int sendBatch();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setARRAY(int paramIndex, ARRAY value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setBfile(int paramIndex, BFILE value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setBFILE(int paramIndex, BFILE value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setBLOB(int paramIndex, BLOB value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setCHAR(int paramIndex, CHAR value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setCLOB(int paramIndex, CLOB value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        [Obsolete(null, false)]
        void setCursor(int paramIndex, global::java.sql.ResultSet value);
        [Obsolete(null, false)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setCustomDatum(int paramIndex, CustomDatum value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setORAData(int paramIndex, ORAData value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setDATE(int paramIndex, DATE value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setExecuteBatch(int batchValue);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setFixedCHAR(int paramIndex, string value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setNUMBER(int paramIndex, NUMBER value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setOPAQUE(int paramIndex, OPAQUE value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setOracleObject(int paramIndex, Datum value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setStructDescriptor(int paramIndex, StructDescriptor descriptor);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setRAW(int paramIndex, RAW value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setREF(int paramIndex, REF value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setRefType(int paramIndex, REF value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setROWID(int paramIndex, ROWID value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setSTRUCT(int paramIndex, STRUCT value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setTIMESTAMP(int paramIndex, TIMESTAMP value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setTIMESTAMPTZ(int paramIndex, TIMESTAMPTZ value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setTIMESTAMPLTZ(int paramIndex, TIMESTAMPLTZ value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setINTERVALYM(int paramIndex, INTERVALYM value);
        void setCheckBindTypes(bool flag);
        /// <summary>
        /// arrayData is typed object, so the compiler checks nothing about it. The element type and
        /// size come separately through elementSqlType and elementMaxLength, and the collection
        /// bounds through maxLength and currentLength.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setPlsqlIndexTable(int paramIndex, object arrayData, int maxLength, int currentLength, int elementSqlType, int elementMaxLength);
        void setFormOfUse(int paramIndex, short formOfUse);
        void setDisableStmtCaching(bool cache);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void addBatch();
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setCharacterStream(int paramIndex, global::java.io.Reader reader, int length);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setRef(int paramIndex, Ref value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setBlob(int paramIndex, Blob value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setClob(int paramIndex, Clob value);
        /// <summary>
        /// The parameter type oracle.jdbc2.Array is written fully qualified to keep it apart from
        /// System.Array, which the using System directive also brings into scope.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setArray(int paramIndex, global::oracle.jdbc2.Array value);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        global::java.sql.ResultSetMetaData getMetaData();
        /// <summary>
        /// Under the JDBC contract, the Calendar argument supplies the time zone used to turn the
        /// value into a database value.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setDate(int paramIndex, global::java.sql.Date value, global::java.util.Calendar calendar);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setTime(int paramIndex, global::java.sql.Time value, global::java.util.Calendar calendar);
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setTimestamp(int paramIndex, global::java.sql.Timestamp value, global::java.util.Calendar calendar);
        /// <summary>
        /// This three-argument overload adds typeName beside sqlType, for null binds where an int
        /// type code alone is not enough, as JDBC defines for user-defined and REF types.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        void setNull(int paramIndex, int sqlType, string typeName);
        /// <summary>
        /// The results use the int constants declared in OracleParameterMetaData.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        OracleParameterMetaData OracleGetParameterMetaData();
    }
}
