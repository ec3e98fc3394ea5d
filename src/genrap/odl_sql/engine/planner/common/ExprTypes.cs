/*
 * Works out the SQL data type that each planner expression or operator application produces, and
 * converts value-level types into their SQL form. getType dispatches on the kind of a single
 * expression and recurses into subqueries and aggregates. evalSimpleExprType types each argument
 * through getTypes, then evalType picks a per-arity table (unary, binary, multi) to derive the
 * result from the operator and those argument types. Unhandled kinds in every dispatcher end in
 * Err.errM, so adding a new operator or expression kind means adding a branch here. The only
 * shared state is the set of static type instances, which are read and never changed.
 */
namespace genrap.odl_sql.engine.planner.common
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;

	/// <summary>
	/// Helper functions
	/// </summary>
	public class ExprTypes
	{
		/// <exclude/>
		public const string TODAY_KEY_STRING = "today()";

		/// <summary>
		/// Cached type instances returned by the operator tables and used by isInteger for
		/// comparison; other branches call the create methods afresh, so callers get both kinds of
		/// instance.
		/// </summary>
		private static readonly genrap.odl.intf.types.datatypes.SqlDataType INTEGER = 
			genrap.odl.intf.types.datatypes.SqlDataType.createInteger();

		private static readonly genrap.odl.intf.types.datatypes.SqlDataType DECIMAL = 
			genrap.odl.intf.types.datatypes.SqlDataType.createDecimal();

		private static readonly genrap.odl.intf.types.datatypes.SqlDataType BOOLEAN = 
			genrap.odl.intf.types.datatypes.SqlDataType.createBoolean();

		private static readonly genrap.odl.intf.types.datatypes.SqlDataType DATETIME = 
			genrap.odl.intf.types.datatypes.SqlDataType.createDatetime();

		private static readonly genrap.odl.intf.types.datatypes.SqlDataType STRING = 
			genrap.odl.intf.types.datatypes.SqlDataType.createString();

		/// <summary>
		/// Returns type of a simple expression. 
		/// </summary>
		/// <param name="expr">a simple expression </param>
		/// <returns>type of a simple expression</returns>
		/// <exclude/>
		public static genrap.odl.intf.types.datatypes.SqlDataType getType(
			genrap.odl_sql.engine.planner.types.CExpr expr)
		{
			genrap.odl.intf.types.datatypes.SqlDataType type;
			// Branches are tested in this order, and any expression kind not listed throws through
			// Err.errM instead of defaulting to a type.
			if (expr.isConst())
			{
				type = expr.asConst().getType();
			}
			else if (expr.isSimple())
			{
				type = expr.asSimple().getType();
			}
			else if (expr.isAttr())
			{
				type = expr.asAttr().getType();
			}
			else if (expr.isEntityEq())
			{
				type = genrap.odl.intf.types.datatypes.SqlDataType.createBoolean();
			}
			else if (expr.isValue())
			{
				type = expr.asValue().getType();
			}
			else if (expr.isAggr())
			{
				type = expr.asAggr().getType();
			}
			else if (expr.isSubquery())
			{
				// A subquery takes the type of its inner expression by recursion, so a subquery
				// whose expression is an average comes out decimal.
				type = getType(expr.asSubquery().getExpr());
			}
			else if (expr.isExists())
			{
				type = genrap.odl.intf.types.datatypes.SqlDataType.createBoolean();
			}
			else if (expr.isCount())
			{
				type = genrap.odl.intf.types.datatypes.SqlDataType.createInteger();
			}
			else if (expr.isValEq())
			{
				type = genrap.odl.intf.types.datatypes.SqlDataType.createBoolean();
			}
			else
			{
				throw ocean.common.Err.errM(expr);
			}

			return type;
		}
		
		/// <summary>
		/// Evaluates the type of a simple expression
		/// which consists of an operator(op) applied to valid arguments(exprs)
		/// and returns the result type.
		/// </summary>
		/// <param name="op">an operator</param>
		/// <param name="exprs">a list of input expressions</param>
		/// <returns>the type of produced expression</returns>
		public static genrap.odl.intf.types.datatypes.SqlDataType evalSimpleExprType(
			genrap.odl_sql.engine.planner.types.CExprOp op, 
			genrap.odl_sql.engine.planner.types.CExprs exprs,
			genrap.odl.intf.types.erschema.FunctionMapping mapping)
		{
			// Argument types are gathered in the same order as exprs, because evalType reads them
			// by position: index 0 for unary operators and indexes 0 and 1 for binary ones.
			genrap.odl.intf.types.datatypes.SqlDataTypeArray types = getTypes(exprs);
			genrap.odl.intf.types.datatypes.SqlDataType resultType = 
				evalType(op, types, mapping);
			return resultType;
		}

		/// <exclude/>
		private static genrap.odl.intf.types.datatypes.SqlDataType evalAggrType(
			genrap.odl.intf.types.expr.AggrFunction kind,
			genrap.odl.intf.types.datatypes.SqlDataType type)
		{
			genrap.odl.intf.types.datatypes.SqlDataType retType;
			// Sum, max and min keep the argument's type, so SUM over an integer column stays
			// integer, while avg is always decimal; any other aggregate kind throws here.
			if (kind.isSum() || kind.isMax() || kind.isMin())
			{
				retType = type;
			}
			else if(kind.isAvg())
			{
				retType = genrap.odl.intf.types.datatypes.SqlDataType.createDecimal();
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
			return retType;
		}

		/// <exclude/>
		public static genrap.odl.intf.types.datatypes.SqlDataType evalAggrType(
			genrap.odl.intf.types.expr.AggrFunction aggrOp,
			genrap.odl_sql.engine.planner.types.CExpr expr)
		{
			// The argument is typed first, so an unsupported argument expression fails before the
			// aggregate kind is checked.
			genrap.odl.intf.types.datatypes.SqlDataType type = getType(expr);
			return evalAggrType(aggrOp, type);
		}

		private static genrap.odl.intf.types.datatypes.SqlDataTypeArray getTypes(
			genrap.odl_sql.engine.planner.types.CExprs exprs)
		{
			genrap.odl.intf.types.datatypes.SqlDataTypeArray types =
				genrap.odl.intf.types.datatypes.SqlDataTypeArray.EMPTY;
			// Starts from EMPTY and adds one type per argument, so an empty argument list yields
			// EMPTY.
			for (int i = 0; i < exprs.size(); i++)
			{
				types = types.add(getType(exprs.get(i)));
			}
			return types;
		}

		/// <exclude/>
		private static genrap.odl.intf.types.datatypes.SqlDataType evalUnaryExprType(
			genrap.odl.intf.types.expr.UnaryExprKind kind,
			genrap.odl.intf.types.datatypes.SqlDataType type)
		{
			genrap.odl.intf.types.datatypes.SqlDataType retType;
			// Negation keeps the operand type, so negating an integer gives integer and negating a
			// decimal gives decimal.
			if (kind.isNeg())
			{
				retType = type;
			}
			else if (kind.isNot() || kind.isIsNull())
			{
				retType = BOOLEAN;
			}
			else if (kind.isStrLen() || kind.isRound() || kind.isToInteger() 
				|| kind.isDatePart() || kind.isSign() 
				)
			{
				// These kinds give integer whatever the operand type; for example, round over a
				// decimal column is typed integer.
				retType = INTEGER;
			}
			else if (kind.isToString() || kind.isTrim()
				 || kind.isLower() || kind.isUpper()
				)
			{
				retType = STRING;
			}
			else if (kind.isToDecimal() || kind.isExp() || kind.isAbs()
				|| kind.isLn() || kind.isSqrt() || kind.isSin() 
				|| kind.isCos() || kind.isTan() || kind.isCot()
                || kind.isToDegrees() || kind.isToRadians() || kind.isLog2()
				|| kind.isLog10() || kind.isSqr() || kind.isCube()
				|| kind.isCbrt() || kind.isCeil() || kind.isFloor()
				)
			{
				// These numeric functions give decimal even for integer input; for example, abs or
				// ceil of an integer column is decimal.
				retType = DECIMAL;
			}
			else if (kind.isExtractDate() || kind.isExtractTime())
			{
				retType = DATETIME;
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
			return retType;
		}

		/// <exclude/>
		public static genrap.odl.intf.types.datatypes.SqlDataType evalBinaryExprType(
			genrap.odl.intf.types.expr.BinaryExprKind kind,
			genrap.odl.intf.types.datatypes.SqlDataType type1,
			genrap.odl.intf.types.datatypes.SqlDataType type2)
		{
			genrap.odl.intf.types.datatypes.SqlDataType retType; 
			if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv())
			{
				// The result is integer only when both operands equal INTEGER: integer + integer
				// gives integer, integer * decimal gives decimal, and integer / integer gives
				// integer under this rule.
				if (!isInteger(type1) || !isInteger(type2))
				{
					retType = DECIMAL;
				}
				else
				{
					retType = INTEGER;
				}
			}
			else if (kind.isAnd() || kind.isOr() || kind.isCmp())
			{
				retType = BOOLEAN;
			}
			else if (kind.isNvl())
			{
				// Nvl takes the type of its first operand, and the second operand's type is not
				// consulted.
				retType = type1;
			}
			else if (kind.isStrPrefix() || kind.isStrSuffix() || kind.isExtract())
			{
				retType = STRING;
			}
			else if (kind.isStrPos() || kind.isDateDiff())
			{
				retType = INTEGER;
			}
			else if (kind.isDateAdd())
			{
				retType = DATETIME;
			}
			else if (kind.isPow() || kind.isLog() || kind.isRoot() || kind.isMod()
				|| kind.isMinimum() || kind.isMaximum() || kind.isDivide())
            {
				// These kinds give decimal whatever the operand types, so mod of two integers is
				// typed decimal.
				retType = DECIMAL;
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}

			return retType;
		}

		/// <exclude/>
		private static genrap.odl.intf.types.datatypes.SqlDataType evalExprType(
			genrap.odl.intf.types.expr.MultiExprKind kind,
			genrap.odl.intf.types.datatypes.SqlDataTypeArray types,
			genrap.odl.intf.types.erschema.FunctionMapping functions)
		{
			genrap.odl.intf.types.datatypes.SqlDataType type;

			// Multi-argument string functions give string without looking at argument types.
			if (kind.isSubstring() || kind.isInfixStrCat() || kind.isStrCat() 
				|| kind.isReplace() || kind.isLpad() || kind.isRpad()
				)
			{
				type = STRING;
			}
			else if (kind.isInList())
			{
				type = BOOLEAN;
			}
			else if (kind.isIfElse())
			{
				// If-else takes the type of the argument at index 1 and ignores the others, so it
				// needs at least two arguments.
				type = types.get(1);
			}
			else if (kind.isUserFunc())
			{
				// A user function is looked up by name in the supplied mapping; when the name is
				// not found, the expression is typed as string instead of failing.
				genrap.odl.intf.types.erschema.SQLFunction func =	
					functions.tryGet(kind.asUserFunc().getFn());

				if (func == null)
				{
					type = STRING;
				}
				else
				{
					// The function's declared return type decides the result, converted through
					// getSimple.
					type = getSimple(func.getDef().getReturnType());
				}
			}
			else if (kind.isToday() || kind.isCreateDate() || kind.isCreateTime())
			{
				type = DATETIME;
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
			return type;
		}

		private static genrap.odl.intf.types.datatypes.SqlDataType getSimple(
			genrap.odl.intf.types.erschema.ReturnType returnType)
		{
			genrap.odl.intf.types.datatypes.SqlDataType type;
			// Only simple return types keep their own type; table and unknown return types fall
			// back to string.
			if (returnType.isSimple())
			{
				type = getSqlDataType(returnType.asSimple());
			}
			else if (returnType.isTable() || returnType.isUnknown())
			{
				type = STRING;
			}
			else
			{
				throw ocean.common.Err.errM(returnType);
			}

			return type;
		}

		
		private static bool isInteger(genrap.odl.intf.types.datatypes.SqlDataType type)
		{
			// Equality is tested with eq against the cached INTEGER instance, so a freshly created
			// integer type still counts as integer when eq treats them as equal.
			return type.eq(INTEGER);
		}

		private static genrap.odl.intf.types.datatypes.SqlDataType
			evalType(
			genrap.odl_sql.engine.planner.types.CExprOp op, 
			genrap.odl.intf.types.datatypes.SqlDataTypeArray types,
			genrap.odl.intf.types.erschema.FunctionMapping mapping)
		{
			genrap.odl.intf.types.datatypes.SqlDataType resultType;

			// An empty operator is a nullary constant and ignores types; multiAnd is boolean
			// whatever its arguments.
			if (op.isEmpty())
			{
				resultType = getType(op.asEmpty());
			}
			else if (op.isUnary())
			{
				resultType = evalUnaryExprType(
					op.asUnary(), types.get(0));
			}
			else if (op.isBinary())
			{
				resultType = evalBinaryExprType(
					op.asBinary(), types.get(0), types.get(1));
			}
			else if (op.isMulti())
			{
				resultType = evalExprType(op.asMulti(), types, mapping);
			}
			else if(op.isMultiAnd())
			{
				resultType = BOOLEAN;
			}
			else
			{
				throw ocean.common.Err.errM(op);
			}
			return resultType;
		}

		private static genrap.odl.intf.types.datatypes.SqlDataType getType(
			genrap.odl_sql.engine.planner.types.EmptyExpr expr)
		{
			genrap.odl.intf.types.datatypes.SqlDataType type;
			// Both named constants, e and pi, are typed decimal; any other empty expression
			// throws.
			if (expr.isE())
			{
				type = genrap.odl.intf.types.datatypes.SqlDataType.createDecimal();
			}
			else if (expr.isPi())
			{
				type = genrap.odl.intf.types.datatypes.SqlDataType.createDecimal();
			}
			else
			{
				throw ocean.common.Err.errM(expr);
			}

			return type;
		}
		
		/// <exclude/>
		public static genrap.odl.intf.types.datatypes.SqlDataType evalAggrType(
			genrap.odl_sql.engine.planner.types.CAggrExprBody body)
		{
			genrap.odl.intf.types.datatypes.SqlDataType type;
			// Normal aggregates are typed from their operator and argument through the
			// two-argument overload, while count is always integer.
			if (body.isNormal())
			{
				genrap.odl_sql.engine.planner.types.NormalCAggrExpr normalAgg
					= body.asNormal();
				type = evalAggrType(normalAgg.getAggrOp(), normalAgg.getExpr());
			}
			else if(body.isCount())
			{
				type = genrap.odl.intf.types.datatypes.SqlDataType.createInteger();
			}
			else
			{
				throw ocean.common.Err.errM(body);
			}
			return type;
		}

		/// <summary>
		/// Converts genrap.odl.intf.types.datatypes.DataType
		/// into genrap.odl.intf.types.datatypes.SqlDataType
		/// </summary>
		/// <exclude/>
		public static genrap.odl.intf.types.datatypes.SqlDataType getSqlDataType(
			genrap.odl.intf.types.datatypes.DataType type)
		{
			genrap.odl.intf.types.datatypes.SqlDataType retType;
			// Integer, boolean, decimal, string, error and datetime are mapped; any other DataType
			// kind throws.
			if (type.isInteger())
			{
				retType = genrap.odl.intf.types.datatypes.SqlDataType.createInteger();
			}
			else if (type.isBoolean())
			{
				retType = genrap.odl.intf.types.datatypes.SqlDataType.createBoolean();
			}
			else if (type.isDecimal())
			{
				retType = genrap.odl.intf.types.datatypes.SqlDataType.createDecimal();
			}
			else if (type.isString() || type.isError())
			{
				// treat error datatype as a string because AssertionError
				// is thrown from SqlDataType constructor
				retType = genrap.odl.intf.types.datatypes.SqlDataType.createString();
			}
			else if (type.isDatetime())
			{
				retType = genrap.odl.intf.types.datatypes.SqlDataType.createDatetime();
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
			return retType;
		}


		/// <exclude/>
		public static genrap.odl.intf.types.datatypes.TypedSqlValue getTypedSqlValue(
			genrap.odl.intf.types.datatypes.TypedValue val)
		{
			genrap.odl.intf.types.datatypes.SqlDataType retType;
			// Only the type is converted; the value from tryGetValue is passed unchanged to
			// TypedSqlValue.create.
			genrap.odl.intf.types.datatypes.DataType type = val.getType();
			retType = getSqlDataType(type);
			genrap.odl.intf.types.datatypes.TypedSqlValue ret = 
				genrap.odl.intf.types.datatypes.TypedSqlValue.create(
				val.tryGetValue(), retType);
			return ret;
		}
		
		/// <exclude/>
		public static genrap.odl.intf.types.datatypes.TypedSqlValues getTypedSqlValues(
			genrap.odl.intf.types.datatypes.TypedValues values)
		{
			genrap.odl.intf.types.datatypes.TypedSqlValues newval =
				genrap.odl.intf.types.datatypes.TypedSqlValues.EMPTY;
			// The size is read once into n, and each converted value is appended in the source
			// order, so position i in the result matches position i in values.
			for (int i = 0, n = values.size(); i < n; ++i)
			{
				newval = newval.add(getTypedSqlValue(values.get(i)));
			}
			return newval;
		}
		
		/// <summary>
		/// Returns 1 if type1 is higher, 
		/// 0 if they are equal,
		/// and -1 if type2 is higher
		/// </summary>
		/// <param name="type1">type to compare</param>
		/// <param name="type2">type to compare</param>
		/// <returns>ording</returns>
		public static int cmp(
			genrap.odl.intf.types.datatypes.SqlDataType type1, 
			genrap.odl.intf.types.datatypes.SqlDataType type2)
		{
			int cmpVal;
			// Only a date against a datetime is ordered, with datetime counting as higher. For
			// example, cmp(date, datetime) is -1, cmp(datetime, date) is 1, cmp(date, date) is 0,
			// and any string, boolean, integer or decimal type1 gives 0 whatever type2 is. This
			// makes the comparison asymmetric: cmp(INTEGER, DATETIME) is 0. A type1 outside these
			// kinds throws.
			if (type1.isString() || type1.isBoolean()
				|| type1.isInteger() || type1.isDecimal())
			{
				cmpVal = 0;
			}
			else if (type1.isDate())
			{
				if (type2.isDatetime())
				{
					cmpVal = -1;
				}
				else
				{
					cmpVal = 0;
				}
			}
			else if(type1.isDatetime())
			{
				if (type2.isDate())
				{
					cmpVal = 1;
				}
				else
				{
					cmpVal = 0;
				}
			}
			else
			{
				throw ocean.common.Err.errM(type1);
			}
			return cmpVal;

		}
	}
}
