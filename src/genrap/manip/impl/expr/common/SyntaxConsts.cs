/*
 * Holds the spellings of an expression syntax as constants: function and keyword names, date-part
 * and language words, single-character delimiters and operators, and multi-character operators.
 * Many names come as a pair suffixed _1 and _2, mostly a lowercase and a camelCase form of one
 * word, such as strlen and strLen. The class only declares values and holds no logic.
 */
namespace genrap.manip.impl.expr.common
{
    /// <summary>
    /// Every member is const except WORDY_DEFAULT_FORMAT, and const values are copied into each
    /// compiled caller, so a changed value reaches another assembly only after that assembly is
    /// rebuilt.
    /// </summary>
    public class SyntaxConsts
    {
        public const string TRUETEXT = "true";
        public const string FALSETEXT = "false";
        public const string STRLEN_1 = "strlen";
        public const string STRLEN_2 = "strLen";
        public const string NVL = "nvl";
        /// <summary>
        /// Not every pair differs only in case: SUBSTRING_1 is "substr" against "subString", and
        /// TOSTRING_1, TODECIMAL_1 and TOINTEGER_1 use the bare words string, decimal and int.
        /// </summary>
        public const string TOSTRING_1 = "string";
        public const string TOSTRING_2 = "toString";
        public const string ROUND = "round";
        public const string TODECIMAL_1 = "decimal";
        public const string TODECIMAL_2 = "toDecimal";
        public const string TOINTEGER_1 = "int";
        public const string TOINTEGER_2 = "toInteger";
        public const string ISNULL_1 = "isnull";
        public const string ISNULL_2 = "isNull";
        public const string STRCAT_1 = "strcat";
        public const string STRCAT_2 = "strCat";
        public const string STRPREFIX_1 = "strprefix";
        public const string STRPREFIX_2 = "strPrefix";
        public const string STRSUFFIX_1 = "strsuffix";
        public const string STRSUFFIX_2 = "strSuffix";
        public const string STRPOS_1 = "strpos";
        public const string STRPOS_2 = "strPos";
        public const string SUBSTRING_1 = "substr";
        public const string SUBSTRING_2 = "subString";
        /// <summary>
        /// min and max are separate strings from minimum and maximum further down, so matching one
        /// spelling does not match the other.
        /// </summary>
        public const string MIN = "min";
        public const string MAX = "max";
        public const string AVG = "avg";
        public const string SUM = "sum";
        public const string EXISTS = "exists";
        public const string COUNT = "count";
        public const string SQL = "sql";
        public const string IN = "in";
        public const string IFELSE_1 = "if";
        public const string IFELSE_2 = "ifElse";
        public const string PARAM = "param";
        public const string WHERE = "where";
        public const string TODAY = "today";
        public const string EXTRACTDATE_1 = "extractdate";
        public const string EXTRACTDATE_2 = "extractDate";
        public const string EXTRACTTIME_1 = "extracttime";
        public const string EXTRACTTIME_2 = "extractTime";
        public const string CREATEDATE_1 = "createdate";
        public const string CREATEDATE_2 = "createDate";
        public const string CREATETIME_1 = "createtime";
        public const string CREATETIME_2 = "createTime";
        public const string DATEDIFF_1 = "datediff";
        public const string DATEDIFF_2 = "dateDiff";
        public const string DATEADD_1 = "dateadd";
        public const string DATEADD_2 = "dateAdd";
        public const string DATEPART_1 = "datepart";
        public const string DATEPART_2 = "datePart";
        /// <summary>
        /// Date-part words, all lowercase, with no camelCase alternatives, unlike the function
        /// names above.
        /// </summary>
        public const string DP_YEAR = "year";
        public const string DP_QUARTER = "quarter";
        public const string DP_MONTH = "month";
        public const string DP_DAYOFYEAR = "dayofyear";
        public const string DP_DAY = "day";
        public const string DP_WEEK = "week";
        public const string DP_HOUR = "hour";
        public const string DP_MINUTE = "minute";
        public const string DP_SECOND = "second";
        public const string DP_MILIS = "milis";
        public const string FOLIO_CUR_PAGE = "page";
        public const string FOLIO_BEFORE_PAGE = "past";
        public const string FOLIO_BEFORE_NEXT_PAGE = "present";
        public const string FOLIO = "folio";
        public const string JOIN = "join";
        public const string WORDY = "wordy";
        public const string CONST_E = "e";
        public const string CONST_PI = "pi";
        public const string ABS = "abs";
        public const string EXP = "exp";
        public const string SQR = "sqr";
        public const string CUBE = "cube";
        public const string LN = "ln";
        public const string LOG2 = "log2";
        public const string LOG10 = "log10";
        public const string SQRT = "sqrt";
        public const string CUBE_ROOT = "cbrt";
        public const string SIGN = "sign";
        public const string SIN = "sin";
        public const string COS = "cos";
        public const string TAN = "tan";
        public const string COT = "cot";
        public const string TO_DEGREES = "degrees";
        public const string TO_RADIANS = "radians";
        public const string FLOOR = "floor";
        public const string CEIL = "ceil";
        public const string ROOT = "root";
        public const string LOG = "log";
        public const string POWER = "power";
        public const string MOD = "mod";
        public const string DIVIDE = "div";
        public const string MINIMUM = "minimum";
        public const string MAXIMUM = "maximum";
        public const string TRIM = "trim";
        public const string LOWER = "lower";
        public const string UPPER = "upper";
        public const string REPLACE = "replace";
        public const string EXTRACT = "extract";
        public const string LPAD = "lpad";
        public const string RPAD = "rpad";
        /// <summary>
        /// Single-character tokens are char constants, so they compare against one input character
        /// rather than a string.
        /// </summary>
        public const char LPAR = '(';
        public const char RPAR = ')';
        public const char STRING_QUOTATION = '"';
        public const char STRING_ESCAPE = '\\';
        public const char STRING_X_ESCAPE = 'x';
        public const char STRING_U_ESCAPE = 'u';
        public const char LOCAL_PREFIX1 = '#';
        public const char LOCAL_PREFIX2 = '@';
        public const char COLON = ':';
        public const char COMMA = ',';
        public const char SPACEBAR = ' ';
        public const char IDENT_ESC = '%';
        /// <summary>
        /// QTY_MANY and MUL share '*', and DIV and SLASH share '/', so the character alone cannot
        /// tell these roles apart; only the surrounding context can.
        /// </summary>
        public const char QTY_MANY = '*';
        public const char NOT = '!';
        public const char ADD = '+';
        public const char SUB = '-';
        public const char MUL = '*';
        public const char DIV = '/';
        public const char LT = '<';
        public const char GT = '>';
        public const char DOT = '.';
        public const char SLASH = '/';
        public const char VAR_END = ']';
        public const char VAR_BEGIN = '[';
        /// <summary>
        /// Several operators are prefixes of others: '|' of '||', '&amp;' of '&amp;&amp;', '=' of
        /// '==', '&lt;' of '&lt;=', '&lt;&gt;' and '&lt;-', '&gt;' of '&gt;=', '!' of '!=', '-' of
        /// '-&gt;', '.' of '..'. A matcher has to try the longer form first, or it reads '||' as
        /// two '|'.
        /// </summary>
        public const string OR_1 = "||";
        public const string OR_2 = "|";
        public const string AND_1 = "&&";
        public const string AND_2 = "&";
        public const string EQUAL_1 = "==";
        public const string EQUAL_2 = "=";
        public const string NOT_EQUAL_1 = "!=";
        public const string NOT_EQUAL_2 = "<>";
        public const string LT_EQUAL = "<=";
        public const string GT_EQUAL = ">=";
        public const string OUTER = "..";
        /// <summary>
        /// COLON with a SPACEBAR on each side.
        /// </summary>
        public const string COLON_WITH_SPACEBAR = " : ";
        public const string REL_FWD = "->";
        public const string REL_BACKWD = "<-";
        public const string ON = "on";
        public const string ITER_DETAILS = "details";
        public const string GROUP_BY = "groupby";
        public const string GROUP_ITEM_LINK = "link";
        public const string GROUP_ITEM_VALUE = "expr";
        public const string VALUE_REF = "valueref";
        public const string ROW = "row";
        public const string EXPRESSION = "expression";
        public const string EVEN_ROW = "evenrow";
        public const string ODD_ROW = "oddrow";
        /// <summary>
        /// Lowercase two-letter ISO 639-1 language codes.
        /// </summary>
        public const string LANG_PL = "pl";
        public const string LANG_EN = "en";
        public const string LANG_FR = "fr";
        public const string LANG_DE = "de";
        /// <summary>
        /// One-letter format codes for WORDY; '-' here is also the value of SUB.
        /// </summary>
        public const char WORDY_TEXT_FORMAT = 't';
        public const char WORDY_NUMBER_FORMAT = 'n';
        public const char WORDY_NONE_FORMAT = '-';
        /// <summary>
        /// It is static readonly rather than const, so it is read at run time instead of being
        /// compiled into callers, and it cannot serve as a switch case label or attribute argument.
        /// Its value equals WORDY_TEXT_FORMAT as a one-character string.
        /// </summary>
        public static readonly string WORDY_DEFAULT_FORMAT = "t";
    }
}
