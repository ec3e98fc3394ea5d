/*
 * Applies an optional filter predicate and an optional row limit to a rowset held in memory. It
 * returns a rowset element with the rows that pass and a limited flag. With no filter, the limit
 * is applied by truncation. With a filter, each row is tested by running a per-row statement
 * through SimplifiedQueryExecutor, stopping once the limit is reached.
 */
using genrap;
using ocean.common;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.sql.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.exception;
using genrap.odl_sql.engine.impl.virtualdriver.helpers;
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
public class FilterExecutor
{
    public static ExtSqlRowsetElem execute(ExtSqlRowsetElem rowset, Predicate filterOrNull, CachedSQLDriver driver, NamedParams @params, java.lang.Integer limitOrNull)
    {
        ExtSqlRowsetElem result;
        // With neither a filter nor a limit, the input comes back as it is.
        if (limitOrNull == null)
        {
            result = executeWithoutLimit(rowset, filterOrNull, driver, @params);
        }
        else
        {
            result = executeWithLimit(rowset, filterOrNull, driver, @params, limitOrNull);
        }

        return result;
    }
    private static ExtSqlRowsetElem executeWithLimit(ExtSqlRowsetElem rowset, Predicate filterOrNull, CachedSQLDriver driver, NamedParams @params, java.lang.Integer limit)
    {
        ExtSqlRowsetElem result;
        if (filterOrNull == null)
        {
            result = doExecuteLimit(rowset, limit);
        }
        else
        {
            result = doExecute(rowset, filterOrNull, driver, @params, limit);
        }

        return result;
    }
    private static ExtSqlRowsetElem doExecuteLimit(ExtSqlRowsetElem rowset, java.lang.Integer limit)
    {
        SqlRowset res = SqlRowset.EMPTY;
        SqlRowset rows = rowset.getRowset();
        int size = rows.size();
        int limitInt = limit.intValue();
        ExtSqlRowsetElem result;
        // With fewer rows than the limit, the flag keeps whatever value it had; exactly the limit
        // or more sets it, and e.g. five rows with a limit of 3 keep rows 0 to 2.
        if (size < limitInt)
        {
            result = rowset;
        }
        else if (size == limitInt)
        {
            result = rowset.setLimited(true);
        }
        else
        {
            for (int i = 0; i < limitInt; ++i)
            {
                res = res.add(rows.get(i));
            }

            result = rowset.setRowset(res).setLimited(true);
        }

        return result;
    }
    private static ExtSqlRowsetElem executeWithoutLimit(ExtSqlRowsetElem rowset, Predicate filterOrNull, CachedSQLDriver driver, NamedParams @params)
    {
        ExtSqlRowsetElem result;
        if (filterOrNull == null)
        {
            result = rowset;
        }
        else
        {
            result = doExecute(rowset, filterOrNull, driver, @params, null);
        }

        return result;
    }
    private static ExtSqlRowsetElem doExecute(ExtSqlRowsetElem rowset, Predicate filter, CachedSQLDriver driver, NamedParams @params, java.lang.Integer limitOrNull)
    {
        SqlRowset res = SqlRowset.EMPTY;
        // The skeleton is built once from the rowset, filter and limit, and each row's values are
        // then substituted into it using the rowset's columns and table alias.
        SelectStmt skeleton = TableExprCreator.getFilterStmtSkeleton(rowset, filter, limitOrNull);
        SqlRowset rows = rowset.getRowset();
        ColsWithType cols = rowset.getCols();
        int rowsSize = rows.size();
        bool noLimit = limitOrNull == null;
        // Without a limit, the bound is the row count, which res can never exceed, so every row is
        // tested.
        int limit = noLimit ? rowsSize : limitOrNull.intValue();
        for (int i = 0; i < rowsSize && res.size() < limit; ++i)
        {
            SelectStmt stmt = Substitutor.substituteValsSimple(skeleton, rows.get(i), cols, rowset.getTableAlias());
            SqlRowsetWithInfo rowsetInfo = SimplifiedQueryExecutor.executeSimplifiedQuery(driver, @params, stmt);
            // A row passes when its statement returns one row, and that returned row is what is
            // kept; no rows drops it, and more than one throws.
            if (rowsetInfo.getRowset().size() == 1)
            {
                res = res.add(rowsetInfo.getRowset().get(0));
            }
            else if (rowsetInfo.getRowset().size() > 1)
            {
                throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createWrongSubqueryResSize()));
            }

        }

        // The flag is set when the result reaches the limit, even if no further row would have
        // passed, and a limit of 0 gives an empty, limited result.
        if (!noLimit && res.size() >= limit)
        {
            rowset = rowset.setLimited(true);
        }

        return rowset.setRowset(res);
    }
} // end of class FilterExecutor
} // end of namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
