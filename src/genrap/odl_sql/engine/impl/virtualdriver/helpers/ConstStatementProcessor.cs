/*
 * Tries to evaluate a SELECT statement entirely in memory, without sending it to the database,
 * when it reads no real tables. The public entry point first strips a FROM clause made only of
 * constant derived tables, then walks the query tree: unions, query specs, WHERE predicates,
 * select lists, and then scalar expressions. Predicates use SQL three-valued logic (true, false,
 * unknown). A C# null return at any level means the construct cannot be folded here, and it
 * propagates up so the whole statement yields null. EXISTS and scalar subqueries are instead run
 * through SimplifiedQueryExecutor, using the limit captured from the outer statement.
 */
using System;
using System.Linq;
using genrap.odl_sql.engine.impl.virtualdriver.exception;
using genrap.odl_sql.engine.impl.virtualdriver.types;
using genrap.odl_sql.engine.impl.virtualdriver.visitors;
using genrap.odl_sql.sql.types;
using genrap.odl_common.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using ocean.common;

namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
    /// <summary>
    /// Each instance evaluates statements against one driver and one parameter set; the limit field
    /// is per-call state set by tryExecuteConstStmt.
    /// </summary>
    public class ConstStatementProcessor
    {
        /// <summary>
        /// Used only to run EXISTS and scalar subqueries.
        /// </summary>
        private readonly CachedSQLDriver driver;
        /// <summary>
        /// Supplies parameter values, and is also passed to subquery execution.
        /// </summary>
        private readonly NamedParams @params;
        /// <summary>
        /// Holds the outer statement's limit, or null. It is overwritten on each
        /// tryExecuteConstStmt call and read later by ExecuteExtendedQuery, so every subquery runs
        /// under the outer limit.
        /// </summary>
        private java.lang.Integer limitOrNull;

        /// <summary>
        /// Shared SQL UNKNOWN result, returned by comparisons where either side is NULL.
        /// </summary>
        private static readonly Boolres UNKNOWN = Boolres.createUnknown();
        /// <summary>
        /// Reference NULL constant that IsNull compares values against.
        /// </summary>
        private static readonly SqlConstantOpt NULL = SqlConstantOpt.createNull();

        public ConstStatementProcessor(CachedSQLDriver driver, NamedParams @params)
        {
            this.driver = driver;
            this.@params = @params;
            limitOrNull = null;
        }

        /// <summary>
        /// Returns the folded rowset, or null when some part of the statement cannot be evaluated
        /// in memory. A non-null result has its columns unified with the statement's column names.
        /// </summary>
        public virtual SqlRowset tryExecuteConstStmt(SelectStmt stmt)
        {
            // This must run before the FROM check in the QuerySpec evaluation, or a query over
            // constant derived tables would be rejected as having a FROM.
            stmt = RemoveConstFrom(stmt);
            QueryExpr qe = stmt.getQueryExpr();
            // Captured before evaluation because subqueries reached during TryExecute read this
            // field.
            limitOrNull = StmtHelper.tryGetLimit(qe);
            // Null here means the statement is not constant-foldable, so no unification is done.
            SqlRowset result = TryExecute(qe);
            if (result != null)
            {
                // Gives the computed rows the column names derived from the query expression.
                result = ResultUnifier.unify(result, ColNameHelper.getColNames(qe));
            }
            return result;
        }

        /// <summary>
        /// Dispatches on query shape. Any shape other than a single SELECT or a UNION throws.
        /// </summary>
        private SqlRowset TryExecute(QueryExpr qe)
        {
            if (qe.isSelect())
            {
                return TryExecute(qe.asSelect());
            }
            else if (qe.isUnion())
            {
                return TryExecute(qe.asUnion().getQueries());
            }
            throw Err.errM(qe);
        }

        /// <summary>
        /// Evaluates each union branch in order and appends its rows. A single unfoldable branch
        /// makes the whole union null, even if the others succeeded.
        /// </summary>
        private SqlRowset TryExecute(UnionQueries unionQueries)
        {
            // Starts from the empty rowset, so a union with zero branches yields no rows.
            SqlRowset result = SqlRowset.EMPTY;
            for (int i = 0; i < unionQueries.size(); i++)
            {
                SqlRowset r = TryExecute(unionQueries.get(i));
                if (r == null)
                {
                    return null;
                }

                result = RowsetHelper.concat(result, r);
            }

            return result;
        }

        /// <summary>
        /// A query spec folds to either zero rows or exactly one row, since without FROM there is
        /// no source to iterate.
        /// </summary>
        private SqlRowset TryExecute(QuerySpec qe)
        {
            // Any remaining FROM means real data is needed, so it is not folded.
            if (qe.tryGetFrom() != null)
            {
                return null;
            }

            Predicate where = qe.tryGetWhere();
            if (where != null)
            {
                // Null means the WHERE could not be decided here, which is distinct from SQL
                // UNKNOWN.
                Boolres @where2 = TryExecute(where);
                if (@where2 == null)
                {
                    return null;
                }

                if (@where2.isBool())
                {
                    if (!@where2.asBool())
                    {
                        return SqlRowset.EMPTY;
                    }
                }
                else if (@where2.isUnknown())
                {
                    // As in SQL, an UNKNOWN WHERE filters the single row out just like false.
                    return SqlRowset.EMPTY;
                }
                else
                {
                    throw Err.errM(@where2);
                }
            }

            // WHERE was absent or true, so the select list produces the one result row.
            return TryExecute(qe.getSelectList());
        }

        /// <summary>
        /// Builds one row from the select items in order. If any item cannot be computed, the row
        /// is abandoned and null is returned.
        /// </summary>
        private SqlRowset TryExecute(SelectList list)
        {
            SqlRow row = SqlRow.EMPTY;
            int size = list.size();
            for (int i = 0; i < size; i++)
            {
                SelectItemBody item = list.get(i).getItem();
                SqlScalar res = TryExecute(item);
                if (res == null)
                {
                    return null;
                }

                row = row.add(res);
            }

            // Always exactly one row, e.g. SELECT 1, 'a' gives one row with two scalars.
            return SqlRowset.EMPTY.add(row);
        }

        private SqlScalar TryExecute(SelectItemBody item)
        {
            if (item.isColumn())
            {
                return TryExecute(item.asColumn());
            }
            else if (item.isColAlias())
            {
                return TryExecute(item.asColAlias().getExpr());
            }
            throw Err.errM(item);
        }

        /// <summary>
        /// Plain expressions are evaluated and converted to scalars. COUNT(*) and aggregates return
        /// null, so such queries are left to the database.
        /// </summary>
        private SqlScalar TryExecute(ColumnItem item)
        {
            if (item.isExpr())
            {
                SqlConstantOpt exprOpt = TryExecute(item.asExpr());
                if (exprOpt == null)
                {
                    return null;
                }

                return AsSqlScalar(exprOpt);
            }
            else if (item.isCountRows() || item.isAggrExpr())
            {
                // Aggregates are not computed in memory, even without a FROM.
                return null;
            }

            throw Err.errM(item);
        }

        /// <summary>
        /// Converts a folded constant into a scalar string plus a flag telling whether it must be
        /// quoted. Only string values get the quote flag. NULL becomes a null value string, and any
        /// other kind of constant throws.
        /// </summary>
        private SqlScalar AsSqlScalar(SqlConstantOpt constant)
        {
            string value;
            bool quote = false;
            if (constant.isNotString())
            {
                value = constant.asNotString();
            }
            else if (constant.isStringVal())
            {
                value = constant.asStringVal();
                // Only true string constants are quoted; NotString values are emitted verbatim.
                quote = true;
            }
            else if (constant.isNull())
            {
                value = null;
            }
            else if (constant.isBigNumVal())
            {
                BigNumVal c = constant.asBigNumVal();
                value = BigNum.toStringDecimal(BigNumHelper.getVal(c.getBigNum()));
                // A number flagged as decimal is given decimal form when its text lacks it, via
                // SqlConstsHelper.makeDecimal.
                if (c.getDec() && !SqlConstsHelper.isDecimal(value))
                {
                    value = SqlConstsHelper.makeDecimal(value);
                }
            }
            else
            {
                throw Err.errM(constant);
            }

            return SqlScalar.create(value, quote);
        }

        /// <summary>
        /// Evaluates a predicate to true, false or UNKNOWN, or returns null when it cannot be
        /// decided in memory.
        /// </summary>
        private Boolres TryExecute(Predicate pred)
        {
            if (pred.isExpr())
            {
                // Only predicates wrapping a predicate expression are unwrapped. A wrapped
                // constant, column, function and so on makes TryAsPredicate return null, so the
                // WHERE is not folded.
                pred = TryAsPredicate(pred.asExpr());
                if (pred == null)
                {
                    return null;
                }

                return TryExecute(pred);
            }
            else if (pred.isNegation())
            {
                return TryExecuteNegation(pred.asNegation());
            }
            else if (pred.isConjunction())
            {
                return TryExecuteConjunction(pred.asConjunction());
            }
            else if (pred.isAlternative())
            {
                return TryExecuteAlternative(pred.asAlternative());
            }
            else if (pred.isComparision())
            {
                return TryExecute(pred.asComparision());
            }
            else if (pred.isCheckNull())
            {
                return TryExecute(pred.asCheckNull());
            }
            else if (pred.isExists())
            {
                // EXISTS actually runs its subquery through the executor, rather than being
                // folded.
                return ExecuteExists(ExecuteExtendedQuery(SelectStmt.create(pred.asExists().getQueryExpr(), null)));
            }
            else if (pred.isBelongsTo())
            {
                InPredicate inPredicate = pred.asBelongsTo();
                SqlConstantOpt expr = TryExecute(inPredicate.getExpr());
                if (expr == null)
                {
                    return null;
                }

                SqlConstantOpts exprs = TryExecute(inPredicate.getTargetSet());
                if (exprs == null)
                {
                    return null;
                }

                // Both the tested value and every list member must be computable before membership
                // is decided.
                return TryExecuteIn(expr, exprs);
            }
            throw Err.errM(pred);
        }

        /// <summary>
        /// Evaluates a list of expressions in order. The first one that cannot be folded aborts
        /// with null, and an empty list yields an empty result.
        /// </summary>
        private SqlConstantOpts TryExecute(SqlExprs targetSet)
        {
            SqlConstantOpts result = SqlConstantOpts.EMPTY;
            int size = targetSet.size();
            for (int i = 0; i < size; i++)
            {
                SqlConstantOpt res = TryExecute(targetSet.get(i));
                if (res == null)
                {
                    return null;
                }

                result = result.add(res);
            }

            return result;
        }

        /// <summary>
        /// Decides x IN (list) by equality against each member. A true match returns true at once,
        /// even when earlier members could not be compared. Otherwise a non-comparable member gives
        /// null, an UNKNOWN comparison gives UNKNOWN, and the remaining case gives false. Example:
        /// 1 IN ('a', 1) returns true; 1 IN (NULL, 2) returns UNKNOWN.
        /// </summary>
        private Boolres TryExecuteIn(SqlConstantOpt expr, SqlConstantOpts exprs)
        {
            Boolres result = Boolres.createBool(false);
            bool nullExists = false;
            int size = exprs.size();
            for (int i = 0; i < size; i++)
            {
                // TryCompConsts returns null for mixed kinds such as a number against a string.
                Boolres res = TryCompConsts(expr, exprs.get(i), CmpKind.createEq());
                if (res != null)
                {
                    if (res.isBool())
                    {
                        if (res.asBool())
                        {
                            return Boolres.createBool(true);
                        }
                    }
                    else if (res.isUnknown())
                    {
                        result = Boolres.createUnknown();
                    }
                    else
                    {
                        throw Err.errM(res);
                    }
                }
                else
                {
                    // Remembered rather than returned, so a later exact match can still yield
                    // true.
                    nullExists = true;
                }
            }

            // Without a match, an uncomparable member makes the whole IN undecidable, even if
            // UNKNOWN was also seen.
            if (nullExists)
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// EXISTS is true when the subquery returned at least one row; the row count is taken after
        /// the outer limit is applied.
        /// </summary>
        private Boolres ExecuteExists(ExtSqlRowsetElem elem)
        {
            if (elem.getRowset().size() == 0)
            {
                return Boolres.createBool(false);
            }

            return Boolres.createBool(true);
        }

        /// <summary>
        /// IS [NOT] NULL never yields UNKNOWN. It only needs the operand to be computable.
        /// </summary>
        private Boolres TryExecute(CheckNullPredicate predicate)
        {
            SqlConstantOpt e = TryExecute(predicate.getExpr());
            if (e == null)
            {
                return null;
            }

            bool res = IsNull(e);
            if (predicate.getNot())
            {
                // XOR with true negates, turning IS NULL into IS NOT NULL.
                return Boolres.createBool(res ^ true);
            }

            return Boolres.createBool(res);
        }

        /// <summary>
        /// SQL NOT: true and false swap, and UNKNOWN stays UNKNOWN. An undecidable operand gives
        /// null.
        /// </summary>
        private Boolres TryExecuteNegation(Predicate pred)
        {
            bool res = true;
            Boolres b = TryExecute(pred);
            if (b == null)
            {
                return null;
            }
            
            if (b.isBool())
            {
                // XOR with true flips the value.
                return Boolres.createBool(b.asBool() ^ res);
            }
            else if (b.isUnknown())
            {
                // NOT UNKNOWN is UNKNOWN, so the same instance is returned.
                return b;
            }

            throw Err.errM(b);
        }

        /// <summary>
        /// Three-valued AND over the list, starting from true. A definite false short-circuits even
        /// when an earlier operand was undecidable. Otherwise any undecidable operand makes the
        /// result null. Example: (undecidable AND false) gives false; (UNKNOWN AND true) gives
        /// UNKNOWN.
        /// </summary>
        private Boolres TryExecuteConjunction(PredicateList list)
        {
            bool b = false;
            int size = list.size();
            // true is the identity for AND, so an empty list evaluates to true.
            Boolres prev = Boolres.createBool(true);
            for (int i = 0; i < size; i++)
            {
                Boolres res = TryExecute(list.get(i));
                if (res == null)
                {
                    b = true;
                }
                else
                {
                    // Undecidable operands are skipped in the fold and only noted in the flag.
                    prev = CountMin(prev, res);
                }

                // Once false, nothing later can change the AND, so evaluation stops.
                if (IsFalse(prev))
                {
                    return prev;
                }
            }

            // No false was found, so an undecidable operand could still decide the result.
            if (b)
            {
                return null;
            }

            return prev;
        }

        /// <summary>
        /// Three-valued OR, the dual of the conjunction. It starts at false, stops on the first
        /// definite true, and returns null when an undecidable operand was seen and no true was.
        /// </summary>
        private Boolres TryExecuteAlternative(PredicateList list)
        {
            bool b = false;
            int size = list.size();
            Boolres prev = Boolres.createBool(false);
            for (int i = 0; i < size; i++)
            {
                Boolres res = TryExecute(list.get(i));
                if (res == null)
                {
                    b = true;
                }
                else
                {
                    // CountMax implements OR ordering: false < UNKNOWN < true.
                    prev = CountMax(prev, res);
                }

                if (IsTrue(prev))
                {
                    return prev;
                }
            }

            if (b)
            {
                return null;
            }

            return prev;
        }

        /// <summary>
        /// UNKNOWN counts as not true, as CASE WHEN and OR short-circuiting require.
        /// </summary>
        private static bool IsTrue(Boolres res)
        {
            if (res.isBool())
            {
                return res.asBool();
            }
            else if (res.isUnknown())
            {
                return false;
            }
            else
            {
                throw Err.errM(res);
            }
        }

        /// <summary>
        /// UNKNOWN is not false either, so an AND reaching UNKNOWN keeps evaluating.
        /// </summary>
        private static bool IsFalse(Boolres res)
        {
            bool negate = true;
            if (res.isBool())
            {
                return res.asBool() ^ negate;
            }
            else if (res.isUnknown())
            {
                return false;
            }
            else
            {
                throw Err.errM(res);
            }
        }

        /// <summary>
        /// Three-valued AND of two values, ordered false &lt; UNKNOWN &lt; true. true AND x gives
        /// x, false absorbs, and UNKNOWN AND false gives false.
        /// </summary>
        private static Boolres CountMin(Boolres val1, Boolres val2)
        {
            if (val1.isBool())
            {
                if (val1.asBool())
                {
                    return val2;
                }
                else
                {
                    return val1;
                }
            }
            else if (val1.isUnknown())
            {
                if (val2.isBool())
                {
                    if (val2.asBool())
                    {
                        return val1;
                    }
                    else
                    {
                        return val2;
                    }
                }
                else if (val2.isUnknown())
                {
                    return val1;
                }
                else
                {
                    throw Err.errM(val2);
                }
            }

            throw Err.errM(val1);
        }

        /// <summary>
        /// Three-valued OR of two values: true absorbs, false OR x gives x, and UNKNOWN OR true
        /// gives true, otherwise UNKNOWN.
        /// </summary>
        private static Boolres CountMax(Boolres val1, Boolres val2)
        {
            if (val1.isBool())
            {
                if (val1.asBool())
                {
                    return val1;
                }
                else
                {
                    return val2;
                }
            }
            else if (val1.isUnknown())
            {
                if (val2.isBool())
                {
                    if (val2.asBool())
                    {
                        return val2;
                    }
                    else
                    {
                        return val1;
                    }
                }
                else if (val2.isUnknown())
                {
                    return val1;
                }
                else
                {
                    throw Err.errM(val2);
                }
            }

            throw Err.errM(val1);
        }

        /// <summary>
        /// Both sides must fold before comparing. The second side is not evaluated when the first
        /// already failed.
        /// </summary>
        private Boolres TryExecute(CmpPredicate cmp)
        {
            SqlConstantOpt rexpr1 = TryExecute(cmp.getExpr1());
            if (rexpr1 == null)
            {
                return null;
            }

            SqlConstantOpt rexpr2 = TryExecute(cmp.getExpr2());
            if (rexpr2 == null)
            {
                return null;
            }

            return TryCompConsts(rexpr1, rexpr2, cmp.getCmpKind());
        }

        /// <summary>
        /// NULL detection relies on equality with the shared NULL constant.
        /// </summary>
        private static bool IsNull(SqlConstantOpt res)
        {
            return res.eq(NULL);
        }

        /// <summary>
        /// Returns the predicate inside an expression, or null for every other listed expression
        /// kind. Unlisted kinds throw.
        /// </summary>
        private static Predicate TryAsPredicate(SqlExpr expr)
        {
            if (expr.isPredicate())
            {
                return expr.asPredicate();
            }
            else if (expr.isConstant() || expr.isParam() || expr.isKeyword() || expr.isColumn() || expr.isScalarFunc() || expr.isCast() || expr.isConvert() || expr.isScalarSubquery() || expr.isUnaryExpr() || expr.isBinaryExpr() || expr.isCaseSimple() || expr.isCaseSearched() || expr.isExprWithKeyword() || expr.isClientSideSqlExpr())
            {
                return null;
            }

            throw Err.errM(expr);
        }

        /// <summary>
        /// Folds a scalar expression to a constant, or returns null when it needs runtime data or
        /// is unsupported. Unlisted kinds throw.
        /// </summary>
        private SqlConstantOpt TryExecute(SqlExpr expr)
        {
            if (expr.isConstant())
            {
                return SqlConstsHelper.asSqlConstantOpt(expr.asConstant());
            }
            else if (expr.isParam())
            {
                // Parameter lookup can fail; a parameter with no entry is treated as SQL NULL
                // rather than as unfoldable.
                NamedParam np = ParamsHelper.tryGetParam(@params, expr.asParam());
                if (np == null)
                {
                    return SqlConstantOpt.createNull();
                }

                return GetConstant(np);
            }
            else if (expr.isScalarSubquery())
            {
                QueryExpr query = expr.asScalarSubquery().getQueryExpr();
                // A scalar subquery is executed, not folded. Zero rows give NULL, and any other
                // result that is not one row with one column throws a SQL error instead of falling back.
                return GetVal(ExecuteExtendedQuery(SelectStmt.create(query, null)));
            }
            else if (expr.isKeyword() || expr.isColumn() || expr.isScalarFunc() || expr.isExprWithKeyword())
            {
                // Keywords, column references, scalar functions and keyword expressions depend on
                // the database, so they are not folded.
                return null;
            }
            else if (expr.isCast())
            {
                // Cast and convert return the inner expression's value directly; this code does
                // not apply the target type.
                return TryExecute(expr.asCast().getExpr());
            }
            else if (expr.isConvert())
            {
                return TryExecute(expr.asConvert().getExpr());
            }
            else if (expr.isUnaryExpr())
            {
                return TryExecute(expr.asUnaryExpr());
            }
            else if (expr.isBinaryExpr())
            {
                return TryExecute(expr.asBinaryExpr());
            }
            else if (expr.isPredicate())
            {
                // Only a predicate that wraps an expression is unwrapped; real predicates such as
                // comparisons cannot appear as values here.
                expr = TryAsExpr(expr.asPredicate());
                if (expr == null)
                {
                    return null;
                }

                return TryExecute(expr);
            }
            else if (expr.isCaseSimple())
            {
                // Simple CASE is not folded in memory; only searched CASE is.
                return null;
            }
            else if (expr.isCaseSearched())
            {
                return TryExecute(expr.asCaseSearched());
            }
            else if (expr.isClientSideSqlExpr())
            {
                return TryExecute(expr.asClientSideSqlExpr());
            }

            throw Err.errM(expr);
        }

        /// <summary>
        /// Builds a constant from the parameter's value and its type mapped to a SQL data type.
        /// </summary>
        private SqlConstantOpt GetConstant(NamedParam param)
        {
            SqlConstantOpt res = SqlConstsHelper.getSqlConstOpt(param.tryGetValue(), SqlConstsHelper.getSqlDataType(param.getType()));
            return res;
        }

        /// <summary>
        /// Turns a scalar subquery's rows into one constant, typed by the first result column's
        /// type.
        /// </summary>
        private SqlConstantOpt GetVal(ExtSqlRowsetElem elem)
        {
            SqlRowset its = elem.getRowset();
            if (its.size() == 0)
            {
                return SqlConstantOpt.createNull();
            }

            if (its.size() != 1)
            {
                // More than one row raises this error.
                throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createWrongSubqueryResSize()));
            }

            SqlRow row = its.get(0);
            if (row.size() != 1)
            {
                throw new SqlError(DataErrorInfo.createSql(SqlErrorInfo.createWrongSubqueryResSize()));
            }

            // Row and column counts are both checked to be 1 before this access.
            return SqlConstsHelper.getSqlConstOpt(row.get(0).tryGetValue(), elem.getCols().get(0).getType());
        }
        /// <summary>
        /// Inverse of TryAsPredicate: it yields the expression only for expression-wrapping
        /// predicates, null for other listed kinds, and throws on unlisted ones.
        /// </summary>
        private static SqlExpr TryAsExpr(Predicate predicate)
        {
            if(predicate.isExpr())
            {
                return predicate.asExpr();
            }
            else if(predicate.isNegation() || predicate.isConjunction() || predicate.isAlternative() || predicate.isComparision() || predicate.isCheckNull() || predicate.isBelongsTo() || predicate.isExists())
            {
                return null;
            }

            throw Err.errM(predicate);
        }

        /// <summary>
        /// Unary minus is folded; bitwise complement is left to the database.
        /// </summary>
        private SqlConstantOpt TryExecute(SqlUnaryOpExpr unaryExpr)
        {
            SqlUnaryOp op = unaryExpr.getOp();
            if (op.isNegation())
            {
                SqlConstantOpt rexpr = TryExecute(unaryExpr.getExpr());
                if (rexpr == null)
                {
                    return null;
                }

                return TryNeg(rexpr);
            }
            else if (op.isComplement())
            {
                // Complement returns null, so the statement is not folded.
                return null;
            }

            throw Err.errM(op);
        }

        /// <summary>
        /// Negates a number, keeping its decimal flag via setBigNum. NULL stays NULL, and negating
        /// a string or NotString value is not folded.
        /// </summary>
        private SqlConstantOpt TryNeg(SqlConstantOpt res)
        {
            if (res.isBigNumVal())
            {
                BigNumVal var = res.asBigNumVal();
                // The value is negated through the big-number routines and rewritten as decimal
                // text, so there is no fixed-width overflow.
                return SqlConstantOpt.createBigNumVal(var.setBigNum(BigNum.toStringDecimal(BigNum.neg(BigNumHelper.getVal(var.getBigNum())))));
            }
            else if (res.isNull())
            {
                return SqlConstantOpt.createNull();
            }
            else if (res.isNotString() || res.isStringVal())
            {
                return null;
            }

            throw Err.errM(res);
        }

        /// <summary>
        /// Arithmetic, concatenation and NVL are folded; bitwise operators are not.
        /// </summary>
        private SqlConstantOpt TryExecute(SqlBinaryOpExpr expr)
        {
            SqlBinaryOp op = expr.getOp();
            if (op.isArith())
            {
                return TryExecute(expr.getExpr1(), expr.getExpr2(), op.asArith());
            }
            else if (op.isBitwise())
            {
                return null;
            }
            else if (op.isStringConcat())
            {
                return TryExecuteConcat(expr.getExpr1(), expr.getExpr2());
            }
            else if (op.isNvl())
            {
                return TryExecuteNvl(expr.getExpr1(), expr.getExpr2());
            }

            throw Err.errM(op);
        }

        /// <summary>
        /// NVL: if the first operand is NULL, the second operand's value, or null, is returned;
        /// otherwise the first operand is returned. The second operand is evaluated only when
        /// needed.
        /// </summary>
        private SqlConstantOpt TryExecuteNvl(SqlExpr expr1, SqlExpr expr2)
        {
            SqlConstantOpt res = TryExecute(expr1);
            // An unfoldable first operand blocks folding even if the second could be computed.
            if (res == null)
            {
                return null;
            }

            if (IsNull(res))
            {
                return TryExecute(expr2);
            }

            return res;
        }

        /// <summary>
        /// Concatenates two operands when both fold and both convert to strings via
        /// SqlConstsHelper.tryAsString; if either conversion returns null, the concatenation is not
        /// folded.
        /// </summary>
        private SqlConstantOpt TryExecuteConcat(SqlExpr expr1, SqlExpr expr2)
        {
            SqlConstantOpt res1 = TryExecute(expr1);
            if (res1 == null)
            {
                return null;
            }

            SqlConstantOpt res2 = TryExecute(expr2);
            if (res2 == null)
            {
                return null;
            }

            string s1 = SqlConstsHelper.tryAsString(res1);
            if (s1 == null)
            {
                return null;
            }

            string s2 = SqlConstsHelper.tryAsString(res2);
            if (s2 == null)
            {
                return null;
            }

            return SqlConstantOpt.createStringVal(s1 + s2);
        }

        /// <summary>
        /// Folds +, - and * on two numbers using big-number arithmetic. Division and modulo are not
        /// folded.
        /// </summary>
        private SqlConstantOpt TryExecute(SqlExpr expr1, SqlExpr expr2, SqlArithOp op)
        {
            SqlConstantOpt rexpr1 = TryExecute(expr1);
            // Unlike the comparison path, both operands are evaluated before either is checked, so
            // a subquery in the second operand runs even when the first cannot be folded.
            SqlConstantOpt rexpr2 = TryExecute(expr2);
            if (rexpr1 == null || rexpr2 == null)
            {
                return null;
            }

            // SQL NULL propagation: any arithmetic with NULL is NULL, checked before number
            // conversion.
            if (IsNull(rexpr1) || IsNull(rexpr2))
            {
                return SqlConstantOpt.createNull();
            }

            BigNumVal n1 = SqlConstsHelper.tryAsBigNum(rexpr1);
            BigNumVal n2 = SqlConstsHelper.tryAsBigNum(rexpr2);
            if (n1 == null || n2 == null)
            {
                return null;
            }

            // The result is decimal if either input is, e.g. 2 + 1.5 gives a decimal 3.5, while 2
            // + 3 stays integral 5.
            bool dec = BoolMax(n1.getDec(), n2.getDec());
            if (op.isAdd())
            {
                return SqlConstantOpt.createBigNumVal(BigNumVal.create(BigNum.toStringDecimal(BigNum.add(BigNumHelper.getVal(n1.getBigNum()), BigNumHelper.getVal(n2.getBigNum()))), dec));
            }
            else if (op.isSubtract())
            {
                return SqlConstantOpt.createBigNumVal(BigNumVal.create(BigNum.toStringDecimal(BigNum.sub(BigNumHelper.getVal(n1.getBigNum()), BigNumHelper.getVal(n2.getBigNum()))), dec));
            }
            else if (op.isMultiply())
            {
                return SqlConstantOpt.createBigNumVal(BigNumVal.create(BigNum.toStringDecimal(BigNum.mul(BigNumHelper.getVal(n1.getBigNum()), BigNumHelper.getVal(n2.getBigNum()))), dec));
            }
            else if (op.isDivide() || op.isModulo())
            {
                // Division and modulo return null so the database computes them.
                return null;
            }

            throw Err.errM(op);
        }

        private static bool BoolMax(bool val1, bool val2)
        {
            return val1 || val2;
        }

        /// <summary>
        /// Searched CASE: WHEN clauses are tried in order and the first true one supplies the
        /// result. An undecidable WHEN aborts with null even if a later clause would match. With no
        /// match, the ELSE is used, or NULL when there is none.
        /// </summary>
        private SqlConstantOpt TryExecute(CaseSearchedExpr expr)
        {
            CaseSearchedRules rules = expr.getRules();
            SqlConstantOpt nopt = null;
            int count = rules.size();
            for (int i = 0; i < count; i++)
            {
                CaseSearchedRule rule = rules.get(i);
                // UNKNOWN is a valid outcome here; only a null result aborts.
                Boolres res = TryExecute(rule.getWhen());
                if (res == null)
                {
                    return null;
                }

                // UNKNOWN is not true, so that clause is skipped, as in SQL.
                if (IsTrue(res))
                {
                    nopt = TryExecute(rule.getResult());
                    if (nopt == null)
                    {
                        return null;
                    }

                    // The chosen value is normalised through SqlConstsHelper.getResult, using
                    // whether it is decimal.
                    return SqlConstsHelper.getResult(nopt, SqlConstsHelper.isDecimal(nopt));
                }
            }

            SqlExpr e = expr.tryGetElseResult();
            if (e != null)
            {
                nopt = TryExecute(e);
                if (nopt == null)
                {
                    return null;
                }

                return SqlConstsHelper.getResult(nopt, SqlConstsHelper.isDecimal(nopt));
            }

            // No WHEN matched and there is no ELSE, so the SQL result is NULL.
            return SqlConstantOpt.createNull();
        }

        /// <summary>
        /// Compares two constants. A NULL on either side gives UNKNOWN, two numbers compare as
        /// decimals, and two strings compare as strings. Any pairing involving a NotString value or
        /// mixing number and string returns null, so the comparison is not folded. Unlisted kinds
        /// throw.
        /// </summary>
        private static Boolres TryCompConsts(SqlConstantOpt c1Opt, SqlConstantOpt c2Opt, CmpKind cmpKind)
        {
            if (c1Opt.isBigNumVal())
            {
                if (c2Opt.isBigNumVal())
                {
                    // Numbers are compared with decimal type whatever their decimal flags, so 1
                    // and 1.0 compare equal.
                    return GetBoolRes(genrap.odl_common.ArithmeticComputer.computeCmpBoolean(c1Opt.asBigNumVal().getBigNum(), c2Opt.asBigNumVal().getBigNum(), GetCmpExprType(cmpKind), DataType.createDecimal()));
                }
                else if (c2Opt.isNotString() || c2Opt.isStringVal())
                {
                    // Number against a non-number is left to the database.
                    return null;
                }
                else if (c2Opt.isNull())
                {
                    // Comparison with NULL is UNKNOWN, never false.
                    return UNKNOWN;
                }
                throw Err.errM(c2Opt);
            }
            else if (c1Opt.isNotString())
            {
                if (c2Opt.isBigNumVal() || c2Opt.isNotString() || c2Opt.isStringVal())
                {
                    return null;
                }
                else if (c2Opt.isNull())
                {
                    return UNKNOWN;
                }
                throw Err.errM(c2Opt);
            }
            else if (c1Opt.isStringVal())
            {
                string s1 = c1Opt.asStringVal();
                if (c2Opt.isNotString())
                {
                    return null;
                }
                else if (c2Opt.isStringVal())
                {
                    // String-to-string comparison uses ArithmeticComputer with the string data
                    // type.
                    return GetBoolRes(genrap.odl_common.ArithmeticComputer.computeCmpBoolean(s1, c2Opt.asStringVal(), GetCmpExprType(cmpKind), DataType.createString()));
                }
                else if (c2Opt.isNull())
                {
                    return UNKNOWN;
                }
                else if (c2Opt.isBigNumVal())
                {
                    return null;
                }
                throw Err.errM(c2Opt);
            }
            else if (c1Opt.isNull())
            {
                return UNKNOWN;
            }
            throw Err.errM(c1Opt);
        }

        /// <summary>
        /// Unwraps a comparison outcome. A computation error becomes a thrown SqlError rather than
        /// a null fallback.
        /// </summary>
        private static Boolres GetBoolRes(BoolOrError res)
        {
            if (res.isBool())
            {
                return Boolres.createBool(res.asBool());
            }
            else if (res.isErr())
            {
                // Comparison errors are surfaced to the caller as SQL errors.
                throw new SqlError(res.asErr());
            }

            throw Err.errM(res);
        }

        /// <summary>
        /// Maps each of the six comparison kinds one to one onto the expression comparison kinds
        /// used by ArithmeticComputer; any other kind throws.
        /// </summary>
        private static CmpExprKind GetCmpExprType(CmpKind cmpKind)
        {
            if (cmpKind.isEq())
            {
                return CmpExprKind.createEq();
            }
            else if (cmpKind.isNeq())
            {
                return CmpExprKind.createNeq();
            }
            else if (cmpKind.isGt())
            {
                return CmpExprKind.createGt();
            }
            else if (cmpKind.isLt())
            {
                return CmpExprKind.createLt();
            }
            else if (cmpKind.isGeq())
            {
                return CmpExprKind.createGeq();
            }
            else if (cmpKind.isLeq())
            {
                return CmpExprKind.createLeq();
            }

            throw Err.errM(cmpKind);
        }

        /// <summary>
        /// Removes FROM and GROUP BY only when the checker visitor accepts the whole statement and
        /// every FROM source is constant; otherwise the statement is returned unchanged.
        /// </summary>
        private SelectStmt RemoveConstFrom(SelectStmt stmt)
        {
            ConstStmtCheckerVisitor v = new ConstStmtCheckerVisitor();
            StatementWalker.walk(stmt, v);
            // Both conditions are needed: the visitor result alone does not check the FROM
            // sources.
            if (v.getRes() && IsConstFrom(stmt))
            {
                return RemoveFromAndGroupBy(stmt);
            }

            return stmt;
        }

        /// <summary>
        /// Only a single SELECT is rewritten; WHERE and the select list are kept. A union is
        /// returned unchanged.
        /// </summary>
        private SelectStmt RemoveFromAndGroupBy(SelectStmt stmt)
        {
            QueryExpr qe = stmt.getQueryExpr();
            if (qe.isSelect())
            {
                QuerySpec qs = qe.asSelect();
                // GROUP BY is dropped together with FROM, since the result will be a single row.
                qs = qs.setFrom(null);
                qs = qs.setGroupBy(null);
                return stmt.setQueryExpr(QueryExpr.createSelect(qs));
            }
            else if (qe.isUnion())
            {
                // Unions are not rewritten, so their branches keep any FROM and then return null.
                return stmt;
            }

            throw Err.errM(qe);
        }

        /// <summary>
        /// True when the statement is a single SELECT whose FROM is absent or entirely constant; a
        /// union is never treated as constant here.
        /// </summary>
        private static bool IsConstFrom(SelectStmt stmt)
        {
            QueryExpr qe = stmt.getQueryExpr();
            if (qe.isSelect())
            {
                var querySpec = qe.asSelect();
                var from = querySpec.tryGetFrom();
                if (from != null)
                {
                    return IsConstFrom(from);
                }

                // No FROM at all already counts as constant.
                return true;
            }
            else if (qe.isUnion())
            {
                // Unions always report non-constant.
                return false;
            }

            throw Err.errM(qe);
        }

        private static bool IsConstFrom(FromClause from)
        {
            int size = from.size();
            for (int i = 0; i < size; i++)
            {
                if (!IsConstFrom(from.get(i)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Plain tables qualify only when they are constant table expressions; joins with
        /// conditions never qualify, and a cross join qualifies when both sides do.
        /// </summary>
        private static bool IsConstFrom(TableSource source)
        {
            if (source.isTable())
            {
                return IsConstTableExpr(source.asTable().getTable());
            }
            else if (source.isJoinedTable())
            {
                // Any joined table disqualifies the FROM.
                return false;
            }
            else if (source.isCrossJoin())
            {
                CrossJoinedTable table = source.asCrossJoin();
                // Both sides of the cross join must be constant.
                return IsConstFrom(table.getLeft()) && IsConstFrom(table.getRight());
            }

            throw Err.errM(source);
        }

        /// <summary>
        /// Named tables, where-tables and user functions read real data. A derived table is
        /// constant when its own query is.
        /// </summary>
        private static bool IsConstTableExpr(TableExpr table)
        {
            if (table.isTableName() || table.isWhereTable() || table.isUserFunction())
            {
                return false;
            }
            else if (table.isDerivedTable())
            {
                // Recurses into the derived table's definition, so nesting of any depth is
                // checked.
                return IsConstFrom(table.asDerivedTable());
            }

            throw Err.errM(table);
        }

        /// <summary>
        /// Dispatches client-side expressions to their evaluators; a wrapped plain SQL expression
        /// goes back through the general expression folding.
        /// </summary>
        private SqlConstantOpt TryExecute(ClientSideSqlExpr expr)
        {
            if (expr.isSqlExpr())
            {
                return TryExecute(expr.asSqlExpr());
            }
            else if (expr.isEmpty())
            {
                return Execute(expr.asEmpty());
            }
            else if (expr.isUnary())
            {
                return TryExecute(expr.asUnary());
            }
            else if (expr.isBinaryExpr())
            {
                return TryExecute(expr.asBinaryExpr());
            }
            else if (expr.isMultiExpr())
            {
                return TryExecute(expr.asMultiExpr());
            }

            throw Err.errM(expr);
        }

        /// <summary>
        /// E and Pi need no operands and are produced by ArithmeticComputer.
        /// </summary>
        private static SqlConstantOpt Execute(ClientSideEmptyValueExpr expr)
        {
            if (expr.isE())
            {
                return ClientSideUnaryComputer.toSqlConstOpt(genrap.odl_common.ArithmeticComputer.computeE(), true);
            }
            else if (expr.isPi())
            {
                return ClientSideUnaryComputer.toSqlConstOpt(genrap.odl_common.ArithmeticComputer.computePi(), true);
            }

            throw Err.errM(expr);
        }

        /// <summary>
        /// Folds the single operand, then applies the operation named by the kind via
        /// ClientSideUnaryComputer. An unfoldable operand returns null before the kind is examined.
        /// </summary>
        private SqlConstantOpt TryExecute(ClientSideUnaryValueExpr unaryExpr)
        {
            SqlExpr expr = unaryExpr.getExpr();
            // Operand folding happens first, so an unsupported kind still throws only when its
            // operand is foldable.
            SqlConstantOpt res = TryExecute(expr);
            if (res == null)
            {
                return null;
            }

            ClientSideUnaryExprKind kind = unaryExpr.getKind();
            if (kind.isNeg())
            {
                return ClientSideUnaryComputer.neg(res);
            }
            else if (kind.isStrLen())
            {
                return ClientSideUnaryComputer.strLen(res);
            }
            else if (kind.isToString())
            {
                return ClientSideUnaryComputer.toString(res);
            }
            else if (kind.isRound())
            {
                return ClientSideUnaryComputer.roundConstant(res);
            }
            else if (kind.isToDecimal())
            {
                return ClientSideUnaryComputer.toDecimal(res);
            }
            else if (kind.isToInteger())
            {
                return ClientSideUnaryComputer.toInteger(res);
            }
            else if (kind.isDatePart())
            {
                return ClientSideUnaryComputer.datePart(res, kind.asDatePart());
            }
            else if (kind.isExtractDate())
            {
                return ClientSideUnaryComputer.extractDate(res);
            }
            else if (kind.isExtractTime())
            {
                return ClientSideUnaryComputer.extractTime(res);
            }
            else if (kind.isSqr())
            {
                return ClientSideUnaryComputer.sqr(res);
            }
            else if (kind.isCube())
            {
                return ClientSideUnaryComputer.cube(res);
            }
            else if (kind.isExp())
            {
                return ClientSideUnaryComputer.exp(res);
            }
            else if (kind.isAbs())
            {
                return ClientSideUnaryComputer.abs(res);
            }
            else if (kind.isLn())
            {
                return ClientSideUnaryComputer.ln(res);
            }
            else if (kind.isLog2())
            {
                return ClientSideUnaryComputer.log2(res);
            }
            else if (kind.isLog10())
            {
                return ClientSideUnaryComputer.log10(res);
            }
            else if (kind.isSqrt())
            {
                return ClientSideUnaryComputer.sqrt(res);
            }
            else if (kind.isCbrt())
            {
                return ClientSideUnaryComputer.cbrt(res);
            }
            else if (kind.isSign())
            {
                return ClientSideUnaryComputer.sign(res);
            }
            else if (kind.isSin())
            {
                return ClientSideUnaryComputer.sin(res);
            }
            else if (kind.isCos())
            {
                return ClientSideUnaryComputer.cos(res);
            }
            else if (kind.isTan())
            {
                return ClientSideUnaryComputer.tan(res);
            }
            else if (kind.isCot())
            {
                return ClientSideUnaryComputer.cot(res);
            }
            else if (kind.isToDegrees())
            {
                return ClientSideUnaryComputer.toDegrees(res);
            }
            else if (kind.isToRadians())
            {
                return ClientSideUnaryComputer.toRadians(res);
            }
            else if (kind.isTrim())
            {
                return ClientSideUnaryComputer.trim(res);
            }
            else if (kind.isLower())
            {
                return ClientSideUnaryComputer.lower(res);
            }
            else if (kind.isUpper())
            {
                return ClientSideUnaryComputer.upper(res);
            }
            else if (kind.isFloor())
            {
                return ClientSideUnaryComputer.floor(res);
            }
            else if (kind.isCeil())
            {
                return ClientSideUnaryComputer.ceil(res);
            }

            throw Err.errM(kind);
        }

        /// <summary>
        /// Folds two operands left to right, stopping at the first unfoldable one, then applies the
        /// kind's operation via ClientSideBinaryComputer.
        /// </summary>
        private SqlConstantOpt TryExecute(ClientSideBinaryValueExpr expr)
        {
            SqlExpr res1 = expr.getE1();
            SqlExpr res2 = expr.getE2();
            // The second operand is not evaluated if the first cannot be folded.
            SqlConstantOpt rres1 = TryExecute(res1);
            if (rres1 == null)
            {
                return null;
            }

            SqlConstantOpt rres2 = TryExecute(res2);
            if (rres2 == null)
            {
                return null;
            }

            ClientSideBinaryExprKind kind = expr.getKind();
            if (kind.isAdd())
            {
                return ClientSideBinaryComputer.add(rres1, rres2);
            }
            else if (kind.isSub())
            {
                return ClientSideBinaryComputer.sub(rres1, rres2);
            }
            else if (kind.isMul())
            {
                return ClientSideBinaryComputer.mul(rres1, rres2);
            }
            else if (kind.isDiv())
            {
                return ClientSideBinaryComputer.div(rres1, rres2);
            }
            else if (kind.isStrPrefix())
            {
                return ClientSideBinaryComputer.strPrefix(rres1, rres2);
            }
            else if (kind.isStrSuffix())
            {
                return ClientSideBinaryComputer.strSuffix(rres1, rres2);
            }
            else if (kind.isStrPos())
            {
                return ClientSideBinaryComputer.strPos(rres1, rres2);
            }
            else if (kind.isDateDiff())
            {
                return ClientSideBinaryComputer.dateDiff(rres1, rres2, kind.asDateDiff());
            }
            else if (kind.isDateAdd())
            {
                return ClientSideBinaryComputer.dateAdd(rres1, rres2, kind.asDateAdd());
            }
            else if (kind.isPow())
            {
                return ClientSideBinaryComputer.pow(rres1, rres2);
            }
            else if (kind.isLog())
            {
                return ClientSideBinaryComputer.log(rres1, rres2);
            }
            else if (kind.isRoot())
            {
                return ClientSideBinaryComputer.root(rres1, rres2);
            }
            else if (kind.isMod())
            {
                return ClientSideBinaryComputer.mod(rres1, rres2);
            }
            else if (kind.isDivide())
            {
                return ClientSideBinaryComputer.divide(rres1, rres2);
            }
            else if (kind.isMinimum())
            {
                return ClientSideBinaryComputer.minimum(rres1, rres2);
            }
            else if (kind.isMaximum())
            {
                return ClientSideBinaryComputer.maximum(rres1, rres2);
            }
            else if (kind.isExtract())
            {
                return ClientSideBinaryComputer.extract(rres1, rres2);
            }

            throw Err.errM(kind);
        }

        /// <summary>
        /// Folds every argument in order, then applies a multi-argument operation from
        /// ClientSideMultiExprComputer to the whole list.
        /// </summary>
        private SqlConstantOpt TryExecute(ClientSideMultiValueExpr expr)
        {
            SqlExprs args = expr.getExprs();
            // A single unfoldable argument makes the whole expression null.
            SqlConstantOpts res = TryExecute(args);
            if (res == null)
            {
                return null;
            }

            ClientSideMultiExprKind kind = expr.getKind();
            if (kind.isSubstring())
            {
                return ClientSideMultiExprComputer.substring(res);
            }
            else if (kind.isCreateDate())
            {
                return ClientSideMultiExprComputer.createDate(res);
            }
            else if (kind.isCreateTime())
            {
                return ClientSideMultiExprComputer.createTime(res);
            }
            else if (kind.isInfixStrCat())
            {
                return ClientSideMultiExprComputer.infixStrCat(res);
            }
            else if (kind.isReplace())
            {
                return ClientSideMultiExprComputer.replace(res);
            }
            else if (kind.isLpad())
            {
                return ClientSideMultiExprComputer.lPad(res);
            }
            else if (kind.isRpad())
            {
                return ClientSideMultiExprComputer.rPad(res);
            }

            throw Err.errM(kind);
        }

        /// <summary>
        /// Runs a subquery through SimplifiedQueryExecutor with this processor's driver and
        /// parameters. Its rows are wrapped with the subquery's column names and the flag telling
        /// whether the limit truncated them.
        /// </summary>
        private ExtSqlRowsetElem ExecuteExtendedQuery(SelectStmt stmt)
        {
            // Applies the limit captured from the outer statement, so tryExecuteConstStmt must
            // have set it first.
            stmt = StmtHelper.setLimit(stmt, limitOrNull);
            var cols = ColNameHelper.getColNames(stmt.getQueryExpr());
            var res = SimplifiedQueryExecutor.executeSimplifiedQuery(driver, @params, stmt);
            // The element is created with an empty name; callers here read only its rows and
            // columns.
            return ExtSqlRowsetElem.create("", cols, res.getRowset(), res.getLimited());
        }
    }
}
