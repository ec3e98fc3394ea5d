/*
 * Turns a filter description into one boolean ValueExpr. The description holds a list of basic
 * field/operator conditions and a list of ready-made extended expressions. parse translates each
 * basic condition through toValueExpr. That method turns the field into a ValueExpr, works out the
 * field's DataType, then picks a builder by operator family: comparisons, null tests, date-part
 * checks, or string prefix, suffix and position tests. All basic conditions, then all extended
 * ones, are joined with AND, and an empty filter becomes the constant true. Every method is static
 * and keeps no state; an unknown variant of any input throws through Err.
 */
using genrap.logic.intf.types;
using ocean.common;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.datatypes;

namespace genrap.logic.impl.filter
{
    /// <summary>
    /// Tlumaczy <see cref="FilterExpr"/> na <see cref="ValueExpr"/>.
    /// </summary>
    public class FilterExprParser
    {
        /// <summary>
        /// Tlumaczy <see cref="FilterExpr"/> na <see cref="ValueExpr"/>.
        /// </summary>
        public static ValueExpr parse(FilterExpr fe)
        {
            //przetlumacz podstawowe warunki filtrowania na ValueExpr
            ValueExpr basic = tryParseBasics(fe.getBasic());

            //przetlumacz rozszerzone warunki filtrowania na ValueExpr
            ValueExpr ext = tryParseExtended(fe.getExtended());

            //scal wszystkie warunki filtrowania w jedno wyrazenie
            ValueExpr ret;
            // The translators return null for an empty list, and this branch turns that into a
            // result. With both lists empty the caller still gets a usable constant true. With
            // both present, the basic part is the left operand: two basic conditions and one
            // extended give And(And(b0, b1), e0).
            if (basic == null)
            {
                if (ext == null)
                {
                    ext = mkTrueValueExpr();
                }
                ret = ext;
            }
            else
            {
                if (ext != null)
                {
                    basic = createAnd(basic, ext);
                }
                ret = basic;
            }

            return ret;
        }

        /// <summary>
        /// Tlumaczy wyrazenia rozszerzone.
        /// </summary>
        private static ValueExpr tryParseExtended(ValueExprs
                                             extended)
        {
            // An empty list returns null rather than an expression, so parse can tell "no extended
            // conditions" apart from a real condition.
            int size = extended.size();
            if (size == 0)
            {
                return null;
            }

            //wszystkie wyrazenia scal w jedno
            ValueExpr vexpr = extended.get(0);
            // The chain nests to the left: e0, e1, e2 become And(And(e0, e1), e2). Extended items
            // are already ValueExprs and are used without any translation.
            for (int i = 1; i < size; ++i)
            {
                vexpr = createAnd(vexpr, extended.get(i));
            }

            return vexpr;
        }

        /// <summary>
        /// Tlumaczy warunki filtrowania podstawowe.
        /// </summary>
        private static ValueExpr tryParseBasics(BasicFilterExprs basic)
        {
            // Same null-on-empty rule as tryParseExtended, which parse relies on to choose how to
            // merge the two parts.
            int size = basic.size();
            if (size == 0)
            {
                return null;
            }

            //przetlumacz na ValueExpr
            ValueExpr vexpr = toValueExpr(basic.get(0));

            //scal wszystkie wyrazenia w jedno
            for (int i = 1; i < size; ++i)
            {
                // Each condition is translated before it is joined, and list order is kept, so the
                // first condition ends up innermost on the left.
                ValueExpr vexpr2 = toValueExpr(basic.get(i));
                vexpr = createAnd(vexpr, vexpr2);
            }

            return vexpr;
        }

        /// <summary>
        /// Tlumaczy BasicFilterExpr na ValueExpr
        /// </summary>
        private static ValueExpr toValueExpr(BasicFilterExpr expr)
        {
            FilterExprOp op = expr.getOperator();
            // The field is translated and its type derived as two separate walks over the same
            // field. Only the number operators use the type, to build a zero constant that matches
            // it.
            ValueExpr vexpr = toValueExpr(expr.getExpr());
            DataType type = getType(expr.getExpr());

            // The operator families are checked in this order and the first match wins. An
            // operator outside all four families throws.
            if (op.isStringOp())
            {
                return toValueExpr(vexpr, op.asStringOp());
            }
            else if (op.isDateOp())
            {
                return toValueExpr(vexpr, op.asDateOp());
            }
            else if (op.isNumberOp())
            {
                return toValueExpr(vexpr, op.asNumberOp(), type);
            }
            else if (op.isBooleanOp())
            {
                return toValueExpr(vexpr, op.asBooleanOp());
            }
            else
            {
                throw Err.err();
            }
        }

        /// <summary>
        /// For an aggregation, the type is that of the aggregated attribute's expression, not of
        /// the function applied to it. For example, an aggregate over a decimal attribute reports
        /// decimal. Count and exist have fixed result types.
        /// </summary>
        public static DataType getType(BasicFilterField arg)
        {
            if (arg.isRefExpr())
            {
                return getType(arg.asRefExpr());
            }
            else if (arg.isAggregation())
            {
                return getType(arg.asAggregation().getAttr().getExpr());
            }
            else if (arg.isCount())
            {
                //zliczanie wynik zawsze zwraca typu integer
                return DataType.createInteger();
            }
            else if (arg.isExist())
            {
                //sprawdzenie istnienia zawsze zwraca typ boolean
                return DataType.createBoolean();
            }
            else
            {
                throw Err.err();
            }
        }

        /// <summary>
        /// Only the two ValueRefExpr variants carry a type here; any other variant throws with the
        /// expression attached.
        /// </summary>
        private static DataType getType(ValueRefExpr expr)
        {
            if (expr.isRefExpr())
            {
                return expr.asRefExpr().getType();
            } else if (expr.isAttrRefExpr())
            {
                return expr.asAttrRefExpr().getType();
            }
            else
            {
                throw ocean.common.Err.errM(expr);
            }
        }

        /// <summary>
        /// Tlumaczy BasicFilterField na ValueExpr
        /// </summary>
        private static ValueExpr toValueExpr(BasicFilterField expr)
        {
            //wyrazenie referencyjne do parametru wyrazenia
            //lub atrybutu
            if (expr.isRefExpr())
            {
                // A field reference is either a reference to an expression parameter by id or a
                // reference to an attribute.
                ValueRefExpr exp = expr.asRefExpr();
                if (exp.isRefExpr())
                {
                    //referencja do parametru wyrazenia
                    //w wyrazeniu koncowym QueryExpr, w ktorym
                    //tworzymy warunek filtrowania, zostanie umieszczone
                    //wyrazenie referencyjne do wyrazenia z indeksem takim
                    //samym jak id.
                    return ValueExpr.createExprRef(exp.asRefExpr().getId());
                }
                else if (exp.isAttrRefExpr())
                {
                    //referencja do atrybutu

                    AttrRefExpr atr = exp.asAttrRefExpr();
                    
                    // When the attribute reference carries an id, the condition refers to that
                    // expression by id. The attribute's own expression is inlined only when
                    // tryGetId returns null.
                    string id = atr.tryGetId();
                    if (id != null)
                    {
                        //tlumaczymy tylko jezeli zostala podana ewidentna referencja
                        return ValueExpr.createExprRef(id);
                    }
                    
                    AttrExpr attrExpr = atr.getAttrExpr();
                    if (attrExpr.isAttrValueExpr())
                    {
                        return toValueExpr(attrExpr.asAttrValueExpr());
                    }
                    else if (attrExpr.isUserExpr())
                    {
                        // A user-defined attribute already holds a ValueExpr, which is returned
                        // directly instead of being wrapped in an attribute node.
                        return attrExpr.asUserExpr().getExpr();
                    }
                    else
                    {
                        throw Err.errM(attrExpr);
                    }
                }
                else
                {
                    throw Err.errM(exp);
                }
            }
            //agregacja
            else if (expr.isAggregation())
            {
                // The aggregation, count and exist branches each delegate to a builder that also
                // resolves the for-clause through createForExprVal.
                return toValueExpr(expr.asAggregation());
            }
            //zliczanie
            else if (expr.isCount())
            {
                return toCountValueExpr(expr.asCount());
            }
            //sprawdzenie czy istnieje
            else if (expr.isExist())
            {
                return toExistValueExpr(expr.asExist());
            }
            else
            {
                throw Err.err();
            }
        }

        /// <summary>
        /// Tworzy ForExprVal
        /// </summary>
        private static ForExprVal createForExprVal(ForExprFilterExpr expr)
        {
            // A for-clause either iterates an entity inline, building a new ForExpr, or points to
            // an existing expression through its id.
            if (expr.isForEntity())
            {
                return createForExpr(expr.asForEntity());
            }
            else if (expr.isExprId())
            {
                return ForExprVal.createRef(expr.asExprId());
            }
            else
            {
                throw Err.errM(expr);
            }
        }

        private static ForExprVal createForExpr(genrap.odl.intf.types.expr.ForEntity entity)
        {
            return ForExprVal.createForExpr(
                ForExpr.createForEntity(entity));
        }

        /// <summary>
        /// Tlumaczy ExistsFilterExp na ValueExpr
        /// </summary>
        private static ValueExpr toExistValueExpr(ForExprFilterExpr expr)
        {
            // The existence test is built over the resolved for-clause; its boolean result type
            // matches what getType reports for exist.
            return ValueExpr.createExistsWithRef(createForExprVal(expr));
        }

        /// <summary>
        /// Tlumaczy CountFilterExp na ValueExpr
        /// </summary>
        private static ValueExpr toCountValueExpr(ForExprFilterExpr expr)
        {
            // The count is built over the resolved for-clause; getType reports integer for it, so
            // number operators compare it against an integer zero.
            return ValueExpr.createCountWithRef(createForExprVal(expr));
        }

        /// <summary>
        /// Tlumaczy AggrFilterExp na ValueExpr
        /// </summary>
        private static ValueExpr toValueExpr(AggregationFilterExp exp)
        {
            AggregationFilterArg arg = exp.getAttr();
            // Unlike the plain field path, this path never checks tryGetId. An attribute reference
            // inside an aggregation is always inlined as its attribute or user expression.
            ValueExpr vexpr = getValueExpr(arg.getExpr());

            // The aggregation combines three parts: the resolved for-clause, the inlined value
            // expression, and the aggregate function taken from the filter.
            ValueExpr avexpr = ValueExpr.createAggregationWithRef(
                AggregationWithRefExpr.create(
                createForExprVal(arg.getForEntity()), vexpr, exp.getFun()));

            return avexpr;
        }

        /// <summary>
        /// Tlumaczy ValueAttrExpr na ValueExpr
        /// </summary>
        private static ValueExpr getValueExpr(ValueRefExpr expr)
        {
            if (expr.isRefExpr())
            {
                //podstawiamy referencje do wyrazenia
                return ValueExpr.createExprRef(
                    expr.asRefExpr().getId());
            }
            else if (expr.isAttrRefExpr())
            {
                //podstawiamy wyrazenie atrybutu
                AttrRefExpr atr = expr.asAttrRefExpr();
                AttrExpr attrExpr = atr.getAttrExpr();
                if (attrExpr.isAttrValueExpr())
                {
                    return toValueExpr(attrExpr.asAttrValueExpr());
                }
                else if (attrExpr.isUserExpr())
                {
                    return attrExpr.asUserExpr().getExpr();
                }
                else
                {
                    throw Err.errM(attrExpr);
                }
            }
            else
            {
                throw Err.errM(expr);
            }
        }

        /// <summary>
        /// Tlumaczy BooleanExprOp na ValueExpr
        /// </summary>
        private static ValueExpr toValueExpr(ValueExpr expr, BooleanExprOp op)
        {
            // IsTrue keeps the expression unchanged because it is already boolean. IsFalse wraps
            // it in NOT.
            if (op.isIsTrue())
            {
                return expr;
            }
            else if (op.isIsFalse())
            {
                return ValueExpr.createUnary(
                    UnaryValueExpr.create(expr, UnaryExprKind.createNot()));
            }
            else
            {
                throw Err.err();
            }
        }

        /// <summary>
        /// Tlumaczy NumberExprOp na ValueExpr
        /// </summary>
        private static ValueExpr toValueExpr(ValueExpr expr, NumberExprOp op,
                        DataType type)
        {
            // Sign tests compare against a zero of the field's own type. For an integer field,
            // "positive" becomes expr > 0 with zero written as "0"; for a decimal field it becomes
            // expr > 0.0. mkZero throws for any other type.
            if (op.isPositive())
            {
                return mkCmp(CmpExprKind.createGt(), expr,
                    mkZero(type));
            }
            else if (op.isNegative())
            {
                return mkCmp(CmpExprKind.createLt(), expr,
                    mkZero(type));
            }
            else if (op.isZero())
            {
                return mkCmp(CmpExprKind.createEq(), expr,
                    mkZero(type));
            }
            else if (op.isBetween())
            {
                // Between is inclusive at both ends; see mkBetween.
                return mkBetween(expr, op.asBetween());
            }
            else if (op.isEqual())
            {
                // The comparison operators use the operand carried by the operator as the
                // right-hand side, with the field on the left.
                return mkCmp(CmpExprKind.createEq(), expr, op.asEqual());
            }
            else if (op.isGt())
            {
                return mkCmp(CmpExprKind.createGt(), expr, op.asGt());
            }
            else if (op.isLt())
            {
                return mkCmp(CmpExprKind.createLt(), expr, op.asLt());
            }
            else if (op.isGtEqual())
            {
                return mkCmp(CmpExprKind.createGeq(), expr, op.asGtEqual());
            }
            else if (op.isLtEqual())
            {
                return mkCmp(CmpExprKind.createLeq(), expr, op.asLtEqual());
            }
            else if (op.isNotEqual())
            {
                return mkCmp(CmpExprKind.createNeq(), expr, op.asNotEqual());
            }
            else if (op.isIsNull())
            {
                // Null tests ignore the type and work on any field.
                return mkIsNull(expr);
            }
            else if (op.isIsNotNull())
            {
                return mkIsNotNull(expr);
            }
            else
            {
                throw Err.err();
            }
        }


        /// <summary>
        /// Tlumaczy DateExprOp
        /// </summary>
        private static ValueExpr toValueExpr(ValueExpr vExpr, DateExprOp op)
        {
            // After and Before are strict comparisons (> and <), so a value equal to the operand
            // matches neither.
            if (op.isBetween())
            {
                return mkBetween(vExpr, op.asBetween());
            }
            else if (op.isAfter())
            {
                return mkCmp(CmpExprKind.createGt(), vExpr, op.asAfter());
            }
            else if (op.isBefore())
            {
                return mkCmp(CmpExprKind.createLt(), vExpr, op.asBefore());
            }
            else if (op.isYear())
            {
                // Year and month conditions extract that part of the date and test it for equality
                // with the operand, instead of comparing whole dates.
                return mkIsData(DatePart.createYear(), vExpr, op.asYear());
            }
            else if (op.isMonth())
            {
                return mkIsData(DatePart.createMonth(), vExpr,
                    op.asMonth());
            }
            else if (op.isEqual())
            {
                return mkCmp(CmpExprKind.createEq(), vExpr, op.asEqual());
            }
            else if (op.isNotEqual())
            {
                return mkCmp(CmpExprKind.createNeq(), vExpr, op.asNotEqual());
            }
            else if (op.isIsNull())
            {
                return mkIsNull(vExpr);
            }
            else if (op.isIsNotNull())
            {
                return mkIsNotNull(vExpr);
            }
            else
            {
                throw Err.err();
            }
        }

        /// <summary>
        /// Tworzy <b>lt</b> &lt;= <b>exp</b> &lt;= <b>gt</b>
        /// </summary>
        /// <param name="expr">srodkowa czesc wyrazenia: lt &lt;= <b>exp</b> &lt;= gt</param>
        /// <param name="pair">pierwsza i druga czesc wyrazenia:  <b>lt</b> &lt;= exp &lt;= <b>gt</b></param>
        /// <returns></returns>
        private static ValueExpr mkBetween(ValueExpr expr,
                                            OperandPair pair)
        {
            // For bounds 1 and 5 this builds expr >= 1 AND expr <= 5, so both 1 and 5 pass. The
            // result is wrapped in parentheses so its grouping holds when it is later AND-ed with
            // other conditions.
            ValueExpr first = mkCmp(CmpExprKind.createGeq(), expr,
                        pair.getFirst());
            ValueExpr second = mkCmp(CmpExprKind.createLeq(), expr,
                        pair.getSecond());
            return ValueExpr.createParentheses(ValueExpr.createBinaryExpr(
                BinaryValueExpr.create(first, second,
                        BinaryExprKind.createAnd())));
        }

        private static ValueExpr mkIsData(DatePart part, ValueExpr expr, ValueExpr expr2)
        {
            // The date part is applied as a unary operator on the field, and its result becomes
            // the left side of the equality.
            ValueExpr ve = ValueExpr.createUnary(
                UnaryValueExpr.create(expr, UnaryExprKind.createDatePart(part)));
            return mkCmp(CmpExprKind.createEq(), ve, expr2);
        }

        /// <summary>
        /// Tlumaczy StringExprOp
        /// </summary>
        private static ValueExpr toValueExpr(ValueExpr expr,
                                       StringExprOp op)
        {
            // Every string operator except the null tests takes its single right-hand operand from
            // op.getValue().
            StringFilterOperator stringOp = op.getOperator();
            if (stringOp.isEqual())
            {
                return mkCmp(CmpExprKind.createEq(), expr, op.getValue());
            }
            else if (stringOp.isStartsWith())
            {
                return mkStartsWith(expr, op.getValue());
            }
            else if (stringOp.isEndsWith())
            {
                return mkEndsWith(expr, op.getValue());
            }
            else if (stringOp.isContains())
            {
                return mkContains(expr, op.getValue());
            }
            else if (stringOp.isGt())
            {
                return mkCmp(CmpExprKind.createGt(), expr, op.getValue());
            }
            else if (stringOp.isGtEqual())
            {
                return mkCmp(CmpExprKind.createGeq(), expr, op.getValue());
            }
            else if (stringOp.isLt())
            {
                return mkCmp(CmpExprKind.createLt(), expr, op.getValue());
            }
            else if (stringOp.isLtEqual())
            {
                return mkCmp(CmpExprKind.createLeq(), expr, op.getValue());
            }
            else if (stringOp.isNotEqual())
            {
                return mkCmp(CmpExprKind.createNeq(), expr, op.getValue());
            }
            else if (stringOp.isIsNull())
            {
                return mkIsNull(expr);
            }
            else if (stringOp.isIsNotNull())
            {
                return mkIsNotNull(expr);
            }
            else
            {
                throw Err.err();
            }
        }

        private static ValueExpr mkStartsWith(ValueExpr arg,
                                            ValueExpr value)
        {
            // Starts-with is expressed as: take the prefix of arg whose length is the length of
            // value, then compare it with value. For arg "abcdef" and value "abc", the length is
            // 3, the prefix is "abc", and the equality holds.
            ValueExpr val = ValueExpr.createUnary(UnaryValueExpr.create(value, UnaryExprKind.createStrLen()));

            ValueExpr pos = ValueExpr.createBinaryExpr(
                BinaryValueExpr.create(arg, val, BinaryExprKind.createStrPrefix()));

            return mkCmp(CmpExprKind.createEq(), pos, value);
        }

        private static ValueExpr mkEndsWith(ValueExpr arg,
                                            ValueExpr value)
        {
            // Mirror of mkStartsWith using the suffix. For arg "abcdef" and value "def", the
            // length is 3, the suffix is "def", and the equality holds.
            ValueExpr val = ValueExpr.createUnary(
                UnaryValueExpr.create(value, UnaryExprKind.createStrLen()));

            ValueExpr pos = ValueExpr.createBinaryExpr(
                BinaryValueExpr.create(arg, val,
                        BinaryExprKind.createStrSuffix()));

            return mkCmp(CmpExprKind.createEq(), pos, value);
        }

        /// <summary>
        /// tlumaczy contains (value) to pos(value, arg) != 0
        /// </summary>
        /// <param name="arg"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private static ValueExpr mkContains(ValueExpr arg,
                    ValueExpr value)
        {

            // The searched-for value is the first operand and arg the second, the reverse of the
            // prefix and suffix builders. The comparison treats any non-zero position as found.
            ValueExpr pos = ValueExpr.createBinaryExpr(
                BinaryValueExpr.create(value, arg,
                    BinaryExprKind.createStrPos()));

            // Zero is an integer constant, matching the position result it is compared against.
            ValueExpr zero = ValueExpr.createConstVal(
                TypedValue.create("0", DataType.createInteger()));

            return mkCmp(CmpExprKind.createNeq(), pos, zero);
        }

        private static ValueExpr mkCmp(CmpExprKind kind, ValueExpr e1,
                                       ValueExpr e2)
        {
            // Every comparison in this class goes through here, with e1 on the left and e2 on the
            // right of the comparison kind.
            return ValueExpr.createBinaryExpr(
                BinaryValueExpr.create(e1, e2,
                    BinaryExprKind.createCmp(kind)));
        }

        private static ValueExpr toValueExpr(AttrValueExpr expr)
        {
            // An attribute expression is wrapped unchanged as an attribute node.
            return ValueExpr.createAttribute(expr);
        }

        private static ValueExpr createAnd(ValueExpr basic, ValueExpr ext)
        {
            // Unlike mkBetween, the AND built here is not parenthesised; parse and the tryParse
            // methods nest these nodes directly.
            return ValueExpr.createBinaryExpr(
                BinaryValueExpr.create(basic, ext,
                    BinaryExprKind.createAnd()));
        }

        /// <summary>
        /// Tworzy wyrazenie IS_NULL
        /// </summary>
        private static ValueExpr mkIsNull(ValueExpr arg)
        {
            // Shared by the number, date and string translators, so every null test has the same
            // shape.
            return ValueExpr.createUnary(UnaryValueExpr.create(arg, UnaryExprKind.createIsNull()));
        }

        private static ValueExpr mkIsNotNull(ValueExpr arg)
        {
            // Not-null is built as NOT(IS_NULL(arg)) rather than a separate operator, so it reuses
            // mkIsNull.
            return ValueExpr.createUnary(
                UnaryValueExpr.create(mkIsNull(arg),
                UnaryExprKind.createNot()));
        }

        /// <summary>
        /// Zwraca wyrazenie przechowujace 0
        /// Wyrazenie jest przechowywanykowane w postaci stalej <see cref="ValueExpr"/>
        /// </summary>
        /// <param name="type">typ liczby/kwoty</param>
        /// <returns></returns>
        private static ValueExpr mkZero(DataType type)
        {
            // The zero's text depends on the type: "0" for integer, "0.0" for decimal, each paired
            // with the given type.
            if (type.isInteger())
            {
                return ValueExpr.createConstVal(TypedValue.create("0", type));
            }
            else if (type.isDecimal())
            {
                return ValueExpr.createConstVal(TypedValue.create("0.0", type));
            }
            else if (type.isString() || type.isDatetime() || type.isError()
                || type.isBoolean())
            {
                throw Err.err();
            }
            else
            {
                throw Err.err();
            }
        }

        private static ValueExpr mkTrueValueExpr()
        {
            // Used only by parse when both condition lists are empty, so that an empty filter
            // matches everything.
            return ValueExpr.createConstVal(
                    TypedValue.create("true", DataType.createBoolean()));
        }

    }
}
