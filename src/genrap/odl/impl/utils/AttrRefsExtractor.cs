/*
 * Walks a value expression tree and collects the entity attributes it refers to. The static
 * extractAttrRefs creates a fresh instance for each call; its refs field starts empty and grows as
 * extract recurses through binary, multi, unary and parenthesised nodes. Attribute leaves are
 * resolved against the query environment through EnvUtils and EntityRefHelpers. Leaves of other
 * kinds add nothing, and an unrecognised node kind throws.
 */
using genrap.odl.impl.common;
using genrap.odl.intf.types;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using genrap.odl.intf.types.query;
using ocean.common;

namespace genrap.odl.impl.utils
{
	public class AttrRefsExtractor
	{
		private readonly ERSchema er;

		private EntityAttrRefs refs;

		private readonly EnvUtils envUtils;

		private AttrRefsExtractor(ERSchema er)
		{
			this.er = er;
			envUtils = new EnvUtils(er);
			refs = EntityAttrRefs.EMPTY;
		}

		public static EntityAttrRefs extractAttrRefs(ValueExpr expr, QueryEnv env, ERSchema
			 er)
		{
			AttrRefsExtractor ex = new AttrRefsExtractor(er);
			return ex.doExtract(expr, env);
		}

		private EntityAttrRefs doExtract(ValueExpr expr, QueryEnv env)
		{
			extract(expr, env);
			return refs;
		}

		private void extract(ValueExpr expr, QueryEnv env)
		{
			if (expr.isAttribute())
			{
				extract(expr.asAttribute(), env);
			}
			else if (expr.isBinaryExpr())
			{
				BinaryValueExpr binExpr = expr.asBinaryExpr();
				extract(binExpr.getE1(), env);
				extract(binExpr.getE2(), env);
			}
			else if (expr.isConstVal())
			{
			}
			else if (expr.isEmpty())
			{
			}
			else if (expr.isMultiExpr())
			{
				ValueExprs exprs = expr.asMultiExpr().getExprs();
				for (int i = 0; i < exprs.size(); i++)
				{
					extract(exprs.get(i), env);
				}
			}
			else if (expr.isSpecialSql())
			{
			}
			else if (expr.isUnary())
			{
				extract(expr.asUnary().getExpr(), env);
			}
			else if (expr.isValueParam())
			{
			}
			else if (expr.isValueRef() || expr.isValueRef())
			{
			}
			else if (expr.isParentheses())
			{
				extract(expr.asParentheses(), env);
			}
			else if (expr.isExprRef() || expr.isError())
			{
			}
			else if (expr.isAggregationWithRef())
			{
			}
			else if (expr.isExistsWithRef())
			{
			}
			else if (expr.isCountWithRef())
			{
			}
			else
			{
				throw Err.err();
			}
		}

		/// <summary>
		/// An attribute whose entity cannot be resolved in the environment is skipped rather than
		/// reported. The result of refs.add is stored back into refs, so the collected references
		/// carry across recursive calls.
		/// </summary>
		private void extract(AttrValueExpr expr, QueryEnv env)
		{
			EntityRefOption @ref = this.envUtils.tryResolveAttrEntity(expr, env);
			if (@ref == null)
			{
				return;
			}
			EntityRef entity = EntityRefHelpers.tryGetEntity(@ref);
			if (entity == null)
			{
				return;
			}
			this.refs = refs.add(EntityAttrRef.create(entity, expr.getAttrRef()));
		}
	}
}
