/*
 * Checks every identifier met during an expression walk with IdHelper.isIdLegal and throws
 * internalError on the first illegal one. Legal references are rebuilt or returned with their
 * original names, so the walk changes nothing. Attribute expressions and environment references
 * are not checked.
 */
using System;
namespace genrap.manip.impl.common.visitors
{
	
	public class IdValidateRefVisitor : ExprRefVisitor
	{
		public virtual genrap.odl.intf.types.expr.ValueExpr visit(genrap.reportschema.document.VarRef ref_Renamed, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvStack stack)
		{
			// The ident is checked before any expression is built, so the walk stops at the first
			// illegal ident.
			if (!genrap.manip.impl.common.helpers.IdHelper.isIdLegal(ref_Renamed.getIdent()))
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			genrap.odl.intf.types.expr.ValueExpr valueExpr = genrap.odl.intf.types.expr.ValueExpr.createExprRef(ref_Renamed.getIdent());
			
			return valueExpr;
		}
		
		public virtual genrap.odl.intf.types.expr.ValueExpr visit(genrap.odl.intf.types.expr.AttrValueExpr expr, genrap.odl.intf.types.query.QueryEnv env)
		{
			return genrap.odl.intf.types.expr.ValueExpr.createAttribute(expr);
		}
		
		public virtual genrap.odl.intf.types.expr.ForExprVal visit(System.String id, genrap.odl.intf.types.expr.ForExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvStack stack)
		{
			// Iteration references get the same check and keep their id.
			if (!genrap.manip.impl.common.helpers.IdHelper.isIdLegal(id))
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			genrap.odl.intf.types.expr.ForExprVal result = genrap.odl.intf.types.expr.ForExprVal.createRef(id);
			
			return result;
		}
		
		public virtual System.String visitSimpleExprRef(System.String id)
		{
			// Simple expression and base references are returned as the same id once checked.
			if (!genrap.manip.impl.common.helpers.IdHelper.isIdLegal(id))
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			System.String result = id;
			
			return result;
		}
		
		public virtual System.String visitSimpleBaseRef(System.String id)
		{
			if (!genrap.manip.impl.common.helpers.IdHelper.isIdLegal(id))
			{
				throw genrap.manip.impl.err.ManipErrors.internalError();
			}
			return id;
		}
		
		public virtual genrap.odl.intf.types.expr.EnvRef visit(genrap.odl.intf.types.expr.EnvRef ref_Renamed, genrap.odl.intf.types.query.QueryEnv env)
		{
			return ref_Renamed;
		}
	}
}
