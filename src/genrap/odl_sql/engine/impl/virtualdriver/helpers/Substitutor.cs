/*
 * Rewrites a query so that one FROM source, chosen by position, is replaced by a table built from
 * a rowset or a single row. substituteColNames renames columns through ColNamesSubstituteVisitor
 * and then swaps the source at pos. substituteVals swaps in a table built from the row and then
 * replaces that alias's column references with the row's values via SubsitutorVisitor.
 * substituteValsSimple only does the value replacement on a whole statement.
 */
using genrap.odl_sql.engine.impl.virtualdriver.helpers;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.engine.impl.virtualdriver.visitors;
using genrap.odl_sql.sql.types;
using ocean.common;

namespace genrap.odl_sql.engine.impl.virtualdriver.helpers {

public class Substitutor {
    
    public static QuerySpec substituteColNames(QuerySpec querySpec, ColsChangeMap colsChangeMap, ExtSqlRowsetElem rowset, int pos) {
        ColNamesSubstituteVisitor visitor = new ColNamesSubstituteVisitor(colsChangeMap, rowset.getTableAlias());
        querySpec = StatementWalker.walk(querySpec, visitor);
        FromClause from = FromClauseHelper.getFrom(querySpec);
        TableAliasExpr table = TableExprCreator.getTable(rowset);
        from = FromClauseHelper.setTableSource(from, TableSource.createTable(table), pos);
        querySpec = FromClauseHelper.setFrom(querySpec, from);
        return querySpec;
    }

    public static QuerySpec substituteVals(QuerySpec querySpec, SqlRow row, ColsWithType cols, System.String tableAlias, int pos) {
        FromClause from = FromClauseHelper.getFrom(querySpec);
        TableAliasExpr tableExpr = TableExprCreator.getSimpleTable(row, cols, tableAlias);
        from = FromClauseHelper.setTableSource(from, TableSource.createTable(tableExpr), pos);
        querySpec = FromClauseHelper.setFrom(querySpec, from);
        SubsitutorVisitor substVisitor = new SubsitutorVisitor(tableAlias, getRowDict(row, cols));
        querySpec = StatementWalker.walk(querySpec, substVisitor);
        return querySpec;
    }

    public static SelectStmt substituteValsSimple(SelectStmt stmt, SqlRow row, ColsWithType cols, System.String tableAlias) {
        SubsitutorVisitor substVisitor = new SubsitutorVisitor(tableAlias, getRowDict(row, cols));
        // The walk starts from an environment that has one pushed level with tableAlias set on it.
        stmt = StatementWalker.walk(stmt, substVisitor, StmtEnvUtil.set(StmtEnvUtil.push(StmtEnvUtil.createEmpty()), tableAlias));
        return stmt;
    }

    /// <summary>
    /// Pairs names and values by position, so row and cols must have equal length, as Err.ensure
    /// checks. For example, cols (id, name) with row (7, 'x') gives id→7 and name→'x'.
    /// </summary>
    private static RowDict getRowDict(SqlRow row, ColsWithType cols) {
        RowDict rowDict = RowDict.EMPTY;
        Err.ensure(row.size() == cols.size());
        {
            int i, n;
            for (n = row.size(), i = 0; i < n; i++) {
                rowDict = rowDict.put(cols.get(i).getName(), row.get(i));
            }
        };
        return rowDict;
    }

}
}
