/*
 * Rewrites SQL containing brace escape sequences ({call}, {? = call}, {fn}, {d}, {t}, {ts},
 * {escape}, {oj}) into Oracle SQL in one left-to-right scan. parse resets the shared cursor and
 * buffers, then handleODBC walks the text. It copies plain characters and turns each '?' outside
 * quotes into a numbered bind such as :1. Each '{' goes through handleToken to a handler, which
 * writes its Oracle prefix and calls handleODBC again for the body. That nested call stops on the
 * matching '}', which the '{' case then consumes. All scan state lives in instance fields, so an
 * instance handles one parse at a time.
 */
using System;
using System.Runtime.CompilerServices;
using oracle.jdbc.dbaccess;
using StringBuffer = System.Text.StringBuilder;

namespace oracle.jdbc.driver
{
    public class OracleSql
    {
        /// <summary>
        /// Chooses the timestamp rewrite: when true, TO_DATE is used and fractional seconds are
        /// dropped; when false, TO_TIMESTAMP is used and they are kept. The constructor sets it to
        /// false.
        /// </summary>
        internal bool isV8Compatible;
        /// <summary>
        /// Number for the next bind placeholder. parse resets it to 1 and nextArgument increments
        /// it, so numbering runs through the whole statement, nested escapes included.
        /// </summary>
        internal int current_argument;
        /// <summary>
        /// Read cursor into odbc_sql, shared by every handler; each handler leaves it on the first
        /// character it has not consumed.
        /// </summary>
        internal int i;
        internal int length;
        /// <summary>
        /// Most recently read character; skipSpace and the scan loops update it, and several checks
        /// test it right after skipSpace instead of rereading the input.
        /// </summary>
        internal char c;
        /// <summary>
        /// Stays true until handleODBC consumes a quote, a LOCATE comma or any plain character, a
        /// leading space included. handleCall and handleFunction test it to decide whether to wrap
        /// the escape in BEGIN ... END;.
        /// </summary>
        internal bool first;
        /// <summary>
        /// Set between an opening and closing quote; while set, characters including '?' and braces
        /// are copied verbatim.
        /// </summary>
        internal bool in_string;
        internal string odbc_sql;
        internal StringBuffer oracle_sql;
        /// <summary>
        /// Scratch buffer reused for the escape keyword and for the scalar function name.
        /// </summary>
        internal StringBuffer token_buffer;
        /// <summary>
        /// Set by handleScalarFunction for LOCATE and read by the nested handleODBC call, which
        /// buffers both arguments and writes them swapped at ')' to fit INSTR's argument order.
        /// </summary>
        internal bool isLocate;
        public OracleSql()
        {
            isV8Compatible = false;
            this.isLocate = false;
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 32, 16, "OracleSql.OracleSql()");
            // Initial capacities only; both buffers grow as needed and are emptied before each
            // use.
            this.oracle_sql = new StringBuffer(128);
            this.token_buffer = new StringBuffer(32);
            if (OracleLog.TRACE)
                OracleLog.print(this, 1, 32, 16, "OracleSql.OracleSql:return");
        }
        /// <summary>
        /// Locked because the recursive handlers share all scan state through fields; a second
        /// caller entering mid-scan would disturb the cursor and the output.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual string parse(string a)
        {
            // Resets the scan state, so bind numbering restarts at :1 on every call.
            this.current_argument = 1;
            this.i = 0;
            this.first = true;
            this.in_string = false;
            this.oracle_sql.EnsureCapacity(this.length);
            this.oracle_sql.Length = 0;
            this.odbc_sql = a;
            // Taken after odbc_sql is replaced, because handleODBC and skipSpace bound every read
            // by it.
            this.length = (this.odbc_sql.Length);
            this.handleODBC();
            // handleODBC stops before the end only on an unmatched '}', so leftover input means a
            // stray closing brace, and its index is passed on as error 33. For input a}b the scan
            // stops at index 1.
            if (this.i < this.length)
            {
                int position = i;
                DBError.check_error(33, position);
            }
            return this.oracle_sql.ToString();
        }

        /// <summary>
        /// Main copy loop, also used recursively as the body scanner for every escape. It returns
        /// at the end of input or on a '}' that it leaves unconsumed for the caller. The LOCATE
        /// buffers are locals, so each nested call starts with its own empty pair.
        /// </summary>
        internal virtual void handleODBC()
        {
            StringBuffer firstArgument = new StringBuffer();
            StringBuffer secondArgument = new StringBuffer();
            int argumentIndex = 0;
            while (this.i < this.length)
            {
                this.c = (this.odbc_sql[this.i]);
                // Inside a literal, text is copied as is, so a '?' there never becomes a bind and
                // braces open no escape. A quote ends the literal; a doubled quote just closes and
                // reopens it, and the output is unchanged.
                if (this.in_string)
                {
                    (this.isLocate ? (argumentIndex == 1 ? secondArgument : firstArgument) : this.oracle_sql).Append(c);
                    if (this.c == 39)
                    {
                        this.in_string = false;
                    }
                    this.i++;
                    continue;
                }
                switch ((int)this.c)
                {
                    // An opening quote goes to the same target as the literal text, which is a
                    // LOCATE argument buffer while LOCATE mode is on.
                    case 39:
                        {
                            (this.isLocate ? (argumentIndex == 1 ? secondArgument : firstArgument) : this.oracle_sql).Append(c);
                            this.in_string = true;
                            this.i++;
                            this.first = false;
                            continue;

                        }
                    // Reads the escape keyword from letters, digits, '_', '$' or '?' after
                    // optional spaces, so {? = yields the token ? and {call yields call. The
                    // handler consumes the body through a nested handleODBC, after which the
                    // current character must be the closing '}'.
                    case 123:
                        {
                            this.token_buffer.Length = 0;
                            this.i++;
                            this.skipSpace();
                            while (this.i < this.length)
                            {
                                this.c = this.odbc_sql[this.i];
                                if ((Char.IsLetterOrDigit(c)) || c == '_' || c == '$' || c == '?')
                                {
                                    this.token_buffer.Append(c);
                                    this.i++;
                                    continue;
                                }
                                break;
                            }
                            this.handleToken(token_buffer.ToString());
                            this.c = (this.odbc_sql[this.i]);
                            if (this.c != 125)
                            {
                                string message = "" + (i) + ": Expecting \"}\" got \"" + (c) + "\"";
                                DBError.check_error(33, message);
                            }
                            this.i++;
                            continue;
                        }
                    // The unconsumed '}' tells the enclosing '{' case that this body is done. At
                    // top level it makes parse report leftover input.
                    case 125:
                        return;
                }
                // While LOCATE is open, every character except spaces and '(' goes to the argument
                // buffers; spaces and '(' still go straight to oracle_sql. For {fn LOCATE('x', c)}
                // the output is INSTR( c, 'x'): the space lands before the swapped arguments.
                if ((c != ' ' && c != 40) && this.isLocate)
                {
                    // The closing ')' writes the second argument, a comma, then the first argument
                    // (with any start position after it) and the paren, and ends LOCATE mode for
                    // the rest of this scan.
                    if (this.c == 41)
                    {
                        this.oracle_sql.Append(secondArgument);
                        this.oracle_sql.Append(", ");
                        this.oracle_sql.Append(firstArgument);
                        this.appendChar(oracle_sql, c);
                        this.isLocate = false;
                    }
                    if (firstArgument == null)
                    {
                        firstArgument = new StringBuffer();
                        secondArgument = new StringBuffer();
                    }
                    // 44 is ','; the first comma switches buffering to the second argument, and a
                    // later comma starts the optional start position, which follows the first.
                    if (this.c == 44)
                    {
                        if (argumentIndex >= 1)
                        {
                            // For LOCATE(a, b, 3) the first buffer becomes a, 3, so the output is
                            // INSTR(b, a, 3) up to spacing.
                            firstArgument.Append(", ");
                        }
                        argumentIndex = argumentIndex == 0 ? 1 : 2;
                        this.i++;
                        this.first = false;
                        continue;
                    }
                    else
                    {
                        if (argumentIndex != 1)
                        {
                            this.appendChar(firstArgument, c);
                        }
                        else
                        {
                            this.appendChar(secondArgument, c);
                        }
                    }
                }
                else
                {
                    // Normal path: plain characters are copied, and each '?' becomes the next :N
                    // bind.
                    this.appendChar(oracle_sql, c);
                }
                this.i++;
                this.first = false;
            }
        }

        /// <summary>
        /// Keyword dispatch is case-insensitive, and each handler starts with i on the character
        /// after the keyword. An unknown keyword gives error 34 with the position and the token.
        /// </summary>
        internal virtual void handleToken(string token)
        {
            if (string.Equals(token, "?", StringComparison.OrdinalIgnoreCase))
            {
                this.handleFunction();
            }
            else if (string.Equals(token, "call", StringComparison.OrdinalIgnoreCase))
            {
                this.handleCall();
            }
            else if (string.Equals(token, "ts", StringComparison.OrdinalIgnoreCase))
            {
                this.handleTimestamp();
            }
            else if (string.Equals(token, "t", StringComparison.OrdinalIgnoreCase))
            {
                this.handleTime();
            }
            else if (string.Equals(token, "d", StringComparison.OrdinalIgnoreCase))
            {
                this.handleDate();
            }
            else if (string.Equals(token, "escape", StringComparison.OrdinalIgnoreCase))
            {
                this.handleEscape();
            }
            else if (string.Equals(token, "fn", StringComparison.OrdinalIgnoreCase))
            {
                this.handleScalarFunction();
            }
            else if (string.Equals(token, "oj", StringComparison.OrdinalIgnoreCase))
            {
                this.handleOuterJoin();
            }
            else
            {
                string message = "" + (i) + ": " + token;
                DBError.check_error(34, message);
            }
        }

        /// <summary>
        /// {? = call f(?)} becomes BEGIN :1 := f(:2); END; when it opens the statement, otherwise
        /// :1 := f(:2). The return bind is written first, so it always gets the lower number. The
        /// match on call is case-sensitive, unlike the keyword dispatch.
        /// </summary>
        internal virtual void handleFunction()
        {
            // Read before the body scan, because handleODBC clears first, and the closing END;
            // must match the opening BEGIN.
            bool wrapInBlock = this.first;
            if (wrapInBlock)
            {
                this.oracle_sql.Append("BEGIN ");
            }
            this.appendChar(oracle_sql, '?');
            this.skipSpace();
            if (this.c != 61)
            {
                string message = "" + (i) + ". Expecting \"=\" got \"" + (c) + "\"";
                DBError.check_error(33, message);
            }
            this.i++;
            this.skipSpace();
            if (string.CompareOrdinal(this.odbc_sql, this.i, "call", 0, 4) != 0)
            {
                string message = "" + (i) + ". Expecting \"call\"";
                DBError.check_error(33, message);
            }
            // Skips the four letters of call without checking what follows them; the procedure
            // text then comes after optional spaces.
            this.i += 4;
            this.oracle_sql.Append(" := ");
            this.skipSpace();
            this.handleODBC();
            if (wrapInBlock)
            {
                this.oracle_sql.Append("; END;");
            }
        }

        /// <summary>
        /// {call p(?)} becomes BEGIN p(:1); END; when it opens the statement, otherwise p(:1).
        /// </summary>
        internal virtual void handleCall()
        {
            bool wrapInBlock = this.first;
            if (wrapInBlock)
            {
                this.oracle_sql.Append("BEGIN ");
            }
            this.skipSpace();
            this.handleODBC();
            this.skipSpace();
            if (wrapInBlock)
            {
                this.oracle_sql.Append("; END;");
            }
        }

        /// <summary>
        /// In V8 mode the body is copied up to '}', but copying stops at the first '.', which drops
        /// the fractional seconds and the closing quote with them, so the quote is added back. On
        /// this path '?' is not turned into a bind. Otherwise the body goes through handleODBC, and
        /// the FF format keeps the fractions.
        /// </summary>
        internal virtual void handleTimestamp()
        {
            if (this.isV8Compatible)
            {
                this.oracle_sql.Append("TO_DATE (");
                this.skipSpace();
                bool truncated = false;
                while (this.i < this.length)
                {
                    this.c = odbc_sql[i];
                    // Stops on '}' without consuming it and leaves it for the check in the '{'
                    // case, as handleODBC does.
                    if (this.c == 125)
                    {
                        break;
                    }
                    if (!truncated)
                    {
                        if (this.c == 46)
                        {
                            truncated = true;
                        }
                        else
                        {
                            this.oracle_sql.Append(this.c);
                        }
                    }
                    this.i++;
                }
                if (truncated)
                {
                    this.oracle_sql.Append('\'');
                }
                this.oracle_sql.Append(", 'YYYY-MM-DD HH24:MI:SS')");
            }
            else
            {
                this.oracle_sql.Append("TO_TIMESTAMP (");
                this.skipSpace();
                this.handleODBC();
                this.oracle_sql.Append(", 'YYYY-MM-DD HH24:MI:SS.FF')");
            }
        }

        /// <summary>
        /// The body is scanned normally, so {t ?} becomes TO_DATE (:1, 'HH24:MI:SS') and a quoted
        /// literal is copied unchanged before the format.
        /// </summary>
        internal virtual void handleTime()
        {
            this.oracle_sql.Append("TO_DATE (");
            this.skipSpace();
            this.handleODBC();
            this.oracle_sql.Append(", 'HH24:MI:SS')");
        }

        /// <summary>
        /// {d ?} becomes TO_DATE (:1, 'YYYY-MM-DD'); the literal or bind is followed by the fixed
        /// date format.
        /// </summary>
        internal virtual void handleDate()
        {
            this.oracle_sql.Append("TO_DATE (");
            this.skipSpace();
            this.handleODBC();
            this.oracle_sql.Append(", 'YYYY-MM-DD')");
        }

        /// <summary>
        /// {escape '\'} becomes ESCAPE '\', the body copied through handleODBC.
        /// </summary>
        internal virtual void handleEscape()
        {
            this.oracle_sql.Append("ESCAPE ");
            this.skipSpace();
            this.handleODBC();
        }

        /// <summary>
        /// The first i++ skips the one character that ended fn, normally a space, without checking
        /// it. The name is read like a keyword and upper-cased, so matching ignores case. It then
        /// maps to an Oracle name, to a replacement prefix, or to error 34 when no mapping exists.
        /// </summary>
        internal virtual void handleScalarFunction()
        {
            this.token_buffer.Length = 0;
            this.i++;
            this.skipSpace();
            while (this.i < this.length)
            {
                this.c = this.odbc_sql[this.i];
                if ((Char.IsLetterOrDigit(c)) || c == '_' || c == '$' || c == '?')
                {
                    this.token_buffer.Append(c);
                    this.i++;
                    continue;
                }
                break;
            }
            string name = this.token_buffer.ToString().ToUpper();
            if (name == "ABS")
            {
                this.usingFunctionName(name);
            }
            else if (name == "ACOS")
            {
                this.usingFunctionName(name);
            }
            else if (name == "ASIN")
            {
                this.usingFunctionName(name);
            }
            else if (name == "ATAN")
            {
                this.usingFunctionName(name);
            }
            else if (name == "ATAN2")
            {
                this.usingFunctionName(name);
            }
            else if (name == "CEILING")
            {
                this.usingFunctionName("CEIL");
            }
            else if (name == "COS")
            {
                this.usingFunctionName(name);
            }
            else if (name == "COT")
            {
                DBError.check_error(34, name);
            }
            else if (name == "DEGREES")
            {
                DBError.check_error(34, name);
            }
            else if (name == "EXP")
            {
                this.usingFunctionName(name);
            }
            else if (name == "FLOOR")
            {
                this.usingFunctionName(name);
            }
            else if (name == "LOG")
            {
                this.usingFunctionName("LN");
            }
            else if (name == "LOG10")
            {
                // LOG10(x) becomes LOG ( 10, x): the prefix takes the place of the consumed '('
                // and the caller's own ')' closes it.
                this.replacingFunctionPrefix("LOG ( 10, ");
            }
            else if (name == "MOD")
            {
                this.usingFunctionName(name);
            }
            else if (name == "PI")
            {
                // PI() becomes the constant in parentheses: the empty argument list leaves only
                // the closing paren after it.
                this.replacingFunctionPrefix("( 3.141592653589793238462643383279502884197169399375 ");
            }
            else if (name == "POWER")
            {
                this.usingFunctionName(name);
            }
            else if (name == "RADIANS")
            {
                DBError.check_error(34, name);
            }
            else if (name == "RAND")
            {
                DBError.check_error(34, name);
            }
            else if (name == "ROUND")
            {
                this.usingFunctionName(name);
            }
            else if (name == "SIGN")
            {
                this.usingFunctionName(name);
            }
            else if (name == "SIN")
            {
                this.usingFunctionName(name);
            }
            else if (name == "SQRT")
            {
                this.usingFunctionName(name);
            }
            else if (name == "TAN")
            {
                this.usingFunctionName(name);
            }
            else if (name == "TRUNCATE")
            {
                this.usingFunctionName("TRUNC");
            }
            else if (name == "ASCII")
            {
                this.usingFunctionName(name);
            }
            else if (name == "CHAR")
            {
                this.usingFunctionName("CHR");
            }
            else if (name == "CONCAT")
            {
                this.usingFunctionName(name);
            }
            else if (name == "DIFFERENCE")
            {
                DBError.check_error(34, name);
            }
            else if (name == "INSERT")
            {
                DBError.check_error(34, name);
            }
            else if (name == "LCASE")
            {
                this.usingFunctionName("LOWER");
            }
            else if (name == "LEFT")
            {
                DBError.check_error(34, name);
            }
            else if (name == "LENGTH")
            {
                this.usingFunctionName(name);
            }
            else if (name == "LOCATE")
            {
                // Set before usingFunctionName so that the nested handleODBC scanning the argument
                // list buffers and swaps the arguments.
                this.isLocate = true;
                this.usingFunctionName("INSTR");
            }
            else if (name == "LTRIM")
            {
                this.usingFunctionName(name);
            }
            else if (name == "REPEAT")
            {
                DBError.check_error(34, name);
            }
            else if (name == "REPLACE")
            {
                this.usingFunctionName(name);
            }
            else if (name == "RIGHT")
            {
                DBError.check_error(34, name);
            }
            else if (name == "RTRIM")
            {
                this.usingFunctionName(name);
            }
            else if (name == "SOUNDEX")
            {
                this.usingFunctionName(name);
            }
            else if (name == "SPACE")
            {
                DBError.check_error(34, name);
            }
            else if (name == "SUBSTRING")
            {
                this.usingFunctionName("SUBSTR");
            }
            else if (name == "UCASE")
            {
                this.usingFunctionName("UPPER");
            }
            else if (name == "CURDATE")
            {
                // CURDATE() becomes (CURRENT_DATE); CURTIME and NOW both map to CURRENT_TIMESTAMP
                // the same way.
                this.replacingFunctionPrefix("(CURRENT_DATE");
            }
            else if (name == "CURTIME")
            {
                this.replacingFunctionPrefix("(CURRENT_TIMESTAMP");
            }
            else if (name == "DAYNAME")
            {
                DBError.check_error(34, name);
            }
            else if (name == "DAYOFMONTH")
            {
                // DAYOFMONTH(d) becomes EXTRACT ( DAY FROM d); HOUR, MINUTE, MONTH, SECOND and
                // YEAR follow the same pattern.
                this.replacingFunctionPrefix("EXTRACT ( DAY FROM ");
            }
            else if (name == "DAYOFWEEK")
            {
                DBError.check_error(34, name);
            }
            else if (name == "DAYOFYEAR")
            {
                DBError.check_error(34, name);
            }
            else if (name == "HOUR")
            {
                this.replacingFunctionPrefix("EXTRACT ( HOUR FROM ");
            }
            else if (name == "MINUTE")
            {
                this.replacingFunctionPrefix("EXTRACT ( MINUTE FROM ");
            }
            else if (name == "MONTH")
            {
                this.replacingFunctionPrefix("EXTRACT ( MONTH FROM ");
            }
            else if (name == "MONTHNAME")
            {
                DBError.check_error(34, name);
            }
            else if (name == "NOW")
            {
                this.replacingFunctionPrefix("(CURRENT_TIMESTAMP");
            }
            else if (name == "QUARTER")
            {
                DBError.check_error(34, name);
            }
            else if (name == "SECOND")
            {
                this.replacingFunctionPrefix("EXTRACT ( SECOND FROM ");
            }
            else if (name == "TIMESTAMPADD")
            {
                DBError.check_error(34, name);
            }
            else if (name == "TIMESTAMPDIFF")
            {
                DBError.check_error(34, name);
            }
            else if (name == "WEEK")
            {
                DBError.check_error(34, name);
            }
            else if (name == "YEAR")
            {
                this.replacingFunctionPrefix("EXTRACT ( YEAR FROM ");
            }
            else if (name == "DATABASE")
            {
                DBError.check_error(34, name);
            }
            else if (name == "IFNULL")
            {
                DBError.check_error(34, name);
            }
            else if (name == "USER")
            {
                this.replacingFunctionPrefix("(USER");
            }
            else if (name == "CONVERT")
            {
                DBError.check_error(34, name);
            }
            else
            {
                DBError.check_error(34, name);
            }
        }

        /// <summary>
        /// Writes the Oracle name and lets handleODBC copy the argument list, parentheses included,
        /// up to the escape's '}'. For example, {fn UCASE(?)} becomes UPPER(:1).
        /// </summary>
        internal virtual void usingFunctionName(string a)
        {
            this.oracle_sql.Append(a);
            this.skipSpace();
            this.handleODBC();
        }

        /// <summary>
        /// Used where the Oracle form is not a plain rename. A '(' must come next; it is consumed
        /// and replaced by a prefix that supplies its own opening paren, so the body and its ')'
        /// complete the expression. A missing '(' is reported as error 33.
        /// </summary>
        internal virtual void replacingFunctionPrefix(string a)
        {
            this.skipSpace();
            bool hasParenthesis = false;
            if (this.i < this.length)
            {
                this.c = (this.odbc_sql[this.i]);
                if (c == 40)
                {
                    this.i++;
                    hasParenthesis = true;
                }
            }
            if (!hasParenthesis)
            {
                DBError.check_error(33);
            }
            this.oracle_sql.Append(a);
            this.skipSpace();
            this.handleODBC();
        }

        /// <summary>
        /// The join text is kept as written, only wrapped in ( and ) with spaces, and any '?' in it
        /// still becomes a bind.
        /// </summary>
        internal virtual void handleOuterJoin()
        {
            this.oracle_sql.Append(" ( ");
            this.skipSpace();
            this.handleODBC();
            this.oracle_sql.Append(" ) ");
        }

        /// <summary>
        /// Builds ':' plus the counter, then advances it; the third '?' outside quotes yields :3.
        /// </summary>
        internal virtual string nextArgument()
        {
            string result;
            StringBuffer buffer = new StringBuffer(":");
            result = buffer.Append(this.current_argument).ToString();
            this.current_argument++;
            return result;
        }
        /// <summary>
        /// Plain text and function arguments pass through here, which is what numbers the binds in
        /// source order.
        /// </summary>
        internal virtual void appendChar(StringBuffer aSB, char b)
        {
            if (b == '?')
            {
                aSB.Append(this.nextArgument());
            }
            else
            {
                aSB.Append(b);
            }
        }
        /// <summary>
        /// Only the space character is skipped, not tabs or newlines. On return c holds the first
        /// non-space character; if the input ends first, c keeps its earlier value.
        /// </summary>
        internal virtual void skipSpace()
        {
            while (this.i < this.length)
            {
                this.c = odbc_sql[i];
                if (c != ' ')
                {
                    break;
                }
                this.i++;
            }
        }
    }
}
