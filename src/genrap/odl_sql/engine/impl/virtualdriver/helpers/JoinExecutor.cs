/*
 * Joins two adjacent table expressions of a query's FROM clause in memory and stores the joined
 * rowset back into a RowsetDict. The static execute builds a one-call instance that holds the
 * driver, the parameters and a constant-statement processor. It reads the left and right rowsets
 * from dictionary slots just below the given position, fetching or filtering them as needed. When
 * the right side is already a rowset, doJoin combines the two by a cross join, an index lookup or
 * per-pair statements. Otherwise doExtJoin queries the right table once per left row, or once in
 * total when that table is uncorrelated. Both paths rename the columns to col1..colN and return a
 * change map, which is used to rewrite column references in the query spec before the result is
 * stored at the position's slot.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;
using genrap;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.exception;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.sql.types;
using java.lang;
using ColWithType = genrap.odl_sql.engine.impl.virtualdriver.types.ColWithType;
using ConnectionError = genrap.odl_sql.engine.impl.virtualdriver.exception.ConnectionError;


namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
    /// <summary>
    /// Each instance serves a single join; its instance fields are set only in the constructor and
    /// are never reassigned in this class.
    /// </summary>
    public class JoinExecutor
    {
        /// <summary>
        /// Private, so every instance comes from the static execute; the constant-statement
        /// processor gets the same driver and parameters used for driver queries.
        /// </summary>
        private JoinExecutor(CachedSQLDriver driver, NamedParams @params)
        {
            this.driver = driver;
            this.@params = @params;
            constStmtProcessor = new ConstStatementProcessor(driver, @params);
        }

        private CachedSQLDriver driver;
        private NamedParams @params;
        /// <summary>
        /// Used by getResult for every per-pair statement that fullJoin evaluates.
        /// </summary>
        private ConstStatementProcessor constStmtProcessor;
        /// <summary>
        /// Static and shared by all instances; read only in doExtJoin as the fetch limit when an
        /// uncorrelated, non-compound right table is loaded whole so it can be indexed.
        /// </summary>
        private static Integer INNER_JOIN_LIMIT;

        // Public Methods -----------------------------------------------------------------------------
        public static ExecuteRes execute(CachedSQLDriver driver, NamedParams @params, QuerySpec querySpec, RowsetDict dict, TableAliasExpr left, TableAliasExpr right, TableJoinKind kind, UsedCols usedCols, System.Int32 pos, System.Int32 dictOffset)
        {
            JoinExecutor executor = new JoinExecutor(driver, @params);
            return executor.execute(querySpec, dict, left, right, kind, usedCols, pos, dictOffset);
        }

        // Helpers ------------------------------------------------------------------------------------
        private ExecuteRes execute(QuerySpec querySpec, RowsetDict dict, TableAliasExpr left, TableAliasExpr right, TableJoinKind kind, UsedCols usedCols, System.Int32 pos, System.Int32 dictOffset)
        {
            FromClause from = FromClauseHelper.getFrom(querySpec);
            StringMap tableAliases = FromClauseHelper.getTableAliases(from);
            // May be null when the right side has not been materialized yet; null selects
            // doExtJoin below.
            ExtSqlRowsetElem rightRowset = dict.tryGet("" + (pos - 1 + dictOffset));
            System.String leftAlias = left.tryGetAlias();
            Err.errN(leftAlias);
            System.String rightAlias = right.tryGetAlias();
            Err.errN(rightAlias);
            // The query's limit, or null when there is none; it is passed to every fetch, filter
            // and cross join below.
            Integer limitOrNull = TableFilterHelper.tryGetLimit(querySpec);
            // The left rowset comes from the slot before the right one and gets the left alias's
            // filter applied now, so the next line removes that filter from the spec and it is not
            // applied again.
            ExtSqlRowsetElem leftRowset = this.getRowset(dict, pos - 2 + dictOffset, left, TableFilterHelper.tryGetFilter(querySpec, leftAlias), usedCols, limitOrNull);
            querySpec = TableFilterHelper.removeFilter(querySpec, leftAlias);
            // Names the joined rowset with a generated alias that clashes with no alias in the
            // FROM clause.
            System.String newTableAlias = this.getTableAlias(tableAliases);
            // Not applied here: the join methods apply it themselves, so it is removed from the
            // spec once the join is done.
            Predicate rightFilterOrNull = TableFilterHelper.tryGetFilter(querySpec, rightAlias);

            JoinRes resJoin;
            if (rightRowset != null)
            {
                // A cross join has no condition and so never gets an index map; for other joins
                // IndexHelper may return null, which makes doJoin evaluate the condition pair by
                // pair.
                Predicate cond = this.tryGetCondition(kind);
                FullIndexPosMap indexPosMap = null;
                if (cond != null)
                {
                    indexPosMap = IndexHelper.tryGetIndexMap(leftRowset, rightRowset, cond);
                }
                resJoin = this.doJoin(leftRowset, rightRowset, rightFilterOrNull, newTableAlias, kind, limitOrNull, indexPosMap);
            }
            else
            {
                resJoin = this.doExtJoin(leftRowset, right, rightFilterOrNull, newTableAlias, kind, usedCols, limitOrNull);
            }
            querySpec = TableFilterHelper.removeFilter(querySpec, rightAlias);

            // Rewrites references to left and right columns into the joined rowset's colN names,
            // using the map built by mkChangeMap.
            querySpec = Substitutor.substituteColNames(querySpec, resJoin.getColsChangeMap(), resJoin.getRowset(), pos);

            // The result of put is reassigned and returned, so callers must use the returned
            // dictionary.
            dict = dict.put("" + (pos + dictOffset), resJoin.getRowset());

            return genrap.odl_sql.engine.impl.virtualdriver.types.ExecuteRes.create(dict, querySpec);
        }

        /// <summary>
        /// A cross join yields a null condition and other joins yield their ON predicate; any other
        /// kind raises the error built by Err.errM.
        /// </summary>
        private Predicate tryGetCondition(TableJoinKind kind)
        {
            Predicate cond;
            if (kind.isCross())
            {
                cond = null;
            }
            else if (kind.isOther())
            {
                cond = kind.asOther().getCondition();
            }
            else
            {
                throw Err.errM(kind);
            }
            return cond;
        }

        /// <summary>
        /// Uses the rowset already in the dictionary slot after filtering and limiting it;
        /// otherwise it runs the table expression with the filter and limit passed into that
        /// execution.
        /// </summary>
        private ExtSqlRowsetElem getRowset(RowsetDict dict, System.Int32 pos, TableAliasExpr tableExpr, Predicate filterOrNull, UsedCols usedCols, Integer limitOrNull)
        {
            ExtSqlRowsetElem elem = dict.tryGet(("" + (pos)));
            if (elem == null)
            {
                elem = TableExecutor.execute(driver, @params, tableExpr, filterOrNull, usedCols, limitOrNull);
            }
            else
            {
                elem = FilterExecutor.execute(elem, filterOrNull, driver, @params, limitOrNull);
            }
            return elem;
        }

        /// <summary>
        /// Renames columns, joins with the chosen strategy, then wraps the rows under the new alias
        /// and passes them once more through FilterExecutor with no predicate and the query limit.
        /// The strategies apply the limit per left row, so their concatenated rows can exceed it
        /// before this last pass.
        /// </summary>
        private JoinRes doJoin(ExtSqlRowsetElem leftRowset, ExtSqlRowsetElem rightRowset, Predicate rightFilterOrNull, System.String newTableAlias,
            TableJoinKind kind, Integer limitOrNull, FullIndexPosMap indexPosMapOrNull)
        {
            ChangeRes res = this.mkChangeMap(leftRowset.getCols(), rightRowset.getCols(), leftRowset.getTableAlias(), rightRowset.getTableAlias());
            SqlRowsetWithInfo rowsetWithInfo;
            if (kind.isCross())
            {
                // For a cross join the right filter is applied to the right rows before combining,
                // so each left row pairs only with right rows that pass it.
                rightRowset = FilterExecutor.execute(rightRowset, rightFilterOrNull, driver, @params, limitOrNull);
                rowsetWithInfo = this.doCrossJoin(SqlRowsetWithInfo.create(leftRowset.getRowset(), leftRowset.getLimited()),
                    SqlRowsetWithInfo.create(rightRowset.getRowset(), rightRowset.getLimited()), limitOrNull);
            }
            else if (kind.isOther())
            {
                rowsetWithInfo = this.doOtherJoin(leftRowset, rightRowset, rightFilterOrNull, kind.asOther(), limitOrNull, indexPosMapOrNull);
            }
            else
            {
                throw Err.errM(kind);
            }

            JoinRes joinres = JoinRes.create(FilterExecutor.execute(ExtSqlRowsetChecker.check(ExtSqlRowsetElem.create(newTableAlias,
                res.getColNames(), rowsetWithInfo.getRowset(), rowsetWithInfo.getLimited())), null, driver, @params, limitOrNull), res.getChangeMap());
            return joinres;
        }

        /// <summary>
        /// Evaluates the join condition without an index. For each left row its values are
        /// substituted into the join statement, then joinOneRow substitutes each right row's values
        /// and runs the result. That is one statement per pair: 100 left rows and 50 right rows
        /// give 5000 executions, each answered by the constant processor or the driver.
        /// </summary>
        private SqlRowsetWithInfo fullJoin(ExtSqlRowsetElem leftRowset, ExtSqlRowsetElem rightRowset, Predicate rightFilterOrNull, JoinInfo info, Integer limitOrNull)
        {
            SqlRowset leftRows = leftRowset.getRowset();
            System.Int32 leftSize = leftRows.size();
            SqlRowset rows = SqlRowset.EMPTY;
            System.Boolean limited = leftRowset.getLimited() || rightRowset.getLimited();
            System.Boolean left_outer = this.isLeftOuter(info);
            SelectStmt joinStmt = TableExprCreator.getJoinStmt(rightRowset, info);
            // A right-width row of nulls, appended to an unmatched left row in a left outer join.
            SqlRow nullRow = JoinExecutor.getNullRow(rightRowset.getCols().size());
            for (System.Int32 i = 0; i < leftSize; i++)
            {
                SqlRow leftRow = leftRows.get(i);
                SelectStmt joinStmtLocal = Substitutor.substituteValsSimple(joinStmt, leftRow, leftRowset.getCols(), leftRowset.getTableAlias());
                SqlRowset res = this.joinOneRow(rightRowset, leftRow, joinStmtLocal);
                // An unmatched left row is kept with nulls for a left outer join and dropped for
                // an inner join.
                if (res.size() == 0)
                {
                    if (left_outer)
                    {
                        res = res.add(RowsetHelper.concat(leftRow, nullRow));
                    }
                }

                // The right filter and the limit apply to this left row's joined rows only; any
                // truncation marks the whole result as limited.
                ExtSqlRowsetElem filteredElem = FilterExecutor.execute(rightRowset.setRowset(res), rightFilterOrNull, driver, @params, limitOrNull);
                res = filteredElem.getRowset();
                limited = limited || filteredElem.getLimited();
                rows = RowsetHelper.concat(rows, res);
            }
            return SqlRowsetWithInfo.create(rows, limited);
        }

        /// <summary>
        /// Each substituted statement must return zero or one row. Zero means the pair does not
        /// match; one row is used as the right half of the joined row in place of the original
        /// right row; more than one raises a wrong-subquery-size SqlError.
        /// </summary>
        private SqlRowset joinOneRow(ExtSqlRowsetElem rightRowset, SqlRow leftRow, SelectStmt leftStmt)
        {
            SqlRowset rows = SqlRowset.EMPTY;
            SqlRowset rightRows = rightRowset.getRowset();
            for (System.Int32 i = 0, rightSize = rightRows.size(); i < rightSize; i++)
            {
                SqlRow rightRow = rightRows.get(i);
                SelectStmt joinStmtLocal = Substitutor.substituteValsSimple(leftStmt, rightRow, rightRowset.getCols(), rightRowset.getTableAlias());
                SqlRowset res = this.getResult(joinStmtLocal);
                if (res.size() == 1)
                {
                    rightRow = res.get(0);
                    rows = rows.add(RowsetHelper.concat(leftRow, rightRow));
                }
                else if (res.size() > 1)
                {
                    throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createWrongSubqueryResSize()));
                }
            }
            return rows;
        }

        /// <summary>
        /// Only inner and left outer joins are accepted; any other kind raises an error before any
        /// rows are processed.
        /// </summary>
        private bool isLeftOuter(JoinInfo info)
        {
            bool left_outer;
            JoinKind kind = info.getKind();
            if (kind.isInnerJoin())
            {
                left_outer = false;
            }
            else if (kind.isLeftOuter())
            {
                left_outer = true;
            }
            else
            {
                throw Err.errM(kind);
            }
            return left_outer;
        }

        /// <summary>
        /// Picks indexedJoin when an index map on the join condition was found, otherwise fullJoin.
        /// </summary>
        private SqlRowsetWithInfo doOtherJoin(ExtSqlRowsetElem leftRowset, ExtSqlRowsetElem rightRowset, Predicate rightFilterOrNull, JoinInfo info, Integer limitOrNull,
            FullIndexPosMap indexPosMapOrNull)
        {
            SqlRowsetWithInfo resRes;
            if (indexPosMapOrNull == null)
            {
                resRes = this.fullJoin(leftRowset, rightRowset, rightFilterOrNull, info, limitOrNull);
            }
            else
            {
                resRes = this.indexedJoin(leftRowset, rightRowset, rightFilterOrNull, indexPosMapOrNull, info.getKind(), limitOrNull);
            }
            return resRes;
        }

        /// <summary>
        /// Builds an index over the right rows on the right half of the position map, then for each
        /// left row looks up the right rows whose key matches that row's values at the left
        /// positions. The matches are filtered and cross joined with that single left row, so each
        /// left row is handled separately under the limit.
        /// </summary>
        private SqlRowsetWithInfo indexedJoin(ExtSqlRowsetElem leftRowset, ExtSqlRowsetElem rightRowset, Predicate rightFilterOrNull, FullIndexPosMap indexPosMap, JoinKind joinKind, Integer limitOrNull)
        {
            IndexPosMap leftIndex = indexPosMap.getLeft();
            IndexPosMap rightIndex = indexPosMap.getRight();
            RowIndex index = IndexHelper.buildIndex(rightRowset.getRowset(), rightIndex);
            SqlRowset leftRows = leftRowset.getRowset();
            SqlRowset rightRows = rightRowset.getRowset();
            // Starts from the right rowset's flag and can only become true; once a left row's
            // filter truncates, every later left row passes it to doCrossJoin as limited.
            System.Boolean limited = rightRowset.getLimited();
            System.Int32 leftSize = leftRows.size();
            SqlRowset rows = SqlRowset.EMPTY;
            System.Boolean resRowsetLimited = leftRowset.getLimited() || rightRowset.getLimited();
            System.Boolean left_outer;
            if (joinKind.isInnerJoin())
            {
                left_outer = false;
            }
            else if (joinKind.isLeftOuter())
            {
                left_outer = true;
            }
            else
            {
                throw Err.errM(joinKind);
            }

            SqlRow nullRow = JoinExecutor.getNullRow(rightRowset.getCols().size());
            for (System.Int32 i = 0; i < leftSize; i++)
            {
                SqlRow leftRow = leftRows.get(i);
                SqlRowset resRows = IndexHelper.getRowset(index, leftRow, leftIndex, rightRows);
                System.Int32 resSize = resRows.size();
                if (resSize == 0)
                {
                    if (left_outer)
                    {
                        // Unlike in fullJoin, the null row is added on its own, because the left
                        // row is attached by the cross join below.
                        resRows = resRows.add(nullRow);
                    }
                }

                ExtSqlRowsetElem filteredElem = FilterExecutor.execute(rightRowset.setRowset(resRows), rightFilterOrNull, driver, @params, limitOrNull);
                limited = limited || filteredElem.getLimited();
                resRows = filteredElem.getRowset();

                SqlRowsetWithInfo res = this.doCrossJoin(SqlRowsetWithInfo.create(this.getSimpleRowset(leftRow), false), SqlRowsetWithInfo.create(resRows, limited),
                    limitOrNull);
                resRowsetLimited = resRowsetLimited || res.getLimited();
                rows = RowsetHelper.concat(rows, res.getRowset());
            }
            return SqlRowsetWithInfo.create(rows, resRowsetLimited);
        }

        /// <summary>
        /// Builds a row of size SQL nulls, so size 0 gives SqlRow.EMPTY; the same scalar instance
        /// fills every column.
        /// </summary>
        private static SqlRow getNullRow(System.Int32 size)
        {
            SqlRow nullRow = SqlRow.EMPTY;
            SqlScalar nullValue = SqlScalar.create(null, false);
            for (System.Int32 i = 0; i < size; i++)
            {
                nullRow = nullRow.add(nullValue);
            }
            return nullRow;
        }

        /// <summary>
        /// Runs a statement through the driver and turns each non-data outcome into an exception,
        /// checked in this order: connection error, cancellation, SQL error; any other non-data
        /// result raises an Err.errM error.
        /// </summary>
        private SqlRowset execute(SelectStmt stmt)
        {
            SQLQueryResult res = driver.executeQuery(stmt, @params);
            if (res.isConnectionError())
            {
                throw new ConnectionError();
            }

            if (res.isCancel())
            {
                throw new Canceled();
            }

            if (res.isSqlError())
            {
                throw new SqlError(res.asSqlError());
            }

            SqlRowset rows;
            if (res.isData())
            {
                rows = res.asData();
            }
            else
            {
                throw Err.errM(res);
            }
            return rows;
        }

        /// <summary>
        /// Pairs every left row with every right row in left-major order until the count reaches
        /// the limit. With no limit the bound is leftSize times rightSize, so nothing is cut.
        /// Example: 3 left rows, 2 right rows and limit 4 give l0r0, l0r1, l1r0, l1r1 and then
        /// stop.
        /// </summary>
        private SqlRowsetWithInfo doCrossJoin(SqlRowsetWithInfo leftSqlRowsetWithInfo, SqlRowsetWithInfo rightSqlRowsetWithInfo, Integer limitOrNull)
        {
            System.Int32 resSize = 0;
            SqlRowset leftRowset = leftSqlRowsetWithInfo.getRowset();
            System.Int32 leftSize = leftRowset.size();
            SqlRowset rightRowset = rightSqlRowsetWithInfo.getRowset();
            System.Int32 rightSize = rightRowset.size();
            SqlRowset resRowset = SqlRowset.EMPTY;
            System.Boolean isOpenLimit = limitOrNull == null;
            System.Int32 limit = !isOpenLimit ? limitOrNull.intValue() : leftSize * rightSize;

            // resSize is incremented only by the inner loop, so both loops end as soon as it
            // reaches limit.
            for (System.Int32 row1I = 0; row1I < leftSize && resSize < limit; row1I++)
            {
                SqlRow leftRow = leftRowset.get(row1I);
                for (System.Int32 row2I = 0; row2I < rightSize && resSize < limit; resSize++, row2I++)
                {
                    SqlRow rightRow = rightRowset.get(row2I);
                    SqlRow resultRow = RowsetHelper.concat(leftRow, rightRow);
                    resRowset = resRowset.add(resultRow);
                }
            }

            System.Boolean limited = leftSqlRowsetWithInfo.getLimited() || rightSqlRowsetWithInfo.getLimited();
            // Limited if either input was, or if a limit was given and reached. Reaching it
            // exactly counts too: limit 6 with 3 by 2 rows is marked limited, and limit 0 yields
            // no rows, marked limited.
            return SqlRowsetWithInfo.create(resRowset, limited || (!isOpenLimit && limit <= resSize));
        }

        /// <summary>
        /// Renames the concatenated columns to col1..colN, left columns first, keeping their types.
        /// Example: left a, b under alias L and right a, c under R give col1..col4 with L mapping a
        /// to col1 and b to col2, and R mapping a to col3 and c to col4, so same-named columns stay
        /// apart by alias.
        /// </summary>
        private ChangeRes mkChangeMap(ColsWithType leftCols, ColsWithType rightCols, System.String leftTableAlias, System.String rightTableAlias)
        {
            ColsWithType resCols = ColsWithType.EMPTY;
            ColsChangeMap resMap = ColsChangeMap.EMPTY;
            StringMap leftMap = StringMap.EMPTY;
            StringMap rightMap = StringMap.EMPTY;

            System.Int32 leftSize = leftCols.size();
            System.Int32 rightSize = rightCols.size();
            for (System.Int32 i = 0, resSize = leftSize + rightSize; i < resSize; i++)
            {
                System.String newColName = "col" + (i + 1);
                ColWithType col;
                if (i < leftSize)
                {
                    col = leftCols.get(i);
                    leftMap = leftMap.put(col.getName(), newColName);
                }
                else
                {
                    col = rightCols.get(i - leftSize);
                    rightMap = rightMap.put(col.getName(), newColName);
                }
                resCols = resCols.add(col.setName(newColName));
            }
            resMap = resMap.put(leftTableAlias, leftMap);
            resMap = resMap.put(rightTableAlias, rightMap);
            return ChangeRes.create(resCols, resMap);
        }

        /// <summary>
        /// Joins when the right side is not yet a rowset. An uncorrelated right table is run once
        /// and handed to doJoin where possible. Otherwise the right statement runs once per left
        /// row with that row's values substituted, then is filtered and cross joined with the row.
        /// Unlike doJoin, the result gets no final FilterExecutor pass.
        /// </summary>
        private JoinRes doExtJoin(ExtSqlRowsetElem leftRowset, TableAliasExpr right, Predicate rightFilterOrNull, System.String newTableAlias, TableJoinKind kind,
            UsedCols usedCols, Integer limitOrNull)
        {
            System.String rightAlias = right.tryGetAlias();
            Err.errN(rightAlias);
            SqlRowset leftRows = leftRowset.getRowset();
            SqlRowset resRows = SqlRowset.EMPTY;
            // No right rowset exists yet, so the right column list is derived from the table
            // expression and the columns the query uses.
            ColsWithType rightColNames = TableExprCreator.getColNames(right, usedCols);
            ChangeRes res = this.mkChangeMap(leftRowset.getCols(), rightColNames, leftRowset.getTableAlias(),
                rightAlias);
            System.Boolean limited = leftRowset.getLimited();
            System.Int32 leftSize = leftRows.size();
            if (kind.isCross())
            {
                // An uncorrelated right table does not depend on left values, so one execution
                // with the filter and limit serves every left row; doJoin then gets a null filter
                // so it is not applied twice.
                if (TableSourceChecker.isUncorelated(right.getTable()))
                {
                    ExtSqlRowsetElem joinedRowset = TableExecutor.execute(driver, @params, right, rightFilterOrNull, usedCols, limitOrNull);
                    return this.doJoin(leftRowset, joinedRowset, null, newTableAlias, kind, limitOrNull, null);
                }

                SelectStmt joinStmt = TableExprCreator.getJoinStmt(right, rightColNames, limitOrNull);
                for (System.Int32 leftI = 0; leftI < leftSize; leftI++)
                {
                    SqlRow leftRow = leftRows.get(leftI);
                    ExtSqlRowsetElem rightRowset = this.getRightRowset(joinStmt, leftRow, leftRowset.getCols(), leftRowset.getTableAlias(), rightColNames, rightAlias,
                        usedCols);

                    rightRowset = FilterExecutor.execute(rightRowset, rightFilterOrNull, driver, @params, limitOrNull);
                    SqlRowsetWithInfo current = this.doCrossJoin(SqlRowsetWithInfo.create(this.getSimpleRowset(leftRow), false), SqlRowsetWithInfo.create(rightRowset.getRowset(), rightRowset.getLimited()),
                        limitOrNull);
                    limited = limited || current.getLimited();
                    resRows = RowsetHelper.concat(resRows, current.getRowset());
                }
            }
            else if (kind.isOther())
            {
                // Compound tables are fetched with the query limit and never indexed. Other tables
                // are fetched with INNER_JOIN_LIMIT and without the right filter, so the index
                // covers all candidate rows and the filter runs later in indexedJoin.
                if (TableSourceChecker.isUncorelated(right.getTable()))
                {
                    Integer rightLimitOrNull1 = null;
                    System.Boolean useIndex = false;
                    if (TableSourceChecker.isCompound(right.getTable()))
                    {
                        rightLimitOrNull1 = limitOrNull;
                        useIndex = false;
                    }
                    else
                    {
                        rightLimitOrNull1 = INNER_JOIN_LIMIT;
                        useIndex = true;
                    }

                    ExtSqlRowsetElem joinedRowset = TableExecutor.execute(driver, @params, right, null, usedCols, rightLimitOrNull1);
                    // A truncated fetch could miss matches, so the index is used only on a
                    // complete rowset and only when the condition yields an index map; otherwise
                    // the fetched rows go unused and the per-left-row path below runs.
                    if (useIndex && !joinedRowset.getLimited())
                    {
                        FullIndexPosMap indexPosMap = IndexHelper.tryGetIndexMap(leftRowset, joinedRowset, kind.asOther().getCondition());
                        if (indexPosMap != null)
                        {
                            return this.doJoin(leftRowset, joinedRowset, rightFilterOrNull, newTableAlias, kind, limitOrNull, indexPosMap);
                        }
                    }
                }

                JoinKind joinKind = kind.asOther().getKind();
                System.Boolean left_outer;
                if (joinKind.isInnerJoin())
                {
                    left_outer = false;
                }
                else if (joinKind.isLeftOuter())
                {
                    left_outer = true;
                }
                else
                {
                    throw Err.errM(joinKind);
                }

                SelectStmt joinStmt = TableExprCreator.getJoinStmt(right, rightColNames, kind.asOther(), limitOrNull);
                SqlRow nullRow = JoinExecutor.getNullRow(rightColNames.size());
                for (System.Int32 leftI = 0; leftI < leftSize; leftI++)
                {
                    SqlRow leftRow = leftRows.get(leftI);
                    ExtSqlRowsetElem rightRowset = this.getRightRowset(joinStmt, leftRow, leftRowset.getCols(), leftRowset.getTableAlias(), rightColNames, rightAlias,
                        usedCols);

                    // When a left outer join finds no right rows, one null row stands in so the
                    // left row survives the cross join; the right filter still runs on that null
                    // row afterwards.
                    if (left_outer && rightRowset.getRowset().size() == 0)
                    {
                        rightRowset = rightRowset.setRowset(SqlRowset.EMPTY.add(nullRow));
                    }

                    rightRowset = FilterExecutor.execute(rightRowset, rightFilterOrNull, driver, @params, limitOrNull);
                    SqlRowsetWithInfo current = this.doCrossJoin(SqlRowsetWithInfo.create(this.getSimpleRowset(leftRow), false), SqlRowsetWithInfo.create(rightRowset.getRowset(), rightRowset.getLimited()),
                        limitOrNull);
                    limited = limited || current.getLimited();
                    resRows = RowsetHelper.concat(resRows, current.getRowset());
                }
            }
            else
            {
                throw Err.errM(kind);
            }

            JoinRes joinres = JoinRes.create(ExtSqlRowsetChecker.check(ExtSqlRowsetElem.create(newTableAlias,
                res.getColNames(), resRows, limited)), res.getChangeMap());
            return joinres;
        }

        /// <summary>
        /// Wraps one row as a rowset so the cross join can combine a single left row with its right
        /// rows.
        /// </summary>
        private SqlRowset getSimpleRowset(SqlRow row)
        {
            SqlRowset rows = SqlRowset.EMPTY.add(row);
            return rows;
        }

        /// <summary>
        /// Substitutes one left row's values into the right-side statement and runs it via
        /// SimplifiedQueryExecutor; the result carries the right alias, the derived column names
        /// and the limited flag.
        /// </summary>
        private ExtSqlRowsetElem getRightRowset(SelectStmt joinStmt, SqlRow leftRow, ColsWithType leftCols, System.String leftTableAlias, ColsWithType rightColNames,
            System.String rightAlias, UsedCols usedCols)
        {
            SelectStmt joinStmtLocal = Substitutor.substituteValsSimple(joinStmt, leftRow, leftCols, leftTableAlias);

            SqlRowsetWithInfo rightResult = SimplifiedQueryExecutor.executeSimplifiedQuery(driver, @params, joinStmtLocal);
            return ExtSqlRowsetElem.create(rightAlias, rightColNames, rightResult.getRowset(), rightResult.getLimited());
        }

        /// <summary>
        /// Tries aux_t1, aux_t2 and so on, returning the first name that is not a key of aliases;
        /// with aux_t1 and aux_t2 taken it returns aux_t3.
        /// </summary>
        private System.String getTableAlias(StringMap aliases)
        {
            System.Int32 pos = 0;
            System.String tt = "aux_t";
            System.String res_t;
            do
            {
                pos++;
                res_t = tt + pos;
            }
            while (aliases.hasKey(res_t));
            return res_t;
        }

        /// <summary>
        /// Tries the constant-statement processor first; a null from it sends the statement to the
        /// driver through execute.
        /// </summary>
        private SqlRowset getResult(SelectStmt stmt)
        {
            SqlRowset staticResult = constStmtProcessor.tryExecuteConstStmt(stmt);
            SqlRowset rows;
            if (staticResult != null)
            {
                rows = staticResult;
            }
            else
            {
                rows = this.execute(stmt);
            }
            return rows;
        }
    }
}
