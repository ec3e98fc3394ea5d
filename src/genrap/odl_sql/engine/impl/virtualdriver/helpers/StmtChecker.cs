/*
 * Decides whether a parsed SELECT statement, or part of one, can be handed to a driver with the
 * given DriverCapabilities, and how much of a FROM clause cannot. With full schema query support,
 * isSupportedStmt walks the query expression recursively. Unions need unionSupport and every
 * branch to pass. Each query spec needs every FROM source, select item and WHERE predicate
 * accepted, with item and predicate checks delegated to ItemChecker. Without full schema support,
 * the checkSimple family accepts only queries whose FROM is one default-driver table referenced by
 * plain name. Every dispatch throws Err.errM on a node kind it does not know, so a new AST variant
 * must be added to each chain.
 */
using genrap.odl_sql.engine.impl.virtualdriver.helpers;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.sql.connection;
using genrap.odl_sql.sql.types;
using ocean.common;
using SelectItemElem = genrap.odl_sql.sql.types.SelectItem;
using SqlFuncArg = genrap.odl_sql.sql.types.TypedSqlFuncArg;

namespace genrap.odl_sql.engine.impl.virtualdriver.helpers {

/**
 * zcentralizowana obsluga checkerow dla stmt walkerowych
 */
public class StmtChecker {
    
    /// <summary>
    /// Picks the full recursive check or the single-table check from fullSchemaQuerySupport; the
    /// simple path does not consult unionSupport.
    /// </summary>
    public static bool isSupportedStmt(SelectStmt stmt, DriverCapabilities capabilities) {
        bool result;
        if (capabilities.fullSchemaQuerySupport())
            result = checkStandardStmt(stmt, capabilities);
        else
            result = checkSimpleStmt(stmt.getQueryExpr(), capabilities);
        return result;
    }

    /// <summary>
    /// Also reused for derived tables in FROM, so subqueries get the same recursive treatment as
    /// the outer statement.
    /// </summary>
    private static bool checkStandardStmt(SelectStmt stmt, DriverCapabilities capabilities) {
        return checkQueryExpr(stmt.getQueryExpr(), capabilities);
    }

    public static bool checkQueryExpr(QueryExpr queryExpr, DriverCapabilities capabilities) {
        bool result;
        if (queryExpr.isSelect())
            result = isSupportedStmt(queryExpr.asSelect(), capabilities);
        else if (queryExpr.isUnion())
            result = isSupportedStmt(queryExpr.asUnion().getQueries(), capabilities);
        else
            throw Err.errM(queryExpr);
        return result;
    }

    /// <summary>
    /// An empty union list yields true; the first unsupported branch stops the scan with false.
    /// </summary>
    private static bool isSupportedStmt(UnionQueries unionQueries, DriverCapabilities capabilities) {
        bool result;
        if (!capabilities.unionSupport())
            result = false;
        else {
            for (int i = 0; i < unionQueries.size(); i++) {
                bool supported = checkQueryExpr(unionQueries.get(i), capabilities);
                if (!supported)
                    return false;
            }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// A spec without FROM (tryGetFrom returns null) skips the source loop and is judged by its
    /// select list and WHERE alone.
    /// </summary>
    private static bool isSupportedStmt(QuerySpec spec, DriverCapabilities capabilities) {
        bool result;
        FromClause from = spec.tryGetFrom();
        if (from != null) {
            int size = from.size();
            for (int i = 0; i < size; i++) {
                TableSource ts = from.get(i);
                bool supported = isSupported(ts, capabilities);
                if (!supported)
                    return false;
            }
        }

        bool slraSupported = isSupported(spec.getSelectList(), capabilities);
        if (!slraSupported)
            result = false;
        else {
            Predicate where = spec.tryGetWhere();
            if (where != null && !ItemChecker.isSupportedPredicate(where, capabilities))
                result = false;
            else {
                result = true;
            }
        }
        return result;
    }

    private static bool isSupported(SelectList selectList, DriverCapabilities capabilities) {
        int size = selectList.size();
        for (int i = 0; i < size; i++) {
            SelectItemElem selectItem = selectList.get(i);
            bool supported = ItemChecker.isSupported(selectItem.getItem(), capabilities);
            if (!supported)
                return false;
        }
        return true;
    }

    /// <summary>
    /// A table needs the default driver before its table expression is examined. Joined tables and
    /// cross joins pass only when both sides pass, checked recursively; the int flag is 1 exactly
    /// in that case.
    /// </summary>
    private static bool isSupported(TableSource ts, DriverCapabilities capabilities) {
        bool result;
        if (ts.isTable()) {
            TableAliasExpr aliasExpr = ts.asTable();
            if (!isSupported(aliasExpr.getDriver()))
                result = false;
            else
                result = isSupported(aliasExpr.getTable(), capabilities);
        } else if (ts.isJoinedTable()) {
            int joinedSupported;
            if (!isSupported(ts.asJoinedTable().getLeft(), capabilities) ||
                !isSupported(ts.asJoinedTable().getRight(), capabilities))
                joinedSupported = 0;
            else
                joinedSupported = 1;
            result = (joinedSupported != 0);
        } else if (ts.isCrossJoin()) {
            int crossSupported;
            if (!isSupported(ts.asCrossJoin().getLeft(), capabilities) ||
                !isSupported(ts.asCrossJoin().getRight(), capabilities))
                crossSupported = 0;
            else
                crossSupported = 1;
            result = (crossSupported != 0);
        } else
            throw Err.errM(ts);
        return result;
    }

    /// <summary>
    /// Only the default driver passes; any named driver rejects the table, and an unknown driver
    /// kind throws.
    /// </summary>
    private static bool isSupported(SQLTableDriver driver) {
        bool result;
        if (driver.isDefault())
            result = true;
        else if (driver.isNamed())
            result = false;
        else
            throw Err.errM(driver);
        return result;
    }

    /// <summary>
    /// Derived tables recurse through the full check, but only when fromSubquerySupport is on. A
    /// where-table passes only if its condition is a constant, since isSupported(SqlExpr) accepts
    /// nothing else.
    /// </summary>
    public static bool isSupported(TableExpr tExpr, DriverCapabilities capabilities) {
        bool result;
        if (tExpr.isTableName())
            result = isSupported(tExpr.asTableName(), capabilities);
        else if (tExpr.isWhereTable())
            result = isSupported(tExpr.asWhereTable().getCondition());
        else if (tExpr.isDerivedTable()) {
            if (capabilities.fromSubquerySupport())
                result = checkStandardStmt(tExpr.asDerivedTable(), capabilities);
            else
                result = false;
        } else if (tExpr.isUserFunction())
            result = isSupported(tExpr.asUserFunction(), capabilities);
        else
            throw Err.errM(tExpr);
        return result;
    }

    /// <summary>
    /// A user-query name depends on fromSubquerySupport alone, whereas checkSimple(TableName)
    /// always rejects it.
    /// </summary>
    private static bool isSupported(TableName name, DriverCapabilities capabilities) {
        bool result;
        if (name.isName())
            result = true;
        else if (name.isUserQuery())
            result = capabilities.fromSubquerySupport();
        else
            throw Err.errM(name);
        return result;
    }


    /// <summary>
    /// A plain function passes outright with fullFunctionSupport. Without it, control falls through
    /// to the argument loop and the function passes only if every argument is a constant, so a call
    /// with no arguments passes. Procedure and query kinds are always rejected.
    /// </summary>
    private static bool isSupported(UserFunction function, DriverCapabilities capabilities) {
        SQLFunctKind kind = function.getKind();
        if (kind.isFunc()) {
            if (capabilities.fullFunctionSupport())
                return true;
        } else if (kind.isProc() || kind.isQuery())
            return false;
        else
            throw Err.errM(kind);

        TypedSqlFuncArgs args = function.getArgs();
        int size = args.size();
        for (int i = 0; i < size; i++) {
            SqlFuncArg funcArg = args.get(i);
            SqlExpr funcArgExpr = funcArg.getExpr();
            bool supported = isSupported(funcArgExpr);
            if (!supported)
                return false;
        }
        return true;
    }

    /// <summary>
    /// Accepts constants only; each listed kind returns false and any other kind throws.
    /// </summary>
    public static bool isSupported(SqlExpr expr) {
        bool result;
        if (expr.isConstant())
            result = true;
        else if (expr.isParam() || expr.isKeyword() || expr.isColumn() || expr.isScalarFunc() || expr.isCast() ||
                 expr.isConvert() || expr.isScalarSubquery() || expr.isUnaryExpr() || expr.isBinaryExpr() ||
                 expr.isPredicate() || expr.isCaseSimple() || expr.isCaseSearched() || expr.isExprWithKeyword() ||
                 expr.isClientSideSqlExpr())
            result = false;
        else
            throw Err.errM(expr);
        return result;
    }

    /// <summary>
    /// With full schema support, the result is the summed FromClauseHelper.getSize of all FROM
    /// sources up to and including the last unsupported one, or 0 when every source passes.
    /// Example: sizes 1, 2, 1 with only index 1 unsupported gives 1 + 2 = 3; with indexes 0 and 2
    /// unsupported, the last one counts and gives 3 + 1 = 4. Without full support, the result is 0
    /// for a simple FROM and the size of the whole clause otherwise.
    /// </summary>
    public static int getNeededSize(FromClause from, DriverCapabilities capabilities) {
        int result;
        if (capabilities.fullSchemaQuerySupport()) {
            int size = from.size();
            int baseSize = 0;
            int notSupportedPos = -1;
            int notSupportedSize = 0;
            for (int i = 0; i < size; i++) {
                TableSource ts = from.get(i);
                bool supported = isSupported(ts, capabilities);
                if (!supported) {
                    // notSupportedSize is overwritten on each failure, so only the offset of the
                    // last unsupported source survives.
                    notSupportedPos = i;
                    notSupportedSize = baseSize;
                }
                baseSize += FromClauseHelper.getSize(ts);
            }

            if (notSupportedPos != -1) {
                TableSource notSupportedTS = from.get(notSupportedPos);
                notSupportedSize += FromClauseHelper.getSize(notSupportedTS);
            }
            result = notSupportedSize;
        } else {
            bool isSimple = checkSimple(from);
            if (isSimple)
                result = 0;
            else
                result = FromClauseHelper.getSize(from);
        }
        return result;
    }

    /// <summary>
    /// Returns true for both select and union and throws for anything else, so it never returns
    /// false.
    /// </summary>
    public static bool isClientSideSupported(SelectStmt stmt) {
        QueryExpr queryExpr = stmt.getQueryExpr();
        bool result;
        if (queryExpr.isSelect())
            result = true;
        else if (queryExpr.isUnion())
            result = true;
        else
            throw Err.errM(queryExpr);
        return result;
    }

    /// <summary>
    /// Same select-list and WHERE checks as the query-spec check, without looking at the FROM
    /// clause.
    /// </summary>
    public static bool isSubqueryClean(QuerySpec querySpec, DriverCapabilities capabilities) {
        bool result;
        bool selectListSupported = isSupported(querySpec.getSelectList(), capabilities);
        if (!selectListSupported)
            result = false;
        else {
            Predicate where = querySpec.tryGetWhere();
            if (where != null && !ItemChecker.isSupportedPredicate(where, capabilities))
                result = false;
            else {
                result = true;
            }
        }
        return result;
    }

    private static bool checkSimpleStmt(QueryExpr queryExpr, DriverCapabilities capabilities) {
        bool result;
        if (queryExpr.isSelect())
            result = checkSimpleStmt(queryExpr.asSelect(), capabilities);
        else if (queryExpr.isUnion())
            result = checkSimpleStmt(queryExpr.asUnion().getQueries(), capabilities);
        else
            throw Err.errM(queryExpr);
        return result;
    }

    /// <summary>
    /// Unlike the full path, there is no unionSupport check: a union passes when every branch is
    /// simple.
    /// </summary>
    private static bool checkSimpleStmt(UnionQueries unionQueries, DriverCapabilities capabilities) {
        for (int i = 0; i < unionQueries.size(); i++) {
            bool supported = checkSimpleStmt(unionQueries.get(i), capabilities);
            if (!supported)
                return false;
        }
        return true;
    }


    /// <summary>
    /// Requires a simple FROM before the select list and WHERE are checked with ItemChecker.
    /// </summary>
    private static bool checkSimpleStmt(QuerySpec spec, DriverCapabilities capabilities) {
        bool result;
        FromClause from = spec.tryGetFrom();
        if (!checkSimple(from))
            result = false;
        else if (!isSupported(spec.getSelectList(), capabilities))
            result = false;
        else {
            Predicate where = spec.tryGetWhere();
            if (where != null && !ItemChecker.isSupportedPredicate(where, capabilities))
                result = false;
            else {
                result = true;
            }
        }
        return result;
    }

    /// <summary>
    /// A missing FROM is not simple, and neither is one with zero or several sources.
    /// </summary>
    private static bool checkSimple(FromClause fromOrNull) {
        bool result;
        if (fromOrNull != null) {
            int size = fromOrNull.size();
            if (size != 1)
                result = false;
            else {
                TableSource ts = fromOrNull.get(0);
                bool isPseudoSimple = checkSimple(ts);
                if (!isPseudoSimple)
                    result = false;
                else {
                    result = true;
                }
            }
        } else
            result = false;
        return result;
    }

    /// <summary>
    /// Joins and cross joins are never simple, even when both sides would be.
    /// </summary>
    private static bool checkSimple(TableSource ts) {
        bool result;
        if (ts.isTable()) {
            TableAliasExpr aliasExpr = ts.asTable();
            if (!isSupported(aliasExpr.getDriver()))
                result = false;
            else
                result = checkSimple(aliasExpr.getTable());
        } else if (ts.isJoinedTable() || ts.isCrossJoin())
            result = false;
        else
            throw Err.errM(ts);
        return result;
    }

    /// <summary>
    /// Only a table referenced by name can be simple; where-tables, derived tables and user
    /// functions are rejected regardless of capabilities.
    /// </summary>
    private static bool checkSimple(TableExpr tExpr) {
        bool result;
        if (tExpr.isTableName())
            result = checkSimple(tExpr.asTableName());
        else if (tExpr.isWhereTable() || tExpr.isDerivedTable() || tExpr.isUserFunction())
            result = false;
        else
            throw Err.errM(tExpr);
        return result;
    }

    private static bool checkSimple(TableName name) {
        bool result;
        if (name.isName())
            result = true;
        else if (name.isUserQuery())
            result = false;
        else
            throw Err.errM(name);
        return result;
    }

}
}
