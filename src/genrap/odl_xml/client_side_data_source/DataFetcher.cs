/*
 * Runnable that performs one client-side query computation on whatever thread runs it and keeps
 * the outcome for later reading. The result starts as cancel, so if run never finishes (for
 * example, the thread is stopped first), getResult reports cancel. Otherwise run replaces it with
 * an error when no data came back, or with the data itself.
 */
namespace genrap.odl_xml.client_side_data_source {
	
	using Monitor = ocean.common.Monitor;
	
	using LimitedTreeData = genrap.odl.intf.types.datatypes.LimitedTreeData;
	using LimitedTreeDataResult = genrap.odl.intf.types.datatypes.LimitedTreeDataResult;
	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	using DataLimit = genrap.odl.intf.types.query.DataLimit;
	using RSQuery = genrap.odl.intf.types.query.RSQuery;
	using RSQueryArgs = genrap.odl.intf.types.query.RSQueryArgs;
	using TreeDataWalkerState = genrap.odl_xml.types.TreeDataWalkerState;
	
	public class DataFetcher : java.lang.Runnable {
		private readonly ODDLSchema schema;

		private readonly RSQuery query;

		private readonly RSQueryArgs args;

		private readonly DataLimit limit;

		private readonly TreeDataWalkerState walkerState;

		private LimitedTreeDataResult result;

		private readonly Monitor @lock = new Monitor();
		
		public DataFetcher(ODDLSchema schema, RSQuery query, RSQueryArgs args, DataLimit limit, TreeDataWalkerState walkerState) {
			this.schema = schema;
			this.query = query;
			this.args = args;
			this.limit = limit;
			this.walkerState = walkerState;
			// Cancel is the default outcome until run assigns a real one.
			this.result = LimitedTreeDataResult.createCancel();
		}
		
		public virtual void  run() {
			LimitedTreeData data = ClientSideDataSourceHelper.tryFetchData(schema, query, args, limit, walkerState);
			if (data == null) {
				this.result = LimitedTreeDataResult.createError();
			}
			else {
				this.result = LimitedTreeDataResult.createData(data);
			}
		}
		
		public virtual LimitedTreeDataResult getResult() {
			return result;
		}
	}
	
}
