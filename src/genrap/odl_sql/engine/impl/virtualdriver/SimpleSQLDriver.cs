/*
 * Runs queries and returns an SQLQueryResult, either from a SelectStmt with named parameters or
 * from SQL text limited by a DataLimit.
 */
using System;
namespace genrap.odl_sql.engine.impl.virtualdriver
{
	using com.ms.vjsharp.cor;
	using NamedParams = genrap.odl_sql.sql.types.NamedParams;
	using SelectStmt = genrap.odl_sql.sql.types.SelectStmt;
	using SQLQueryResult = genrap.odl_sql.sql.types.SQLQueryResult;
	using DataLimit = genrap.odl_sql.sql.types.DataLimit;
	
	[JavaInterface]
	public interface SimpleSQLDriver
	{
		SQLQueryResult executeQuery(SelectStmt stmt, NamedParams @params);

		SQLQueryResult executeQuery(System.String sql, DataLimit limit);
	}
}
