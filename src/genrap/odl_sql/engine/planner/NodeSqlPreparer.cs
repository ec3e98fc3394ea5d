/*
 * Turns one node of a parsed query into a per-level SQL plan: its variables and sort expressions
 * are imported against a core object and then rendered as select items and a SELECT statement. The
 * constructor derives a shared VParamArgs and an aggregation mode from the SQL format and hands
 * both to a CoreProcessing instance, which later calls reuse. A caller starts from getInitCore,
 * extends the core per iterator with extendCore, converts the sort order with prepareSort and
 * finishes a level with prepareSql. Each expression import wraps the core in a one-element
 * CoreStack and pops the result back into that core.
 */
using ocean.common;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl_sql.common;
using genrap.odl_sql.engine.planner.common;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.planner.sqlproducer;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.types;

using ODDLDataType = genrap.odl.intf.types.datatypes.SqlDataType;

namespace genrap.odl_sql.engine.planner
{
    /// <summary>
    /// Holds per-query settings, built once, that every node of the query reuses; fields are
    /// readonly, and per-node state lives in the CoreEnv values passed into each call.
    /// </summary>
    public class NodeSqlPreparer
    {
        private readonly ODDL oddl;
        /// <summary>
        /// When false every level is unlimited; when true only non-root levels get a row limit from
        /// getLimit.
        /// </summary>
        private readonly bool limitMode;
        private readonly SqlFormatType formatType;
        private readonly ParamNamesMap paramMap;
        private readonly QParams qparams;
        private readonly VParamArgs vpArgs;
        private readonly AggregationMode aggrMode;
        private readonly SqlSpecialResults sqlSpecials;

        private readonly CoreProcessing coreProcessing;

        public NodeSqlPreparer(ODDL oddl, bool limitMode, ParamNamesMap paramMap,
                RSQueryArgs args, QParams qparams, SqlSpecialResults sqlSpecials, SqlFormatType formatType)
        {
            global::genrap.odl_sql.engine.planner.NodeSqlPreparer thsptr = this;
            this.oddl = oddl;
            this.limitMode = limitMode;
            this.paramMap = paramMap;
            this.qparams = qparams;
            this.formatType = formatType;
            this.sqlSpecials = sqlSpecials;

            // The same VParamArgs instance is handed to CoreProcessing, to expression import and
            // to SQL production, so all of them see one set of parameter values.
            vpArgs = new VParamArgs(qparams.getVals(), args);
            // Must run before CoreProcessing is built, because the mode is passed into it; an
            // unsupported format throws here and construction fails.
            aggrMode = thsptr.getAggrMode(formatType);
            coreProcessing = new CoreProcessing(vpArgs, sqlSpecials, aggrMode, oddl);
        }

        /// <summary>
        /// Db2, MSSQL and ODBC formats get the flat aggregation mode and Oracle gets the mixed mode
        /// built from MixedSettings.create(true, 1); any other format is rejected.
        /// </summary>
        private AggregationMode getAggrMode(SqlFormatType formatType)
        {
            AggregationMode aggrModeResult;
            if (formatType.isDb2() || formatType.isMssql() || formatType.isOdbc())
            {
                aggrModeResult = AggregationMode.createFlat();
            }
            else if (formatType.isOracle())
            {
                aggrModeResult = AggregationMode.createMixed(MixedSettings.create(true, 1));
            }
            else
            {
                throw Err.errM(formatType);
            }
            return aggrModeResult;
        }

        /// <summary>
        /// Builds the starting core and environment from the query parameters, the parameter name
        /// map and the shared settings; QueryPlanner calls it once per query for the root node.
        /// </summary>
        public virtual CoreEnv getInitCore()
        {
            return CoreProcessing.initCore(qparams, oddl, paramMap, vpArgs, sqlSpecials, aggrMode);
        }

        /// <summary>
        /// Keeps the same core object and pairs it with the result of coreProcessing.extendCore for
        /// the iterator, which starts from a fresh empty CoreStack built from that core's ODDL and
        /// alias generator.
        /// </summary>
        public virtual CoreEnv extendCore(CoreEnv coreEnv, ForExpr iter)
        {
            Env env = coreEnv.env;
            CoreObj core = coreEnv.core;
            return new CoreEnv(core, coreProcessing.extendCore(CoreStack.createEmpty(core.getODDL(), core.getAliasGen()), core, env, iter));
        }

        /// <summary>
        /// Gives a caller an empty stack tied to the core's ODDL and alias generator, so it can
        /// push and restore the core around nested work.
        /// </summary>
        public virtual CoreStack emptyStack(CoreEnv coreEnv)
        {
            return CoreStack.createEmpty(coreEnv.core.getODDL(), coreEnv.core.getAliasGen());
        }

        /// <summary>
        /// Converts the iterator's sort order into compiled sort items against the extended core,
        /// or returns the first import error.
        /// </summary>
        public virtual CSortItemsOpt prepareSort(SortOrder order, CoreEnv coreEnv)
        {
            global::genrap.odl_sql.engine.planner.NodeSqlPreparer thsptr = this;
            return thsptr.useSortItems(order, coreEnv.core, coreEnv.env);
        }

        /// <summary>
        /// Depth 0 marks the root level; the sort items passed here belong to this level and come
        /// from the parent iterator.
        /// </summary>
        public virtual LevelSqlPlan prepareSql(int deep, QueryVars vars, CSortItems sortItems, CoreEnv coreEnv, CoreSig parentSigOrNull, bool sortOnServer)
        {
            global::genrap.odl_sql.engine.planner.NodeSqlPreparer thsptr = this;
            Env env = coreEnv.env;
            CoreObj core = coreEnv.core;
            bool isRoot = deep == 0 ? true : false;
            CQueryVars cvars = thsptr.useQueryVars(vars, core, env);
            // The root level and all levels outside limit mode get -1, which mkSelectStmt reads as
            // no limit.
            int limit = !limitMode || isRoot ? -1 : thsptr.getLimit(deep);
            return thsptr.prepareSql(core.unwrap(), isRoot, cvars, sortItems, parentSigOrNull, limit, sortOnServer);
        }

        /// <summary>
        /// Imports each sort expression in order and pairs it with its OrderExpr; an empty sort
        /// order yields CSortItems.EMPTY wrapped as items.
        /// </summary>
        private CSortItemsOpt useSortItems(SortOrder order, CoreObj core, Env env)
        {
            global::genrap.odl_sql.engine.planner.NodeSqlPreparer thsptr = this;
            CSortItems csortItems = CSortItems.EMPTY;
            int i;
            for (i = 0; i < order.size(); i++)
            {
                OrderExpr orderExpr = order.@get(i);
                CExprOpt cexps = thsptr.useExpr(core, env, orderExpr.getExpr());
                // The first failing expression ends the loop, so later sort items are not imported
                // and only that one error is reported.
                if (cexps.isError())
                {
                    return CSortItemsOpt.createError(cexps.asError().getErr());
                }
                if (cexps.isExpr())
                {
                    csortItems = csortItems.@add(CSortItem.create(orderExpr, cexps.asExpr()));
                }
                else
                {
                    // An import result that is neither an error nor an expression is treated as an
                    // internal error.
                    throw Err.errM(cexps);
                }
            }
            return CSortItemsOpt.createItems(csortItems);
        }

        /// <summary>
        /// Compiles every query variable, keeping its key; a variable already known to be an error
        /// is recorded as such without importing its expression.
        /// </summary>
        private CQueryVars useQueryVars(QueryVars vars, CoreObj core, Env env)
        {
            global::genrap.odl_sql.engine.planner.NodeSqlPreparer thsptr = this;
            CQueryVars cqvars = CQueryVars.EMPTY;
            int i;
            for (i = 0; i < vars.size(); i++)
            {
                QueryVar @var = vars.@get(i);
                // Checking up front keeps error-valued expressions out of useExpr, so they never
                // touch the core.
                DataErrorInfo info = thsptr.tryGetError(@var);
                CExprVal cexpVal;
                if (info != null)
                {
                    cexpVal = CExprVal.createError(info);
                }
                else
                {
                    cexpVal = thsptr.useExpr(core, env, @var.getExpr());
                }
                cqvars = cqvars.@add(CQueryVar.create(@var.getKey(), cexpVal));
            }
            return cqvars;
        }

        /// <summary>
        /// Returns error info only when the variable is a value expression of the error kind;
        /// identifier expressions and every other listed value kind return null, and an unlisted
        /// kind throws.
        /// </summary>
        private DataErrorInfo tryGetError(QueryVar @var)
        {
            QueryVarExpr expr = @var.getExpr();
            ValueExpr valueExpr;
            DataErrorInfo info;
            if (expr.isIdentExpr())
            {
                info = null;
            }
            else if (expr.isValueExpr())
            {
                valueExpr = expr.asValueExpr();
                if (valueExpr.isConstVal()
                    || valueExpr.isParentheses()
                    || valueExpr.isValueParam()
                    || valueExpr.isUnary()
                    || valueExpr.isBinaryExpr()
                    || valueExpr.isMultiExpr()
                    || valueExpr.isAttribute()
                    || valueExpr.isValueRef()
                    || valueExpr.isExprRef())
                {
                    info = null;
                }
                else if (valueExpr.isError())
                {
                    info = valueExpr.asError();
                }
                else if (valueExpr.isSpecialSql()
                    || valueExpr.isAggregationWithRef()
                    || valueExpr.isExistsWithRef()
                    || valueExpr.isCountWithRef()
                    || valueExpr.isEmpty())
                {
                    info = null;
                }
                else
                {
                    throw Err.errM(valueExpr);
                }
            }
            else
            {
                throw Err.errM(expr);
            }

            return info;
        }

        /// <summary>
        /// Linear in depth: depth 1 gives 1000, depth 2 gives 1000 + 2000 = 3000, depth 3 gives
        /// 5000. Depth 0 never reaches here because the root is unlimited.
        /// </summary>
        private int getLimit(int depth)
        {
            int limitResult = 1000 + 2000 * (depth - 1);
            return limitResult;
        }

        /// <summary>
        /// Builds two parallel lists: slp collects top-level select items together with vars,
        /// errors and sort entries, while selectList collects the same expressions built as
        /// non-top-level items. The order is fixed: the core signature, then the parent signature,
        /// then the variables, then the sort items.
        /// </summary>
        private LevelSqlPlan prepareSql(Core core, bool isRoot, CQueryVars cvars, CSortItems csort, CoreSig parentSigOrNull, int limit, bool sortOnServer)
        {
            global::genrap.odl_sql.engine.planner.NodeSqlPreparer thsptr = this;
            SelectListPlanObj slp = SelectListPlanObj.createEmpty();
            SelectList selectList = SelectList.EMPTY;
            Cores cs = Cores.EMPTY.@add(core);
            CoreSig coreSig = CoreHelpers.getCoreSig(core);
            // The LevelId returned for this core's signature items becomes this level's id in the
            // finished LevelSqlPlan.
            LevelId lvlId = slp.addItems(CoreHelpers.getSigItems(oddl, coreSig, core, cs, formatType, true, vpArgs, sqlSpecials));
            selectList = selectList.concat(CoreHelpers.getSigItems(oddl, coreSig, core, cs, formatType, false, vpArgs, sqlSpecials));
            LevelId parentLvlId;
            // Only child levels get a parent signature, whose items let the level carry the parent
            // level id as well; at the root parentLvlId stays null.
            if (parentSigOrNull != null)
            {
                parentLvlId = slp.addItems(CoreHelpers.getSigItems(oddl, parentSigOrNull, core, cs, formatType, true, vpArgs, sqlSpecials));
                selectList = selectList.concat(CoreHelpers.getSigItems(oddl, parentSigOrNull, core, cs, formatType, false, vpArgs, sqlSpecials));
            }
            else
            {
                parentLvlId = null;
            }
            int i;
            for (i = 0; i < cvars.size(); i++)
            {
                CQueryVar cvar = cvars.@get(i);
                CExprVal cexpVal = cvar.getExpr();
                if (cexpVal.isValueExpr())
                {
                    SelectItem selectItem = thsptr.createSelectItem(cexpVal.asValueExpr(), cs, true);
                    slp.addVar(selectItem, cvar.getKey());
                    selectList = selectList.@add(thsptr.createSelectItem(cexpVal.asValueExpr(), cs, false));
                }
                else
                {
                    // Identifier variables are recorded in the plan as typed SQL expressions but
                    // add nothing to selectList.
                    if (cexpVal.isIdentExpr())
                    {
                        TypedSqlExprs elems = SqlProducer.toSqlExpr(oddl, cexpVal.asIdentExpr(), cs, formatType);
                        slp.addIdentVar(elems, cvar.getKey());
                    }
                    else
                    {
                        // Error variables are kept as plan errors under their key, so one failing
                        // variable does not stop the rest of the level from being planned.
                        if (cexpVal.isError())
                        {
                            slp.addError(cvar.getKey(), cexpVal.asError());
                        }
                        else
                        {
                            throw ODLSqlErr.err();
                        }
                    }
                }
            }
            for (i = 0; i < csort.size(); i++)
            {
                // Each sort expression's data type picks its sort kind, and the top-level copy is
                // registered with its direction so the plan knows both column and ordering.
                bool ascending = csort.@get(i).getItem().getAscending();
                CExpr expr = csort.@get(i).getExpr();
                ODDLDataType type = ExprTypes.getType(expr);
                SortKind sortKind = getSortKind(type);
                SelectItem selectItemTop = SQL.mkSelectItem(thsptr.toSqlExpr(expr, cs), type, formatType, true);
                slp.addSortItem(selectItemTop, ascending, sortKind);
                selectList = selectList.@add(SQL.mkSelectItem(thsptr.toSqlExpr(expr, cs), ExprTypes.getType(expr), formatType, false));
            }
            // The core is rendered with the plan's top-level items, padded by getItems for empty
            // child levels, and with the parallel inner selectList.
            SqlCore sqlCore = SqlProducer.toSqlCore(oddl, thsptr.getItems(slp.getPlan().getItems(), isRoot), selectList, core, Cores.EMPTY, formatType, vpArgs, sqlSpecials);
            return thsptr.mkNodeSqlPlan(sqlCore, slp.getPlan(), lvlId, parentLvlId, isRoot, limit, sortOnServer);
        }

        /// <summary>
        /// Renders a compiled expression and wraps it as a select item of its data type; isTopLevel
        /// picks which of the two parallel forms is built.
        /// </summary>
        private SelectItem createSelectItem(CExpr expr, Cores cs, bool isTopLevel)
        {
            global::genrap.odl_sql.engine.planner.NodeSqlPreparer thsptr = this;
            return SQL.mkSelectItem(thsptr.toSqlExpr(expr, cs), ExprTypes.getType(expr), formatType, isTopLevel);
        }

        /// <summary>
        /// Integers and decimals sort as numbers, booleans and strings lexically, and dates and
        /// datetimes as datetimes; for example a boolean column is ordered as text. Any other type
        /// throws.
        /// </summary>
        private static SortKind getSortKind(ODDLDataType type)
        {
            SortKind sortKind;
            if (type.isInteger())
            {
                sortKind = SortKind.createNumbers();
            }
            else if (type.isBoolean())
            {
                sortKind = SortKind.createLexical();
            }
            else if (type.isDecimal())
            {
                sortKind = SortKind.createNumbers();
            }
            else if (type.isString())
            {
                sortKind = SortKind.createLexical();
            }
            else if (type.isDatetime() || type.isDate())
            {
                sortKind = SortKind.createDatetime();
            }
            else
            {
                throw Err.errM(type);
            }
            return sortKind;
        }

        /// <summary>
        /// A child level with no items gets a single constant select item of integer type, so its
        /// SQL core still has one column; the root is returned unchanged.
        /// </summary>
        private SelectList getItems(SelectList items, bool isRoot)
        {
            if (items.size() == 0 && isRoot != true)
            {
                items = items.@add(SQL.mkSelectItem(SQL.ONE_EXPR, ODDLDataType.createInteger(), formatType, true));
            }
            return items;
        }

        /// <summary>
        /// Bundles the statement with the level ids and the plan's vars, errors, identifier vars
        /// and sort order.
        /// </summary>
        private LevelSqlPlan mkNodeSqlPlan(SqlCore sqlCore
                , SelectListPlan plan
                , LevelId lvlId
                , LevelId parentLvlId
                , bool isRoot
                , int limit
                , bool sortOnServer)
        {
            global::genrap.odl_sql.engine.planner.NodeSqlPreparer thsptr = this;
            SelectStmt selectStmt;
            // A root level whose plan has no items gets no statement at all; QueryPlanner then
            // registers an empty PlanSelectStmt for it.
            if (plan.getItems().size() == 0 && isRoot != false)
            {
                selectStmt = null;
            }
            else
            {
                selectStmt = thsptr.mkSelectStmt(sqlCore, limit, plan.getSortOrder(), sortOnServer);
            }
            return LevelSqlPlan.create(selectStmt, lvlId, parentLvlId, plan.getVars(), plan.getErrors(), plan.getIdentVars(), plan.getSortOrder());
        }

        /// <summary>
        /// A limit of -1 produces a plain SELECT; any other value produces a limited SELECT that
        /// also gets the plan's sort order and the sortOnServer flag.
        /// </summary>
        private SelectStmt mkSelectStmt(SqlCore sqlCore, int limit, PlanSortOrder order, bool sortOnServer)
        {
            SelectStmt selectStmt;
            if (limit == -1)
            {
                selectStmt = SQL.mkSelectStmt(sqlCore, formatType);
            }
            else
            {
                selectStmt = selectStmt = SQL.mkLimitedSelectStmt(sqlCore, limit, formatType, order, sortOnServer);
            }
            return selectStmt;
        }

        /// <summary>
        /// All expression rendering goes through here so every call uses the same ODDL, format,
        /// parameter args and special results.
        /// </summary>
        private SqlExpr toSqlExpr(CExpr expr, Cores cs)
        {
            SqlExpr sqlExpr = SqlProducer.toSqlExpr(oddl, expr, cs, formatType, vpArgs, sqlSpecials);
            return sqlExpr;
        }

        /// <summary>
        /// Imports a value expression on a one-element stack around core; after import exactly one
        /// entry must remain, and popping it back into core keeps any changes the import made.
        /// </summary>
        private CExprOpt useExpr(CoreObj core, Env env, ValueExpr expr)
        {
            CoreStack coreStack = CoreStack.create(core);
            CExprOpt cexpsResult = VExprProcessor.importExpr(vpArgs, sqlSpecials, aggrMode, oddl, coreStack, env, expr);
            // An import that leaves the stack with more or fewer than one core is treated as an
            // internal error before the stack is popped.
            ODLSqlErr.ensure(coreStack.unwrap().size() == 1 ? true : false);
            coreStack.popInto(core);
            return cexpsResult;
        }

        /// <summary>
        /// Same stack discipline as the value overload, for identifier expressions, which yield an
        /// IdentCExpr directly and have no error variant.
        /// </summary>
        private IdentCExpr useExpr(CoreObj core, Env env, IdentExpr expr)
        {
            CoreStack coreStack = CoreStack.create(core);
            IdentCExpr identResult = VExprProcessor.importExpr(vpArgs, sqlSpecials, aggrMode, coreStack, env, expr, oddl);
            ODLSqlErr.ensure(coreStack.unwrap().size() == 1 ? true : false);
            coreStack.popInto(core);
            return identResult;
        }

        /// <summary>
        /// Turns a query variable expression into a CExprVal: value imports become a value or an
        /// error, and identifiers become an identifier value; other kinds throw.
        /// </summary>
        private CExprVal useExpr(CoreObj core, Env env, QueryVarExpr expr)
        {
            global::genrap.odl_sql.engine.planner.NodeSqlPreparer thsptr = this;
            CExprVal cexpVal;
            if (expr.isValueExpr())
            {
                CExprOpt cexps = thsptr.useExpr(core, env, expr.asValueExpr());
                if (cexps.isError())
                {
                    DataErrorInfo info = cexps.asError().getErr();
                    cexpVal = CExprVal.createError(info);
                }
                else if (cexps.isExpr())
                {
                    cexpVal = CExprVal.createValueExpr(cexps.asExpr());
                }
                else
                {
                    throw Err.errM(cexps);
                }
            }
            else if (expr.isIdentExpr())
            {
                cexpVal = CExprVal.createIdentExpr(thsptr.useExpr(core, env, expr.asIdentExpr()));
            }
            else
            {
                throw Err.errM(expr);
            }
            return cexpVal;
        }

        /// <summary>
        /// Calls ObjectImpl.clone on this, then returns base.MemberwiseClone(), a shallow copy that
        /// shares the readonly fields such as coreProcessing.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(0x408005)]
        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


        /// <summary>
        /// Delegates the text form to ObjectImpl.jloToString.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(0x408001)]
        public override string ToString()
        {
            return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
