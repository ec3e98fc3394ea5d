/*
 * SQL text for the metadata queries that MetadataSqlRetriever runs against SQL Server. Most of
 * them read information_schema views. The version query chooses between an information_schema key
 * query and a system-table key query over sysobjects, syscolumns and sysindexes. That key query
 * reads one key position per run through @VAR, which a DECLARE prefix sets.
 */
using System;
using System.Text;


namespace genrap.odl_sql.metadata.impl {

public class MetadataSqlStmts {
    /// <summary>
    /// Skips three named system tables; the sixth column is a NULL literal so the row shape matches
    /// LIST_RESULT_TABLES_SQL.
    /// </summary>
    public const String LIST_COLUMNS_SQL = "SELECT   table_name, table_schema, column_name, is_nullable, data_type, NULL \n  FROM information_schema.columns\n WHERE table_name NOT IN ('dtproperties', 'sysconstraints', 'syssegments')\n ORDER BY table_name, table_schema";

    /// <summary>
    /// CHECK constraints are excluded here; any other type that tryMkKind does not know is dropped
    /// later.
    /// </summary>
    public const String LIST_CONSTRAINTS_SQL = "\t SELECT   tc.constraint_name tc_name, tc.constraint_schema tc_sch,\n tc.constraint_type tc_type, tc.table_name t_name,\n tc.table_schema t_sch\n FROM information_schema.table_constraints tc\n WHERE tc.constraint_type <> 'CHECK'\n ORDER BY tc.constraint_name, tc.constraint_schema";

    /// <summary>
    /// Pairs each foreign key with the constraint it references, joining on both name and schema.
    /// </summary>
    public const String LIST_FOREIGN_KEYS_SQL = "SELECT   tc.constraint_name fk_name, tc.constraint_schema fk_sch,\n rc.unique_constraint_name uq_name,\n rc.unique_constraint_schema uq_sch\n FROM information_schema.table_constraints tc\n JOIN information_schema.referential_constraints rc\n ON tc.constraint_name = rc.constraint_name\n AND tc.constraint_schema = rc.constraint_schema\n WHERE constraint_type = 'FOREIGN KEY'\n ORDER BY tc.constraint_name, tc.constraint_schema";

    /// <summary>
    /// Ordered by ordinal position within each constraint, so key columns arrive in key order.
    /// </summary>
    public const String LIST_FK_COLUMNS_SQL = "SELECT   tc.constraint_name fk_name, tc.constraint_schema fk_sch,\n  kcu.ordinal_position lp, kcu.column_name colname\n FROM information_schema.table_constraints tc\n JOIN information_schema.key_column_usage kcu\n ON tc.constraint_name = kcu.constraint_name\n AND tc.constraint_schema = kcu.constraint_schema\n WHERE constraint_type = 'FOREIGN KEY'\n ORDER BY tc.constraint_name, tc.constraint_schema, lp";


    private const String BUGFIXED_KEY_COLUMN_USAGE =
        "\n    SELECT \n        user_name(c_obj.uid) AS CONSTRAINT_SCHEMA , \n        i.name AS CONSTRAINT_NAME , \n        col.name AS COLUMN_NAME , \n        @VAR AS ORDINAL_POSITION \n    FROM sysobjects c_obj , \n        sysobjects t_obj , \n        syscolumns col , \n        sysindexes i \n    WHERE permissions(t_obj.id) != 0 \n        AND c_obj.xtype in ('UQ' ,'PK') \n        AND t_obj.id = c_obj.parent_obj \n        AND t_obj.xtype = 'U' \n        AND t_obj.id = col.id \n        AND \n        ( \n            col.name = index_col( quotename(user_name(t_obj.uid)) + '.' + quotename(t_obj.name),i.indid,@VAR) \n        ) \n        AND t_obj.id = i.id \n        AND c_obj.name = i.name ";

    private const String DECLARE_VARIABLE_SQL = "DECLARE @VAR INTEGER SELECT @VAR = ";

    private static readonly String LIST_PK_COLUMNS_SQL = new StringBuilder()
    .Append(DECLARE_VARIABLE_SQL).Append("1").Append("\n")
    .Append(BUGFIXED_KEY_COLUMN_USAGE).ToString();

    public MetadataSqlStmts() {
    }

    public static String getListPkColumnsSQL(int iteration) {
        String ret = new StringBuilder()
                    .Append(DECLARE_VARIABLE_SQL).Append(iteration).Append("\n")
                    .Append(BUGFIXED_KEY_COLUMN_USAGE).ToString();
        return ret;
    }

    public const String LIST_PK_COLUMNS_SQL_2005 =
            "SELECT \n    tc.constraint_name tc_name, \n    tc.constraint_schema tc_sch, \n    kcu.ordinal_position lp, \n    kcu.column_name colname \nFROM information_schema.table_constraints tc \nJOIN \n    information_schema.key_column_usage AS kcu \n    ON tc.constraint_name = kcu.constraint_name \n    AND tc.constraint_schema = kcu.constraint_schema \nWHERE constraint_type in ( 'PRIMARY KEY', 'UNIQUE') \nORDER BY tc.constraint_name, \n    tc.constraint_schema, kcu.ordinal_position";

    /// <summary>
    /// ISNULL turns an empty match into 0, so tryGetMaximumKeyCnt parses a number rather than null
    /// when no key exists.
    /// </summary>
    public const String MAX_KEY_COUNT =
        "SELECT \n    ISNULL(MAX(i.keycnt),0) AS maxcount \nFROM sysobjects c_obj , \n    sysobjects t_obj , \n    syscolumns col , \n    sysindexes i \nWHERE permissions(t_obj.id) != 0 \n    AND c_obj.xtype in ('UQ' ,'PK') \n    AND t_obj.id = c_obj.parent_obj \n    AND t_obj.xtype = 'U' \n    AND t_obj.id = col.id \n    AND t_obj.id = i.id \n    AND c_obj.name = i.name ";



    public const String BYGGY_CHECK_SQL = "SELECT cast(SERVERPROPERTY('ProductVersion') as varchar)";

    /// <summary>
    /// Routines are joined to sysobjects through OBJECT_ID of schema.name, and rows whose
    /// sysobjects category is 2 are left out.
    /// </summary>
    public const String LIST_ROUTINES_SQL = " SELECT \n routine_schema, routine_name, data_type\n FROM information_schema.routines JOIN sysobjects so ON\n (OBJECT_ID(routine_schema+'.'+routine_name) = so.id)\n WHERE so.category<>2";

    /// <summary>
    /// Rows marked as results are excluded, and ordering by ordinal position keeps each routine's
    /// parameters in declaration order.
    /// </summary>
    public const String LIST_PARAMETERS_SQL =
        "SELECT \n specific_schema, specific_name, \n parameter_mode, parameter_name, data_type \n FROM information_schema.parameters\n WHERE is_result <> 'YES' \n ORDER BY specific_schema, specific_name, ordinal_position";

    public const String LIST_RESULT_TABLES_SQL =
        "SELECT \n table_name, table_schema, column_name, \n is_nullable, data_type, NULL \n FROM information_schema.routine_columns\n ORDER By table_schema, table_name";
}
}
