/*
 * Runs an ODL query against an SQL database and returns the results as tree data. The static
 * fetchData builds a one-use engine that wraps the driver in a virtual driver. It then defaults
 * and validates the arguments and renames them to positional parameter keys. Next it evaluates
 * special expressions, plans a tree of SELECT statements, and runs that tree depth-first,
 * collecting each node's rowset under its dictionary reference. Connection errors and
 * cancellations stop the whole run. SQL errors are attached to the plan as errors. Row limits are
 * applied by fetching one extra row to detect truncation.
 */
using System;
using genrap.odl;
using genrap.odl.helpers;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_sql.common;
using genrap.odl_sql.engine.impl.virtualdriver;
using genrap.odl_sql.engine.impl.virtualdriver.queryprocessor;
using genrap.odl_sql.engine.planner;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.connection;
using genrap.odl_sql.sql.types;
using ocean.common;
using DataLimit = genrap.odl.intf.types.query.DataLimit;

namespace genrap.odl_sql.engine.impl
{
    public class SqlODLEngine
    {
        /// <summary>
        /// All queries go through this virtual wrapper around the caller's driver, never through
        /// the raw driver.
        /// </summary>
        private readonly SimpleSQLDriver driver;
        private readonly ERSchema erSchema;
        private readonly SQLMapping sqlMapping;
        private readonly SqlFormatType formatType;

        private SqlODLEngine(ERSchema erSchema, SQLMapping sqlMapping, SQLDriver driver, SqlFormatType formatType)
        {
            this.erSchema = erSchema;
            this.sqlMapping = sqlMapping;
            this.driver = VirtualDBDriver.create(driver);
            this.formatType = formatType;
        }

        public static LimitedTreeDataResult fetchData(
            ERSchema erSchema, SQLMapping sqlMapping, SQLDriver driver,
            RSQuery query, RSQueryArgs args,
            DataLimit limit,
            SqlFormatType formatType, bool sortOnServer)
        {
            SqlODLEngine engine = new SqlODLEngine(erSchema, sqlMapping, driver, formatType);
            return engine.fetchData(query, args, limit, sortOnServer);
        }

        private LimitedTreeDataResult fetchData(RSQuery query, RSQueryArgs args, DataLimit limit, bool sortOnServer)
        {
            return doFetchData(query, args, limit, sortOnServer);
        }

        /// <summary>
        /// Defaults are filled in before validation, so defaulted values are validated too. The
        /// parameter-name map goes to the planner so the SQL can refer to parameters by their
        /// param&lt;i&gt; keys, while the parameter values go to execution.
        /// </summary>
        private LimitedTreeDataResult doFetchData(RSQuery query, RSQueryArgs args, DataLimit limit, bool sortOnServer)
        {
            ODDLSchema oddl = ODDLSchema.create(
                erSchema, Mapping.createSql(sqlMapping));
            args = ValueParamsHelper.setDefaultArgs(args, query.getValueParams());
            ODLFactory.createValidator().validateArgs(args, query.getParams(), query.getValueParams(), oddl);
            NamedParamsWithMap np = getNamedParams(args, oddl, query);

            SqlSpecialResults ssr =
                SqlSpecialExpr.executeSqlSpecialExprs(query, driver, formatType);
            // true only for a row limit. Fetch-all gives false, and any other limit kind throws
            // here.
            bool useLimits = getUseLimits(limit);
            SqlStmtsPlan stmtsPlan =
                QueryPlanner.prepareSqlPlan(
                    oddl, query, np.getMap(), args,
                    useLimits, ssr, formatType, sortOnServer);
            RowsetWithPlanNodeResult rs =
                fetchRootData(
                    stmtsPlan.getStmts(),
                    np.getParams(),
                    stmtsPlan.getPlan(), limit);
            if (rs.isError()) {
                return LimitedTreeDataResult.createError();
            } else if (rs.isCancel()) {
                return LimitedTreeDataResult.createCancel();
            } else if (rs.isResult()) {
                RowsetWithPlanNode rs1 = rs.asResult();
                SqlRowsetDict sqlRes = rs1.getRowset();
                // The plan's root is replaced with the executed root node. The executed node is
                // the one that has failed children removed and their errors recorded, so merging
                // follows it rather than the planned tree.
                return LimitedTreeDataResult.createData(
                    RowsetMerger.mergeSqlResults(
                        stmtsPlan.getPlan().setRoot(rs1.getPlanNode()), sqlRes));
            } else {
                throw Err.errM(rs);
            }
        }

        private static bool getUseLimits(DataLimit limit)
        {
            if (limit.isFetchAll()) {
                return false;
            } else if (limit.isRowLimit()) {
                return true;
            } else {
                throw Err.errM(limit);
            }
        }

        /// <summary>
        /// Execution starts from an empty rowset dictionary. When the root query itself fails with
        /// an SQL error, the run still returns a result rather than failing. The result holds an
        /// empty, non-truncated rowset under the root's reference and a root node whose outputs
        /// carry the error.
        /// </summary>
        private RowsetWithPlanNodeResult fetchRootData(SqlStmtsDict stmts, NamedParams @params, QuerySqlPlan plan, DataLimit limit)
        {
            PlanNode rootNode = plan.getRoot();
            PlanNodeExecRes
                fn = fetchData(stmts, @params, rootNode, SqlRowsetDict.EMPTY, limit);
            if (fn.isConnectionError()) {
                return RowsetWithPlanNodeResult.createError();
            } else if (fn.isCancel()) {
                return RowsetWithPlanNodeResult.createCancel();
            } else if (fn.isSqlError()) {
                rootNode = fillErrorNode(rootNode, fn.asSqlError());
                SqlRowsetDict sqlRes = SqlRowsetDict.EMPTY.put(
                    rootNode.getDictRef(),
                    LimitedSqlRowset.create(
                        SqlRowset.EMPTY, false));
                return RowsetWithPlanNodeResult.createResult(
                    RowsetWithPlanNode.create(sqlRes, rootNode));
            } else if (fn.isData()) {
                return RowsetWithPlanNodeResult.createResult(fn.asData());
            } else {
                throw Err.errM(fn);
            }
        }

        /// <summary>
        /// Every ident var, iterator and var of the root gets one PlanError with the same error
        /// info. For example, 2 vars and 1 iterator give 3 new errors. These are added to the
        /// errors the node already has. The node then loses its ident vars, iterators, vars and
        /// sort order, so only the errors remain for merging.
        /// </summary>
        private static PlanNode fillErrorNode(PlanNode rootNode, DataErrorInfo error)
        {
            PlanErrors errors = rootNode.getErrors();
            PlanIdentVars identVars = rootNode.getIdentVars();
            PlanIters iters = rootNode.getIters();
            PlanVars vars = rootNode.getVars();
            int n = identVars.size();
            int i;
            for (i = 0; i < n; i++) {
                PlanIdentVar identVar = identVars.get(i);
                errors = errors.add(PlanError.create(identVar.getKey(),
                    error));
            }
            n = iters.size();
            int j;
            for (j = 0; j < n; j++) {
                PlanIter iter = iters.get(j);
                errors = errors.add(PlanError.create(iter.getKey(), error));
            }
            n = vars.size();
            int k;
            for (k = 0; k < n; k++) {
                PlanVar var = vars.get(k);
                errors = errors.add(PlanError.create(var.getKey(), error));
            }
            return rootNode.setErrors(errors).setIdentVars(
                    PlanIdentVars.EMPTY).setIters(
                        PlanIters.EMPTY).setSortOrder(
                            PlanSortOrder.EMPTY).setVars(PlanVars.EMPTY);
        }

        /// <summary>
        /// Runs this node's query, then recurses into each child in order. The rowset dictionary is
        /// threaded through the recursion. After each successful child it is replaced by the
        /// child's dictionary, so it builds up the rows of this node, earlier siblings and all
        /// their descendants.
        /// </summary>
        private PlanNodeExecRes fetchData(
            SqlStmtsDict stmts, NamedParams @params,
            PlanNode node, SqlRowsetDict curRes,
            DataLimit limit)
        {
            string key = node.getDictRef();
            PlanErrors errors = node.getErrors();
            PlanIters subNodes = node.getIters();
            PlanIters resNodes = PlanIters.EMPTY;
            // The node's own query must succeed before any child is run. A failure here is
            // returned without visiting the children.
            LimitedSqlRowsetRes r = executeNodeQuery(stmts, @params, limit, key);
            if (r.isConnectionError()) {
                return PlanNodeExecRes.createConnectionError();
            } else if (r.isSqlError()) {
                return PlanNodeExecRes.createSqlError(r.asSqlError());
            } else if (r.isCancel()) {
                return PlanNodeExecRes.createCancel();
            } else if (r.isData()) {
                LimitedSqlRowset rs = r.asData();
                curRes = curRes.put(key, rs);
                int ns = subNodes.size(), i;
                for (i = 0; i < ns; i++) {
                    PlanIter subNode = subNodes.get(i);
                    PlanNodeExecRes r1
                        = fetchData(stmts, @params, subNode.getNode(),
                            curRes, limit);
                    if (r1.isConnectionError()) {
                        return PlanNodeExecRes.createConnectionError();
                    } else if (r1.isCancel()) {
                        return PlanNodeExecRes.createCancel();
                    } else if (r1.isSqlError()) {
                        errors = errors.add(PlanError.create(subNode.getKey(),
                            r1.asSqlError()));
                    } else if (r1.isData()) {
                        RowsetWithPlanNode rs1 = r1.asData();
                        resNodes = resNodes.add(subNode.setNode(rs1
                            .getPlanNode()));
                        curRes = rs1.getRowset();
                    } else {
                        throw Err.errM(r1);
                    }
                }
                // The iterators are replaced by resNodes, so the returned node lists only the
                // children that succeeded, in their executed form.
                node = node.setErrors(errors);
                node = node.setIters(resNodes);
                return PlanNodeExecRes.createData(RowsetWithPlanNode
                    .create(curRes, node));
            } else {
                throw Err.errM(r);
            }
        }

        /// <summary>
        /// The lookup key is the node's dictionary reference. A node with no planned statement
        /// becomes an SQL error of kind "no SQL query produced" rather than an exception. Without a
        /// limit, the result is always marked as not truncated.
        /// </summary>
        private LimitedSqlRowsetRes executeNodeQuery(
            SqlStmtsDict stmts, NamedParams @params, DataLimit limit,
            string @ref)
        {
            // The value is computed before the branch but only used when limits apply. Fetch-all
            // maps to -1 and is not used.
            int rowLimit = getRowLimit(limit);
            PlanSelectStmt query = stmts.tryGet(@ref);
            if (query == null) {
                return LimitedSqlRowsetRes
                    .createSqlError(
                        DataErrorInfo.createSql(
                            SqlErrorInfo.createNoSqlQueryProduced()));
            } else if (getUseLimits(limit)) {
                return executeQuery(query, @params, rowLimit);
            } else {
                SQLQueryResult sqlRes = executeQuery(query, @params);
                if (sqlRes.isConnectionError()) {
                    return LimitedSqlRowsetRes
                        .createConnectionError();
                } else if (sqlRes.isSqlError()) {
                    return LimitedSqlRowsetRes
                        .createSqlError(sqlRes.asSqlError());
                } else if (sqlRes.isCancel()) {
                    return LimitedSqlRowsetRes.createCancel();
                } else if (sqlRes.isData()) {
                    SqlRowset rs = sqlRes.asData();
                    return LimitedSqlRowsetRes
                        .createData(LimitedSqlRowset
                            .create(rs, false));
                } else {
                    throw Err.errM(sqlRes);
                }
            }
        }

        private int getRowLimit(DataLimit limit)
        {
            if (limit.isFetchAll()) {
                return -1;
            } else if (limit.isRowLimit()) {
                return limit.asRowLimit();
            } else {
                throw Err.errM(limit);
            }
        }

        private LimitedSqlRowsetRes executeQuery(
            PlanSelectStmt query, NamedParams @params,
            int rowLimit)
        {
            // A negative limit returns an empty, non-truncated rowset without querying.
            if (rowLimit < 0) {
                return LimitedSqlRowsetRes.createData(
                    LimitedSqlRowset.create(SqlRowset.EMPTY, false));
            }
            // One row more than the limit is requested. With a limit of 100, LIMIT 101 is sent. If
            // 101 rows come back, the first 100 are kept and marked as truncated. If 100 or fewer
            // come back, they are kept unchanged and marked as not truncated.
            query = setLimit(query, rowLimit + 1);
            SQLQueryResult a = executeQuery(query, @params);
            if (a.isConnectionError()) {
                return LimitedSqlRowsetRes.createConnectionError();
            } else if (a.isCancel()) {
                return LimitedSqlRowsetRes.createCancel();
            } else if (a.isSqlError()) {
                return LimitedSqlRowsetRes.createSqlError(a
                    .asSqlError());
            } else if (a.isData()) {
                SqlRowset d = a.asData();
                if (d.size() > rowLimit) {
                    d = truncateRows(d, rowLimit);
                    return LimitedSqlRowsetRes.createData(LimitedSqlRowset
                        .create(d, true));
                } else {
                    return LimitedSqlRowsetRes.createData(LimitedSqlRowset
                        .create(d, false));
                }
            } else {
                throw Err.errM(a);
            }
        }

        private static PlanSelectStmt setLimit(PlanSelectStmt query, int limit)
        {
            if (query.isStmt()) {
                return PlanSelectStmt.createStmt(setLimit(query.asStmt(),
                    limit));
            } else if (query.isEmpty()) {
                // An empty statement has no SQL to limit and is passed through unchanged.
                return query;
            } else {
                throw ocean.common.Err.errM(query);
            }
        }

        private static SelectStmt setLimit(SelectStmt stmt, int limit)
        {
            SelectStmt res = stmt.setQueryExpr(setLimit(stmt.getQueryExpr(),
                limit));
            return res;
        }

        private static QueryExpr setLimit(QueryExpr qexpr, int limit)
        {
            if (qexpr.isSelect()) {
                QuerySpec sel = qexpr.asSelect();
                sel = sel.setLimit(new java.lang.Integer(limit));
                return QueryExpr.createSelect(sel);
            } else if (qexpr.isUnion()) {
                // The limit goes on each branch of a UNION, not on the union as a whole. Two
                // branches under LIMIT 101 can return up to 202 rows, which the size check in
                // executeQuery then cuts back to the limit.
                return QueryExpr.createUnion(qexpr.asUnion().setQueries(setLimit(qexpr.asUnion().getQueries(), limit)));
            } else {
                throw Err.errM(qexpr);
            }
        }

        private static UnionQueries setLimit(UnionQueries unionQueries, int limit)
        {
            UnionQueries res = UnionQueries.EMPTY;
            int i;
            for (i = 0; i < unionQueries.size(); i++) {
                res = res.add(setLimit(unionQueries.get(i), limit));
            }
            return res;
        }

        /// <summary>
        /// Copies the first n rows into a new rowset, so it requires n to be at most rowset.size().
        /// The caller only calls it when the size exceeds n.
        /// </summary>
        private static SqlRowset truncateRows(SqlRowset rowset, int n)
        {
            SqlRowset res = SqlRowset.EMPTY;
            int i;
            for (i = 0; i < n; i++) {
                res = res.add(rowset.get(i));
            }
            return res;
        }

        private SQLQueryResult executeQuery(PlanSelectStmt stmt, NamedParams @params)
        {
            if (stmt.isStmt()) {
                return driver.executeQuery(stmt.asStmt(), @params);
            } else if (stmt.isEmpty()) {
                // An empty plan statement never reaches the driver. It yields a rowset with one
                // empty row rather than no rows.
                return SQLQueryResult.createData(
                    SqlRowset.EMPTY.add(SqlRow.EMPTY));
            } else {
                throw ODLSqlErr.err();
            }
        }

        /// <summary>
        /// Argument i gets the key "param" + i, and names maps the argument's name to that key. An
        /// argument with no value becomes a null string parameter. A single value passes through
        /// tryHandleNullValue.
        /// </summary>
        private static NamedParamsWithMap getNamedParams(RSQueryArgs args, ODDLSchema oddl, RSQuery query)
        {
            NamedParams cas = NamedParams.EMPTY;
            ParamNamesMap names = ParamNamesMap.EMPTY;
            int n = args.size();
            int i;
            RSQueryArg arg;
            System.String key;
            TypedArgValue value;
            TypedValues vs;
            TypedValue v1;
            DataType vType;
            int j;
            TypedValue v2;
            for (i = 0; i < n; i++) {
                arg = args.get(i);
                key = "param" + i;
                names = names.put(RSQueryArgHelper.getArgName(arg), key);
                value = getArgValue(arg, oddl, query);
                if (value.isNone()) {
                    cas = cas.add(
                        NamedParam.create(key,
                            null, DataType.createString()));
                } else if (value.isValue()) {
                    vs = value.asValue();
                    if (vs.size() == 1) {
                        v1 = vs.get(0);
                        vType = v1.getType();
                        cas =
                            cas.add(NamedParam.create(
                                key,
                                tryHandleNullValue(
                                    v1.tryGetValue(), vType), vType
                            ));
                    } else {
                        // Multi-valued arguments are split into indexed keys. For example,
                        // argument 2 with three values gives param2_0, param2_1 and param2_2.
                        // These values skip the empty-string handling, and an empty value list
                        // adds no parameter at all.
                        for (j = 0; j < vs.size(); j++) {
                            v2 = vs.get(j);
                            cas = cas.add(NamedParam.create(key + "_" + j,
                                v2.tryGetValue(), v2.getType()));
                        }
                    }
                } else {
                    throw Err.errM(value);
                }
            }
            return NamedParamsWithMap.create(cas, names);
        }

        /// <summary>
        /// For integer, boolean, decimal, datetime and error types, an empty string means no value
        /// and becomes null. String values, including "", are kept as they are. Any other type
        /// throws.
        /// </summary>
        private static string tryHandleNullValue(string valueOrNull, DataType type)
        {
            if (valueOrNull == null) {
                return null;
            } else if (type.isInteger() || type.isBoolean()
            	       || type.isDecimal() || type.isDatetime() || type.isError())
            {
                if (valueOrNull.Equals("")) {
                    return null;
                } else {
                    return valueOrNull;
                }
            } else if (type.isString()) {
                return valueOrNull;
            } else {
                throw Err.errM(type);
            }
        }

        private static TypedArgValue getArgValue(RSQueryArg arg, ODDLSchema oddl, RSQuery query)
        {
            RSQueryParams qps = query.getParams();
            RSQueryValueParams vqps = query.getValueParams();
            System.String key = RSQueryArgHelper.getArgName(arg);
            // Entity parameters are checked before value parameters, so a name declared as both is
            // treated as an entity argument. A name found in neither gives None.
            if (qps.hasKey(key)) {
                EntityRef qp = qps.tryGet(key);
                Err.errN(qp);
                System.String entityName = qp.getEntityName();
                DataTypeArray tv = RSQueryArgHelper.extractEntityArgType(oddl, entityName);
                return RSQueryArgHelper.getTypedEntityArgValue(arg, tv);
            }
            if (vqps.hasKey(key)) {
                ParamDataType dt = vqps.tryGet(key);
                Err.errN(dt);
                return RSQueryArgHelper.getTypedValueArgValue(arg, dt);
            }
            return TypedArgValue.createNone();
        }
    }
}
