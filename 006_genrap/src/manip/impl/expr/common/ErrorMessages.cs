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
        public static readonly ExprErrorType SNTX_ERR_INCORR_CHAR = mkErr(ExprSyntaxErrorType.INCORRECT_CHAR);
        public static readonly ExprErrorType SNTX_ERR_INCORR_ESCAPE = mkErr(ExprSyntaxErrorType.INCORRECT_ESCAPE);
        public static readonly ExprErrorType SNTX_ERR_UNEXPECT_END = mkErr(ExprSyntaxErrorType.UNEXPECTED_END);
        public static readonly ExprErrorType SNTX_ERR_BAD_VAR_REF = mkErr(ExprSyntaxErrorType.BAD_VAR_REF);
        /// <summary>
        /// Built as a parse error although its name has no PARSE_ERR prefix, like EMPTY_EXPR_REF
        /// and ERROR_IN_EXPR_REF.
        /// </summary>
        public static readonly ExprErrorType EXPRREF_CYCLE = mkErr(ExprParseErrorType.EXPRREF_CYCLE);
        public static readonly ExprErrorType SNTX_ERR_INCORR_DATE = mkErr(ExprSyntaxErrorType.INCORRECT_DATE);
        public static readonly ExprErrorType PARSE_ERR_UNEXPECT_END = mkErr(ExprParseErrorType.UNEXPECTED_END);
        public static readonly ExprErrorType PARSE_ERR_OPER_LOST_ARGS = mkErr(ExprParseErrorType.OPER_LOST_ARGS);
        public static readonly ExprErrorType PARSE_ERR_EXPR_BAD_NUMBER_OF_SUBS = mkErr(ExprParseErrorType.EXPR_BAD_NUMBER_OF_SUBS);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_RPAR = mkErr(ExprParseErrorType.EXPECT_RPAR);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_LPAR = mkErr(ExprParseErrorType.EXPECT_LPAR);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_VAR_REF = mkErr(ExprParseErrorType.EXPECT_VAR_REF);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_LPAR_OR_COLON = mkErr(ExprParseErrorType.EXPECT_LPAR_OR_COLON);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_COMMA = mkErr(ExprParseErrorType.EXPECT_COMMA);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_RPAR_OR_COMMA = mkErr(ExprParseErrorType.EXPECT_RPAR_OR_COMMA);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_END = mkErr(ExprParseErrorType.EXPECT_END);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_BEG_EXPR = mkErr(ExprParseErrorType.EXPECT_BEG_EXPR);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_OPER = mkErr(ExprParseErrorType.EXPECT_OPER);
        public static readonly ExprErrorType PARSE_ERR_EMPTY_VAR_REF = mkErr(ExprParseErrorType.EMPTY_VAR_REF);
        public static readonly ExprErrorType EMPTY_EXPR_REF = mkErr(ExprParseErrorType.EMPTY_EXPR_REF);
        public static readonly ExprErrorType PARSE_ERR_UNKNOWN_FUNCTION = mkErr(ExprParseErrorType.UNKNOWN_FUNCTION);
        public static readonly ExprErrorType PARSE_ERR_UNKNOWN_DATE_PART = mkErr(ExprParseErrorType.UNKNOWN_DATE_PART);
        public static readonly ExprErrorType PARSE_ERR_UNKNOWN_LOCAL_REF = mkErr(ExprParseErrorType.UNKNOWN_LOCAL_REF);
        public static readonly ExprErrorType PARSE_ERR_UNKNOWN_FOLIO_KIND = mkErr(ExprParseErrorType.UNKNOWN_FOLIO_KIND);
        /// <summary>
        /// Exact counts come from the parameterised factory; the one-or-two case has its own fixed
        /// kind instead.
        /// </summary>
        public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_0_PARS = mkParseErrExpectParams(0);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_1_PAR = mkParseErrExpectParams(1);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_2_PARS = mkParseErrExpectParams(2);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_1_OR_2_PAR = mkErr(ExprParseErrorType.EXPECT_EXACT_1_OR_2_PARS);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_3_PARS = mkParseErrExpectParams(3);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_EXACT_4_PARS = mkParseErrExpectParams(4);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_AT_LEAST_1_PAR = mkErr(ExprParseErrorType.EXPECT_AT_LEAST_1_PAR);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_AT_LEAST_2_PARS = mkErr(ExprParseErrorType.EXPECT_AT_LEAST_2_PARS);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_1_PAR = mkErr(ExprParseErrorType.EXPECT_CONST_1_PAR);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_2_PAR = mkErr(ExprParseErrorType.EXPECT_CONST_2_PAR);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_3_PAR = mkErr(ExprParseErrorType.EXPECT_CONST_3_PAR);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_4_PAR = mkErr(ExprParseErrorType.EXPECT_CONST_4_PAR);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_CONST_5_PAR = mkErr(ExprParseErrorType.EXPECT_CONST_5_PAR);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_DOMAIN_EXPR = mkErr(ExprParseErrorType.EXPECT_DOMAIN_EXPR);
        public static readonly ExprErrorType PARSE_ERR_NOT_EXPECT_DOMAIN_EXPR = mkErr(ExprParseErrorType.NOT_EXPECT_DOMAIN_EXPR);
        public static readonly ExprErrorType PARSE_ERR_UNKNOWN_LANG = mkErr(ExprParseErrorType.UNKNOWN_LANGUAGE);
        public static readonly ExprErrorType PARSE_ERR_UNKNOWN_FORMAT = mkErr(ExprParseErrorType.UNKNOWN_FORMAT);
        public static readonly ExprErrorType ERROR_IN_EXPR_REF = mkErr(ExprParseErrorType.ERROR_IN_EXPRREF);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_ENVREF = mkErr(ExprParseErrorType.EXPECT_EXPRREF);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_LOCAL = mkErr(ExprParseErrorType.EXPECT_LOCALREF);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_STRING = mkErr(ExprParseErrorType.EXPECT_STRING);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_FOR_EXPR = mkErr(ExprParseErrorType.EXPECT_FOR_EXPR);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_GROUP_ITEM = mkErr(ExprParseErrorType.EXPECT_GROUP_ITEM);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_TABLE_NAME = mkErr(ExprParseErrorType.EXPECT_TABLE_NAME);
        public static readonly ExprErrorType PARSE_ERR_EXPECT_GROUP_BY_FOR_EXPR = mkErr(ExprParseErrorType.EXPECT_GROUP_BY_FOR_EXPR);
      
        /// <summary>
        /// Public so that counts without a prebuilt field can get an error value built the same
        /// way.
        /// </summary>
        public static ExprErrorType mkParseErrExpectParams(int numberOfParams)
        {
            ExprErrorType err = mkErr(ExprParseErrorType.createExpectParams(numberOfParams));
            return err;
        }

        /// <summary>
        /// Two overloads chosen by argument type decide whether an error is wrapped as parse or
        /// syntax.
        /// </summary>
        private static ExprErrorType mkErr(ExprParseErrorType type)
        {
            ExprErrorType err = ExprErrorType.createParseError(type);
            return err;
        }

        private static ExprErrorType mkErr(ExprSyntaxErrorType type)
        {
            ExprErrorType err = ExprErrorType.createSyntaxError(type);
            return err;
        }
     }
}
