/*
 * Statement visitor that checks whether every free column reference in a walked expression belongs
 * to one given table alias; the flag starts true, only ever turns false, and is read through
 * isExclusive after the walk.
 */
using System;
using genrap.odl_sql.sql.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.engine.impl.virtualdriver.queryprocessor;

namespace genrap.odl_sql.engine.impl.virtualdriver.visitors
{
    public class ExclusiveTableFilterVisitor : StatementVisitor
    {
        private readonly String table;
        private bool            exclusive;

        public ExclusiveTableFilterVisitor(String table)
        {
            this.table  = table;
            exclusive   = true;
        }

        /// <summary>
        /// A column counts against exclusivity only when env reports its alias as free and the
        /// alias differs from table by case-sensitive comparison.
        /// </summary>
        public virtual SqlExpr visit(String tableAlias, String colName, SqlDataType colType, StmtEnv env)
        {
            if (StmtEnvUtil.isFree(env, tableAlias) && (!tableAlias.Equals(table))) {
                exclusive = false;
            }
            return SqlExpr.createColumn(ColumnExpr.create(colName, tableAlias, colType));
        }

        public virtual bool isExclusive()
        {
            return exclusive;
        }

        public virtual SqlExpr visitParam(String paramName, StmtEnv env)
        {
            return SqlExpr.createParam(paramName);
        }
    }
}
