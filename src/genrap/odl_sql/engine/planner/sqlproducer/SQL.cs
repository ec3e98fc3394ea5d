/*
 * Builds SQL syntax-tree pieces for the SQL producer: column references, predicates, select lists,
 * scalar, EXISTS and aggregate subqueries, and complete SELECT statements with an optional row
 * limit and ORDER BY. A SqlCore's select list, FROM, WHERE and GROUP BY flow through mkSelectAll
 * into a QuerySpec, which mkSelectStmt wraps in a QueryExpr and a SelectStmt. Booleans move
 * between two forms: a predicate, and a value expression holding the strings 'T' or 'F'.
 * getPredicate turns a value into a predicate, and addCaseIfNeeded and mkCastBoolean turn a
 * predicate into a value. Where SQL differs by database, the SqlFormatType picks Oracle, SQL
 * Server, DB2 or ODBC output, and any other format throws through Err.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.sqlplan;
using genrap.odl_sql.sql.types;
using ocean.common;

using static genrap.odl_sql.sql.types.SqlExpr;
using static genrap.odl_sql.sql.types.Predicate;
using static genrap.odl_sql.sql.types.CmpKind;
using static genrap.odl_sql.sql.types.SqlBinaryOp;

namespace genrap.odl_sql.engine.planner.sqlproducer ;

public class SQL
{
    /// <summary>
    /// Shared constants. TRUE_EXPR and FALSE_EXPR are the two null-check predicates on the constant
    /// 0 that differ only in their flag, and trySimplify recognises them by eq() so they map
    /// straight to the 'T' and 'F' string literals below.
    /// </summary>
    static private readonly SqlExpr ZERO = createConstant(SqlConstant.createNumberValue("0"));
    static private readonly SqlExpr ONE = createConstant(SqlConstant.createNumberValue("1"));
    public static readonly SqlExpr TRUE_EXPR = createPredicate(mkCheckNull(ZERO, true));
    public static readonly SqlExpr FALSE_EXPR = createPredicate(mkCheckNull(ZERO, false));
    public static readonly SqlExpr ONE_EXPR = createConstant(SqlConstant.createNumberValue("1"));
    public static readonly SqlExpr ZERO_EXPR = createConstant(SqlConstant.createNumberValue("0"));
    /// <summary>
    /// 'T' and 'F' are the value form of a boolean: mkCastBoolean yields them, getPredicate
    /// compares against TRUE_STRING, and trySimplify substitutes them for TRUE_EXPR and FALSE_EXPR.
    /// </summary>
    static private readonly SqlExpr FALSE_STRING = createConstant(SqlConstant.createStringValue("F"));
    static private readonly SqlExpr TRUE_STRING = createConstant(SqlConstant.createStringValue("T"));

    /// <summary>
    /// Create a column
    /// </summary>
    /// <param name="colName">select list alias</param>
    /// <param name="table">db table alias</param>
    /// <param name="type">column datatype</param>
    /// <returns>column expression</returns>
    public static SqlExpr mkColumn(string colName, string table, SqlDataType type)
    {
        SqlExpr result = createColumn(
            ColumnExpr.create(colName, table, type));
        return result;
    }

    /// <param name="exprs">list of boolean expr</param>
    /// <returns>conjunction</returns>
    public static SqlExpr mkConjunction(PredicateList exprs)
    {
        SqlExpr result;
        // An empty list gives the TRUE_EXPR constant, so an empty conjunction still yields a
        // usable boolean. A single predicate is wrapped as it is, without a one-element
        // conjunction node.
        if (exprs.size() == 0)
        {
            result = TRUE_EXPR;
        }
        else if (exprs.size() == 1)
        {
            result = createPredicate(exprs.get(0));
        }
        else
        {
            result = createPredicate(createConjunction(exprs));
        }

        return result;

    }

    /// <param name="sqlExpr">select item body</param>
    /// <param name="type">value data type</param>
    /// <returns>select item</returns>
    public static SelectItem mkSelectItem(SqlExpr sqlExpr,
        SqlDataType type, SqlFormatType formatType, bool isTopLevel)
    {
        // Integers, decimals and strings pass through unchanged. Booleans and dates are the only
        // types that get rewritten, and any other type throws.
        if (type.isInteger()) {
            // do nothing
        } else if (type.isDecimal()) {
            // do nothing
        } else if (type.isString()) {
            // do nothing
        } else if (type.isBoolean()) {
            // A boolean given as a predicate cannot stand as a select-list value, so it is turned
            // into a CASE yielding 'T' or 'F'. Other boolean expressions are left as they are.
            if (isCastNeeded(sqlExpr)) {
                sqlExpr = mkCastBoolean(sqlExpr);
            }
        } else if (type.isDatetime() || type.isDate()) {
            // Date and datetime values are formatted as text only in the outermost select list.
            // Nested select items keep the native type, so enclosing queries can still compare or
            // compute with them.
            if (isTopLevel) {
                if (formatType.isOracle()) {
                    sqlExpr = SqlExpr.mkScalarFunc(
                        "TO_CHAR",
                        SqlExprs.EMPTY.
                        add(sqlExpr).
                        add(mkString("YYYY-MM-DD HH24:MI:SS.FF3")));
                } else if (formatType.isMssql()) {
                    sqlExpr =
                        mkFunc("CONVERT",
                            // artystycznie wybrany kod 21 sql serwera:
                            // yyyy-mm-dd hh:mi:ss(24h) i 3 cyfry milisekund, ale elementy ddium dzien i mm dwucyfrowe
                            createKeyword("varchar"),
                            sqlExpr,
                            createConstant(
                                SqlConstant.createNumberValue("21")));
                } else if (formatType.isDb2()) {
                    // The value is first turned into DB2's character form, and all three SUBSTR
                    // calls below read that same CHAR expression. With DB2's default timestamp
                    // text 'YYYY-MM-DD-HH.MM.SS.ffffff', characters 1-10 give the date. Characters
                    // 12-19 give 'HH.MM.SS', which becomes 'HH:MM:SS'. Characters 20-23 give
                    // '.fff'. Joined with a space, the result is 'YYYY-MM-DD HH:MM:SS.fff', the
                    // same shape as the Oracle pattern above.
                    sqlExpr = mkFunc("CHAR", sqlExpr);

                     sqlExpr = cat(cat(cat(
                            mkFunc("SUBSTR", sqlExpr, SqlProducerHelper.mkInt(1), SqlProducerHelper.mkInt(10)),
                            SqlProducerHelper.mkString(" ")),
                         mkFunc("REPLACE",
                            mkFunc("SUBSTR",
                                       sqlExpr, SqlProducerHelper.mkInt(12), SqlProducerHelper.mkInt(8)),
                            SqlProducerHelper.mkString("."),
                            SqlProducerHelper.mkString(":"))),
                 mkFunc("SUBSTR", sqlExpr, SqlProducerHelper.mkInt(20), SqlProducerHelper.mkInt(4)));
                } else if (formatType.isOdbc()) {
                    // nop
                } else {
                    // Any format outside the four known ones is rejected instead of emitting an
                    // unformatted date.
                    throw Err.errM(formatType);
                }
            }

        } else {
            throw Err.errM(type);
        }

        SelectItem result = SelectItem.create(
                mkItem(sqlExpr), type);

        return result;

    }

    /// <returns>expr1 || expr2</returns>
    static  private SqlExpr cat(SqlExpr expr1, SqlExpr expr2) {
        // Builds a string-concatenation node. The DB2 date branch nests it to join four pieces.
        SqlExpr result = mkBinaryExpr(
                expr1, expr2,   createStringConcat());
        return result;

    }

    /// <returns>string(sql0)</returns>
    static private  SqlExpr mkFunc(string @string, SqlExpr sql0) {
        SqlExpr result = mkScalarFunc(@string, SqlExprs.EMPTY.
                add(sql0));
        return result;
    }

    /// <returns>string(sql0, sql1, sql2)</returns>
    static private SqlExpr mkFunc(
            string @string, SqlExpr sql0, SqlExpr sql1, SqlExpr sql2) {
        SqlExpr result = mkScalarFunc(
            @string, SqlExprs.EMPTY.add(sql0).add(sql1).add(sql2));
        return result;
    }

    /// <param name="sqlExpr">{@code  expr [AS col_alias]}</param>
    /// <returns>{@code  expr [AS col_alias]}</returns>
    public static ColumnItem mkColItem(SqlExpr sqlExpr) {
        // Column items go through the same predicate-to-'T'/'F' conversion as boolean select
        // items, so a bare predicate never appears as a column value.
        if (isCastNeeded(sqlExpr)) {
            sqlExpr = mkCastBoolean(sqlExpr);
        }
        return ColumnItem.createExpr(sqlExpr);
    }

    /// <returns>should boolean expresssyon be casted?</returns>
    static private  bool isCastNeeded(SqlExpr sqlExpr) {
        bool result;
        // Every value-shaped expression kind needs no cast. Only a predicate does, and an
        // expression of any other kind throws instead of silently defaulting.
        if (sqlExpr.isConstant() || sqlExpr.isColumn() || sqlExpr.isParam()
                || sqlExpr.isScalarFunc() || sqlExpr.isCast()
                || sqlExpr.isConvert() || sqlExpr.isScalarSubquery()
                || sqlExpr.isUnaryExpr() || sqlExpr.isBinaryExpr()
                || sqlExpr.isCaseSimple() || sqlExpr.isCaseSearched()
                || sqlExpr.isKeyword() || sqlExpr.isExprWithKeyword()
                || sqlExpr.isClientSideSqlExpr()) {
            result = false;
        } else if (sqlExpr.isPredicate()) {
            result= true;
        } else {
            throw Err.errM(sqlExpr);
        }
        return result;
    }

    /// <summary>
    /// Fully qualified SELECT statement
    /// </summary>
    public static SelectStmt mkSelectStmt(
            SqlCore core, SqlFormatType formatType) {
        // Passes no sort order, so the statement built here never has an ORDER BY.
        SelectStmt result = mkSelectStmt(
                mkSelectAll(core, formatType), null, false);
        return result;
    }

    public static SelectStmt mkLimitedSelectStmt(
        SqlCore core, int limit, SqlFormatType formatType,
        PlanSortOrder order, bool sortOnServer) {
        // Adds a row limit through mkSelectTop. The ORDER BY is emitted only when sortOnServer is
        // true; see tryGetOderByClause.
        SelectStmt result = mkSelectStmt(
            mkSelectTop(core, limit, formatType), order, sortOnServer);
        return result;
    }

    /// <returns>SELECT TOP(@topN limit) ...</returns>
    private static QuerySpec mkSelectTop(
        SqlCore core, int limit, SqlFormatType formatType) {
        // The limit is boxed into a java.lang.Integer because mkSelectAll uses a null limit to
        // mean no TOP or row limit.
        return mkSelectAll(core, new java.lang.Integer(limit), formatType);
    }

    /// <returns>SELECT * from * group by *</returns>
    static public QuerySpec mkSelectAll(SqlCore core, SqlFormatType formatType) {
        return mkSelectAll(core, null, formatType);
    }

    /// <summary>
    /// SELECT *<for each col: table> row, *<for each col: transformation> fv
    /// </summary>
    /// <returns>SELECT * from * group by *</returns>
    private static QuerySpec mkSelectAll(SqlCore core,
                    java.lang.Integer lim, SqlFormatType formatType) {

        // The select list, FROM, WHERE and GROUP BY all come from the core. The query kind is
        // always ALL, never DISTINCT.
        SelectList cols = core.getList();

        FromClause from = tryGetFromClause(core, formatType);
        Predicate where = tryGetWhereClause(core);
        GroupByClause groupBy = core.tryGetGroupBy();

        MultiKind kind = MultiKind.createAll();

        QuerySpec result = QuerySpec.create(
            kind, lim, cols, from,
            where, groupBy);
        return result;
    }

    /// <returns>FROM clause, or null when empty</returns>
    private static FromClause tryGetFromClause(
            SqlCore core, SqlFormatType formatType) {
        FromClause from = core.getFrom();
        // An empty FROM list becomes null, so a core with no tables produces a query with no FROM
        // clause instead of an empty one.
        FromClause result = from.size() == 0 ? null : from;

        return result;
    }

    /// <returns>WHERE cl.typ_klienta = 'A'</returns>
    private static Predicate tryGetWhereClause(SqlCore core) {
        PredicateList preds = core.getWhere();
        // No predicates means no WHERE clause. Unlike mkConjunction, a single predicate is still
        // wrapped in a conjunction node here.
        Predicate result = preds.size() <= 0 ? null : Predicate
            .createConjunction(preds);
        return result;
    }

    /// <summary>
    /// Fully qualified SELECT statement
    /// </summary>
    private static SelectStmt mkSelectStmt(
        QuerySpec select, PlanSortOrder orderOrNull, bool sortOnServer) {
        QueryExpr expr = QueryExpr.createSelect(select);
        OrderByClause orderClause = tryGetOderByClause(orderOrNull, sortOnServer);
        return SelectStmt.create(expr, orderClause);
    }

    /// <summary>
    ///  order if non empty; if sortOnServer=false then
    /// ordering of server result will be done on client (to have
    /// reproducible test results).
    /// </summary>
    private static OrderByClause tryGetOderByClause(PlanSortOrder orderOrNull, bool sortOnServer) {
        OrderByClause result;
        // ORDER BY is produced only when an order is supplied and sorting on the server is
        // requested; otherwise the rows are returned unordered. Each sort variable keeps its
        // position and its ascending flag.
        if (orderOrNull != null && sortOnServer) {
            result = OrderByClause.EMPTY;
            for (int j = 0; j < orderOrNull.size(); j++) {
                PlanSortVar var = orderOrNull.get(j);
                result = result.add(OrderByItem.create(
                        var.getSqlCol(), var.getAscending()));
            }
            // An order with no variables gives null instead of an empty ORDER BY clause.
            result = result.size() > 0 ? result : null;
        } else {
            result = null;
        }
        return result;

    }

    /// <returns>arg1 = arg2</returns>
    public static Predicate mkEquals(
            SqlExpr expr1, SqlExpr expr2) {
       // A plain equality with no boolean normalisation. Unlike mkCmpExpr, the operands are not
       // passed through addCaseIfNeeded.
       Predicate result =  createComparision(
               CmpPredicate.create(expr1, expr2, createEq()));
        return result;

    }

    /// <returns>arg1 = arg2</returns>
    public static Predicate mkEqJoin(
            string srcAlias, string srcCol, SqlDataType srcType,
            string tgtAlias, string tgtCol, SqlDataType tgtType) {
         // Note the argument order of mkColumn (column, then alias). For example, srcAlias "a",
         // srcCol "id", tgtAlias "b", tgtCol "a_id" gives a.id = b.a_id.
         Predicate result = mkEquals(
            mkColumn(srcCol, srcAlias, srcType), mkColumn(tgtCol, tgtAlias, tgtType));
         return result;
    }

    /// <returns>arg1 = arg2</returns>
    public static Predicate mkParamJoin(
            string alias, string pk, SqlDataType type, string paramRef) {
        // Compares the key column of the given alias with a bound parameter reference, for use
        // when joining to a value supplied from outside the query.
        Predicate result = mkEquals(
            mkColumn(pk, alias, type),
            createParam(paramRef));
        return result;
    }

    /// <returns>p1 AND p2</returns>
    public static Predicate mkAnd(Predicate   p1, Predicate p2) {
        return createConjunction(mkList(p1, p2));
    }

    /// <returns>p1 OR p2</returns>
    public static Predicate mkOr(Predicate p1, Predicate p2 ) {
        return createAlternative(mkList(p1, p2));
    }

    /// <returns>{ p1, p2 }</returns>
    private static PredicateList mkList(Predicate p1, Predicate p2) {
        return PredicateList.EMPTY.add(p1).add(p2);
    }

    /// <returns>(SELECT core.COL FROM core)</returns>
    public static SqlExpr mkSubqueryExpr(SqlCore core, SqlFormatType formatType) {
        // Uses the core's whole select list as the subquery body, so the core is expected to
        // select one column for it to work as a scalar.
        SqlExpr result = createScalarSubquery(ScalarQuery
                .create(QueryExpr.createSelect(mkSelectAll(core, formatType))));
        return result;
    }

    /// <returns>{ item } </returns>
    private static SelectList mkList(SelectItem item) {
        return SelectList.EMPTY.add(item);
    }

    /// <returns>[AVG,COUNT,SUM, COUNT(DISTINCT) .. ](sqlExpr)</returns>
    public static SelectList mkAggrItemList(
            SqlAggrKind kind, SqlExpr sqlExpr, SqlDataType type) {
        // Builds a single aggregate column applying kind to sqlExpr, typed with the given result
        // type.
        SelectList result = mkList(SelectItem.create(
                SelectItemBody.createColumn(
                    ColumnItem.createAggrExpr(
                        SqlAggrExpr.create(sqlExpr, kind))),
            type));
        return result;
    }

    /// <returns>
    /// ([aggr_func](SELECT col_alias FROM (SELECT core.list FROM core)))
    ///                              | - mkDeeplyNestedCore
    ///  </returns>
    public static SqlExpr mkDeeplyNestedAggrSubquery(
        SqlAggrKind kind, SqlCore core, string colAlias,
        SqlFormatType formatType, SqlDataType type) {
        // The inner query is always given the table alias "aux". For kind SUM and colAlias "x",
        // the result is (SELECT SUM(aux.x) FROM (SELECT ...core...) aux).
        string aliasAux = "aux";
        SqlExpr result = mkSubqueryExpr(mkDeeplyNestedCore(
            mkAggrItemList(kind, SqlExpr.mkColumn(colAlias,
            aliasAux, type), type),  core, aliasAux, formatType), formatType);
        return result;
    }

    /// <summary>
    /// col_name as col_alias
    /// </summary>
    /// <param name="colAlias">select list alias</param>
    /// <param name="sqlExpr">db column, "col_name(_table_name)" usually </param>
    /// <returns>{ col_name as col_alias }</returns>
    public static SelectList mkDeplyNestedAggrlist(
            string colAlias, SqlExpr sqlExpr, SqlDataType type) {
        SelectList result = SelectList.EMPTY.add(SelectItem
                .create(SelectItemBody.mkColAlias(colAlias,
                        ColumnItem.createExpr(sqlExpr)), type));
        return result;
    }

    /// <returns>
    /// SELECT list FROM (SELECT core.list FROM core) tblAlias
    /// </returns>
    private static SqlCore mkDeeplyNestedCore(
        SelectList list, SqlCore core, string tblAlias,
        SqlFormatType formatType) {
        // The inner statement is built with mkSelectStmt and so has no ORDER BY. The outer core
        // has no WHERE and no GROUP BY, so the aggregate covers every inner row.
        SelectStmt stmt = mkSelectStmt(core, formatType);
        TableSource src = TableSource.mkTable(
                TableExpr.createDerivedTable(stmt), tblAlias,
                SQLTableDriver.createDefault());
        SqlCore result = SqlCore.create(list, FromClause.EMPTY.add(src),
                PredicateList.EMPTY, null);
        return result;
    }

    ///<returns>{ expr alias }</returns>
    public static SelectList mkSelectList(SqlExpr sqlExpr, SqlDataType type) {
        return mkList(SelectItem.create(mkItem(sqlExpr), type));
    }

    public static SelectList mkCountSelectList() {
        // A single integer column counting the rows, used for count-style queries.
        SelectList result = mkList(
                SelectItem.create(
                        SelectItemBody.createColumn(
                            ColumnItem.createCountRows()),
                                SqlDataType.createInteger()));
        return result;

    }

    public static SelectList mkExistsSelectList() {
        // Selects the constant 1. The values are never read, so the list serves only to make a row
        // exist.
        SelectList result = mkList(
            SelectItem.create(
                SelectItemBody.createColumn(
                    ColumnItem.createExpr(
                        createConstant(SqlConstant.createNumberValue("1")))),
                                    SqlDataType.createInteger()));
        return result;
    }

    public static SqlExpr mkExistsExpr(SqlCore core, SqlFormatType formatType) {
        // Builds an EXISTS predicate over a subselect of the core, keeping the core's own select
        // list, FROM, WHERE and GROUP BY. The predicate is wrapped as an expression so it can be
        // combined like any other SqlExpr.
        SqlExpr result = createPredicate(
                createExists(
                    mkSubSelect(
                        mkSelectAll(core, formatType))));
        return result;
    }

    private static RestrictedSelectStmt mkSubSelect(QuerySpec query) {
        RestrictedSelectStmt result = RestrictedSelectStmt.create(
                QueryExpr.createSelect(query));
        return result;
    }

    private static SelectItemBody mkItem(SqlExpr expr) {
        SelectItemBody result = SelectItemBody.createColumn(
            ColumnItem.createExpr(expr));
        return result;
    }

    public static SqlExpr mkBinaryExpr(
            SqlExpr expr1, SqlExpr expr2, SqlBinaryOp op) {
        SqlExpr result = createBinaryExpr(
                SqlBinaryOpExpr.create(expr1, expr2, op));
        return result;
    }

    public static SqlExpr mkCmpExpr(
            SqlExpr expr1, SqlExpr expr2, CmpKind cmpKind) {
        // Both operands go through addCaseIfNeeded, so a predicate operand is compared as its
        // 'T'/'F' value. For example, comparing two predicates becomes CASE...END = CASE...END.
        SqlExpr result = createPredicate(
                createComparision(CmpPredicate.create(
                        addCaseIfNeeded(expr1), addCaseIfNeeded(expr2),
                        cmpKind )));
        return result;
    }

    private static SqlExpr mkString(string @string) {
        SqlExpr result = createConstant(
                SqlConstant.createStringValue(@string));
        return result;
    }

    public static Predicate mkPredicate(SqlExpr expr) {
        return getPredicate(expr);
    }

    /// <summary>
    /// (case when ${condition} then 'T' else 'F')
    /// </summary>
    public static SqlExpr mkCastBoolean(SqlExpr condSql) {
        // The rules are WHEN p THEN 'T' and WHEN NOT p THEN 'F', with no ELSE. When p is unknown
        // because of NULLs, neither rule matches and the CASE yields NULL, so SQL's three-valued
        // result is kept. getPredicate runs once for each rule.
        SqlExpr result = createCaseSearched(
            CaseSearchedExpr.create(CaseSearchedRules.EMPTY.add(
                CaseSearchedRule.create( getPredicate(condSql), TRUE_STRING)).add(
                CaseSearchedRule.create(createNegation(getPredicate(condSql)), FALSE_STRING)),
                    null));
        return result;
    }

    /// <returns>
    /// CASE WHEN ${condSql} THEN ${ifTrueSql} ELSE ${ifFalseSql} END
    /// </returns>
    public static SqlExpr mkIfElse(
            SqlExpr condSql , SqlExpr ifTrueSql, SqlExpr ifFalseSql) {
        // The condition is forced into predicate form by getPredicate, and both branches into
        // value form by addCaseIfNeeded. A branch that is itself a predicate therefore becomes a
        // nested 'T'/'F' CASE.
        SqlExpr result = createCaseSearched(
            CaseSearchedExpr.create(CaseSearchedRules.EMPTY.add(
                CaseSearchedRule.create( getPredicate(condSql), addCaseIfNeeded(ifTrueSql))),
                addCaseIfNeeded(ifFalseSql)));
        return result;
    }

    /// <returns>sqlExpr <br/>
    ///  is null</returns>
    public static SqlExpr mkIsNull(SqlExpr sqlExpr) {
        SqlExpr result = createPredicate(mkIsNullPredicate(sqlExpr));
        return result;
    }

    /// <returns>sqlExpr<br/>
    ///  is null</returns>
    public static Predicate mkIsNullPredicate(SqlExpr sqlExpr) {
        // The operand is first turned into a value, so testing a predicate for null tests its
        // 'T'/'F' CASE form.
        Predicate result = Predicate.mkCheckNull(
            addCaseIfNeeded(sqlExpr), false);
        return result;
    }

    /// <returns>cast boolean or predicate</returns>
    static private Predicate getPredicate(SqlExpr condSql) {
        Predicate result;
        // A computed value is treated as a stored boolean and compared with 'T'. Columns and
        // parameters are used as the condition directly. A predicate is unwrapped. Keywords cannot
        // be conditions and throw.
        if (condSql.isConstant() || condSql.isScalarFunc() ||
                condSql.isCast() || condSql.isConvert() ||
                condSql.isScalarSubquery()  ||
                condSql.isUnaryExpr() || condSql.isBinaryExpr() ||
                condSql.isCaseSimple() || condSql.isCaseSearched() ||
                condSql.isClientSideSqlExpr()) {
            result = Predicate.mkComparision(
                    condSql, TRUE_STRING, createEq());
        } else if (condSql.isColumn() || condSql.isParam()) {
            result = Predicate.createExpr(condSql);
        } else if (condSql.isPredicate()) {
            result = condSql.asPredicate();
        } else if (condSql.isKeyword() ||  condSql.isExprWithKeyword()) {
            throw Err.err();
        } else {
            throw Err.errM(condSql);
        }
        return result;
    }

    private static SqlExpr addCaseIfNeeded(SqlExpr expr) {
        // TRUE_EXPR and FALSE_EXPR become the literals 'T' and 'F' directly, avoiding a CASE over
        // a constant test. Any other predicate is wrapped by mkCastBoolean, and value expressions
        // pass unchanged.
        SqlExpr result = trySimplify(expr);
        if (result != null) {
        } else if (expr.isConstant() || expr.isColumn() || expr.isParam()
                || expr.isScalarFunc() || expr.isCast() || expr.isConvert()
                || expr.isScalarSubquery() || expr.isUnaryExpr()
                || expr.isBinaryExpr() || expr.isCaseSimple()
                || expr.isCaseSearched() || expr.isKeyword()
                || expr.isExprWithKeyword()
                || expr.isClientSideSqlExpr()) {
            result = expr;
        } else if (expr.isPredicate()) {
             result = mkCastBoolean(expr);
        } else {
            throw Err.errM(expr);
        }
        return result;
    }

    private static SqlExpr trySimplify(SqlExpr expr) {
        SqlExpr result;
        if (expr.eq(TRUE_EXPR)) {
            result = TRUE_STRING;
        } else if (expr.eq(FALSE_EXPR)) {
            result = FALSE_STRING;
        } else {
            result = null;
        }
        return result;

    }

    // Oracle has only a SUBSTR function;  SQL Server has a SUBSTRING function, while DB2 has both
    public static string getSubstringFuncName(SqlFormatType formatType) {
        string result;
        // Returns only the function name. ODBC and unknown formats throw, so callers must pick a
        // different path for ODBC.
        if (formatType.isOracle()) {
            result = "SUBSTR";
        } else if (formatType.isMssql()) {
            result = "SUBSTRING";
        } else if (formatType.isDb2()) {
            result = "SUBSTR";
        } else if (formatType.isOdbc()) {
            throw Err.err();
        } else {
            throw Err.errM(formatType);
        }
        return result;
    }

    public static string inStrFuncName(SqlFormatType formatType) {
        string result;
        // Oracle uses INSTR, while SQL Server and DB2 share the name CHARINDEX. ODBC and unknown
        // formats throw.
        if (formatType.isOracle()) {
            result = "INSTR";
        } else if (formatType.isMssql() || formatType.isDb2()) {
            result = "CHARINDEX";
        } else if (formatType.isOdbc()) {
            throw Err.err();
        } else {
            throw Err.errM(formatType);
        }
        return result;
    }

    public static SqlExpr mkNvlZero(SqlExpr sqlExpr) {
        // Replaces NULL with the shared constant 0.
        SqlExpr result = mkNvl(SqlDataType.createInteger(),
                                                    sqlExpr, ZERO);
        return result;
    }

    public static SqlExpr mkNvl(SqlDataType type,
            SqlExpr expr1, SqlExpr expr2) {
        /*https://en.wikipedia.org/wiki/Null_%28SQL%29 Seems that NVL(expr1,expr2) = COALESCE(expr1, expr2) in any database (DB2, MSSQL, Oracle) */
        SqlExpr result = mkBinaryExpr(
            addCaseIfNeeded(expr1), addCaseIfNeeded(expr2),
            createNvl());
        return result;
    }

    /// <summary>
    /// SQL Expression, which binds together other expressions (exprs) with IN keyword
    /// </summary>
    public static SqlExpr mkInListSqlExpr(SqlExpr expr, SqlExprs exprs) {
        SqlExprs tmp = SqlExprs.EMPTY;
        // Each list member and the tested expression are normalised the same way, so predicates
        // inside an IN list are compared as 'T'/'F' values.
        for (int i = 0; i < exprs.size(); i++) {
            tmp = tmp.add(addCaseIfNeeded(exprs.get(i)));
        }
        SqlExpr result = createPredicate(mkBelongsTo(
            addCaseIfNeeded(expr), tmp, false));
        return result;
    }

    public static SqlExpr decimalCast(SqlExpr expr, SqlFormatType formatType) {
        // Only SQL Server gets a conversion here, through createToDecimal. Oracle, DB2 and ODBC
        // return the expression unchanged, and any other format throws.
        if (formatType.isMssql()) {
            expr = createToDecimal(expr, formatType);
        } else if (formatType.isOracle() || formatType.isDb2() || formatType.isOdbc()) {

        } else {
            throw Err.errM(formatType);
        }

        SqlExpr result = expr;

        return result;
    }

    public static SqlExpr createToDecimal(SqlExpr sqlExpr, SqlFormatType formatType) {
        SqlExpr result;
        // Each database gets its own conversion: CAST AS number on Oracle, CAST AS float on SQL
        // Server, and DECIMAL(expr, 15, 10) on DB2, which allows 15 digits of which 10 follow the
        // point, leaving 5 before it. On ODBC the conversion is a client-side expression.
        if (formatType.isOracle()) {
            result = SqlExpr.mkCast(sqlExpr, "number");
        } else if (formatType.isMssql()) {
            result = SqlExpr.mkCast(sqlExpr, "float");
        } else if (formatType.isDb2()) {
            result = SqlProducerHelper.mkFunc("DECIMAL"
                ,sqlExpr,
                createConstant(SqlConstant.createNumberValue("15")),
                createConstant(SqlConstant.createNumberValue("10")));
        } else if (formatType.isOdbc()) {
            result = ExprSqlUnaryProducer.mkClientSide(sqlExpr,
                     ClientSideUnaryExprKind.createToDecimal());
        } else {
            throw Err.errM(formatType);
        }

        return result;
    }
}
