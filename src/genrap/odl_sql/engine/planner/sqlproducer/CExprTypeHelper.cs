/*
 * Works out the SQL type of a planner expression and wraps an expression in a unary type
 * conversion. cast builds a simple expression from the conversion operator, the single operand and
 * the target type, so getType reports the target type for the result. Only integer, decimal and
 * string targets are converted. Boolean, date and datetime targets throw with a message, and any
 * other type throws as well.
 */
using ocean.common;
using genrap.odl_sql.engine.planner.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.datatypes;
namespace genrap.odl_sql.engine.planner.sqlproducer
{
	
	public class CExprTypeHelper
	{
		public static CExpr cast(CExpr expr, SqlDataType type)
		{
			CExprOp op = CExprOp.createUnary(getCast(type));
			SimpleCExpr simple = SimpleCExpr.create(op, CExprs.EMPTY.add(expr), type);
			return CExpr.createSimple(simple);
		}
		private static UnaryExprKind getCast(SqlDataType type)
		{
			UnaryExprKind kind;
			if (type.isInteger())
			{
				kind = UnaryExprKind.createToInteger();
			}
			else if (type.isBoolean())
			{
				throw Err.err("casting to boolean not supported");
			}
			else if (type.isDecimal())
			{
				kind = UnaryExprKind.createToDecimal();
			}
			else if (type.isString())
			{
				kind = UnaryExprKind.createToString();
			}
			else if (type.isDatetime() || type.isDate())
			{
				throw Err.err("casting to date not supported");
			}
			else
			{
				throw Err.errM(type);
			}
			return kind;
		}
		/// <summary>
		/// Comparisons, EXISTS and entity equality are boolean and counts are integer. Other kinds
		/// carry their own type, and an expression of any unlisted kind throws.
		/// </summary>
		public static SqlDataType getType(CExpr expr)
		{
			SqlDataType result;
			if (expr.isConst())
			{
				result = expr.asConst().getType();
			}
			else if (expr.isSimple())
			{
				result = expr.asSimple().getType();
			}
			else if (expr.isAttr())
			{
				result = expr.asAttr().getType();
			}
			else if (expr.isEntityEq())
			{
				result = SqlDataType.createBoolean();
			}
			else if (expr.isValue())
			{
				result = expr.asValue().getType();
			}
			else if (expr.isAggr())
			{
				result = expr.asAggr().getType();
			}
			else if (expr.isSubquery())
			{
				// A subquery takes the type of its inner expression, found by recursion.
				result = getType(expr.asSubquery().getExpr());
			}
			else if (expr.isExists())
			{
				result = SqlDataType.createBoolean();
			}
			else if (expr.isCount())
			{
				result = SqlDataType.createInteger();
			}
			else if (expr.isValEq())
			{
				result = SqlDataType.createBoolean();
			}
			else
			{
				throw Err.errM(expr);
			}
			return result;
		}
	}
}
