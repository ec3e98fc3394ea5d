/*
 * Implements the `UFExprsIntf` interface by forwarding each call unchanged to the static helpers
 * in `UFExpressions`. There is no state of its own, so one instance can serve every caller. Each
 * result is exactly what the helper returns, and the methods are virtual so that a subclass can
 * override single operations.
 */
using genrap.odl.intf.types.erschema;
using genrap.ufn.intf;
using genrap.ufn.intf.types;

namespace genrap.ufn.impl
{
	public class UFExprsImpl : UFExprsIntf
	{
		public virtual genrap.ufn.intf.types.UFExpr tryGetUFExpr(genrap.ufn.intf.types.UFExprs exprs, genrap.odl.intf.types.expr.EntityRef ent, genrap.odl.intf.types.expr.AttrRef attr)
		{
			genrap.ufn.intf.types.UFExpr result;
			result = genrap.ufn.impl.UFExpressions.tryGetUFExpr(exprs, ent, attr);
			return result;
		}

		public virtual genrap.ufn.intf.types.UFSchema removeUFExpr(genrap.ufn.intf.types.UFSchema ufs, genrap.odl.intf.types.erschema.EntityAttrRef attr)
		{
			genrap.ufn.intf.types.UFSchema result;
			result = genrap.ufn.impl.UFExpressions.removeUFExpr(ufs, attr);
			return result;
		}

		public virtual genrap.ufn.intf.types.UFSchema setUFExpr(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFExpr ufe)
		{
			genrap.ufn.intf.types.UFSchema result;
			result = genrap.ufn.impl.UFExpressions.setUFExpr(ufs, ufe);
			return result;
		}

		/// <summary>
		/// Returns false when setting `ufe` would create a cyclic dependency among the expressions;
		/// neither `exprs` nor any schema is updated here.
		/// </summary>
		public virtual bool checkDAG(genrap.ufn.intf.types.UFExprs exprs, genrap.ufn.intf.types.UFExpr ufe, genrap.odl.intf.types.erschema.ERSchema er)
		{
			bool result;
			result = genrap.ufn.impl.UFExpressions.checkDAG(exprs, ufe, er);
			return result;
		}

		/// <summary>
		/// Entities absent from `er` are skipped by the helper rather than reported.
		/// </summary>
		public virtual genrap.odl.intf.types.erschema.ERSchema addUFExprs(genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFExprs exprs)
		{
			genrap.odl.intf.types.erschema.ERSchema result;
			result = genrap.ufn.impl.UFExpressions.addUFExprs(er, exprs);
			return result;
		}

		public virtual genrap.ufn.intf.types.UFSchema addUFExprs(genrap.ufn.intf.types.UFSchema ufs, genrap.ufn.intf.types.UFPotExprs exprs)
		{
			genrap.ufn.intf.types.UFSchema result;
			result = genrap.ufn.impl.UFExpressions.addUFExprs(ufs, exprs);
			return result;
		}

		public virtual genrap.ufn.intf.types.UFSchema setUFExprFormat(genrap.ufn.intf.types.UFSchema ufs, genrap.odl.intf.types.erschema.EntityAttrRef attr, genrap.ufn.intf.types.ExprFormat format)
		{
			genrap.ufn.intf.types.UFSchema result;
			result = genrap.ufn.impl.UFExpressions.setUFExprFormat(ufs, attr, format);
			return result;
		}

		/// <summary>
		/// The interface's argument order is the schema first, then the expression, while the
		/// helper takes them the other way round, so the two are swapped in this call.
		/// </summary>
		public virtual genrap.odl.intf.types.erschema.EntityAttrRefs extractEntityAttrRefs(genrap.odl.intf.types.erschema.ERSchema er, genrap.ufn.intf.types.UFExpr expr)
		{
			genrap.odl.intf.types.erschema.EntityAttrRefs result;
			result = genrap.ufn.impl.UFExpressions.extractAttrRefs(expr, er);
			return result;
		}

		public UFExprsImpl()
		{
		}
	}
}
