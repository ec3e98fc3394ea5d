/*
 * Takes one write call for each kind of SQL part: predicate, expression, query, parameter name and
 * SELECT statement, so a formatter can send each part to the matching method. Its writeQuery has
 * the same signature as the one in QueryFormatterIntf.
 */
using System;
namespace genrap.odl_sql.sql.formatter
{
	using com.ms.vjsharp.cor;
	using Predicate = genrap.odl_sql.sql.types.Predicate;
	using QueryExpr = genrap.odl_sql.sql.types.QueryExpr;
	using SqlExpr = genrap.odl_sql.sql.types.SqlExpr;
	using SelectStmt = genrap.odl_sql.sql.types.SelectStmt;
	
	[JavaFlags(1544), JavaInterface]
	public interface SqlFmtHandler
	{
		void  writePredicate(Predicate predicate);
		
		void  writeExpr(SqlExpr expr);
		
		void  writeQuery(QueryExpr query);
		
		void  writeParam(System.String param);
		
		void  writeStmt(SelectStmt stmt);
	}
}
