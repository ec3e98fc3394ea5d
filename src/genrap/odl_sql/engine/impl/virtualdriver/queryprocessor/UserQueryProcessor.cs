/*
 * Rewrites user SQL query templates by walking the tokens from QueryTokenStream: one pass replaces
 * {name} references with SQL literals built from argument values, another replaces the '$'
 * placeholder with a filter condition, and two more list the referenced names or detect the
 * placeholder. Each rewriting pass writes back the tokens it does not handle in their source form,
 * so the passes can run one after the other on the same text. Filter predicates can also be
 * rewritten through SimpleFilterVisitor so their parameters become constants.
 */
using System;
using System.Text.RegularExpressions;
using ocean.common;
using genrap.odl.intf.types.query;
using genrap.odl_sql.sql.types;
using genrap.odl_sql.sql;
using genrap.odl.intf.types.datatypes;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.engine.impl.virtualdriver.visitors;

namespace genrap.odl_sql.engine.impl.virtualdriver.queryprocessor
{
    public class UserQueryProcessor
    {
        /// <summary>
        /// Matches a signed decimal number with optional fraction and exponent, or a single run of
        /// ASCII letters, with nothing else around it.
        /// </summary>
        private static readonly Regex PLAIN_LITERAL =
            new Regex(@"^(?:[+-]?(?:\d+\.?\d*|\.\d+)(?:[eE][+-]?\d+)?|[A-Za-z]+)$");

        /// <summary>
        /// Rebuilds the query token by token; a reference with no matching argument is written back
        /// as {name} and '$' is kept for a later insertWhere. Example: select * from t where id =
        /// {id} with id an integer 7 gives select * from t where id = 7.
        /// </summary>
        public static String substituteArgs(String query, QueryArgsDict argsDict)
        {
            StringBuild buf;
            QueryTokenStream str;
            bool stop;
            QueryToken tok;
            String value;

            buf = new StringBuild();
            str = new QueryTokenStream(query);
            stop = false;
            while (!stop)
            {
                tok = str.next();
                if (tok.isParRef()) {
                    value = tryGetSqlParam(tok.asParRef(), argsDict);
                    if (value == null) {
                        buf.append("{" + tok.asParRef() + "}");
                    } else {
                        buf.append(value);
                    }
                } else if (tok.isWhere()) {
                    buf.append('$');
                } else if (tok.isOther()) {
                    buf.append(tok.asOther());
                } else if (tok.isEof()) {
                    stop = true;
                } else {
                    throw Err.errM((Object)tok);
                }
            }
            return buf.dispose();
        }

        /// <summary>
        /// Returns null only when the name is not in the dictionary; an argument without a value
        /// yields the SQL keyword null, strings are apostrophe-quoted and datetimes become ODBC
        /// timestamp constants.
        /// </summary>
        private static String tryGetSqlParam(String param, QueryArgsDict argsDict)
        {
            QueryArg queryArg;
            String     value;
            DataType   type;

            queryArg = argsDict.tryGet(param);
            if (queryArg == null) {
                return null;
            }
            value = queryArg.tryGetValue();
            if (value == null) {
                return "null";
            }
            type = queryArg.getType();
            if (type.isInteger() || type.isBoolean() || type.isDecimal() || type.isError()) {
                // Numeric, boolean and error values are emitted bare only when they look like a
                // plain number, or for boolean and error values a single word such as "true";
                // anything else is quoted, so a value like "1; drop" becomes a string literal
                // rather than SQL text.
                if (PLAIN_LITERAL.IsMatch(value)
                    && !((type.isInteger() || type.isDecimal()) && Char.IsLetter(value[0]))) {
                    // Example: integer 42 or decimal -1.5e3 pass through bare, and boolean true
                    // passes bare, but integer abc fails the first-letter check and is quoted.
                    return queryArg.tryGetValue();
                }
                return SqlFormatter.quoteApos(value);
            } else if (type.isString()) {
                return SqlFormatter.quoteApos(value);
            } else if (type.isDatetime()) {
                return SqlFormatter.getTimestampConst(value, SqlFormatType.createOdbc());
            } else {
                throw Err.errM((Object)type);
            }
        }

        /// <summary>
        /// Fills the '$' placeholder; with no filter it becomes 1 = 1, a condition that is always
        /// true, so the query keeps its shape without filtering anything.
        /// </summary>
        public static String insertWhere(String            query, 
                                         Predicate filterOrNull)
        {
            String filterString;

            if (filterOrNull == null) {
                filterString = "1 = 1";
            } else {
                filterString = " " + SqlFormatter.getSqlString(filterOrNull, SqlFormatType.createOdbc()); /* space for safety, when query ends with '}' */
            }
            return doInsertWhere(query, filterString);
        }

        /// <summary>
        /// Copies the query unchanged except that each '$' outside quotes and braces becomes
        /// filterString; parameter references are rebuilt as {name} so a later substituteArgs still
        /// finds them.
        /// </summary>
        private static String doInsertWhere(String query, String filterString)
        {
            StringBuild buf;
            QueryTokenStream str;
            bool stop;
            QueryToken tok;

            buf = new StringBuild();
            str = new QueryTokenStream(query);
            stop = false;
            while (!stop)
            {
                tok = str.next();
                if (tok.isParRef()) {
                    buf.append("{" + tok.asParRef() + "}");
                } else if (tok.isWhere()) {
                    buf.append(filterString);
                } else if (tok.isOther()) {
                    buf.append(tok.asOther());
                } else if (tok.isEof()) {
                    stop = true;
                } else {
                    throw Err.errM((Object)tok);
                }
            }
            return buf.dispose();
        }

        /// <summary>
        /// Returns null for a null filter; otherwise walks the predicate with a SimpleFilterVisitor
        /// over the given parameters and returns the walker's result.
        /// </summary>
        public static Predicate tryPreparePredicateForSimpleFilter(NamedParams @params, Predicate filterOrNull)
        {
            SimpleFilterVisitor visitor;

            if (filterOrNull == null) {
                return null;
            }
            visitor = new SimpleFilterVisitor(@params);
            return StatementWalker.walk(filterOrNull, visitor, StmtEnv.EMPTY);
        }

        /// <summary>
        /// Lists each referenced parameter name as a string-typed argument with no value, starting
        /// from the empty dictionary; text and the placeholder are ignored.
        /// </summary>
        public static QueryArgsDict getUsedArgs(String query)
        {
            QueryArgsDict      res;
            QueryTokenStream str;
            bool               stop;
            QueryToken tok;

            res = QueryArgsDict.EMPTY;
            str = new QueryTokenStream(query);
            stop = false;
            while (!stop)
            {
                tok = str.next();
                if (tok.isParRef()) {
                    res = res.put(QueryArg.create(tok.asParRef(), null, DataType.createString()));
                } else if (tok.isWhere() || tok.isOther()) {
                    /* do nothing */
                } else if (tok.isEof()) {
                    stop = true;
                } else {
                    throw Err.errM((Object)tok);
                }
            }
            return res;
        }

        /// <summary>
        /// Returns at the first '$' found outside quotes and parameter braces; a '$' inside braces
        /// is read as part of the name and does not count.
        /// </summary>
        public static bool hasWhere(String query)
        {
            QueryTokenStream str;
            bool               stop;
            QueryToken tok;
            
            str = new QueryTokenStream(query);
            stop = false;
            while (!stop)
            {
                tok = str.next();
                if (tok.isParRef() || tok.isOther()) {
                    /* do nothing */
                } else if (tok.isWhere()) {
                    return true;
                } else if (tok.isEof()) {
                    stop = true;
                } else {
                    throw Err.errM((Object)tok);
                }
            }
            return false;
        }
    }
}
