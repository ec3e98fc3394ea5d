/*
 * Renames identifiers inside value expressions. Each reference hook looks the identifier up in the
 * IdDict given to the constructor. It returns a reference to the mapped name, or to the original
 * name when tryGet returns null. Attribute expressions are rebuilt unchanged and environment
 * references are returned as they are, so only variable, iteration and simple references are
 * renamed.
 */
using System;
namespace genrap.manip.impl.common.visitors
{
	
	public class IdChangeRefVisitor : ExprRefVisitor
	{
		private readonly genrap.odl.intf.types.query.IdDict ids;
		
		public IdChangeRefVisitor(genrap.odl.intf.types.query.IdDict ids)
		{
			this.ids = ids;
		}
		
		/// <summary>
		/// With ids mapping "a" to "b", a VarRef with ident "a" yields an expression reference to
		/// "b", and one with ident "c" stays a reference to "c"; env and stack are not used.
		/// </summary>
		public virtual genrap.odl.intf.types.expr.ValueExpr visit(genrap.reportschema.document.VarRef ref_Renamed, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvStack stack)
		{
			System.String old = ref_Renamed.getIdent();
			System.String newId = ids.tryGet(old);
			genrap.odl.intf.types.expr.ValueExpr valueExpr;
			if (newId != null)
			{
				valueExpr = genrap.odl.intf.types.expr.ValueExpr.createExprRef(newId);
			}
			else
				valueExpr = genrap.odl.intf.types.expr.ValueExpr.createExprRef(old);
			return valueExpr;
		}
		
		public virtual genrap.odl.intf.types.expr.ValueExpr visit(genrap.odl.intf.types.expr.AttrValueExpr expr, genrap.odl.intf.types.query.QueryEnv env)
		{
			return genrap.odl.intf.types.expr.ValueExpr.createAttribute(expr);
		}
		
		/// <summary>
		/// The value held in old is the mapped name, so createRef gets the new id whenever the map
		/// has an entry for id.
		/// </summary>
		public virtual genrap.odl.intf.types.expr.ForExprVal visit(System.String id, genrap.odl.intf.types.expr.ForExpr expr, genrap.odl.intf.types.query.QueryEnv env, genrap.odl.intf.types.query.EnvStack stack)
		{
			System.String old = ids.tryGet(id);
			genrap.odl.intf.types.expr.ForExprVal forExprVal;
			if (old != null)
			{
				forExprVal = genrap.odl.intf.types.expr.ForExprVal.createRef(old);
			}
			else
				forExprVal = genrap.odl.intf.types.expr.ForExprVal.createRef(id);
			return forExprVal;
		}
		
		/// <summary>
		/// Simple expression references and simple base references follow the same lookup-or-keep
		/// rule and return a plain string instead of an expression.
		/// </summary>
		public virtual System.String visitSimpleExprRef(System.String id)
		{
			System.String old = ids.tryGet(id);
			System.String result;
			if (old != null)
			{
				result = old;
			}
			else
				result = id;
			return result;
		}
		
		public virtual System.String visitSimpleBaseRef(System.String id)
		{
			System.String old = ids.tryGet(id);
			System.String result;
			if (old != null)
			{
				result = old;
			}
			else
				result = id;
			return result;
		}
		
		public virtual genrap.odl.intf.types.expr.EnvRef visit(genrap.odl.intf.types.expr.EnvRef ref_Renamed, genrap.odl.intf.types.query.QueryEnv env)
		{
			return ref_Renamed;
		}
	}
}
