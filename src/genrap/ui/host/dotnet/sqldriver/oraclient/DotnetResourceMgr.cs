using System;
using System.Data.OracleClient;

using genrap.ui.host.@base.sqldriver.intf;
using genrap.ui.host.@base.sqldriver.helpers;

namespace genrap.ui.host.dotnet.sqldriver.oraclient {
    /// <summary>
    /// Keeps the Oracle client connection and the running command of each id; every call to the
    /// shared manager is made under one lock, as in the JDBC managers.
    /// </summary>
    public class DotnetResourceMgr : ResourceMgrIntf {
        private readonly object @lock = new object();
        private readonly ResourceMgr mgr = new ResourceMgr();

        public void create(int id) {
            lock (@lock) {
                mgr.create(id);
            }
        }

        public void close(int id) {
            lock (@lock) {
                mgr.close(id);
            }
        }

        /// <summary>
        /// Null for an unknown id and for an id that holds no connection.
        /// </summary>
        public OracleConnection tryGetConnection(int id) {
            lock (@lock) {
                ConnectionCloseableResource connCr = mgr.tryRestore(id) as ConnectionCloseableResource;
                if (connCr == null) {
                    return null;
                }
                return connCr.getConnection();
            }
        }

        /// <summary>
        /// False when the id was closed meanwhile: the command is then cancelled at once.
        /// </summary>
        public bool setStatement(int id, OracleCommand stmt) {
            lock (@lock) {
                return mgr.store(id, new CommandCloseableResource(stmt));
            }
        }

        public void setConnection(int id, OracleConnection conn) {
            lock (@lock) {
                mgr.store(id, new ConnectionCloseableResource(conn));
            }
        }

        public void dispose() {
            lock (@lock) {
                mgr.dispose();
            }
        }

        private class ConnectionCloseableResource : CloseableResource {
            private readonly OracleConnection conn;

            public ConnectionCloseableResource(OracleConnection conn) {
                this.conn = conn;
            }

            public OracleConnection getConnection() {
                return conn;
            }

            public void close() {
                try {
                    conn.Close();
                } catch (Exception e) {

                }
                try {
                    conn.Dispose();
                } catch (Exception e) {

                }
            }
        }

        private class CommandCloseableResource : CloseableResource {
            private readonly OracleCommand cmd;

            public CommandCloseableResource(OracleCommand cmd) {
                this.cmd = cmd;
            }

            public void close() {
                try {
                    cmd.Cancel();
                } catch (Exception e) {

                }
                try {
                    cmd.Dispose();
                } catch (Exception e) {

                }
            }
        }
    }
}
