/*
 * Turns planner expressions (CExpr) into SQL expression trees for one SQL dialect. The public
 * static entry points build a short-lived SqlProducer that holds the schema, the dialect, the
 * parameter arguments and the special-result collector. The private toSqlExpr overloads then
 * recurse over the expression, dispatching on its kind. Cores acts as a stack of query scopes:
 * aggregate and subquery expressions convert their inner expression with their nested core added,
 * and aggregate, subquery, exists and count expressions render that nested core as a SqlCore
 * through CoreSqlProducer. Attribute, value and entity references index back into the stack,
 * counting from its last element. The dialect decides how string equality is handled and which
 * select-list form an aggregate gets.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.odl_sql.engine.planner.common;
using genrap.odl_sql.engine.planner.types;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.types;
using ocean.common;

namespace genrap.odl_sql.engine.planner.sqlproducer
{
    public class SqlProducer
    {
        private readonly ODDL oddl;
        private readonly SqlFormatType formatType;
        /// <summary>
        /// Built per producer from the same schema; it renders operators and aggregates.
        /// </summary>
        private readonly ExprSqlProducer exprSqlProducer;
        private readonly VParamArgs args;
        private readonly SqlSpecialResults sqlSpecials;

        private SqlProducer(ODDL oddl, SqlFormatType formatType, VParamArgs args, SqlSpecialResults sqlSpecials)
        {
            this.oddl = oddl;
            this.formatType = formatType;
            exprSqlProducer = new ExprSqlProducer(oddl);
            this.args = args;
            this.sqlSpecials = sqlSpecials;
        }

        /// <summary>
        /// Each call builds its own producer, so no state carries between calls. cs must already
        /// hold every scope the expression refers to.
        /// </summary>
        public static SqlExpr toSqlExpr(ODDL oddl, CExpr cexpr, Cores cs, SqlFormatType formatType, VParamArgs args, SqlSpecialResults sqlSpecials)
        {
            SqlProducer conv = new SqlProducer(oddl, formatType, args, sqlSpecials);
            SqlExpr sqlExpr = conv.toSqlExpr(cexpr, cs);
            return sqlExpr;
        }

        /// <summary>
        /// Delegates straight to CoreSqlProducer. Unlike the private toSqlCore, it lets callers
        /// pass a separate select list for grouping.
        /// </summary>
        public static SqlCore toSqlCore(ODDL oddl, SelectList list, SelectList selectListForGroupBy, Core core, Cores cs, SqlFormatType formatType, VParamArgs args, SqlSpecialResults sqlSpecials)
        {
            SqlCore sqlCore = CoreSqlProducer.toSql(oddl, list, selectListForGroupBy, core, cs, formatType, args, sqlSpecials);
            return sqlCore;
        }

        /// <summary>
        /// Dispatches on the expression kind. Constants need no scope and go straight to
        /// SqlProducerHelper. A kind not tested here throws with the expression attached.
        /// </summary>
        private SqlExpr toSqlExpr(CExpr expr, Cores cs)
        {
            SqlExpr sqlExpr;
            if (expr.isConst())
            {
                sqlExpr = SqlProducerHelper.toSql(expr.asConst(), formatType);
            }
            else if (expr.isSimple())
            {
                sqlExpr = toSqlExpr(expr.asSimple(), cs);
            }
            else if (expr.isAttr())
            {
                sqlExpr = toSqlExpr(expr.asAttr(), cs);
            }
            else if (expr.isEntityEq())
            {
                sqlExpr = toSqlExpr(expr.asEntityEq(), cs);
            }
            else if (expr.isValue())
            {
                sqlExpr = toSqlExpr(expr.asValue(), cs);
            }
            else if (expr.isAggr())
            {
                sqlExpr = toSqlExpr(expr.asAggr(), cs);
            }
            else if (expr.isSubquery())
            {
                sqlExpr = toSqlExpr(expr.asSubquery(), cs);
            }
            else if (expr.isExists())
            {
                sqlExpr = toSqlExpr(expr.asExists(), cs);
            }
            else if (expr.isCount())
            {
                sqlExpr = toSqlExpr(expr.asCount(), cs);
            }
            else if (expr.isValEq())
            {
                sqlExpr = toSqlExpr(expr.asValEq(), cs);
            }
            else
            {
                throw Err.errM(expr);
            }

            return sqlExpr;
        }

        /// <summary>
        /// Both sides are converted first. Only MSSQL checks whether the left operand has a string
        /// type. Oracle, DB2 and ODBC keep isString false, and any other dialect throws.
        /// </summary>
        private SqlExpr toSqlExpr(ValEqCExpr expr, Cores cs)
        {
            SqlExpr left = toSqlExpr(expr.getLeft(), cs);
            SqlExpr right = toSqlExpr(expr.getRight(), cs);
            bool isString = false;
            if (formatType.isMssql())
            {
                isString = SqlProducerHelper.isString(CExprTypeHelper.getType(expr.getLeft()));
            }
            else if (!(formatType.isOracle() || formatType.isDb2() || formatType.isOdbc()))
            {
                throw Err.errM(formatType);
            }

            SqlExpr retVal = SqlExpr.createPredicate(SqlProducerHelper.mkEqualsOrNulls(left, left, right, isString));
            return retVal;
        }

        private SqlExpr toSqlExpr(SimpleCExpr expr, Cores cs)
        {
            // Operands are first cast to the types the operator expects and then converted in
            // order, so each position in sqlExprs matches its operand.
            CExprs exprs = CExprTypeCaster.cast(expr.getOp(), expr.getExprs());
            SqlExprs sqlExprs = SqlExprs.EMPTY;
            int ix;
            for (ix = 0; ix < exprs.size(); ix++)
            {
                sqlExprs = sqlExprs.add(toSqlExpr(exprs.get(ix), cs));
            }

            SqlExpr sqlExpr = exprSqlProducer.toSql(expr.getOp(), sqlExprs, expr, formatType);
            return sqlExpr;
        }

        private SqlExpr toSqlExpr(AttrCExpr expr, Cores cs)
        {
            // The attribute's core index is relative to the end of cs and is resolved by getCore.
            Core core = getCore(cs, expr.getCore());
            var ti = expr.getTbl();
            TableInfo tableInfo = CoreHelpers.getTableInfo(oddl, core, ti);
            var attr = expr.getAttr();
            return CoreHelpers.getAttrSqlExpr(oddl, tableInfo, attr, formatType);
        }

        /// <summary>
        /// Index 0 is the last Core in cs and 1 is the one before it. For example, with three
        /// cores, ix 1 gives cs.get((3-1)-1) = cs.get(1). An ix at or above cs.size() gives a
        /// negative position.
        /// </summary>
        private static Core getCore(Cores cs, int ix)
        {
            return cs.get((cs.size() - 1) - ix);
        }

        /// <summary>
        /// The two sides of the entity comparison may sit in different scopes, so each core is
        /// resolved separately before CoreHelpers builds the comparison.
        /// </summary>
        private SqlExpr toSqlExpr(EntityEqCExpr expr, Cores cs)
        {
            CoreTblRef left = expr.getLeft();
            Core leftCore = getCore(cs, left.getCore());
            CoreTblRef right = expr.getRight();
            Core rightCore = getCore(cs, right.getCore());
            return CoreHelpers.getEntityEqSqlExpr(oddl, leftCore, left.getTbl(), rightCore, right.getTbl(), formatType);
        }

        private SqlExpr toSqlExpr(ValCExpr expr, Cores cs)
        {
            Core core = getCore(cs, expr.getCore());
            // Also receives cs, args and sqlSpecials, so that building the value can use outer
            // scopes, parameter arguments and the special-result collector.
            return CoreHelpers.getValSqlExpr(oddl, core, expr.getVal(), formatType, cs, args, sqlSpecials);
        }

        private SqlExpr toSqlExpr(AggrCExpr expr, Cores cs)
        {
            // The aggregated expression is converted with the nested core added to cs, so index 0
            // inside it refers to that nest. The result is placed in a select over the nest, which
            // exprSqlProducer then wraps as the aggregate. The alias "c" is used only by the
            // non-shallow list.
            SqlExpr sqlExpr = toSqlExpr(expr.getExpr(), cs.add(expr.getNest()));
            string colAlias = "c";
            bool shallow = isShallow(sqlExpr);
            SelectList selectList = getAggrList(expr.getOp(), shallow, sqlExpr, colAlias, expr.getType());
            SqlCore sqlCore = toSqlCore(selectList, expr.getNest(), cs);
            SqlExpr retVal = exprSqlProducer.toSqlAggr(expr.getOp(), sqlCore, shallow, expr.getType(), formatType);
            return retVal;
        }

        /// <summary>
        /// Oracle and ODBC are always shallow. For MSSQL and DB2, only a constant or a column is
        /// shallow and the listed compound kinds are not. A kind outside both lists throws, and so
        /// does any other dialect.
        /// </summary>
        private bool isShallow(SqlExpr sqlExpr)
        {
            bool shallow;
            if (formatType.isOracle())
            {
                shallow = true;
            }
            else if (formatType.isMssql() || formatType.isDb2())
            {
                if (sqlExpr.isConstant() || sqlExpr.isColumn())
                {
                    shallow = true;
                }
                else if (sqlExpr.isParam() || sqlExpr.isScalarFunc() || sqlExpr.isCast() ||
                         sqlExpr.isConvert() || sqlExpr.isScalarSubquery() ||
                         sqlExpr.isUnaryExpr() || sqlExpr.isBinaryExpr() ||
                         sqlExpr.isPredicate() || sqlExpr.isCaseSimple() ||
                         sqlExpr.isCaseSearched() || sqlExpr.isKeyword() ||
                         sqlExpr.isExprWithKeyword() || sqlExpr.isClientSideSqlExpr())
                {
                    shallow = false;
                }
                else
                {
                    throw Err.errM(sqlExpr);
                }
            }
            else if (formatType.isOdbc())
            {
                shallow = true;
            }
            else
            {
                throw Err.errM(formatType);
            }

            return shallow;
        }

        private SelectList getAggrList(AggrFunction aggrOp, bool shallow, SqlExpr sqlExpr, string colAlias, SqlDataType type)
        {
            SqlAggrKind kind = SQLConv.toSQL(aggrOp);
            SelectList selectList;
            // When shallow, the aggregate kind is applied directly to sqlExpr. Otherwise the
            // non-shallow list is built under colAlias, and the aggregate kind is not used.
            if (shallow)
            {
                selectList = SQL.mkAggrItemList(kind, sqlExpr, type);
            }
            else
            {
                selectList = SQL.mkDeplyNestedAggrlist(colAlias, sqlExpr, type);
            }

            return selectList;
        }

        private SqlExpr toSqlExpr(SubqueryCExpr expr, Cores cs)
        {
            CExpr cexpr = expr.getExpr();
            // As on the aggregate path, the value is converted inside the nested scope. It is then
            // selected as a single column, typed from the original CExpr, and wrapped as a
            // subquery expression.
            SqlExpr valSqlExpr = toSqlExpr(expr.getExpr(), cs.add(expr.getNest()));
            SqlCore sqlCore = toSqlCore(SQL.mkSelectList(valSqlExpr, ExprTypes.getType(cexpr)), expr.getNest(), cs);
            SqlExpr sqlExpr = SQL.mkSubqueryExpr(sqlCore, formatType);
            return sqlExpr;
        }

        private SqlExpr toSqlExpr(ExistsCExpr expr, Cores cs)
        {
            // No inner expression is converted here: exists and count only build a fixed select
            // list over the nest, and cs is passed on without the nest added.
            SelectList list = SQL.mkExistsSelectList();
            SqlCore sqlCore = toSqlCore(list, expr.getNest(), cs);
            SqlExpr retVal = ExprSqlProducer.toSqlExists(sqlCore, formatType);
            return retVal;
        }

        private SqlExpr toSqlExpr(CountCExpr expr, Cores cs)
        {
            SelectList list = SQL.mkCountSelectList();
            SqlCore sqlCore = toSqlCore(list, expr.getNest(), cs);
            SqlExpr retVal = SQL.mkSubqueryExpr(sqlCore, formatType);
            return retVal;
        }

        /// <summary>
        /// Passes the same list both as the select list and as the list for grouping.
        /// </summary>
        private SqlCore toSqlCore(SelectList items, Core core, Cores cs)
        {
            SqlCore sqlCore = CoreSqlProducer.toSql(oddl, items, items, core, cs, formatType, args, sqlSpecials);
            return sqlCore;
        }

        /// <summary>
        /// Static helper for identity expressions. It resolves the referenced core in the same way
        /// as the instance methods and returns what CoreHelpers.getPkExprs builds for that table,
        /// without needing any producer state.
        /// </summary>
        public static TypedSqlExprs toSqlExpr(ODDL oddl, IdentCExpr icexpr, Cores cs, SqlFormatType formatType)
        {
            Core core = getCore(cs, icexpr.getCore());
            var tbl = icexpr.getTbl();
            return CoreHelpers.getPkExprs(oddl, core, tbl, formatType);
        }
    }
}
