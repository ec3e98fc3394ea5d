/*
 * Helpers that resolve a value expression's data type, test it against the datetime, string and
 * boolean types, and reduce a for-expression to the entity it iterates. They also turn a variable
 * reference into a ValueRefExpr. isError is the gate that turns error types into null results.
 * tryAsValueRefExpr chains type resolution, attribute detection and entity lookup, and returns
 * null as soon as any step fails.
 */
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf.types.expr;
using genrap.reportschema.document;
using genrap.odl.intf.types.query;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types;
using genrap.odl;
using genrap.logic.intf.types;
using genrap.logic.impl.expr;
using genrap.odl.helpers;

namespace genrap.logic.impl.filter
{
	public class FilterExprHelper
	{
		/// <summary>
		/// Reference types are built once, and the isX tests compare against them with eq.
		/// </summary>
		private static readonly DataType DATE = DataType.createDatetime();
		private static readonly DataType STRING = DataType.createString();
		private static readonly DataType BOOLEAN = DataType.createBoolean();

		public static DataType tryResolveType(ValueExpr expr, ExtendedEnv env, ERSchema er)
		{
			DataType dt = ExpressionHelper.tryResolveType(env, expr, er);
			return (dt != null && !isError(dt)) ? dt : null;
		}

		public static bool isDate(DataType type)
		{
			return type.eq(DATE);
		}

		public static bool isString(DataType type)
		{
			return type.eq(STRING);
		}

		public static bool isBoolean(DataType type)
		{
			return type.eq(BOOLEAN);
		}

		public static bool isError(DataType type)
		{
			bool res;
			// Only these five kinds and the error kind are expected. Any other kind throws rather
			// than returning false, so tryResolveType can throw on it too.
			if (type.isInteger() || type.isBoolean() || type.isDecimal() || type.isString() || type.isDatetime())
			{
				res = false;
			}
			else if (type.isError())
			{
				res = true;
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
			return res;
		}

		public static ForEntity tryAsForEntity(ForExpr expr)
		{
			ForEntity fe;
			if (expr.isForEntity())
			{
				fe = expr.asForEntity();
			}
			else if (expr.isForJoin())
			{
				throw ocean.common.Err.err("Not yet implemented");
			}
			else if (expr.isGroupBy())
			{
				// A group-by is unwrapped to its inner iteration and resolved again, so nested
				// group-bys reduce to the entity at their base.
				GroupByForExpr rg = expr.asGroupBy().getIter();
				fe = tryAsForEntity(ForExprHelpers.toForExpr(rg));
			}
			else if (expr.isIterGroup() || expr.isError())
			{
				// These have no single entity, and null lets callers skip them.
				fe = null;
			}
			else
			{
				throw ocean.common.Err.errM(expr);
			}
			return fe;
		}

		public static ValueRefExpr tryAsValueRefExpr(VarRef @ref, ExtendedEnv env, ERSchema er)
		{
			ValueExpr vexp = @ref.getQuery().getExpr();
			DataType type = ExpressionHelper.tryResolveType(env, vexp, er);
			if (type == null || isError(type))
			{
				return null;
			}

			AttrValueExpr ave = ValueExprHelper.tryAsAttrValueExpr(vexp);
			if (ave == null)
			{
				return ValueRefExpr.mkRefExpr(@ref.getIdent(), type);
			}

			var utils = ODLFactory.createEnvUtils(er);
			// An attribute also needs its owning entity, looked up in the inner environment. An
			// unknown entity yields null, not a partial reference.
			EntityRefOption entOpt = utils.tryResolveAttrEntity(ave, env.getEnv());
			if (entOpt == null)
			{
				return null;
			}

			var entRef = tryAsEntity(entOpt);
			return entRef != null
					? ValueRefExpr.mkAttrRefExpr(@ref.getIdent(), AttrExpr.createAttrValueExpr(ave),
							entRef, type)
					: null;
		}

		private static EntityRef tryAsEntity(EntityRefOption entOpt)
		{
			EntityRef res;
			if (entOpt.isEntity())
			{
				res = entOpt.asEntity();
			}
			else if (entOpt.isUnknown())
			{
				res = null;
			}
			else
			{
				throw ocean.common.Err.errM(entOpt);
			}
			return res;
		}
	}
}
