using System;
using IBM.Data.DB2;

using genrap.odl.intf.types.server;
using genrap.ui.host.@base.sqldriver.types;
using DotnetResourceMgr = genrap.ui.host.dotnet.sqldriver.mssql.DotnetResourceMgr;

using ocean.common;


namespace genrap.ui.host.dotnet.sqldriver.db2 {
/// <summary>
/// The MS SQL worker over Mono's IBM.Data.DB2: only the connect differs. That provider's types
/// derive from no System.Data.Common class; the worker takes the IDbConnection, IDbCommand and
/// IDataReader they implement.
/// </summary>
public class WorkerThreadProcessor : mssql.WorkerThreadProcessor {

	public WorkerThreadProcessor(DotnetResourceMgr resourceMgr) : base(resourceMgr)
    {
	}

    /// <summary>
    /// The keys are the ones the DB2 provider reads; a missing address, database, user or
    /// password becomes an empty value.
    /// </summary>
    private static string mkConnectString(DB2Server svr) {
        return "Server=" + (svr.getAddress() ?? "") +
               ";Database=" + (svr.getDatabase() ?? "") +
               ";User ID=" + (svr.getUser() ?? "") +
               ";Password=" + (svr.getPassword() ?? "") + ";";
    }

    private static DB2Server getDB2Server(Server server) {
        if(server.isDb2()) {
            return server.asDb2();
        }
        throw Err.errM(server);
    }

    protected override ConnectResult doConnect(Server server) {
        var sserv = getDB2Server(server);
        var connectStr = mkConnectString(sserv);
        try {
            var conn = new DB2Connection(connectStr);
            conn.Open();
            return postprocess(conn, sserv.getCommands());
        } catch(Exception e) {
            return mkErr(ConnectErrorDesc.createError(getMsg(e)));
        }
    }
}
}
