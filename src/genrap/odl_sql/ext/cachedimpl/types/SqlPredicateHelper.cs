// SqlPredicateHelper: builds the IS NULL / IS NOT NULL predicates the cached SQL driver writes for constant truth values.
namespace genrap.odl_sql.ext.cachedimpl.types
{
	using genrap.odl_sql.sql.types;

	public class SqlPredicateHelper
	{
		/// <summary>
		/// expr IS NULL.
		/// </summary>
		public static Predicate isNull(SqlExpr expr)
		{
			return Predicate.mkCheckNull(expr, false);
		}

		/// <summary>
		/// expr IS NOT NULL.
		/// </summary>
		public static Predicate isNotNull(SqlExpr expr)
		{
			return Predicate.mkCheckNull(expr, true);
		}
	}
}
