/*
 * Rewrites a SELECT statement so that the parts the driver cannot evaluate itself become
 * constants. It walks the query expression (a single select, or each member of a union), then the
 * select list and the WHERE predicate, and rebuilds each node from its rewritten children. When
 * the driver's capabilities lack select-list/WHERE subquery support, each scalar subquery it
 * reaches is run at once through SimplifiedQueryExecutor and replaced by its single value. Each
 * EXISTS predicate it reaches is replaced by the constant TRUE or FALSE predicate. The driver and
 * named parameters given to execute are kept for that one rewrite and used for every such inner
 * query.
 */
using System;
using genrap;
using ocean.common;
using genrap.odl_sql.engine;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.engine.impl.virtualdriver.exception;
using genrap.odl_sql.ext.cachedimpl.types;
using genrap.odl_sql.sql.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.helpers;
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
/// <summary>
/// An instance lives only for one call of execute, and its two fields carry the driver and
/// parameters down the recursive walk, so the overloads need not pass them.
/// </summary>
public class ConstStmtExecutor
{
    private ConstStmtExecutor(CachedSQLDriver driver, NamedParams @params)
    {
        this.driver = driver;
        this.@params = @params;
    }
    /// <summary>
    /// Builds a fresh executor and returns the statement with its query expression replaced by the
    /// rewritten one, leaving the statement's other parts as they were.
    /// </summary>
    public static SelectStmt execute(CachedSQLDriver driver, NamedParams @params, SelectStmt stmt)
    {
        ConstStmtExecutor executor = new ConstStmtExecutor(driver, @params);
        return executor.executeQuery(stmt);
    }
    private SelectStmt executeQuery(SelectStmt stmt)
    {
        QueryExpr qexpr = stmt.getQueryExpr();
        return stmt.setQueryExpr(this.executeQuery(qexpr));
    }
    private QueryExpr executeQuery(QueryExpr qexpr)
    {
        QueryExpr result;
        if (qexpr.isSelect())
        {
            result = QueryExpr.createSelect(this.executeQuery(qexpr.asSelect()));
        }
        else if (qexpr.isUnion())
        {
            // Each member of the union is rewritten in turn, and the rewritten list replaces the
            // original one inside the union.
            result = QueryExpr.createUnion(qexpr.asUnion().setQueries(this.executeQuery(qexpr.asUnion().getQueries())));
        }
        else
        {
            // A query expression that is neither a select nor a union is rejected by throwing what
            // Err.errM returns.
            throw Err.errM(qexpr);
        }

        return result;
    }
    private UnionQueries executeQuery(UnionQueries unionQueries)
    {
        UnionQueries result = UnionQueries.EMPTY;
        for (int i = 0; i < unionQueries.size(); ++i)
            result = result.add(this.executeQuery(unionQueries.get(i)));
        return result;
    }
    private QuerySpec executeQuery(QuerySpec spec)
    {
        // The select list is always processed, but the WHERE clause only when present, since
        // tryGetWhere gives null for a query without one.
        spec = spec.setSelectList(this.execute(spec.getSelectList()));
        Predicate where = spec.tryGetWhere();
        if (where != null)
            spec = spec.setWhere(this.execute(where));
        return spec;
    }
    private SelectList execute(SelectList selectList)
    {
        int selectListSize = selectList.size();
        for (int i = 0; i < selectListSize; ++i)
        {
            SelectItem item = selectList.get(i);
            // Only items the driver's capabilities cannot handle are rewritten, in place at index
            // i, and supported items stay untouched; the WHERE clause gets no such check and is
            // rewritten whole.
            if (!ItemChecker.isSupported(item.getItem(), driver.getCapabilities()))
            {
                selectList = selectList.put(i, this.execute(item));
            }

        }

        return selectList;
    }
    private SelectItem execute(SelectItem item)
    {
        SelectItemBody body = item.getItem();
        SelectItem result;
        if (body.isColumn())
        {
            result = item.setItem(SelectItemBody.createColumn(this.execute(body.asColumn())));
        }
        else if (body.isColAlias())
        {
            ColumnAliasItem ca = body.asColAlias();
            result = item.setItem(SelectItemBody.createColAlias(ca.setExpr(this.execute(ca.getExpr()))));
        }
        else
            throw Err.errM(item);

        return result;
    }
    private ColumnItem execute(ColumnItem item)
    {
        ColumnItem result;
        if (item.isExpr())
        {
            result = ColumnItem.createExpr(this.execute(item.asExpr()));
        }
        else if (item.isCountRows())
        {
            // A row count has no inner expression to rewrite, so the item is kept as it is.
            result = item;
        }
        else if (item.isAggrExpr())
        {
            SqlAggrExpr expr = item.asAggrExpr();
            // Only the aggregate's argument is rewritten, and the aggregate around it is kept.
            expr = expr.setExpr(this.execute(expr.getExpr()));
            result = ColumnItem.createAggrExpr(expr);
        }
        else
            throw Err.errM(item);

        return result;
    }
    private SqlExpr execute(SqlExpr expr)
    {
        SqlExpr result;
        // Leaves with nothing inside them to evaluate are returned unchanged.
        if (expr.isConstant() || expr.isColumn() || expr.isParam() || expr.isKeyword() || expr.isExprWithKeyword())
        {
            result = expr;
        }
        else if (expr.isScalarFunc())
        {
            ScalarFunction func = expr.asScalarFunc();
            result = SqlExpr.createScalarFunc(func.setArgs(this.execute(func.getArgs())));
        }
        else if (expr.isCast())
        {
            CastExpr cast = expr.asCast();
            cast = cast.setExpr(this.execute(cast.getExpr()));
            result = SqlExpr.createCast(cast);
        }
        else if (expr.isConvert())
        {
            ConvertExpr convert = expr.asConvert();
            convert = convert.setExpr(this.execute(convert.getExpr()));
            result = SqlExpr.createConvert(convert);
        }
        else if (expr.isScalarSubquery())
        {
            QueryExpr qe = expr.asScalarSubquery().getQueryExpr();
            // With subquery support the subquery stays for the driver; otherwise it is executed
            // now and replaced by a literal, e.g. a subquery giving one row whose one column holds
            // 42 becomes the constant 42, typed by that column.
            if (driver.getCapabilities().selectListWhereSubquerySupport())
                result = expr;
            else
                result = this.getVal(this.executeExtendedQuery(SelectStmt.create(qe, null)));

        }
        else if (expr.isUnaryExpr())
        {
            SqlUnaryOpExpr unary = expr.asUnaryExpr();
            unary = unary.setExpr(this.execute(unary.getExpr()));
            result = SqlExpr.createUnaryExpr(unary);
        }
        else if (expr.isBinaryExpr())
        {
            SqlBinaryOpExpr binary = expr.asBinaryExpr();
            binary = binary.setExpr1(this.execute(binary.getExpr1()));
            binary = binary.setExpr2(this.execute(binary.getExpr2()));
            result = SqlExpr.createBinaryExpr(binary);
        }
        else if (expr.isPredicate())
        {
            result = SqlExpr.createPredicate(this.execute(expr.asPredicate()));
        }
        else if (expr.isCaseSimple())
        {
            result = SqlExpr.createCaseSimple(this.execute(expr.asCaseSimple()));
        }
        else if (expr.isCaseSearched())
        {
            result = SqlExpr.createCaseSearched(this.execute(expr.asCaseSearched()));
        }
        else if (expr.isClientSideSqlExpr())
        {
            // Client-side expressions are kept as they are and not descended into.
            result = expr;
        }
        else
            throw Err.errM(expr);

        return result;
    }
    private CaseSearchedExpr execute(CaseSearchedExpr expr)
    {
        CaseSearchedRules rules = this.execute(expr.getRules());
        // A CASE without ELSE has a null else result, which is passed on as null rather than
        // rewritten.
        SqlExpr elseResult = expr.tryGetElseResult();
        if (elseResult != null)
            elseResult = this.execute(elseResult);
        return CaseSearchedExpr.create(rules, elseResult);
    }
    private CaseSearchedRules execute(CaseSearchedRules rules)
    {
        CaseSearchedRules result = CaseSearchedRules.EMPTY;
        int rulesSize = rules.size();
        for (int i = 0; i < rulesSize; ++i)
            result = result.add(this.execute(rules.get(i)));
        return result;
    }
    private CaseSearchedRule execute(CaseSearchedRule rule)
    {
        return CaseSearchedRule.create(this.execute(rule.getWhen()), this.execute(rule.getResult()));
    }
    private CaseSimpleExpr execute(CaseSimpleExpr expr)
    {
        SqlExpr input = this.execute(expr.getInput());
        CaseSimpleRules rules = this.execute(expr.getRules());
        SqlExpr elseResult = expr.tryGetElseResult();
        if (elseResult != null)
            elseResult = this.execute(elseResult);
        return CaseSimpleExpr.create(input, rules, elseResult);
    }
    private CaseSimpleRules execute(CaseSimpleRules rules)
    {
        CaseSimpleRules result = CaseSimpleRules.EMPTY;
        int rulesSize = rules.size();
        for (int i = 0; i < rulesSize; ++i)
            result = result.add(this.execute(rules.get(i)));
        return result;
    }
    private CaseSimpleRule execute(CaseSimpleRule rule)
    {
        return CaseSimpleRule.create(this.execute(rule.getWhen()), this.execute(rule.getResult()));
    }
    private SqlExpr getVal(ExtSqlRowsetElem elem)
    {
        SqlRowset res = elem.getRowset();
        // The subquery must give exactly one row, and that row exactly one value; zero rows, two
        // rows or a two-value row all throw the same wrong-subquery-result-size error.
        if (res.size() != 1)
            throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createWrongSubqueryResSize()));
        SqlRow row = res.get(0);
        if (row.size() != 1)
            throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createWrongSubqueryResSize()));
        // The value becomes a SQL literal using the type of the first column, as recorded by
        // executeExtendedQuery.
        SqlExpr result = SqlConstsHelper.getSqlExpr(row.get(0), elem.getCols().get(0).getType());
        return result;
    }
    private Predicate execute(Predicate predicate)
    {
        Predicate result;
        if (predicate.isExpr())
        {
            result = Predicate.createExpr(this.execute(predicate.asExpr()));
        }
        else if (predicate.isNegation())
        {
            result = Predicate.createNegation(this.execute(predicate.asNegation()));
        }
        else if (predicate.isConjunction())
        {
            result = Predicate.createConjunction(this.execute(predicate.asConjunction()));
        }
        else if (predicate.isAlternative())
        {
            result = Predicate.createAlternative(this.execute(predicate.asAlternative()));
        }
        else if (predicate.isComparision())
        {
            CmpPredicate cmp = predicate.asComparision();
            cmp = cmp.setExpr1(this.execute(cmp.getExpr1()));
            cmp = cmp.setExpr2(this.execute(cmp.getExpr2()));
            result = Predicate.createComparision(cmp);
        }
        else if (predicate.isCheckNull())
        {
            CheckNullPredicate checkNull = predicate.asCheckNull();
            checkNull = checkNull.setExpr(this.execute(checkNull.getExpr()));
            result = Predicate.createCheckNull(checkNull);
        }
        else if (predicate.isBelongsTo())
        {
            InPredicate belongsTo = predicate.asBelongsTo();
            belongsTo = belongsTo.setExpr(this.execute(belongsTo.getExpr()));
            belongsTo = belongsTo.setTargetSet(this.execute(belongsTo.getTargetSet()));
            result = Predicate.createBelongsTo(belongsTo);
        }
        else if (predicate.isExists())
        {
            // This uses the same capability check as for scalar subqueries, so an EXISTS is either
            // left for the driver or evaluated here, with its row count deciding the result.
            if (driver.getCapabilities().selectListWhereSubquerySupport())
                result = predicate;
            else
                result = this.executeExists(this.executeExtendedQuery(SelectStmt.create(predicate.asExists().getQueryExpr(), null)));

        }
        else
            throw Err.errM(predicate);

        return result;
    }
    private Predicate executeExists(ExtSqlRowsetElem elem)
    {
        Predicate result;
        // Any returned row makes EXISTS true, and only an empty result makes it false.
        if (elem.getRowset().size() == 0)
            result = FALSE;
        else
            result = TRUE;
        return result;
    }
    private SqlExprs execute(SqlExprs list)
    {
        SqlExprs result = SqlExprs.EMPTY;
        int listSize = list.size();
        for (int i = 0; i < listSize; ++i)
            result = result.add(this.execute(list.get(i)));
        return result;
    }
    private PredicateList execute(PredicateList list)
    {
        PredicateList result = PredicateList.EMPTY;
        int listSize = list.size();
        for (int i = 0; i < listSize; ++i)
            result = result.add(this.execute(list.get(i)));
        return result;
    }
    private ExtSqlRowsetElem executeExtendedQuery(SelectStmt stmt)
    {
        // The limit is cleared so the inner query runs in full, and the row counts read by getVal
        // and executeExists are those of the whole result.
        stmt = StmtHelper.setLimit(stmt, null);
        // Column names and types are taken from the query expression before it is run, and getVal
        // reads the first column's type from them.
        ColsWithType cols = ColNameHelper.getColNames(stmt.getQueryExpr());
        SqlRowsetWithInfo rowset = SimplifiedQueryExecutor.executeSimplifiedQuery(driver, @params, stmt);
        // The wrapper gets an empty table alias, since only its columns, rows and limited flag are
        // read here.
        return ExtSqlRowsetElem.create("", cols, rowset.getRowset(), rowset.getLimited());
    }
    private static readonly SqlExpr ZERO = SqlConstsHelper.getIntSqlExpr(0);

    private static readonly SqlExpr ONE = SqlConstsHelper.getIntSqlExpr(1);

    /// <summary>
    /// TRUE is the predicate 0 IS NOT NULL and FALSE is 0 IS NULL, so a driver can evaluate them as
    /// ordinary predicates that always and never hold.
    /// </summary>
    public static readonly Predicate TRUE = SqlPredicateHelper.isNotNull(ZERO);

    public static readonly Predicate FALSE = SqlPredicateHelper.isNull(ZERO);

    /// <summary>
    /// Both fields are set once in the constructor: the driver supplies capabilities and runs the
    /// inner queries, and the parameters go with each inner query.
    /// </summary>
    private readonly CachedSQLDriver driver;

    private readonly NamedParams @params;


} // end of class ConstStmtExecutor
} // end of namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
