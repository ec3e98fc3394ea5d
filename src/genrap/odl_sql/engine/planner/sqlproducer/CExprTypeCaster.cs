/*
 * Coerces the operands of infix string concatenation. Each operand whose type does not match
 * string is wrapped in a to-string conversion by CExprTypeHelper. Any other operator gets its
 * operand list back unchanged.
 */
using genrap.odl;
using genrap.odl_sql.engine.planner.types;
using genrap.odl.intf.types.datatypes;
namespace genrap.odl_sql.engine.planner.sqlproducer
{
	
	public class CExprTypeCaster
	{
		private static readonly CExprOp infixConcat = CExprOp.createMulti(genrap.odl.intf.types.expr.MultiExprKind.createInfixStrCat());

		public static CExprs cast(CExprOp op, CExprs exprs)
		{
			if (op.eq(infixConcat))
			{
				CExprTypeCaster caster = new CExprTypeCaster();
				exprs = caster.cast(exprs, SqlDataType.createString());
			}
			return exprs;
		}

		/// <summary>
		/// Operands are replaced by index, so their count and order stay the same.
		/// </summary>
		private CExprs cast(CExprs exprs, SqlDataType type)
		{
			int i;
			CExpr expr;
			SqlDataType exprType;
			for (i = 0; i < exprs.size(); i++)
			{
				expr = exprs.get(i);
				exprType = CExprTypeHelper.getType(expr);
				if (! ODLFactory.createTypeEval().isMatchingType(type, exprType))
				{
					expr = CExprTypeHelper.cast(expr, type);
					exprs = exprs.put(i, expr);
				}
			}
			return exprs;
		}
	}
}
