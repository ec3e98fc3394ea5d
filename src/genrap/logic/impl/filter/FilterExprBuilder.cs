/*
 * Splits a boolean value expression into a filter made of recognised basic filter members plus a
 * list of leftover extended expressions. The top-level AND chain is walked recursively, and each
 * conjunct is tried against a set of patterns: null checks, boolean true/false, typed comparisons,
 * between ranges, year/month equality, starts/ends-with and contains. A conjunct that matches none
 * of them is kept as it stands in the extended list. Matching resolves fields and types through
 * the schema, the query environment and the named-expression dictionary; the matchers return null
 * for unsupported shapes and throw only on expression kinds they do not list.
 */
using System;
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.odl;
using genrap.odl.intf;
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using ocean.common;

namespace genrap.logic.impl.filter
{
    /// <summary>
    /// Builder for <see cref="FilterExpr"/>.
    /// </summary>
    public class FilterExprBuilder
    {
        /// <summary>
        /// Seed accumulator with no basic and no extended members, handed to buildFilter by
        /// extractValueExprForFilter; being static, the same instance is the starting point of
        /// every extraction.
        /// </summary>
        private static readonly FilterExpr EMPTY = FilterExpr.create(new BasicFilterExprs(), new genrap.odl.intf.types.expr.ValueExprs());

        private readonly ERSchema er;
        private readonly ExprDict dict;
        private readonly EnvUtilsIntf eu;

        private FilterExprBuilder(ERSchema er, QueryEnv env, ExprDict dict)
        {
            this.er = er;
            this.dict = dict;
            // Environment utilities built from the schema; used to resolve which entity an
            // attribute belongs to and to extend an environment with an iteration for
            // aggregations.
            eu = ODLFactory.createEnvUtils(er);
        }

        /// <summary>
        /// Extracts filter expression from value expression for specific environment.
        /// </summary>
        /// <param name="er">the schema</param>
        /// <param name="env">environment</param>
        /// <param name="dict">the dictionary of query expressions</param>
        /// <param name="expr">the expression</param>
        /// <returns>the filter expression</returns>
        public static FilterExpr extractValueExprForFilter(ERSchema er, QueryEnv env, ExprDict dict, ValueExpr expr)
        {
            // A new builder per call, so the schema and dictionary captured in its fields belong
            // to this extraction only.
            FilterExprBuilder b = new FilterExprBuilder(er, env, dict);
            return b.buildFilter(expr, EMPTY, env);
        }

        /// <summary>
        /// Tries to extract a basic filter field from value expression for specific environment.
        /// </summary>
        /// <param name="expr">the expression</param>
        /// <param name="er">the schema</param>
        /// <param name="env">environment</param>
        /// <param name="dict">the dictionary of query expressions</param>
        /// <returns>the filter field or null</returns>
        public static BasicFilterField tryExtractBasicFilter(ValueExpr expr, ERSchema er, QueryEnv env, ExprDict dict)
        {
            // Same field matching as used inside filters, exposed on its own; the result is null
            // when the expression is not a supported field reference.
            FilterExprBuilder b = new FilterExprBuilder(er, env, dict);
            return b.tryMatchFilterArg(expr, env);
        }

        /// <summary>
        /// Recursively splits AND chains, threading the accumulated filter through both sides, so
        /// members are added left to right: for A AND (B AND C), A is added first, then B, then C.
        /// A non-AND binary such as x = 1 becomes one member, and a constant true conjunct adds
        /// nothing.
        /// </summary>
        private FilterExpr buildFilter(ValueExpr expr, FilterExpr res, QueryEnv env)
        {
            BinaryValueExpr be = ValueExprHelper.tryAsBinary(expr);

            if (be != null)
            {
                if (ValueExprHelper.isAnd(be.getKind()))
                {
                    res = buildFilter(be.getE1(), res, env);
                    return buildFilter(be.getE2(), res, env);
                }

                return addFilterMember(expr, res, env);
            }

            if (ValueExprHelper.isTrueExpr(expr))
            {
                return res;
            }

            return addFilterMember(expr, res, env);
        }

        private FilterExpr addFilterMember(ValueExpr expr, FilterExpr res, QueryEnv env)
        {
            // The expression is passed twice; the last argument picks the specific matcher, and
            // the first is used only for the bare boolean fallback (both are the same value here).
            // A null match sends the whole conjunct to the extended list.
            BasicFilterExpr b = tryGetBasicFilterExpr(expr, env, expr);

            return b == null ? addExtendedFilter(res, expr) : addBasicFilter(res, b);
        }

        private BasicFilterExpr tryGetBasicFilterExpr(ValueExpr e, QueryEnv env, ValueExpr expr)
        {
            BasicFilterExpr i = null;

            // Only parenthesised, unary and binary expressions have specific matchers; the other
            // listed kinds go straight to the boolean fallback below.
            if (expr.isConstVal())
            {
            }
            else if (expr.isParentheses())
            {
                i = tryMatchBetween(expr.asParentheses(), env);
            }
            else if (expr.isEmpty())
            {
            }
            else if (expr.isValueParam())
            {
            }
            else if (expr.isUnary())
            {
                i = tryMatchUnaryFilterMember(expr.asUnary(), env);
            }
            else if (expr.isBinaryExpr())
            {
                i = tryMatchBinaryFilterMember(expr.asBinaryExpr(), env);
            }
            else if (expr.isMultiExpr())
            {
            }
            else if (expr.isAttribute())
            {
            }
            else if (expr.isValueRef())
            {
            }
            else if (expr.isAggregationWithRef())
            {
            }
            else if (expr.isExistsWithRef())
            {
            }
            else if (expr.isCountWithRef())
            {
            }
            else if (expr.isExprRef())
            {
            }
            else if (expr.isError())
            {
            }
            else if (expr.isSpecialSql())
            {
            }
            else
            {
                // An expression kind outside this list is treated as an error rather than left
                // unmatched.
                throw Err.err();
            }

            if (i == null)
            {
                // Fallback for a bare boolean field, for example a boolean attribute used on its
                // own as a conjunct, which becomes an "is true" member.
                i = tryMatchIsTrueFilterMember(e, env);
            }

            return i;
        }

        /// <summary>
        /// Recognises a range written as a parenthesised AND of two comparisons; anything else
        /// inside the parentheses returns null.
        /// </summary>
        private BasicFilterExpr tryMatchBetween(ValueExpr expr, QueryEnv env)
        {
            BinaryValueExpr binExpr = ValueExprHelper.tryAsBinary(expr);

            return binExpr == null || !ValueExprHelper.isAnd(binExpr.getKind()) ? null : tryMatchBetween(binExpr.getE1(), binExpr.getE2(), env);
        }

        private BasicFilterExpr tryMatchBetween(ValueExpr gtEq, ValueExpr ltEq, QueryEnv env)
        {
            BinaryValueExpr ge = ValueExprHelper.tryAsBinary(gtEq);
            BinaryValueExpr le = ValueExprHelper.tryAsBinary(ltEq);

            // Order is fixed: the >= comparison must be the left conjunct and the <= the right,
            // and both must compare the same left operand, so (x <= hi AND x >= lo) is not
            // recognised as a range.
            if (ge == null || le == null || !ValueExprHelper.isGeq(ge.getKind()) || !ValueExprHelper.isLeq(le.getKind())
                    || !ge.getE1().eq(le.getE1()))
            {
                return null;
            }

            // Only the left operand must be a filter field; the two bounds are passed to the
            // operator factory unchanged.
            BasicFilterField arg = tryMatchFilterArg(ge.getE1(), env);
            return arg == null ? null : tryMatchBetween(arg, ge.getE2(), le.getE2());
        }

        private BasicFilterExpr tryMatchBetween(BasicFilterField arg, ValueExpr e1, ValueExpr e2)
        {
            // The factory may refuse the bounds, in which case the range is not a basic member.
            FilterExprOp op = FilterExprOpFactory.tryCreateBetweenFilterOp(arg, e1, e2);
            return op == null ? null : BasicFilterExpr.create(arg, op);
        }

        /// <summary>
        /// Only references can be filter fields: exists, count and aggregation over an iteration,
        /// named expression references and attributes. Literals, parameters and composite
        /// expressions return null.
        /// </summary>
        private BasicFilterField tryMatchFilterArg(ValueExpr e1, QueryEnv env)
        {
            if (e1.isConstVal() || e1.isParentheses() || e1.isValueParam() || e1.isUnary() || e1.isBinaryExpr() || e1.isMultiExpr()
                    || e1.isValueRef() || e1.isError() || e1.isSpecialSql() || e1.isEmpty())
            {
                return null;
            }

            if (e1.isExistsWithRef())
            {
                ForExprFilterExpr i = tryMatchFilterForExprArg(e1.asExistsWithRef());
                // An exists is a field only when its iteration can be expressed as a filter
                // iteration.
                return i == null ? null : BasicFilterField.createExist(i);
            }

            if (e1.isExprRef() || e1.isAttribute())
            {
                ValueRefExpr vre = tryMatchValueRefExpr(e1, env);
                return vre == null ? null : BasicFilterField.createRefExpr(vre);
            }

            if (e1.isAggregationWithRef())
            {
                // Aggregations return the field directly, because the aggregated expression must
                // be resolved in an environment extended by the iteration.
                return tryMatchFilterAggrArg(e1.asAggregationWithRef(), env);
            }

            if (e1.isCountWithRef())
            {
                ForExprFilterExpr i = tryMatchFilterForExprArg(e1.asCountWithRef());
                return i == null ? null : BasicFilterField.createCount(i);
            }

            // Reached only by a kind missing from the checks above.
            throw Err.err();
        }

        /// <summary>
        /// Narrower than tryMatchFilterArg: only named expression references and attributes resolve
        /// to a value reference; the other kinds return null.
        /// </summary>
        private ValueRefExpr tryMatchValueRefExpr(ValueExpr e1, QueryEnv env)
        {
            if (e1.isConstVal() || e1.isParentheses() || e1.isValueParam() || e1.isUnary() || e1.isBinaryExpr() || e1.isMultiExpr()
                    || e1.isValueRef() || e1.isError() || e1.isSpecialSql() || e1.isExistsWithRef() || e1.isAggregationWithRef()
                    || e1.isCountWithRef() || e1.isEmpty())
            {
                return null;
            }

            if (e1.isExprRef())
            {
                // A named reference is looked up in the dictionary by its id.
                return tryMatchValueRefExpr(e1.asExprRef(), env);
            }

            if (e1.isAttribute())
            {
                AttrRefExpr are = tryMatchAttrRefExpr(e1.asAttribute(), env);
                return are == null ? null : ValueRefExpr.createAttrRefExpr(are);
            }

            throw Err.err();
        }

        /// <summary>
        /// All three of entity, local environment reference and data type must resolve; if any is
        /// null the attribute is not usable. The environment reference has to be a local one for
        /// tryAsLocal to return a value.
        /// </summary>
        private AttrRefExpr tryMatchAttrRefExpr(AttrValueExpr arg, QueryEnv queryEnv)
        {
            EntityRefOption entOpt = eu.tryResolveAttrEntity(arg, queryEnv);
            java.lang.Integer lrv = ValueExprHelper.tryAsLocal(arg.getEnvRef());
            DataType type = tryResolveType(ValueExpr.createAttribute(arg), queryEnv);
            return entOpt == null || lrv == null || type == null ? null : tryAsAttrRefExpr(entOpt, arg, type);
        }

        private AttrRefExpr tryAsAttrRefExpr(EntityRefOption entOpt, AttrValueExpr arg, DataType type)
        {
            EntityRef e = tryAsEntity(entOpt);
            // The id is left null here; references that come from a named variable receive their
            // id later through setId.
            return e == null ? null : AttrRefExpr.create((string)null, AttrExpr.createAttrValueExpr(arg), e, type);
        }

        /// <summary>
        /// An unknown entity yields null; any other option kind throws with the option attached.
        /// </summary>
        private static EntityRef tryAsEntity(EntityRefOption entOpt)
        {
            if (entOpt.isEntity())
            {
                return entOpt.asEntity();
            }

            if (entOpt.isUnknown())
            {
                return null;
            }

            throw Err.errM(entOpt);
        }

        private ValueRefExpr tryMatchValueRefExpr(String refId, QueryEnv env)
        {
            // A name absent from the dictionary is not a filter field.
            NamedExpr ne = dict.tryGet(refId);

            if (ne == null)
            {
                return null;
            }

            NamedExprKind kind = ne.getKind();

            // Base references describe iterations rather than values, so they cannot be compared
            // as fields here; unsupported entries are skipped too.
            if (kind.isUnsupported() || kind.isBaseRef())
            {
                return null;
            }

            if (kind.isVarRef())
            {
                ValueExpr expr = kind.asVarRef().getExpr();
                // The variable's expression is resolved against the environment stack saved with
                // the named expression, not the caller's, because it was defined in that scope.
                QueryEnv newEnv = env.setStack(ne.getEnv());
                DataType type = tryResolveType(expr, newEnv);

                if (type == null)
                {
                    return null;
                }

                AttrValueExpr attr = ValueExprHelper.tryAsAttrValueExpr(expr);

                // A variable that is not a plain attribute is still accepted as a typed reference
                // by its id, as long as its type resolves.
                if (attr == null)
                {
                    return ValueRefExpr.mkRefExpr(refId, type);
                }

                AttrRefExpr are = tryMatchAttrRefExpr(attr, newEnv);

                // A variable that is a plain attribute keeps the attribute details and is tagged
                // with the variable's id.
                return are == null ? null : ValueRefExpr.createAttrRefExpr(are.setId(refId));
            }

            // Any other kind of named expression throws with the kind attached.
            throw Err.errM(kind);
        }

        /// <summary>
        /// An iteration is either inline, which must reduce to a single entity iteration, or a
        /// reference id, which is used as it stands without a dictionary check.
        /// </summary>
        private ForExprFilterExpr tryMatchFilterForExprArg(ForExprVal expr)
        {
            if (expr.isForExpr())
            {
                ForEntity fe = FilterExprHelper.tryAsForEntity(expr.asForExpr());
                return fe == null ? null : ForExprFilterExpr.createForEntity(fe);
            }

            if (expr.isRef())
            {
                return ForExprFilterExpr.createExprId(expr.asRef());
            }

            throw Err.err();
        }

        private BasicFilterField tryMatchFilterAggrArg(AggregationWithRefExpr expr, QueryEnv env)
        {
            // The iteration and the extended environment are derived separately from the same
            // iterator; both must succeed.
            ForExprFilterExpr i = tryMatchFilterForExprArg(expr.getIter());
            QueryEnv qEnv = tryExtendEnv(expr.getIter(), env);

            if (qEnv == null)
            {
                return null;
            }

            // The aggregated value is resolved inside the extended environment so that it can
            // refer to the iterated entity.
            ValueRefExpr vre = tryMatchValueRefExpr(expr.getExpr(), qEnv);

            if (i == null || vre == null)
            {
                return null;
            }

            AggregationFilterArg afa = AggregationFilterArg.create(i, vre);

            // The aggregation function is carried over from the expression unchanged.
            return BasicFilterField.mkAggregation(afa, expr.getAggrFunc());
        }

        /// <summary>
        /// Builds the environment seen inside an iteration; returns null when it cannot be formed.
        /// </summary>
        private QueryEnv tryExtendEnv(ForExprVal val, QueryEnv env)
        {
            if (val.isForExpr())
            {
                // An inline iteration extends the current environment, with an unknown identity
                // for the new level.
                return eu.tryExtendEnv(env, val.asForExpr(), EnvIdent.createUnknown());
            }

            if (val.isRef())
            {
                NamedExpr ne2 = dict.tryGet(val.asRef());

                if (ne2 == null)
                {
                    return null;
                }

                NamedExprKind kind2 = ne2.getKind();

                // Only a named base reference describes an iteration; variables and unsupported
                // entries give null.
                if (kind2.isUnsupported() || kind2.isVarRef())
                {
                    return null;
                }

                if (kind2.isBaseRef())
                {
                    // The base reference is extended from its own saved environment stack, the
                    // same way variables are resolved above.
                    QueryEnv qEnv = env.setStack(ne2.getEnv());
                    return eu.tryExtendEnv(qEnv, kind2.asBaseRef(), EnvIdent.createUnknown());
                }

                throw Err.errM(kind2);
            }

            // A value that is neither an inline iteration nor a reference throws.
            throw Err.errM(val);
        }

        /// <summary>
        /// Matches a boolean-typed field used on its own; the type is resolved first and a field
        /// match alone is not enough.
        /// </summary>
        private BasicFilterExpr tryMatchIsTrueFilterMember(ValueExpr e, QueryEnv env)
        {
            DataType type = tryResolveType(e, env);

            if (type == null)
            {
                return null;
            }

            BasicFilterField arg = tryMatchFilterArg(e, env);

            // For example, a boolean attribute flag yields flag IS TRUE; a non-boolean field gives
            // null.
            return arg == null || !FilterExprHelper.isBoolean(type) ? null : BasicFilterExpr.create(arg, FilterExprOpFactory.createIsTrue());
        }

        /// <summary>
        /// The negate flag swaps the operator to "is not null" without changing how the operand is
        /// matched.
        /// </summary>
        private BasicFilterExpr tryMatchIsNullFilter(UnaryValueExpr expr, QueryEnv env, bool negate)
        {
            UnaryExprKind kind = expr.getKind();

            if (!ValueExprHelper.isIsNull(kind))
            {
                return null;
            }

            ValueExpr e = expr.getExpr();
            DataType type = tryResolveType(e, env);

            if (type == null)
            {
                return null;
            }

            BasicFilterField barg = tryMatchFilterArg(e, env);

            if (barg == null)
            {
                return null;
            }

            // The factory may refuse a type for the null checks; the member is then not basic.
            FilterExprOp op = negate ? FilterExprOpFactory.tryCreateIsNotNull(type) : FilterExprOpFactory.tryCreateIsNull(type);

            return op == null ? null : BasicFilterExpr.create(barg, op);
        }

        /// <summary>
        /// Recognises NOT (x IS NULL) by unwrapping the NOT and reusing the null check with
        /// negation.
        /// </summary>
        private BasicFilterExpr tryMatchIsNotNullFilter(UnaryValueExpr expr, QueryEnv env)
        {
            UnaryExprKind kind = expr.getKind();

            if (!ValueExprHelper.isNot(kind))
            {
                return null;
            }

            ValueExpr e = expr.getExpr();
            UnaryValueExpr isNull = ValueExprHelper.tryAsUnary(e);

            return isNull == null ? null : tryMatchIsNullFilter(isNull, env, true);
        }

        /// <summary>
        /// Tries, in order, IS NULL, then NOT IS NULL, then NOT applied to a boolean field. For NOT
        /// flag, the first two return null and the third finds flag IS TRUE, whose operator is then
        /// replaced with "is false".
        /// </summary>
        private BasicFilterExpr tryMatchUnaryFilterMember(UnaryValueExpr expr, QueryEnv env)
        {
            if (!ValueExprHelper.isNot(expr.getKind()) && !ValueExprHelper.isIsNull(expr.getKind()))
            {
                return null;
            }

            BasicFilterExpr isNullFilter = tryMatchIsNullFilter(expr, env, false);

            if (isNullFilter != null)
            {
                return isNullFilter;
            }

            BasicFilterExpr isNotNullFilter = tryMatchIsNotNullFilter(expr, env);

            if (isNotNullFilter != null)
            {
                return isNotNullFilter;
            }

            BasicFilterExpr isTrue = tryMatchIsTrueFilterMember(expr.getExpr(), env);

            return isTrue == null ? null : isTrue.setOperator(FilterExprOpFactory.createIsFalse());
        }

        private BasicFilterExpr tryMatchBinaryFilterMember(BinaryValueExpr expr, QueryEnv env)
        {
            // Only comparison operators qualify; other binary kinds such as arithmetic or OR
            // return null.
            CmpExprKind kind = ValueExprHelper.tryAsCmp(expr.getKind());
            return kind == null ? null : tryMatchCmpFilter(kind, expr.getE1(), expr.getE2(), env);
        }

        /// <summary>
        /// Dispatches on the shape of the left operand only; the right operand is never matched as
        /// a field, so a comparison written as 5 &lt; x is not recognised.
        /// </summary>
        private BasicFilterExpr tryMatchCmpFilter(CmpExprKind kind, ValueExpr le, ValueExpr re, QueryEnv env)
        {
            if (le.isUnary())
            {
                // A unary left side is taken as a date part extraction such as YEAR(d).
                return tryMatchDatePartFilter(kind, le.asUnary(), re, env);
            }

            if (le.isAttribute() || le.isCountWithRef() || le.isAggregationWithRef() || le.isExprRef())
            {
                BasicFilterField arg = tryMatchFilterArg(le, env);
                DataType type = tryResolveType(le, env);

                // The resolved type of the left field decides which family of comparison operators
                // applies.
                return arg == null || type == null ? null : tryMatchRCmpFilter(kind, arg, re, type);
            }

            if (le.isBinaryExpr())
            {
                // A binary left side can only be a string prefix, suffix or position test.
                return tryMatchStringAffix(kind, le.asBinaryExpr(), re, env);
            }

            if (le.isConstVal() || le.isParentheses() || le.isValueParam() || le.isMultiExpr() || le.isValueRef()
                    || le.isExistsWithRef() || le.isError() || le.isSpecialSql() || le.isEmpty())
            {
                return null;
            }

            throw Err.err();
        }

        /// <summary>
        /// Only equality against a date part qualifies: YEAR(d) = y becomes a year operator with y
        /// as its operand, and MONTH(d) = m a month operator. The other date parts return null.
        /// </summary>
        private BasicFilterExpr tryMatchDatePartFilter(CmpExprKind kind, UnaryValueExpr expr, ValueExpr re, QueryEnv env)
        {
            if (!ValueExprHelper.isEq(kind))
            {
                return null;
            }

            DataType type = tryResolveType(expr.getExpr(), env);

            BasicFilterField arg = tryMatchFilterArg(expr.getExpr(), env);

            DatePart datePart = ValueExprHelper.tryAsDataPart(expr.getKind());

            // The operand must be a resolvable date-typed field and the unary kind must be a date
            // part.
            if (type == null || !FilterExprHelper.isDate(type) || arg == null || datePart == null)
            {
                return null;
            }

            if (datePart.isYear())
            {
                return BasicFilterExpr.create(arg, FilterExprOpFactory.createYear(re));
            }

            if (datePart.isMonth())
            {
                return BasicFilterExpr.create(arg, FilterExprOpFactory.createMonth(re));
            }

            if (datePart.isDayofyear() || datePart.isQuarter() || datePart.isDay() || datePart.isWeek() || datePart.isHour() || datePart.isMinute()
                    || datePart.isSecond() || datePart.isMilis())
            {
                return null;
            }

            throw Err.err();
        }

        /// <summary>
        /// Integers and decimals share the numeric operators; boolean and error types give null, so
        /// such comparisons end up in the extended list.
        /// </summary>
        private FilterExprOp tryGetfilterExprOp(CmpExprKind kind, ValueExpr re, DataType type)
        {
            if (type.isInteger())
            {
                return createNumberCmpFilterOp(kind, re);
            }

            if (type.isBoolean())
            {
                return null;
            }

            if (type.isDecimal())
            {
                return createNumberCmpFilterOp(kind, re);
            }

            if (type.isString())
            {
                return createStringCmpFilterOp(kind, re);
            }

            if (type.isDatetime())
            {
                // Date comparisons may still return null for some operators.
                return tryCreateDateCmpFilterOp(kind, re);
            }

            if (type.isError())
            {
                return null;
            }

            throw Err.err();
        }

        private BasicFilterExpr tryMatchRCmpFilter(CmpExprKind kind, BasicFilterField arg, ValueExpr re, DataType type)
        {
            FilterExprOp op = tryGetfilterExprOp(kind, re, type);
            return op == null ? null : BasicFilterExpr.create(arg, op);
        }

        /// <summary>
        /// There are no date operators for &gt;= and &lt;=, so those comparisons return null and
        /// stay extended; any unknown kind throws.
        /// </summary>
        private static FilterExprOp tryCreateDateCmpFilterOp(CmpExprKind kind, ValueExpr e)
        {
            if (kind.isEq())
            {
                return FilterExprOpFactory.createDateEq(e);
            }

            if (kind.isNeq())
            {
                return FilterExprOpFactory.createDateNeq(e);
            }

            if (kind.isGt())
            {
                return FilterExprOpFactory.createDateAfter(e);
            }

            if (kind.isLt())
            {
                return FilterExprOpFactory.createDateBefore(e);
            }

            if (kind.isGeq() || kind.isLeq())
            {
                return null;
            }

            throw Err.err();
        }

        /// <summary>
        /// Every comparison kind has a string operator, so this never returns null; an unknown kind
        /// throws.
        /// </summary>
        private static FilterExprOp createStringCmpFilterOp(CmpExprKind kind, ValueExpr e)
        {
            if (kind.isEq())
            {
                return FilterExprOpFactory.createStringEq(e);
            }

            if (kind.isNeq())
            {
                return FilterExprOpFactory.createStringNeq(e);
            }

            if (kind.isGt())
            {
                return FilterExprOpFactory.createStringGt(e);
            }

            if (kind.isLt())
            {
                return FilterExprOpFactory.createStringLt(e);
            }

            if (kind.isGeq())
            {
                return FilterExprOpFactory.createStringGeq(e);
            }

            if (kind.isLeq())
            {
                return FilterExprOpFactory.createStringLeq(e);
            }

            throw Err.err();
        }

        /// <summary>
        /// Comparisons with a constant zero map to sign operators: x = 0 becomes zero, x &gt; 0
        /// positive and x &lt; 0 negative. Other comparisons with zero, such as x &gt;= 0, use the
        /// general numeric operators.
        /// </summary>
        private static FilterExprOp createNumberCmpFilterOp(CmpExprKind kind, ValueExpr re)
        {
            if (kind.isEq())
            {
                return ValueExprHelper.isConstZero(re) ? FilterExprOpFactory.createZero() : FilterExprOpFactory.createNumberEq(re);
            }

            if (kind.isNeq())
            {
                return FilterExprOpFactory.createNumberNeq(re);
            }

            if (kind.isGt())
            {
                return ValueExprHelper.isConstZero(re) ? FilterExprOpFactory.createPositive() : FilterExprOpFactory.createNumberGt(re);
            }

            if (kind.isLt())
            {
                return ValueExprHelper.isConstZero(re) ? FilterExprOpFactory.createNegative() : FilterExprOpFactory.createNumberLt(re);
            }

            if (kind.isGeq())
            {
                return FilterExprOpFactory.createNumberGeq(re);
            }

            if (kind.isLeq())
            {
                return FilterExprOpFactory.createNumberLeq(re);
            }

            throw Err.err();
        }

        /// <summary>
        /// Prefix and suffix are tried before contains; the first match wins.
        /// </summary>
        private BasicFilterExpr tryMatchStringAffix(CmpExprKind kind, BinaryValueExpr le, ValueExpr re, QueryEnv env)
        {
            BasicFilterExpr a = tryMatchStartsOrEndsWith(kind, le, re, env);

            return a == null ? tryMatchContains(kind, le, re, env) : a;
        }

        /// <summary>
        /// Recognises PREFIX(s, LEN(p)) = p as "s starts with p", and the same with SUFFIX as "ends
        /// with". The length argument must be LEN of exactly the expression compared on the right;
        /// for example PREFIX(name, LEN(x)) = y does not match.
        /// </summary>
        private BasicFilterExpr tryMatchStartsOrEndsWith(CmpExprKind kind, BinaryValueExpr le, ValueExpr re, QueryEnv env)
        {
            BasicFilterField arg = tryMatchFilterArg(le.getE1(), env);

            if (arg == null || !ValueExprHelper.isEq(kind))
            {
                return null;
            }

            if (!ValueExprHelper.isStrPrefix(le.getKind()) && !ValueExprHelper.isStrSuffix(le.getKind()))
            {
                return null;
            }

            UnaryValueExpr length = ValueExprHelper.tryAsUnary(le.getE2());

            if (length == null || !ValueExprHelper.isStrLen(length.getKind()) || !re.eq(length.getExpr()))
            {
                return null;
            }

            if (ValueExprHelper.isStrPrefix(le.getKind()))
            {
                return BasicFilterExpr.create(arg, FilterExprOpFactory.createStartsWith(re));
            }

            if (ValueExprHelper.isStrSuffix(le.getKind()))
            {
                return BasicFilterExpr.create(arg, FilterExprOpFactory.createEndsWith(re));
            }

            return null;
        }

        /// <summary>
        /// Recognises POS(p, s) != 0 as "s contains p": the field is the second operand of the
        /// position function, and the searched value is its first.
        /// </summary>
        private BasicFilterExpr tryMatchContains(CmpExprKind kind, BinaryValueExpr le, ValueExpr re, QueryEnv env)
        {
            BasicFilterField arg = tryMatchFilterArg(le.getE2(), env);

            return arg == null || !ValueExprHelper.isNeq(kind) || !ValueExprHelper.isStrPos(le.getKind()) || !ValueExprHelper.isConstZero(re)
                    ? null : BasicFilterExpr.create(arg, FilterExprOpFactory.createContains(le.getE1()));
        }

        /// <summary>
        /// Appends to the basic list and returns the filter produced by setBasic.
        /// </summary>
        private static FilterExpr addBasicFilter(FilterExpr res, BasicFilterExpr basic)
        {
            return res.setBasic(res.getBasic().add(basic));
        }

        /// <summary>
        /// Appends the unmatched conjunct unchanged to the extended list.
        /// </summary>
        private static FilterExpr addExtendedFilter(FilterExpr res, ValueExpr expr)
        {
            return res.setExtended(res.getExtended().add(expr));
        }

        /// <summary>
        /// Every type lookup pairs the given environment with the dictionary, so named references
        /// can be resolved during type checking.
        /// </summary>
        private DataType tryResolveType(ValueExpr expr, QueryEnv qEnv)
        {
            return FilterExprHelper.tryResolveType(expr, ExtendedEnv.create(qEnv, dict), er);
        }
    }
}
