/*
 * Holds the DB2 catalog queries that MetadataDB2Retriever runs when it reads a schema. They cover
 * columns of tables and views, foreign-key references, primary-key constraints with their table
 * columns, routines, routine parameters and result-table columns. Each selected column gets a
 * fixed alias, and the retriever reads the key rowsets by position, so select-list order cannot
 * change on its own. Most queries leave out the schemas listed in SCHEMAS, written out inline in
 * each WHERE clause.
 */
namespace genrap.odl_sql.metadata.impl
{
	using System;
	
	public class MetadataDB2SqlStmts
	{
		/// <summary>
		/// Schemas skipped by the listing queries. The queries repeat this list inline, so a change
		/// here must be made in each of them as well.
		/// </summary>
		private const String SCHEMAS = "('SYSCAT', 'SYSIBM', 'SYSSTAT', 'SYSTOOLS', 'SYSPROC', 'SQLJ', 'SYSFUN', 'SYSCATV82', 'DB2INFO', 'SYSIBMADM')";
		/// <summary>
		/// Table type codes accepted by LIST_COLUMNS_SQL, which also repeats them inline.
		/// </summary>
		private const String TABLES = "('T', 'A', 'S')";
		
		/// <summary>
		/// UNION combines the columns of catalog tables of the accepted types with those of views
		/// marked valid, and drops duplicate rows. MetadataRowsetHelper.asColumnsRowset turns the
		/// result into the column rowset.
		/// </summary>
		public static readonly String LIST_COLUMNS_SQL = "SELECT T.TABSCHEMA AS \"TABLE_SCHEMA\", " + "             T.TABNAME AS \"TABLE_NAME\", " + "             C.COLNAME AS \"COLUMN_NAME\", " + "             C.COLNO AS \"ORDINAL_POSITION\", " + "             C.TYPENAME AS \"DATA_TYPE\", " + "             C.NULLS AS \"IS_NULLABLE\" " + "FROM SYSCAT.TABLES T JOIN SYSCAT.COLUMNS C ON T.TABSCHEMA = C.TABSCHEMA AND T.TABNAME = C.TABNAME " + "WHERE T.TABSCHEMA NOT IN ('SYSCAT', 'SYSIBM', 'SYSSTAT', 'SYSTOOLS', 'SYSPROC', 'SQLJ', 'SYSFUN', 'SYSCATV82', 'DB2INFO', 'SYSIBMADM') " + "  AND T.TYPE IN ('T', 'A', 'S') " + "UNION " + "SELECT V.VIEWSCHEMA AS \"TABLE_SCHEMA\", " + "       V.VIEWNAME AS \"TABLE_NAME\", " + "       C.COLNAME AS \"COLUMN_NAME\", " + "       C.COLNO AS \"ORDINAL_POSITION\", " + "       C.TYPENAME AS \"DATA_TYPE\", " + "       C.NULLS AS \"IS_NULLABLE\" " + "FROM SYSCAT.VIEWS V JOIN SYSCAT.COLUMNS C ON V.VIEWSCHEMA = C.TABSCHEMA AND V.VIEWNAME = C.TABNAME " + "WHERE V.VIEWSCHEMA NOT IN ('SYSCAT', 'SYSIBM', 'SYSSTAT', 'SYSTOOLS', 'SYSPROC', 'SQLJ', 'SYSFUN', 'SYSCATV82', 'DB2INFO', 'SYSIBMADM') " + "  AND V.VALID = 'Y'";
		/// <summary>
		/// One row per reference constraint. The ten columns are read by position in
		/// asFKColumnsRowset, and the last one goes to tryMkType, which keeps only rows whose value
		/// is PRIMARY or UNIQUE.
		/// </summary>
		public static readonly String LIST_FK_COLUMNS_SQL = "SELECT FKSCHEMA AS \"FK_TABLE_SCHEMA\", " + "       FKTABLE AS \"FK_TABLE_NAME\", " + "       FKNAME AS \"FK_NAME\", " + "       FKCOLNAMES AS \"FK_COLUMN_NAME\", " + "       PKSCHEMA AS \"PK_TABLE_SCHEMA\", " + "       PKTABLE AS \"PK_TABLE_NAME\", " + "       PKNAME AS \"PK_NAME\", " + "       PKCOLNAMES AS \"PK_COLUMN_NAME\", " + "       COLCOUNT, " + "       TABSCHEMA AS \"UNIQUE_OR_PRIMARY\" " + "FROM SYSCAT.REFERENCES " + "WHERE PKSCHEMA NOT IN ('SYSCAT', 'SYSIBM', 'SYSSTAT', 'SYSTOOLS', 'SYSPROC', 'SQLJ', 'SYSFUN', 'SYSCATV82', 'DB2INFO', 'SYSIBMADM') " + "  AND FKSCHEMA NOT IN ('SYSCAT', 'SYSIBM', 'SYSSTAT', 'SYSTOOLS', 'SYSPROC', 'SQLJ', 'SYSFUN', 'SYSCATV82', 'DB2INFO', 'SYSIBMADM')";
		/// <summary>
		/// The join pairs each constraint of type 'P' with columns of its table, and each column's
		/// COLNO becomes KEY_SEQ. mergePKCols parses that value and compares it with the key's
		/// running column count.
		/// </summary>
		public static readonly String LIST_PK_COLUMNS_SQL = "SELECT K.STATUS AS \"STATUS\", " + "       K.TYPE AS \"KEY_TYPE\", " + "       K.TABSCHEMA AS \"TABLE_SCHEMA\", " + "       K.TABNAME AS \"TABLE_NAME\", " + "       K.CONSTNAME AS \"KEY_NAME\", " + "       C.COLNAME AS \"COLUMN_NAME\", " + "       C.COLNO AS \"KEY_SEQ\", " + "       C.COLORDER AS \"DATATYPE\" " + "FROM SYSCAT.TABCONST K JOIN SYSCAT.COLUMNS C ON K.TABSCHEMA = C.TABSCHEMA AND K.TABNAME = C.TABNAME " + "  AND K.TYPE = 'P'";
		/// <summary>
		/// Ordered by schema, routine name and ordinal, so each routine's parameters arrive
		/// together in position order.
		/// </summary>
		public static readonly String LIST_PARAMETERS_SQL = "SELECT SPECIFICNAME AS \"SPECIFIC_NAME\", " + "      ROUTINESCHEMA AS \"SPECIFIC_SCHEMA\", " + "      ROUTINENAME AS \"ROUTINE_NAME\", " + "      ORDINAL AS \"ORDINAL_POSITION\", " + "      PARMMODE AS \"PARAMETER_MODE\", " + "      ROUTINETYPE AS \"ROUTINE_TYPE\", " + "      TABSCHEMA AS \"TABLE_SCHEMA\", " + "      TYPENAME AS \"DATA_TYPE\", " + "      TYPESCHEMA AS \"DATA_SCHEMA\", " + "      PARM_HIERARCHY AS \"PARM_HIERARCHY\", " + "      SCALE AS \"SIZE\", " + "      TABNAME AS \"TABLE_NAME\" " + "FROM SYSCAT.ROUTINEPARMS " + "WHERE ROUTINESCHEMA NOT IN ('SYSCAT', 'SYSIBM', 'SYSSTAT', 'SYSTOOLS', 'SYSPROC', 'SQLJ', 'SYSFUN', 'SYSCATV82', 'DB2INFO', 'SYSIBMADM') " + "ORDER BY ROUTINESCHEMA, ROUTINENAME, ORDINAL";
		/// <summary>
		/// Ordered by schema and name first, so routines sharing a qualified name are adjacent and
		/// createFunctions indexes the first of them.
		/// </summary>
		public static readonly String LIST_ROUTINES_SQL = "SELECT SPECIFICNAME AS \"SPECIFIC_NAME\", " + "      ROUTINENAME AS \"ROUTINE_NAME\", " + "      ROUTINESCHEMA AS \"ROUTINE_SCHEMA\", " + "      ROUTINETYPE AS \"ROUTINE_TYPE\", " + "      DEFINER AS \"ROUTINE_AUTH\", " + "      ORIGIN AS \"ORIGIN\", " + "      LANGUAGE AS \"LANGUAGE\", " + "      TYPENAME AS \"DATA_TYPE\", " + "      TYPESCHEMA AS \"DATA_SCHEMA\", " + "      TABSCHEMA AS \"TABLE_SCHEMA\", " + "             TEXT AS \"TEXT\", " + "             TABNAME AS \"TABLE_NAME\", " + "      " + "             PARM_COUNT AS \"PARM_COUNT\" " + "FROM SYSCAT.ROUTINES " + "WHERE ROUTINESCHEMA NOT IN ('SYSCAT', 'SYSIBM', 'SYSSTAT', 'SYSTOOLS', 'SYSPROC', 'SQLJ', 'SYSFUN', 'SYSCATV82', 'DB2INFO', 'SYSIBMADM') " + "ORDER BY ROUTINESCHEMA, ROUTINENAME, ORIGIN, LANGUAGE, ROUTINEID";
		/// <summary>
		/// No schema filter applies here. These columns reach MetadataUtil.getTables as
		/// resultTables, alongside the ordinary column listing.
		/// </summary>
		public static readonly String LIST_RESULT_TABLES_SQL = "SELECT RT.TABSCHEMA AS \"TABLE_SCHEMA\", " + "             RT.TABNAME AS \"TABLE_NAME\", " + "             C.COLNAME AS \"COLUMN_NAME\", " + "             C.COLNO AS \"ORDINAL_POSITION\", " + "             C.TYPENAME AS \"DATA_TYPE\", " + "             C.NULLS AS \"IS_NULLABLE\" " + "FROM SYSCAT.RESULTTABLES RT JOIN SYSCAT.COLUMNS C ON RT.TABSCHEMA = C.TABSCHEMA AND RT.TABNAME = C.TABNAME";
	}
}
