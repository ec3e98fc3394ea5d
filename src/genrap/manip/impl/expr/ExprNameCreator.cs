/*
 * Maps report expression trees to short base names by testing each node's variant predicates in a
 * fixed order and returning a fixed tag for the first match. The ExprKind print is the top-level
 * entry. It resolves global expressions by recursing on the wrapped expression, sends local ones
 * to the page and row function table, and then cuts the result to MAX_NAME_SIZE. The ValueExpr
 * dispatcher fans out to one helper per variant, and the binary, comparison, unary, multi-argument
 * and aggregate kinds each have their own chain. printForExpr is a separate public entry for
 * iteration expressions and returns its tag without truncation; unrecognised variants throw
 * inconsistentSchema.
 */
using System;
using genrap.odl.intf.types.datatypes;

namespace genrap.manip.impl.expr
{
	/// <summary>
	/// Builds short readable base names for expressions from their kind, an operator or a function.
	/// The names are not unique by themselves; uniqueness comes from IdentGenerator.
	/// </summary>
	public class ExprNameCreator
	{
		/// <summary>
		/// Every method and field is static, so an instance carries no state and callers can use
		/// the static prints directly.
		/// </summary>
		public ExprNameCreator()
		{
		}

		/// <summary>
		/// Tags for iteration domains and references: link, entity and details are returned through
		/// printForExpr, and ref is the prefix that printExprRef puts before a referenced id.
		/// </summary>
		private const System.String FUNC_NAME_LINK = "link";
		private const System.String FUNC_NAME_ENTITY = "entity";
		private const System.String FUNC_NAME_EXPR_REF = "ref";
		private const System.String FUNC_NAME_DETAILS = "details";
		private const System.String FUNC_NAME_FUN = "fun";
		private const System.String FUNC_NAME_GROUP_BY = "groupby";
		
		/// <summary>
		/// Tags for the page and row functions of local expressions, returned by the NewLocalExpr
		/// print; pagesCount and rowsCount keep their mixed case, so the names are not all
		/// lower-case.
		/// </summary>
		private const System.String FUNC_NAME_FOLIO = "folio";
		private const System.String FUNC_NAME_PAGE_NO = "page";
		private const System.String FUNC_NAME_PAGES_COUNT = "pagesCount";
		private const System.String FUNC_NAME_ROW_NO = "row";
		private const System.String FUNC_NAME_ROWS_COUNT = "rowsCount";
		private const System.String FUNC_NAME_WORDY = "wordy";
		private const System.String FUNC_NAME_EVEN_ROW = "evenrow";
		private const System.String FUNC_NAME_ODD_ROW = "oddrow";
		
		private const System.String CONST_VALUE = "const";
		private const System.String OP_NAME_NEG = "neg";
		private const System.String OP_NAME_NOT = "not";
		
		/// <summary>
		/// Binary and comparison operator tags used by createBinaryFunc and createCmpOper.
		/// </summary>
		private const System.String OP_NAME_ADD = "add";
		private const System.String OP_NAME_AND = "and";
		private const System.String OP_NAME_MUL = "mul";
		private const System.String OP_NAME_DIV = "div";
		private const System.String OP_NAME_OR = "or";
		private const System.String OP_NAME_SUB = "sub";
		private const System.String OP_NAME_EQ = "eq";
		private const System.String OP_NAME_GEQ = "geq";
		private const System.String OP_NAME_GT = "gt";
		private const System.String OP_NAME_LEQ = "leq";
		private const System.String OP_NAME_LT = "lt";
		private const System.String OP_NAME_NEQ = "neq";

		/// <summary>
		/// Tag for a filtered domain in printForEntity.
		/// </summary>
		private const System.String WHERE = "where";
		
		/// <summary>
		/// Limit on the length of a printed name; longer names are cut to their first 20
		/// characters.
		/// </summary>
		private const System.Int32 MAX_NAME_SIZE = 20;
		
		/// <summary>
		/// The first true predicate among isGlobal, isLocal and isError decides the branch. Every
		/// branch either assigns a non-null string or throws, so the length check below never sees
		/// null.
		/// </summary>
		public static System.String print(genrap.reportschema.document.ExprKind expr)
		{
			System.String result = null;
			if (expr.isGlobal())
			{
				// A global expression wraps another expression, and its name is the name of that
				// inner expression, printed by whichever overload matches its type.
				result = print(expr.asGlobal().getExpr());
			}
			else if (expr.isLocal())
			{
				result = print(expr.asLocal());
			}
			else if (expr.isError())
			{
				// Error expressions yield an empty name, so the caller must supply a fallback or
				// let IdentGenerator handle an empty base.
				result = "";
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			
			// Only the top-level print truncates; the ValueExpr print can return longer text, such
			// as an attribute key or "ref" plus an id.
			if (result.Length > MAX_NAME_SIZE)
				result = result.Substring(0, (Math.Min(MAX_NAME_SIZE, result.Length)) - (0));
			
			// At this point result has at most 20 characters; for example, an attribute key
			// customerAccountNumberField (26 characters) becomes customerAccountNumbe. A key of
			// exactly 20 characters is kept whole because the test is strictly greater than, and
			// Math.Min always yields 20 inside that branch.
			return result;
		}
		
		/// <summary>
		/// Local expressions are page and row functions. Each of the eight recognised kinds maps to
		/// one tag, and a kind that matches none of them throws inconsistentSchema.
		/// </summary>
		private static System.String print(genrap.reportschema.document.NewLocalExpr expr)
		{
			if (expr.isFolioSum())
			{
				return FUNC_NAME_FOLIO;
			}
			else if (expr.isPageNr())
			{
				return FUNC_NAME_PAGE_NO;
			}
			else if (expr.isPagesCount())
			{
				return FUNC_NAME_PAGES_COUNT;
			}
			else if (expr.isRowNr())
			{
				return FUNC_NAME_ROW_NO;
			}
			else if (expr.isRowsCount())
			{
				return FUNC_NAME_ROWS_COUNT;
			}
			else if (expr.isWordy())
			{
				return FUNC_NAME_WORDY;
			}
			else if (expr.isEvenRow())
			{
				return FUNC_NAME_EVEN_ROW;
			}
			else if (expr.isOddRow())
			{
				return FUNC_NAME_ODD_ROW;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Each variant gets a fixed name. Attributes use their key, and expression references use
		/// "ref" followed by the referenced id, so these two are the only results that depend on
		/// the data.
		/// </summary>
		public static System.String print(genrap.odl.intf.types.expr.ValueExpr expr)
		{
			// The tests run in this order and the first true predicate wins. A new variant needs
			// its own branch before the final else; otherwise it throws inconsistentSchema.
			if (expr.isAttribute())
			{
				return printAttribute(expr.asAttribute());
			}
			else if (expr.isBinaryExpr())
			{
				return printBinaryExpr(expr.asBinaryExpr());
			}
			else if (expr.isConstVal())
			{
				return printConstVal(expr.asConstVal());
			}
			else if (expr.isMultiExpr())
			{
				return printMultiExpr(expr.asMultiExpr());
			}
			else if (expr.isSpecialSql())
			{
				return printSpecialSql(expr.asSpecialSql());
			}
			else if (expr.isEmpty())
			{
				return printEmpty(expr.asEmpty());
			}
			else if (expr.isUnary())
			{
				return printUnary(expr.asUnary());
			}
			else if (expr.isValueRef())
			{
				return printValueRef(expr.asValueRef());
			}
			else if (expr.isParentheses())
			{
				// Parentheses are unwrapped, so a parenthesised expression gets the name of its
				// inner expression.
				return print(expr.asParentheses());
			}
			else if (expr.isExprRef())
			{
				return printExprRef(expr.asExprRef());
			}
			else if (expr.isError())
			{
				// Error expressions throw wrongData here, while in the ExprKind print they get an
				// empty name.
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			else if (expr.isAggregationWithRef())
			{
				return printAggregationWithRef(expr.asAggregationWithRef());
			}
			else if (expr.isExistsWithRef())
			{
				return printExistsWithRef(expr.asExistsWithRef());
			}
			else if (expr.isCountWithRef())
			{
				return printCountWithRef(expr.asCountWithRef());
			}
			else if (expr.isValueParam())
			{
				return printValueParam(expr.asValueParam());
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Covers the two argument-less constants; each gets its own name, and any other kind
		/// throws.
		/// </summary>
		private static System.String printEmpty(genrap.odl.intf.types.expr.EmptyValueExpr expr)
		{
			if (expr.isE())
			{
				return "e";
			}
			else if (expr.isPi())
			{
				return "pi";
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// This helper and the count, exists, valueref and sql helpers return a fixed tag without
		/// reading their argument, so two different parameters both yield param.
		/// </summary>
		private static System.String printValueParam(System.String param)
		{
			return "param";
		}
		
		private static System.String printCountWithRef(genrap.odl.intf.types.expr.ForExprVal expr)
		{
			return "count";
		}
		
		private static System.String printExistsWithRef(genrap.odl.intf.types.expr.ForExprVal expr)
		{
			return "exists";
		}
		
		/// <summary>
		/// An aggregation is named by its aggregate function alone, so an average over any column
		/// yields avg. Counting goes through printCountWithRef instead and yields count.
		/// </summary>
		private static System.String printAggregationWithRef(genrap.odl.intf.types.expr.AggregationWithRefExpr expr)
		{
			return createAggFunc(expr.getAggrFunc());
		}
		
		private static System.String printExprRef(System.String @string)
		{
			// No separator is inserted, so a reference to "x1" becomes "refx1".
			return new System.Text.StringBuilder(FUNC_NAME_EXPR_REF).Append(@string).ToString();
		}
		
		private static System.String printValueRef(genrap.odl.intf.types.expr.LocalEnvRef ref_Renamed)
		{
			return "valueref";
		}
		
		/// <summary>
		/// Unary kinds map one-to-one to tags, and most tags are the function's own name.
		/// Conversions are named by their target type, so toDecimal gives decimal, toInteger gives
		/// int and toString gives string.
		/// </summary>
		private static System.String printUnary(genrap.odl.intf.types.expr.UnaryValueExpr expr)
		{
			genrap.odl.intf.types.expr.UnaryExprKind kind = expr.getKind();
			if (kind.isDatePart())
			{
				return "datepart";
			}
			else if (kind.isIsNull())
			{
				return "isnull";
			}
			else if (kind.isNeg())
			{
				return OP_NAME_NEG;
			}
			else if (kind.isNot())
			{
				return OP_NAME_NOT;
			}
			else if (kind.isRound())
			{
				return "round";
			}
			else if (kind.isStrLen())
			{
				return "strlen";
			}
			else if (kind.isToDecimal())
			{
				return "decimal";
			}
			else if (kind.isToInteger())
			{
				return "int";
			}
			else if (kind.isToString())
			{
				return "string";
			}
			else if (kind.isExtractDate())
			{
				return "extractdate";
			}
			else if (kind.isExtractTime())
			{
				return "extracttime";
			}
			else if (kind.isExp())
			{
				return "exp";
			}
			else if (kind.isAbs())
			{
				return "abs";
			}
			else if (kind.isLn())
			{
				return "ln";
			}
			else if (kind.isSqrt())
			{
				return "sqrt";
			}
			else if (kind.isSign())
			{
				return "sign";
			}
			else if (kind.isSin())
			{
				return "sin";
			}
			else if (kind.isCos())
			{
				return "cos";
			}
			else if (kind.isTan())
			{
				return "tan";
			}
			else if (kind.isCot())
			{
				return "cot";
			}
			else if (kind.isToDegrees())
			{
				return "degrees";
			}
			else if (kind.isToRadians())
			{
				return "radians";
			}
			else if (kind.isLog2())
			{
				return "log2";
			}
			else if (kind.isLog10())
			{
				return "log10";
			}
			else if (kind.isSqr())
			{
				return "sqr";
			}
			else if (kind.isCube())
			{
				return "cube";
			}
			else if (kind.isCbrt())
			{
				return "cbrt";
			}
			else if (kind.isTrim())
			{
				return "trim";
			}
			else if (kind.isLower())
			{
				return "lower";
			}
			else if (kind.isUpper())
			{
				return "upper";
			}
			else if (kind.isCeil())
			{
				return "ceil";
			}
			else if (kind.isFloor())
			{
				return "floor";
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		private static System.String printSpecialSql(System.String sql)
		{
			return "sql";
		}
		
		/// <summary>
		/// Both the strcat and infixstrcat kinds give strcat, so the two cannot be told apart by
		/// name. Any kind outside the listed ones throws inconsistentSchema.
		/// </summary>
		private static System.String printMultiExpr(genrap.odl.intf.types.expr.MultiValueExpr expr)
		{
			genrap.odl.intf.types.expr.MultiExprKind kind = expr.getKind();
			if (kind.isSubstring())
			{
				return "substr";
			}
			else if (kind.isInList())
			{
				return "in";
			}
			else if (kind.isIfElse())
			{
				return "if";
			}
			else if (kind.isUserFunc())
			{
				return FUNC_NAME_FUN;
			}
			else if (kind.isToday())
			{
				return "today";
			}
			else if (kind.isCreateDate())
			{
				return "createdate";
			}
			else if (kind.isCreateTime())
			{
				return "createtime";
			}
			else if (kind.isStrCat() || kind.isInfixStrCat())
			{
				return "strcat";
			}
			else if (kind.isReplace())
			{
				return "replace";
			}
			else if (kind.isLpad())
			{
				return "lpad";
			}
			else if (kind.isRpad())
			{
				return "rpad";
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Names an entity iteration by its domain only: link, all, where and user-function domains
		/// give link, entity, where and fun respectively.
		/// </summary>
		private static System.String printForEntity(genrap.odl.intf.types.expr.ForEntity ent)
		{
			genrap.odl.intf.types.expr.DomainExpr domain = ent.getDomain();
			if (domain.isLink())
			{
				return FUNC_NAME_LINK;
			}
			else if (domain.isAll())
			{
				return FUNC_NAME_ENTITY;
			}
			else if (domain.isWhere())
			{
				return WHERE;
			}
			else if (domain.isUserFunct())
			{
				// A user function domain and a user function expression share the name "fun".
				return FUNC_NAME_FUN;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		private static System.String printConstVal(TypedValue value)
		{
			return CONST_VALUE;
		}
		
		/// <summary>
		/// The operator kind alone decides the name and the operands are never inspected, so a+b
		/// and x+1 both give add.
		/// </summary>
		private static System.String printBinaryExpr(genrap.odl.intf.types.expr.BinaryValueExpr expr)
		{
			genrap.odl.intf.types.expr.BinaryExprKind kind = expr.getKind();
			return createBinaryFunc(kind);
		}

		private static System.String createBinaryFunc(genrap.odl.intf.types.expr.BinaryExprKind kind)
		{
			if (kind.isAdd())
			{
				return OP_NAME_ADD;
			}
			else if (kind.isAnd())
			{
				return OP_NAME_AND;
			}
			else if (kind.isCmp())
			{
				// Comparisons form a sub-kind and are resolved separately, giving one of eq, geq,
				// gt, leq, lt or neq.
				return createCmpOper(kind.asCmp());
			}
			else if (kind.isDateAdd())
			{
				return "dateadd";
			}
			else if (kind.isDateDiff())
			{
				return "datediff";
			}
			else if (kind.isMul())
			{
				return OP_NAME_MUL;
			}
			else if (kind.isDiv())
			{
				return OP_NAME_DIV;
			}
			else if (kind.isNvl())
			{
				return "nvl";
			}
			else if (kind.isOr())
			{
				return OP_NAME_OR;
			}
			else if (kind.isStrPrefix())
			{
				return "strprefix";
			}
			else if (kind.isStrSuffix())
			{
				return "strsuffix";
			}
			else if (kind.isStrPos())
			{
				return "strpos";
			}
			else if (kind.isSub())
			{
				return OP_NAME_SUB;
			}
			else if (kind.isPow())
			{
				return "power";
			}
			else if (kind.isLog())
			{
				return "log";
			}
			else if (kind.isRoot())
			{
				return "root";
			}
			else if (kind.isMod())
			{
				return "mod";
			}
			else if (kind.isDivide())
			{
				// Divide and div share the name "div", so the two cannot be told apart by name.
				return OP_NAME_DIV;
			}
			else if (kind.isMinimum())
			{
				return "minimum";
			}
			else if (kind.isMaximum())
			{
				return "maximum";
			}
			else if (kind.isExtract())
			{
				return "extract";
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Six comparison kinds are recognised, and any other throws inconsistentSchema.
		/// </summary>
		private static System.String createCmpOper(genrap.odl.intf.types.expr.CmpExprKind kind)
		{
			if (kind.isEq())
			{
				return OP_NAME_EQ;
			}
			else if (kind.isGeq())
			{
				return OP_NAME_GEQ;
			}
			else if (kind.isGt())
			{
				return OP_NAME_GT;
			}
			else if (kind.isLeq())
			{
				return OP_NAME_LEQ;
			}
			else if (kind.isLt())
			{
				return OP_NAME_LT;
			}
			else if (kind.isNeq())
			{
				return OP_NAME_NEQ;
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		private static System.String printAttribute(genrap.odl.intf.types.expr.AttrValueExpr expr)
		{
			// The attribute key is returned unchanged; truncation happens only in the ExprKind
			// print.
			return expr.getAttrRef().getKey();
		}
		
		/// <summary>
		/// Only avg, max, min and sum are recognised; any other aggregate function throws
		/// inconsistentSchema.
		/// </summary>
		private static System.String createAggFunc(genrap.odl.intf.types.expr.AggrFunction func)
		{
			if (func.isAvg())
			{
				return "avg";
			}
			else if (func.isMax())
			{
				return "max";
			}
			else if (func.isMin())
			{
				return "min";
			}
			else if (func.isSum())
			{
				return "sum";
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		/// <summary>
		/// Public entry for iteration expressions. Unlike the ExprKind print it applies no length
		/// limit, but every tag it can return is a short fixed string, the longest being DEPRECATED
		/// at 10 characters. Error expressions throw wrongData, and any other unrecognised kind
		/// throws inconsistentSchema.
		/// </summary>
		public static System.String printForExpr(genrap.odl.intf.types.expr.ForExpr expr)
		{
			if (expr.isForEntity())
			{
				return printForEntity(expr.asForEntity());
			}
			else if (expr.isForJoin())
			{
				// Join expressions get the fixed name "DEPRECATED" rather than throwing.
				return "DEPRECATED";
			}
			else if (expr.isGroupBy())
			{
				return printGroupByForExpr(expr.asGroupBy());
			}
			else if (expr.isIterGroup())
			{
				// An iteration over a group is always named details, whatever group it iterates.
				return FUNC_NAME_DETAILS;
			}
			else if (expr.isError())
			{
				throw genrap.manip.impl.err.ManipErrors.wrongData();
			}
			else
			{
				throw genrap.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
		
		
		/// <summary>
		/// Every group-by expression gets the same tag, whatever its grouping keys are.
		/// </summary>
		public static System.String printGroupByForExpr(genrap.odl.intf.types.expr.GroupByExpr expr)
		{
			return FUNC_NAME_GROUP_BY;
		}
	}
}
