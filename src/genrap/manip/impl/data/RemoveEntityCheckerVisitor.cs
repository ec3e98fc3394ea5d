// Walks a report and finds out whether any query or expression still refers to one entity
// parameter; the parameter can be removed only when none does. A reference is found by renaming
// the parameter in each query and expression and seeing whether it changes.
using genrap.manip.impl.common.visitors;
using genrap.manip.impl.types;
using genrap.manip.intf.types;
using genrap.odl.intf.types.query;
using genrap.reportschema.document;

namespace genrap.manip.impl.data
{
	public class RemoveEntityCheckerVisitor : DataWalkerVisitor
	{
		/// <summary>
		/// A name no parameter can have, so a renamed reference always shows.
		/// </summary>
		private const string PROBE_SUFFIX = "\u0000removed";

		private readonly NamesDict rename;
		/// <summary>
		/// All expressions of the report; every one of them is also met by the walk, so direct
		/// references are enough to decide.
		/// </summary>
		private readonly ExprDict exprs;
		private bool unused;

		public RemoveEntityCheckerVisitor(string paramName, ExprDict exprs)
		{
			this.rename = NamesDict.create().put(NameDictEntry.create(paramName, paramName + PROBE_SUFFIX));
			this.exprs = exprs;
			this.unused = true;
		}

		private void checkQuery(RSQueryBaseRef query)
		{
			OrderedForExpr expr = query.getExpr();
			genrap.odl.intf.types.expr.ForExpr iter = expr.getIter();
			if (!ExprParamsNamesChanger.change(iter, rename, NamesDict.EMPTY).eq(iter))
			{
				unused = false;
			}
			SortOrder order = expr.getSortOrder();
			if (!ExprParamsNamesChanger.change(order, rename, NamesDict.EMPTY).eq(order))
			{
				unused = false;
			}
		}

		public virtual RSGrid walkGrid(QueryEnv env, RSGrid grid)
		{
			checkQuery(grid.getBaseRef().getQuery());
			return grid;
		}

		public virtual RSChart walkChart(QueryEnv env, RSChart chart)
		{
			checkQuery(chart.getBaseRef().getQuery());
			return chart;
		}

		public virtual IdentExpr walkExpr(QueryEnv env, string id, IdentExpr expr)
		{
			if (!ExprParamsNamesChanger.change(expr, rename, NamesDict.EMPTY).eq(expr))
			{
				unused = false;
			}
			return expr;
		}

		public virtual Expr walkExpr(QueryEnv env, QueryEnv folioEnv, Expr expr, ExprOrigin origin)
		{
			if (!ExprParamsNamesChanger.change(expr, rename, NamesDict.EMPTY).eq(expr))
			{
				unused = false;
			}
			return expr;
		}

		public virtual ParamPrompt walkPrompt(QueryEnv env, ParamPrompt prompt)
		{
			return prompt;
		}

		/// <summary>
		/// True when nothing walked refers to the parameter.
		/// </summary>
		public virtual bool getResult()
		{
			return unused;
		}
	}
}
