/*
 * Rewrites the grids, charts and named expressions whose ids are in exprsToProcess, inlining only
 * the references listed in exprsToInline. Grids and charts pass their base reference to
 * Inliner.inline. Expressions have each of their variable references walked with an
 * InlineExprRefVisitor, and the resulting query is written back through IdHelper. Identifier
 * expressions and prompts come back unchanged.
 */
using genrap.manip.impl.common.helpers;
using genrap.manip.impl.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;
using ocean.common;

namespace genrap.manip.impl.common.visitors
{
	public class InlineVisitor : DataWalkerVisitor
	{
		/// <summary>
		/// All named expressions; the walkers use it to resolve references and it is never altered.
		/// </summary>
		private readonly ExprDict exprs;
		
		/// <summary>
		/// Selects which references inside a processed item are replaced by their definitions.
		/// </summary>
		private readonly ExprDict exprsToInline;
		
		/// <summary>
		/// Selects which items are rewritten at all; items not in it are returned untouched.
		/// </summary>
		private readonly ExprDict exprsToProcess;

		
		private readonly ERSchema schema;
		
		public InlineVisitor(ExprDict exprs, ExprDict exprsToProcess, ExprDict exprsToInline, ERSchema schema)
		{
			this.exprs = exprs;
			this.exprsToProcess = exprsToProcess;
			this.exprsToInline = exprsToInline;

			this.schema = schema;
		}
		
		public virtual RSGrid walkGrid(QueryEnv env, RSGrid grid)
		{
			IterRef baseRef = grid.getBaseRef();
			
			string id = baseRef.getIdent();
			
			if(exprsToProcess.tryGet(id) != null)
			{
				grid = grid.setBaseRef(Inliner.inline(baseRef, env, exprs, exprsToInline, schema));
			}
			
			return grid;
		}

		
		public virtual RSChart walkChart(QueryEnv env, RSChart chart)
		{
			IterRef baseRef = chart.getBaseRef();
			
			string id = baseRef.getIdent();
			
			if(exprsToProcess.tryGet(id) != null)
			{
				chart = chart.setBaseRef(Inliner.inline(baseRef, env, exprs, exprsToInline, schema));
			}
			
			return chart;
		}

		//--------------------------------------------------------------

		private VarRef getNewVarRef(VarRef vRef, QueryEnv env)
		{
			InlineExprRefVisitor visitor = new InlineExprRefVisitor(exprsToInline);
			
			VarRefWalker walker = new VarRefWalker(exprs, visitor, schema);
			
			// Only the query of the walked result is used by callers; its ident is copied from
			// vRef.
			VarRef result = walker.walk(VarRef.create(vRef.getIdent(), vRef.getQuery()), env);

			return result;
		}
		
		private Expr changeExprLocal(Expr expr, VarRef vRef, QueryEnv env, int ix)
		{
			VarRef tmp = getNewVarRef(vRef, env);
					
			// ix picks the local slot to overwrite; the wordy case uses 0, 1 and 2.
			return IdHelper.setVarRefForLocal(expr, tmp.getQuery(), ix);
		}
		
		public virtual Expr walkExpr(QueryEnv env, QueryEnv folioEnv, Expr expr, ExprOrigin origin)
		{
			string id = expr.getId();
			
			if(exprsToProcess.hasKey(id))
			{
				VarRefOption varRefO = IdHelper.getVarRefOption(expr);
						
				if(varRefO.isGlobal())
				{
					VarRef vRef = varRefO.asGlobal();
					
					VarRef vRef2 = getNewVarRef(vRef, env);
					
					expr = IdHelper.setVarRefForGlobal(expr, vRef2.getQuery());
				}
				else if(varRefO.isFolioNew())
				{
					VarRef vRef = varRefO.asFolioNew();
					
					// A new folio reference is walked in folioEnv and stored in local slot 0.
					VarRef vRef2 = getNewVarRef(vRef, folioEnv);
					
					expr = IdHelper.setVarRefForLocal(expr, vRef2.getQuery(), 0);
				}
				else if(varRefO.isWordy())
				{
					VarRefWordyStruct wordy = varRefO.asWordy();
					
					// Value, major and minor go to slots 0, 1 and 2. Each call receives the
					// expression returned by the previous call, so all three updates accumulate.
					expr = changeExprLocal(expr, wordy.getValue(), env, 0);
					expr = changeExprLocal(expr, wordy.getMajor(), env, 1);
					expr = changeExprLocal(expr, wordy.getMinor(), env, 2);
				}
				else if(varRefO.isId())
				{
				}
				else
				{
					// Any other reference kind is rejected through Err.errM.
					throw Err.errM(varRefO);
				}
			}
			
			return expr;
		}
		
		public virtual IdentExpr walkExpr(QueryEnv env, string id, IdentExpr expr)
		{
			return expr;
		}

		public virtual ParamPrompt walkPrompt(QueryEnv env, ParamPrompt prompt)
		{
			return prompt;
		}
	}
}
