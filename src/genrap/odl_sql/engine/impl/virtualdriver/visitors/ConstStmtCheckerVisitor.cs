/*
 * Statement visitor that records whether a walked expression refers to any column: the flag starts
 * true and the first column visit clears it, so getRes is read after the walk; expressions are
 * rebuilt unchanged.
 */
using System;
using genrap.odl_sql.sql.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.types;

namespace genrap.odl_sql.engine.impl.virtualdriver.visitors
{
    public class ConstStmtCheckerVisitor : StatementVisitor
    {
        private bool res;

        public ConstStmtCheckerVisitor()
        {
            res = true;
        }

        public virtual SqlExpr visit(String tableAlias, String colName, SqlDataType colType, StmtEnv env)
        {
            res = false;
            return SqlExpr.mkColumn(colName, tableAlias, colType);
        }

        public virtual bool getRes()
        {
            return res;
        }

        public virtual SqlExpr visitParam(String paramName, StmtEnv env)
        {
            return SqlExpr.createParam(paramName);
        }
    }
}
