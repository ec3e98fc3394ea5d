/*
 * Derives the result data type of expression nodes from the types of their operands.
 * Multi-argument expressions, user functions, binary, unary, aggregate and comparison operators
 * each have an entry point that dispatches on the operator kind. A type mismatch yields the shared
 * ERROR type rather than an exception, and most branches check for an ERROR operand first, so one
 * bad subexpression makes its parent ERROR too. Exceptions come from Err.errM or ODLErr.err, for
 * kinds or types the branches don't handle. INTEGER and DECIMAL mix freely through the private eq
 * helper, while several checks use the stricter DataType.eq.
 */
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using ocean.common;


namespace genrap.odl.impl.common
{
	public class TypeEval
	{
		/// <summary>
		/// Shared type instances. The is* helpers below test an operand by calling DataType.eq
		/// against these, and many branches return them directly as results.
		/// </summary>
		public static readonly DataType STRING = DataType.createString();

		public static readonly DataType INTEGER = DataType.createInteger();

		public static readonly DataType DECIMAL = DataType.createDecimal();

		public static readonly DataType BOOLEAN = DataType.createBoolean();

		public static readonly DataType DATETIME = DataType.createDatetime();

		public static readonly DataType ERROR = DataType.createError();

		/// <summary>
		/// Public entry for multi-argument expressions. Built-in kinds go to the private overload
		/// by kind, user functions are resolved through the function definitions, and any other
		/// kind throws.
		/// </summary>
		public static DataType evalExprType(MultiExprKind kind, DataTypeArray types, FunctionDefs functions)
		{
			DataType dt;
			if (kind.isSubstring() || 
					kind.isInList() || 
					kind.isIfElse() || 
					kind.isToday() || 
					kind.isStrCat() ||
					kind.isInfixStrCat() ||
					kind.isCreateDate() ||
					kind.isCreateTime() ||
					kind.isReplace() ||
					kind.isLpad() ||
					kind.isRpad()) {
				dt = evalExprType(kind, types);
			} else if (kind.isUserFunc()) {
				dt = evalFunction(kind.asUserFunc(), types, functions);
			} else {
				throw Err.errM(kind);
			}
			return dt;
		}

		/// <summary>
		/// An unknown function name, where tryGet returns null, gives ERROR instead of throwing.
		/// </summary>
		private static DataType evalFunction(FunctionRef @ref, DataTypeArray types, FunctionDefs functions)
		{
			Function f = functions.tryGet(@ref.getFn());
			return f == null ? ERROR : evalFunction(f, types);
		}

		/// <summary>
		/// Checks arity first, then each argument against the declared parameter type at the same
		/// position with isCompatibile, and only then takes the declared return type. For example,
		/// a function declared with one INTEGER parameter passes the check when called with a
		/// DECIMAL argument, but yields ERROR when called with two arguments.
		/// </summary>
		private static DataType evalFunction(Function f, DataTypeArray types)
		{
			FunctionParams fparams = f.getParams();
			int n = fparams.size();
			if (n != types.size())
			{
				return ERROR;
			}
			else
			{
				for (int i = 0; i < n; i++)
				{
					if (!isCompatibile(fparams.get(i).getType(), types.get(i)))
					{
						return ERROR;
					}
				}
				return getSimple(f.getReturnType());
			}
		}

		private static DataType evalExprType(MultiExprKind kind, DataTypeArray types)
		{
			// Any ERROR argument short-circuits to ERROR before the kind is examined, so the
			// per-kind checks below see only real types.
			if (isError(types))
			{
				return ERROR;
			}
			else if (kind.isSubstring())
			{
				bool ok = types.size() == 3 && isString(types.get(0)) && isInteger(types.get(1)) && isInteger(types.
					get(2));
				return ok ? STRING : ERROR;
			}
			else if (kind.isInList())
			{
				// Needs the tested value plus at least one candidate, and every operand must match
				// the first under eq. So (INTEGER, DECIMAL, INTEGER) gives BOOLEAN while (STRING,
				// INTEGER) gives ERROR. Because the loop starts at 0, it also compares the first
				// element with itself, which passes.
				if (types.size() < 2)
				{
					return ERROR;
				}
				else
				{
					DataType t = types.get(0);
					for (int i = 0; i < types.size(); i++)
					{
						if (!eq(t, types.get(i)))
						{
							return ERROR;
						}
					}
					return BOOLEAN;
				}
			}
			else if (kind.isIfElse())
			{
				// The condition must be BOOLEAN and both branches must match under eq. The result
				// takes the type of the first branch, so an INTEGER then-branch with a DECIMAL
				// else-branch yields INTEGER.
				bool ok = types.size() == 3 && isBoolean(types.get(0)) && eq(types.get(1), types.get(2));
				return ok ? types.get(1) : ERROR;
			}
			else if (kind.isUserFunc())
			{
				throw ODLErr.err();
			}
			else if (kind.isToday())
			{
				return types.size() == 0 ? DATETIME : ERROR;
			}
			else if (kind.isCreateDate() || kind.isCreateTime())
			{
				// Uses the strict DataType.eq, so a DECIMAL component is rejected. An empty
				// argument list passes, because checkTypes returns true when there is nothing to
				// check.
				return checkTypes(types, INTEGER) ? DATETIME : ERROR;
			}
			else if (kind.isInfixStrCat())
			{
				// Returns STRING without looking at the argument types or count, as the Replace
				// branch below also does.
				return STRING;
			}
			else if (kind.isStrCat())
			{
				return checkTypes(types, STRING) ? STRING : ERROR;
			}
			else if (kind.isReplace())
			{
				return STRING;
			}
			else if (kind.isLpad())
			{
				bool ok = types.size() == 3 && isString(types.get(0)) && isString(types.get(1)) && isInteger(types.
					get(2));
				return ok ? STRING : ERROR;
			}
			else if (kind.isRpad())
			{
				bool ok = types.size() == 3 && isString(types.get(0)) && isString(types.get(1)) && isInteger(types.
					get(2));
				return ok ? STRING : ERROR;
			}
			else
			{
				throw Err.errM(kind);
			}
		}

		/// <summary>
		/// Strict per-element check with DataType.eq, with no numeric widening; returns true for an
		/// empty array.
		/// </summary>
		private static bool checkTypes(DataTypeArray types, DataType type)
		{
			for (int i = 0; i < types.size(); i++)
			{
				if (!types.get(i).eq(type))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Only a simple return type can serve as the type of a scalar expression. Table and
		/// unknown return types become ERROR, and any other kind throws.
		/// </summary>
		private static DataType getSimple(ReturnType returnType)
		{
			if (returnType.isSimple())
			{
				return returnType.asSimple();
			}
			else if (returnType.isTable() || returnType.isUnknown())
			{
				return ERROR;
			}
			else
			{
				throw Err.errM(returnType);
			}
		}

		/// <summary>
		/// The first argument is the declared parameter type and the second is the supplied
		/// argument type. INTEGER and DECIMAL accept each other, a STRING parameter also accepts a
		/// DATETIME argument, and an ERROR parameter accepts nothing. A type outside these cases
		/// throws.
		/// </summary>
		public static bool isCompatibile(DataType type, DataType currentParamType)
		{
			if (type.isInteger() || type.isDecimal())
			{
				return currentParamType.isInteger() || currentParamType.isDecimal();
			}
			else if (type.isBoolean())
			{
				return currentParamType.isBoolean();
			}
			else if (type.isString())
			{
				return currentParamType.isString() || currentParamType.isDatetime();
			}
			else if (type.isDatetime())
			{
				return currentParamType.isDatetime();
			}
			else if (type.isError())
			{
				return false;
			}
			throw Err.errM(type);
		}

		private static bool isError(DataTypeArray types)
		{
			for (int i = 0; i < types.size(); i++)
			{
				if (isError(types.get(i)))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Both operands are checked for ERROR first. The kinds from Pow through Divide return a
		/// new DECIMAL, and Extract returns STRING, without checking operand types.
		/// </summary>
		public static DataType evalBinaryExprType(BinaryExprKind kind, DataType type1, DataType
			 type2)
		{
			if (isError(type1) || isError(type2))
			{
				return ERROR;
			}
			else if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv())
			{
				if (!isNumeric(type1) || !isNumeric(type2))
				{
					return ERROR;
				}
				else
				{
					// The result is INTEGER only when both sides are INTEGER: INTEGER with INTEGER
					// gives INTEGER, while INTEGER with DECIMAL gives DECIMAL.
					return isInteger(type1) && isInteger(type2) ? INTEGER : DECIMAL;
				}
			}
			else if (kind.isAnd() || kind.isOr())
			{
				return isBoolean(type1) && isBoolean(type2) ? BOOLEAN : ERROR;
			}
			else if (kind.isNvl())
			{
				// The result takes the first operand's type, so an INTEGER first operand with a
				// DECIMAL second yields INTEGER.
				return eq(type1, type2) ? type1 : ERROR;
			}
			else if (kind.isCmp())
			{
				return evalCmpType(kind.asCmp(), type1, type2);
			}
			else if (kind.isStrPrefix() || kind.isStrSuffix())
			{
				return isString(type1) && isInteger(type2) ? STRING : ERROR;
			}
			else if (kind.isStrPos())
			{
				return (isString(type1) && isString(type2)) ? INTEGER : ERROR;
			}
			else if (kind.isDateDiff())
			{
				return (isDatetime(type1) && isDatetime(type2)) ? INTEGER : ERROR;
			}
			else if (kind.isDateAdd())
			{
				// The amount added may be either INTEGER or DECIMAL.
				return (isDatetime(type1) && isNumeric(type2)) ? DATETIME : ERROR;
			}
			else if (kind.isPow())
			{
				return DataType.createDecimal();
			}
			else if (kind.isLog())
			{
				return DataType.createDecimal();
			}
			else if (kind.isRoot())
			{
				return DataType.createDecimal();
			}
			else if (kind.isMod())
			{
				return DataType.createDecimal();
			}
			else if (kind.isMinimum())
			{
				return DataType.createDecimal();
			}
			else if (kind.isMaximum())
			{
				return DataType.createDecimal();
			}
			else if (kind.isDivide())
			{
				return DataType.createDecimal();
			}
			else if (kind.isExtract())
			{
				return STRING;
			}
			else
			{
				throw Err.errM(kind);
			}
		}

		/// <summary>
		/// Follows the binary pattern: an ERROR operand is checked first, then per-kind checks run.
		/// ToString, IsNull, Trim, Lower and Upper return a fixed type without checking the
		/// operand.
		/// </summary>
		public static DataType evalUnaryExprType(UnaryExprKind kind, DataType type)
		{
			if (isError(type))
			{
				return ERROR;
			}
			else if (kind.isNeg())
			{
				// Negation keeps the operand type, so INTEGER stays INTEGER and DECIMAL stays
				// DECIMAL.
				return isNumeric(type) ? type : ERROR;
			}
			else if (kind.isNot())
			{
				return isBoolean(type) ? BOOLEAN : ERROR;
			}
			else if (kind.isStrLen())
			{
				return isString(type) ? INTEGER : ERROR;
			}
			else if (kind.isToString())
			{
				return STRING;
			}
			else if (kind.isRound())
			{
				// A numeric operand of either kind rounds to INTEGER.
				return isNumeric(type) ? INTEGER : ERROR;
			}
			else if (kind.isToDecimal())
			{
				// These conversions accept a STRING as well as either numeric type.
				return isString(type) || isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isToInteger())
			{
				return isString(type) || isNumeric(type) ? INTEGER : ERROR;
			}
			else if (kind.isDatePart())
			{
				return isDatetime(type) ? INTEGER : ERROR;
			}
			else if (kind.isIsNull())
			{
				return BOOLEAN;
			}
			else if (kind.isExtractDate())
			{
				return isDatetime(type) ? DATETIME : ERROR;
			}
			else if (kind.isExtractTime())
			{
				return isDatetime(type) ? DATETIME : ERROR;
			}
			else if (kind.isExp())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isAbs())
			{
				return (isNumeric(type) || isInteger(type)) ? DECIMAL : ERROR;
			}
			else if (kind.isLn())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isSqrt())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isSign())
			{
				return (isNumeric(type) || isInteger(type)) ? INTEGER : ERROR;
			}
			else if (kind.isSin())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isCos())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isTan())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isCot())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isToDegrees())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isToRadians())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isLog2())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isLog10())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isSqr())
			{
				return (isNumeric(type) || isInteger(type)) ? DECIMAL : ERROR;
			}
			else if (kind.isCube())
			{
				return (isNumeric(type) || isInteger(type)) ? DECIMAL : ERROR;
			}
			else if (kind.isCbrt())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isTrim())
			{
				return STRING;
			}
			else if (kind.isLower())
			{
				return STRING;
			}
			else if (kind.isUpper())
			{
				return STRING;
			}
			else if (kind.isCeil())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isFloor())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else
			{
				throw Err.errM(kind);
			}
		}

		/// <summary>
		/// Sum keeps its operand type, so an INTEGER input sums to INTEGER, and Avg is DECIMAL for
		/// any numeric input. Max and Min accept any type that isComparable allows and keep that
		/// type.
		/// </summary>
		public static DataType evalAggrType(AggrFunction kind, DataType type)
		{
			if (isError(type))
			{
				return ERROR;
			}
			else if (kind.isSum())
			{
				return isNumeric(type) ? type : ERROR;
			}
			else if (kind.isAvg())
			{
				return isNumeric(type) ? DECIMAL : ERROR;
			}
			else if (kind.isMax() || kind.isMin())
			{
				return isComparable(type) ? type : ERROR;
			}
			else
			{
				throw Err.errM(kind);
			}
		}

		/// <summary>
		/// Equality and ordering operators apply the same rule: the operands must match under eq.
		/// So INTEGER against DECIMAL gives BOOLEAN, while STRING against DATETIME gives ERROR.
		/// </summary>
		public static DataType evalCmpType(CmpExprKind 
			cmp, DataType type1, DataType type2)
		{
			if (isError(type1) || isError(type2))
			{
				return ERROR;
			}
			else if (cmp.isEq() || cmp.isNeq())
			{
				return eq(type1, type2) ? BOOLEAN : ERROR;
			}
			else if (cmp.isGt() || cmp.isLt() || cmp.isGeq() || cmp.isLeq())
			{
				return eq(type1, type2) ? BOOLEAN : ERROR;
			}
			else
			{
				throw Err.errM(cmp);
			}
		}

		private static bool isBoolean(DataType type)
		{
			return type.eq(BOOLEAN);
		}

		private static bool isInteger(DataType type)
		{
			return type.eq(INTEGER);
		}

		private static bool isString(DataType type)
		{
			return type.eq(STRING);
		}

		private static bool isDecimal(DataType type)
		{
			return type.eq(DECIMAL);
		}

		public static bool isNumeric(DataType type)
		{
			return isInteger(type) || isDecimal(type);
		}

		private static bool isDatetime(DataType type)
		{
			return type.eq(DATETIME);
		}

		public static bool isError(DataType type)
		{
			return type.eq(ERROR);
		}

		/// <summary>
		/// Returns false for a boolean type and true for every other type.
		/// </summary>
		public static bool isComparable(DataType type)
		{
			bool nonComparable = true;
			return !(type.isBoolean() && nonComparable);
		}

		/// <summary>
		/// Looser than DataType.eq: identical types match, and INTEGER and DECIMAL match each other
		/// in either order. Boolean, string, datetime and error types match only themselves, and a
		/// type of any other kind throws.
		/// </summary>
		private static bool eq(DataType type1, DataType type2)
		{
			if (type1.eq(type2))
			{
				return true;
			}
			else if (type1.isInteger() || type1.isDecimal())
			{
				return (type2.isDecimal() || type2.isInteger());
			}
			else if (type1.isBoolean() || type1.isString() || type1.isDatetime() || type1.isError
				())
			{
				return false;
			}
			else
			{
				throw Err.errM(type1);
			}
		}

		public static bool isMatchingType(DataType type1, DataType type2)
		{
			return eq(type1, type2);
		}

		/// <summary>
		/// Both sides must give equal getList values, compared with ==, and their simple types must
		/// match under eq.
		/// </summary>
		public static bool isMatchingParamType(ParamDataType type1, ParamDataType type2)
		{
			return type1.getList() == type2.getList() && eq(type1.getSimpleType(), type2.getSimpleType
				());
		}

		/// <summary>
		/// Applies the same rule to SQL types, with one extra pairing: DATE and DATETIME match each
		/// other, just as INTEGER and DECIMAL do. Boolean and string match only themselves, and
		/// other kinds throw.
		/// </summary>
		public static bool isMatchingType(SqlDataType type1, SqlDataType type2)
		{
			if (type1.eq(type2))
			{
				return true;
			}
			else if (type1.isInteger() || type1.isDecimal())
			{
				return (type2.isDecimal() || type2.isInteger());
			}
			else if (type1.isDatetime() || type1.isDate())
			{
				return (type2.isDatetime() || type2.isDate());
			}
			else if (type1.isBoolean() || type1.isString())
			{
				return false;
			}
			else
			{
				throw Err.errM(type1);
			}
		}
	}
}
