/*
 * Retrieves metadata at three levels: a whole schema as an ODDLSchemaResult, an SqlProc's columns
 * as an ISColumnsResult, and a query text's metadata, controlled by a flag named executeOnly.
 */
using System;
namespace genrap.odl_sql.metadata.intf
{
	using com.ms.vjsharp.cor;
	using QueryMetaRes = genrap.odl.intf.types.misc.QueryMetaRes;
	using ODDLSchemaResult = genrap.odl.intf.types.erschema.ODDLSchemaResult;
	using ISColumnsResult = genrap.odl_sql.metadata.types.ISColumnsResult;
	using SqlProc = genrap.odl_sql.sql.types.SqlProc;
	
	[JavaInterface]
	public interface MetadataRetriever
	{
		ODDLSchemaResult retrieveMetadata();

		ISColumnsResult retrieveProcMetadata(SqlProc proc);

		QueryMetaRes retrieveQueryMetadata(System.String query, bool executeOnly);
	}
}
