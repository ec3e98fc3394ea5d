/*
 * A statement visitor that replaces the column references of one table alias with constants taken
 * from a row, matched by column name, and passes parameters through unchanged.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.helpers;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.engine.impl.virtualdriver.visitors;
using genrap.odl_sql.sql.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.helpers {

public class SubsitutorVisitor : StatementVisitor {
    private readonly System.String table;
    private readonly RowDict row;

    public SubsitutorVisitor(System.String table, RowDict row) {
        this.table = table;
        this.row = row;
    }

    /// <summary>
    /// The column is kept unless StmtEnvUtil.isNotCovered holds for its alias and the alias equals
    /// the target table exactly (ordinal, case-sensitive). A column missing from the row also stays
    /// a column.
    /// </summary>
    public virtual SqlExpr visit(System.String tableAlias, System.String colName, SqlDataType colType, StmtEnv env) {
        SqlExpr resultExpr = SqlExpr.mkColumn(colName, tableAlias, colType);
        if (StmtEnvUtil.isNotCovered(env, tableAlias) && tableAlias.Equals(table)) {
            SqlScalar sqlConst = row.tryGet(colName);
            if (sqlConst != null)
                resultExpr = SqlConstsHelper.getSqlExpr(sqlConst, colType);
        }
        return resultExpr;
    }

    public virtual SqlExpr visitParam(System.String paramName, StmtEnv env) {
        SqlExpr paramExpr = SqlExpr.createParam(paramName);
        return paramExpr;
    }

}
}
