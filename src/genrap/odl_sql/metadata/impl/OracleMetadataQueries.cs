/*
 * SQL text for reading Oracle schema metadata: table columns, key constraints and their columns,
 * and stored functions with their arguments. The retriever reads each result by column position,
 * so the order of each select list is part of the contract with its row-mapping code. Table and
 * key queries read the current user's own dictionary views, while the function queries read
 * all_arguments across every owner.
 */
using System;

namespace genrap.odl_sql.metadata.impl
{
  public class OracleMetadataQueries : System.Object
  {
    public OracleMetadataQueries()
    {
    }

    /// <summary>
    /// Select order is table, owner, column, nullable flag, type, scale; the retriever maps
    /// positions 0 to 5 in that order.
    /// </summary>
    public const System.String LIST_COLUMNS_SQL = "SELECT table_name, user, column_name, nullable, data_type, data_scale\n FROM user_tab_columns";

    /// <summary>
    /// For foreign keys ('R') the reported owner is r_owner, the owner of the referenced key; for
    /// primary and unique keys it is the constraint's own owner.
    /// </summary>
    public const System.String LIST_CONSTRAINTS_SQL = "SELECT constraint_name, user u, constraint_type, table_name, \n CASE WHEN constraint_type='R' THEN r_owner ELSE owner END table_owner\n FROM user_constraints\n WHERE constraint_type in ('P', 'U', 'R')\n ORDER BY constraint_name, u";

    /// <summary>
    /// One row per foreign key, pairing it with the name and owner of the unique or primary key it
    /// references.
    /// </summary>
    public const System.String LIST_FOREIGN_KEYS_SQL = "SELECT constraint_name fk_name, user fk_sch,\n r_constraint_name uq_name, r_owner uq_sch\n  FROM user_constraints                  \n  WHERE constraint_type = 'R' \n ORDER BY constraint_name, fk_sch";

    /// <summary>
    /// Columns of foreign keys, ordered by position inside each constraint so the key's column list
    /// comes out in declared order.
    /// </summary>
    public const System.String LIST_FK_COLUMNS_SQL = "SELECT cc.constraint_name c_name, user c_own, \n cc.position lp, cc.column_name colname, cs.constraint_type c_type\n FROM user_cons_columns cc JOIN user_constraints cs ON\n (cc.constraint_name = cs.constraint_name\n AND cc.owner= cs.owner)                      \n WHERE cs.constraint_type = 'R'        \n ORDER BY cc.constraint_name, c_own, cc.position";

    /// <summary>
    /// Same shape as the foreign-key column query, but for primary and unique keys.
    /// </summary>
    public const System.String LIST_PK_COLUMNS_SQL = "\n SELECT cc.constraint_name c_name, user c_own, \n cc.position lp, cc.column_name colname, cs.constraint_type c_type\n FROM user_cons_columns cc JOIN user_constraints cs ON\n (cc.constraint_name = cs.constraint_name\n AND cc.owner= cs.owner)                     \n WHERE cs.constraint_type in ('P', 'U')\n ORDER BY cc.constraint_name, c_own, cc.position";

    /// <summary>
    /// Shared select prefix for the routine and parameter queries, so both start with name, owner,
    /// package in columns 0 to 2.
    /// </summary>
    private const System.String SCHAMA_FUNCTION_SQL_PART = "SELECT\n ua.object_name as function_name,\n u.username, ua.package_name,";

    /// <summary>
    /// Keeps only function argument rows whose argument_name is null, adding overload and
    /// deprecated as columns 3 and 4.
    /// </summary>
    public static readonly System.String LIST_ROUTINES_SQL = OracleMetadataQueries.SCHAMA_FUNCTION_SQL_PART + " ua.overload,ua.deprecated\n FROM all_arguments ua\n JOIN all_users u\n ON ua.owner = u.username\n WHERE ua.object_type ='FUNCTION' AND ua.argument_name IS NULL\n ORDER BY ua.object_id";

    /// <summary>
    /// Ordering by object, position, level and sequence keeps each function's arguments together,
    /// with nested levels right after their parent; the retriever depends on this order.
    /// </summary>
    public static readonly System.String LIST_PARAMETERS_SQL = OracleMetadataQueries.SCHAMA_FUNCTION_SQL_PART + " ua.argument_name,ua.position,ua.in_out,ua.data_type,ua.data_level,ua.sequence,ua.data_scale,ua.overload,ua.deprecated\n FROM all_arguments ua\n JOIN all_users u\n ON ua.owner = u.username\n WHERE ua.object_type ='FUNCTION' AND ua.position IS NOT NULL \n ORDER BY ua.object_id,ua.position,ua.data_level,ua.sequence,ua.data_type";

    /// <summary>
    /// Every argument row of functions whose position-0 argument has data type TABLE and a non-null
    /// type name; data_scale lands in column 9.
    /// </summary>
    public static readonly System.String LIST_RESULT_TABLES_SQL = "SELECT\n ua.object_name table_name,\n u.username, ua.package_name , \n ua.argument_name column_name, \n ua.data_type,\n ua.position,\n ua.in_out,\n return_elem,\n has_id,\n ua.data_scale,\n ua.overload,\n ua.deprecated\n FROM all_arguments ua\n JOIN all_users u\n ON ua.owner = u.username\n WHERE object_type ='FUNCTION'\n AND object_id IN (\n SELECT object_id\n FROM all_arguments a\n LEFT JOIN (\n SELECT owner return_owner, type_name return_type\n FROM all_types\n WHERE typecode = 'TABLE'\n AND type_name = 'NIKLES_RESULT_TAB') r\n ON r.return_owner = a.owner\n AND r.return_type = a.type_name\n WHERE position=0\n AND data_type = 'TABLE'\n AND type_name IS NOT NULL            )\n ORDER BY object_id";
  }
}
