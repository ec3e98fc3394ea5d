/*
 * Builds the SQL plan for a whole query by walking its node tree depth first and producing one
 * named SELECT statement per node. A single NodeSqlPreparer holds the per-query settings, and a
 * mutable SqlStmts collection, shared by the whole recursion, hands out statement names. Each node
 * first handles its iterators, extending the core and recursing into child nodes, and only then
 * plans its own level. Because of that, child statements are registered before their parent's.
 */
using ocean.common;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.fixer;
using genrap.odl_sql.common;
using genrap.odl_sql.engine.planner.common;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.types;

namespace genrap.odl_sql.engine.planner
{
    /// <summary>
    /// Used only through prepareSqlPlan; each instance plans one query and then holds its statement
    /// collection.
    /// </summary>
    public class QueryPlanner
    {
        private readonly NodeSqlPreparer sqlPreparer;
        /// <summary>
        /// Filled as prepareNode returns from each node, so its contents are complete only after
        /// the root has been planned.
        /// </summary>
        private SqlStmts stmts;

        /// <summary>
        /// Entry point that builds a planner for one query and returns the root plan node together
        /// with every named statement.
        /// </summary>
        public static SqlStmtsPlan prepareSqlPlan(ODDLSchema oddl, RSQuery query, ParamNamesMap map, RSQueryArgs args, bool limit, SqlSpecialResults sqlSpecials, SqlFormatType formatType, bool sortOnServer)
        {
            QueryPlanner planner = new QueryPlanner(oddl, query, map, args, limit, sqlSpecials, formatType);
            SqlStmtsPlan plan = planner.preparePlan(query, sortOnServer);
            return plan;
        }

        private QueryPlanner(ODDLSchema oddl, RSQuery query, ParamNamesMap paramMap, RSQueryArgs args, bool limitMode, SqlSpecialResults sqlSpecials, SqlFormatType formatType)
        {
            this.sqlPreparer = new NodeSqlPreparer(ODDL.wrap(oddl), limitMode, paramMap, args, getQParams(query), sqlSpecials, formatType);
            this.stmts = new SqlStmts();
        }

        /// <summary>
        /// Starts at depth 0 with no sort items and no parent signature, because the root has no
        /// enclosing iterator.
        /// </summary>
        private SqlStmtsPlan preparePlan(RSQuery query, bool sortOnServer)
        {
            global::genrap.odl_sql.engine.planner.QueryPlanner thsptr = this;
            CoreEnv cenv = sqlPreparer.getInitCore();

            PlanNode rootNode = thsptr.prepareNode(0, query.getRoot(), CSortItems.EMPTY, cenv, null, sortOnServer);

            SqlStmtsPlan plan = SqlStmtsPlan.create(QuerySqlPlan.create(rootNode), stmts.get());
            return plan;
        }

        /// <summary>
        /// Plans one node recursively. Iterators whose expression is an error, whose extended
        /// environment has an error, or whose sort order fails are recorded as plan errors and
        /// skipped, while the others become child plan nodes. This node's own level is planned
        /// afterwards, with the sort items its parent iterator supplied.
        /// </summary>
        private PlanNode prepareNode(int deep, RSQueryNode node, CSortItems sortItems, CoreEnv cenv, CoreSig parentSigOrNull, bool sortOnServer)
        {
            global::genrap.odl_sql.engine.planner.QueryPlanner thsptr = this;
            // This node's core signature becomes the parent signature of each child level.
            CoreSig coreSig = CoreHelpers.getCoreSig(cenv.core.unwrap());
            PlanErrors errs = PlanErrors.EMPTY;
            CoreStack coreStack = sqlPreparer.emptyStack(cenv);
            PlanIters nodeIters = PlanIters.EMPTY;
            QueryIters iters = node.getIters();
            int i;
            for (i = 0; i < iters.size(); i++)
            {
                QueryIter iter = iters.@get(i);
                DataErrorInfo info = thsptr.tryGetError(iter);
                if (info != null)
                {
                    errs = errs.@add(PlanError.create(iter.getKey(), info));
                }
                else
                {
                    // The current core is pushed before extending and popped back into cenv.core
                    // after this iterator has been handled, so the work for each iterator,
                    // including the nested child nodes, is bracketed by the stack.
                    coreStack.push(cenv.core);
                    CoreEnv extenv = sqlPreparer.extendCore(cenv, iter.getExpr().getIter());
                    // Environment errors keep their own location, whereas sort errors below are
                    // relocated to the sort order.
                    DataErrorInfo ctxInfo = extenv.env.tryGetEnvErr();
                    if (ctxInfo != null)
                    {
                        errs = errs.@add(thsptr.mkErr(false, iter.getKey(), ctxInfo));
                    }
                    else
                    {
                        CSortItemsOpt sortsOpt = sqlPreparer.prepareSort(getOrder(iter), extenv);
                        if (sortsOpt.isError())
                        {
                            errs = errs.@add(thsptr.mkErr(true, iter.getKey(), sortsOpt.asError()));
                        }
                        else if (sortsOpt.isItems())
                        {
                            // The child is one level deeper, so in limit mode its limit grows; for
                            // example a child of the root gets depth 1 and a limit of 1000.
                            PlanNode node2 = thsptr.prepareNode(deep + 1, iter.getNode(), sortsOpt.asItems(), extenv, coreSig, sortOnServer);
                            nodeIters = nodeIters.@add(PlanIter.create(iter.getKey(), node2));
                        }
                        else
                        {
                            throw Err.errM(sortsOpt);
                        }
                    }
                    coreStack.popInto(cenv.core);
                }
            }

            LevelSqlPlan innerLevelPlan = sqlPreparer.prepareSql(deep, node.getVars(), sortItems, cenv, parentSigOrNull, sortOnServer);
            // Errors from this node's iterators are appended after the level's own variable
            // errors.
            innerLevelPlan = innerLevelPlan.setErrors(innerLevelPlan.getErrors().concat(errs));
            // The name is taken only after all child nodes are registered, so for a root with two
            // leaf children the children become s0 and s1 and the root becomes s2.
            string stmtName = stmts.addStmt(thsptr.mkPlan(innerLevelPlan));
            PlanNode rootLevelPlan = PlanNode.create(
                  stmtName,
                  innerLevelPlan.getLevelId(),
                  innerLevelPlan.tryGetParentId(),
                  innerLevelPlan.getVars(),
                  innerLevelPlan.getErrors(),
                  innerLevelPlan.getIdentVars(),
                  nodeIters,
                  innerLevelPlan.getSortOrder());
            return rootLevelPlan;
        }

        /// <summary>
        /// When setAsSort is true the error's location is changed to the sort order; otherwise the
        /// info is kept as it came.
        /// </summary>
        private PlanError mkErr(bool setAsSort, string key, DataErrorInfo info)
        {
            info = !setAsSort ? info : ErrHelper.changeLocation(ErrorLocation.createSortOrder(), info);
            return PlanError.create(key, info);
        }

        /// <summary>
        /// Entity, join, group-by and iter-group iterators have no error, error iterators return
        /// their info, and any other kind throws.
        /// </summary>
        private DataErrorInfo tryGetError(QueryIter iter)
        {
            ForExpr expr = iter.getExpr().getIter();
            DataErrorInfo info;
            if (expr.isForEntity()
                || expr.isForJoin()
                || expr.isGroupBy()
                || expr.isIterGroup())
            {
                info = null;
            }
            else if (expr.isError())
            {
                info = expr.asError();
            }
            else
            {
                throw Err.errM(expr);
            }
            return info;
        }

        /// <summary>
        /// Levels without a statement, such as a root with no select items, are stored as an empty
        /// PlanSelectStmt.
        /// </summary>
        private PlanSelectStmt mkPlan(LevelSqlPlan lp)
        {
            SelectStmt maybeStmt = lp.tryGetStmt();
            return maybeStmt != null ? PlanSelectStmt.createStmt(maybeStmt) : PlanSelectStmt.createEmpty();
        }

        private static SortOrder getOrder(QueryIter iter)
        {
            return iter.getExpr().getSortOrder();
        }

        /// <summary>
        /// Collects the query's parameters and value parameters, which NodeSqlPreparer needs to
        /// build its parameter args.
        /// </summary>
        private static QParams getQParams(RSQuery query)
        {
            return QParams.create(query.getParams(), query.getValueParams());
        }

        [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [global::com.ms.vjsharp.cor.JavaFlags(0x408005)]
        public virtual object MemberwiseClone()
        {
            global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }


        [global::com.ms.vjsharp.cor.JavaFlags(0x408001)]
        public override string ToString()
        {
            return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        /// <summary>
        /// Gives each statement a unique name of the form "s" followed by a counter and stores it
        /// in a dictionary, reassigning the field with the result of put.
        /// </summary>
        [global::com.ms.vjsharp.cor.JavaFlags(0x3A)]
        private sealed class SqlStmts
        {
            private SqlStmtsDict stmts;
            private int stmtCnt;


            public string addStmt(PlanSelectStmt stmt)
            {
                // The counter is read and then incremented, so the first statement is named s0,
                // the next s1, and so on.
                string nextName = new java.lang.StringBuffer().append("s").append(stmtCnt++).ToString();
                this.stmts = this.stmts.put(nextName, stmt);
                return nextName;
            }

            public SqlStmtsDict get()
            {
                SqlStmtsDict stmtsResult = stmts;
                return stmtsResult;
            }


            /// <summary>
            /// Starts with an empty dictionary and a counter of zero.
            /// </summary>
            [global::com.ms.vjsharp.cor.JavaFlags(0x2)]
            public SqlStmts()
            {
                {
                    this.stmts = SqlStmtsDict.EMPTY;
                    this.stmtCnt = 0;
                }
            }

            [global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [global::com.ms.vjsharp.cor.JavaFlags(0x408005)]
            public object MemberwiseClone()
            {
                global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }


            [global::com.ms.vjsharp.cor.JavaFlags(0x408001)]
            public override string ToString()
            {
                return global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
