using System;
using System.Collections.Generic;
using com.ms.vjsharp.cor;
using java.lang;
using java.io;
using java.util;

namespace oracle.jdbc
{
    /// <summary>
    /// Extends java.sql.ResultSet with getters and updaters typed as the driver's oracle.sql
    /// classes, each offered in a column-index form and a column-name form. Column indexes run from
    /// 1 to the column count, and 0 or a larger index throws SQLException. Column names are matched
    /// without regard to case, and when two columns share a label the first one is used. The
    /// FETCH_, TYPE_ and CONCUR_ constants carry the same values as their java.sql.ResultSet
    /// counterparts, so a value from either set can be passed in or compared with what getType(),
    /// getConcurrency() or getFetchDirection() return. Changing one of them would break those
    /// comparisons.
    /// </summary>
    [JavaInterfaces(("1;java/sql/ResultSet;"))]
    [JavaInterface()]
    public interface OracleResultSet : java.sql.ResultSet
    {
        /** Compatible with ResultSet 
     */
        public const int FETCH_FORWARD = 1000;
        /** Compatible with ResultSet 
     */
        public const int FETCH_REVERSE = 1001;
        /** Compatible with ResultSet 
     */
        public const int FETCH_UNKNOWN = 1002;
        /** Compatible with ResultSet 
     */
        public const int TYPE_FORWARD_ONLY = 1003;
        /** Compatible with ResultSet 
     */
        public const int TYPE_SCROLL_INSENSITIVE = 1004;
        /** Compatible with ResultSet 
     */
        public const int TYPE_SCROLL_SENSITIVE = 1005;
        /** Compatible with ResultSet 
     */
        public const int CONCUR_READ_ONLY = 1007;
        /** Compatible with ResultSet 
     */
        public const int CONCUR_UPDATABLE = 1008;
        /** In a <code>java.sql.Types.ARRAY</code> column, return the
            contents of the column in a <code>java.sql.ARRAY</code>
            object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.ARRAY getARRAY(int columnIndex);
        /** Get <code>java.sql.Types.ARRAY</code> column value as
            <code>java.sql.ARRAY</code>.

            <p>The array will be described by the
            <code>java.sql.ARRAYDescriptor</code> corresponding to the array column
            in the resultset's
            <code>java.sql.CONNECTIONdescriptor</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.ARRAY getARRAY(string colName);
        /** In a <code>java.sql.Types.BFILE</code> column, return the
            contents of the column in a <code>java.sql.BFILE</code>
            object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.BFILE getBfile(int columnIndex);
        /** In a <code>java.sql.Types.BFILE</code> column, return the
            contents of the column in a <code>java.sql.BFILE</code>
            object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.BFILE getBFILE(int columnIndex);
        /** Get <code>java.sql.Types.BFILE</code> column value as
            <code>java.sql.BFILE</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.BFILE getBfile(string colName);
        /** Get <code>java.sql.Types.BFILE</code> column value as
            <code>java.sql.BFILE</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.BFILE getBFILE(string colName);
        /** In a <code>java.sql.Types.BLOB</code> column, return the
            contents of the column in a <code>java.sql.BLOB</code>
            object.

            <p>To retrieve LOBs with values greater than 65k, the OCI
            should be used (<code>OracleDriver.connectionType = "OCI"</code>
            or <code>OracleDriver.connectionType = "OCI8"</code>). (In
            Oracle OCI terms, this method uses the <code>piece-wise</code>
            or <code>callback</code> methods to retrieve a LOB).

            <p>The Thin driver does support value larger than 65k
            (unless the driver is purposly setup to work with an Oracle
            prior to Oracle 8i).
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.BLOB getBLOB(int columnIndex);
        /** Get <code>java.sql.Types.BLOB</code> column value as
            <code>java.sql.BLOB</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.BLOB getBLOB(string colName);
        /** In a <code>java.sql.Types.CHAR</code> or other string-based
            column (VARCHAR, VARCHAR2, etc.), return the
            contents of the column in a <code>java.oracle.sql.CHAR</code>
            object.

            <p>Note: This method is not meant for use with
            <code>VARCHAR</code> columns. Use <code>getString()</code>
            instead.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.CHAR getCHAR(int columnIndex);
        /** Get <code>java.sql.Types.CHAR</code> column value as
            <code>java.oracle.sql.CHAR</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.CHAR getCHAR(string colName);
        /** In a <code>java.sql.Types.CLOB</code> column, return the
            contents of the column in a <code>java.sql.CLOB</code>
            object.

            <p>To retrieve LOBs with values greater than 65k, the OCI
            should be used (<code>OracleDriver.connectionType = "OCI"</code>
            or <code>OracleDriver.connectionType = "OCI8"</code>). (In
            Oracle OCI terms, this method uses the <code>piece-wise</code>
            or <code>callback</code> methods to retrieve a LOB).

            <p>The Thin driver does support value larger than 65k
            (unless the driver is purposly setup to work with an Oracle
            prior to Oracle 8i).
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.CLOB getCLOB(int columnIndex);
        /** Get <code>java.sql.Types.CLOB</code> column value as
            <code>java.sql.CLOB</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.CLOB getCLOB(string colName);
        /** Get <code>java.sql.Types.STRUCT</code> column value as
        <code>java.sql.OPAQUE</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.OPAQUE getOPAQUE(int columnIndex);
        /** Get <code>java.sql.Types.STRUCT</code> column value as
            <code>java.sql.OPAQUE</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.OPAQUE getOPAQUE(string colName);
        /** In a <code>java.sql.Types.OTHER</code> column, if the column
        * type is OracleTypes.INTERVALYM, return the column in a
        * <code>oracle.sql.INTERVALYM</code> object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.INTERVALYM getINTERVALYM(int columnIndex);
        /** Get <code>java.sql.Types.OTER</code> column value as
            <code>java.sql.INTERVALYM</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.INTERVALYM getINTERVALYM(string colName);
        /** In a <code>java.sql.Types.OTHER</code> column, if the column
        * type is OracleTypes.TIMESTAMP, return the column in a
        * <code>oracle.sql.TIMESTAMP</code> object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.TIMESTAMP getTIMESTAMP(int columnIndex);
        /** Get <code>java.sql.Types.OTER</code> column value as
            <code>java.sql.TIMESTAMP</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.TIMESTAMP getTIMESTAMP(string colName);
        /** In a <code>java.sql.Types.OTHER</code> column, if the column
        * type is OracleTypes.TIMESTAMPTZ, return the column in a
        * <code>oracle.sql.TIMESTAMPTZ</code> object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(int columnIndex);
        /** Get <code>java.sql.Types.OTER</code> column value as
            <code>java.sql.TIMESTAMPTZ</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.TIMESTAMPTZ getTIMESTAMPTZ(string colName);
        /** In a <code>java.sql.Types.OTHER</code> column, if the column
        * type is OracleTypes.TIMESTAMPLTZ, return the column in a
        * <code>oracle.sql.TIMESTAMPLTZ</code> object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(int columnIndex);
        /** Get <code>java.sql.Types.OTER</code> column value as
            <code>java.sql.TIMESTAMPLTZ</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.TIMESTAMPLTZ getTIMESTAMPLTZ(string colName);
        /** In a <code>java.sql.Types.ResultSet</code> column,
         * if the column type is OracleTypes.CURSOR, return
         * a <code>java.sql.ResultSet</code> object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.sql.ResultSet getCursor(int columnIndex);
        /** In a column of type OracleTypes.CURSOR given by its name,
         * return a <code>java.sql.ResultSet</code> object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.sql.ResultSet getCursor(string colName);
        /**
         * Get <code>java.sql.Types.OTHER</code> column vaule using
         * the supplied <code>java.oracle.sql.CustomDatumFactory</code>.
         * @param columnIndex The index of the column.
         * An exception is thrown if the index does not
         * lie in the range between 1 and number of
         * columns in the result set.
         * @param customDatumFactory among the user defined object
         * types that aare defined via the
         * @exception SQLException another exception
         */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        [Obsolete()]
        oracle.sql.CustomDatum getCustomDatum(int columnIndex, oracle.sql.CustomDatumFactory customDatumFactory);
        /**
         * Get <code>java.sql.Types.OTHER</code> column vaule using
         * the supplied <code>java.oracle.sql.ORADataFactory</code>.
         * @param columnIndex The index of the column.
         * An exception is thrown if the index does not
         * lie in the range between 1 and number of
         * columns in the result set.
         * @param oraDataFactory Custom java object as defined
         * via the Jpub utility
         * @exception SQLException another exception
         */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.ORAData getORAData(int columnIndex, oracle.sql.ORADataFactory oraDataFactory);
        /**
         * Get <code>java.sql.Types.OTHER</code> column vaule using
         * the supplied <code>java.oracle.sql.CustomDatumFactory</code>.
         * @param colName The name of the column.
         * @param customDatumFactory among the user defined object
         * types that aare defined via the
         * @exception SQLException another exception
         */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        [Obsolete()]
        oracle.sql.CustomDatum getCustomDatum(string colName, oracle.sql.CustomDatumFactory customDatumFactory);
        /**
         * Get <code>java.sql.Types.OTHER</code> column vaule using
         * the supplied <code>java.oracle.sql.ORADatFactory</code>.
         * @param colName The name of the column.
         * @param oraDataFactory User defined custom java object
         * @exception SQLException another exception
         */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.ORAData getORAData(string colName, oracle.sql.ORADataFactory oraDataFactory);
        /** In a <code>java.sql.Types.DATE</code> column, return the
            contents of the column in a <code>java.sql.DATE</code>
            object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.DATE getDATE(int columnIndex);
        /* Get <code>java.sql.Types.DATE</code> column vaule as
            <code>java.sql.DATE</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.DATE getDATE(string colName);
        /** In a <code>java.sql.Types.NUMBER</code> column, return the
            contents of the column in a <code>java.sql.NUMBER</code>
            object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.NUMBER getNUMBER(int columnIndex);
        /** Get <code>java.sql.Types.NUMBER</code> column vaule as
            <code>java.sql.NUMBER</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.NUMBER getNUMBER(string colName);
        /** Fetch a column value for a user-defined SQL type (<code>java.slq.Types.OTHER</code>)
            as an <code>oracle.sql.Datum</code> object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.Datum getOracleObject(int columnIndex);
        /** Fetch a column value for a user-defined SQL type (<code>java.slq.Types.OTHER</code>)
            as an <code>oracle.sql.Datum</code> object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.Datum getOracleObject(string colName);
        /** In a <code>java.sql.Types.RAW</code> column, return the
            contents of the column in a <code>java.sql.RAW</code>
            object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.RAW getRAW(int columnIndex);
        /** Get <code>java.sql.Types.RAW</code> column vaule as
            <code>java.sql.RAW</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.RAW getRAW(string colName);
        /** In a <code>java.sql.Types.REF</code> column, return the
            contents of the column in a <code>java.sql.REF</code>
            object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.REF getREF(int columnIndex);
        /** Get <code>java.sql.Types.REF</code> column vaule as
            <code>java.sql.REF</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.REF getREF(string colName);
        /** In a <code>java.sql.Types.ROWID</code> column, return the
            contents of the column in a <code>java.sql.ROWID</code>
            object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.ROWID getROWID(int columnIndex);
        /** Get <code>java.sql.Types.ROWID</code> column value as
            <code>java.sql.ROWID</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.ROWID getROWID(string colName);
        /** In a <code>java.sql.Types.STRUCT</code> column, return the
            contents of the column in a <code>java.sql.STRUCT</code>
            object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.STRUCT getSTRUCT(int columnIndex);
        /** Get <code>java.sql.Types.STRUCT</code> column value as
            <code>java.sql.STRUCT</code>.

            @param colName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.sql.STRUCT getSTRUCT(string colName);
        /**
        * Update <code>java.sql.Types.ARRAY</code> column value as
        * <code>oracle.jdbc2.Array</code>.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateArray(int columnIndex, oracle.jdbc2.Array x);
        /** Update <code>java.sql.Types.ARRAY</code> column value as
            <code>java.sql.ARRAY</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateARRAY(int columnIndex, oracle.sql.ARRAY x);
        /**
        * Update <code>java.sql.Types.ARRAY</code> column value as
        * <code>java.sql.ARRAY</code>.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateArray(string columnName, oracle.jdbc2.Array x);
        /** Update <code>java.sql.Types.ARRAY</code> column value as
            <code>java.sql.ARRAY</code>.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateARRAY(string columnName, oracle.sql.ARRAY x);
        /** Update <code>java.sql.Types.BFILE</code> type column value as
            <code>java.sql.BFILE</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBfile(int columnIndex, oracle.sql.BFILE x);
        /** Update <code>java.sql.Types.BFILE</code> type column value as
            <code>java.sql.BFILE</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBFILE(int columnIndex, oracle.sql.BFILE x);
        /** Update <code>java.sql.Types.BFILE</code> type column value as
            <code>java.sql.BFILE</code>.

            @param columnName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBfile(string columnName, oracle.sql.BFILE x);
        /** Update <code>java.sql.Types.BFILE</code> type column value as
            <code>java.sql.BFILE</code>.

            @param columnName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBFILE(string columnName, oracle.sql.BFILE x);
        /**
        * Update <code>java.sql.Types.BLOB</code> column value as
        * <code>oracle.jdbc2.Blob</code>.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBlob(int columnIndex, oracle.jdbc2.Blob x);
        /** Update <code>java.sql.Types.BLOB</code> column value as
            <code>java.sql.BLOB</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBLOB(int columnIndex, oracle.sql.BLOB x);
        /**
        * Update <code>java.sql.Types.BLOB</code> column value as
        * <code>oracle.jdbc2.Blob</code>.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBlob(string columnName, oracle.jdbc2.Blob x);
        /** Update <code>java.sql.Types.BLOB</code> column value as
            <code>java.sql.BLOB</code>.

            @param columnName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBLOB(string columnName, oracle.sql.BLOB x);
        /** Update <code>java.sql.Types.CHAR</code> column value as
            <code>java.sql.CHAR</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateCHAR(int columnIndex, oracle.sql.CHAR x);
        /** Update <code>java.sql.Types.CHAR</code> column value as
            <code>java.sql.CHAR</code>.

            @param columnName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateCHAR(string columnName, oracle.sql.CHAR x);
        /**
        * Update <code>java.sql.Types.CLOB</code> column value as
        * <code>oracle.jdbc2.Clob</code>.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateClob(int columnIndex, oracle.jdbc2.Clob x);
        /** Update <code>java.sql.Types.CLOB</code> column value as
            <code>java.sql.CLOB</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateCLOB(int columnIndex, oracle.sql.CLOB x);
        /**
        * Update <code>java.sql.Types.CLOB</code> column value as
        * <code>oracle.jdbc2.Clob</code>.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateClob(string columnName, oracle.jdbc2.Clob x);
        /** Update <code>java.sql.Types.CLOB</code> column value as
            <code>java.sql.CLOB</code>.

            @param columnName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateCLOB(string columnName, oracle.sql.CLOB x);
        /**
         * Update <code>java.sql.Types.OTHER</code> column value as
         * <code>oracle.jdbc2.CustomDatum</code>.
         *
         * @param columnIndex columnIndex Column index
         * @param customDatum User defined custom object.
         */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        [Obsolete()]
        void updateCustomDatum(int columnIndex, oracle.sql.CustomDatum customDatum);
        /**
        * Update <code>java.sql.Types.OTHER</code> column value as
        * <code>oracle.sql.ORAData</code>.
        * @param columnIndex Column index
        * @param x the ORAData object to be updated.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateORAData(int columnIndex, oracle.sql.ORAData x);
        /**
         * Update <code>java.sql.Types.OTHER</code> column value as
         * <code>oracle.jdbc2.CustomDatum</code>.
         * @param columnName Name of the column to be updated
         * @param customDatum User defined custom object.
         */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        [Obsolete()]
        void updateCustomDatum(string columnName, oracle.sql.CustomDatum customDatum);
        /**
        * Update <code>java.sql.Types.OTHER</code> column value as
        * <code>oracle.sql.ORAData</code>.
        * @param columnName the name of the column to be updated
        * @param x the ORAData object to be updated.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateORAData(string columnName, oracle.sql.ORAData x);
        /** Update <code>java.sql.Types.DATE</code> column value as
            <code>java.sql.DATE</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateDATE(int columnIndex, oracle.sql.DATE x);
        /** Update <code>java.sql.Types.DATE</code> column value as
            <code>java.sql.DATE</code>.

            @param columnName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateDATE(string columnName, oracle.sql.DATE x);
        /** Update <code>java.sql.Types.OTHER</code> type column value
        * with a <code>INTERVALYM</code> java object
        * instance.
        *
        * @param columnIndex Column index
        * @param x the value of the column to update
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateINTERVALYM(int columnIndex, oracle.sql.INTERVALYM x);
        /** Update <code>java.sql.Types.OTHER</code> type column value
        * with a <code>TIMESTAMPESTAMP</code> java object
        * instance.
        *
        * @param columnIndex Column index
        * @param x the value of the column to update
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateTIMESTAMP(int columnIndex, oracle.sql.TIMESTAMP x);
        /** Update <code>java.sql.Types.OTHER</code> type column value
        * with a <code>TIMESTAMPtz</code> java object
        * instance.
        *
        * @param columnIndex Column index
        * @param x the value of the column to update
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateTIMESTAMPTZ(int columnIndex, oracle.sql.TIMESTAMPTZ x);
        /** Update <code>java.sql.Types.OTHER</code> type column value
        * with a <code>TIMESTAMPltz</code> java object
        * instance.
        *
        * @param columnIndex Column index
        * @param x the value of the column to update
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateTIMESTAMPLTZ(int columnIndex, oracle.sql.TIMESTAMPLTZ x);
        /** Update <code>java.sql.Types.NUMBER</code> column value as
            <code>java.sql.NUMBER</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateNUMBER(int columnIndex, oracle.sql.NUMBER x);
        /** Update <code>java.sql.Types.NUMBER</code> column value as
            <code>java.sql.NUMBER</code>.

            @param columnName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateNUMBER(string columnName, oracle.sql.NUMBER x);
        /** Update user defined type using an oracle.sql object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateOracleObject(int columnIndex, oracle.sql.Datum x);
        /** Update user defined type using an oracle.sql object.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateOracleObject(string columnName, oracle.sql.Datum x);
        /** Update <code>java.sql.Types.RAW</code> column value as
            <code>java.sql.RAW</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateRAW(int columnIndex, oracle.sql.RAW x);
        /** Update <code>java.sql.Types.RAW</code> column value as
            <code>java.sql.RAW</code>.

            @param columnName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateRAW(string columnName, oracle.sql.RAW x);
        /**
        * Update <code>java.sql.Types.REF</code> column value as
        * <code>java.sql.Ref</code>.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateRef(int columnIndex, oracle.jdbc2.Ref x);
        /** Update <code>java.sql.Types.REF</code> column value as
            <code>java.sql.REF</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateREF(int columnIndex, oracle.sql.REF x);
        /**
        * Update <code>java.sql.Types.REF</code> column value as
        * <code>java.sql.Ref</code>.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateRef(string columnName, oracle.jdbc2.Ref x);
        /** Update <code>java.sql.Types.REF</code> column value as
            <code>java.sql.REF</code>.
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateREF(string columnName, oracle.sql.REF x);
        /** Update <code>java.sql.Types.ROWID</code> column value as
            <code>java.sql.ROWID</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateROWID(int columnIndex, oracle.sql.ROWID x);
        /** Update <code>java.sql.Types.ROWID</code> column value as
            <code>java.sql.ROWID</code>.

            @param columnName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateROWID(string columnName, oracle.sql.ROWID x);
        /** Update <code>java.sql.Types.STRUCT</code> type column value as
            <code>java.sql.STRUCT</code>.

            @param columnIndex Column index
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateSTRUCT(int columnIndex, oracle.sql.STRUCT x);
        /** Update <code>java.sql.Types.STRUCT</code> type column value as
            <code>java.sql.STRUCT</code>.

            @param columnName Column name
        */
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateSTRUCT(string columnName, oracle.sql.STRUCT x);

        /// <summary>
        /// Read the returned Reader to the end before reading another column or moving the cursor,
        /// because the next getter call on this result set may close it.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.io.Reader getCharacterStream(int p0);

        // Source JDBC 2.0 methods

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.io.Reader getCharacterStream(string p0);

        /// <summary>
        /// Keeps the value's full scale and yields null for SQL NULL rather than zero, so callers
        /// must check for null before doing arithmetic.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.math.BigDecimal getBigDecimal(int p0);

        /// <summary>
        /// Looks the column up by name, ignoring case, and uses the first match when a label
        /// repeats.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.math.BigDecimal getBigDecimal(string p0);

        /// <summary>
        /// Returns false for a result with no rows, so a false here does not mean the cursor has
        /// moved.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool isBeforeFirst();

        /// <summary>
        /// Like isBeforeFirst, this returns false when the result has no rows at all.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool isAfterLast();

        /// <summary>
        /// True only while the cursor is on row 1.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool isFirst();

        /// <summary>
        /// May have to fetch one row ahead to learn whether another row follows, which can cost a
        /// round trip.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool isLast();

        /// <summary>
        /// Has no effect on an empty result and throws on a TYPE_FORWARD_ONLY result set.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void beforeFirst();

        /// <summary>
        /// Has no effect on an empty result and throws on a TYPE_FORWARD_ONLY result set.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void afterLast();

        /// <summary>
        /// Returns false when there are no rows and throws on a TYPE_FORWARD_ONLY result set.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool first();

        /// <summary>
        /// Returns false when there are no rows and throws on a TYPE_FORWARD_ONLY result set.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool last();

        /// <summary>
        /// Row numbers start at 1, and 0 means there is no current row, for example before the
        /// first row or after the last.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        int getRow();

        /// <summary>
        /// A positive p0 counts from the start and a negative one from the end, so with 5 rows
        /// absolute(-2) lands on row 4. absolute(0) moves before the first row. absolute(7) moves
        /// after the last row and returns false.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool absolute(int p0);

        /// <summary>
        /// Moves p0 rows from the current row and needs a current row to exist, while 0 leaves the
        /// cursor where it is. On row 2 of 5, relative(-3) goes before the first row and
        /// relative(4) goes after the last, and both return false.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool relative(int p0);

        /// <summary>
        /// Returns false once the cursor has moved before the first row.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool previous();

        /// <summary>
        /// Takes FETCH_FORWARD, FETCH_REVERSE or FETCH_UNKNOWN (1000 to 1002) as a hint only. A
        /// TYPE_FORWARD_ONLY result set accepts only FETCH_FORWARD and throws for the other two.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void setFetchDirection(int p0);

        /// <summary>
        /// Returns one of the FETCH_ constants declared above.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        int getFetchDirection();

        /// <summary>
        /// The number of rows to fetch per round trip, given as a hint. A value of 0 leaves the
        /// choice to the driver, and a negative value throws.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void setFetchSize(int p0);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        int getFetchSize();

        /// <summary>
        /// Returns one of TYPE_FORWARD_ONLY, TYPE_SCROLL_INSENSITIVE or TYPE_SCROLL_SENSITIVE (1003
        /// to 1005).
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        int getType();

        /// <summary>
        /// The update and row-changing methods below need CONCUR_UPDATABLE (1008). With
        /// CONCUR_READ_ONLY (1007) they throw.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        int getConcurrency();

        /// <summary>
        /// Returns false whenever updates cannot be detected, so a false result does not prove the
        /// row is unchanged.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool rowUpdated();

        /// <summary>
        /// Like rowUpdated, a false result here may only mean that inserts cannot be detected.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool rowInserted();

        /// <summary>
        /// A deleted row may stay in place as a hole, and this is how to tell.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        bool rowDeleted();

        /// <summary>
        /// Every update method changes only the current row's buffer. Nothing reaches the database
        /// until updateRow or insertRow is called.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateNull(int p0);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBoolean(int p0, bool p1);

        /// <summary>
        /// Java bytes are signed, so the value has to lie in -128 to 127.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateByte(int p0, sbyte p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateShort(int p0, short p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateInt(int p0, int p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateLong(int p0, long p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateFloat(int p0, float p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateDouble(int p0, double p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBigDecimal(int p0, java.math.BigDecimal p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateString(int p0, string p1);

        /// <summary>
        /// Takes sbyte[] because Java bytes are signed, so data held in a .NET byte[] has to be
        /// converted first.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBytes(int p0, sbyte[] p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateDate(int p0, java.sql.Date p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateTime(int p0, java.sql.Time p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateTimestamp(int p0, java.sql.Timestamp p1);

        /// <summary>
        /// p2 is the number of bytes to read from the stream.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateAsciiStream(int p0, java.io.InputStream p1, int p2);

        /// <summary>
        /// p2 is the number of bytes to read from the stream.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBinaryStream(int p0, java.io.InputStream p1, int p2);

        /// <summary>
        /// p2 is the number of characters to read from the Reader.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateCharacterStream(int p0, java.io.Reader p1, int p2);

        /// <summary>
        /// For DECIMAL and NUMERIC targets, p2 is the number of digits kept after the decimal
        /// point, so 2 stores 12.345 with two decimals. It is ignored for every other type.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateObject(int p0, System.Object p1, int p2);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateObject(int p0, System.Object p1);

        /// <summary>
        /// The name-keyed updaters mirror the index-keyed ones above. The name picks the first
        /// column with that label, ignoring case.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateNull(string p0);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBoolean(string p0, bool p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateByte(string p0, sbyte p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateShort(string p0, short p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateInt(string p0, int p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateLong(string p0, long p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateFloat(string p0, float p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateDouble(string p0, double p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBigDecimal(string p0, java.math.BigDecimal p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateString(string p0, string p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBytes(string p0, sbyte[] p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateDate(string p0, java.sql.Date p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateTime(string p0, java.sql.Time p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateTimestamp(string p0, java.sql.Timestamp p1);

        /// <summary>
        /// p2 is the number of bytes to read from the stream.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateAsciiStream(string p0, java.io.InputStream p1, int p2);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateBinaryStream(string p0, java.io.InputStream p1, int p2);

        /// <summary>
        /// p2 is the number of characters to read from the Reader.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateCharacterStream(string p0, java.io.Reader p1, int p2);

        /// <summary>
        /// p2 is the scale, with the same meaning as in the index-keyed form.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateObject(string p0, System.Object p1, int p2);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateObject(string p0, System.Object p1);

        /// <summary>
        /// Valid only while the cursor is on the insert row. It throws if any non-nullable column
        /// has not been given a non-null value.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void insertRow();

        /// <summary>
        /// Writes the buffered changes for the current row and throws while the cursor is on the
        /// insert row. Moving the cursor before this call discards those changes.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void updateRow();

        /// <summary>
        /// Removes the current row from the database and throws while the cursor is on the insert
        /// row.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void deleteRow();

        /// <summary>
        /// Reloads the current row from the database and drops any update calls not yet written by
        /// updateRow. It throws on the insert row.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void refreshRow();

        /// <summary>
        /// Discards buffered changes to the current row. It does nothing after updateRow has
        /// already written them and throws on the insert row.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void cancelRowUpdates();

        /// <summary>
        /// Remembers the current position so moveToCurrentRow can return to it. While on the insert
        /// row, set a column before reading it back.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void moveToInsertRow();

        /// <summary>
        /// Returns to the row remembered by moveToInsertRow and has no effect when the cursor is
        /// not on the insert row.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        void moveToCurrentRow();

        /// <summary>
        /// Returns null when the result set was not produced by a Statement.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.sql.Statement getStatement();

        /// <summary>
        /// p1 maps SQL user-defined type names to the classes to build for them, and it is used
        /// instead of the connection's own mapping.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        System.Object getObject(int p0, java.util.Dictionary p1);

        /// <summary>
        /// Returns the JDBC 2.0 type oracle.jdbc2.Ref, while getREF above returns the driver's
        /// oracle.sql.REF.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.jdbc2.Ref getRef(int p0);

        /// <summary>
        /// Returns oracle.jdbc2.Blob, while getBLOB above returns oracle.sql.BLOB.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.jdbc2.Blob getBlob(int p0);

        /// <summary>
        /// Returns oracle.jdbc2.Clob, while getCLOB above returns oracle.sql.CLOB.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.jdbc2.Clob getClob(int p0);

        /// <summary>
        /// Returns oracle.jdbc2.Array, while getARRAY above returns oracle.sql.ARRAY.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.jdbc2.Array getArray(int p0);

        /// <summary>
        /// Uses the same type map as the index form, with the column chosen by name.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        System.Object getObject(string p0, java.util.Dictionary p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.jdbc2.Ref getRef(string p0);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.jdbc2.Blob getBlob(string p0);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.jdbc2.Clob getClob(string p0);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        oracle.jdbc2.Array getArray(string p0);

        /// <summary>
        /// p1 supplies the time zone used when the database stores none. Midnight read with a UTC+2
        /// calendar gives a millisecond value two hours earlier than the same value read with a UTC
        /// calendar.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.sql.Date getDate(int p0, java.util.Calendar p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.sql.Date getDate(string p0, java.util.Calendar p1);

        /// <summary>
        /// p1 supplies the time zone in the same way as for getDate.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.sql.Time getTime(int p0, java.util.Calendar p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.sql.Time getTime(string p0, java.util.Calendar p1);

        /// <summary>
        /// p1 supplies the time zone in the same way as for getDate.
        /// </summary>
        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.sql.Timestamp getTimestamp(int p0, java.util.Calendar p1);

        [JavaThrownExceptions(("1;java/sql/SQLException;"))]
        java.sql.Timestamp getTimestamp(string p0, java.util.Calendar p1);
    }
}
