/*
 * Converts between typed function arguments and bare SQL expressions, so the expressions can be
 * rewritten and then paired again with their names and types.
 */
using ocean.common;
using genrap.odl_sql.sql.types;
namespace genrap.odl_sql.engine.impl.virtualdriver.helpers
{
	public class FunctionArgsHelper
	{
		public static SqlExprs toSqlExprs(TypedSqlFuncArgs args)
		{
			SqlExprs tmp = SqlExprs.EMPTY;
			for (int i = 0 , n = (args).size(); i < n; i++)
			{
				tmp = tmp.add(args.get(i).getExpr());
			}
			SqlExprs result = tmp;
			return result;
		}
		/// <summary>
		/// Names and types come from baseArgs by index, so baseArgs needs at least as many entries
		/// as args. Any extra base entries are dropped.
		/// </summary>
		public static TypedSqlFuncArgs fromSqlExprs(SqlExprs args, TypedSqlFuncArgs baseArgs)
		{
			TypedSqlFuncArgs tmp = TypedSqlFuncArgs.EMPTY;
			for (int i = 0 , n = (args).size(); i < n; i++)
			{
				TypedSqlFuncArg baseArg = baseArgs.get(i);
				tmp = tmp.add(TypedSqlFuncArg.create(baseArg.getName(), args.get(i), baseArg.getType()));
			}
			return tmp;
		}
	}
}
