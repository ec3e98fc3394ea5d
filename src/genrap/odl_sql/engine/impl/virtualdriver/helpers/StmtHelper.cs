/*
 * Reads, sets and evaluates the row limit of a SELECT statement. Only a plain select carries a
 * limit here: for unions setLimit leaves the query expression as it is and tryGetLimit reports
 * none, and any other query kind throws.
 */
using genrap.odl_sql.sql.types;
using ocean.common;

namespace genrap.odl_sql.engine.impl.virtualdriver.helpers {

public class StmtHelper {
    
    public static SelectStmt setLimit(SelectStmt stmt, java.lang.Integer limitOrNull) {
        QueryExpr queryExpr = stmt.getQueryExpr();
        if (queryExpr.isSelect()) {
            QuerySpec spec = queryExpr.asSelect();
            QuerySpec specWithLimit = spec.setLimit(limitOrNull);
            queryExpr = QueryExpr.createSelect(specWithLimit);
        } else if (queryExpr.isUnion()) {
        } else
            throw Err.errM(queryExpr);

        // For a union the statement is still rebuilt through setQueryExpr, with the same query
        // expression.
        stmt = stmt.setQueryExpr(queryExpr);
        return stmt;
    }

    public static java.lang.Integer tryGetLimit(QueryExpr query) {
        java.lang.Integer result;
        if (query.isSelect()) {
            QuerySpec querySpec = query.asSelect();
            result = querySpec.tryGetLimit();
        } else if (query.isUnion())
            result = null;
        else
            throw Err.errM(query);
        return result;
    }

    /// <summary>
    /// True when a limit exists and the rowset holds at least that many rows: limit 10 with 10 rows
    /// gives true, with 9 rows gives false. No limit gives false.
    /// </summary>
    public static bool getLimitInfo(java.lang.Integer limitOrNull, SqlRowset rowset) {
        bool result;
        if ((object)limitOrNull == null)
            result = false;
        else {
            int limitReached;
            int limit = limitOrNull.intValue();
            if (rowset.size() < limit)
                limitReached = 0;
            else
                limitReached = 1;
            result = (limitReached != 0);
        }
        return result;
    }

    public static bool getLimitInfo(SelectStmt stmt, SqlRowset rowset) {
        return getLimitInfo(tryGetLimit(stmt.getQueryExpr()), rowset);
    }

}
}
