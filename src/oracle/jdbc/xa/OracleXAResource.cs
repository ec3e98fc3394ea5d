/*
 * Abstract XA resource that keeps a JDBC connection, a timeout, a DB link string and one stacked
 * Xid, and leaves start, end, commit, prepare, forget and rollback to subclasses. The public join,
 * resume and suspend calls are thin wrappers that call start or end with a fixed flag value. A
 * transaction-mode integer stored on the connection, after a cast to OracleConnection, is checked,
 * set, saved and restored by a group of protected helpers. suspendStacked and resumeStacked form a
 * pair: the first saves the mode and suspends a different stacked branch, returning it, and the
 * second restores the mode and restarts that branch with the TMRESUME value. isSameRM decides
 * whether two resources share a resource manager by comparing their connections.
 */
namespace oracle.jdbc.xa {
    using System;
    using System.Runtime.CompilerServices;

    [com.ms.vjsharp.cor.JavaInterfaces("1;javax/transaction/xa/XAResource;")]
    public abstract class OracleXAResource : javax.transaction.xa.XAResource {
        public const int XA_OK = 0;
        /// <summary>
        /// The constructors write the literal 60 into m_timeout rather than reading this constant,
        /// so changing this value alone does not change the starting timeout.
        /// </summary>
        public const short DEFAULT_XA_TIMEOUT = 60;
        /// <summary>
        /// Every nonzero TM value below is a distinct power of two, so each occupies its own bit;
        /// start and end receive TMJOIN, TMRESUME or TMSUSPEND from the wrapper methods, and
        /// suspendStacked tests for TMSUCCESS with ==, not with a bit test.
        /// </summary>
        public const int TMNOFLAGS = 0;
        public const int TMNOMIGRATE = 2;
        public const int TMENDRSCAN = 8388608;
        public const int TMFAIL = 536870912;
        public const int TMJOIN = 2097152;
        public const int TMONEPHASE = 1073741824;
        public const int TMRESUME = 134217728;
        public const int TMSTARTRSCAN = 16777216;
        public const int TMSUCCESS = 67108864;
        public const int TMSUSPEND = 33554432;
        /// <summary>
        /// These three values are 0x100, 0x200 and 0x400, so all of them fall inside
        /// ORAISOLATIONMASK (0xFF00, bits 8 to 15).
        /// </summary>
        public const int ORATMREADONLY = 256;
        public const int ORATMREADWRITE = 512;
        public const int ORATMSERIALIZABLE = 1024;
        public const int ORAISOLATIONMASK = 65280;
        /// <summary>
        /// 65536 is 0x10000, one bit above ORAISOLATIONMASK, so masking a flag word with
        /// ORAISOLATIONMASK drops this bit.
        /// </summary>
        public const int ORATRANSLOOSE = 65536;

        /// <summary>
        /// Connection whose m_txn_mode field every mode helper reads or writes after casting it to
        /// OracleConnection, so it must be an OracleConnection before any of those helpers run.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal java.sql.Connection m_conn;

        /// <summary>
        /// Transaction timeout in seconds, starting at 60; setTransactionTimeout and the join and
        /// resume overloads that take a timeout overwrite it.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal int m_timeout;

        /// <summary>
        /// Holds whatever setDBLink last stored and getDBLink returns it unchanged; it stays null
        /// until set.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal string m_dblink;

        /// <summary>
        /// When non-null, disallowLocalTxnMode checks this connection's mode instead of m_conn's;
        /// only setLogicalConnection assigns it.
        /// </summary>
        private java.sql.Connection l_conn;

        /// <summary>
        /// Snapshot written by saveTxnMode, and read by restoreTxnMode to decide whether to write
        /// it back.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal int m_connSavedTxnMode;

        private string m_rcvr_sql_cnt;

        private string m_rcvr_sql_rows;

        /// <summary>
        /// Branch recorded by push and cleared by pop; suspendStacked compares the caller's Xid
        /// against it to decide whether another branch must be suspended first.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal javax.transaction.xa.Xid m_stackedXid;

        /// <summary>
        /// Start work on behalf of a transaction branch
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public abstract void start(javax.transaction.xa.Xid xid, int flags);

        /// <summary>
        /// Indicate that the application has completed work for a transaction
        /// branch
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public abstract void end(javax.transaction.xa.Xid xid, int flags);

        /// <summary>
        /// Two phase commit - commit
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public abstract void commit(javax.transaction.xa.Xid xid, bool onePhase);

        /// <summary>
        /// Two phase commit - prepare
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public abstract int prepare(javax.transaction.xa.Xid xid);

        /// <summary>
        /// Forgets about XID
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public abstract void forget(javax.transaction.xa.Xid xid);

        /// <summary>
        /// Undo the work done on behalf of a transaction
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public abstract void rollback(javax.transaction.xa.Xid xid);

        /// <summary>
        /// Leaves m_conn null, so setConnection must be called before any mode helper or isSameRM,
        /// all of which cast m_conn.
        /// </summary>
        public OracleXAResource() {
            m_timeout = 60;
            m_connSavedTxnMode = 0;
            m_rcvr_sql_cnt = "SELECT count (*) FROM SYS.DBA_PENDING_TRANSACTIONS";
            m_rcvr_sql_rows = "SELECT formatid, globalid, branchid FROM SYS.DBA_PENDING_TRANSACTIONS";

            // The trace message is built inside the guard, so when OracleLog.TRACE is off no
            // string concatenation takes place.
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, "oracle.jdbc.xa.OracleXAResource()");
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="conn">The database connection</param>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public OracleXAResource(java.sql.Connection conn) {
            m_timeout = 60;
            m_connSavedTxnMode = 0;
            m_rcvr_sql_cnt = "SELECT count (*) FROM SYS.DBA_PENDING_TRANSACTIONS";
            m_rcvr_sql_rows = "SELECT formatid, globalid, branchid FROM SYS.DBA_PENDING_TRANSACTIONS";

            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("oracle.jdbc.xa.OracleXAResource(pm_conn = ").append(conn).append(")").ToString());
            }

            // The field is assigned before the null check, so a null argument throws error code -7
            // and the new object is never returned to the caller.
            m_conn = conn;

            if (m_conn == null) {
                throw new javax.transaction.xa.XAException(-7);
            }
        }

        /// <summary>
        /// Export the DB connection.
        /// </summary>
        /// <param name="conn">The database connection</param>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setConnection(java.sql.Connection conn) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("OracleXAResource.setConnection(pm_conn = ").append(conn).append(")").ToString());
            }

            // The field is overwritten before the check, so passing null leaves m_conn null after
            // the -7 exception propagates. The Synchronized attribute locks on this instance, but
            // only this method takes that lock.
            m_conn = conn;

            if (m_conn == null) {
                throw new javax.transaction.xa.XAException(-7);
            }
        }

        /// <summary>
        /// Push transaction state
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal virtual void push(javax.transaction.xa.Xid xid) {
            // Records the branch and sets the connection's mode to 2 in a single step, so
            // m_stackedXid and the mode change together.
            this.m_stackedXid = xid;
            this.enterGlobalTxnMode();
        }

        /// <summary>
        /// Pop transaction state
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal virtual void pop() {
            // Clears the stacked branch and sets the mode back to 0, undoing both steps of push.
            this.m_stackedXid = null;
            this.enterNoTxnMode();
        }

        /// <summary>
        /// Suspend stacked transaction context associated with this
        /// resource manager
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        protected internal virtual javax.transaction.xa.Xid suspendStacked(javax.transaction.xa.Xid xid) {
            javax.transaction.xa.Xid suspendedXid = null;
            // Fails with error code -3 if the checked connection is in mode 1. The mode is saved
            // only after that check passes, so a rejected call leaves m_connSavedTxnMode
            // untouched.
            this.disallowLocalTxnMode(-3);
            this.saveTxnMode();

            // != compares references, so an Xid that is a different object with the same
            // identifiers still counts as a different branch and gets suspended.
            if (this.m_stackedXid != null && this.m_stackedXid != xid) {
                suspendedXid = this.m_stackedXid;
                // Passes the TMSUSPEND value so that end suspends the stacked branch rather than
                // finishing it; the Xid returned below lets the caller resume it through
                // resumeStacked.
                this.end(suspendedXid, 33554432);
            }

            // Returns null when nothing is stacked or the caller's Xid is the stacked one, and
            // resumeStacked then skips the restart.
            return suspendedXid;
        }

        /// <summary>
        /// Suspend stacked transaction context associated with this
        /// resource manager
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        protected internal virtual javax.transaction.xa.Xid suspendStacked(javax.transaction.xa.Xid xid, int flags) {
            javax.transaction.xa.Xid suspendedXid = null;
            // Unlike the one-argument overload, this overload requires global mode 2 and throws -3
            // for any other mode value, including 0.
            this.allowGlobalTxnModeOnly(-3);
            this.saveTxnMode();

            // The switch happens only for the exact TMSUCCESS value. For example, flags =
            // TMSUCCESS with stacked branch A and xid B suspends A and then resumes B, while
            // TMSUCCESS | TMFAIL fails the == test and does nothing.
            if (flags == 67108864 && this.m_stackedXid != null && xid != this.m_stackedXid) {
                suspendedXid = this.m_stackedXid;
                this.end(suspendedXid, 33554432);
                // Starts xid with the TMRESUME value, so xid must already have been suspended for
                // this call to make sense to the subclass's start.
                this.start(xid, 134217728);
            }

            return suspendedXid;
        }

        /// <summary>
        /// Resume stacked transaction context, encapsulated by xid,
        /// that is associated with this resource manager
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        protected internal virtual void resumeStacked(javax.transaction.xa.Xid xid) {
            // The mode is restored before start runs, so the mode is already restored even if
            // start throws.
            this.restoreTxnMode();

            // A null xid, as returned by suspendStacked when nothing was suspended, restores the
            // mode only.
            if (xid != null) {
                this.start(xid, 134217728);
            }
        }

        /// <summary>
        /// Resume the work on behalf of a transaction branch
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public virtual void resume(javax.transaction.xa.Xid xid) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("OracleXAResource.resume(xid = ").append(xid).append(")").ToString());
            }

            // Equivalent to start(xid, TMRESUME); the subclass's start interprets the flag.
            this.start(xid, 134217728);
        }

        /// <summary>
        /// Join the transaction branch
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public virtual void join(javax.transaction.xa.Xid xid) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("OracleXAResource.join(xid = ").append(xid).append(")").ToString());
            }

            // Equivalent to start(xid, TMJOIN) and uses the current m_timeout.
            this.start(xid, 2097152);
        }

        /// <summary>
        /// Suspend the work on behalf of a transaction branch
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public virtual void suspend(javax.transaction.xa.Xid xid) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("OracleXAResource.suspend(xid = ").append(xid).append(")").ToString());
            }

            // Equivalent to end(xid, TMSUSPEND); the branch stays open for a later resume.
            this.end(xid, 33554432);
        }

        /// <summary>
        /// Join the transaction branch
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public virtual void join(javax.transaction.xa.Xid xid, int timeout) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("OracleXAResource.join(xid = ").append(xid).append(", timeout = ").append(timeout).append(")").ToString());
            }

            // The timeout is stored before start runs and is not checked for a negative value,
            // unlike in setTransactionTimeout; it stays in effect for later calls even if start
            // throws.
            this.m_timeout = timeout;
            this.start(xid, 2097152);
        }

        /// <summary>
        /// Resume the work on behalf of a transaction branch
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public virtual void resume(javax.transaction.xa.Xid xid, int timeout) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("OracleXAResource.resume(xid = ").append(xid).append(", timeout = ").append(timeout).append(")").ToString());
            }

            // Same as the join overload above: the timeout is written without a range check and
            // persists after this call.
            this.m_timeout = timeout;
            this.start(xid, 134217728);
        }

        /// <summary>
        /// Formats through the runtime's ObjectImpl helper instead of the .NET default.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227072)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone() {
            // Runs ObjectImpl.clone first and discards its result, then returns
            // base.MemberwiseClone's shallow copy, which shares m_conn, l_conn and m_stackedXid
            // with the original.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        /// <summary>
        /// Returns the database connection being used
        /// </summary>
        /// <returns>The DB connection</returns>
        public virtual java.sql.Connection getConnection() {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, "OracleXAResource.getConnection()");
            }

            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("OracleXAResource.getConnection() return: ").append(m_conn).ToString());
            }

            // Returns the field directly, which can be null after the parameterless constructor;
            // isSameRM relies on this for the other resource.
            return m_conn;
        }

        /// <summary>
        /// Gets the transaction timeout.
        /// </summary>
        /// <returns>The transaction timeout</returns>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public virtual int getTransactionTimeout() {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 1, "OracleXAResource.getTransactionTimeout()");
            }

            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("OracleXAResource.getTransactionTimeout() return: ").append(m_timeout).ToString());
            }

            return m_timeout;
        }

        /// <summary>
        /// Checks if an XA resource refers to the same resource manager
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public virtual bool isSameRM(javax.transaction.xa.XAResource xares) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 1, new java.lang.StringBuffer().append("OracleXAResource.isSameRM(xares = ").append(xares).append(")").ToString());
            }

            java.sql.Connection otherConn = null;

            // A resource of any other type never matches, even if it wraps the same connection.
            if (xares is OracleXAResource) {
                otherConn = ((OracleXAResource) xares).getConnection();
            } else {
                if (oracle.jdbc.driver.OracleLog.TRACE) {
                    oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, "OracleXAResource.isSameRM(xares) return: false");
                }

                return false;
            }

            // Both casts run before the other connection is checked for null, so m_conn must be an
            // OracleConnection even when the result turns out to be false.
            string urlLocal = ((oracle.jdbc.driver.OracleConnection) m_conn).getURL();
            string protoTypeLocal = ((oracle.jdbc.driver.OracleConnection) m_conn).getProtocolType();

            // An OracleXAResource created without a connection reports no match.
            if (otherConn != null) {
                // A match is one of three cases: Equals on the two connections, equal URLs, or
                // equal protocol types where the local one is "kprb". For example, two resources
                // on separate connections with the same URL match through the second case,
                // whatever their protocol types are.
                int is_same_rm = (otherConn.Equals(m_conn) || com.ms.vjsharp.lang.StringImpl.equals(((oracle.jdbc.driver.OracleConnection) otherConn).getURL(), urlLocal) || (com.ms.vjsharp.lang.StringImpl.equals(((oracle.jdbc.driver.OracleConnection) otherConn).getProtocolType(), protoTypeLocal) && com.ms.vjsharp.lang.StringImpl.equals(protoTypeLocal, "kprb"))) ? 1 : 0;

                if (oracle.jdbc.driver.OracleLog.TRACE) {
                    oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("OracleXAResource.isSameRM(xares) return: ").append(is_same_rm != 0).ToString());
                }

                return is_same_rm != 0;
            }

            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, "OracleXAResource.isSameRM(xares) return: false");
            }

            return false;
        }

        /// <summary>
        /// Set transaction timeout
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public virtual bool setTransactionTimeout(int seconds) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 1, new java.lang.StringBuffer().append("OracleXAResource.setTransactionTimeout(seconds = ").append(seconds).append(")").ToString());
            }

            // Only negative values throw (error code -5); 0 passes and is stored like any other
            // value.
            if (seconds < 0) {
                throw new javax.transaction.xa.XAException(-5);
            }

            m_timeout = seconds;

            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, "OracleXAResource.setTransactionTimeout(seconds) return: true");
            }

            // Every call that gets past the negative check returns true.
            return true;
        }

        /// <summary>
        /// Support for the database linking.
        /// Returns the current global transaction DB link.
        /// </summary>
        public virtual string getDBLink() {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, "OracleXAResource.getDBLink()");
            }

            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("OracleXAResource.getDBLink() return: ").append(this.m_dblink).ToString());
            }

            return this.m_dblink;
        }

        /// <summary>
        /// Support for the database linking.
        /// Sets the current global transaction DB link.
        /// </summary>
        public virtual void setDBLink(string dblink) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("OracleXAResource.setDBLink(dblink = ").append(dblink).append(")").ToString());
            }

            // Stored as given, null included; nothing here checks the value.
            this.m_dblink = dblink;
        }

        public virtual void setLogicalConnection(java.sql.Connection conn) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, OracleXAResource.ORATMREADONLY, 8, 16, new java.lang.StringBuffer().append("OracleXAResource.setLogicalConnection(conn = ").append(conn).append(")").ToString());
            }

            // Setting this changes which connection disallowLocalTxnMode checks; passing null
            // switches that check back to m_conn.
            this.l_conn = conn;
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        protected internal virtual void disallowLocalTxnMode(int errorCode) {
            // Exactly one connection is checked: l_conn when it is set, otherwise m_conn. Only
            // mode 1 is rejected, so modes 0 and 2 both pass.
            if (this.l_conn != null && ((oracle.jdbc.driver.OracleConnection) this.l_conn).m_txn_mode == 1) {
                throw new javax.transaction.xa.XAException(errorCode);
            }

            if (this.l_conn == null && ((oracle.jdbc.driver.OracleConnection) this.m_conn).m_txn_mode == 1) {
                throw new javax.transaction.xa.XAException(errorCode);
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        protected internal virtual void allowGlobalTxnModeOnly(int errorCode) {
            // Any mode other than 2 throws the given code.
            if (((oracle.jdbc.driver.OracleConnection) this.m_conn).m_txn_mode != 2) {
                throw new javax.transaction.xa.XAException(errorCode);
            }
        }

        /// <summary>
        /// Only support non-global txn mode
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        protected internal virtual void allowNoTxnModeOnly(int errorCode) {
            // Any mode other than 0 throws, including the global mode 2 that push sets.
            if (((oracle.jdbc.driver.OracleConnection) this.m_conn).m_txn_mode != 0) {
                throw new javax.transaction.xa.XAException(errorCode);
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal virtual void enterNoTxnMode() {
            ((oracle.jdbc.driver.OracleConnection) this.m_conn).m_txn_mode = 0;
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal virtual void enterGlobalTxnMode() {
            ((oracle.jdbc.driver.OracleConnection) this.m_conn).m_txn_mode = 2;
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal virtual void saveTxnMode() {
            // Overwrites any earlier snapshot, so if two suspendStacked calls run without a
            // restore in between, only the second snapshot survives.
            this.m_connSavedTxnMode = ((oracle.jdbc.driver.OracleConnection) this.m_conn).m_txn_mode;
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal virtual void restoreTxnMode() {
            // The saved value is written back only when it is 0; any other saved value leaves the
            // connection's current mode as it is. For example, if the snapshot was 2 and the mode
            // has since changed to 0, the mode stays 0.
            if (this.m_connSavedTxnMode == 0) {
                ((oracle.jdbc.driver.OracleConnection) this.m_conn).m_txn_mode = this.m_connSavedTxnMode;
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;oracle/jdbc/xa/OracleXAException;")]
        protected internal virtual void checkError(int status) {
            // Only the low 16 bits decide the outcome. For example, status 65536 (0x10000) masks
            // to 0 and passes, while 65537 masks to 1 and throws.
            int error = status & 65535;

            if (error != 0) {
                // The exception carries the full status, high bits included, not just the masked
                // value.
                throw new OracleXAException(status);
            }
        }
    } // end class OracleXAResource
} // end namespace oracle.jdbc.xa
