using System;
using System.Data.Odbc;

using genrap.odl.intf.types.server;
using genrap.odl_sql.sql.types;
using genrap.ui.host.@base.sqldriver.types;
using NamedParams = genrap.ui.host.@base.sqldriver.types.NamedParams;
using NamedParam = genrap.ui.host.@base.sqldriver.types.NamedParam;
using DotnetResourceMgr = genrap.ui.host.dotnet.sqldriver.mssql.DotnetResourceMgr;

using ocean.common;


namespace genrap.ui.host.dotnet.sqldriver.multi {
/// <summary>
/// The MS SQL worker over System.Data.Odbc: only the connect and the order of the arguments differ.
/// </summary>
public class WorkerThreadProcessor : mssql.WorkerThreadProcessor, genrap.ui.host.@base.sqldriver.intf.WorkerThreadCmdProcessor {

	public WorkerThreadProcessor(DotnetResourceMgr resourceMgr) : base(resourceMgr)
    {
	}

    /// <summary>
    /// ODBC markers are positional ("?"), so the worker gets one argument a marker, in the order
    /// of the parameter names of the query; a name with no argument is sent as a null argument is.
    /// </summary>
    public new SQLQueryResult process(WorkerQueryCmd cmd) {
        var paramsOption = cmd.getParams();
        if(paramsOption.isParams()) {
            var parameters = paramsOption.asParams();
            ParamNames paramNames = parameters.getParams();
            var args = NamedParams.EMPTY;
            for(var i = 0; i < paramNames.size(); i ++) {
                args = args.add(NamedParam.create(paramNames.get(i), tryFindArg(parameters.getArgs(), paramNames.get(i))));
            }
            cmd = cmd.setParams(QueryParamsOption.createParams(parameters.setArgs(args)));
        }
        return base.process(cmd);
    }

    /// <summary>
    /// The first argument of that name wins; null when there is none or it has no value.
    /// </summary>
    private static string tryFindArg(NamedParams args, string name) {
        for(var i = 0; i < args.size(); i ++) {
            NamedParam arg = args.get(i);
            if(arg.getName().Equals(name)) {
                return arg.tryGetValue();
            }
        }
        return null;
    }

    /// <summary>
    /// A DSN, a file DSN or a driver name, then the data source's own "key=value" parameters.
    /// </summary>
    private static string mkConnectString(ODBCDriverInfo info) {
        var builder = new OdbcConnectionStringBuilder();
        var kind = info.getKind();
        if(kind.isDsn()) {
            builder.Dsn = info.getName() ?? "";
        } else if(kind.isDriver()) {
            builder.Driver = info.getName() ?? "";
        } else if(kind.isFileDsn()) {
            builder["FILEDSN"] = info.getName() ?? "";
        } else {
            throw Err.errM(kind);
        }
        var all = info.getParameters().getAll();
        for(var i = 0; i < all.Length; i ++) {
            builder[all[i].getKey()] = all[i].getValue() ?? "";
        }
        return builder.ConnectionString;
    }

    /// <summary>
    /// The set of the last Multi connect: a Named connect (DriverSchema's switch, sent before a
    /// table or user query of a named data source runs) takes that set's data source of the name.
    /// </summary>
    private DataSources sources = DataSources.EMPTY;

    /// <summary>
    /// Queries go to the first ODBC data source of the set; a set with none cannot connect.
    /// </summary>
    private ODBCDriverInfo tryGetOdbcInfo(Server server) {
        if(server.isNamed()) {
            var named = sources.tryGet(server.asNamed());
            return named != null && named.getBody().isOdbc() ? named.getBody().asOdbc() : null;
        }
        if(!server.isMulti()) {
            throw Err.errM(server);
        }
        sources = server.asMulti();
        var all = sources.getAll();
        for(var i = 0; i < all.Length; i ++) {
            var body = all[i].getBody();
            if(body.isOdbc()) {
                return body.asOdbc();
            }
        }
        return null;
    }

    protected override ConnectResult doConnect(Server server) {
        var info = tryGetOdbcInfo(server);
        if(info == null) {
            return mkErr(ConnectErrorDesc.createError("No ODBC data source given."));
        }
        try {
            var conn = new OdbcConnection(mkConnectString(info));
            conn.Open();
            return ConnectResult.createConnection(conn);
        } catch(Exception e) {
            return mkErr(ConnectErrorDesc.createError(getMsg(e)));
        }
    }
}
}
