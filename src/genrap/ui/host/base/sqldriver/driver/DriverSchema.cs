/*
 * Implements the SQL driver by handing work to a worker thread through per-worker command streams
 * and waiting for replies on result streams looked up by numeric id. All driver state lives in one
 * immutable ServerState value: an id counter plus the active server with its list of pending
 * requests, and it is replaced, never mutated, under _lock. Each request runs in three phases:
 * under the lock it takes ids, records the request and writes a command; outside the lock it waits
 * on its result stream; under the lock again it drops its record and closes its resource. cancel()
 * and close() post cancelled results into those streams so that blocked callers wake up.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.server;
using genrap.odl_sql.sql.connection;
using genrap.odl_sql.sql.types;
using genrap.ui.host.@base.sqldriver.impl;
using genrap.ui.host.@base.sqldriver.intf;
using genrap.ui.host.@base.sqldriver.types;
using ocean.common;

namespace genrap.ui.host.@base.sqldriver.driver
{
    

    [JavaInterfaces("1;genrap/odl_sql/sql/connection/SQLDriver;")]
    public class DriverSchema : SQLDriver
    {
        /// <summary>
        /// Guards every read and replacement of state. It is also exited and re-entered directly by
        /// waitForConnect, so it must be the same object that the lock statements use.
        /// </summary>
        private readonly Monitor _lock = new Monitor();
        private readonly DriverCapabilities capabilities;
        private readonly SqlFormatter formatter;
        private readonly ResourceMgrIntf resourceMgr;

        /// <summary>
        /// The worker thread that doSetServer posts a new command stream to when a fresh connection
        /// is made.
        /// </summary>
        private readonly WorkerThreadCmdProcessor thread;
        /// <summary>
        /// Result streams keyed by result id. Callers wait on them, and cancel/close post cancelled
        /// values into them.
        /// </summary>
        private readonly ResultMgr resMgr = new ResultMgr();
        /// <summary>
        /// Command streams keyed by worker id. doSetServer creates one, requests write to it, and
        /// close(act) closes and removes it.
        /// </summary>
        private readonly CmdStreamMgr cmdMgr = new CmdStreamMgr();

        /// <summary>
        /// Starts with id 0 and no active server, so every request returns a connection error until
        /// setServer succeeds.
        /// </summary>
        private ServerState state = ServerState.create(0, ActiveServer.createNone());

        public DriverSchema(
            ResourceMgrIntf resourceMgr,
            WorkerThreadCmdProcessor thread,
            SqlFormatter formatter,
            DriverCapabilities capabilities)
        {
            this.resourceMgr = resourceMgr;
            this.formatter = formatter;
            this.capabilities = capabilities;
            this.thread = thread;
        }

        /// <summary>
        /// Each request takes two ids from the counter. With id 10, the result id is 10, the
        /// resource id is 11 and the counter becomes 12.
        /// </summary>
        public virtual SQLQueryResult executeQuery(SelectStmt stmt, genrap.odl_sql.sql.types.NamedParams args)
        {
            ResultStream result;
            int resourceId;

            // The lock covers only the registration and the command write. It is released before
            // result.get(), so cancel() or close() can run while this call waits.
            lock (_lock)
            {
                /* block other reqResult */
                ActiveServer active = state.getActive();

                if (active.isNone())
                {
                    return SQLQueryResult.createConnectionError();
                }
                else if (active.isActive())
                {
                    ActiveServerState act = active.asActive();
                    int resultId = state.getId();
                    // The result stream is fetched before the command is written, so it is already
                    // at hand when the worker replies under the same result id.
                    result = resMgr.get(resultId);

                    int workerId = act.getWorkerId();

                    resourceId = resultId + 1;
                    ActiveServerQuerys querys = act.getQuery();
                    // The request is recorded with the Query kind, so a cancel posts an
                    // SQLQueryResult and the cast after the wait still holds.
                    querys = querys.add(
                        ActiveServerQuery.create(resultId, resourceId, ActiveServerQueryKind.createQuery()));
                    act = act.setQuery(querys);

                    // The new counter and the updated active server are stored before the command
                    // is written. Any later request then gets ids 12 and 13, not 10 and 11.
                    state = state
                        .setId(resultId + 2)
                        .setActive(ActiveServer.createActive(act));
                    // The resource is registered under resourceId before the worker can use it. It
                    // is closed in the second locked block, or earlier by cancel/close.
                    resourceMgr.create(resourceId);

                    CmdStream cmd = cmdMgr.get(workerId);

                    // The formatter turns the statement into query text plus the ordered list of
                    // parameter names that the text refers to.
                    JDBCQuery sql = mkSQL(formatter, stmt);
                    cmd.write(
                        WorkerCmd.create(resultId,
                            WorkerCmdKind.createQuery(
                                WorkerQueryCmd.create(
                                    act.getAddress(),
                                    act.getConnResId(),
                                    resourceId,
                                    sql.getQueryStr(),
                                    (java.lang.Integer) null,
                                    mkQueryParams(args, sql.getParams())
                                ))));
                }
                else
                {
                    throw Err.errM(active);
                }

                
            }

            // Waits without the lock. The value is either the worker's reply or the cancelled
            // SQLQueryResult posted by cancel/close.
            SQLQueryResult qres = (SQLQueryResult) result.get();

            // Cleanup runs under the lock again. If close() ran meanwhile, the active server is
            // None and close(act) has already released this resource.
            lock (_lock)
            {
                ActiveServer active = state.getActive();
                if (active.isNone())
                {
                    /* do nothing */
                }
                else if (active.isActive())
                {
                    ActiveServerState act = active.asActive();
                    ActiveServerQuerys querys = act.getQuery();
                    // The request is found by resourceId and not by position, because other
                    // requests may have been added or removed while this one waited. The counter
                    // only grows, so an id from an older connection matches no record after a
                    // reconnect.
                    for (int i = 0; i < querys.size(); i++)
                    {
                        if (querys.get(i).getResourceId() == resourceId)
                        {
                            resourceMgr.close(querys.get(i).getResourceId());
                            querys = querys.remove(i);
                        }
                    }
                    act = act.setQuery(querys);
                    state = state.setActive(ActiveServer.createActive(act));
                }

                
            }

            return qres;
        }

        /// <summary>
        /// Builds the worker's parameter block from the caller's named values and the parameter
        /// names the formatted query uses.
        /// </summary>
        private static QueryParamsOption mkQueryParams(genrap.odl_sql.sql.types.NamedParams args, JDBCParams _params)
        {
            QueryParamsOption qparams =
                QueryParamsOption.createParams(QueryParams.create(conv(args), conv(_params)));
            return qparams;
        }

        /// <summary>
        /// Copies the query's parameter names in order into a ParamNames list. An empty input gives
        /// ParamNames.EMPTY.
        /// </summary>
        private static ParamNames conv(JDBCParams _params)
        {
            ParamNames result = ParamNames.EMPTY;
            for (int i = 0; i < _params.size(); i++)
            {
                result = result.add(_params.get(i));
            }

            return result;
        }

        private static JDBCQuery mkSQL(SqlFormatter formatter, SelectStmt stmt)
        {
            return formatter.formatQuery(stmt);
        }

        /// <summary>
        /// Converts caller parameters into the sqldriver types. Each name is kept, and the value is
        /// copied through tryGetValue. An empty input gives NamedParams.EMPTY.
        /// </summary>
        private static genrap.ui.host.@base.sqldriver.types.NamedParams conv(genrap.odl_sql.sql.types.NamedParams args)
        {
            genrap.ui.host.@base.sqldriver.types.NamedParams result = genrap.ui.host.@base.sqldriver.types.NamedParams.EMPTY;
            for (int i = 0; i < args.size(); i++)
            {
                result = result.add(
                    genrap.ui.host.@base.sqldriver.types.NamedParam.create(args.get(i).getName(), args.get(i).tryGetValue()));
            }

            return result;
        }

        /// <summary>
        /// Runs raw SQL text. Id allocation, registration, waiting and cleanup follow the statement
        /// overload; only the row limit and the text handling differ.
        /// </summary>
        public virtual SQLQueryResult executeQuery(
            String sql,
            DataLimit limit)
        {
            ResultStream result;
            int resourceId;

            lock (_lock)
            {
                /* block other reqResult */
                ActiveServer active = state.getActive();

                if (active.isNone())
                {
                    return SQLQueryResult.createConnectionError();
                }
                else if (active.isActive())
                {
                    ActiveServerState act = active.asActive();
                    int resultId = state.getId();
                    result = resMgr.get(resultId);

                    int workerId = act.getWorkerId();

                    resourceId = resultId + 1;
                    ActiveServerQuerys querys = act.getQuery();
                    querys = querys.add(
                        ActiveServerQuery.create(resultId, resourceId, ActiveServerQueryKind.createQuery()));
                    act = act.setQuery(querys);

                    state = state
                        .setId(resultId + 2)
                        .setActive(ActiveServer.createActive(act));
                    resourceMgr.create(resourceId);

                    // A null limit asks for no row cap. The value is passed as the nullable
                    // java.lang.Integer the worker command expects.
                    java.lang.Integer queryMaxNuberOfRow;
                    if (limit.isAll())
                    {
                        queryMaxNuberOfRow = null;
                    }
                    else if (limit.isFirst())
                    {
                        // First(n) caps the rows at n. For example, First(50) sends a limit of 50.
                        queryMaxNuberOfRow = new java.lang.Integer(limit.asFirst());
                    }
                    else if (limit.isForTest())
                    {
                        // ForTest fetches at most one row and runs the text through formatMetadata
                        // first. Any other DataLimit kind throws, but only after the request has
                        // been recorded and the counter advanced.
                        queryMaxNuberOfRow = new java.lang.Integer(1);
                        sql = formatter.formatMetadata(sql);
                    }
                    else
                    {
                        throw Err.errM(limit);
                    }

                    CmdStream write = cmdMgr.get(workerId);
                    write.write(
                        WorkerCmd.create(resultId,
                            WorkerCmdKind.createQuery(
                                WorkerQueryCmd.create(
                                    act.getAddress(),
                                    act.getConnResId(),
                                    resourceId,
                                    sql,
                                    queryMaxNuberOfRow,
                                    QueryParamsOption.createNone()))));
                }
                else
                {
                    throw Err.errM(active);
                }

                
            }

            SQLQueryResult qres = (SQLQueryResult) result.get();

            lock (_lock)
            {
                ActiveServer active = state.getActive();
                if (active.isNone())
                {
                    /* do nothing */
                }
                else if (active.isActive())
                {
                    ActiveServerState act = active.asActive();
                    ActiveServerQuerys querys = act.getQuery();
                    // Same lookup by resource id as in the statement overload.
                    for (int i = 0; i < querys.size(); i++)
                    {
                        if (querys.get(i).getResourceId() == resourceId)
                        {
                            resourceMgr.close(querys.get(i).getResourceId());
                            querys = querys.remove(i);
                        }
                    }
                    act = act.setQuery(querys);
                    state = state.setActive(ActiveServer.createActive(act));
                }

                
            }

            return qres;
        }

        /// <summary>
        /// The whole connect runs under the lock, except the wait inside waitForConnect. Request
        /// methods therefore cannot register against a half-built server state.
        /// </summary>
        public virtual SetServerResult setServer(Server server)
        {
            lock (_lock)
            {
                if (isSwitch(server))
                {
                    return doSwitch(server);
                }
                else
                {
                    return doSetServer(server);
                }
            }
        }

        /// <summary>
        /// Waits for the connect reply. The lock taken by setServer is released for this wait, so
        /// cancel() and close() can still post a cancelled connect result; it is taken again
        /// before returning.
        /// </summary>
        private ConnectErrorDesc waitForConnect(ResultStream result)
        {
            // Exit undoes the single lock entry made by setServer. The finally block re-enters it
            // so that the lock statement in setServer exits a monitor it actually holds.
            System.Threading.Monitor.Exit(_lock);
            try
            {
                return (ConnectErrorDesc) result.get();
            }
            finally
            {
                System.Threading.Monitor.Enter(_lock);
            }
        }

        /// <summary>
        /// Maps the worker's connect reply to a SetServerResult: ok, a driver-retrieval error, a
        /// connection error, or cancel. Any other variant throws.
        /// </summary>
        private SetServerResult getResult(ConnectErrorDesc result)
        {
            SetServerResult resultVal;
            if (result.isOk())
            {
                resultVal = SetServerResult.createOk();
            }
            else if (result.isRetriveDriverErr())
            {
                resultVal = SetServerResult.createError(
                    SetServerError.createConnErr(
                        ConnectionError.createRetrieveDriverErr(result.asRetriveDriverErr())));
            }
            else if (result.isError())
            {
                resultVal =
                    SetServerResult.createError(
                        SetServerError.createConnErr(ConnectionError.createError(result.asError())));
            }
            else if (result.isCancel())
            {
                resultVal = SetServerResult.createCancel();
            }
            else
            {
                throw Err.errM(result);
            }

            return resultVal;
        }

        /// <summary>
        /// Tears down any current connection, then builds a new worker, command stream and
        /// connection resource. Three ids are taken: with id 20, the connection result id is 20,
        /// the worker id is 21, the connection resource id is 22, and the counter becomes 23.
        /// </summary>
        private SetServerResult doSetServer(Server server)
        {
            ActiveServer active = state.getActive();
            if (active.isNone())
            {
                /* do nothing */
            }
            else if (active.isActive())
            {
                ActiveServerState act = active.asActive();
                // Closing first posts cancelled results to every waiter of the old connection and
                // closes its stream before the new ids replace it.
                close(act);
            }
            else
            {
                throw Err.errM(active);
            }

            
            
            int resultId = state.getId();
            int workerResId = resultId + 1;
            int connResId = resultId + 2;
            

            state = state
                .setId(resultId + 3);


            // The new server is made active before the connect reply arrives. While the lock is
            // released during the wait, requests can queue commands on the new stream behind the
            // connect command.
            state = state.setActive(ActiveServer.createActive(
                ActiveServerState.create(workerResId, resultId, connResId, ActiveServerQuerys.EMPTY, server)));

            // The result id doubles as the connection id. doSwitch later waits on this same id to
            // learn the outcome of each reconnect.
            ResultStream result = resMgr.get(resultId);

            CmdStream cmd = cmdMgr.create(workerResId);
          
            // The connect command is written before the worker is posted, so it is the first
            // command the worker finds in its new stream.
            cmd.write(
                WorkerCmd.create(resultId,
                    WorkerCmdKind.createConnect(WorkerConnectCmd.create(connResId, server))));
            resourceMgr.create(connResId);

            
            // Hands the worker its command stream and the result manager it will post replies
            // into.
            WorkerThread.post(thread, cmd, resMgr);

            ConnectErrorDesc resultMsg = waitForConnect(result);
            return getResult(resultMsg);
        }

        /// <summary>
        /// A Named server reuses the current worker and connection resource. Only a connect command
        /// is sent over the existing stream, and no new ids are allocated. The active address stays
        /// the connected set (a Multi), which getServer reports and the metadata retriever needs.
        /// </summary>
        private SetServerResult doSwitch(Server server)
        {
            ActiveServer active = state.getActive();

            int activeConnId;
            int activeWorkerId;
            int connResId;
            if (active.isNone())
            {
                // A Named server needs an existing connection to switch within, so with no active
                // server it is rejected as invalid.
                return SetServerResult.createError(SetServerError.createInvalidServer());
            }
            else if (active.isActive())
            {
                ActiveServerState act = active.asActive();
                activeWorkerId = act.getWorkerId();
                connResId = act.getConnResId();
                activeConnId = act.getConnectionId();
            }
            else
            {
                throw Err.errM(active);
            }

            

            // Reuses the result stream of the original connect. Both the wait here and close(act)
            // address the connect reply through the connection id.
            ResultStream result = resMgr.get(activeConnId);

            CmdStream cmd = cmdMgr.get(activeWorkerId);
            cmd.write(
                WorkerCmd.create(activeConnId,
                    WorkerCmdKind.createConnect(WorkerConnectCmd.create(connResId, server))));

            ConnectErrorDesc resultMsg = waitForConnect(result);
            return getResult(resultMsg);
        }

        /// <summary>
        /// Does not change state; the callers replace or clear the active server afterwards.
        /// Closing the worker's stream comes first, then cancelled results are posted so that every
        /// blocked caller wakes up.
        /// </summary>
        private void close(ActiveServerState act)
        {
            cmdMgr.get(act.getWorkerId()).close();
            cmdMgr.remove(act.getWorkerId());


            /* cancel connection result  */
            resMgr.put(act.getConnectionId(), ConnectErrorDesc.createCancel());

            
            /* abort current operation */
            ActiveServerQuerys actQueryList = act.getQuery();
            for (int i = 0; i < actQueryList.size(); i++)
            {
                // The cancelled value is chosen by request kind so that it matches the cast the
                // waiting method performs after result.get().
                resMgr.put(actQueryList.get(i).getResultId(), mkCanceledResult(actQueryList.get(i).getKind()));
                resourceMgr.close(actQueryList.get(i).getResourceId());
            }

            /* release connection from resouce manager */
            resourceMgr.close(act.getConnResId());
        }

        /// <summary>
        /// Only a Named server is handled as a switch within the current connection. The listed
        /// kinds open a fresh connection, and any unlisted kind throws.
        /// </summary>
        private bool isSwitch(Server server)
        {
            bool res;
            if (server.isNamed())
            {
                res = true;
            }
            else if (server.isServer() || server.isOracle() || server.isDb2() || server.isXml()
                     || server.isLotus() || server.isExternalOracle() || server.isExternalXml()
                     || server.isExternalResultSets() || server.isNone() || server.isMulti())
            {
                res = false;
            }
            else
            {
                throw Err.errM(server);
            }

            return res;
        }

        /// <summary>
        /// After a Named switch this still returns the address stored when the connection was made,
        /// because doSwitch does not change the active state.
        /// </summary>
        public virtual Server getServer()
        {
            
            lock (_lock)
            {
                ActiveServer active = state.getActive();
                if (active.isNone())
                {
                    return Server.createNone();
                }
                else if (active.isActive())
                {
                    return active.asActive().getAddress();
                }
                else
                {
                    throw Err.errM(active);
                }
            }
        }

        /// <summary>
        /// Follows the same three-phase pattern as executeQuery. The request is recorded with the
        /// Proc kind so that a cancel posts an SQLProcQueryResult.
        /// </summary>
        public virtual SQLProcQueryResult executeProc(ProcExecStmt stmt)
        {
            ResultStream result;
            int resourceId;

            lock (_lock)
            {
                /* block other reqResult */
                ActiveServer active = state.getActive();

                if (active.isNone())
                {
                    return SQLProcQueryResult.createConnectionError();
                }
                else if (active.isActive())
                {
                    ActiveServerState act = active.asActive();
                    int resultId = state.getId();
                    result = resMgr.get(resultId);

                    int workerId = act.getWorkerId();

                    resourceId = resultId + 1;
                    ActiveServerQuerys querys = act.getQuery();
                    querys = querys.add(
                        ActiveServerQuery.create(resultId, resourceId, ActiveServerQueryKind.createProc()));
                    act = act.setQuery(querys);

                    state = state
                        .setId(resultId + 2)
                        .setActive(ActiveServer.createActive(act));
                    resourceMgr.create(resourceId);

                    CmdStream cmd = cmdMgr.get(workerId);
                    cmd.write(
                        WorkerCmd.create(resultId,
                            WorkerCmdKind.createProc(
                                WorkerProcCmd.create(
                                    act.getAddress(),
                                    act.getConnResId(),
                                    resourceId,
                                    formatter.formatProc(stmt)))));
                }
                else
                {
                    throw Err.errM(active);
                }

                
            }

            // Waits without the lock for the worker's reply or a cancelled SQLProcQueryResult.
            SQLProcQueryResult qres = (SQLProcQueryResult) result.get();

            lock (_lock)
            {
                ActiveServer active = state.getActive();
                if (active.isNone())
                {
                    /* do nothing */
                }
                else if (active.isActive())
                {
                    ActiveServerState act = active.asActive();
                    ActiveServerQuerys querys = act.getQuery();
                    // Removes this call's record by resource id and closes its resource, unless
                    // cancel/close already emptied the list.
                    for (int i = 0; i < querys.size(); i++)
                    {
                        if (querys.get(i).getResourceId() == resourceId)
                        {
                            resourceMgr.close(querys.get(i).getResourceId());
                            querys = querys.remove(i);
                        }
                    }
                    act = act.setQuery(querys);
                    state = state.setActive(ActiveServer.createActive(act));
                }
            }

            return qres;
        }

        /// <summary>
        /// Follows the same three-phase pattern. The query text is rewritten by formatMetadata
        /// before it is sent to the worker.
        /// </summary>
        public virtual SQLMetadataQueryResult getQueryMetadata(String query)
        {
            ResultStream result;
            int resourceId;

            lock (_lock)
            {
                /* block other reqResult */
                ActiveServer active = state.getActive();

                if (active.isNone())
                {
                    return SQLMetadataQueryResult.createConnectionError();
                }
                else if (active.isActive())
                {
                    ActiveServerState act = active.asActive();
                    int resultId = state.getId();
                    result = resMgr.get(resultId);

                    int workerId = act.getWorkerId();

                    resourceId = resultId + 1;
                    ActiveServerQuerys querys = act.getQuery();
                    // Metadata requests are recorded with the Metadata kind. If they are cancelled,
                    // the waiting caller is given an SQLMetadataQueryResult.
                    querys = querys.add(
                        ActiveServerQuery.create(resultId, resourceId, ActiveServerQueryKind.createMetadata()));
                    act = act.setQuery(querys);

                    state = state
                        .setId(resultId + 2)
                        .setActive(ActiveServer.createActive(act));
                    resourceMgr.create(resourceId);

                    CmdStream cmd = cmdMgr.get(workerId);
                    cmd.write(
                        WorkerCmd.create(resultId,
                            WorkerCmdKind.createMetadata(
                                WorkerMetadataCmd.create(
                                    act.getAddress(),
                                    act.getConnResId(),
                                    resourceId,
                                    formatter.formatMetadata(query)))));
                }
                else
                {
                    throw Err.errM(active);
                }

                
            }

            // Waits without the lock for the worker's reply or a cancelled SQLMetadataQueryResult.
            SQLMetadataQueryResult qres = (SQLMetadataQueryResult) result.get();

            lock (_lock)
            {
                ActiveServer active = state.getActive();
                if (active.isNone())
                {
                    /* do nothing */
                }
                else if (active.isActive())
                {
                    ActiveServerState act = active.asActive();
                    ActiveServerQuerys querys = act.getQuery();
                    // Removes this call's record by resource id, as the other request methods do.
                    for (int i = 0; i < querys.size(); i++)
                    {
                        if (querys.get(i).getResourceId() == resourceId)
                        {
                            resourceMgr.close(querys.get(i).getResourceId());
                            querys = querys.remove(i);
                        }
                    }
                    act = act.setQuery(querys);
                    state = state.setActive(ActiveServer.createActive(act));
                }
            }

            return qres;
        }

        /// <summary>
        /// Cancels all waiters and releases every resource of the current connection, then sets the
        /// active server to None. Later requests get a connection error, and a call with no active
        /// server does nothing.
        /// </summary>
        public virtual void close()
        {
            lock (_lock)
            {
                ActiveServer active = state.getActive();
                if (active.isNone())
                {
                    /* do nothing */
                }
                else if (active.isActive())
                {
                    ActiveServerState act = active.asActive();
                    close(act);
                    state = state.setActive(ActiveServer.createNone());
                }
                else
                {
                    throw Err.errM(active);
                }
            }
        }

        /// <summary>
        /// Returns the capabilities given to the constructor. The field is readonly, so this needs
        /// no lock.
        /// </summary>
        public virtual DriverCapabilities getCapabilities()
        {
            return capabilities;
        }

        /// <summary>
        /// Unlike close(), this keeps the connection, the worker stream and the connection
        /// resource. It only fails every pending request and clears the list.
        /// </summary>
        public virtual void cancel()
        {
            lock (_lock)
            {
                ActiveServer active = state.getActive();
                if (active.isNone())
                {
                    /* do nothing */
                }
                else if (active.isActive())
                {
                    ActiveServerState act = active.asActive();
                    /* abort current operation */
                    ActiveServerQuerys actQueryList = act.getQuery();
                    for (int i = 0; i < actQueryList.size(); i++)
                    {
                        // Posting the cancelled result wakes the waiting caller. Its later cleanup
                        // then finds no matching record, because the list is emptied below.
                        resMgr.put(actQueryList.get(i).getResultId(),
                            mkCanceledResult(actQueryList.get(i).getKind()));
                        resourceMgr.close(actQueryList.get(i).getResourceId());
                    }

                    act = act.setQuery(ActiveServerQuerys.EMPTY);

                    state = state.setActive(ActiveServer.createActive(act));
                }
                else
                {
                    throw Err.errM(active);
                }
            }
        }

        /// <summary>
        /// Picks the cancelled result type that the waiting method casts to: SQLQueryResult for
        /// Query, SQLProcQueryResult for Proc, SQLMetadataQueryResult for Metadata. Any other kind
        /// throws.
        /// </summary>
        private Object mkCanceledResult(ActiveServerQueryKind kind)
        {
            Object res;
            if (kind.isQuery())
            {
                res = SQLQueryResult.createCancel();
            }
            else if (kind.isProc())
            {
                res = SQLProcQueryResult.createCancel();
            }
            else if (kind.isMetadata())
            {
                res = SQLMetadataQueryResult.createCancel();
            }
            else
            {
                throw Err.errM(kind);
            }

            return res;
        }

        /// <summary>
        /// Disposes only the resource manager. The active connection state and the command streams
        /// are left as they are.
        /// </summary>
        public virtual void dispose()
        {
            resourceMgr.dispose();
        }
    }

}
