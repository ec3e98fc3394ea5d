/*
 * Declares a SQL connection contract: it sets and reads the target Server, runs SELECT statements
 * or SQL text, executes procedures, fetches query metadata and reports DriverCapabilities. Its two
 * executeQuery overloads match those of SimpleSQLDriver, though this interface does not extend
 * that one. close, cancel and dispose are three separate operations, none of which takes
 * arguments.
 */
using System;
namespace genrap.odl_sql.sql.connection
{
	using com.ms.vjsharp.cor;
	using SetServerResult = genrap.odl.intf.types.server.SetServerResult;
	using Server = genrap.odl.intf.types.server.Server;
	using DataLimit = genrap.odl_sql.sql.types.DataLimit;
	using NamedParams = genrap.odl_sql.sql.types.NamedParams;
	using SelectStmt = genrap.odl_sql.sql.types.SelectStmt;
	using SQLMetadataQueryResult = genrap.odl_sql.sql.types.SQLMetadataQueryResult;
	using SQLProcQueryResult = genrap.odl_sql.sql.types.SQLProcQueryResult;
	using SQLQueryResult = genrap.odl_sql.sql.types.SQLQueryResult;
	using ProcExecStmt = genrap.odl_sql.sql.types.ProcExecStmt;
	
	[JavaInterface]
	public interface SQLDriver
	{
		SetServerResult setServer(Server server);
		
		Server getServer();
		
		SQLQueryResult executeQuery(SelectStmt stmt, NamedParams @params);
		
		SQLQueryResult executeQuery(System.String sql, DataLimit limit);
		
		SQLProcQueryResult executeProc(ProcExecStmt stmt);
		
		SQLMetadataQueryResult getQueryMetadata(System.String query);
		
		DriverCapabilities getCapabilities();
		
		void close();
		
		void cancel();
		
		void dispose();
	}
}
