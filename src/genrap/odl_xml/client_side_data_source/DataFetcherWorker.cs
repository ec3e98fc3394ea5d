/*
 * Runs a DataFetcher on a native thread set below normal priority and blocks the caller until that
 * thread ends. threadOrNull exposes the running thread so that cancel, called from another thread,
 * can stop it.
 */
namespace genrap.odl_xml.client_side_data_source {
	
	using NativeThread = ocean.common.NativeThread;
	
	using LimitedTreeDataResult = genrap.odl.intf.types.datatypes.LimitedTreeDataResult;
	using ODDLSchema = genrap.odl.intf.types.erschema.ODDLSchema;
	using DataLimit = genrap.odl.intf.types.query.DataLimit;
	using RSQuery = genrap.odl.intf.types.query.RSQuery;
	using RSQueryArgs = genrap.odl.intf.types.query.RSQueryArgs;
	using TreeDataWalkerState = genrap.odl_xml.types.TreeDataWalkerState;
	
	public class DataFetcherWorker {
		public virtual LimitedTreeDataResult fetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, DataLimit limit, TreeDataWalkerState computerData) {
			DataFetcher t = new DataFetcher(schema, query, args, limit, computerData);
			NativeThread thread = new NativeThread(t);
			thread.setPriorityBelowNormal();
			// Stored before start so cancel can reach the thread while join waits. It is cleared
			// afterwards, so a later cancel does nothing.
			threadOrNull = thread;
			thread.start();
			thread.join();
			threadOrNull = null;
			// If the thread was stopped before run assigned a result, this returns the fetcher's
			// initial cancel result.
			return t.getResult();
		}
		
		public virtual void  cancel() {
			NativeThread thread = threadOrNull;
			if (thread != null) {
				thread.stop();
			}
		}
		
		private NativeThread threadOrNull;
	}
}
