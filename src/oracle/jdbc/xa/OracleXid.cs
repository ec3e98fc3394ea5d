namespace oracle.jdbc.xa {
    using System;

    /// <summary>
    /// Transaction identifier with a format id, a global id and a branch qualifier, each of the two
    /// ids at most 64 bytes, plus an optional context and a state value that starts at 0.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("2;javax/transaction/xa/Xid;java/io/Serializable;")]
    public class OracleXid : javax.transaction.xa.Xid, java.io.Serializable {
        private int formatId;
        private sbyte[] gtrid;
        private sbyte[] bqual;
        private sbyte[] txctx;

        public const int MAXGTRIDSIZE = 64;

        public const int MAXBQUALSIZE = 64;

        private int state;

        /// <summary>
        /// Constructs a new Xid with the given format id,
        /// global transaction id and branch qualifier.
        /// </summary>
        /// <param name="fId"> identifies the format of the global
        /// transaction and determines the syntax and interpretation of the
        /// global transaction id and the branch qualifier
        /// </param>
        /// <param name="gId"> a byte array that identifies the
        /// global transaction
        /// </param>
        /// <param name="bId"> a byte array that identifies the
        /// transaction branch
        /// </param>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public OracleXid(int fId, sbyte[] gId, sbyte[] bId)
            : this(fId, gId, bId, null) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, 256, 64, 16, new java.lang.StringBuffer().append("oracle.jdbc.xa.OracleXid(fId = ").append(fId).append(", gId = ").append(gId).append(", bId = ").append(bId).append(")").ToString());
            }
        }

        /// <summary>
        /// Constructs a new Xid with the given format id,
        /// global transaction id, branch qualifier and transaction context.
        /// </summary>
        /// <param name="fId"> identifies the format of the global
        /// transaction and determines the syntax and interpretation of the
        /// global transaction id and the branch qualifier
        /// </param>
        /// <param name="gId"> a byte array that identifies the
        /// global transaction
        /// </param>
        /// <param name="bId"> a byte array that identifies the
        /// transaction branch
        /// </param>
        /// <param name="context"> transaction context
        /// </param>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
        public OracleXid(int fId, sbyte[] gId, sbyte[] bId, sbyte[] context) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, 256, 64, 16, new java.lang.StringBuffer().append("oracle.jdbc.xa.OracleXid(fId = ").append(fId).append(", gId = ").append(gId).append(", bId = ").append(bId).append(", context = ").append(context).append(")")
                    .ToString());
            }

            // formatId is assigned before the size checks, but the exception from a failed check
            // discards the whole object anyway.
            formatId = fId;

            // A null id skips the check and is stored as null. A 65-byte id throws error code -4,
            // while a 64-byte id is accepted.
            if (gId != null && gId.Length > 64) {
                throw new javax.transaction.xa.XAException(-4);
            }

            // The caller's array is stored without a copy, so later changes to it by the caller
            // show through this Xid.
            gtrid = gId;

            if (bId != null && bId.Length > 64) {
                throw new javax.transaction.xa.XAException(-4);
            }

            bqual = bId;

            txctx = context;

            state = 0;

            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, 256, 64, 16, "oracle.jdbc.xa.OracleXid(fId, gId, bId, context) return");
            }
        }

        /// <summary>
        /// Any int is accepted; the value is never checked here.
        /// </summary>
        public virtual void setState(int k) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, 256, 64, 16, new java.lang.StringBuffer().append("OracleXid.setState(k = ").append(k).append(")").ToString());
            }

            state = k;
        }

        /// <summary>
        /// Returns the state of this XID
        /// </summary>
        public virtual int getState() {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, 256, 64, 16, new java.lang.StringBuffer().append("OracleXid.getState() return: ").append(state).ToString());
            }

            return state;
        }

        /// <summary>
        /// Obtain the format identifier part of the XID.
        /// </summary>
        public virtual int getFormatId() {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, 256, 64, 1, new java.lang.StringBuffer().append("OracleXid.getFormatId() return: ").append(formatId).ToString());
            }

            return formatId;
        }

        /// <summary>
        /// Obtain the global transaction identifier part of XID as an array
        /// of bytes.
        /// </summary>
        public virtual sbyte[] getGlobalTransactionId() {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, 256, 64, 1, new java.lang.StringBuffer().append("OracleXid.getGlobalTransactionId() return: ").append(gtrid).ToString());
            }

            // Returns the stored array itself, so changes made by the caller alter this Xid.
            return gtrid;
        }

        /// <summary>
        /// Obtain the branch qualifier part of the XID as an array of bytes.
        /// </summary>
        public virtual sbyte[] getBranchQualifier() {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, 256, 64, 1, new java.lang.StringBuffer().append("OracleXid.getBranchQualifier() return: ").append(bqual).ToString());
            }

            return bqual;
        }

        /// <summary>
        /// Obtain the transaction context of the XID as an array
        /// of bytes.
        /// </summary>
        public virtual sbyte[] getTxContext() {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, 256, 64, 1, new java.lang.StringBuffer().append("OracleXid.getTxContext() return: ").append(txctx).ToString());
            }

            return txctx;
        }

        /// <summary>
        /// Set the current transaction context
        /// </summary>
        /// <param name="context">The transaction context to use</param>
        public virtual void setTxContext(sbyte[] context) {
            if (oracle.jdbc.driver.OracleLog.TRACE) {
                oracle.jdbc.driver.OracleLog.print(this, 256, 64, 1, new java.lang.StringBuffer().append("OracleXid.setTxContext(context = ").append(context).append(")").ToString());
            }

            txctx = context;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227072)]
        public override string ToString() {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } // end class OracleXid
} // end namespace oracle.jdbc.xa
