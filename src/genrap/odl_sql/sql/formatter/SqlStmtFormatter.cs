/*
 * Turns SQL model objects (select statements, predicates, procedure calls) into text for one
 * format type. Each public static entry builds a fresh instance whose writer and parameter list
 * only grow, so an instance serves a single call. The expression, predicate and query
 * sub-formatters share that writer and receive a SubFormatterRouter. Through the router, nested
 * parts come back into this instance for parameters and statements. In JDBC mode parameters become
 * placeholders and their names are collected in writing order, then returned with the text as a
 * JDBCQuery. Row limits are applied here by wrapping the whole statement for the DB2 and Oracle
 * branches.
 */
using System;

using genrap.odl_sql.sql.types;
using ocean.common;

namespace genrap.odl_sql.sql.formatter
{
public class SqlStmtFormatter
{
    /// <summary>
    /// A single writer is shared by all three sub-formatters, so their output lands in one buffer
    /// in call order.
    /// </summary>
    private readonly SqlWriter sw = new SqlWriter();
    private readonly SqlFormatType formatType;
    /// <summary>
    /// Starts empty and is reassigned because add returns the updated list. In JDBC mode it ends
    /// with one entry per placeholder written.
    /// </summary>
    private JDBCParams jdbcParams = JDBCParams.EMPTY;
    private readonly bool targetJDBC;

    private readonly ExprFormatter exprFmt;
    private readonly PredicateFormatter predicateFmt;
    private readonly QueryFormatterIntf queryFmt;

    private SqlStmtFormatter(SqlFormatType formatType, bool targetJDBC)
    {
        this.targetJDBC = targetJDBC;
        this.formatType = formatType;
        // The router only keeps this instance and reads the sub-formatter fields when it is
        // called. Creating it before those fields are assigned below therefore works, provided
        // nothing is formatted during construction.
        SqlFmtHandler handler = createHandler();

        exprFmt = new ExprFormatter(sw, handler, formatType);
        predicateFmt = new PredicateFormatter(sw, handler);
        queryFmt = new QueryFormatter(sw, handler, formatType);
    }

    private SqlFmtHandler createHandler()
    {
        return new SubFormatterRouter(this);
    }

    private void writeExpr(SqlExpr expr)
    {
        exprFmt.writeExpr(expr);
    }

    private void writeQuery(QueryExpr query)
    {
        queryFmt.writeQuery(query);
    }

    private void writeParam(String param)
    {
        if (targetJDBC)
        {
            if (isOracleClient(formatType))
            {
                echo(":" + param);
            } 
            else
            {
                echo("?");
            }
            
            jdbcParams = jdbcParams.add(param);
        }
        else
        {
            echo("@" + param);
        }
    }
    
    /// <summary>
    /// Throws for format types outside the four families checked. For the Oracle family, asOracle()
    /// equal to thin gives false, and so "?" placeholders; otherwise named ":" placeholders are
    /// used.
    /// </summary>
    private bool isOracleClient(SqlFormatType ft)
    {
        const bool thin = true;
        if (ft.isMssql() || ft.isDb2() || ft.isOdbc())
        {
            return false;
        }
        else if (ft.isOracle())
        {
            return ft.asOracle() != thin;
        }
        else
        {
            throw Err.errM(ft);
        }
    }

    public static String getSqlString(SelectStmt stmt, SqlFormatType formatType)
    {
        SqlStmtFormatter sf = new SqlStmtFormatter(formatType, false);
        return sf.getString(stmt);
    }

    public static JDBCQuery getJDBCQuery(SelectStmt stmt, SqlFormatType formatType)
    {
        SqlStmtFormatter sf = new SqlStmtFormatter(formatType, true);
        return sf.doGetJDBCQuery(stmt);
    }

    public static String getSqlString(Predicate pred, SqlFormatType formatType)
    {
        SqlStmtFormatter sf = new SqlStmtFormatter(formatType, false);
        return sf.getString(pred);
    }

    private String getString(Predicate pred)
    {
        writePredicate(pred);
        return sw.getString();
    }

    private void writePredicate(Predicate predicate)
    {
        predicateFmt.writePredicate(predicate);
    }

    private String getString(SelectStmt stmt)
    {
        writeStmt(stmt);
        return sw.getString();
    }

    private JDBCQuery doGetJDBCQuery(SelectStmt stmt)
    {
        writeStmt(stmt);
        return JDBCQuery.create(sw.getString(), jdbcParams);
    }

    private void echo(String str)
    {
        sw.echo(str);
    }

    /** Only main select statement is formatted here. Be careful and update #tryGetLimit() and
     * #setUniqueAliasesInSelectList() if necessary.
     */
    private void writeStmt(SelectStmt stmt)
    {
        // For a union, the limit is combined across members by the overload below.
        java.lang.Integer limitOrNull = tryGetLimit(stmt.getQueryExpr());
        if (limitOrNull != null)
        {
            SqlFormatType ft = formatType;
            // For these types nothing is wrapped here, and the statement is written unchanged.
            if (ft.isMssql() || ft.isOdbc())
            {
                // Nothing to wrap.
            }
            else if (ft.isDb2())
            {
                echo("SELECT * FROM (");
                // Columns are renamed c0, c1, ... before wrapping so the outer SELECT * sees
                // distinct names. With limit 10 the text is "SELECT * FROM (" + statement + ") AS
                // t FETCH FIRST 10 ROWS ONLY".
                stmt = stmt.setQueryExpr(setUniqueAliasesInSelectList(stmt.getQueryExpr()));
                writeStmtNoLimit(stmt);
                echo(") AS t FETCH FIRST " + limitOrNull.intValue() + " ROWS ONLY");
                return;
            }
            else if (ft.isOracle())
            {
                echo("SELECT * FROM (");
                // ORDER BY stays inside the wrapper. It refers to select items by number, so the
                // renaming does not affect it.
                stmt = stmt.setQueryExpr(setUniqueAliasesInSelectList(stmt.getQueryExpr()));
                writeStmtNoLimit(stmt);
                echo(") WHERE ROWNUM <= " + limitOrNull.intValue());
                return;
            }
            else
            {
                throw Err.errM(ft);
            }
        }
        writeStmtNoLimit(stmt);
    }

    private void writeStmtNoLimit(SelectStmt stmt)
    {
        writeQuery(stmt.getQueryExpr());

        if (stmt.tryGetOrderByClause() != null)
        {
            sw.br();
            writeOrderByClause(stmt.tryGetOrderByClause());
        }
    }

    // ===============

    private java.lang.Integer tryGetLimit(QueryExpr expr)
    {
        if (expr.isSelect())
        {
            return expr.asSelect().tryGetLimit();
        }
        else if (expr.isUnion())
        {
            return tryGetLimit(expr.asUnion().getQueries());
        }
        else
        {
            throw Err.errM(expr);
        }
    }

    // Logic for unions probably nonsense. Nested SELECT limits ignored.
    private java.lang.Integer tryGetLimit(UnionQueries unionQueries)
    {
        // Members are folded left to right with tryGetMax. Limits 10 and 20 give 20 in either
        // order. A member without a limit resets the running value to null, so [5, none] gives
        // null but [none, 5] gives 5.
        java.lang.Integer globalLimit = null;
        for (int i = 0; i < unionQueries.size(); i++)
        {
            java.lang.Integer limitOrNull = tryGetLimit(unionQueries.get(i));
            globalLimit = tryGetMax(globalLimit, limitOrNull);
        }
        return globalLimit;
    }

    /// <summary>
    /// Returns the second argument unless both are set and the second is smaller; a null second
    /// argument always wins.
    /// </summary>
    private java.lang.Integer tryGetMax(java.lang.Integer queryLimitOrNull, java.lang.Integer limitOrNull)
    {
        if (queryLimitOrNull != null && limitOrNull != null && limitOrNull.intValue() < queryLimitOrNull.intValue())
        {
            return queryLimitOrNull;
        }
        else
        {
            return limitOrNull;
        }
    }

    // ===============

    public static String getExecString(ProcExecStmt stmt, SqlFormatType formatType)
    {
        SqlStmtFormatter sf = new SqlStmtFormatter(formatType, false);
        return sf.getString(stmt);
    }

    private String getString(ProcExecStmt stmt)
    {
        echo("EXEC ");
        SqlProc proc = stmt.getProc();
        echo(proc.getProcname());
        SqlExprs args = proc.getArgs();
        int size = args.size();
        for (int i = 0; i < size; i++)
        {
            echo(" ");
            writeExpr(args.get(i));
            if (i + 1 < size)
            {
                echo(",");
            }
        }
        return sw.getString();
    }

    // ===============

    // The same alias can be used for different columns in different select clauses of a union
    // expression. In Oracle this is forbidden, leading to database object does not exist errors.
    private QueryExpr setUniqueAliasesInSelectList(QueryExpr expr)
    {
        // Builds a new query: a select gets its list renamed, each union member is renamed by the
        // same positional scheme, and anything else throws.
        if (expr.isSelect())
        {
            return QueryExpr.createSelect(setUniqueAliasesInSelectList(expr.asSelect()));
        }
        else if (expr.isUnion())
        {
            return setUniqueAliasesInSelectList(expr.asUnion());
        }
        else
        {
            throw Err.errM(expr);
        }
    }

    private QueryExpr setUniqueAliasesInSelectList(UnionSpec union)
    {
        UnionQueries unions = union.getQueries();
        UnionQueries unions2 = UnionQueries.EMPTY;
        for (int i = 0; i < unions.size(); i++)
        {
            unions2 = unions2.add(setUniqueAliasesInSelectList(unions.get(i)));
        }
        return QueryExpr.createUnion(union.setQueries(unions2));
    }

    private QuerySpec setUniqueAliasesInSelectList(QuerySpec spec)
    {
        return spec.setSelectList(setUniqueColNames(spec.getSelectList()));
    }

    private SelectList setUniqueColNames(SelectList list)
    {
        // The alias depends only on the zero-based position, so the item at index i becomes c<i>
        // in every union member. put returns the updated list, which is reassigned.
        for (int i = 0; i < list.size(); i++)
        {
            SelectItem item = list.get(i);
            list = list.put(i, item.setItem(setColName(item.getItem(), "c" + i)));
        }
        return list;
    }

    /// <summary>
    /// A plain column gains an alias, and an existing alias is replaced while its expression is
    /// kept; other item kinds throw.
    /// </summary>
    private SelectItemBody setColName(SelectItemBody item, String alias)
    {
        if (item.isColumn())
        {
            return SelectItemBody.mkColAlias(alias, item.asColumn());
        }
        else if (item.isColAlias())
        {
            ColumnAliasItem cai = item.asColAlias();
            return SelectItemBody.mkColAlias(alias, cai.getExpr());
        }
        else
        {
            throw Err.errM(item);
        }
    }

    // ===============

    private void writeOrderByClause(OrderByClause clause)
    {
        echo("ORDER BY ");
        for (int i = 0; i < clause.size(); i++)
        {
            if (i != 0)
            {
                echo(", ");
            }
            writeOrderByItem(clause.get(i));
        }
    }

    private void writeOrderByItem(OrderByItem item)
    {
        // The select item is written as a bare integer, which SQL reads as a position in the
        // select list rather than a name.
        sw.echoInt(item.getSelectItem());

        if (!item.getAsc())
        {
            echo(" DESC");
        }
    }
    // ===============

    private static java.lang.RuntimeException err()
    {
        return genrap.odl_sql.common.ODLSqlErr.err();
    }

    /// <summary>
    /// Handed to the sub-formatters so nested predicates, expressions and queries go to this
    /// formatter's instances. Parameters and statements go to its writeParam and writeStmt, so
    /// nested statements get the same limit wrapping.
    /// </summary>
    public class SubFormatterRouter : SqlFmtHandler
    {
        internal SqlStmtFormatter formatterClass;

        public SubFormatterRouter(SqlStmtFormatter enclosingInstance)
        {
            this.formatterClass = enclosingInstance;
        }

        public void writePredicate(Predicate predicate)
        {
            this.formatterClass.predicateFmt.writePredicate(predicate);
        }

        public void writeExpr(SqlExpr expr)
        {
            this.formatterClass.exprFmt.writeExpr(expr);
        }

        public void writeQuery(QueryExpr query)
        {
            this.formatterClass.queryFmt.writeQuery(query);
        }

        public void writeParam(String param)
        {
            this.formatterClass.writeParam(param);
        }

        public void writeStmt(SelectStmt stmt)
        {
            this.formatterClass.writeStmt(stmt);
        }
    }
}

}
