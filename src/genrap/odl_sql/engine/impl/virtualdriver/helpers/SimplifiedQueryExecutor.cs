/*
 * Answers a select statement with one short-lived executor per call that holds the driver, the
 * named parameters, a constant-statement processor and the driver capabilities. Statements the
 * driver cannot take whole are run client-side: unions are split into branches, and each query
 * spec has its FROM sources fetched into a RowsetDict keyed by position string. A recursive nested
 * loop then substitutes every combination of fetched rows into the query, and each substituted
 * query is run and appended to one result. Rows the driver returns pass through
 * ResultUnifier.unify. The limited flag is ORed across fetched sources, union branches and
 * executed queries.
 */
using System;
namespace genrap
{
    namespace odl_sql
    {
        namespace engine
        {
            namespace impl
            {
                namespace virtualdriver
                {
                    namespace helpers
                    {
                        /// <summary>
                        /// Answers one select statement. It tries a constant result, then the
                        /// driver cache, then direct execution, then client-side splitting into
                        /// per-table queries, in that order.
                        /// </summary>
                        public class SimplifiedQueryExecutor
                        {
                
                          /// <summary>
                          /// Shared by every step: it does the cache lookup and store, direct
                          /// execution, and each substituted query, and it is handed to
                          /// TableExecutor, JoinExecutor and ConstStmtExecutor.
                          /// </summary>
                          private readonly CachedSQLDriver driver;
                          /// <summary>
                          /// Sent with every executeQuery call and to the helper executors, so the
                          /// direct, table, join and substituted queries all get the same parameter
                          /// values.
                          /// </summary>
                          private readonly genrap.odl_sql.sql.types.NamedParams @params;
                          /// <summary>
                          /// Built once per executor from the same driver and parameters. It is
                          /// tried on the whole statement first and again on each substituted
                          /// query.
                          /// </summary>
                          private readonly ConstStatementProcessor constStmtProcessor;
                          /// <summary>
                          /// Read once at construction. It decides whether the direct path is
                          /// taken, whether subqueries count as clean, and how many FROM positions
                          /// must be fetched.
                          /// </summary>
                          private readonly genrap.odl_sql.sql.connection.DriverCapabilities capabilities;
                        
                          /// <summary>
                          /// Private, so instances come only from the static entry point. Each
                          /// instance serves one statement and then is dropped, so none of its
                          /// state outlives the call.
                          /// </summary>
                          private SimplifiedQueryExecutor(CachedSQLDriver driver, genrap.odl_sql.sql.types.NamedParams @params)
                          {
                            this.driver = driver;
                            this.@params = @params;
                            this.constStmtProcessor = new ConstStatementProcessor(driver, @params);
                            this.capabilities = driver.getCapabilities();
                          }
                        
                          /// <summary>
                          /// Entry point. It returns the rows together with a flag telling whether
                          /// the result may be truncated by a limit.
                          /// </summary>
                          public static genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo executeSimplifiedQuery(CachedSQLDriver driver, genrap.odl_sql.sql.types.NamedParams @params, genrap.odl_sql.sql.types.SelectStmt stmt)
                          {
                            SimplifiedQueryExecutor executor = new SimplifiedQueryExecutor(driver, @params);
                        
                            return executor.executeSimplifiedQuery(stmt);
                          }
                        
                          /// <summary>
                          /// The order matters here. Constant statements never reach the cache or
                          /// the database, and a cache hit skips any execution. Only client-side
                          /// results are stored with putQueryRes, so direct results are not cached
                          /// by this method.
                          /// </summary>
                          private genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo executeSimplifiedQuery(genrap.odl_sql.sql.types.SelectStmt stmt)
                          {
                            // tryExecuteConstStmt
                            genrap.odl_sql.sql.types.SqlRowset tmp = this.constStmtProcessor.tryExecuteConstStmt(stmt);
                            // A non-null rowset means the statement was answered without the cache
                            // or the database. It is reported as not limited and is not stored in
                            // the cache.
                            if (tmp != null)
                            {
                              return genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo.create(tmp, false);
                            }
                            // tryGetFromCache
                            genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo tmp2 = this.driver.tryGetFromCache(stmt);
                            // The cached object comes back as stored, with the limited flag it had
                            // when putQueryRes saved it.
                            if (tmp2 != null)
                            {
                              return tmp2;
                            }
                            // exec direct
                            if (StmtChecker.isSupportedStmt(stmt, this.capabilities))
                            {
                              // Result kinds are checked in a fixed order: connection error,
                              // cancel, SQL error, then data. Any other kind is raised through
                              // Err.errM.
                              genrap.odl_sql.sql.types.SQLQueryResult tmp3 = this.driver.executeQuery(stmt, this.@params);
                              if (tmp3.isConnectionError())
                              {
                                // Connection failures and cancellation become dedicated exceptions
                                // with no payload. SQL errors carry the driver's error info.
                                throw new genrap.odl_sql.engine.impl.virtualdriver.exception.ConnectionError();
                              }
                              else if (tmp3.isCancel())
                              {
                                throw new genrap.odl_sql.engine.impl.virtualdriver.exception.Canceled();
                              }
                              else if (tmp3.isSqlError())
                              {
                                throw new genrap.odl_sql.engine.impl.virtualdriver.exception.SqlError(tmp3.asSqlError());
                              }
                              else if (tmp3.isData())
                              {
                                // Directly executed data is unified so date columns match the
                                // client-side path.
                                tmp = ResultUnifier.unify(tmp3.asData(), ColNameHelper.getColNames(stmt.getQueryExpr()));
                        
                                // The limited flag comes from StmtHelper.getLimitInfo, which looks
                                // at the statement and at the unified rowset it returned.
                                return genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo.create(tmp, StmtHelper.getLimitInfo(stmt, tmp));
                              }
                              else
                              {
                                // Reached only for a result kind that is none of the four checked
                                // above.
                                throw ocean.common.Err.errM(tmp3);
                              }
                            }
                            else if (StmtChecker.isClientSideSupported(stmt))
                            {
                              // execute
                              genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo ret = this.execute(stmt);
                              // Stored so that a later tryGetFromCache for this statement can
                              // return the rows without running the client-side work again.
                              this.driver.putQueryRes(stmt, ret);
                              return ret;
                            }
                            else
                            {
                              // The statement fits neither the direct path nor the client-side
                              // path, so it is reported as an unsupported-query SQL error.
                              throw new genrap.odl_sql.engine.impl.virtualdriver.exception.SqlError(genrap.odl.intf.types.datatypes.DataErrorInfo.createSql(genrap.odl.intf.types.datatypes.SqlErrorInfo.createUnsupportedClientSideQuery()));
                            }
                          }
                        
                          /// <summary>
                          /// UsedColsVisitor walks the query spec and collects the table columns it
                          /// references. The result is passed to every table and join fetch for
                          /// this spec.
                          /// </summary>
                          private genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols getUsedTableCols(genrap.odl_sql.sql.types.QuerySpec querySpec)
                          {
                            genrap.odl_sql.engine.impl.virtualdriver.visitors.UsedColsVisitor visitor = new genrap.odl_sql.engine.impl.virtualdriver.visitors.UsedColsVisitor();
                            genrap.odl_sql.engine.impl.virtualdriver.visitors.StatementWalker.walk(querySpec, visitor);
                        
                            return visitor.getResult();
                          }
                        
                          /// <summary>
                          /// ORDER BY applies only after all parts, including union branches, are
                          /// combined. Sorting earlier would be lost by the concatenation.
                          /// </summary>
                          private genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo execute(genrap.odl_sql.sql.types.SelectStmt stmt)
                          {
                            // The top-level client-side run starts with no fetched sources and no
                            // rows.
                            genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict rDict = genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict.EMPTY;
                            genrap.odl_sql.sql.types.SqlRowset ret = genrap.odl_sql.sql.types.SqlRowset.EMPTY;
                        
                            genrap.odl_sql.sql.types.OrderByClause orderByClause = stmt.tryGetOrderByClause();
                        
                            // For a plain select the empty ret is not used. For a union it is the
                            // starting value the branch results are prepended to.
                            genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo executeResult = this.execute(stmt.getQueryExpr(), rDict, ret);
                        
                            ret = executeResult.getRowset();
                        
                            // tryGetOrderByClause returns null when the statement has no ORDER BY,
                            // and then the combined rows keep execution order.
                            if (orderByClause != null)
                            {
                              ret = AggregationProcessor.sort(ret, orderByClause);
                            }
                        
                            // setRowset replaces only the rows, so the limited flag gathered
                            // during execution is kept.
                            return executeResult.setRowset(ret);
                          }
                        
                          private genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo execute(genrap.odl_sql.sql.types.QueryExpr queryExpr, genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict rDict, genrap.odl_sql.sql.types.SqlRowset ret)
                          {
                            if (queryExpr.isSelect())
                            {
                              // A single select goes to the QuerySpec overload with the caller's
                              // dictionary. The ret argument plays no part in this case.
                              return this.execute(queryExpr.asSelect(), rDict);
                            }
                            else if (queryExpr.isUnion())
                            {
                              // Stays false unless at least one branch reports a limited result.
                              bool limited = false;
                              genrap.odl_sql.sql.types.UnionQueries queries = queryExpr.asUnion().getQueries();
                              // Branches run from last to first and each result is prepended, so
                              // the final rowset keeps the branches in source order. If any branch
                              // was limited, the whole union is marked limited.
                              for (int i = queries.size() - 1; i >= 0; i--)
                              {
                                // Each branch starts with a fresh dictionary and an empty rowset.
                                // Dictionary keys are FROM positions, so a shared dictionary would
                                // mix up the sources of different branches. Example for branches
                                // A, B and C: i=2 gives C, i=1 gives B then C, and i=0 gives A, B,
                                // C.
                                genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo partRes = this.execute(queries.get(i), genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict.EMPTY, genrap.odl_sql.sql.types.SqlRowset.EMPTY);
                                if (partRes.getLimited())
                                {
                                  // getLimited() is true at this point, so this only ever raises
                                  // the flag and never clears it.
                                  limited = partRes.getLimited();
                                }
                                ret = RowsetHelper.concat(partRes.getRowset(), ret);
                              }
                        
                              // Duplicates are removed over the combined union only when the union
                              // is not ALL.
                              if (AggregationProcessor.isDistinct(queryExpr.asUnion().getMulti()))
                              {
                                // Duplicates are removed across all branches together, after
                                // concatenation, so a row that appears in two branches is kept
                                // once.
                                ret = AggregationProcessor.doDinstinct(ret);
                              }
                        
                              return genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo.create(ret, limited);
                            }
                            else
                            {
                              // The query expression is neither a select nor a union.
                              throw ocean.common.Err.errM(queryExpr);
                            }
                          }
                        
                          /// <summary>
                          /// The aggregate signature is taken before the aggregates are removed
                          /// from the query spec, because the later processing step needs it. The
                          /// per-row queries then run without aggregates, and aggregation and
                          /// DISTINCT are applied over all gathered rows.
                          /// </summary>
                          private genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo execute(genrap.odl_sql.sql.types.QuerySpec querySpec, genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict rDict)
                          {
                            // Columns are collected from the spec as received, before aggregates
                            // are stripped out further down.
                            genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols usedCols = this.getUsedTableCols(querySpec);
                        
                            // Both the needed-size count and the root nodes below come from this
                            // FROM clause of the original spec.
                            genrap.odl_sql.sql.types.FromClause from = FromClauseHelper.getFrom(querySpec);
                        
                            int neededSize;
                        
                            // When subqueries can run directly, only as many FROM sources as the
                            // driver cannot handle are fetched. Otherwise every source is fetched.
                            if (StmtChecker.isSubqueryClean(querySpec, this.capabilities))
                            {
                              // neededSize is how many FROM positions doExecute walks through and
                              // resolves client-side. It is also the cutoff for which root nodes
                              // join the nested loop.
                              neededSize = StmtChecker.getNeededSize(from, this.capabilities);
                            }
                            else
                            {
                              neededSize = FromClauseHelper.getSize(from);
                            }
                        
                            genrap.odl_sql.sql.types.SqlRowset ret = genrap.odl_sql.sql.types.SqlRowset.EMPTY;
                        
                            genrap.odl_sql.engine.impl.virtualdriver.types.AggregationSig aggrSig = AggregationProcessor.getAggrSig(querySpec);
                        
                            bool hasAggregationFunc = AggregationProcessor.hasAggr(aggrSig);
                        
                            // Read before any rewriting. DISTINCT is applied after aggregation, so
                            // it removes duplicates among the aggregated rows.
                            bool isDistinct = AggregationProcessor.isDistinct(querySpec.getMulti());
                        
                            ExtSqlRowsetChecker.printStmt(querySpec);
                        
                            if (hasAggregationFunc)
                            {
                              // The stripped spec is the one that gets substituted and executed,
                              // so the per-row queries return plain column values that
                              // AggregationProcessor.process later folds using aggrSig.
                              querySpec = AggregationProcessor.removeAggrs(querySpec);
                            }
                        
                            // Root-node positions are compared with neededSize and turned into
                            // dictionary keys when the fetched rowsets are collected.
                            genrap.odl_sql.engine.impl.virtualdriver.types.RootNodes rootNodes = FromClauseHelper.getRootNodes(from);
                        
                            // Returns the filled dictionary and the query spec with the filters of
                            // fetched root tables removed. That reduced spec is what gets
                            // substituted.
                            genrap.odl_sql.engine.impl.virtualdriver.types.ExecuteRes doExecuteRes = this.doExecute(querySpec, rDict, usedCols, neededSize);
                        
                            genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo executeRes = this.execute(doExecuteRes, rootNodes, neededSize);
                        
                            ret = executeRes.getRowset();
                        
                            if (hasAggregationFunc)
                            {
                              // Aggregation runs over the rows of every substituted execution
                              // combined, not per execution.
                              ret = AggregationProcessor.process(aggrSig, ret);
                            }
                        
                            if (isDistinct)
                            {
                              ret = AggregationProcessor.doDinstinct(ret);
                            }
                        
                            // Only the rows change, and the limited flag from the nested loop is
                            // kept.
                            return executeRes.setRowset(ret);
                          }
                        
                          /// <summary>
                          /// Collects the fetched rowsets of the root nodes below neededSize, in
                          /// root-node order. Each one must exist in rDict under its position key.
                          /// Err.errN is called on each lookup so a missing entry does not go into
                          /// the array.
                          /// </summary>
                          private genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo execute(genrap.odl_sql.engine.impl.virtualdriver.types.ExecuteRes executeRes, genrap.odl_sql.engine.impl.virtualdriver.types.RootNodes rootNodes, int neededSize)
                          {
                            // This spec already has the root-table filters removed, so those
                            // conditions are not applied a second time.
                            genrap.odl_sql.sql.types.QuerySpec querySpec = executeRes.getQuerySpec();
                            genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict rDict = executeRes.getRowsets();
                        
                            genrap.odl_sql.engine.impl.virtualdriver.types.RowsetArray rowsetArray = genrap.odl_sql.engine.impl.virtualdriver.types.RowsetArray.EMPTY;
                        
                            for (int i = 0, n = rootNodes.size(); i < n; i++)
                            {
                              // Because of the break, every root node after the first one at or
                              // beyond neededSize is skipped. Example: neededSize 2 and root nodes
                              // 0 and 2 put only position 0 into the array.
                              if (rootNodes.get(i) >= neededSize)
                              {
                                break;
                              }
                        
                              // The key is the root-node position written as a decimal string, the
                              // same format doExecute and getRes use.
                              genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem elem = rDict.tryGet(Convert.ToString(rootNodes.get(i)));
                              ocean.common.Err.errN(elem);
                              rowsetArray = rowsetArray.add(elem);
                            }
                        
                            genrap.odl_sql.sql.types.SqlRowset emptySqlRowset = genrap.odl_sql.sql.types.SqlRowset.EMPTY;
                        
                            // Starts the nested loop at position 0 with an empty result that is
                            // not limited.
                            return this.execute(genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo.create(emptySqlRowset, false), querySpec, rowsetArray, 0);
                          }
                        
                          /// <summary>
                          /// Recursive nested loop: for each row of the rowset at pos, that row's
                          /// values are substituted into the query and the next position is
                          /// handled. After the last position, the fully substituted query is run.
                          /// Example: rowsets of 3 and 4 rows lead to 12 executions. If any rowset
                          /// is empty, nothing is executed.
                          /// </summary>
                          private genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo execute(genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo res, genrap.odl_sql.sql.types.QuerySpec querySpec, genrap.odl_sql.engine.impl.virtualdriver.types.RowsetArray rowsetArray, int pos)
                          {
                            // Base case: every position has a row substituted. With an empty
                            // rowset array this is reached at once, and the query runs one time
                            // unchanged.
                            if (pos >= rowsetArray.size())
                            {
                              genrap.odl_sql.sql.types.SelectStmt stmt = genrap.odl_sql.sql.types.SelectStmt.create(
                                  genrap.odl_sql.sql.types.QueryExpr.createSelect(querySpec), null);
                              // The final execute appends this query's rows to res and ORs in its
                              // limited flag.
                              return this.execute(res, stmt);
                        
                            }
                            else
                            {
                              genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem elem = rowsetArray.get(pos);
                        
                              // A truncated input rowset marks the whole result as limited.
                              res = res.setLimited(res.getLimited() || elem.getLimited());
                        
                              genrap.odl_sql.sql.types.SqlRowset rowset = elem.getRowset();
                              int size = rowset.size();
                        
                              for (int i = 0; i < size; i++)
                              {
                                // Each iteration substitutes into the unchanged querySpec of this
                                // level, so values from an earlier row at the same position do not
                                // carry over. The position is passed so Substitutor can tell which
                                // source the row belongs to.
                                genrap.odl_sql.sql.types.QuerySpec substituted = Substitutor.substituteVals(querySpec, rowset.get(i), elem.getCols(), elem.getTableAlias(), pos);
                        
                                // res is passed down and returned back up, so rows accumulate in
                                // loop order, outer position first.
                                res = this.execute(res, substituted, rowsetArray, pos + 1);
                              }
                              return res;
                            }
                          }
                        
                          /// <summary>
                          /// Fetches each FROM source whose key is not yet in rDict. A join result
                          /// covers two positions. After one, the positions that follow are keyed
                          /// with an extra offset of 2 and two fewer iterations remain. Example:
                          /// neededSize 4 and a join at i=1 give offset 2, neededSize 2 and i=-1,
                          /// so the next loop pass runs with i=0 and checks key "2".
                          /// </summary>
                          private genrap.odl_sql.engine.impl.virtualdriver.types.ExecuteRes doExecute(genrap.odl_sql.sql.types.QuerySpec querySpec, genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict rDict, genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols usedCols, int neededSize)
                          {
                            // Added to the loop index to form dictionary keys. It grows by 2 after
                            // each join that getRes reports as a cross-cut.
                            int correctionOffset = 0;
                        
                            for (int i = 0; i < neededSize; i++)
                            {
                              // Positions already present in the dictionary are not fetched again.
                              if (!rDict.hasKey(System.Convert.ToString(i + correctionOffset)))
                              {
                                genrap.odl_sql.engine.impl.virtualdriver.types.ExtExecuteResult oneExtRes = this.getRes(querySpec, rDict, usedCols, i, correctionOffset);
                        
                                genrap.odl_sql.engine.impl.virtualdriver.types.ExecuteRes tmp = oneExtRes.getRes();
                        
                                // Both are replaced, because getRes may add dictionary entries and
                                // remove a fetched table's filter from the spec.
                                rDict = tmp.getRowsets();
                                querySpec = tmp.getQuerySpec();
                        
                                if (oneExtRes.getCrossCut())
                                {
                                  correctionOffset += 2;
                                  neededSize -= 2;
                                  i -= 2;
                                }
                              }
                            }
                            // Returns the filled dictionary with the reduced spec. The caller
                            // needs both to build the nested loop.
                            return genrap.odl_sql.engine.impl.virtualdriver.types.ExecuteRes.create(rDict, querySpec);
                          }
                        
                          /// <summary>
                          /// Resolves the source at pos. A root table is fetched with its own
                          /// filter and the limit, and that filter is then removed from the query
                          /// so it is not applied again. A non-root table is left unchanged. Joins
                          /// are handed to JoinExecutor and flagged as a cross-cut so doExecute
                          /// shifts its offsets.
                          /// </summary>
                          private genrap.odl_sql.engine.impl.virtualdriver.types.ExtExecuteResult getRes(genrap.odl_sql.sql.types.QuerySpec querySpec, genrap.odl_sql.engine.impl.virtualdriver.types.RowsetDict rDict, genrap.odl_sql.engine.impl.virtualdriver.types.UsedCols usedCols, int pos, int dictOffset)
                          {
                            // FROM is read again from the current spec, which earlier iterations
                            // may have reduced.
                            genrap.odl_sql.sql.types.FromClause from = FromClauseHelper.getFrom(querySpec);
                            // The table source is looked up by the unshifted position. dictOffset
                            // affects only the dictionary keys.
                            genrap.odl_sql.sql.types.TableSource tableSource = FromClauseHelper.getTableSource(from, pos);
                        
                            if (tableSource.isTable())
                            {
                              if (FromClauseHelper.isRootTableSource(from, tableSource))
                              {
                                // execute
                                genrap.odl_sql.sql.types.TableAliasExpr tableAliasExpr = tableSource.asTable();
                                // tryGetAlias can return no alias, and Err.errN below is applied
                                // to that result.
                                string tableAlias = tableAliasExpr.tryGetAlias();
                        
                                // The alias is the rDict and substitution key, so an alias must be
                                // present.
                                ocean.common.Err.errN(tableAlias);
                        
                                // The fetch gets this alias's own filter, the columns the query
                                // uses and the query's limit. Its limited flag later marks the
                                // whole result.
                                genrap.odl_sql.engine.impl.virtualdriver.types.ExtSqlRowsetElem execRes =
                                    TableExecutor.execute(this.driver, this.@params, tableAliasExpr,
                                    TableFilterHelper.tryGetFilter(querySpec, tableAlias),
                                    usedCols, TableFilterHelper.tryGetLimit(querySpec));
                        
                                // The filter has already been applied by the table fetch, so it is
                                // removed from the remaining query.
                                querySpec = TableFilterHelper.removeFilter(querySpec, tableAlias);
                        
                                // Example: pos 0 with dictOffset 2 is stored under key "2".
                                rDict = rDict.put(System.Convert.ToString(pos + dictOffset), execRes);
                              }
                        
                              // false marks this as not a cross-cut, so doExecute keeps its
                              // offset. For a non-root table the dictionary and spec come back
                              // unchanged.
                              return genrap.odl_sql.engine.impl.virtualdriver.types.ExtExecuteResult.create(false, genrap.odl_sql.engine.impl.virtualdriver.types.ExecuteRes.create(rDict, querySpec));
                            }
                            else if (tableSource.isJoinedTable())
                            {
                              genrap.odl_sql.sql.types.JoinedTable join = tableSource.asJoinedTable();
                              // JoinExecutor receives the current spec, dictionary, position and
                              // offset, and returns the updated dictionary and spec itself.
                              genrap.odl_sql.engine.impl.virtualdriver.types.ExecuteRes res =
                                  JoinExecutor.execute(this.driver, this.@params, querySpec, rDict,
                                  FromClauseHelper.getTable(join.getLeft()),
                                  FromClauseHelper.getTable(join.getRight()),
                                  genrap.odl_sql.engine.impl.virtualdriver.types.TableJoinKind.mkOther(join.getJoinKind(), join.getSearchCondition()),
                                  usedCols, pos, dictOffset);
                              return genrap.odl_sql.engine.impl.virtualdriver.types.ExtExecuteResult.create(true, res);
                            }
                            else if (tableSource.isCrossJoin())
                            {
                              genrap.odl_sql.sql.types.CrossJoinedTable join = tableSource.asCrossJoin();
                              // A cross join has no search condition, so a plain cross kind is
                              // passed.
                              genrap.odl_sql.engine.impl.virtualdriver.types.ExecuteRes res =
                                  JoinExecutor.execute(this.driver, this.@params, querySpec, rDict,
                                  FromClauseHelper.getTable(join.getLeft()),
                                  FromClauseHelper.getTable(join.getRight()),
                                  genrap.odl_sql.engine.impl.virtualdriver.types.TableJoinKind.createCross(),
                                  usedCols, pos, dictOffset);
                              // true makes doExecute shift its keys by 2 and shrink the remaining
                              // count.
                              return genrap.odl_sql.engine.impl.virtualdriver.types.ExtExecuteResult.create(true, res);
                            }
                            else
                            {
                              // Any other kind of table source is raised through Err.errM.
                              throw ocean.common.Err.errM(tableSource);
                            }
                          }
                        
                          /// <summary>
                          /// Runs one fully substituted query and appends its rows to the
                          /// accumulated result. If the driver cannot run it as it is,
                          /// ConstStmtExecutor rewrites it first.
                          /// </summary>
                          private genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo execute(genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo ret, genrap.odl_sql.sql.types.SelectStmt stmt)
                          {
                            // A substituted query the driver cannot run as it is gets rewritten by
                            // ConstStmtExecutor first. The rewritten statement then goes through
                            // the constant check and the driver.
                            if (!StmtChecker.isSupportedStmt(stmt, driver.getCapabilities()))
                            {
                              stmt = ConstStmtExecutor.execute(this.driver, this.@params, stmt);
                            }
                        
                            // The flags and rows gathered so far. The new rows are appended to
                            // them and they are never replaced.
                            bool limited = ret.getLimited();
                            genrap.odl_sql.sql.types.SqlRowset rowset = ret.getRowset();
                        
                            // A query the constant processor can answer needs no driver call, and
                            // it leaves the limited flag unchanged.
                            genrap.odl_sql.sql.types.SqlRowset tmpRowset = this.constStmtProcessor.tryExecuteConstStmt(stmt);
                            if (tmpRowset == null)
                            {
                              genrap.odl_sql.sql.types.SQLQueryResult executionRes = this.driver.executeQuery(stmt, this.@params);
                              if (executionRes.isConnectionError())
                              {
                                throw new genrap.odl_sql.engine.impl.virtualdriver.exception.ConnectionError();
                              }
                              else if (executionRes.isCancel())
                              {
                                throw new genrap.odl_sql.engine.impl.virtualdriver.exception.Canceled();
                              }
                              else if (executionRes.isSqlError())
                              {
                                throw new genrap.odl_sql.engine.impl.virtualdriver.exception.SqlError(executionRes.asSqlError());
                              }
                              else if (executionRes.isData())
                              {
                                // Rows are unified here as well, so date columns from client-side
                                // results have the same form as on the direct path.
                                tmpRowset = ResultUnifier.unify(executionRes.asData(), ColNameHelper.getColNames(stmt.getQueryExpr()));
                                // ORed, so one truncated execution marks the whole accumulated
                                // result as limited.
                                limited = limited || StmtHelper.getLimitInfo(stmt, tmpRowset);
                              }
                              else
                              {
                                throw ocean.common.Err.errM(executionRes);
                              }
                            }
                        
                            // The new rows go after the earlier ones, keeping the order of the
                            // nested loop.
                            rowset = RowsetHelper.concat(rowset, tmpRowset);
                        
                            return genrap.odl_sql.engine.impl.virtualdriver.types.SqlRowsetWithInfo.create(rowset, limited);
                          }
                        }
                    }
                }
            }
        }
    }
}
