/*
 * Overloads process once per worker command type; the argument's compile-time type chooses the
 * overload and so the result type.
 */
using genrap.odl_sql.sql.types;

using genrap.ui.host.@base.sqldriver.types;

namespace genrap.ui.host.@base.sqldriver.intf
{
	
	
	public interface WorkerThreadCmdProcessor
	{
		
		SQLMetadataQueryResult process(WorkerMetadataCmd cmd);
		
		SQLProcQueryResult process(WorkerProcCmd cmd);
		
		SQLQueryResult process(WorkerQueryCmd cmd);

        ConnectErrorDesc process(WorkerConnectCmd cmd);
	}
}
