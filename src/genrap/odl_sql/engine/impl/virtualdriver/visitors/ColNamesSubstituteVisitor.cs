/*
 * Statement visitor that moves column references to a new table alias and column name according to
 * a per-alias rename map, leaving parameters and unmapped columns as they are.
 */
using System;
using genrap.odl_sql.sql.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.engine.impl.virtualdriver.queryprocessor;

namespace genrap.odl_sql.engine.impl.virtualdriver.visitors
{
    public class ColNamesSubstituteVisitor : StatementVisitor
    {
        private readonly ColsChangeMap  colsChangeMap;
        private readonly String         newTableAlias;

        public ColNamesSubstituteVisitor(ColsChangeMap colsChangeMap, String newTableAlias)
        {
            this.colsChangeMap  = colsChangeMap;
            this.newTableAlias  = newTableAlias;
        }

        /// <summary>
        /// Renames only when env reports the alias as not covered and both the alias and the column
        /// appear in the map. Example: t.a, with t mapping a to x, becomes newTableAlias.x.
        /// </summary>
        public virtual SqlExpr visit(String tableAlias, String colName, SqlDataType colType, StmtEnv env)
        {
            StringMap   resTableMap;
            String      resColName;

            if (StmtEnvUtil.isNotCovered(env, tableAlias)) {
                resTableMap = colsChangeMap.tryGet(tableAlias);
                if (resTableMap != null) {
                    resColName = resTableMap.tryGet(colName);
                    if (resColName != null) {
                        tableAlias  = newTableAlias;
                        colName     = resColName;
                    }
                }
            }
            return SqlExpr.mkColumn(colName, tableAlias, colType);
        }

        public virtual SqlExpr visitParam(String paramName, StmtEnv env)
        {
            
            return SqlExpr.createParam(paramName);
        }
    }
}
