/*
 * Renders expression trees from the report and query model as text in a compact expression syntax,
 * using user-facing names for entities, attributes, relations and functions where the naming
 * service has them. Each public static entry point builds a fresh writer with its own buffer, runs
 * one private print walk over the tree, and returns the text through dispose, so a writer instance
 * is used for a single walk. The walk dispatches on each node's kind and recurses into children.
 * Whenever it enters an iteration scope, such as a filter, an aggregation body or a group-by
 * expression item, it pushes a new query environment so attributes there resolve against the
 * iterated entity. Operator operands get brackets only when operator priorities require them. The
 * printNice variants set the special flag, which adds mark, cut and shift calls on the buffer at
 * argument and operator boundaries; the other entry points leave those calls out.
 */
using genrap.manip.impl.common;
using genrap.manip.impl.common.helpers;
using genrap.manip.impl.err;
using genrap.manip.impl.expr.parser;
using genrap.manip.impl.types;
using genrap.odl.helpers;
using genrap.ufn;
using genrap.ufn.intf;
using genrap.ufn.intf.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.datatypes;
using ocean.common;
using com.ms.vjsharp.lang;
using Integer = java.lang.Integer;
using ERSchema = genrap.odl.intf.types.erschema.ERSchema;
using ExprKind = genrap.reportschema.document.ExprKind;
using FolioSumKind = genrap.reportschema.document.FolioSumKind;
using NewLocalExpr = genrap.reportschema.document.NewLocalExpr;
using NewFolioSum = genrap.reportschema.document.NewFolioSum;
using Wordy = genrap.reportschema.document.Wordy;
using WordyLang = genrap.reportschema.document.WordyLang;

namespace genrap.manip.impl.expr {
    /// <summary>
    /// Pretty print of QExpr structure.
    /// </summary>
    public class PrettyExprWriter {
        /// <summary>
        /// User-facing name table, passed to every UFN lookup for entity, attribute, relation and
        /// function names.
        /// </summary>
        private readonly genrap.ufn.intf.types.UFNames ufn;
        /// <summary>
        /// Schema used to push query environments and to resolve link paths to their target
        /// entities.
        /// </summary>
        private readonly genrap.odl.intf.types.erschema.ERSchema er;
        /// <summary>
        /// Only consumer is CutInliner, which inlines an aggregation's iteration before its
        /// environment is pushed.
        /// </summary>
        private readonly genrap.odl.intf.types.query.ExprDict exprDict;
        /// <summary>
        /// Receives all output. It is created per writer and read once through dispose.
        /// </summary>
        private readonly SpecialStringBuffer buffer;
        /// <summary>
        /// True only for the printNice entry points. It gates every mark, cut and shift call on the
        /// buffer.
        /// </summary>
        private readonly bool special;
        private PrettyExprWriter(genrap.ufn.intf.types.UFNames ufn, genrap.odl.intf.types.erschema.ERSchema er, genrap.odl.intf.types.query.ExprDict exprDict, bool special) {
            this.ufn = ufn;
            this.er = er;
            this.exprDict = exprDict;
            this.buffer = new SpecialStringBuffer();
            this.special = special;
        }
        /// <summary>
        /// Returns the accumulated text. Each static entry point calls it exactly once, after its
        /// single print walk.
        /// </summary>
        private string dispose() {
            return this.buffer.dispose();
        }
        /// <summary>
        /// Entry point for report expressions. env is used for global and wordy parts, while
        /// folioEnv is used only for the argument of a folio sum.
        /// </summary>
        public static string print(ExprKind expr, genrap.ufn.intf.types.UFNames ufn, ERSchema er, QueryEnv env, QueryEnv folioEnv, ExprDict exprDict) {
            PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, false);
            writer.print(expr, env, folioEnv);
            return writer.dispose();
        }
        /// <summary>
        /// Builds the same non-special writer and runs the same walk as the matching print
        /// overload, so both return identical text for the same input.
        /// </summary>
        public static string printWithoutTest(ExprKind expr, genrap.ufn.intf.types.UFNames ufn, ERSchema er, QueryEnv env, QueryEnv folioEnv, ExprDict exprDict) {
            PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, false);
            writer.print(expr, env, folioEnv);
            return writer.dispose();
        }
        public static string print(ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, ERSchema er, QueryEnv env, ExprDict exprDict) {
            PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, false);
            writer.print(expr, env);
            return writer.dispose();
        }
        /// <summary>
        /// Same walk as print(ValueExpr, ...), but with the special flag on, so the buffer also
        /// receives mark, cut and shift calls.
        /// </summary>
        public static string printNice(ValueExpr expr, genrap.ufn.intf.types.UFNames ufn, ERSchema er, QueryEnv env, ExprDict exprDict) {
            PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, true);
            writer.print(expr, env);
            return writer.dispose();
        }
        public static string print(ForExpr expr, genrap.ufn.intf.types.UFNames ufn, ERSchema er, QueryEnv env, ExprDict exprDict) {
            PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, false);
            writer.printForExpr(expr, env);
            return writer.dispose();
        }
        /// <summary>
        /// Special-mode counterpart of print(ForExpr, ...); only the flag passed to the constructor
        /// differs.
        /// </summary>
        public static string printNice(ForExpr forExpr, genrap.ufn.intf.types.UFNames ufn, ERSchema er, QueryEnv env, ExprDict exprDict) {
            PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, true);
            writer.printForExpr(forExpr, env);
            return writer.dispose();
        }
        /// <summary>
        /// Writes the link as [envref/path]. Unlike the form used inside domains, the slash after
        /// the env reference is written even when the path is empty.
        /// </summary>
        public static string print(LinkExpr expr, genrap.ufn.intf.types.UFNames ufn, ERSchema er, QueryEnv env, ExprDict exprDict) {
            PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, false);
            writer.printLinkExprInBrackets(expr, env);
            return writer.dispose();
        }
        /// <summary>
        /// Builds the same non-special writer as print(ForExpr, ...), so the output is identical
        /// for the same input.
        /// </summary>
        public static string printWithoutTest(ForExpr expr, genrap.ufn.intf.types.UFNames ufn, ERSchema er, QueryEnv env, ExprDict exprDict) {
            PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, false);
            writer.printForExpr(expr, env);
            return writer.dispose();
        }
        /// <summary>
        /// Dispatches on the report expression kind. A global wraps a plain ValueExpr printed in
        /// env, a local goes to the report-specific printer, and an error is written as its own
        /// text. Any other kind throws.
        /// </summary>
        private void print(ExprKind expr, QueryEnv env, QueryEnv folioEnv) {
            if (expr.isGlobal()) {
                print(expr.asGlobal().getExpr(), env);
            }
            else if (expr.isLocal()) {
                print(expr.asLocal(), env, folioEnv);
            }
            else if (expr.isError()) {
                buffer.append(expr.asError());
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        private void print(NewLocalExpr expr, QueryEnv env, QueryEnv folioEnv) {
            if (expr.isFolioSum()) {
                print(expr.asFolioSum(), folioEnv);
            }
            else if (expr.isPageNr()) {
                buffer.append('#');
                buffer.append("page");
            }
            else if (expr.isPagesCount()) {
                buffer.append('@');
                buffer.append("page");
            }
            else if (expr.isRowNr()) {
                buffer.append('#');
                buffer.append("row");
            }
            else if (expr.isRowsCount()) {
                buffer.append('@');
                buffer.append("row");
            }
            else if (expr.isWordy()) {
                print(expr.asWordy(), env);
            }
            else if (expr.isEvenRow()) {
                buffer.append('#');
                buffer.append("evenrow");
            }
            else if (expr.isOddRow()) {
                buffer.append('#');
                buffer.append("oddrow");
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Example: a current-page sum of x prints #folio("page", x). The inner expression is
        /// printed in whatever environment the caller passes, which for report expressions is
        /// folioEnv.
        /// </summary>
        private void print(NewFolioSum sum, QueryEnv env) {
            buffer.append('#');
            buffer.append("folio");
            buffer.append('(');
            buffer.append('"');
            print(sum.getKind());
            buffer.append('"');
            buffer.append(',');
            buffer.append(' ');
            print(sum.getExpr().getExpr(), env);
            buffer.append(')');
        }
        /// <summary>
        /// Prints #wordy(value, major, minor, "format", "lang"). The last two arguments come from
        /// print(string), which writes its own leading comma and space.
        /// </summary>
        private void print(Wordy wordy, QueryEnv env) {
            buffer.append('#');
            buffer.append("wordy");
            buffer.append('(');
            print(wordy.getValue().getQuery().getExpr(), env);
            buffer.append(',');
            buffer.append(' ');
            print(wordy.getMajorText().getQuery().getExpr(), env);
            buffer.append(',');
            buffer.append(' ');
            print(wordy.getMinorText().getQuery().getExpr(), env);
            print(wordy.getFormatText());
            print(wordy.getTextLang());
            buffer.append(')');
        }
        /// <summary>
        /// Writes a comma, a space and the text in double quotes. Unlike printQuote, the text is
        /// not passed through escape.
        /// </summary>
        private void print(string text) {
            buffer.append(',');
            buffer.append(' ');
            buffer.append('"');
            buffer.append(text);
            buffer.append('"');
        }
        private void print(WordyLang l) {
            print(convert(l));
        }
        /// <summary>
        /// Maps the language to its two-letter code pl, en, fr or de. Any other language throws
        /// Err.err().
        /// </summary>
        private static string convert(WordyLang l) {
            string r;
            if (l.isPl()) {
                r = "pl";
            }
            else if (l.isEn()) {
                r = "en";
            }
            else if (l.isFr()) {
                r = "fr";
            }
            else if (l.isDe()) {
                r = "de";
            }
            else {
                throw Err.err();
            }
            return r;
        }
        /// <summary>
        /// Folio sum kinds print as page, past or present for current page, before page and before
        /// next page. Other kinds throw.
        /// </summary>
        private void print(FolioSumKind kind) {
            if (kind.isCurPage()) {
                buffer.append("page");
            }
            else if (kind.isBeforePage()) {
                buffer.append("past");
            }
            else if (kind.isBeforeNextPage()) {
                buffer.append("present");
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Central dispatch for value expressions. Each branch writes the complete node, unknown
        /// kinds throw inconsistentSchema, and an error node throws wrongData instead of printing.
        /// </summary>
        private void print(ValueExpr expr, QueryEnv env) {
            if (expr.isAttribute()) {
                printAttribute(expr.asAttribute(), env);
            }
            else if (expr.isBinaryExpr()) {
                printBinaryExpr(expr.asBinaryExpr(), env);
            }
            else if (expr.isConstVal()) {
                printConstVal(expr.asConstVal());
            }
            else if (expr.isMultiExpr()) {
                printMultiExpr(expr.asMultiExpr(), env);
            }
            else if (expr.isSpecialSql()) {
                printSpecialSql(expr.asSpecialSql());
            }
            else if (expr.isEmpty()) {
                printEmpty(expr.asEmpty());
            }
            else if (expr.isUnary()) {
                printUnary(expr.asUnary(), env);
            }
            else if (expr.isValueRef()) {
                printValueRef(expr.asValueRef());
            }
            else if (expr.isParentheses()) {
                // Explicit parentheses stored in the tree are always written, independent of the
                // priority-based brackets added by printBracketsAware.
                buffer.append('(');
                print(expr.asParentheses(), env);
                buffer.append(')');
            }
            else if (expr.isExprRef()) {
                // A reference whose name ParserHelper treats as a keyword is written with a
                // leading %. Other names are written bare.
                string @ref = expr.asExprRef();
                if (needEsc(@ref)) {
                    buffer.append('%');
                }
                buffer.append(@ref);
            }
            else if (expr.isError()) {
                throw ManipErrors.wrongData();
            }
            else if (expr.isAggregationWithRef()) {
                printAggregationWithRef(expr.asAggregationWithRef(), env);
            }
            else if (expr.isExistsWithRef()) {
                printExistsWithRef(expr.asExistsWithRef(), env);
            }
            else if (expr.isCountWithRef()) {
                printCountWithRef(expr.asCountWithRef(), env);
            }
            else if (expr.isValueParam()) {
                printValueParam(expr.asValueParam());
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// The constants e and pi print as e() and pi(). The branch writes the name and the opening
        /// bracket, and the shared line after the branches closes the call.
        /// </summary>
        private void printEmpty(EmptyValueExpr expr) {
            if (expr.isE()) {
                printFuncCallPrefix("e");
            }
            else if (expr.isPi()) {
                printFuncCallPrefix("pi");
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
            buffer.append(')');
        }
        /// <summary>
        /// Used by both expression references and user function names to decide on the % prefix.
        /// </summary>
        private bool needEsc(string @ref) {
            return ParserHelper.isKeyWord(@ref);
        }
        /// <summary>
        /// Prints param("name"), with the name escaped by printQuote.
        /// </summary>
        private void printValueParam(string param) {
            printFuncCallPrefix("param");
            printQuote(param);
            printFuncCallSufix();
        }
        /// <summary>
        /// Prints count(iteration). printExistsWithRef below uses the same layout with exists.
        /// </summary>
        private void printCountWithRef(ForExprVal expr, QueryEnv env) {
            printFuncCallPrefix("count");
            if (special) {
                buffer.mark(true);
            }
            printForExprVal(expr, env);
            if (special) {
                buffer.shift();
            }
            printFuncCallSufix();
        }
        private void printExistsWithRef(ForExprVal expr, QueryEnv env) {
            printFuncCallPrefix("exists");
            if (special) {
                buffer.mark(true);
            }
            printForExprVal(expr, env);
            if (special) {
                buffer.shift();
            }
            printFuncCallSufix();
        }
        /// <summary>
        /// Prints agg(iteration, body), for example sum(iter, [./x]). The iteration is printed in
        /// the caller's env, but the body is printed in an env pushed for that iteration, so its
        /// attributes resolve against the iterated entity. In special mode this uses a plain mark,
        /// a cut after the separator, and a shift at the end.
        /// </summary>
        private void printAggregationWithRef(AggregationWithRefExpr expr, QueryEnv env) {
            string name = createAggFunc(expr.getAggrFunc());
            printFuncCallPrefix(name);
            if (special) {
                buffer.mark();
            }
            printForExprVal(expr.getIter(), env);
            buffer.append(',');
            buffer.append(' ');
            if (special) {
                buffer.cut();
            }
            // pushEnv inlines the iteration before pushing. The iteration printed above is the one
            // from the tree, not the inlined one.
            print(expr.getExpr(), pushEnv(expr.getIter(), env));
            if (special) {
                buffer.shift();
            }
            printFuncCallSufix();
        }
        /// <summary>
        /// Returns env extended by the iteration's scope. The iteration is first passed through
        /// CutInliner. A for-expression result is pushed with an unknown identity, a plain
        /// reference leaves env unchanged, and anything else throws.
        /// </summary>
        private QueryEnv pushEnv(ForExprVal iter, QueryEnv env) {
            iter = CutInliner.inline(iter, env, exprDict, er);
            if (iter.isForExpr()) {
                env = DataEnvManip.push(er, env, iter.asForExpr(), EnvIdent.createUnknown());
            }
            else if (!iter.isRef()) {
                throw ManipErrors.inconsistentSchema();
            }
            return env;
        }
        /// <summary>
        /// A for-expression is printed in full. A reference is written as its bare name, with no
        /// keyword escaping.
        /// </summary>
        private void printForExprVal(ForExprVal iter, QueryEnv env) {
            if (iter.isForExpr()) {
                printForExpr(iter.asForExpr(), env);
            }
            else if (iter.isRef()) {
                buffer.append(iter.asRef());
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Prints valueref(stack) or valueref(stack, item), omitting the item index when it is
        /// zero. For example, stack 2 item 0 gives valueref(2), and stack 1 item 3 gives
        /// valueref(1, 3).
        /// </summary>
        private void printValueRef(LocalEnvRef @ref) {
            int stackIx = @ref.getStackIx();
            int itemIx = @ref.getItemIx();
            printFuncCallPrefix("valueref");
            buffer.append(getInt(stackIx));
            if (itemIx != 0) {
                buffer.append(',');
                buffer.append(' ');
                buffer.append(getInt(itemIx));
            }
            printFuncCallSufix();
        }
        /// <summary>
        /// Date parts print as datepart("part", e). Negation and logical not print a prefix sign
        /// followed by the operand, with priority-based brackets. Every other unary kind maps to a
        /// one-argument call such as round(e) or sqrt(e).
        /// </summary>
        private void printUnary(UnaryValueExpr expr, QueryEnv env) {
            UnaryExprKind kind = expr.getKind();
            ValueExpr e = expr.getExpr();
            if (kind.isDatePart()) {
                printDatePart(env, e, kind.asDatePart());
            }
            else if (kind.isNeg()) {
                buffer.append('-');
                printBracketsAware(ExprOperator.createNeg(), e, env, false);
            }
            else if (kind.isNot()) {
                buffer.append('!');
                printBracketsAware(ExprOperator.createNot(), e, env, false);
            }
            else {
                string fn;
                if (kind.isRound()) {
                    fn = "round";
                }
                else if (kind.isStrLen()) {
                    fn = "strlen";
                }
                else if (kind.isToDecimal()) {
                    fn = "decimal";
                }
                else if (kind.isToInteger()) {
                    fn = "int";
                }
                else if (kind.isToString()) {
                    fn = "string";
                }
                else if (kind.isIsNull()) {
                    fn = "isnull";
                }
                else if (kind.isExtractDate()) {
                    fn = "extractdate";
                }
                else if (kind.isExtractTime()) {
                    fn = "extracttime";
                }
                else if (kind.isExp()) {
                    fn = "exp";
                }
                else if (kind.isAbs()) {
                    fn = "abs";
                }
                else if (kind.isLn()) {
                    fn = "ln";
                }
                else if (kind.isSqrt()) {
                    fn = "sqrt";
                }
                else if (kind.isSign()) {
                    fn = "sign";
                }
                else if (kind.isSin()) {
                    fn = "sin";
                }
                else if (kind.isCos()) {
                    fn = "cos";
                }
                else if (kind.isTan()) {
                    fn = "tan";
                }
                else if (kind.isCot()) {
                    fn = "cot";
                }
                else if (kind.isToDegrees()) {
                    fn = "degrees";
                }
                else if (kind.isToRadians()) {
                    fn = "radians";
                }
                else if (kind.isLog2()) {
                    fn = "log2";
                }
                else if (kind.isLog10()) {
                    fn = "log10";
                }
                else if (kind.isSqr()) {
                    fn = "sqr";
                }
                else if (kind.isCube()) {
                    fn = "cube";
                }
                else if (kind.isCbrt()) {
                    fn = "cbrt";
                }
                else if (kind.isTrim()) {
                    fn = "trim";
                }
                else if (kind.isLower()) {
                    fn = "lower";
                }
                else if (kind.isUpper()) {
                    fn = "upper";
                }
                else if (kind.isCeil()) {
                    fn = "ceil";
                }
                else if (kind.isFloor()) {
                    fn = "floor";
                }
                else {
                    // An unknown unary kind throws before anything for the call is written.
                    throw ManipErrors.inconsistentSchema();
                }
                // In special mode the single argument is wrapped in mark(true) and shift, the same
                // pattern used by count and exists.
                printFuncCallPrefix(fn);
                if (special) {
                    buffer.mark(true);
                }
                print(e, env);
                if (special) {
                    buffer.shift();
                }
                printFuncCallSufix();
            }
        }
        /// <summary>
        /// Prints e, wrapping it in brackets when needBrackets decides the parent operator requires
        /// it. The child operator comes from tryGetOperator, and when either operator is null no
        /// brackets are added. bracketOnEquals is true for right-hand and concatenation operands.
        /// </summary>
        private void printBracketsAware(ExprOperator operatorFatherOrNull, ValueExpr e, QueryEnv env, bool bracketOnEquals) {
            ExprOperator operatorChild = ParserHelper.tryGetOperator(e);
            bool bracketsNeeded = needBrackets(operatorFatherOrNull, operatorChild, bracketOnEquals);
            if (bracketsNeeded) {
                printOpenBracket();
            }
            print(e, env);
            if (bracketsNeeded) {
                printCloseBracket();
            }
        }
        /// <summary>
        /// Example: the month part of d prints as datepart("month", d).
        /// </summary>
        private void printDatePart(QueryEnv env, ValueExpr e, DatePart dp) {
            printFuncCallPrefix("datepart");
            printDatePart(dp);
            buffer.append(',');
            buffer.append(' ');
            print(e, env);
            printFuncCallSufix();
        }
        /// <summary>
        /// Writes the date part name as a quoted, escaped string. Unknown parts throw.
        /// </summary>
        private void printDatePart(DatePart part) {
            if (part.isDay()) {
                printQuote("day");
            }
            else if (part.isDayofyear()) {
                printQuote("dayofyear");
            }
            else if (part.isHour()) {
                printQuote("hour");
            }
            else if (part.isMilis()) {
                printQuote("milis");
            }
            else if (part.isMinute()) {
                printQuote("minute");
            }
            else if (part.isQuarter()) {
                printQuote("quarter");
            }
            else if (part.isMonth()) {
                printQuote("month");
            }
            else if (part.isSecond()) {
                printQuote("second");
            }
            else if (part.isWeek()) {
                printQuote("week");
            }
            else if (part.isYear()) {
                printQuote("year");
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        private void printFuncCallSufix() {
            buffer.append(')');
        }
        private void printFuncCallPrefix(string func) {
            buffer.append(func);
            buffer.append('(');
        }
        /// <summary>
        /// Looks up the function's user-facing name and uses it when present, otherwise keeps the
        /// raw name. Either way, the result gets a % prefix if it is a keyword.
        /// </summary>
        private void printUfnFuncCallPrefix(string func) {
            UFNIntf ufni = UFNFactory.create();
            string funUfName = ufni.tryGetFunUFName(ufn, FunctionRef.create(func));
            if (funUfName != null) {
                func = funUfName;
            }
            if (needEsc(func)) {
                buffer.append('%');
            }
            buffer.append(func);
            buffer.append('(');
        }
        /// <summary>
        /// Writes the arguments separated by a comma and a space; an empty list writes nothing. In
        /// special mode, mark receives true when there are fewer than two arguments, each separator
        /// is followed by cut(1), and shift closes the group.
        /// </summary>
        private void printParams(ValueExprs @params, QueryEnv env) {
            if (special) {
                buffer.mark(@params.size() < 2);
            }
            for (int i = 0; i < @params.size(); i++) {
                if (i != 0) {
                    buffer.append(',');
                    buffer.append(' ');
                    if (special) {
                        buffer.cut(1);
                    }
                }
                print(@params.get(i), env);
            }
            if (special) {
                buffer.shift();
            }
        }
        private void printSpecialSql(string sql) {
            printFuncCallPrefix("sql");
            printQuote(sql);
            printFuncCallSufix();
        }
        /// <summary>
        /// Picks the call name for a multi-argument kind, then prints all arguments inside one
        /// call, for example substr(s, 1, 3). User functions go through the user-facing name lookup
        /// and keyword escaping.
        /// </summary>
        private void printMultiExpr(MultiValueExpr expr, QueryEnv env) {
            genrap.odl.intf.types.expr.MultiExprKind kind = expr.getKind();
            ValueExprs @params = expr.getExprs();
            if (kind.isSubstring()) {
                printFuncCallPrefix("substr");
            }
            else if (kind.isInList()) {
                printFuncCallPrefix("in");
            }
            else if (kind.isIfElse()) {
                printFuncCallPrefix("if");
            }
            else if (kind.isUserFunc()) {
                printUfnFuncCallPrefix(kind.asUserFunc().getFn());
            }
            else if (kind.isToday()) {
                printFuncCallPrefix("today");
            }
            else if (kind.isCreateDate()) {
                printFuncCallPrefix("createdate");
            }
            else if (kind.isCreateTime()) {
                printFuncCallPrefix("createtime");
            }
            else if (kind.isStrCat()) {
                printFuncCallPrefix("strcat");
            }
            else if (kind.isInfixStrCat()) {
                // Infix concatenation has no call syntax, so it returns early and skips the shared
                // argument list and closing bracket below.
                printInfixStrCat(@params, env);
                return;
            }
            else if (kind.isReplace()) {
                printFuncCallPrefix("replace");
            }
            else if (kind.isLpad()) {
                printFuncCallPrefix("lpad");
            }
            else if (kind.isRpad()) {
                printFuncCallPrefix("rpad");
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
            printParams(@params, env);
            printFuncCallSufix();
        }
        /// <summary>
        /// Joins the operands with " . ", and m is the last index so no separator follows the final
        /// operand. An empty list prints nothing, and one operand prints alone. Each operand is
        /// checked with bracketOnEquals set, so an operand whose operator has priority equal to or
        /// lower than concatenation is bracketed. In special mode each separator is followed by a
        /// cut at the concatenation priority.
        /// </summary>
        private void printInfixStrCat(ValueExprs exprs, QueryEnv env) {
            ExprOperator father = ExprOperator.createConcat();
            for (int i = 0, n = exprs.size(), m = n - 1; i < n; i++) {
                ValueExpr child = exprs.get(i);
                printBracketsAware(father, child, env, true);
                if (i < m) {
                    buffer.append(' ');
                    buffer.append('.');
                    buffer.append(' ');
                    if (special) {
                        buffer.cut(getOperatorPriority(father));
                    }
                }
            }
        }
        /// <summary>
        /// Prints the domain and then its filter. The filter's scope is built from this same entity
        /// iteration.
        /// </summary>
        private void printForEntity(ForEntity ent, QueryEnv env) {
            print(ent.getDomain(), env);
            printFilter(ent.getFilter(), ForExpr.createForEntity(ent), env);
        }
        /// <summary>
        /// A filter equal to the boolean constant true is left out entirely. Otherwise " : " and
        /// the filter follow, printed in env pushed with the iteration so attributes resolve
        /// against the iterated entity.
        /// </summary>
        private void printFilter(ValueExpr filter, ForExpr ent, QueryEnv env) {
            if (!isTrueExpr(filter)) {
                buffer.append(" : ");
                if (special) {
                    buffer.mark(true);
                }
                QueryEnv pushed = DataEnvManip.push(er, env, ent, EnvIdent.createUnknown());
                print(filter, pushed);
                if (special) {
                    buffer.shift();
                }
            }
        }
        /// <summary>
        /// Compares structurally with the boolean constant true. Any other condition is printed,
        /// even one that always holds.
        /// </summary>
        private bool isTrueExpr(ValueExpr expr) {
            return expr.eq(ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())));
        }
        private void printQuote(string @string) {
            buffer.append('"');
            buffer.append(escape(@string));
            buffer.append('"');
        }
        /// <summary>
        /// Returns the input string itself when nothing needs escaping. A builder is created only
        /// at the first character that does.
        /// </summary>
        private string escape(string @string) {
            StringBuild sb = null;
            for (int i = 0, L = StringImpl.length(@string); i < L; i++) {
                sb = tryUpdateSb(i, L, @string, sb);
            }
            return sb != null ? sb.dispose() : @string;
        }
        /// <summary>
        /// Handles one character. At the first character that needs escaping, the builder is
        /// created and receives the untouched prefix before index i; after that, every character is
        /// appended. A quote or backslash gets a backslash in front. Control codes below 32 become
        /// \x and two uppercase hex digits, so a tab (9) becomes \x09 and code 27 becomes \x1B.
        /// </summary>
        private StringBuild tryUpdateSb(int i, int L, string @string, StringBuild sbOrNull) {
            char c = StringImpl.charAt(@string, i);
            int code = c;
            if ((c == '"') || (c == '\\')) {
                if (sbOrNull == null) {
                    sbOrNull = new StringBuild(L + 5);
                    sbOrNull.append(StringImpl.substring(@string, 0, i));
                }
                sbOrNull.append('\\');
                sbOrNull.append(c);
            }
            else if (code < 32) {
                if (sbOrNull == null) {
                    sbOrNull = new StringBuild(L + 5);
                    sbOrNull.append(StringImpl.substring(@string, 0, i));
                }
                sbOrNull.append('\\');
                sbOrNull.append('x');
                sbOrNull.append(toHex(code, 2));
            }
            else {
                if (sbOrNull != null) {
                    sbOrNull.append(c);
                }
            }
            return sbOrNull;
        }
        /// <summary>
        /// Produces the uppercase hex of number, left-padded with zeros to pad characters. For
        /// example, 10 with pad 2 gives 0A; longer results are not truncated.
        /// </summary>
        private string toHex(int number, int pad) {
            string s = Integer.toHexString(number);
            Err.errN(s);
            s = StringImpl.toUpperCase(s);
            for (; StringImpl.length(s) < pad; s = "0" + s) {
            }
            return s;
        }
        /// <summary>
        /// Links are joined by slashes, each starting with its direction arrow, for example
        /// -&gt;a/&lt;-b. An empty path prints nothing.
        /// </summary>
        private void printLinkPath(LinkPath path) {
            for (int i = 0; i < path.size(); i++) {
                if (i > 0) {
                    buffer.append('/');
                }
                printBareLinkName(path.get(i));
            }
        }
        /// <summary>
        /// Writes -&gt; for a forward link and &lt;- for a backward one, then a name. The name is
        /// the user-facing one when found, otherwise an inline user-defined relation, otherwise the
        /// raw relation name. The lookup overload depends on whether the name table holds
        /// user-defined relations.
        /// </summary>
        private void printBareLinkName(RelLink link) {
            bool forward = link.getForward();
            buffer.append(!forward ? "<-" : "->");
            string ufName;
            RelRef relRef = link.getRelRef();
            UFUserDefRelArray ufuserdefrels = this.ufn.tryGetUserDefRels();
            if (ufuserdefrels != null) {
                ufName = UFNFactory.create().tryGetLinkUFName(ufn, ufuserdefrels, link);
            }
            else {
                ufName = UFNFactory.create().tryGetLinkUFName(ufn, relRef, forward);
            }
            if (ufName != null) {
                buffer.append(ufName);
            }
            else {
                UserDefRel userDefRel = link.tryGetUserDefRel();
                if (userDefRel != null) {
                    printUserDefRel(userDefRel.getRel(), userDefRel.getEqConds());
                }
                else {
                    buffer.append(relRef.getRelName());
                }
            }
        }
        /// <summary>
        /// Prints an inline join such as {*A join B on x==y, z==w}, where a star marks a side whose
        /// quantity is many. The first column of each condition is named against the from entity,
        /// and the second against the to entity.
        /// </summary>
        private void printUserDefRel(Relationship relationship, EqConds eqConds) {
            EntityRef entFrom = relationship.getEntFrom();
            EntityRef entTo = relationship.getEntTo();
            buffer.append('{');
            if (isMany(relationship.getQtyFrom())) {
                buffer.append('*');
            }
            buffer.append(getEntityUFName(entFrom));
            buffer.append(' ');
            buffer.append("join");
            buffer.append(' ');
            if (isMany(relationship.getQtyTo())) {
                buffer.append('*');
            }
            buffer.append(getEntityUFName(entTo));
            buffer.append(' ');
            buffer.append("on");
            buffer.append(' ');
            for (int i = 0; i < eqConds.size(); i++) {
                if (i > 0) {
                    buffer.append(',');
                    buffer.append(' ');
                }
                EqCond cond = eqConds.get(i);
                AttrRef col1 = cond.getCol1();
                AttrRef col2 = cond.getCol2();
                buffer.append(getAttrUFName(entFrom, col1));
                buffer.append("==");
                buffer.append(getAttrUFName(entTo, col2));
            }
            buffer.append('}');
        }
        /// <summary>
        /// One and one-or-none count as single, and many counts as multiple. Any other quantity
        /// throws internalError.
        /// </summary>
        private bool isMany(RelQty qtyFrom) {
            bool r;
            if (qtyFrom.isOne() || qtyFrom.isOneOrNone()) {
                r = false;
            }
            else if (qtyFrom.isMany()) {
                r = true;
            }
            else {
                throw ManipErrors.internalError();
            }
            return r;
        }
        /// <summary>
        /// A parameter prints as /name. A local reference prints a dot, then one /.. per stack
        /// level, then /item when the item index is nonzero. For example, stack 2 item 1 gives
        /// ./../../1, and stack 0 item 0 gives a lone dot.
        /// </summary>
        private void printEnvRef(EnvRef envRef) {
            if (envRef.isParam()) {
                buffer.append('/');
                buffer.append(envRef.asParam());
            }
            else if (envRef.isLocal()) {
                LocalEnvRef envLoc = envRef.asLocal();
                buffer.append('.');
                for (int i = 0; i < envLoc.getStackIx(); i++) {
                    buffer.append('/');
                    buffer.append("..");
                }
                if (envLoc.getItemIx() != 0) {
                    buffer.append('/');
                    buffer.append(getInt(envLoc.getItemIx()));
                }
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Strings print quoted and escaped, datetimes the same but prefixed with %, and integers
        /// and booleans bare. A missing value prints NULL, and a datetime gives %NULL. A decimal
        /// whose text parses as an integer gets .0 appended, so 5 prints as 5.0 and stays
        /// recognisable as a decimal. Error-typed constants print their text and throw when it is
        /// missing.
        /// </summary>
        private void printConstVal(TypedValue value) {
            DataType type = value.getType();
            string valOrNull = value.tryGetValue();
            if (type.isString()) {
                if (valOrNull == null) {
                    buffer.append("NULL");
                }
                else {
                    printQuote(valOrNull);
                }
            }
            else if (type.isDatetime()) {
                buffer.append('%');
                if (valOrNull == null) {
                    buffer.append("NULL");
                }
                else {
                    printQuote(valOrNull);
                }
            }
            else if (type.isDecimal()) {
                if (valOrNull == null) {
                    buffer.append("NULL");
                }
                else {
                    DataType dt = ParserGetter.getDataTypeForNumber(valOrNull);
                    if (dt.isDecimal()) {
                        buffer.append(valOrNull);
                    }
                    else if (dt.isInteger()) {
                        buffer.append(valOrNull);
                        buffer.append('.');
                        buffer.append('0');
                    }
                    else {
                        throw ManipErrors.wrongData();
                    }
                }
            }
            else if (type.isInteger() || type.isBoolean()) {
                if (valOrNull == null) {
                    buffer.append("NULL");
                }
                else {
                    buffer.append(valOrNull);
                }
            }
            else if (type.isError()) {
                if (valOrNull != null) {
                    buffer.append(valOrNull);
                }
                else {
                    throw ManipErrors.wrongData();
                }
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Binary kinds are either function-style, for example datediff("day", a, b) or nvl(a, b),
        /// or infix operators, for example a + b. For infix, the left operand is bracketed only
        /// when its priority is strictly lower than the parent's, and the right operand also when
        /// it is equal. So a - (b - c) keeps its brackets, while a minus b, minus c prints as a - b
        /// - c.
        /// </summary>
        private void printBinaryExpr(BinaryValueExpr expr, QueryEnv env) {
            BinaryExprKind exprKind = expr.getKind();
            if (isFuncCall(exprKind)) {
                printBinaryFunc(exprKind);
                buffer.append('(');
                printExtraBinaryParam(exprKind);
                if (special) {
                    buffer.mark();
                }
                printParams(expr.getE1(), expr.getE2(), env);
                if (special) {
                    buffer.shift();
                }
                buffer.append(')');
            }
            else if (isOperator(exprKind)) {
                ExprOperator @operator = ParserHelper.tryGetOperator(expr);
                printBracketsAware(@operator, expr.getE1(), env, false);
                buffer.append(' ');
                printBinaryFunc(exprKind);
                buffer.append(' ');
                if (special) {
                    buffer.cut(getOperatorPriority(@operator));
                }
                printBracketsAware(@operator, expr.getE2(), env, true);
            }
            else {
                throw ManipErrors.wrongData();
            }
        }
        /// <summary>
        /// Two-argument form of printParams. In special mode the separator is followed by a plain
        /// cut rather than cut(1).
        /// </summary>
        private void printParams(ValueExpr e1, ValueExpr e2, QueryEnv env) {
            print(e1, env);
            buffer.append(',');
            buffer.append(' ');
            if (special) {
                buffer.cut();
            }
            print(e2, env);
        }
        /// <summary>
        /// Only dateadd and datediff take an extra leading argument: the quoted date part followed
        /// by a separator. The listed kinds write nothing, and any other kind throws.
        /// </summary>
        private void printExtraBinaryParam(BinaryExprKind kind) {
            if (kind.isAdd() || kind.isAnd() || kind.isCmp()) {
            }
            else if (kind.isDateAdd()) {
                printDatePart(kind.asDateAdd());
                buffer.append(',');
                buffer.append(' ');
            }
            else if (kind.isDateDiff()) {
                printDatePart(kind.asDateDiff());
                buffer.append(',');
                buffer.append(' ');
            }
            else if (!(kind.isMul() || kind.isDiv() || kind.isNvl() || kind.isOr() || kind.isStrPrefix() || kind.isStrSuffix() || kind.isStrPos() || kind.isSub() || kind.isPow() || kind.isLog() || kind.isRoot() || kind.isMod() || kind.isMinimum() || kind.isMaximum() || kind.isDivide() || kind.isExtract())) {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Writes the symbol or call name. Note that div writes / while divide writes the word div,
        /// and sub writes -.
        /// </summary>
        private void printBinaryFunc(BinaryExprKind kind) {
            if (kind.isAdd()) {
                buffer.append('+');
            }
            else if (kind.isAnd()) {
                buffer.append("&&");
            }
            else if (kind.isCmp()) {
                printCmpOper(kind.asCmp());
            }
            else if (kind.isDateAdd()) {
                buffer.append("dateadd");
            }
            else if (kind.isDateDiff()) {
                buffer.append("datediff");
            }
            else if (kind.isMul()) {
                buffer.append('*');
            }
            else if (kind.isDiv()) {
                buffer.append('/');
            }
            else if (kind.isNvl()) {
                buffer.append("nvl");
            }
            else if (kind.isOr()) {
                buffer.append("||");
            }
            else if (kind.isStrPrefix()) {
                buffer.append("strprefix");
            }
            else if (kind.isStrSuffix()) {
                buffer.append("strsuffix");
            }
            else if (kind.isStrPos()) {
                buffer.append("strpos");
            }
            else if (kind.isSub()) {
                buffer.append('-');
            }
            else if (kind.isPow()) {
                buffer.append("power");
            }
            else if (kind.isLog()) {
                buffer.append("log");
            }
            else if (kind.isRoot()) {
                buffer.append("root");
            }
            else if (kind.isMod()) {
                buffer.append("mod");
            }
            else if (kind.isMinimum()) {
                buffer.append("minimum");
            }
            else if (kind.isMaximum()) {
                buffer.append("maximum");
            }
            else if (kind.isDivide()) {
                buffer.append("div");
            }
            else if (kind.isExtract()) {
                buffer.append("extract");
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// Writes the comparison symbol; unknown comparison kinds throw.
        /// </summary>
        private void printCmpOper(CmpExprKind kind) {
            if (kind.isEq()) {
                buffer.append("==");
            }
            else if (kind.isGeq()) {
                buffer.append(">=");
            }
            else if (kind.isGt()) {
                buffer.append('>');
            }
            else if (kind.isLeq()) {
                buffer.append("<=");
            }
            else if (kind.isLt()) {
                buffer.append('<');
            }
            else if (kind.isNeq()) {
                buffer.append("!=");
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        /// <summary>
        /// isOperator and isFuncCall classify every known binary kind in complementary ways: each
        /// kind is true in exactly one of them, and both throw for an unknown kind.
        /// </summary>
        private static bool isOperator(BinaryExprKind kind) {
            bool r;
            if (kind.isAdd()) {
                r = true;
            }
            else if (kind.isAnd()) {
                r = true;
            }
            else if (kind.isCmp()) {
                r = true;
            }
            else if (kind.isDateAdd()) {
                r = false;
            }
            else if (kind.isDateDiff()) {
                r = false;
            }
            else if (kind.isMul()) {
                r = true;
            }
            else if (kind.isDiv()) {
                r = true;
            }
            else if (kind.isNvl()) {
                r = false;
            }
            else if (kind.isOr()) {
                r = true;
            }
            else if (kind.isStrPrefix()) {
                r = false;
            }
            else if (kind.isStrSuffix()) {
                r = false;
            }
            else if (kind.isStrPos()) {
                r = false;
            }
            else if (kind.isSub()) {
                r = true;
            }
            else if (kind.isPow()) {
                r = false;
            }
            else if (kind.isLog()) {
                r = false;
            }
            else if (kind.isRoot()) {
                r = false;
            }
            else if (kind.isMod()) {
                r = false;
            }
            else if (kind.isDivide()) {
                r = false;
            }
            else if (kind.isMinimum()) {
                r = false;
            }
            else if (kind.isMaximum()) {
                r = false;
            }
            else if (kind.isExtract()) {
                r = false;
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
            return r;
        }
        /// <summary>
        /// A missing operator counts as priority 0.
        /// </summary>
        private static int getOperatorPriority(ExprOperator opOrNull) {
            int r;
            if (opOrNull == null) {
                r = 0;
            }
            else {
                r = ParserHelper.priority(opOrNull);
            }
            return r;
        }
        private static bool isFuncCall(BinaryExprKind kind) {
            bool r;
            if (kind.isAdd()) {
                r = false;
            }
            else if (kind.isAnd()) {
                r = false;
            }
            else if (kind.isCmp()) {
                r = false;
            }
            else if (kind.isDateAdd()) {
                r = true;
            }
            else if (kind.isDateDiff()) {
                r = true;
            }
            else if (kind.isMul()) {
                r = false;
            }
            else if (kind.isDiv()) {
                r = false;
            }
            else if (kind.isNvl()) {
                r = true;
            }
            else if (kind.isOr()) {
                r = false;
            }
            else if (kind.isStrPrefix()) {
                r = true;
            }
            else if (kind.isStrSuffix()) {
                r = true;
            }
            else if (kind.isStrPos()) {
                r = true;
            }
            else if (kind.isSub()) {
                r = false;
            }
            else if (kind.isPow()) {
                r = true;
            }
            else if (kind.isLog()) {
                r = true;
            }
            else if (kind.isRoot()) {
                r = true;
            }
            else if (kind.isMod()) {
                r = true;
            }
            else if (kind.isDivide()) {
                r = true;
            }
            else if (kind.isMinimum()) {
                r = true;
            }
            else if (kind.isMaximum()) {
                r = true;
            }
            else if (kind.isExtract()) {
                r = true;
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
            return r;
        }
        /// <summary>
        /// Prints [envref/path/attr], for example [./-&gt;owner/name]; the path and its trailing
        /// slash appear only for a non-empty path. The user-facing attribute name needs the entity
        /// reached by resolving the env reference in env and then following the path through the
        /// schema. If either step yields nothing, the raw attribute key is written instead.
        /// </summary>
        private void printAttribute(AttrValueExpr expr, QueryEnv env) {
            buffer.append('[');
            printEnvRef(expr.getEnvRef());
            buffer.append('/');
            if (expr.getLinkPath().size() > 0) {
                printLinkPath(expr.getLinkPath());
                buffer.append('/');
            }
            EntityRefOption entRef = tryResolve(env, expr.getEnvRef());
            EntityRefOption target = entRef != null ? tryResolve(entRef, expr.getLinkPath()) : null;
            EntityRef ent = target != null ? EntityRefHelpers.tryGetEntity(target) : null;
            if (ent != null) {
                buffer.append(UFNFactory.create().getAttrUFName(ufn, ent, expr.getAttrRef()));
            }
            else {
                buffer.append(expr.getAttrRef().getKey());
            }
            buffer.append(']');
        }
        /// <summary>
        /// Domain form of a link: [envref] or [envref/path], with the slash written only for a
        /// non-empty path.
        /// </summary>
        private void print(LinkExpr expr) {
            buffer.append('[');
            printEnvRef(expr.getEnvRef());
            if (expr.getLinkPath().size() > 0) {
                buffer.append('/');
                printLinkPath(expr.getLinkPath());
            }
            buffer.append(']');
        }
        private EntityRefOption tryResolve(EntityRefOption entRef, LinkPath path) {
            return ERSchemaHelpers.tryResolveTarget(er, entRef, path);
        }
        private static EntityRefOption tryResolve(QueryEnv env, EnvRef @ref) {
            return DataEnvHelpers.tryGetEntity(env, @ref);
        }
        /// <summary>
        /// Maps the aggregate to avg, max, min or sum. Other functions throw.
        /// </summary>
        private static string createAggFunc(AggrFunction func) {
            string r;
            if (func.isAvg()) {
                r = "avg";
            }
            else if (func.isMax()) {
                r = "max";
            }
            else if (func.isMin()) {
                r = "min";
            }
            else if (func.isSum()) {
                r = "sum";
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
            return r;
        }
        /// <summary>
        /// Join iterations print the literal text DEPRECATED instead of their content.
        /// </summary>
        private void printForExpr(ForExpr expr, QueryEnv env) {
            if (expr.isForEntity()) {
                printForEntity(expr.asForEntity(), env);
            }
            else if (expr.isForJoin()) {
                buffer.append("DEPRECATED");
            }
            else if (expr.isGroupBy()) {
                printGroupByExpr(expr.asGroupBy(), env);
            }
            else if (expr.isIterGroup()) {
                printIterGroup(expr.asIterGroup(), env);
            }
            else if (expr.isError()) {
                throw ManipErrors.wrongData();
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        private static string getInt(int n) {
            return StringImpl.valueOf(n);
        }
        /// <summary>
        /// Prints groupby(iteration, expr e, link [path], ...) followed by the group-by filter. The
        /// iteration itself is printed in env, while expression items are printed in env pushed
        /// with that iteration. Link items print their path without an env reference.
        /// </summary>
        private void printGroupByExpr(GroupByExpr expr, QueryEnv env) {
            buffer.append("groupby");
            buffer.append('(');
            if (special) {
                buffer.mark();
            }
            ForExpr forExpr = ForExprHelpers.toForExpr(expr.getIter());
            QueryEnv pushed = DataEnvManip.push(er, env, forExpr, EnvIdent.createUnknown());
            printForExpr(forExpr, env);
            GroupItems items = expr.getGroupItems();
            for (int i = 0; i < items.size(); i++) {
                buffer.append(',');
                buffer.append(' ');
                if (special) {
                    buffer.cut();
                }
                GroupItem item = items.get(i);
                if (item.isExpr()) {
                    ValueExpr e = item.asExpr();
                    buffer.append("expr");
                    buffer.append(' ');
                    print(e, pushed);
                }
                else if (item.isEntity()) {
                    LinkPath path = item.asEntity();
                    buffer.append("link");
                    buffer.append(' ');
                    buffer.append('[');
                    printLinkPath(path);
                    buffer.append(']');
                }
                else {
                    throw ManipErrors.inconsistentSchema();
                }
            }
            buffer.append(')');
            if (special) {
                buffer.shift();
            }
            // The filter is printed in env; printFilter pushes its own scope built from the whole
            // group-by.
            printFilter(expr.getFilter(), ForExpr.createGroupBy(expr), env);
        }
        /// <summary>
        /// Prints details(), or details(n) when the reference is nonzero, followed by the filter.
        /// </summary>
        private void printIterGroup(IterGroupExpr expr, QueryEnv env) {
            buffer.append("details");
            buffer.append('(');
            if (expr.getRef() != 0) {
                buffer.append(getInt(expr.getRef()));
            }
            buffer.append(')');
            printFilter(expr.getFilter(), ForExpr.createIterGroup(expr), env);
        }
        /// <summary>
        /// Always writes the slash after the env reference, even when the path is empty.
        /// </summary>
        private void printLinkExpr(LinkExpr le, QueryEnv env) {
            printEnvRef(le.getEnvRef());
            buffer.append('/');
            printLinkPath(le.getLinkPath());
        }
        private void printLinkExprInBrackets(LinkExpr expr, QueryEnv env) {
            buffer.append('[');
            printLinkExpr(expr, env);
            buffer.append(']');
        }
        /// <summary>
        /// A link domain prints as in print(LinkExpr), and an all-instances domain prints
        /// [*Entity]. A where domain prints where(Entity, condition ) with a space before the
        /// closing bracket, its condition printed in the caller's env. A user function prints as a
        /// call with its arguments.
        /// </summary>
        private void print(DomainExpr domain, QueryEnv env) {
            if (domain.isLink()) {
                print(domain.asLink());
            }
            else if (domain.isAll()) {
                EntityRef ent = domain.asAll();
                buffer.append('[');
                buffer.append('*');
                buffer.append(UFNFactory.create().getEntityUFName(ufn, ent));
                buffer.append(']');
            }
            else if (domain.isWhere()) {
                genrap.odl.intf.types.expr.WhereDomain whereDomain = domain.asWhere();
                buffer.append("where");
                buffer.append('(');
                buffer.append(UFNFactory.create().getEntityUFName(ufn, whereDomain.getEntity()));
                buffer.append(',');
                buffer.append(' ');
                print(whereDomain.getCondition(), env);
                buffer.append(' ');
                buffer.append(')');
            }
            else if (domain.isUserFunct()) {
                UserFunct uf = domain.asUserFunct();
                printUfnFuncCallPrefix(uf.getName().getFn());
                printParams(uf.getArgs(), env);
                printFuncCallSufix();
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
        }
        private string getEntityUFName(EntityRef @ref) {
            return UFNFactory.create().getEntityUFName(ufn, @ref);
        }
        private string getAttrUFName(EntityRef entRef, AttrRef attrRef) {
            return UFNFactory.create().getAttrUFName(ufn, entRef, attrRef);
        }
        private void printOpenBracket() {
            buffer.append('(');
        }
        private void printCloseBracket() {
            buffer.append(')');
        }
        /// <summary>
        /// Brackets are needed only when both operators exist and the parent's priority is greater
        /// than the child's, or greater than or equal to it when bracketOnEquals is set.
        /// </summary>
        private static bool needBrackets(ExprOperator operatorParentOrNull, ExprOperator operatorChildOrNull, bool bracketOnEquals) {
            bool r;
            if ((operatorParentOrNull == null) || (operatorChildOrNull == null)) {
                r = false;
            }
            else if (bracketOnEquals) {
                r = ParserHelper.priority(operatorParentOrNull) >= ParserHelper.priority(operatorChildOrNull);
            }
            else {
                r = ParserHelper.priority(operatorParentOrNull) > ParserHelper.priority(operatorChildOrNull);
            }
            return r;
        }
    }
}
