/*
 * Writes out a QueryExpr; it has no return value, so the output goes to the implementation's own
 * target.
 */
namespace genrap.odl_sql.sql.formatter
{
	using com.ms.vjsharp.cor;
	using QueryExpr = genrap.odl_sql.sql.types.QueryExpr;
	
	[JavaInterface]
	public interface QueryFormatterIntf
	{
		void  writeQuery(QueryExpr query);
	}
}
