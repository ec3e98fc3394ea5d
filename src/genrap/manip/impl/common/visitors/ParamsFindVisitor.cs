/*
 * Gathers the ids of the parameters referenced through env refs while a VarRefWalker walks
 * expressions. References are returned as references and nothing is inlined. Call getResult after
 * the walk.
 */
using genrap.manip.impl.types;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.manip.impl.common.visitors
{
	public class ParamsFindVisitor : ExprRefVisitor
	{
		/// <summary>
		/// Parameter ids found so far; putting the same id twice leaves one entry.
		/// </summary>
		private StringSet set;
		
		public ParamsFindVisitor()
		{
			this.set = StringSet.EMPTY;
		}	
		
		public virtual ValueExpr visit(VarRef @ref, QueryEnv env, EnvStack stack)
		{
			return ValueExpr.createExprRef(@ref.getIdent());
		}
		
		public virtual ValueExpr visit(AttrValueExpr expr, QueryEnv env)
		{
			EnvRef env2 = expr.getEnvRef();
			
			// Attribute values are inspected through their env ref, so parameters used inside
			// attributes are also collected.
			visit(env2);
			
			return ValueExpr.createAttribute(expr);
		}

		public virtual EnvRef visit(EnvRef @ref, QueryEnv env)
		{
			visit(@ref);
			
			return @ref;
		}
		
		private void visit(EnvRef @ref)
		{
			// Parameter refs add their id; local refs are ignored; any other kind throws Err.errM.
			if(@ref.isParam())
			{
				string id = @ref.asParam();
				
				set = set.put(StringVal.create(id));
			}
			else if(@ref.isLocal())
			{
				return;
			}
			else
			{
				throw Err.errM(@ref);
			}
		}
		
		public virtual ForExprVal visit(string id, ForExpr expr, QueryEnv env, EnvStack stack)
		{
			return ForExprVal.createRef(id);
		}
		
		public virtual string visitSimpleExprRef(string id)
		{
			return id;
		}

		public virtual string visitSimpleBaseRef(string id)
		{
			return id;
		}

		public virtual StringSet getResult()
		{
			return set;
		}
	}
}
