/*
 * Chooses a database-specific MetadataRetriever from the driver's server kind and runs it. It can
 * read a whole schema, a stored procedure's result columns, or a query's result metadata. Each
 * public method logs a query message first and then delegates. Any exception is logged through
 * Err.info and turned into an error result, so callers get a result object instead of an
 * exception. Procedure names are mapped through the schema's SQL function mapping to their
 * database names before the retriever runs them.
 */
namespace genrap.odl_sql.metadata
{
	using genrap.log.fact;
	using genrap.log.types;
	using genrap.odl;
	using genrap.odl.intf.types.erschema;
	using genrap.odl.intf.types.misc;
	using genrap.odl.intf.types.server;
	using genrap.odl_sql.metadata.impl;
	using genrap.odl_sql.metadata.intf;
	using genrap.odl_sql.metadata.types;
	using genrap.odl_sql.metadata.util;
	using genrap.odl_sql.sql.connection;
	using genrap.odl_sql.sql.types;
	using ocean.common;
	using System;
	
	public class ODDLRetriever
	{
		/// <summary>
		/// The Oracle and external Oracle server kinds share OracleMetadataRetriever. The listed
		/// non-SQL kinds throw Err.err(), and any other kind falls through to Err.errM(server).
		/// Either throw is caught by the public caller and becomes an error result.
		/// </summary>
		private static MetadataRetriever getMetadataRetriever(SQLDriver driver)
		{
			Server server = driver.getServer();
			if (server.isDb2())
			{
				return new MetadataDB2Retriever(driver);
			}
			if (server.isServer())
			{
				return new MetadataSqlRetriever(driver);
			}
			if (server.isOracle())
			{
				return new OracleMetadataRetriever(driver);
			}
			if (server.isMulti())
			{
				return new MultiMetadataRetriever(driver);
			}
			if (server.isExternalOracle())
			{
				return new OracleMetadataRetriever(driver);
			}
			if (server.isExternalResultSets() || server.isExternalXml() || server.isNone() || server.isXml() || server.isNamed() || server.isLotus())
			{
				throw Err.err();
			}
			throw Err.errM(server);
		}
		
		public static ODDLSchemaResult retrieveODDL(SQLDriver sqlDriver)
		{
			logQuery("Retrieving ODDL");
			try
			{
				return getMetadataRetriever(sqlDriver).retrieveMetadata();
			}
			catch (Exception e)
			{
				Exception _e;
				Err.info(_e = e);
				return ODDLSchemaResult.createError();
			}
		}
		
		public static SPResultDefResult retrieveProcReturnType(ODDLSchema schema, SQLDriver sqlDriver, SqlProc proc)
		{
			logQuery("Retrieving proc \"" + proc.getProcname() + "\" return type");
			try
			{
				// A name missing from the SQL function mapping yields an error result without
				// touching the database. An XML mapping throws inside tryGetSqlName and ends in
				// the catch below.
				String sqlName = tryGetSqlName(schema, proc.getProcname());
				if (sqlName == null)
				{
					return SPResultDefResult.createError();
				}
				// The retriever receives the procedure with its name set to the mapped SQL name,
				// not the schema-level name.
				ISColumnsResult meta = getMetadataRetriever(sqlDriver).retrieveProcMetadata(proc.setProcname(sqlName));
				if (meta.isCancel())
				{
					return SPResultDefResult.createCancel();
				}
				if (meta.isError())
				{
					return SPResultDefResult.createError();
				}
				if (meta.isResult())
				{
					return createProcReturnType(meta.asResult());
				}
				throw Err.errM(meta);
			}
			catch (Exception e)
			{
				Exception _e;
				Err.info(_e = e);
				return SPResultDefResult.createError();
			}
		}
		
		public static QueryMetaRes retrieveQueryMetadata(SQLDriver sqlDriver, String query, bool executeOnly)
		{
			logQuery("Retrieving query \"" + query + "\" return type");
			try
			{
				return getMetadataRetriever(sqlDriver).retrieveQueryMetadata(query, executeOnly);
			}
			catch (Exception e)
			{
				Exception _e;
				Err.info(_e = e);
				// Any exception here is reported as a connection error, whatever its cause.
				return QueryMetaRes.createConnError();
			}
		}
		
		/// <summary>
		/// Builds the return definition column by column. A single column whose type
		/// ODDLPreparer.tryMkType cannot map makes the whole result an error, so no partial
		/// definition is returned. Zero columns give a definition with an empty column array.
		/// </summary>
		private static SPResultDefResult createProcReturnType(ISColumns retColumns)
		{
			SPResultColArray columns = SPResultColArray.EMPTY;
			for (int ix = 0; ix < retColumns.size(); ix++)
			{
				ISColumn col = retColumns.get(ix);
				FieldAttrType type = ODDLPreparer.tryMkType(col);
				if (type == null)
				{
					return SPResultDefResult.createError();
				}
				columns = columns.add(SPResultCol.create(col.getName(), type, col.getDatatype(), false));
			}
			return SPResultDefResult.createResult(SPResultDef.create(columns));
		}
		
		private static String tryGetSqlName(ODDLSchema schema, String procName)
		{
			Mapping map = schema.getMapping();
			if (map.isSql())
			{
				SQLFunction sqlFunction = map.asSql().getFunctions().tryGet(procName);
				if (sqlFunction == null)
				{
					return null;
				}
				return sqlFunction.getName();
			}
			else
			{
				if (map.isXml())
				{
					throw Err.err();
				}
				throw Err.errM(map);
			}
		}
		
		private static void logQuery(String s)
		{
			GenrapLogFact.getInstance().log(InfoMsgType.createQuery(), s);
		}
		
		/// <summary>
		/// A schema with no entities, relationships or functions, paired with an SQL mapping whose
		/// entity, relationship and function parts are all empty.
		/// </summary>
		public static ODDLSchema getEmpty()
		{
			return ODDLSchema.create(ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY), Mapping.createSql(SQLMapping.create(EntitiesSQLMapping.EMPTY, RelsSQLMapping.EMPTY, FunctionMapping.EMPTY)));
		}
	}
}
