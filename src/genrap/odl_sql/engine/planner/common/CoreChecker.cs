/*
 * Tells whether a core's significant values contain an aggregate, subquery, exists or count.
 * hasCompoundSigValues keeps only the values CoreHelpers.isSigValue accepts with the core's
 * subcore, then passes each kind to isCompound. isCompound recurses through simple-expression
 * operands and both sides of value equality. All methods are static and share no state.
 */
using genrap.odl.intf.types.expr;
using genrap.odl_sql.engine.planner.types;
namespace genrap.odl_sql.engine.planner.common
{
	using System;


	using BinaryExprKind = genrap.odl.intf.types.expr.BinaryExprKind;
	using MultiExprKind = genrap.odl.intf.types.expr.MultiExprKind;
	using CExprOp = genrap.odl_sql.engine.planner.types.CExprOp;
	using Core = genrap.odl_sql.engine.planner.types.Core;
	using Err = ocean.common.Err;
	using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

	public class CoreChecker
	{
		/// <summary>
		/// True when some significant value, as CoreHelpers decides with the subcore, holds an
		/// aggregate, subquery, exists or count anywhere inside it.
		/// </summary>
		public static bool hasCompoundSigValues(Core core)
		{
			CValues values = core.getValues();
			for (int i = 0, valSize = values.size(); i < valSize; i++)
			{
				CValueKind val = values.get(i).getKind();
				// Because of the short-circuit, values that are not significant are never
				// inspected, so an unhandled kind among them does not throw.
				if (CoreHelpers.isSigValue(val, core.tryGetSubcore()) && isCompound(val))
				{
					return true;
				}
			}
			return false;
		}

		private static bool isCompound(CValueKind val)
		{
			if (val.isExpr())
			{
				return isCompound(val.asExpr().getExpr());
			}
			else if (val.isParam() || val.isSubcore() || val.isAggrExt() || val.isSimpleDetailAggr())
			{
				// Parameters, subcores and both aggregate-value kinds count as not compound
				// without being looked into.
				return false;
			}
			else
			{
				// Any other value kind throws, so a new kind must be added to one of the branches
				// above.
				throw Err.errM(val);
			}
		}

		private static bool isCompound(CExpr expr)
		{
			if (expr.isConst() || expr.isAttr() || expr.isEntityEq() || expr.isValue())
			{
				// Leaf expressions have nothing inside to recurse into.
				return false;
			}
			else if (expr.isSimple())
			{
				return isCompound(expr.asSimple());
			}
			else if (expr.isAggr() || expr.isSubquery() || expr.isExists() || expr.isCount())
			{
				return true;
			}
			else if (expr.isValEq())
			{
				ValEqCExpr eqExpr = expr.asValEq();
				// Value equality is compound when either side is.
				return isCompound(eqExpr.getLeft()) || isCompound(eqExpr.getRight());
			}
			else
			{
				throw Err.errM(expr);
			}
		}

		/// <summary>
		/// A simple expression is compound when any operand is, checked recursively.
		/// </summary>
		private static bool isCompound(SimpleCExpr expr)
		{
			CExprs exprs = expr.getExprs();
			for (int i = 0, eSize = exprs.size(); i < eSize; i++)
			{
				if (isCompound(exprs.get(i)))
				{
					return true;
				}
			}
			// No operands, or none compound, gives false.
			return false;
		}
		virtual public object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
