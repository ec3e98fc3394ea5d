/*
 * A visitor that changes nothing: each visit rebuilds the same node from its input or returns the
 * input as given. A var ref becomes an expression reference by its ident, and a for-expression is
 * replaced by a reference to its id. Because the members are virtual, subclasses can override only
 * the cases they rewrite.
 */
using System;

using genrap.reportschema.document;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;

namespace genrap.manip.impl.common.visitors
{
	public class EmptyVisitor : ExprRefVisitor
	{
		public virtual ValueExpr visit(VarRef @ref, QueryEnv env, EnvStack stack)
		{
			return ValueExpr.createExprRef(@ref.getIdent());
		}
		public virtual ValueExpr visit(AttrValueExpr expr, QueryEnv env)
		{
			return ValueExpr.createAttribute(expr);
		}
		public virtual ForExprVal visit(String id, ForExpr expr, QueryEnv env, EnvStack stack)
		{
			return ForExprVal.createRef(id);
		}
		public virtual System.String visitSimpleExprRef(System.String id)
		{
			return id;
		}
		public virtual System.String visitSimpleBaseRef(System.String id)
		{
			return id;
		}
		public virtual EnvRef visit(EnvRef @ref, QueryEnv env)
		{
			return @ref;
		}
	}
}
