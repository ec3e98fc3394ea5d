/*
 * Answers two JDBC metadata queries for an Oracle connection by assembling SQL text and running it
 * on that connection. getColumns joins fragments over the data dictionary views. It picks the
 * select list, FROM list and WHERE clause from the connection's synonym and remarks settings, then
 * binds the caller's name patterns by position. getTypeInfo builds a UNION of one-row selects from
 * dual, one per advertised type, and lets the server version number set some widths and decide
 * whether some rows appear. Both return an OracleResultSet marked to close its statement, so
 * closing the result also releases the statement the caller never sees.
 */
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using java.lang;
using java.sql;
using com.ms.vjsharp.cor;
using oracle.jdbc.@internal;

namespace oracle.jdbc.driver
{
    public class OracleDatabaseMetaData : oracle.jdbc.OracleDatabaseMetaData
    {
        /// <summary>
        /// Hands the connection to the base class; both query methods below read settings and run
        /// their SQL through this.connection.
        /// </summary>
        public OracleDatabaseMetaData(oracle.jdbc.@internal.OracleConnection paramOracleConnection)
              : base(paramOracleConnection)
        {

        }

        /// <summary>
        /// Overload for the driver's own connection class. It casts to the internal interface and
        /// delegates, so an object that does not implement that interface fails the cast with
        /// InvalidCastException.
        /// </summary>
        public OracleDatabaseMetaData(OracleConnection paramOracleConnection)
            : this((oracle.jdbc.@internal.OracleConnection)paramOracleConnection)
        {

        }


        /// <summary>
        /// Synchronized on this instance, so concurrent getColumns calls on one metadata object run
        /// one at a time. paramString2, paramString3 and paramString4 are LIKE patterns for owner,
        /// table name and column name.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override ResultSet getColumns(string paramString1, string paramString2, string paramString3, string paramString4)
        {
            // The query is assembled from these fragments in a fixed order: select list, FROM
            // list, WHERE clause, optional join conditions, then ORDER BY. The FROM-list items
            // start with a comma and end without a newline, so their append order is what keeps
            // the text valid.
            string str1 = "SELECT NULL AS table_cat,\n";
            string str2 = "       t.owner AS table_schem,\n       t.table_name AS table_name,\n";
            // With synonyms included, DECODE reports the synonym's owner and name when a synonym
            // row joined. It falls back to the table's own owner and name when the outer join left
            // s NULL. For example, synonym PUBLIC.EMP over SCOTT.EMP yields schema PUBLIC and
            // table EMP.
            string str3 = "       DECODE(s.owner, NULL, t.owner, s.owner)\n              AS table_schem,\n       DECODE(s.synonym_name, NULL, t.table_name, s.synonym_name)\n              AS table_name,\n";
            // DECODE maps the dictionary type name to the numeric code in data_type, and any name
            // not listed, such as a TIMESTAMP or INTERVAL with other precisions, falls to 1111.
            // DATE becomes 93 when the connection's m_v8compatible flag is set and 91 otherwise,
            // the same switch getTypeInfo uses. column_size takes data_precision and falls back to
            // data_length when precision is null, so NUMBER(10,2) gives 10 and VARCHAR2(30) gives
            // 30.
            string str4 = "       t.column_name AS column_name,\n       DECODE (t.data_type, 'CHAR', 1, 'VARCHAR2', 12, 'NUMBER', 3,\n               'LONG', -1, 'DATE', " + ((!((OracleConnection)this.connection).m_v8compatible) ? "91" : "93") + ", 'RAW', -3, 'LONG RAW', -4,  \n" + "               'BLOB', 2004, 'CLOB', 2005, 'BFILE', -13, 'FLOAT', 6, \n" + "               'TIMESTAMP(6)', 93, 'TIMESTAMP(6) WITH TIME ZONE', -101, \n" + "               'TIMESTAMP(6) WITH LOCAL TIME ZONE', -102, \n" + "               'INTERVAL YEAR(2) TO MONTH', -103, \n" + "               'INTERVAL DAY(2) TO SECOND(6)', -104, \n" + "               'BINARY_FLOAT', 100, 'BINARY_DOUBLE', 101, \n" + "               1111)\n" + "              AS data_type,\n" + "       t.data_type AS type_name,\n" + "       DECODE (t.data_precision, null, t.data_length, t.data_precision)\n" + "              AS column_size,\n" + "       0 AS buffer_length,\n" + "       t.data_scale AS decimal_digits,\n" + "       10 AS num_prec_radix,\n" + "       DECODE (t.nullable, 'N', 0, 1) AS nullable,\n";
            // c.comments only works once the all_col_comments table and its join are appended
            // below. Both remarks variants keep the column count and order the same.
            string str5 = "       c.comments AS remarks,\n";
            string str6 = "       NULL AS remarks,\n";
            // nullable and is_nullable both come from t.nullable: 'N' gives 0 and 'NO', and any
            // other value gives 1 and 'YES'.
            string str7 = "       t.data_default AS column_def,\n       0 AS sql_data_type,\n       0 AS sql_datetime_sub,\n       t.data_length AS char_octet_length,\n       t.column_id AS ordinal_position,\n       DECODE (t.nullable, 'N', 'NO', 'YES') AS is_nullable\n";
            string str8 = "FROM all_tab_columns t";
            string str9 = ", all_synonyms s";
            string str10 = ", all_col_comments c";
            // ESCAPE '/' lets a caller match a literal wildcard by putting '/' before it, so
            // 'EMP/_X' matches only EMP_X and not EMPAX.
            string str11 = "WHERE t.owner LIKE ? ESCAPE '/'\n  AND t.table_name LIKE ? ESCAPE '/'\n  AND t.column_name LIKE ? ESCAPE '/'\n";
            // Synonym variant with five placeholders in this order: table owner, synonym owner,
            // table name, synonym name, column name. A row passes if either the table itself or a
            // synonym pointing at its owner matches the schema and name patterns.
            string str12 = "WHERE (t.owner LIKE ? ESCAPE '/' OR\n       (s.owner LIKE ? ESCAPE '/' AND t.owner = s.table_owner))\n  AND (t.table_name LIKE ? ESCAPE '/' OR\n       s.synonym_name LIKE ? ESCAPE '/')\n  AND t.column_name LIKE ? ESCAPE '/'\n";
            // The (+) outer joins keep columns that have no comment row; their remarks come back
            // NULL instead of the column dropping out.
            string str13 = "  AND t.owner = c.owner (+)\n  AND t.table_name = c.table_name (+)\n  AND t.column_name = c.column_name (+)\n";
            // Outer-joins synonyms by table name, then keeps a row only when the synonym owner
            // equals the table owner, is PUBLIC, or is NULL because no synonym matched. It also
            // keeps a row when the synonym owner matches the schema pattern and its table_owner is
            // t.owner. Its single placeholder is the sixth bind.
            string str14 = "  AND s.table_name (+) = t.table_name\n  AND ((DECODE(s.owner, t.owner, 'OK',\n                       'PUBLIC', 'OK',\n                       NULL, 'OK',\n                       'NOT OK') = 'OK') OR\n       (s.owner LIKE ? AND t.owner = s.table_owner))";
            // Sorts by the output aliases, so with synonyms the order follows the reported synonym
            // schema and name rather than the table's.
            string str15 = "ORDER BY table_schem, table_name, ordinal_position\n";
            string str16 = str1;
            // The synonym flag here must also choose the FROM list, the WHERE variant, the synonym
            // join and the six-value binding below. Otherwise placeholders and SQL text go out of
            // step.
            if (this.connection.getIncludeSynonyms())
                str16 = new StringBuffer(str16).append(str3).ToString();
            else
                str16 = new StringBuffer(str16).append(str2).ToString();
            str16 = new StringBuffer(str16).append(str4).ToString();
            // This remarks choice must agree with the later remarks checks that add the comments
            // table and its join. Otherwise c would be referenced without being in FROM.
            if (this.connection.getRemarksReporting())
                str16 = new StringBuffer(str16).append(str5).ToString();
            else
                str16 = new StringBuffer(str16).append(str6).ToString();
            str16 = new StringBuffer(str16).append(str7).ToString();
            str16 = new StringBuffer(str16).append(str8).ToString();
            // The comments table is appended before synonyms, so with both settings on the FROM
            // list reads all_tab_columns t, all_col_comments c, all_synonyms s.
            if (this.connection.getRemarksReporting())
                str16 = new StringBuffer(str16).append(str10).ToString();
            if (this.connection.getIncludeSynonyms())
                str16 = new StringBuffer(str16).append(str9).ToString();
            // The leading newline ends the FROM list; without it the last alias would run straight
            // into WHERE.
            if (this.connection.getIncludeSynonyms())
                str16 = new StringBuffer(str16).append("\n").append(str12).ToString();
            else
                str16 = new StringBuffer(str16).append("\n").append(str11).ToString();
            if (this.connection.getRemarksReporting())
                str16 = new StringBuffer(str16).append(str13).ToString();
            if (this.connection.getIncludeSynonyms())
                str16 = new StringBuffer(str16).append(str14).ToString();
            // The synonym join fragment ends without a newline, so this newline keeps ORDER BY on
            // its own line.
            str16 = new StringBuffer(str16).append("\n").append(str15).ToString();
            // trace receives the complete statement text, before any values are bound.
            this.connection.trace("getColumns final SQL statement is:\n" + str16);
            PreparedStatement localPreparedStatement = this.connection.prepareStatement(str16);
            // Binds must follow the placeholder order in the text: five from the synonym WHERE
            // clause, then a sixth for the synonym join fragment, which reuses the schema pattern.
            // Without synonyms there are only three: owner, table name and column name.
            if (this.connection.getIncludeSynonyms())
            {
                // Null patterns bind as '%', so getColumns(null, null, "EMP", null) lists every
                // column of tables named EMP in any visible schema.
                localPreparedStatement.setString(1, (paramString2 != null) ? paramString2 : "%");
                localPreparedStatement.setString(2, (paramString2 != null) ? paramString2 : "%");
                localPreparedStatement.setString(3, (paramString3 != null) ? paramString3 : "%");
                localPreparedStatement.setString(4, (paramString3 != null) ? paramString3 : "%");
                localPreparedStatement.setString(5, (paramString4 != null) ? paramString4 : "%");
                localPreparedStatement.setString(6, paramString2 != null ? paramString2 : "%");
            }
            else
            {
                localPreparedStatement.setString(1, (paramString2 != null) ? paramString2 : "%");
                localPreparedStatement.setString(2, (paramString3 != null) ? paramString3 : "%");
                localPreparedStatement.setString(3, (paramString4 != null) ? paramString4 : "%");
            }
            // The result is cast to the driver's internal result set type so closeStatementOnClose
            // can be called on it.
            oracle.jdbc.@internal.OracleResultSet localOracleResultSet = (oracle.jdbc.@internal.OracleResultSet)localPreparedStatement.executeQuery();
            // The prepared statement is never handed to the caller, so marking the result set to
            // close it is what releases it.
            localOracleResultSet.closeStatementOnClose();
            return localOracleResultSet;
        }

        /// <summary>
        /// Not synchronized, unlike getColumns. Builds one row per advertised type as a UNION of
        /// selects from dual and runs it on a new Statement.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public override ResultSet getTypeInfo()
        {
            this.connection.trace("getTypeInfo");
            java.sql.Statement localStatement = this.connection.createStatement();
            // The server version number i sets column widths and decides whether LOB and object
            // rows are included. Below 8100, CHAR and RAW report 255 and VARCHAR2 reports 2000;
            // otherwise they report 2000, 2000 and 4000.
            int i = this.connection.getVersionNumber();
            // Every branch must list the same 18 columns in the same order, because UNION pairs
            // columns by position. A new type row has to repeat the whole list.
            string str1 = "select\n 'NUMBER' as type_name, 2 as data_type, 38 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n 'NUMBER' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            // These NUMBER rows advertise NUMBER under further data_type codes, each with its own
            // precision and a create_params hint such as '(1)'. UNION keeps them all because
            // data_type and precision differ.
            string str2 = "union select 'NUMBER' as type_name, -7 as data_type, 1 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \n'(1)' as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'NUMBER' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str3 = "union select 'NUMBER' as type_name, -6 as data_type, 3 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \n'(3)' as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'NUMBER' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str4 = "union select 'NUMBER' as type_name, 5 as data_type, 5 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \n'(5)' as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'NUMBER' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str5 = "union select 'NUMBER' as type_name, 4 as data_type, 10 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \n'(10)' as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'NUMBER' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str6 = "union select 'NUMBER' as type_name, -5 as data_type, 38 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \nNULL as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'NUMBER' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str7 = "union select 'FLOAT' as type_name, 6 as data_type, 63 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \nNULL as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'FLOAT' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str8 = "union select 'REAL' as type_name, 7 as data_type, 63 as precision,\nNULL as literal_prefix, NULL as literal_suffix, \nNULL as create_params, 1 as nullable, 0 as case_sensitive, 3 as searchable,\n0 as unsigned_attribute, 1 as fixed_prec_scale, 0 as auto_increment,\n'REAL' as local_type_name, -84 as minimum_scale, 127 as maximum_scale,\nNULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            // '''' is SQL for a one-character string holding a quote, so character types report a
            // single quote as both literal prefix and suffix.
            string str9 = "union select\n 'CHAR' as type_name, 1 as data_type, " + ((i < 8100) ? 255 : 2000) + " as precision,\n" + " '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n" + " 1 as nullable, 1 as case_sensitive, 3 as searchable,\n" + " 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n" + " 'CHAR' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n" + " NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\n" + "from dual\n";
            string str10 = "union select\n 'VARCHAR2' as type_name, 12 as data_type, " + ((i < 8100) ? 2000 : 4000) + " as precision,\n" + " '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n" + " 1 as nullable, 1 as case_sensitive, 3 as searchable,\n" + " 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n" + " 'VARCHAR2' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n" + " NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\n" + "from dual\n";
            // LONG and LONG RAW report precision 2147483647, the int maximum, and searchable 0.
            string str11 = "union select\n 'LONG' as type_name, -1 as data_type, 2147483647 as precision,\n '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n 1 as nullable, 1 as case_sensitive, 0 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'LONG' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            // DATE's data_type uses the same m_v8compatible switch as getColumns: 93 when set, 91
            // otherwise. The second DATE row below is fixed at 92, and UNION keeps both because
            // data_type differs.
            string str12 = "union select\n 'DATE' as type_name, " + (!((OracleConnection)this.connection).m_v8compatible ? "91" : "93") + "as data_type, 7 as precision,\n" + " NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n" + " 1 as nullable, 0 as case_sensitive, 3 as searchable,\n" + " 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n" + " 'DATE' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n" + " NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\n" + "from dual\n";
            string str13 = "union select\n 'DATE' as type_name, 92 as data_type, 7 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'DATE' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str14 = "union select\n 'INTERVALYM' as type_name, -103 as data_type, 5 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'INTERVALYM' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str15 = "union select\n 'INTERVALDS' as type_name, -104 as data_type, 4 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'INTERVALDS' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str16 = "union select\n 'TIMESTAMP' as type_name, 93 as data_type, 11 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'TIMESTAMP' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str17 = "union select\n 'TIMESTAMP WITH TIME ZONE' as type_name, -101 as data_type, 13 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'TIMESTAMP WITH TIME ZONE' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str18 = "union select\n 'TIMESTAMP WITH LOCAL TIME ZONE' as type_name, -102 as data_type, 11 as precision,\n NULL as literal_prefix, NULL as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 3 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'TIMESTAMP WITH LOCAL TIME ZONE' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str19 = "union select\n 'RAW' as type_name, -3 as data_type, " + ((i < 8100) ? 255 : 2000) + " as precision,\n" + " '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n" + " 1 as nullable, 0 as case_sensitive, 3 as searchable,\n" + " 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n" + " 'RAW' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n" + " NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\n" + "from dual\n";
            string str20 = "union select\n 'LONG RAW' as type_name, -4 as data_type, 2147483647 as precision,\n '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n 1 as nullable, 0 as case_sensitive, 0 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'LONG RAW' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            // The text from getLobPrecision is spliced in unquoted as the precision of both BLOB
            // and CLOB, so it has to be a valid SQL numeric expression.
            string str21 = OracleDatabaseMetaData.getLobPrecision();
            string str22 = "union select\n 'BLOB' as type_name, 2004 as data_type, " + str21 + " as precision,\n" + " null as literal_prefix, null as literal_suffix, NULL as create_params,\n" + " 1 as nullable, 0 as case_sensitive, 0 as searchable,\n" + " 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n" + " 'BLOB' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n" + " NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\n" + "from dual\n";
            string str23 = "union select\n 'CLOB' as type_name, 2005 as data_type, " + str21 + " as precision,\n" + " '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n" + " 1 as nullable, 1 as case_sensitive, 0 as searchable,\n" + " 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n" + " 'CLOB' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n" + " NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\n" + "from dual\n";
            string str24 = "union select\n 'ARRAY' as type_name, 2003 as data_type, 0 as precision,\n '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n 1 as nullable, 1 as case_sensitive, 0 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'ARRAY' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str25 = "union select\n 'REF' as type_name, 2006 as data_type, 0 as precision,\n '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n 1 as nullable, 1 as case_sensitive, 0 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'REF' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            string str26 = "union select\n 'STRUCT' as type_name, 2002 as data_type, 0 as precision,\n '''' as literal_prefix, '''' as literal_suffix, NULL as create_params,\n 1 as nullable, 1 as case_sensitive, 0 as searchable,\n 0 as unsigned_attribute, 0 as fixed_prec_scale, 0 as auto_increment,\n 'STRUCT' as local_type_name, 0 as minimum_scale, 0 as maximum_scale,\n NULL as sql_data_type, NULL as sql_datetime_sub, 10 as num_prec_radix\nfrom dual\n";
            // The append order below does not shape the output, because this ORDER BY sorts the
            // final rows by their numeric type code.
            string str27 = "order by data_type\n";
            StringBuffer localStringBuffer = new StringBuffer(str1);
            localStringBuffer.append(str9).append(str10).append(str12).append(str13).append(str16).append(str17).append(str18).append(str14).append(str15).append(str19).append(str11).append(str20).append(str2).append(str3).append(str4).append(str5).append(str6).append(str7).append(str8);
            string str28;
            // Servers at or above 8100 also get BLOB, CLOB, REF, ARRAY and STRUCT rows. Older ones
            // get an empty string, so the UNION ends at the REAL row.
            if (i >= 8100)
                str28 = new StringBuffer(str22).append(str23).append(str25).append(str24).append(str26).ToString();
            else
                str28 = "";
            string str29 = localStringBuffer.append(str28).append(str27).ToString();
            oracle.jdbc.@internal.OracleResultSet localOracleResultSet = (oracle.jdbc.@internal.OracleResultSet)localStatement.executeQuery(str29);
            // Closing the returned result set also closes the Statement created above, which the
            // caller never sees.
            localOracleResultSet.closeStatementOnClose();
            return localOracleResultSet;
        }
    }
}
