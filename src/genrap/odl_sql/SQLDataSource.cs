/*
 * Serves schema, metadata and data requests over one SQL driver. Schema, procedure return type and
 * query metadata requests go to ODDLRetriever, data fetches go to SqlODLEngine with the schema's
 * SQL mapping, and server and close calls go straight to the driver. Public methods other than
 * cancel and getQueryUtils run under the instance monitor, so calls on one instance run one at a
 * time. The first, previous, next and last argument methods find an entity's key values by running
 * one-row queries sorted on the server.
 */
using java.lang;
namespace genrap.odl_sql
{
	using genrap.odl;
	using genrap;
	using genrap.odl.intf.types.query;
	using genrap.odl.intf;
	using genrap.odl.intf.types.misc;
	using genrap.odl.intf.types.erschema;
	using genrap.odl.intf.types.server;
	using genrap.odl.intf.types.parameters;
	using genrap.odl.intf.types.datatypes;
	using genrap.odl_sql.metadata;
	using genrap.odl_sql.sql.types;
	using genrap.odl_sql.sql.connection;
	using genrap.odl_sql.engine.impl;
    
	using System.Threading;
	using java.io;
	using java.util;
	using DataLimit = genrap.odl.intf.types.query.DataLimit;
	
	
	[com.ms.vjsharp.cor.JavaInterfaces("1;genrap/odl/intf/ODDLDataSource;")]
	public class SQLDataSource : ODDLDataSource
	{
		/// <summary>
		/// Passed by getResult so that each key lookup returns at most one row.
		/// </summary>
		private static readonly DataLimit ONE_ROW_LIMIT;
		
		/// <summary>
		/// Held around driver use; C# lock is re-entrant, so getResult's nested fetchData call on
		/// the same thread does not block.
		/// </summary>
		private readonly ocean.common.Monitor _lock = new ocean.common.Monitor();
		private static readonly DataLimit DATA_LIMIT;
		
		private readonly SQLDriver sqlDriver;
		private readonly SqlFormatType formatType;
		
		
		public SQLDataSource(SQLDriver sqlDriver, SqlFormatType formatType)
		{
			this.sqlDriver = sqlDriver;
			this.formatType = formatType;
		}
		
		public virtual ODDLSchemaResult retrieveODDL()
		{
			lock (_lock)
			{
				return ODDLRetriever.retrieveODDL(sqlDriver);
			}
		}
		
		public virtual SPResultDefResult retrieveProcRetType(ODDLSchema schema, UserProcCall proc)
		{
			lock (_lock)
			{
				return ODDLRetriever.retrieveProcReturnType(schema, sqlDriver, getSqlProc(proc));
			}
		}
		
		public virtual QueryMetaRes retrieveQueryMetadata(System.String query, bool executeOnly)
		{
			lock (_lock)
			{
				return ODDLRetriever.retrieveQueryMetadata(sqlDriver, query, executeOnly);
			}
		}
		
		/// <summary>
		/// Each argument becomes a constant expression, kept in argument order; a call with no
		/// arguments keeps SqlExprs.EMPTY.
		/// </summary>
		private SqlProc getSqlProc(UserProcCall proc)
		{
			SqlExprs args = SqlExprs.EMPTY;
			ProcAgrs pArgs = proc.getArgs();
			int pSize = pArgs.size();
			int i = 0;
			while (i < pSize)
			{
				args = args.add(SqlExpr.createConstant(getConstant(pArgs.get(i))));
				
				i++;
			}
			SqlProc result = SqlProc.create(proc.getName(), args);
			return result;
		}
		
		/// <summary>
		/// A missing value becomes a NULL typed by getSqlConstantType; booleans and error values
		/// are sent as string literals, and any other type throws.
		/// </summary>
		private SqlConstant getConstant(TypedValue value)
		{
			System.String str = value.tryGetValue();
			if (null == str)
			{
				return SqlConstant.createNull(getSqlConstantType(value.getType()));
			}
			
			DataType dtp = value.getType();
			if (dtp.isInteger() || dtp.isDecimal())
			{
				return SqlConstant.createNumberValue(str);
			}
			else if (dtp.isString())
			{
				return SqlConstant.createStringValue(str);
			}
			else if (dtp.isDatetime())
			{
				return SqlConstant.createDatetimeValue(str);
			}
			else if (dtp.isBoolean() || dtp.isError())
			{
				return SqlConstant.createStringValue(str);
			}
			else
			{
				throw ocean.common.Err.errM(dtp);
			}
		}
		
		
		/// <summary>
		/// Gives the same type grouping as getConstant, for NULL constants only.
		/// </summary>
		private SqlConstantType getSqlConstantType(DataType type)
		{
			if (type.isInteger() || type.isDecimal())
				return SqlConstantType.createNumber();
			else if (type.isBoolean() || type.isString() || type.isError())
				return SqlConstantType.createString();
			else if (type.isDatetime())
				return SqlConstantType.createDatetime();
			else
				throw genrap.odl_sql.common.ODLSqlErr.err();
		}
		
		public virtual SetServerResult setServer(Server server)
		{
			lock (_lock)
			{
				return sqlDriver.setServer(server);
			}
		}
		
		public virtual Server getServer()
		{
			lock (_lock)
			{
				return sqlDriver.getServer();
			}
		}
		
		/// <summary>
		/// Only SQL mappings can be fetched; an XML mapping gets a named error, and any other
		/// mapping kind throws errM.
		/// </summary>
		private LimitedTreeDataResult fetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, genrap.odl.intf.types.query.DataLimit limit, bool sortOnServer)
		{
			lock (_lock)
			{
				Mapping mapping2 = schema.getMapping();
				SQLMapping sqlMapping;
				if (mapping2.isSql())
					sqlMapping = mapping2.asSql();
				else if (mapping2.isXml())
					throw ocean.common.Err.err("SQL mapping required");
				else
					throw ocean.common.Err.errM(mapping2);
				return SqlODLEngine.fetchData(schema.getEr(), sqlMapping, sqlDriver, query, args, limit, formatType, sortOnServer);
			}
		}
		
		/// <summary>
		/// Public callers never get server-side sorting; only the key lookups pass true.
		/// </summary>
		public virtual LimitedTreeDataResult fetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, genrap.odl.intf.types.query.DataLimit limit)
		{
			return fetchData(schema, query, args, limit, false);
		}
		
		public virtual OddlParameterArrayOption getFirstArgValue(System.String entityName, ODDLSchema oddl)
		{
			lock (_lock)
			{
				// A null here means no SQL mapping, no such entity or no key columns.
				PKColumns pkCols = tryGetPkCols(entityName, oddl);
				if (null == pkCols)
					return OddlParameterArrayOption.createNotFound();
				RSQuery query = SQLDataHelper.createQueryFirst(genrap.odl.intf.types.expr.EntityRef.create(entityName), pkCols);
				return getResult(oddl, query, pkCols);
			}
		}
		
		public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, System.String @ref, ODDLSchema oddl)
		{
			lock (_lock)
			{
				PKColumns pkCols = tryGetPkCols(@ref, oddl);
				if (null == pkCols)
					return OddlParameterArrayOption.createNotFound();
				// The loop below always runs at least once, because tryGetPkCols returns null for
				// zero key columns, so this value is always replaced.
				OddlParameterArrayOption result = OddlParameterArrayOption.createParam(OddlParameterArray.EMPTY);
				// i starts at the key column count and drops by one per try; with 2 key columns
				// the query is built with 2, then with 1 if that result was empty. If every try is
				// empty, the last empty result is returned.
				for (int i = pkCols.size(); 1 <= i; i--)
				{
					RSQuery query = SQLDataHelper.createQueryPrev(genrap.odl.intf.types.expr.EntityRef.create(@ref), pkCols, currVal, i);
					result = getResult(oddl, query, pkCols);
					if (checkResult(result))
						return result;
				}
				return result;
			}
		}
		
		public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, System.String @ref, ODDLSchema oddl)
		{
			lock (_lock)
			{
				PKColumns pkCols = tryGetPkCols(@ref, oddl);
				if (null == pkCols)
					return OddlParameterArrayOption.createNotFound();
				OddlParameterArrayOption result = OddlParameterArrayOption.createParam(OddlParameterArray.EMPTY);
				// Same search as getPreviousArgValue, with queries from createQueryNext.
				for (int i = pkCols.size(); 1 <= i; i--)
				{
					RSQuery query = SQLDataHelper.createQueryNext(genrap.odl.intf.types.expr.EntityRef.create(@ref), pkCols, currVal, i);
					result = getResult(oddl, query, pkCols);
					if (checkResult(result))
						return result;
				}
				return result;
			}
		}
		
		public virtual OddlParameterArrayOption getLastArgValue(System.String @ref, ODDLSchema oddl)
		{
			lock (_lock)
			{
				PKColumns pkCols = tryGetPkCols(@ref, oddl);
				if (null == pkCols)
					return OddlParameterArrayOption.createNotFound();
				RSQuery query = SQLDataHelper.createQueryLast(genrap.odl.intf.types.expr.EntityRef.create(@ref), pkCols);
				return getResult(oddl, query, pkCols);
			}
		}
		
		/// <summary>
		/// True means stop searching: a non-empty parameter array, an error, a cancel or a
		/// not-found. Only an empty parameter array lets the caller try the next key count.
		/// </summary>
		private bool checkResult(OddlParameterArrayOption res)
		{
			bool result;
			if (res.isParam())
				result = res.asParam().size() != 0 ? true : false;
			else if (res.isError() || res.isCancel() || res.isNotFound())
				result = true;
			else
				throw ocean.common.Err.errM(res);
			return result;
		}
		
		/// <summary>
		/// Maps the fetch outcome onto the parameter option; data rows are read back as key values
		/// by SQLDataHelper.getResult.
		/// </summary>
		private OddlParameterArrayOption getResult(ODDLSchema oddl, RSQuery query, PKColumns pkCols)
		{
			LimitedTreeDataResult mres = fetchData(oddl, query, RSQueryArgs.EMPTY, ONE_ROW_LIMIT, true);
			if (mres.isCancel())
				return OddlParameterArrayOption.createCancel();
			else if (mres.isError())
				return OddlParameterArrayOption.createError();
			else if (mres.isData())
			{
				LimitedTreeData data = mres.asData();
				OddlParameterArray value = SQLDataHelper.getResult(data, pkCols);
				return OddlParameterArrayOption.createParam(value);
			}
			else
				throw ocean.common.Err.errM(mres);
		}
		
		/// <summary>
		/// Returns null rather than throwing, so callers can answer NotFound.
		/// </summary>
		private PKColumns tryGetPkCols(System.String entityName, ODDLSchema oddl)
		{
			SQLMapping mapping = tryGetSQLMapping(oddl.getMapping());
			if (null == mapping)
				return null;
			EntitySQLMapping entityMapping = mapping.getEntities().tryGet(entityName);
			if (null == entityMapping)
				return null;
			PKColumns pkCols = entityMapping.getPkCols();
			// An entity with no key columns cannot be stepped through, so it is treated as not
			// found.
			if (System.Convert.ToInt32(pkCols.size()) == 0)
				return null;
			return pkCols;
		}
		
		private SQLMapping tryGetSQLMapping(Mapping mapping)
		{
			if (mapping.isSql())
				return mapping.asSql();
			else if (mapping.isXml())
				return null;
			else
				throw ocean.common.Err.errM(mapping);
		}
		
		/// <summary>
		/// Takes the lock but reloads nothing; the result is always true.
		/// </summary>
		public virtual bool reloadData()
		{
			lock (_lock)
			{
				return true;
			}
		}
		
		public virtual void  close()
		{
			lock (_lock)
			{
				sqlDriver.close();
			}
		}
		
		/// <summary>
		/// Takes no lock, so it can reach the driver while another call holds the monitor.
		/// </summary>
		public virtual void  cancel()
		{
			sqlDriver.cancel();
		}
		
		public virtual genrap.odl.intf.QueryUtils getQueryUtils()
		{
			return new SQLQueryUtils();
		}
		
		static SQLDataSource()
		{
			{
				ONE_ROW_LIMIT = genrap.odl.intf.types.query.DataLimit.createRowLimit(1);
				DATA_LIMIT = genrap.odl.intf.types.query.DataLimit.createFetchAll();
			}
		}
	}
}
