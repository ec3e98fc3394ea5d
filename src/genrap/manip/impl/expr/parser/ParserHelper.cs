/*
 * Static helpers for an expression parser. They turn parser tokens and operators into ODL
 * expression kinds and back, give operator precedence, check literal strings against ODL data
 * types, and build "for" expressions over a domain with an optional filter. Most classifiers test
 * every known variant by name, return null or false for those that do not apply, and throw
 * inconsistentSchema for any variant outside their lists. For a filter, parseFilter first builds
 * an unfiltered for-expression over the domain. If a colon follows, it parses the filter in an
 * environment that has the domain pushed onto it.
 */
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using genrap.manip.impl.expr.common;
using genrap.manip.impl.types;
using genrap.ufn.intf.types;
using com.ms.vjsharp.lang;

namespace genrap.manip.impl.expr.parser {
    /// <summary>
    /// The class holds no mutable state, only readonly constants, so its static methods can be
    /// called in any order.
    /// </summary>
    public class ParserHelper {
        public static readonly genrap.odl.intf.types.query.EnvIdent UNKNOWN = genrap.odl.intf.types.query.EnvIdent.createUnknown();
        /// <summary>
        /// Boolean-true constant expression that parseFilter uses as the condition of a
        /// for-expression when no colon filter follows the domain.
        /// </summary>
        public static readonly genrap.odl.intf.types.expr.ValueExpr TRUE_EXPR = genrap.odl.intf.types.expr.ValueExpr.createConstVal(genrap.odl.intf.types.datatypes.TypedValue.create(genrap.odl.intf.support.TypeConsts.BOOLEAN_TRUE, genrap.odl.intf.types.datatypes.DataType.createBoolean()));

        /// <summary>
        /// Function names that isSimpleFunc reports as not simple. The lookup uses case-sensitive
        /// StringImpl.equals, so "Sum" or "COUNT" count as simple.
        /// </summary>
        private static readonly string[] NON_SIMPLE_FUNCS = new string[] {
            "min", "max", "avg", "sum", "exists", "count", "groupby", "details", "where"
        };

        /// <summary>
        /// Wraps an expression with plain formatting and no break symbol.
        /// </summary>
        public static genrap.reportschema.document.FormatExpr mkPlain(genrap.reportschema.document.Expr expr) {
            return genrap.reportschema.document.FormatExpr.create(expr, genrap.reportschema.document.Formatting.create(genrap.reportschema.document.ExprFormat.create(genrap.reportschema.document.ExprFormatKind.createPlain(), genrap.reportschema.document.BreakSymbolFormat.createNone())));
        }
        public static genrap.odl.intf.types.expr.LinkExpr mkLinkExpr(genrap.odl.intf.types.expr.EnvRef @ref, genrap.odl.intf.types.expr.LinkPath path) {
            return genrap.odl.intf.types.expr.LinkExpr.create(@ref, path);
        }
        /// <summary>
        /// A null string counts as a valid datetime, so an absent value passes. Otherwise a fresh
        /// validator checks the text against the datetime type.
        /// </summary>
        public static bool isDatetime(string exprOrNull) {
            if (exprOrNull == null) {
                return true;
            }
            return genrap.odl.ODLFactory.createValidator().isTypeCorrect(exprOrNull, genrap.odl.intf.types.datatypes.DataType.createDatetime());
        }
        /// <summary>
        /// Checks against the decimal type, so integral text such as "12" is accepted as well as
        /// "12.5". A null string returns true.
        /// </summary>
        public static bool isNumber(string exprOrNull) {
            if (exprOrNull == null) {
                return true;
            }
            return genrap.odl.ODLFactory.createValidator().isTypeCorrect(exprOrNull, genrap.odl.intf.types.datatypes.DataType.createDecimal());
        }
        /// <summary>
        /// Same check as isNumber, but against the integer type, and a null string returns true.
        /// </summary>
        public static bool isInteger(string exprOrNull) {
            if (exprOrNull == null) {
                return true;
            }
            return genrap.odl.ODLFactory.createValidator().isTypeCorrect(exprOrNull, genrap.odl.intf.types.datatypes.DataType.createInteger());
        }
        /// <summary>
        /// Higher numbers bind tighter. In "a + b * c", * gets 7 and + gets 6, so the
        /// multiplication groups first. Negation and not are highest at 8, and or is lowest at 2.
        /// Concatenation shares level 6 with addition and subtraction, so these associate by
        /// position. Any operator not listed throws.
        /// </summary>
        public static int priority(genrap.manip.impl.types.ExprOperator op) {
            if (op.isNeg() || op.isNot()) {
                return 8;
            }
            if (op.isMul() || op.isDiv()) {
                return 7;
            }
            if (op.isAdd() || op.isSub() || op.isConcat()) {
                return 6;
            }
            if (op.isLt() || op.isGt() || op.isLtEqual() || op.isGtEqual()) {
                return 5;
            }
            if (op.isEqual() || op.isNotEqual()) {
                return 4;
            }
            if (op.isAnd()) {
                return 3;
            }
            if (op.isOr()) {
                return 2;
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        public static bool isFolioSum(string local) {
            return StringImpl.equalsIgnoreCase(local, "#folio") || StringImpl.equalsIgnoreCase(local, "@folio");
        }
        /// <summary>
        /// Same matching rules as isFolioSum, for the wordy marker.
        /// </summary>
        public static bool isWordy(string local) {
            return StringImpl.equalsIgnoreCase(local, "#wordy") || StringImpl.equalsIgnoreCase(local, "@wordy");
        }
        /// <summary>
        /// Case-sensitive, so only lowercase "true" and "false" are keywords and "True" is not.
        /// </summary>
        public static bool isKeyWord(string str) {
            return StringImpl.equals(str, "true") || StringImpl.equals(str, "false");
        }
        /// <summary>
        /// Linear scan of NON_SIMPLE_FUNCS. Any name not in that list, including unknown ones, is
        /// treated as simple.
        /// </summary>
        public static bool isSimpleFunc(string func) {
            foreach (string name in NON_SIMPLE_FUNCS) {
                if (StringImpl.equals(func, name)) {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Subtraction counts as unary here as well as binary, because a minus sign can stand in
        /// prefix position. Addition returns false. An operator in neither list throws.
        /// </summary>
        public static bool isUnary(genrap.manip.impl.types.ExprOperator op) {
            if (op.isNot() || op.isSub() || op.isNeg()) {
                return true;
            }
            if (op.isAdd() || op.isAnd() || op.isDiv() || op.isEqual() || op.isGt() || op.isGtEqual() || op.isLt() || op.isLtEqual() || op.isMul() || op.isNotEqual() || op.isOr() || op.isConcat()) {
                return false;
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Maps a token to a unary kind when it can start a unary expression. Both Sub and Neg give
        /// the Neg kind, and Not gives Not. Binary-only operators and every non-operator token give
        /// null. An unlisted token or operator throws.
        /// </summary>
        public static genrap.odl.intf.types.expr.UnaryExprKind tryGetUnaryExprKind(genrap.manip.impl.types.ExprToken token) {
            if (token.isOperator()) {
                genrap.manip.impl.types.ExprOperator op = token.asOperator();
                if (op.isSub() || op.isNeg()) {
                    return genrap.odl.intf.types.expr.UnaryExprKind.createNeg();
                }
                if (op.isNot()) {
                    return genrap.odl.intf.types.expr.UnaryExprKind.createNot();
                }
                if (op.isAdd() || op.isAnd() || op.isDiv() || op.isEqual() || op.isGt() || op.isGtEqual() || op.isLt() || op.isLtEqual() || op.isMul() || op.isNotEqual() || op.isOr() || op.isConcat()) {
                    return null;
                }
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            if (token.isColon() || token.isComma() || token.isConstant() || token.isDomainAll() || token.isEof() || token.isError() || token.isFuncCall() || token.isLocalref() || token.isLPar() || token.isRPar() || token.isVarref()) {
                return null;
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Only variable references and the domain-all token return true. Every other listed token
        /// returns false, and an unlisted token throws.
        /// </summary>
        public static bool isDomain(genrap.manip.impl.types.ExprToken token) {
            if (token.isVarref() || token.isDomainAll()) {
                return true;
            }
            if (token.isEof() || token.isLocalref() || token.isOperator() || token.isConstant() || token.isFuncCall() || token.isColon() || token.isComma() || token.isLPar() || token.isRPar() || token.isError()) {
                return false;
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Recovers the operator of an already-built expression by dispatching on its variant to
        /// the overloads below. Leaves, references, aggregations and other non-operator variants
        /// yield null.
        /// </summary>
        public static genrap.manip.impl.types.ExprOperator tryGetOperator(genrap.odl.intf.types.expr.ValueExpr e) {
            if (e.isUnary()) {
                return tryGetOperator(e.asUnary());
            }
            if (e.isBinaryExpr()) {
                return tryGetOperator(e.asBinaryExpr());
            }
            if (e.isMultiExpr()) {
                return tryGetOperator(e.asMultiExpr());
            }
            if (e.isConstVal() || e.isEmpty() || e.isParentheses() || e.isValueParam() || e.isAttribute() || e.isValueRef() || e.isExprRef() || e.isError() || e.isSpecialSql() || e.isAggregationWithRef() || e.isExistsWithRef() || e.isCountWithRef()) {
                return null;
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Only the infix string-concatenation kind maps to the Concat operator. Every other
        /// multi-expression kind yields null.
        /// </summary>
        private static genrap.manip.impl.types.ExprOperator tryGetOperator(genrap.odl.intf.types.expr.MultiValueExpr expr) {
            if (expr.getKind().eq(genrap.odl.intf.types.expr.MultiExprKind.createInfixStrCat())) {
                return genrap.manip.impl.types.ExprOperator.createConcat();
            }
            return null;
        }
        /// <summary>
        /// Only Neg and Not have operator forms. Function-style unary kinds such as rounding,
        /// trigonometry or trimming yield null, and an unlisted kind throws.
        /// </summary>
        private static genrap.manip.impl.types.ExprOperator tryGetOperator(genrap.odl.intf.types.expr.UnaryValueExpr expr) {
            genrap.odl.intf.types.expr.UnaryExprKind kind = expr.getKind();
            if (kind.isNeg()) {
                return genrap.manip.impl.types.ExprOperator.createNeg();
            }
            if (kind.isNot()) {
                return genrap.manip.impl.types.ExprOperator.createNot();
            }
            if (kind.isStrLen() || kind.isToString() || kind.isRound() || kind.isToDecimal() || kind.isToInteger()
                    || kind.isDatePart() || kind.isIsNull() || kind.isExtractDate() || kind.isExtractTime()
                    || kind.isExp() || kind.isAbs() || kind.isLn() || kind.isSqrt() || kind.isSign()
                    || kind.isSin() || kind.isCos() || kind.isTan() || kind.isCot()
                    || kind.isToDegrees() || kind.isToRadians() || kind.isLog2() || kind.isLog10()
                    || kind.isSqr() || kind.isCube() || kind.isCbrt()
                    || kind.isTrim() || kind.isLower() || kind.isUpper() || kind.isCeil() || kind.isFloor()) {
                return null;
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Arithmetic and logical kinds map one-to-one. Comparisons are resolved by getOperator.
        /// Nvl and function-style binary kinds such as pow, mod or dateAdd yield null because they
        /// are not written as infix operators.
        /// </summary>
        public static genrap.manip.impl.types.ExprOperator tryGetOperator(genrap.odl.intf.types.expr.BinaryValueExpr expr) {
            genrap.odl.intf.types.expr.BinaryExprKind kind = expr.getKind();
            if (kind.isAdd()) {
                return genrap.manip.impl.types.ExprOperator.createAdd();
            }
            if (kind.isSub()) {
                return genrap.manip.impl.types.ExprOperator.createSub();
            }
            if (kind.isMul()) {
                return genrap.manip.impl.types.ExprOperator.createMul();
            }
            if (kind.isDiv()) {
                return genrap.manip.impl.types.ExprOperator.createDiv();
            }
            if (kind.isAnd()) {
                return genrap.manip.impl.types.ExprOperator.createAnd();
            }
            if (kind.isOr()) {
                return genrap.manip.impl.types.ExprOperator.createOr();
            }
            if (kind.isNvl()) {
                return null;
            }
            if (kind.isCmp()) {
                return getOperator(kind.asCmp());
            }
            if (kind.isStrPrefix() || kind.isStrSuffix() || kind.isStrPos() || kind.isDateDiff() || kind.isDateAdd()
                    || kind.isPow() || kind.isLog() || kind.isRoot() || kind.isMod() || kind.isDivide()
                    || kind.isMinimum() || kind.isMaximum() || kind.isExtract()) {
                return null;
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Converts a comparison kind to the matching operator, with Geq mapped to GtEqual and Leq
        /// to LtEqual. Any other comparison kind throws.
        /// </summary>
        private static genrap.manip.impl.types.ExprOperator getOperator(genrap.odl.intf.types.expr.CmpExprKind kind) {
            if (kind.isEq()) {
                return genrap.manip.impl.types.ExprOperator.createEqual();
            }
            if (kind.isNeq()) {
                return genrap.manip.impl.types.ExprOperator.createNotEqual();
            }
            if (kind.isGt()) {
                return genrap.manip.impl.types.ExprOperator.createGt();
            }
            if (kind.isLt()) {
                return genrap.manip.impl.types.ExprOperator.createLt();
            }
            if (kind.isGeq()) {
                return genrap.manip.impl.types.ExprOperator.createGtEqual();
            }
            if (kind.isLeq()) {
                return genrap.manip.impl.types.ExprOperator.createLtEqual();
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Returns the operand list of an infix string concatenation. Every other listed variant
        /// yields null, and an unlisted variant throws.
        /// </summary>
        public static genrap.odl.intf.types.expr.ValueExprs tryGetInfixConcatExprs(genrap.odl.intf.types.expr.ValueExpr valExpr) {
            if (valExpr.isMultiExpr()) {
                return tryGetInfixConcatExprs(valExpr.asMultiExpr());
            }
            if (valExpr.isConstVal() || valExpr.isParentheses() || valExpr.isValueParam() || valExpr.isUnary() || valExpr.isBinaryExpr() || valExpr.isAttribute() || valExpr.isValueRef() || valExpr.isExprRef() || valExpr.isError() || valExpr.isSpecialSql() || valExpr.isAggregationWithRef() || valExpr.isExistsWithRef() || valExpr.isCountWithRef() || valExpr.isEmpty()) {
                return null;
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// A multi-expression of any other kind yields null, so callers get operands only from
        /// infix concatenation.
        /// </summary>
        private static genrap.odl.intf.types.expr.ValueExprs tryGetInfixConcatExprs(genrap.odl.intf.types.expr.MultiValueExpr expr) {
            if (expr.getKind().eq(genrap.odl.intf.types.expr.MultiExprKind.createInfixStrCat())) {
                return expr.getExprs();
            }
            return null;
        }
        /// <summary>
        /// Converts each variant of a successful parse into the matching ParsedExpr variant.
        /// Unlisted variants throw.
        /// </summary>
        public static genrap.manip.impl.types.ParsedExpr toParsedExpr(genrap.manip.impl.types.ParsedExprCorrect expr) {
            if (expr.isNormalExpr()) {
                return genrap.manip.impl.types.ParsedExpr.createNormalExpr(expr.asNormalExpr());
            }
            if (expr.isForExpr()) {
                return genrap.manip.impl.types.ParsedExpr.createForExpr(expr.asForExpr());
            }
            if (expr.isLocalExpr()) {
                return genrap.manip.impl.types.ParsedExpr.createLocalExpr(expr.asLocalExpr());
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Only normal expressions carry a plain value expression. For-expressions and local
        /// expressions yield null, and unlisted variants throw.
        /// </summary>
        public static genrap.odl.intf.types.expr.ValueExpr tryGetValueExpr(genrap.manip.impl.types.ParsedExprCorrect expr) {
            if (expr.isNormalExpr()) {
                return expr.asNormalExpr();
            }
            if (expr.isForExpr() || expr.isLocalExpr()) {
                return null;
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Returns the typed value only for a constant. Every other listed variant yields null, and
        /// an unlisted variant throws.
        /// </summary>
        public static genrap.odl.intf.types.datatypes.TypedValue tryGetConstVal(genrap.odl.intf.types.expr.ValueExpr expr) {
            if (expr.isConstVal()) {
                return expr.asConstVal();
            }
            if (expr.isEmpty() || expr.isParentheses() || expr.isValueParam() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr() || expr.isAttribute() || expr.isValueRef() || expr.isExprRef() || expr.isError() || expr.isSpecialSql() || expr.isAggregationWithRef() || expr.isExistsWithRef() || expr.isCountWithRef()) {
                return null;
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Builds a domain from the user function and its parameter expressions, then lets
        /// parseFilter attach an optional filter. The result is a for-expression or an error, and
        /// any other outcome throws.
        /// </summary>
        public static genrap.manip.impl.types.ValueExprOption createUserFuncForExpr(genrap.odl.intf.types.erschema.ERSchema schema, genrap.odl.intf.types.query.QueryEnv env, genrap.manip.impl.expr.common.TokenStream stream, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExprDict exprs, genrap.odl.intf.types.expr.FunctionRef func, genrap.manip.impl.types.ValueExprsWithPos @params) {
            genrap.odl.intf.types.expr.DomainExpr domainExpr = genrap.odl.intf.types.expr.DomainExpr.mkUserFunct(func, @params.getValExprs());
            // Reads the next token only to learn its position, then pushes it back so that
            // parseFilter sees the same token. The result is positioned at that token, not at the
            // function name.
            genrap.manip.impl.types.ExprTokenWithPos next = stream.next();
            stream.pushBack(next);
            genrap.manip.impl.types.ForExprOption filtered = parseFilter(schema, env, stream, ufn, exprs, domainExpr, next.getIx());
            if (filtered.isExpr()) {
                return genrap.manip.impl.types.ValueExprOption.createForExpr(genrap.manip.impl.types.SimpleForExprWithPos.create(getForExpr(filtered.asExpr().getForExpr()), next.getIx()));
            }
            if (filtered.isError()) {
                return genrap.manip.impl.types.ValueExprOption.createError(filtered.asError());
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Returns an unfiltered for-expression at idx unless the next token is a colon. After a
        /// colon it parses one value expression as the filter and positions the result at the
        /// colon. An error token, or a parse error in the filter, becomes an error result.
        /// </summary>
        public static genrap.manip.impl.types.ForExprOption parseFilter(genrap.odl.intf.types.erschema.ERSchema schema, genrap.odl.intf.types.query.QueryEnv env, genrap.manip.impl.expr.common.TokenStream stream, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.ExprDict exprs, genrap.odl.intf.types.expr.DomainExpr domainExpr, int idx) {
            genrap.manip.impl.types.ForExprOption unfiltered = createForExpr(domainExpr, TRUE_EXPR, idx);
            if (unfiltered.isError()) {
                return unfiltered;
            }
            if (!unfiltered.isExpr()) {
                throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
            }
            genrap.manip.impl.types.ExprTokenWithPos token = stream.next();
            if (genrap.manip.impl.expr.common.TokenHelper.isError(token.getToken())) {
                return genrap.manip.impl.types.ForExprOption.createError(genrap.manip.impl.expr.common.TokenHelper.asError(token.getToken()));
            }
            // A token other than a colon is pushed back unconsumed, so the caller continues
            // parsing from it.
            if (!genrap.manip.impl.expr.common.TokenHelper.isColon(token.getToken())) {
                stream.pushBack(token);
                return unfiltered;
            }
            // Pushes the domain onto the environment under an unknown identifier, so the filter
            // expression is parsed in the domain's scope. Reassigning the parameter leaves the
            // caller's variable unchanged.
            env = genrap.manip.impl.common.helpers.DataEnvManip.push(schema, env, getForExpr(unfiltered.asExpr().getForExpr()), genrap.odl.intf.types.query.EnvIdent.createUnknown());
            genrap.manip.impl.types.ValueExprOption filter = CommonParser.parseValueExpr(schema, env, stream, ufn, exprs);
            if (filter.isError()) {
                return genrap.manip.impl.types.ForExprOption.createError(filter.asError());
            }
            if (filter.isExpr()) {
                return createForExpr(domainExpr, filter.asExpr().getValExpr(), token.getIx());
            }
            // A filter that parses as a domain expression is rejected with an error at the colon.
            // The error carries the environment stack, which includes the pushed domain.
            if (filter.isForExpr()) {
                return ExprCreateHelper.createForExprOptError(stream.getString(), token.getIx(), genrap.manip.impl.expr.common.ErrorMessages.PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR, env.getStack());
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Only inline for-expressions are accepted. A reference variant throws internalError, and
        /// any other variant throws inconsistentSchema.
        /// </summary>
        public static genrap.odl.intf.types.expr.ForExpr getForExpr(genrap.odl.intf.types.expr.ForExprVal forExpr) {
            if (forExpr.isForExpr()) {
                return forExpr.asForExpr();
            }
            if (forExpr.isRef()) {
                throw genrap.manip.impl.err.ManipErrors.internalError();
            }
            throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
        }
        /// <summary>
        /// Resolves the domain for the token through ParserGetter and the environment, then builds
        /// the for-expression with the given filter at pos.
        /// </summary>
        public static genrap.manip.impl.types.ForExprOption createForExpr(genrap.odl.intf.types.erschema.ERSchema schema, genrap.manip.impl.types.ExprToken token, genrap.odl.intf.types.expr.ValueExpr expr, int pos, genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.query.QueryEnv env) {
            genrap.odl.intf.types.expr.DomainExpr domainExpr = ParserGetter.getDomainExpr(schema, token, ufn, env);
            return createForExpr(domainExpr, expr, pos);
        }
        /// <summary>
        /// Nests the domain and filter as ForEntity, then ForExpr, ForExprVal and ForExprWithPos,
        /// and returns the success variant of ForExprOption.
        /// </summary>
        private static genrap.manip.impl.types.ForExprOption createForExpr(genrap.odl.intf.types.expr.DomainExpr de, genrap.odl.intf.types.expr.ValueExpr expr, int pos) {
            return genrap.manip.impl.types.ForExprOption.createExpr(genrap.manip.impl.types.ForExprWithPos.create(genrap.odl.intf.types.expr.ForExprVal.createForExpr(genrap.odl.intf.types.expr.ForExpr.createForEntity(genrap.odl.intf.types.expr.ForEntity.create(de, expr))), pos));
        }
        public ParserHelper() {
        }
    }
}
