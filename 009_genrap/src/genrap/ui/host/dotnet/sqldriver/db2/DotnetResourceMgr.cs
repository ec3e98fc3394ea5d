using System;
using IBM.Data.DB2;

using genrap.ui.host.@base.sqldriver.intf;
using genrap.ui.host.@base.sqldriver.helpers;

namespace genrap.ui.host.dotnet.sqldriver.db2 {
    /// <summary>
    /// Keeps the DB2 connection and the running command of each id; every call to the
    /// shared manager is made under one lock, as in the JDBC managers. The closeable wrappers are
    /// the ones beside DotnetDB2Driver.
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
        public DB2Connection tryGetConnection(int id) {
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
        public bool setStatement(int id, DB2Command stmt) {
            lock (@lock) {
                return mgr.store(id, new CommandCloseableResource(stmt));
            }
        }

        public void setConnection(int id, DB2Connection conn) {
            lock (@lock) {
                mgr.store(id, new ConnectionCloseableResource(conn));
            }
        }

        public void dispose() {
            lock (@lock) {
                mgr.dispose();
            }
        }
    }
}
