/*
 * Type-checks query value expressions, iteration expressions and domains against an ER schema and
 * a query environment. Each public static entry point builds a fresh instance and runs one
 * recursive check. It reports failure when the result is the ERROR type or when the instance's
 * error flag was set during the walk. Failures travel upward as ERROR or false, while mismatches
 * found by TypeEval, non-boolean filters, non-string WHERE conditions and bad function calls also
 * go through err. Iterators extend the environment through EnvUtils, so sub-expressions are
 * checked in the scope that the enclosing for, group-by or domain introduces.
 */
using ocean.common;

using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;

using genrap.odl.intf.types.expr;


namespace genrap.odl.impl.common
{
	public class TypeChecker
	{

		
		/// <summary>
		/// Shared constants compared against with eq; ERROR is the value every failing check
		/// returns.
		/// </summary>
		private static readonly DataType BOOLEAN = DataType.createBoolean();
		private static readonly DataType ERROR = DataType.createError();
		private static readonly DataType STRING = DataType.createString();
		
		/// <summary>
		/// Identifier passed when extending the env for nested iterators that carry no name of
		/// their own, as in aggregations, exists and count.
		/// </summary>
		private static readonly EnvIdent UNKNOWN = EnvIdent.createUnknown();
		
		private readonly EnvUtils eu;
		private readonly ERSchema er;
		private readonly bool printErrors;
		
		/// <summary>
		/// Set by err and never cleared; because each entry point uses its own instance, the flag
		/// covers exactly one top-level check.
		/// </summary>
		private bool error;
		
		private TypeChecker(bool printErrors, ERSchema er)
		{
			this.printErrors = printErrors;
			error = false;
			this.er = er;
			eu = new EnvUtils(er);
		}
		
		/// <summary>
		/// Records a type mismatch. The message goes to ODLErr.incorrectExpr only when printErrors
		/// is on, but the flag is set either way, so entry points still fail.
		/// </summary>
		private void err(string msg)
		{
			if (printErrors)
			{
				ODLErr.incorrectExpr(msg);
			}
			error = true;
		}
		
		/// <summary>
		/// Checks the whole expression with list-typed value parameters allowed at the top; a
		/// failure that returns ERROR without calling err still gives false through isError.
		/// </summary>
		public static bool checkTypes(bool printErrors, ERSchema er, ValueExpr expr, QueryEnv env, bool checkErrorType)
		{
			TypeChecker tc = new TypeChecker(printErrors, er);
			DataType type = tc.checkCanBeList(expr, env);
			
			bool DynamicLocalReturn1;
			if (isError(type)) 
				DynamicLocalReturn1 = false;
			else
				if (tc.error) 
			{
				ODLErr.warn("error inside TypeChecker");
				DynamicLocalReturn1 = false;
			}
			else
			{
				DynamicLocalReturn1 = true;
			}
			
			return DynamicLocalReturn1;
		}
		
		/// <summary>
		/// Unlike checkTypes, this does not accept list-typed value parameters; it returns the
		/// resolved type itself, or ERROR on any failure.
		/// </summary>
		public static DataType resolveType(bool printErrors, ValueExpr expr, QueryEnv env, ERSchema er)
		{
			TypeChecker tc = new TypeChecker(printErrors, er);
			DataType type = tc.check(expr, env);
			
			DataType DynamicLocalReturn2;
			if (isError(type))
				DynamicLocalReturn2 = ERROR;
			else
				if (tc.error)
			{
				ODLErr.warn("error inside TypeChecker");
				DynamicLocalReturn2 = ERROR;
			}
			else
			{
				DynamicLocalReturn2 = type;
			}
			return DynamicLocalReturn2;
		}
		
		/// <summary>
		/// Domain variant: succeeds only when checkDomain returns true and no err call happened
		/// along the way.
		/// </summary>
		public static bool checkTypes(bool printErrors, ERSchema er, DomainExpr domain, QueryEnv env)
		{
			TypeChecker tc = new TypeChecker(printErrors, er);
			bool a = tc.checkDomain(domain, env);
			
			bool DynamicLocalReturn3;
			if (!a) 
				DynamicLocalReturn3 = false;
			else
				if (tc.error) 
			{
				ODLErr.warn("error inside TypeChecker");
				DynamicLocalReturn3 = false;
			}
			else
			{
				DynamicLocalReturn3 = true;
			}
			
			return DynamicLocalReturn3;
		}
		
		public static bool checkIsList(bool printErrors, ValueExpr expr, QueryEnv env, ERSchema er)
		{
			TypeChecker tc = new TypeChecker(printErrors, er);
			bool isList = tc.checkIsList(expr, env);
			
			bool DynamicLocalReturn4;
			if (!isList) 
				DynamicLocalReturn4 = false;
			else
				if (tc.error) 
			{
				ODLErr.warn("error inside TypeChecker");
				DynamicLocalReturn4 = false;
			}
			else
			{
				DynamicLocalReturn4 = true;
			}
			
			return DynamicLocalReturn4;
		}
		
		/// <summary>
		/// Value parameters report their declared list flag; every other recognised expression kind
		/// counts as a scalar, and an unrecognised kind throws via Err.errM.
		/// </summary>
		private bool checkIsList(ValueExpr vexpr, QueryEnv env)
		{

			if (vexpr.isValueParam())
			{
				ParamDataType p = env.getVParams().tryGet(vexpr.asValueParam());
				Err.errN(p);
				return p.getList();
			}
			if 
			(
				vexpr.isAggregationWithRef() 
				|| vexpr.isAttribute() 
				|| vexpr.isBinaryExpr() 
				|| vexpr.isConstVal() 
				|| vexpr.isCountWithRef()
				|| vexpr.isError()
				|| vexpr.isExistsWithRef()
				|| vexpr.isExprRef()
				|| vexpr.isMultiExpr()
				|| vexpr.isMultiExpr()
				|| vexpr.isParentheses()
				|| vexpr.isSpecialSql()
				|| vexpr.isUnary()
				|| vexpr.isValueRef()
				|| vexpr.isEmpty()
			)
				return false;
			throw Err.errM(vexpr);
		}
		
		/// <summary>
		/// Scalar context: list-typed value parameters are rejected (see check with canBeList).
		/// </summary>
		private DataType check(ValueExpr expr, QueryEnv env)
		{
			DataType DynamicLocalReturn5;
			DynamicLocalReturn5 = check(expr, env, false);
			return DynamicLocalReturn5;
		}
		
		private DataType checkCanBeList(ValueExpr expr, QueryEnv env)
		{
			DataType DynamicLocalReturn6;
			DynamicLocalReturn6 = check(expr, env, true);
			return DynamicLocalReturn6;
		}
		
		/// <summary>
		/// Dispatches on expression kind; canBeList matters only for value parameters, and every
		/// other kind ignores it.
		/// </summary>
		private DataType check(ValueExpr expr, QueryEnv env, bool canBeList)
		{
			if (expr.isConstVal()) 
				return expr.asConstVal().getType();
			if (expr.isEmpty()) 
				return check(expr.asEmpty());
			if (expr.isValueParam())
			{
				ParamDataType p = env.getVParams().tryGet(expr.asValueParam());
				// A value parameter missing from the value params, or list-typed where a list is
				// not allowed, falls back to the entity params. If an entity parameter of that
				// name exists, the expression is typed as string; otherwise it is ERROR. Example:
				// a list parameter used as a binary operand, with no entity of that name, gives
				// ERROR.
				if (p == null || (p.getList() && !canBeList))
				{
					EntityRef entity = env.getParams().tryGet(expr.asValueParam());
					if (entity == null)
						return ERROR;
					else
						return DataType.createString();
				}
				return p.getSimpleType();
			}
			if (expr.isUnary()) 
				return checkUnaryExpr(expr.asUnary(), env);
			if (expr.isBinaryExpr()) 
				return check(expr.asBinaryExpr(), env);
			if (expr.isMultiExpr()) 
				return checkMultiExpr(expr.asMultiExpr(), env);
			if (expr.isAttribute()) 
			{
				// Attribute and value-ref resolution failures return ERROR without calling err, so
				// no message is reported for them.
				FieldAttrType type = eu.tryResolveAttrType(expr.asAttribute(), env);
				if (type == null)
					return ERROR;
				return type.getType();
			}
			if (expr.isSpecialSql()) 
				return DataType.createString();
			if (expr.isValueRef()) 
			{
				DataType type = EnvUtils.tryResolveValueRef(expr.asValueRef(), env);
				if (type == null)
					return ERROR;
				return type;
			}
			if (expr.isParentheses()) 
				return check(expr.asParentheses(), env);
			if (expr.isExprRef()) 
				return DataType.createError();
			if (expr.isError()) 
				return DataType.createError();
			if (expr.isAggregationWithRef()) 
				return check(expr.asAggregationWithRef(), env);
			// Exists and count are typed as boolean and integer only when their iterator checks;
			// only that pass/fail result is used here.
			if (expr.isExistsWithRef())
			{
				bool isChecked = check(expr.asExistsWithRef(), env, UNKNOWN);
				if (isChecked)
					return DataType.createBoolean();
				return DataType.createError();
			}
			if (expr.isCountWithRef())
			{
				bool isChecked = check(expr.asCountWithRef(), env, UNKNOWN);
				if (isChecked)
					return DataType.createInteger();
				return DataType.createError();
			}
			
			throw Err.errM(expr);
		}
		
		private DataType check(EmptyValueExpr expr)
		{
			// The constants E and pi are typed as decimal.
			if (expr.isE()) 
				return DataType.createDecimal();
			if (expr.isPi()) 
				return DataType.createDecimal();
			throw Err.errM(expr);
		}
		
		private DataType checkUnaryExpr(UnaryValueExpr expr, QueryEnv env)
		{
			UnaryExprKind kind = expr.getKind();
			// These kinds check their operand in scalar context and leave the result type to
			// TypeEval.evalUnaryExprType.
			if (kind.isNeg() || kind.isNot() || kind.isStrLen() || kind.isToString() || kind.isRound() || kind.isToDecimal() || kind.isToInteger() || kind.isDatePart() || kind.isExtractDate() || kind.isExtractTime() || kind.isExp() || kind.isAbs() || kind.isLn() || kind.isSqrt() || kind.isSign() || kind.isSin() || kind.isCos() || kind.isTan() || kind.isCot() || kind.isToDegrees() || kind.isToRadians() || kind.isLog2() || kind.isLog10() || kind.isSqr() || kind.isCube() || kind.isCbrt() || kind.isTrim() || kind.isLower() || kind.isUpper() || kind.isCeil() || kind.isFloor())
			{
				DataType type = check(expr.getExpr(), env);
				if (isError(type))
					return ERROR;
				return evalUnaryExprType(expr.getKind(), type);
			}
			// IsNull alone accepts a list-typed operand, so a list parameter can be tested for
			// null.
			if (kind.isIsNull())
			{
				DataType type = checkCanBeList(expr.getExpr(), env);
				if (isError(type))
					return ERROR;
				return evalUnaryExprType(expr.getKind(), type);
			}

			throw Err.errM(kind);
		}
		
		/// <summary>
		/// Only a full ForExpr is checked; a Ref iterator always yields false.
		/// </summary>
		private bool check(ForExprVal val, QueryEnv env, EnvIdent ident)
		{
			if (val.isForExpr()) 
				return check(val.asForExpr(), env, ident);
			if (val.isRef()) 
				return false;
			throw Err.errM(val);
		}
		
		/// <summary>
		/// The iterator is checked first in the outer env. The inner expression is then checked in
		/// the env extended by that iterator, and the aggregate function decides the result type
		/// from the inner type.
		/// </summary>
		private DataType check(AggregationWithRefExpr expr, QueryEnv env)
		{
			bool result = check(expr.getIter(), env, UNKNOWN);
			DataType type;
			if (!result) 
				return ERROR;
			else
			{
				ForExprVal iter = expr.getIter();
				if (iter.isForExpr())
				{
					env = eu.tryExtendEnv(env, iter.asForExpr(), UNKNOWN);
					if (env == null)
					{
						return ERROR;
					}
				}
				else
			if (iter.isRef()) 
				{
					
				}
				else
					throw Err.errM(iter);
				type = check(expr.getExpr(), env);
				if (isError(type))
				{
					return ERROR;
				}
				return TypeEval.evalAggrType(expr.getAggrFunc(), type);
			}
		}
		
		private DataType checkMultiExpr(MultiValueExpr expr, QueryEnv env)
		{
			// Collects argument types in order, checking each with canBeList true, and stops at
			// the first ERROR. TypeEval then picks the result type from the kind, the types and
			// the schema's functions.
			DataTypeArray types = DataTypeArray.EMPTY;
			ValueExprs exprs = expr.getExprs();
			int i;
			for (i = 0; i < exprs.size(); i++)
			{
				DataType type = check(exprs.get(i), env, true);
				if (isError(type))
				{
					return ERROR;
				}
				types = types.add(type);
			}
			return evalExprType(expr.getKind(), types);
		}
		
		private DataType evalExprType(MultiExprKind kind, DataTypeArray types)
		{
			DataType type = TypeEval.evalExprType(kind, types, er.getFunctions());
			
			DataType DynamicLocalReturn7;
			if (isError(type))
			{
				// The types are formatted by toString(DataTypeArray) as a parenthesised,
				// comma-separated list.
				err("type mismatch in multi expr, kind=" + toString(kind) + ", types=" + toString(types));
				DynamicLocalReturn7 = ERROR;
			}
			else
			{
				DynamicLocalReturn7 = type;
			}
			return DynamicLocalReturn7;
		}
		
		/// <summary>
		/// The left operand is checked first; when it fails, the right one is skipped, so the right
		/// operand produces no messages.
		/// </summary>
		private DataType check(BinaryValueExpr expr, QueryEnv env)
		{
			DataType type1 = check(expr.getE1(), env);
			
			DataType DynamicLocalReturn8;
			if (isError(type1))
				DynamicLocalReturn8 = ERROR;
			else
			{ 
				DataType type2 = check(expr.getE2(), env);
				
				if (isError(type2))
					DynamicLocalReturn8 = ERROR;
				else
					DynamicLocalReturn8 = evalBinaryExprType(expr.getKind(), type1, type2);
			}
			return DynamicLocalReturn8;
		}
		
		private DataType evalBinaryExprType(BinaryExprKind kind, DataType type1, DataType type2)
		{
			DataType type = TypeEval.evalBinaryExprType(kind, type1, type2);
			
			DataType DynamicLocalReturn9;
			if (isError(type))
			{
				err("type mismatch in binary expr, kind=" + toString(kind) + ", type1=" + toString(type1) + ", type2=" + toString(type2));
				DynamicLocalReturn9 = ERROR;
			}
			else
			{
				DynamicLocalReturn9 = type;
			}
			return DynamicLocalReturn9;
		}
		
		private DataType evalUnaryExprType(UnaryExprKind kind, DataType type)
		{
			DataType type0 = TypeEval.evalUnaryExprType(kind, type);
			DataType DynamicLocalReturn10;
			if (isError(type0))
			{
				err("type mismatch in unary expr, kind=" + toString(kind) + ", type=" + toString(type));
				DynamicLocalReturn10 = ERROR;
			}
			else
			{
				DynamicLocalReturn10 = type0;
			}
			return DynamicLocalReturn10;
		}
		
		private bool check(ForExpr expr, QueryEnv env, EnvIdent ident)
		{
			if (expr.isForEntity()) 
				return check(expr.asForEntity(), env, ident);
			if (expr.isForJoin()) 
				return check(expr.asForJoin(), env, ident);
			if (expr.isGroupBy()) 
				return check(expr.asGroupBy(), env, ident);
			if (expr.isIterGroup()) 
				return check(expr.asIterGroup(), env, ident);
			if (expr.isError()) 
				return false;
			throw Err.errM(expr);
		}
		
		/// <summary>
		/// An iter-group is checked by extending the env with it under the given ident and
		/// requiring its filter to be boolean in that extended env.
		/// </summary>
		private bool check(IterGroupExpr expr, QueryEnv env, EnvIdent ident)
		{
			QueryEnv env1 = eu.tryExtendEnv(env, ForExpr.createIterGroup(expr), ident);
			
			bool DynamicLocalReturn11;
			if (env1 == null)
				DynamicLocalReturn11 = false;
			else
			{
				DataType type = check(expr.getFilter(), env1);
				if (isError(type))
					DynamicLocalReturn11 = false;
				else
				if (!isBoolean(type))
				{
					err("filter expr type is not boolean");
					DynamicLocalReturn11 = false;
				}
				else
				{
					DynamicLocalReturn11 = true;
				}
			}
			
			return DynamicLocalReturn11;
		}
		
		/// <summary>
		/// Order matters here. The inner iterator is checked in the outer env, and the filter in
		/// the env extended by the group-by itself. The group items are checked in the env extended
		/// only by the inner iterator, not by the group-by.
		/// </summary>
		private bool check(GroupByExpr expr, QueryEnv env, EnvIdent ident)
		{
			bool DynamicLocalReturn12;
			if (!check(ForExprHelpers.toForExpr(expr.getIter()), env, ident)) 
				DynamicLocalReturn12 = false;
			else
			{
				QueryEnv env1 = eu.tryExtendEnv(env, ForExpr.createGroupBy(expr), ident);
				if (env1 == null)
					DynamicLocalReturn12 = false;
				else
				{
					DataType type = check(expr.getFilter(), env1);
					if (isError(type)) 
						DynamicLocalReturn12 = false;
					else
					if (!isBoolean(type))
					{
						err("filter expr type is not boolean");
						DynamicLocalReturn12 = false;
					}
					else
					{
						env = eu.tryExtendEnv(env, ForExprHelpers.toForExpr(expr.getIter()), ident);
						if (env == null)
							DynamicLocalReturn12 = false;
						else
						if (!check(expr.getGroupItems(), env)) 
							DynamicLocalReturn12 = false;
						else
						{
							DynamicLocalReturn12 = true;
						}
					}
				}
			}
			return DynamicLocalReturn12;
		}
		
		private bool check(GroupItems items, QueryEnv env)
		{
			int i;
			for (i = 0; i < items.size(); i++)
			{
				if (!check(items.get(i), env))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Expression items only need a non-ERROR type; any type is accepted.
		/// </summary>
		private bool check(GroupItem item, QueryEnv env)
		{
			if (item.isExpr())
			{
				DataType type = check(item.asExpr(), env);
				if (isError(type))
					return false;
				return true;
			}
			
			if (item.isEntity())
			{
				// we dont check anything important in here
				return true;
			}
			
			throw Err.errM(item);
		}
		
		/// <summary>
		/// The domain is checked in the outer env; the filter is then checked in the env extended
		/// by that domain and must be exactly boolean.
		/// </summary>
		private bool check(ForEntity axis, QueryEnv env, EnvIdent ident)
		{
			
			bool DynamicLocalReturn13;
			if (!checkDomain(axis.getDomain(), env))
				DynamicLocalReturn13 = false;
			else
			{
				env = eu.tryExtendFilterEnv(env, axis.getDomain(), ident);
				if (env == null)
					DynamicLocalReturn13 = false;
				else
				{
					DataType type = check(axis.getFilter(), env);
					if (isError(type))
						DynamicLocalReturn13 = false;
					else
					if (!isBoolean(type))
					{
						err("filter expr type is not boolean");
						DynamicLocalReturn13 = false;
					}
					else
					{
						DynamicLocalReturn13 = true;
					}
				}
			}
			
			return DynamicLocalReturn13;
		}
		
		private bool checkDomain(DomainExpr domain, QueryEnv env)
		{
			// Link and all domains need no checking; where and user-function domains are
			// validated, and any other kind throws.
			if (domain.isLink() || domain.isAll()) 
				return true;
			if (domain.isWhere()) 
				return checkWhere(domain.asWhere(), env);
			if (domain.isUserFunct()) 
				return checkFunc(domain.asUserFunct(), env);
			
			throw Err.errM(domain);
		}
		
		/// <summary>
		/// The function is looked up by name in the schema's functions; an unknown name is reported
		/// through err and fails.
		/// </summary>
		private bool checkFunc(UserFunct @ref, QueryEnv env)
		{
			Function f = er.getFunctions().tryGet(@ref.getName().getFn());
			
			bool DynamicLocalReturn14;
			if (f == null)
			{
				err("unknown func ref " + @ref.getName().getFn());
				DynamicLocalReturn14 = false;
			}
			else
			{
				DynamicLocalReturn14 = checkFunction(f, @ref.getArgs(), env, @ref.getName().getFn());
			}
			
			return DynamicLocalReturn14;
		}
		
		/// <summary>
		/// Arity is checked before any argument: for example, 3 args for a 2-parameter function
		/// gives "wrong args number, is : 3, should be: 2". Each argument is then checked in scalar
		/// context and must be compatible with its parameter type. Finally, the function must
		/// return a table to serve as a domain.
		/// </summary>
		private bool checkFunction(Function f, ValueExprs args, QueryEnv env, string fName)
		{
			FunctionParams fparams = f.getParams();
			int params_ = fparams.size();
			if (params_ != args.size())
			{
				err("wrong args number, is : " + args.size() + ", should be: " + params_ + ", func: " + fName);
				return false;
			}
			int i;
			for (i = 0; i < params_; i++)
			{
				DataType type = check(args.get(i), env);
				if (isError(type))
				{
					err("can not resolve type for arg arg " + i + ", func: " + fName);
					return false;
				}
				if (!TypeEval.isCompatibile(fparams.get(i).getType(), type))
				{
					err("incompatibile type of arg " + i + ", func: " + fName);
					return false;
				}
			}
			if (!isTable(f.getReturnType()))
			{
				err("return type is not a table, func: " + fName);
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Only table return types count; simple and unknown give false, and any other kind throws.
		/// </summary>
		private bool isTable(ReturnType returnType)
		{
			if (returnType.isTable()) 
				return true;
			if (returnType.isSimple())
				return false;
			if (returnType.isUnknown())
				return false;
				throw Err.errM(returnType);
		}
		
		/// <summary>
		/// The WHERE condition must resolve to exactly the string type, not merely a compatible
		/// one.
		/// </summary>
		private bool checkWhere(WhereDomain domain, QueryEnv env)
		{
			DataType type = check(domain.getCondition(), env);
			
			bool DynamicLocalReturn15;
			if (isError(type))
			{
				err("can not resolve type for WHERE condition ");
				DynamicLocalReturn15 = false;
			}
			else if (!isString(type))
			{
				err("WHERE must have a string type");
				DynamicLocalReturn15 = false;
			}
			else
			{
				DynamicLocalReturn15 = true;
			}
			return DynamicLocalReturn15;
		}
		
		/// <summary>
		/// Axes are scoped cumulatively: each axis is checked in the env extended by all axes
		/// before it, so for axes a, b, c, axis c sees a and b. Checking stops at the first failing
		/// axis or failed extension.
		/// </summary>
		private bool check(ForEntities axes, QueryEnv env, EnvIdent ident)
		{
			int i;
			for (i = 0; i < axes.size(); i++)
			{
				if (!check(axes.get(i), env, ident))
				{
					return false;
				}
				env = eu.tryExtendEnv(env, axes.get(i), ident);
				if (env == null)
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Tests exact equality with the ERROR constant via eq.
		/// </summary>
		public static bool isError(DataType type)
		{
			bool DynamicLocalReturn16;
			DynamicLocalReturn16 = type.eq(ERROR);
			return DynamicLocalReturn16;
		}



		private static bool isBoolean(DataType type)
		{
			bool DynamicLocalReturn17;
			DynamicLocalReturn17 = type.eq(BOOLEAN);
			return DynamicLocalReturn17;
		}
		
		private bool isString(DataType type)
		{
			bool DynamicLocalReturn18;
			DynamicLocalReturn18 = type.eq(STRING);
			return DynamicLocalReturn18;
		}
		
		/// <summary>
		/// Gives names for multi-expr kinds in type-mismatch messages; user functions include the
		/// function name, and an unlisted kind throws.
		/// </summary>
		private static string toString(MultiExprKind kind)
		{
			if (kind.isSubstring()) 
				return "substring";
			if (kind.isInList()) 
				return "inList";
			if (kind.isIfElse()) 
				return "ifElse";
			if (kind.isUserFunc()) 
				return "user function - " + kind.asUserFunc().getFn();
			if (kind.isToday()) 
				return "today";
			if (kind.isCreateDate()) 
				return "createDate";
			if (kind.isCreateTime()) 
				return "createTime";
			if (kind.isStrCat()) 
				return "strCat";
			if (kind.isInfixStrCat()) 
				return "infixStrCat";
			if (kind.isReplace())
				return "replace";
			if (kind.isLpad()) 
				return "lPad";
			if (kind.isRpad())
				return "rPad";
			
			throw Err.errM(kind);
		}
		/// <summary>
		/// Binary and unary kinds are named by building an expression over mkVar operands and
		/// pretty-printing it with QueryPP.
		/// </summary>
		private static string toString(BinaryExprKind kind)
		{
			return QueryPP.print(ValueExpr.mkBinaryExpr(mkVar(), mkVar(), kind));
		}
		
		private static string toString(UnaryExprKind kind)
		{
			return QueryPP.print(ValueExpr.mkUnary(mkVar(), kind));
		}
		
		/// <summary>
		/// Produces, for example, (t1, t2) for two types and () for an empty array.
		/// </summary>
		private static string toString(DataTypeArray types)
		{
			string b = "(";
			int i;
			for (i = 0; i < types.size(); i++)
			{
				if (i != 0)
					b = b + ", ";
				b = b + toString(types.get(i));
			}
			return b + ")";
		}
		
		private static string toString(DataType type)
		{
			string DynamicLocalReturn19;
			DynamicLocalReturn19 = QueryPP.toString(type);
			return DynamicLocalReturn19;
		}
		
		/// <summary>
		/// Operand used only to render operator kinds in messages: a string constant holding var.
		/// </summary>
		private static ValueExpr mkVar()
		{
			ValueExpr DynamicLocalReturn20;
			DynamicLocalReturn20 = ValueExpr.createConstVal(TypedValue.create("var", STRING));
			return DynamicLocalReturn20;
		}
	}
}
