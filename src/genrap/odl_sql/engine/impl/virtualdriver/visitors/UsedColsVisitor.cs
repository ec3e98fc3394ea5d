/*
 * Collects, per table alias, the typed columns a walked statement references, acting as the
 * visitor for StatementWalker. Results accumulate in one field across all calls, nested queries
 * included, and are read with getResult after the walk.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.sql.types;
using ColWithType = genrap.odl_sql.engine.impl.virtualdriver.types.ColWithType;

namespace genrap.odl_sql.engine.impl.virtualdriver.visitors {

	public class UsedColsVisitor : StatementVisitor {
		
		private UsedCols usedCols = UsedCols.EMPTY;

		public virtual SqlExpr visit(string tableAlias, string colName, SqlDataType colType, StmtEnv env) {
			// For SELECT t.x FROM T t, t sits in one scope, so t→{x} is stored; the column is
			// rebuilt either way.
			if (StmtEnvUtil.isNotCovered(env, tableAlias)) {
				ColsWithTypeDict cols = usedCols.tryGet(tableAlias);
				
				if (cols == null) {
					cols = ColsWithTypeDict.EMPTY;
				}
					
				cols = cols.put(ColWithType.create(colName, colType));
				usedCols = usedCols.put(tableAlias, cols);
			}
			
			SqlExpr x = SqlExpr.createColumn(ColumnExpr.create(colName, tableAlias, colType)); 
			return x;
		}

		public virtual UsedCols getResult() {
			return usedCols;
		}

		public virtual SqlExpr visitParam(string paramName, StmtEnv env) {
			SqlExpr x = SqlExpr.createParam(paramName);
			return x;
		}
	}
}
