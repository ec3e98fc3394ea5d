/*
 * ODDLDataSource that answers queries on the client from a ResultSetsReader instead of a server.
 * setServer with the external result-sets kind builds the schema-and-computer bundle. Until then,
 * or after a failed build, the bundle is null, so retrieveODDL and fetchData return errors. In
 * that state first/last argument lookups return errors and previous/next return not-found.
 * Stored-procedure and metadata requests always fail, and close and cancel do nothing.
 */
namespace genrap.odl_xml.client_side_data_source {
	
	using System;
	using QueryUtils = genrap.odl.intf.QueryUtils;
	using ODDLDataSource = genrap.odl.intf.ODDLDataSource;
	using LimitedTreeData = genrap.odl.intf.types.datatypes.LimitedTreeData;
	using LimitedTreeDataResult = genrap.odl.intf.types.datatypes.LimitedTreeDataResult;
	using TreeData = genrap.odl.intf.types.datatypes.TreeData;
	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	using ODDLSchemaResult = genrap.odl.intf.types.erschema.ODDLSchemaResult;
	using SPResultDefResult = genrap.odl.intf.types.erschema.SPResultDefResult;
	using OddlParameterArray = genrap.odl.intf.types.parameters.OddlParameterArray;
	using OddlParameterArrayOption = genrap.odl.intf.types.parameters.OddlParameterArrayOption;
	using QueryMetaRes = genrap.odl.intf.types.misc.QueryMetaRes;
	using DataLimit = genrap.odl.intf.types.query.DataLimit;
	using RSQuery = genrap.odl.intf.types.query.RSQuery;
	using RSQueryArgs = genrap.odl.intf.types.query.RSQueryArgs;
	using UserProcCall = genrap.odl.intf.types.query.UserProcCall;
	using Server = genrap.odl.intf.types.server.Server;
	using SetServerError = genrap.odl.intf.types.server.SetServerError;
	using SetServerResult = genrap.odl.intf.types.server.SetServerResult;
	using Err = ocean.common.Err;
	using ResultSetsReader = genrap.odl_xml.resultSets.intf.ResultSetsReader;
	using XmlQueryComputer = genrap.odl_xml.engine.XmlQueryComputer;
	
	public class ResultSetsDataSource : ODDLDataSource {
		private ResultSetsReader rsReader;
		
		public ResultSetsDataSource(ResultSetsReader rsReader) {
			this.rsReader = rsReader;
		}
		
		/// <summary>
		/// The current bundle; null means there is no usable data. setServer, fetchData and
		/// reloadData each replace it.
		/// </summary>
		private ODDLSchemaAndComputer oOrNull;
		
		public virtual ODDLSchemaResult retrieveODDL() {
			ODDLSchema schemaOrNull = ClientSideDataSourceHelper.tryRetrieveODDL(ODDLSchemaAndComputer.tryGetODDLSchema(oOrNull));
			if (schemaOrNull == null) {
				return ODDLSchemaResult.createError();
			}
			else {
				return ODDLSchemaResult.createSchema(schemaOrNull);
			}
		}
		
		public virtual SetServerResult setServer(Server server) {
			// Every server kind listed here is rejected as invalid. External result sets is the
			// only accepted kind, and any other kind throws.
			if (server.isServer() || server.isOracle() || server.isExternalOracle() || server.isExternalXml() || server.isXml() || server.isNone() || server.isDb2() || server.isMulti() || server.isNamed() || server.isLotus()) {
				Err.info("ResultSets required");
				return SetServerResult.createError(SetServerError.createInvalidServer());
			}
			else if (server.isExternalResultSets()) {
				
				// oOrNull is assigned even when creation fails, so a failed setServer drops any
				// previously built bundle.
				return !((oOrNull = ODDLSchemaAndComputer.tryCreateSchemaAndComputer(rsReader)) != null)?SetServerResult.createError(SetServerError.createInvalidResultSet()):SetServerResult.createOk();
			}
			else
				throw Err.errM(server);
		}
		
		public virtual Server getServer() {
			return Server.createExternalResultSets();
		}
		
		public virtual LimitedTreeDataResult fetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, DataLimit limit) {
			// A changed limit rebuilds the bundle. If that rebuild fails, oOrNull becomes null and
			// every later call fails until setServer or reloadData succeeds.
			oOrNull = ODDLSchemaAndComputer.trySetDataLimit(oOrNull, limit, rsReader);
			XmlQueryComputer computerOrNull = ODDLSchemaAndComputer.tryGetComputer(oOrNull);
			
			if (computerOrNull == null)
				return LimitedTreeDataResult.createError();
			// This call happens before convert takes the walker state, so the state is taken from
			// the updated computer.
			computerOrNull.updateIndexes(schema, query);
			
			// The computation runs directly on the calling thread.
			LimitedTreeData dataOrNull = ClientSideDataSourceHelper.tryFetchData(schema, query, args, limit, ClientSideDataSourceHelper.convert(computerOrNull));
			if (dataOrNull == null)
				return LimitedTreeDataResult.createError();
			return LimitedTreeDataResult.createData(dataOrNull);
		}
		
		/// <summary>
		/// The navigation methods all use the current bundle's computer, which is null when no
		/// bundle exists.
		/// </summary>
		public virtual OddlParameterArrayOption getFirstArgValue(String ref_Renamed, ODDLSchema oddl) {
			return ClientSideDataSourceHelper.getFirstArgValue(ref_Renamed, oddl, ODDLSchemaAndComputer.tryGetComputer(oOrNull));
		}
		
		public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, String ref_Renamed, ODDLSchema oddl) {
			return ClientSideDataSourceHelper.getPreviousArgValue(currVal, ref_Renamed, oddl, ODDLSchemaAndComputer.tryGetComputer(oOrNull));
		}
		
		public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, String ref_Renamed, ODDLSchema oddl) {
			return ClientSideDataSourceHelper.getNextArgValue(currVal, ref_Renamed, oddl, ODDLSchemaAndComputer.tryGetComputer(oOrNull));
		}

		public virtual OddlParameterArrayOption getLastArgValue(String ref_Renamed, ODDLSchema oddl) {
			return ClientSideDataSourceHelper.getLastArgValue(ref_Renamed, oddl, ODDLSchemaAndComputer.tryGetComputer(oOrNull));
		}
		
		public virtual SPResultDefResult retrieveProcRetType(ODDLSchema schema, UserProcCall proc) {
			return SPResultDefResult.createError();
		}
		
		public virtual QueryMetaRes retrieveQueryMetadata(String query, bool executeOnly) {
			return QueryMetaRes.createConnError();
		}
		
		public virtual bool reloadData() {
			// Rebuilds with the default fetch-all limit. It returns false and leaves oOrNull null
			// when the reader yields no usable schema or data.
			return (oOrNull = ODDLSchemaAndComputer.tryCreateSchemaAndComputer(rsReader)) != null;
		}
		
		public virtual void  close() {
		}
		
		public virtual void  cancel() {
		}
		
		public virtual QueryUtils getQueryUtils() {
			return new genrap.odl.intf.EmptyQueryUtils();
		}
	}
	
}
