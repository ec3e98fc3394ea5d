/*
 * Builds a test version of a user SQL query. Arguments are substituted first. When result columns
 * are supplied, a WHERE predicate is then inserted that compares each column against a fixed dummy
 * value for its type. The class also reports the characters used as parameter and WHERE markers,
 * and passes where-placeholder detection and used-argument discovery on to UserQueryProcessor.
 */
using System;
using genrap.odl;
using genrap.odl.intf;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.odl_sql.engine.impl.virtualdriver.queryprocessor;
using genrap.odl_sql.sql.types;
using genrap.odl.intf.types.datatypes;
using ocean.common;
using QueryArgsDict = genrap.odl.intf.types.query.QueryArgsDict;

namespace genrap.odl_sql.engine.impl
{
    public class SQLQueryUtils : genrap.odl.intf.QueryUtils
    {
        /// <summary>
        /// Arguments are substituted before the predicate is inserted, so insertWhere works on the
        /// already expanded text. A None column option returns the substituted query unchanged, and
        /// any other option kind throws.
        /// </summary>
        public virtual string getTestQuery(string query,
            genrap.odl.intf.types.query.QueryArgsDict args,
            genrap.odl.intf.types.erschema.SPResultColArrayOption testCols)
        {
            query = UserQueryProcessor.substituteArgs(query, args);

            if (testCols.isNone()) {
                // NOP
            } else if (testCols.isResult()) {
                Predicate testPredicate =
                    tryCreatePredicate(testCols.asResult());
                query = UserQueryProcessor.insertWhere(query, testPredicate);
            } else {
                throw Err.errM(testCols);
            }

            return query;
        }

        public virtual bool hasWherePlace(string query)
        {
            return UserQueryProcessor.hasWhere(query);
        }

        /// <summary>
        /// Zero columns gives null, which is then handed to insertWhere. One column gives a single
        /// test. More columns are ANDed: for int column a and string column b the result is "a" = 0
        /// AND "b" = 'text'.
        /// </summary>
        private static Predicate tryCreatePredicate(SPResultColArray testCols)
        {
            int n = testCols.size();
            if (n == 0) {
                return null;
            } else if (n == 1) {
                return createEq(testCols.get(0).getName(), getSqlDataType(testCols.get(0).getType().getType(), testCols.get(0).getSqlType()));
            } else {
                PredicateList p = PredicateList.EMPTY;
                int i;
                for (i = 0; i < n; i++) {
                    SPResultCol col = testCols.get(i);
                    p = p.add(createEq(col.getName(), getSqlDataType(col.getType().getType(), col.getSqlType())));
                }
                return Predicate.createConjunction(p);//predicates
            }
        }

        private static SqlDataType getSqlDataType(DataType dataType, string sqlTypeName)
        {
            // The exact, case-sensitive SQL type name "DATE" overrides the abstract type, because
            // the abstract types have no date-only kind.
            if (sqlTypeName.Equals("DATE")) {
                return SqlDataType.createDate();
            } else {
                return getSqlDataType(dataType);
            }
        }

        private static SqlDataType getSqlDataType(DataType type)
        {
            if (type.isInteger()) {
                return SqlDataType.createInteger();
            } else if (type.isBoolean()) {
                return SqlDataType.createBoolean();
            } else if (type.isDecimal()) {
                return SqlDataType.createDecimal();
            } else if (type.isString() || type.isError()) {
                return SqlDataType.createString();
            } else if (type.isDatetime()) {
                return SqlDataType.createDatetime();
            } else {
                throw Err.errM(type);
            }
        }

        /// <summary>
        /// Numeric, string, datetime and date columns become a comparison between the quoted column
        /// and the default value. A boolean column becomes the bare column expression with its name
        /// left unquoted.
        /// </summary>
        private static Predicate createEq(string colName, SqlDataType type)
        {
            if (type.isInteger() || type.isDecimal() || type.isString() || type.isDatetime() || type.isDate()) {
                return Predicate.mkComparision(
                    SqlExpr.mkColumn(getAttrSqlName(colName), null, type),
                    getDefaultVal(type),
                    CmpKind.createEq());
            } else if (type.isBoolean()) {
                return Predicate.createExpr(SqlExpr.mkColumn(colName, null, type));
            } else {
                throw Err.errM(type);
            }
        }

        private static string getAttrSqlName(string name)
        {
            // For example, Order Date becomes "Order Date", so names with spaces or mixed case can
            // still be used as identifiers.
            return "\"" + name + "\"";
        }

        private static SqlExpr getDefaultVal(SqlDataType type)
        {
            SqlConstant val;
            if (type.isInteger()) {
                val = SqlConstant.createNumberValue("0");
            } else if (type.isBoolean()) {
                val = SqlConstant.createStringValue("true");
            } else if (type.isDecimal()) {
                val = SqlConstant.createNumberValue("0.0");
            } else if (type.isString()) {
                val = SqlConstant.createStringValue("text");
            } else if (type.isDatetime()) {
                // A datetime gets a datetime constant, while a date below is given as a plain
                // string constant.
                val = SqlConstant.createDatetimeValue("1900-01-01 00:00:00");
            } else if (type.isDate()) {
                val = SqlConstant.createStringValue("1900-01-01");
            } else {
                throw Err.errM(type);
            }
            SqlExpr expr = SqlExpr.createConstant(val);
            return expr;
        }

        public virtual QueryArgsDict getUsedArgs(string query)
        {
            return UserQueryProcessor.getUsedArgs(query);
        }

        public virtual string getQueryToken(QueryTokenKind token)
        {
            // Each marker is one character: { and } around parameter names, and $ for the WHERE
            // placeholder. Any other token kind throws.
            if (token.isParamBegin()) {
                return "" + '{';
            } else if (token.isParamEnd()) {
                return "" + '}';
            } else if (token.isWhere()) {
                return "" + '$';
            } else {
                throw Err.errM(token);
            }
        }
    }
}
