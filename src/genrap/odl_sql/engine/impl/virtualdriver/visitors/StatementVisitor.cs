/*
 * Maps a column reference, given by table alias, column name and column type, or a named parameter
 * to an SqlExpr, with a StmtEnv passed to both.
 */
using System;
namespace genrap.odl_sql.engine.impl.virtualdriver.visitors
{
	using com.ms.vjsharp.cor;
	using StmtEnv = genrap.odl_sql.engine.impl.virtualdriver.types.StmtEnv;
	using SqlExpr = genrap.odl_sql.sql.types.SqlExpr;
	using SqlDataType = genrap.odl.intf.types.datatypes.SqlDataType;
	
	[JavaInterface]
	public interface StatementVisitor
	{
		SqlExpr visit(System.String tableAlias, System.String colName, SqlDataType colType, StmtEnv env);

		SqlExpr visitParam(System.String paramName, StmtEnv env);
	}
}
