/*
 * Performs the static inlining steps for a grid or chart base reference and for single value
 * expressions. Each step builds an InlineExprRefVisitor over exprsToInline and a VarRefWalker over
 * all expressions. The base-ref path rewrites the iteration, extends the env with it, rewrites the
 * sort keys in that extended env, and rebuilds the query bottom-up.
 */
using genrap.manip.impl.common.helpers;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;

namespace genrap.manip.impl.common.visitors
{
	public class Inliner
	{
		public static IterRef inline(IterRef @ref, QueryEnv env, ExprDict allExprs, ExprDict exprsToInline, ERSchema schema)
		{
			string ident = @ref.getIdent();

			RSQueryBaseRef query = @ref.getQuery();
			OrderedForExpr oqExpr = query.getExpr();
			ForExpr fExpr = oqExpr.getIter();
			
			
			InlineExprRefVisitor visitor = new InlineExprRefVisitor(exprsToInline);
			
			VarRefWalker walker = new VarRefWalker(allExprs, visitor, schema);
			
			// The iteration is walked with the base ref's ident as its env ident.
			fExpr = walker.walk(fExpr, env, EnvIdent.createIdent(ident));
			
			oqExpr = oqExpr.setIter(fExpr);

			// The env is pushed with the rewritten iteration under ident, so sort-order
			// expressions resolve inside that iteration's scope rather than the outer one.
			env = DataEnvManip.push(schema, env, fExpr, ident);
			
			oqExpr = oqExpr.setSortOrder(inline(env, oqExpr.getSortOrder(), allExprs, exprsToInline, schema));
			
			query = query.setExpr(oqExpr);
			
			return @ref.setQuery(query);
		}
		
		private static SortOrder inline(QueryEnv env, SortOrder sortOrder, ExprDict allExprs, ExprDict exprsToInline, ERSchema schema)
		{
			int size = sortOrder.size();
			
			for(int i = 0; i < size; i++)
			{
				// Entry i is rewritten and put back at index i; the loop bound is read once before
				// any put.
				sortOrder = sortOrder.put(i, inline(env, sortOrder.get(i), allExprs, exprsToInline, schema));
			}
			
			return sortOrder;
		}
		
		
		private static OrderExpr inline(QueryEnv env, OrderExpr expr, ExprDict allExprs, ExprDict exprsToInline, ERSchema schema)
		{
			ValueExpr vExpr = expr.getExpr();
		
			InlineExprRefVisitor visitor = new InlineExprRefVisitor(exprsToInline);
			
			VarRefWalker walker = new VarRefWalker(allExprs, visitor, schema);
			
			vExpr = walker.walk(vExpr, env);
			
			expr = expr.setExpr(vExpr);
			
			return expr;
		}
		
		
		/// <summary>
		/// Public single-expression form, using the same visitor and walker setup as the sort-key
		/// helper.
		/// </summary>
		public static ValueExpr inline(ValueExpr vExpr, QueryEnv env, ExprDict allExprs, ExprDict exprsToInline, ERSchema schema)
		{
			InlineExprRefVisitor visitor = new InlineExprRefVisitor(exprsToInline);
			
			VarRefWalker walker = new VarRefWalker(allExprs, visitor, schema);
			
			return walker.walk(vExpr, env);
		}
	}
}
