/*
 * Reports, one flag per feature, which SQL features a driver supports, such as subqueries, unions
 * and full function support.
 */
namespace genrap.odl_sql.sql.connection
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface]
	public interface DriverCapabilities
	{
		bool fullFunctionSupport();

		bool selectListWhereSubquerySupport();

		bool fromSubquerySupport();

		bool advancedExpressionsSupport();

		bool fullSchemaQuerySupport();

		bool unionSupport();
	}
}
