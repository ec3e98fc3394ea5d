/*
 * Finds the raw special-SQL expressions and any today() call in a query tree, runs each one
 * against a driver, and returns the outcomes keyed by their SQL text. The current timestamp is
 * stored under the key "today()". The static entry point creates an instance and walks the root
 * node through the overloaded process methods, which only add to the specials and todayRequested
 * fields. executeQueries then runs what was collected. Each driver outcome becomes a
 * SqlSpecialResult: a connection error, an SQL error, a cancel, or data reduced to one scalar
 * string. Today comes from a one-column select on MSSQL, Oracle and DB2, is computed locally for
 * ODBC, and any other format throws.
 */
using System;
using genrap.odl.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_common;
using genrap.odl_sql.common;
using genrap.odl_sql.engine.impl.virtualdriver;
using genrap.odl_sql.engine.planner.sqlproducer;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.types;
using ocean.common;
using DataLimit = genrap.odl_sql.sql.types.DataLimit;
using GroupByExpr = genrap.odl.intf.types.expr.GroupByExpr;


namespace genrap.odl_sql.engine.impl
{
    public class SqlSpecialExpr
    {
        /// <summary>
        /// Distinct SQL texts found so far, replaced on each put during the walk.
        /// </summary>
        SqlSpecialQueries specials;
        /// <summary>
        /// Set when any today() multi-expression is seen anywhere in the tree; its arguments are
        /// not walked.
        /// </summary>
        bool todayRequested;

        public SqlSpecialExpr()
        {
            specials = SqlSpecialQueries.EMPTY;
            todayRequested = false;
        }

        /// <summary>
        /// The tree walk must finish before executeQueries is called, because the walk only fills
        /// specials and todayRequested and runs nothing.
        /// </summary>
        public static SqlSpecialResults executeSqlSpecialExprs(RSQuery query,
            SimpleSQLDriver driver, SqlFormatType formatType)
        {
            SqlSpecialExpr expr = new SqlSpecialExpr();
            expr.process(query.getRoot());
            SqlSpecialResults specialResults = executeQueries(expr.getResult(),
                expr.todayRequested, driver, formatType);
            return specialResults;
        }

        /// <summary>
        /// Runs the special queries first and then, if requested, adds the timestamp under the
        /// fixed key "today()". A special query whose SQL text is literally "today()" would share
        /// that key with it.
        /// </summary>
        static SqlSpecialResults executeQueries(SqlSpecialQueries queries,
            bool queryToday, SimpleSQLDriver driver, SqlFormatType formatType)
        {
            SqlSpecialResults specialResults = executeQueries(queries, driver);
            if (queryToday)
            {
                SqlSpecialResult result = SqlSpecialExpr.queryToday(driver, formatType);
                specialResults = specialResults.put("today()", result);
            }
            return specialResults;
        }

        static SqlSpecialResult queryToday(SimpleSQLDriver driver,
            SqlFormatType formatType)
        {
            SqlSpecialResult specialResult;
            // Only these three dialects have a SELECT built by mkTodaySqlExr. ODBC is handled here
            // first, so mkTodaySqlExr's ODBC branch is never reached from this method.
            if (formatType.isMssql() || formatType.isOracle() || formatType.isDb2())
            {
                SQLQueryResult results = driver.executeQuery(mkTodaySqlExr(formatType),
                    NamedParams.EMPTY);
                specialResult = getResult(results);
            }
            else if (formatType.isOdbc())
            {
                specialResult = SqlSpecialResult.createData(DateOperationsComputer
                    .computeToday());
            }
            else
            {
                throw Err.errM(formatType);
            }
            return specialResult;
        }

        /// <summary>
        /// Each query runs in turn and its result is stored under its own SQL string, so callers
        /// look up results by the exact text that appeared in the expression.
        /// </summary>
        static SqlSpecialResults executeQueries(SqlSpecialQueries queries,
            SimpleSQLDriver driver)
        {
            SqlSpecialQuery[]
            queriesToExecute = queries.getAll();
            SqlSpecialResults results = SqlSpecialResults.EMPTY;
            for (int i = 0; i < queriesToExecute.Length; i++)
            {
                SqlSpecialQuery query = queriesToExecute[i];
                Err.errN(query);
                String sql = query.getSql();
                results = results.put(sql, executeQuery(sql, driver));
            }
            return results;
        }

        static SqlSpecialResult executeQuery(String sql, SimpleSQLDriver driver)
        {
            // No row limit is applied, although getScalar later reads only the first cell of the
            // first row.
            SQLQueryResult result = driver.executeQuery(sql, DataLimit.createAll());
            SqlSpecialResult specialResult;
            if (result.isConnectionError())
            {
                specialResult = SqlSpecialResult.createConnectionError();
            }
            else if (result.isSqlError())
            {
                specialResult = SqlSpecialResult.createSqlError(result.asSqlError());
            }
            else if (result.isCancel())
            {
                specialResult = SqlSpecialResult.createCancel();
            }
            else if (result.isData())
            {
                specialResult = SqlSpecialResult.createData(getScalar(result.asData()));
            }
            else
            {
                throw Err.errM(result);
            }
            return specialResult;
        }

        /// <summary>
        /// Maps the today SELECT's result with the same four-way split that executeQuery uses for
        /// raw SQL; any other result kind throws.
        /// </summary>
        static SqlSpecialResult getResult(SQLQueryResult res)
        {
            SqlSpecialResult specialResult;
            if (res.isConnectionError())
            {
                specialResult = SqlSpecialResult.createConnectionError();
            }
            else if (res.isSqlError())
            {
                specialResult = SqlSpecialResult.createSqlError(res.asSqlError());
            }
            else if (res.isCancel())
            {
                specialResult = SqlSpecialResult.createCancel();
            }
            else if (res.isData())
            {
                specialResult = SqlSpecialResult.createData(getScalar(res.asData()));
            }
            else
            {
                throw Err.errM(res);
            }
            return specialResult;
        }

        /// <summary>
        /// Reduces a rowset to the first column of the first row. For example, rows
        /// [["42","x"],["7"]] give "42". An empty rowset, an empty first row or a null value gives
        /// "".
        /// </summary>
        static String getScalar(SqlRowset rowset)
        {
            String returned;
            if (rowset.size() == 0)
            {
                returned = "";
            }
            else
            {
                if (rowset.get(0).size() == 0)
                {
                    returned = "";
                }
                else
                {
                    SqlScalar scalar = rowset.get(0).get(0);
                    String singleValue = scalar.tryGetValue();
                    returned = singleValue != null ? singleValue : "";
                }
            }
            return returned;
        }

        SqlSpecialQueries getResult()
        {
            return specials;
        }

        void processSpecialSql(string sql)
        {
            specials = specials.put(SqlSpecialQuery.create(sql));
        }

        /// <summary>
        /// Walks variable expressions first, then each iteration's source, its sort order, and
        /// finally its nested child node, recursing down the whole query tree.
        /// </summary>
        void process(RSQueryNode node)
        {
            var vars = node.getVars();
            for (int i = 0; i < vars.size(); i++)
            {
                process(vars.get(i).getExpr());
            }
            var iters = node.getIters();
            for (int i = 0; i < iters.size(); i++)
            {
                var iter = iters.get(i);
                process(iter.getExpr().getIter());
                process(iter.getExpr().getSortOrder());
                process(iter.getNode());
            }
        }

        /// <summary>
        /// Identifier expressions are accepted but contain nothing to collect; any other kind
        /// throws.
        /// </summary>
        void process(QueryVarExpr expr)
        {
            if (expr.isValueExpr())
            {
                process(expr.asValueExpr());
            }
            else if (expr.isIdentExpr())
            {
            }
            else
            {
                throw Err.errM(expr);
            }
        }

        void process(ForExpr iter)
        {
            // Joins are rejected by throwing ODLSqlErr, and error iterations are skipped silently;
            // entity, group-by and iter-group sources are walked only for their filters, and
            // group-by also for its items.
            if (iter.isForEntity())
            {
                process(iter.asForEntity());
            }
            else if (iter.isForJoin())
            {
                throw ODLSqlErr.err();
            }
            else if (iter.isGroupBy())
            {
                process(iter.asGroupBy());
            }
            else if (iter.isIterGroup())
            {
                process(iter.asIterGroup());
            }
            else if (iter.isError())
            {
            }
            else
            {
                throw Err.errM(iter);
            }
        }

        void process(IterGroupExpr iter)
        {
            process(iter.getFilter());
        }

        void process(ForEntity iter)
        {
            process(iter.getFilter());
        }

        void process(GroupByExpr expr)
        {
            // The group-by's underlying iteration is turned back into a ForExpr so its own filters
            // are searched too.
            process(ForExprHelpers.toForExpr(expr.getIter()));
            process(expr.getGroupItems());
            process(expr.getFilter());
        }

        void process(GroupItems items)
        {
            for (int i = 0; i < items.size(); i++)
            {
                process(items.get(i));
            }
        }

        /// <summary>
        /// Entity group items hold no expressions, so only expression items are walked.
        /// </summary>
        void process(GroupItem group)
        {
            if (group.isExpr())
            {
                process(group.asExpr());
            }
            else if (group.isEntity())
            {
            }
            else
            {
                throw Err.errM(group);
            }
        }

        void process(SortOrder exprs)
        {
            for (int i = 0; i < exprs.size(); i++)
            {
                process(exprs.get(i).getExpr());
            }
        }

        /// <summary>
        /// Leaves such as constants, parameters, attributes and references are skipped. Only
        /// special SQL is recorded, while compound expressions are walked into their operands.
        /// </summary>
        void process(ValueExpr expr)
        {
            if (expr.isConstVal())
            {
            }
            else if (expr.isEmpty())
            {
            }
            else if (expr.isParentheses())
            {
                process(expr.asParentheses());
            }
            else if (expr.isValueParam())
            {
            }
            else if (expr.isUnary())
            {
                process(expr.asUnary().getExpr());
            }

                // process all expressions inside binary
            else if (expr.isBinaryExpr())
            {
                BinaryValueExpr binary = expr.asBinaryExpr();
                process(binary.getE1());
                process(binary.getE2());
            }
            else if (expr.isMultiExpr())
            {
                process(expr.asMultiExpr());
            }
            else if (expr.isAttribute())
            {
            }
            else if (expr.isValueRef())
            {
            }
            else if (expr.isAggregationWithRef())
            {
                process(expr.asAggregationWithRef());
            }
            else if (expr.isExistsWithRef())
            {
                process(expr.asExistsWithRef());
            }
            else if (expr.isCountWithRef())
            {
                process(expr.asCountWithRef());
            }
            else if (expr.isSpecialSql())
            {
                // The raw SQL string is stored as-is; it also becomes the result key in
                // executeQueries.
                String sql = expr.asSpecialSql();
                processSpecialSql(sql);
            }
            else if (expr.isError())
            {
            }
            else if (expr.isExprRef())
            {
            }
            else
            {
                throw Err.errM(expr);
            }
        }


        void process(MultiValueExpr expr)
        {
            // A today() expression only sets the flag, and its operand list is not searched; every
            // other multi-expression kind has each operand walked.
            if (expr.getKind().eq(MultiExprKind.createToday()))
            {
                todayRequested = true;
            }
            else
            {
                process(expr.getExprs());
            }
        }

        /// <summary>
        /// Picks the dialect's current-timestamp expression. Oracle and DB2 spell it as a column
        /// name, while MSSQL uses a GETDATE() function call.
        /// </summary>
        static SelectStmt mkTodaySqlExr(SqlFormatType formatType)
        {
            SqlExpr sqlExpr;
            if (formatType.isOracle())
            {
                sqlExpr = SqlExpr.mkColumn("SYSTIMESTAMP", null,
                    SqlDataType.createDatetime());
            }
            else if (formatType.isMssql())
            {
                sqlExpr = SqlExpr.mkScalarFunc("GETDATE", SqlExprs.EMPTY);
            }
            else if (formatType.isDb2())
            {
                sqlExpr = SqlExpr.mkColumn("CURRENT TIMESTAMP", null,
                    SqlDataType.createDatetime());
            }
            else if (formatType.isOdbc())
            {
                // ODBC has no SQL form here, because queryToday computes today on the client
                // instead.
                throw Err.err();
            }
            else
            {
                throw Err.errM(formatType);
            }
            return getTodayStmt(formatType, sqlExpr, null);
        }

        static SelectStmt getTodayStmt(SqlFormatType formatType, SqlExpr expr,
            FromClause fromOrNull)
        {
            // Builds a SELECT ALL with a single datetime select item and uses fromOrNull as the
            // FROM clause. mkTodaySqlExr passes null.
            SelectStmt retrieveStmt = SelectStmt.create(
                QueryExpr.createSelect(
                    QuerySpec.create(MultiKind.createAll(), null,
                        SelectList.EMPTY.add(
                            SQL.mkSelectItem(expr, SqlDataType.createDatetime(),
                                formatType, true)), fromOrNull, null, null)), null);
            return retrieveStmt;
        }

        /// <summary>
        /// Both the aggregation's iteration source and its aggregated expression may contain
        /// special SQL, so both are walked.
        /// </summary>
        void process(AggregationWithRefExpr expr)
        {
            process(expr.getIter());
            process(expr.getExpr());
        }

        /// <summary>
        /// A reference to an existing iteration holds nothing new to collect; only inline ForExprs
        /// are walked.
        /// </summary>
        void process(ForExprVal iter)
        {
            if (iter.isForExpr())
            {
                process(iter.asForExpr());
            }
            else if (iter.isRef())
            {
            }
            else
            {
                throw Err.errM(iter);
            }
        }

        void process(ValueExprs exprs)
        {
            for (int i = 0; i < exprs.size(); i++)
            {
                process(exprs.get(i));
            }
        }
    }
}
