/*
 * Translates aggregate, join, comparison and operator kinds into SQL tokens for the formatters.
 * Each method tests the kind against a fixed list and throws the exception from ODLSqlErr.err when
 * nothing matches. Only string concatenation depends on the dialect.
 */
using System;
using genrap.odl_sql.common;
using genrap.odl_sql.sql.types;
namespace genrap.odl_sql.sql.formatter
{
public class SqlFmtLex
	{
		private static java.lang.RuntimeException err()
		{
			return ODLSqlErr.err();
		}
		
		/// <summary>
		/// Returns the function name only: distinct variants share the name of their plain form,
		/// and the caller writes DISTINCT separately.
		/// </summary>
		public static string getAggrKind( SqlAggrKind kind)
		{
			string str;
			
			if (kind.isAvg() || kind.isAvgDistinct())
			{
				str = "AVG";
			}
			else if (kind.isCount() || kind.isCountDistinct())
			{
				str = "COUNT";
			}
			else if (kind.isMax())
			{
				str = "MAX";
			}
			else if (kind.isMin())
			{
				str = "MIN";
			}
			else if (kind.isSum() || kind.isSumDistinct())
			{
				str = "SUM";
			}
			else
			{
				throw err();
			}
			return str;
		}

		/// <summary>
		/// Only inner and left outer joins have a keyword; the caller appends JOIN, so INNER
		/// becomes INNER JOIN.
		/// </summary>
		public static string getJoinKind(JoinKind kind)
		{
			string str;
			
			if (kind.isInnerJoin())
			{
				str = "INNER";
			}
			else if (kind.isLeftOuter())
			{
				str = "LEFT";
			}
			else
			{
				throw err();
			}
			return str;
		}

		public static string getCmpKind(CmpKind kind)
		{
			string str;
			if (kind.isEq())
			{
				str = "=";
			}
			else if (kind.isGeq())
			{
				str = ">=";
			}
			else if (kind.isGt())
			{
				str = ">";
			}
			else if (kind.isLeq())
			{
				str = "<=";
			}
			else if (kind.isLt())
			{
				str = "<";
			}
			else if (kind.isNeq())
			{
				str = "<>";
			}
			else
			{
				throw err();
			}
			return str;
		}

		public static string getUnaryOp( SqlUnaryOp op)
		{
			String str;
			if (op.isComplement())
			{
				str = "~";
			}
			else if (op.isNegation())
			{
				str = "-";
			}
			else
			{
				throw err();
			}
			return str;
		}

		/// <summary>
		/// Arithmetic and bitwise operators map to one token each. String concatenation is + on
		/// MSSQL and ODBC and || on Oracle and DB2. An Nvl operator has no token and throws like an
		/// unknown kind.
		/// </summary>
		public static string getBinaryOp( SqlBinaryOp op, genrap.odl_sql.sql.types.SqlFormatType formatType)
		{
			string str;
			if (op.isArith())
			{
				str = getArithOp(op.asArith());
			}
			else if (op.isBitwise())
			{
				str = getBitwiseOp(op.asBitwise());
			}
			else if (op.isStringConcat())
			{
				SqlFormatType ft = formatType;
				if (ft.isMssql())
				{
					str = "+";
				}
				else if (ft.isOracle())
				{
					str = "||";
				}
				else if (ft.isDb2())
				{
					str = "||";
				}
				else if (ft.isOdbc())
				{
					str = "+";
				}
				else
				{
					throw err();
				}
			}
			else if (op.isNvl())
			{
				throw err();
			}
			else
			{
				throw err();
			}
			return str;
		}

		private static string getBitwiseOp( SqlBitwiseOp b)
		{
			string str;
			if (b.isBitwiseAnd())
			{
				str = "&";
			}
			else if (b.isBitwiseOr())
			{
				str = "|";
			}
			else if (b.isBitwiseXor())
			{
				str = "^";
			}
			else
			{
				throw err();
			}
			return str;
		}

		private static string getArithOp( SqlArithOp a)
		{
			String str;
			if (a.isAdd())
			{
				str = "+";
			}
			else if (a.isDivide())
			{
				str = "/";
			}
			else if (a.isModulo())
			{
				str = "%";
			}
			else if (a.isMultiply())
			{
				str = "*";
			}
			else if (a.isSubtract())
			{
				str = "-";
			}
			else
			{
				throw err();
			}
			return str;
		}
	}
}
