/*
 * Builds one shared error value per known expression error when the type is initialized, by
 * handing a kind from either the syntax factory or the parse factory to an overloaded mkErr that
 * wraps it as a syntax or a parse error. Static readonly fields hold those single instances for
 * the life of the program. Counted-parameter errors go through mkParseErrExpectParams, which other
 * code may also call for counts that have no field. No field reads another, so the order of the
 * declarations creates no dependency between them.
 */
namespace genrap.manip.impl.expr.common
{
    using ExprErrorType = genrap.manip.intf.types.ExprErrorType;
    using ExprParseErrorType = genrap.manip.intf.types.ExprParseErrorType;
    using ExprSyntaxErrorType = genrap.manip.intf.types.ExprSyntaxErrorType;

    /// <summary>
    /// Shared error values for the expression language, built once at class load so callers compare
    /// and pass the same instances.
    /// </summary>
    public class ErrorMessages
    {
        /// <summary>
        /// Syntax errors come from reading characters; the rest are parse errors from structure and
        /// names.
        /// </summary>
        public static readonly ExprErrorType SNTX_ERR_INCORR_CHAR = mkErr(ExprSyntaxErrorType.createIncorrectChar());
        /// <summary>
        /// Passing a kind from ExprSyntaxErrorType makes the compiler pick the mkErr overload that
        /// calls createSyntaxError, so this field is a syntax error.
        /// </summary>
        public static readonly ExprErrorType SNTX_ERR_INCORR_ESCAPE = mkErr(ExprSyntaxErrorType.createIncorrectEscape());
        /// <summary>
        /// The parse-side PARSE_ERR_UNEXPECT_END below shares the idea but comes from the other
        /// factory and is wrapped by the other overload, so the two fields are separate values.
        /// </summary>
        public static readonly ExprErrorType SNTX_ERR_UNEXPECT_END = mkErr(ExprSyntaxErrorType.createUnexpectedEnd());
        public static readonly ExprErrorType SNTX_ERR_BAD_VAR_REF = mkErr(ExprSyntaxErrorType.createBadVarRef());
        /// <summary>
        /// Built as a parse error although its name has no PARSE_ERR prefix, like EMPTY_EXPR_REF
        /// and ERROR_IN_EXPR_REF.
        /// </summary>
        public static readonly ExprErrorType EXPRREF_CYCLE = mkErr(ExprSyntaxErrorType.createExprRefCycle());
        /// <summary>
        /// This is the last field built from the syntax factory; every field after it passes a
        /// parse kind or goes through mkParseErrExpectParams, so it is wrapped as a parse error.
        /// </summary>
        public static readonly ExprErrorType SNTX_ERR_INCORR_DATE = mkErr(ExprSyntaxErrorType.createIncorrectDate());
        /// <summary>
        /// Raised for running out of input during parsing, as opposed to the syntax-level end error
        /// above.
        /// </summary>
        public static readonly ExprErrorType PARSE_ERR_UNEXPECT_END = mkErr(ExprParseErrorType.createUnexpectedEnd());
        public static readonly ExprErrorType PARSE_ERR_OPER_LOST_ARGS = mkErr(ExprParseErrorType.createOperLostArgs());
        public static readonly ExprErrorType PARSE_ERR_EXPR_BAD_NUMBER_OF_SUBS = mkErr(ExprParseErrorType.createExprBadNumberOfElem());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_RPAR = mkErr(ExprParseErrorType.createExpectRPar());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_LPAR = mkErr(ExprParseErrorType.createExpectLPar());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_VAR_REF = mkErr(ExprParseErrorType.createExpectVarRef());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_LPAR_OR_COLON = mkErr(ExprParseErrorType.createExpectLParOrColon());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_COMMA = mkErr(ExprParseErrorType.createExpectComma());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_RPAR_OR_COMMA = mkErr(ExprParseErrorType.createExpectRParOrComma());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_END = mkErr(ExprParseErrorType.createExpectEnd());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_BEG_EXPR = mkErr(ExprParseErrorType.createExpectBegExpr());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_OPER = mkErr(ExprParseErrorType.createExpectOper());
        public static readonly ExprErrorType PARSE_ERR_EMPTY_VAR_REF = mkErr(ExprParseErrorType.createEmptyVarRef());
        /// <summary>
        /// Like ERROR_IN_EXPR_REF further down, the name has no prefix but the argument type alone
        /// routes it through createParseError.
        /// </summary>
        public static readonly ExprErrorType EMPTY_EXPR_REF = mkErr(ExprParseErrorType.createEmptyExprRef());
        public static readonly ExprErrorType PARSE_ERR_UNKNOWN_FUNCTION = mkErr(ExprParseErrorType.createUnknownFunction());
        public static readonly ExprErrorType PARSE_ERR_UNKNOWN_DATE_PART = mkErr(ExprParseErrorType.createUnknownDatePart());
        public static readonly ExprErrorType PARSE_ERR_UNKNOWN_LOCAL_REF = mkErr(ExprParseErrorType.createUnknownLocalRef());
        public static readonly ExprErrorType PARSE_ERR_UNKNOWN_FOLIO_KIND = mkErr(ExprParseErrorType.createUnknownFolioKind());
        /// <summary>
        /// Exact counts come from the parameterised factory; the one-or-two case has its own fixed
        /// kind instead.
        /// </summary>
        public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_0_PARS = mkParseErrExpectParams(0);
        /// <summary>
        /// Each exact-count field runs the public helper once at initialization, for example 1
        /// becomes createExpectParams(1) wrapped by createParseError. Calling the helper again with
        /// the same count runs the factories again rather than returning this field.
        /// </summary>
        public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_1_PAR = mkParseErrExpectParams(1);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_2_PARS = mkParseErrExpectParams(2);
        /// <summary>
        /// The one-or-two case is placed among the exact counts but takes a fixed kind with no
        /// count argument, unlike its neighbours.
        /// </summary>
        public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_1_OR_2_PAR = mkErr(ExprParseErrorType.createExpectExact1Or2Pars());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_3_PARS = mkParseErrExpectParams(3);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_4_PARS = mkParseErrExpectParams(4);
        /// <summary>
        /// The at-least and constant-parameter variants carry their count in the factory name
        /// rather than as an argument, so only the listed counts exist for them.
        /// </summary>
        public static readonly ExprErrorType PARSE_ERR_EXPECT_AT_LEAST_1_PAR = mkErr(ExprParseErrorType.createExpectLeast1Par());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_AT_LEAST_2_PARS = mkErr(ExprParseErrorType.createExpectLeast2Pars());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_1_PAR = mkErr(ExprParseErrorType.createExpectConst1Par());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_2_PAR = mkErr(ExprParseErrorType.createExpectConst2Par());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_3_PAR = mkErr(ExprParseErrorType.createExpectConst3Par());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_4_PAR = mkErr(ExprParseErrorType.createExpectConst4Par());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_5_PAR = mkErr(ExprParseErrorType.createExpectConst5Par());
        /// <summary>
        /// The expect and not-expect domain errors are separate kinds, each wrapped once here.
        /// </summary>
        public static readonly ExprErrorType PARSE_ERR_EXPECT_DOMAIN_EXPR = mkErr(ExprParseErrorType.createExpectDomainExpr());
        public static readonly ExprErrorType PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR = mkErr(ExprParseErrorType.createNotExpectDomainExpr());
        public static readonly ExprErrorType PARSE_ERR_UNKNOWN_LANG = mkErr(ExprParseErrorType.createUnknownLang());
        public static readonly ExprErrorType PARSE_ERR_UNKNOWN_FORMAT = mkErr(ExprParseErrorType.createUnknownFormat());
        public static readonly ExprErrorType ERROR_IN_EXPR_REF = mkErr(ExprParseErrorType.createErrorInExprRef());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_ENVREF = mkErr(ExprParseErrorType.createExpectEnvRef());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_LOCAL = mkErr(ExprParseErrorType.createExpectLocal());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_STRING = mkErr(ExprParseErrorType.createExpectString());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_FOR_EXPR = mkErr(ExprParseErrorType.createExpectForExpr());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_GROUP_ITEM = mkErr(ExprParseErrorType.createExpectGroupItem());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_TABLE_NAME = mkErr(ExprParseErrorType.createExpectTableName());
        public static readonly ExprErrorType PARSE_ERR_EXPECT_GROUP_BY_FOR_EXPR = mkErr(ExprParseErrorType.createExpectGroupByForExpr());
      
        /// <summary>
        /// Public so that counts without a prebuilt field can get an error value built the same
        /// way.
        /// </summary>
        public static ExprErrorType mkParseErrExpectParams(int numberOfParams)
        {
            // No range check is made on numberOfParams; any int, including zero, is passed to
            // createExpectParams as given, and the result is always wrapped as a parse error.
            return mkErr(ExprParseErrorType.createExpectParams(numberOfParams));
        }

        /// <summary>
        /// Two overloads chosen by argument type decide whether an error is wrapped as parse or
        /// syntax.
        /// </summary>
        private static ExprErrorType mkErr(ExprParseErrorType type)
        {
            // Chosen at compile time whenever the argument's static type is ExprParseErrorType;
            // the runtime value plays no part in the choice.
            return ExprErrorType.createParseError(type);
        }

        private static ExprErrorType mkErr(ExprSyntaxErrorType type)
        {
            // Syntax counterpart of the overload above, reached only when the argument is typed as
            // ExprSyntaxErrorType.
            return ExprErrorType.createSyntaxError(type);
        }
     }
}
