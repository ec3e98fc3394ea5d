/*
 * Serves as the VarRefWalker callback that decides, for each reference, whether to replace it with
 * its definition or keep it as a reference by id. Attribute values, env refs and simple ids pass
 * through unchanged.
 */
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;

namespace genrap.manip.impl.common.visitors
{
	public class InlineExprRefVisitor : ExprRefVisitor
	{
		private readonly ExprDict exprsToInline;
		
		/// <summary>
		/// When true, every reference is inlined and exprsToInline is ignored.
		/// </summary>
		private readonly bool forceInline;
		
		public InlineExprRefVisitor(ExprDict exprsToInline)
		{
			this.exprsToInline = exprsToInline;
			this.forceInline = false;
		}

		/// <summary>
		/// The parameterless form inlines everything, using an empty dictionary together with
		/// forceInline.
		/// </summary>
		public InlineExprRefVisitor()
		{
			this.exprsToInline = ExprDict.EMPTY;
			this.forceInline = true;
		}
		
		public virtual ValueExpr visit(VarRef @ref, QueryEnv env, EnvStack stack)
		{
			ValueExpr result;
			
			// With exprsToInline holding "a", a reference to "a" becomes its query expression,
			// while a reference to "b" stays createExprRef("b").
			if(forceInline || exprsToInline.tryGet(@ref.getIdent()) != null)
			{
				result = @ref.getQuery().getExpr();
			}
			else
			{
				result = ValueExpr.createExprRef(@ref.getIdent());
			}

			return result;
		}
		
		public virtual ValueExpr visit(AttrValueExpr expr, QueryEnv env)
		{
			return ValueExpr.createAttribute(expr);
		}
		
		public virtual EnvRef visit(EnvRef @ref, QueryEnv env)
		{
			return @ref;
		}
		
		public virtual ForExprVal visit(string id, ForExpr expr, QueryEnv env, EnvStack stack)
		{
			ForExprVal result;
			
			// The same rule for for-expressions: either the expression itself or a reference by
			// id.
			if(forceInline || exprsToInline.tryGet(id) != null)
			{
				result = ForExprVal.createForExpr(expr);
			}
			else
			{
				result = ForExprVal.createRef(id);
			}

			return result;
		}
		
		public virtual string visitSimpleExprRef(string id)
		{
			return id;
		}

		public virtual string visitSimpleBaseRef(string id)
		{
			return id;
		}
	}
}
