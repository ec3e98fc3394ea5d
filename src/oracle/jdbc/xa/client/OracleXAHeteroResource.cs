/*
 * Implements the XA calls start, end, commit, prepare, forget and rollback for one connection.
 * Each call checks the Xid and flags, splits the Xid into format id, global transaction id and
 * branch qualifier, and passes these with the rmid to the matching do_xa_ method. The returned int
 * status goes through checkStatus, which throws an XAException for anything but XA_OK; prepare
 * also lets XA_RDONLY through. The rmid starts at -1 and is whatever setRmid last stored. start
 * pushes the Xid onto the inherited stack only after success and end pops it. end, commit, prepare
 * and rollback wrap their native call in suspendStacked/resumeStacked.
 */
#pragma warning disable 108
#pragma warning disable 162
using System.Runtime.CompilerServices;

using oracle.jdbc.driver;
using oracle.jdbc.@internal;
using oracle.jdbc.oracore;
using oracle.sql;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.sql;
using oracle.jdbc;
using oracle.net.ns;
using oracle.net.nt;
using java.util;

using javax.transaction.xa;

namespace oracle.jdbc.xa.client
{
/// <summary>
/// Holds one connection and one rmid; the only state carried between transaction calls here is the
/// Xid stack driven through push, pop, suspendStacked and resumeStacked.
/// </summary>
public class OracleXAHeteroResource : OracleXAResource
{

	/// <summary>
	/// Synchronized on the instance, so a concurrent getRmid sees either the old or the new id; the
	/// value is not checked, and every later do_xa_ call sends it as given.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	internal virtual void  setRmid(int pm_rmid)
	{

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 16, "OracleXAHeteroResource.setRmid(rmid = " + pm_rmid + ")");

		this.m_rmid = pm_rmid;
	}

	/// <summary>
	/// Returns -1 until setRmid has been called, because the constructor starts m_rmid at that
	/// value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	internal virtual int  getRmid()
	{

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 16, "OracleXAHeteroResource.getRmid() return: " + this.m_rmid);

		return this.m_rmid;
	}

	/// <summary> Checks status code returned by "do_xa" functions and throws an exception
	///  if the status code does not indicate success.
	/// </summary>
	/// <exception> XAException for an error other than XA_OK.
	/// </exception>
	private void  checkStatus(int pm_status) //throws XAException
	{

		// Only XA_OK passes; any other code, XA_RDONLY included, becomes an XAException carrying
		// that same code, which is why prepare screens out XA_RDONLY before calling this.
		if (pm_status != XAException.XA_OK)
		{
			throw new XAException(pm_status);
		}
	}

	/// <summary> Constructs an OracleXAHeteroResource object.
	/// 
	/// </summary>
	/// <param name="conn_orig">
	/// a Connection object
	/// 
	/// </param>
	/// <exception> XAException if conn_orig is null
	/// 
	/// </exception>
	public OracleXAHeteroResource(Connection conn_orig) : base()
	{
		// -1 is the id sent to the native layer until setRmid stores a real one.
		this.m_rmid = - 1;

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 16, "oracle.jdbc.xa.client.OracleXAHeteroResource(pm_conn = " + conn_orig + ")");

		this.m_conn = conn_orig;
		// A null connection is stored and then rejected with XAER_RMFAIL, so no instance is
		// returned without a connection.
		if (this.m_conn == null)
		{
			throw new XAException(XAException.XAER_RMFAIL);
		}
	}

	public override void  start(Xid pm_xid, int pm_flags)
	{

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 1, "OracleXAHeteroResource.start(xid = " + pm_xid + ", flags = " + pm_flags + ")");

		/* when oracle is working as HAC/HRM based application server, to fullfill the XA interface
		* requirement, we need disallow this oracle connection be used for connection based local
		* transaction management.
		*/
		disallowLocalTxnMode(-6);


		// A null Xid is rejected before any flag handling or native call, so nothing on the stack
		// changes.
		if (pm_xid == null)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 2, "OracleXAHeteroResource.start(): XAER_INVAL: xid is null");

			throw new XAException(XAException.XAER_INVAL);
		}

		//clear out all the isolation flags from pm_flags and validate the isolation flags.
		int pm_isolation_flag = pm_flags & OracleXAResource.ORAISOLATIONMASK;

		// Clears the 0xFF00 bits so the switch sees only the XA flag part; the isolation part was
		// saved just above and is ORed back after validation. For example, TMNOFLAGS plus only
		// bits from 0xFF00 reaches the switch as TMNOFLAGS.
		pm_flags &= ~0xFF00;
		switch (pm_flags)
		{

			case TMNOFLAGS: 
				break;

			case TMRESUME: 
				break;


			default: 

				// Besides TMNOFLAGS and TMRESUME, only exactly TMJOIN or a value with the 2 bit
				// set is accepted; any other combination throws XAER_INVAL.
				if (pm_flags != OracleXAHeteroResource.TMJOIN && (pm_flags & 2) != 2)
				{
					/* Unknown flag value */
					if (OracleLog.TRACE)
						OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 2, "OracleXAHeteroResource.start(): XAER_INVAL: invalid flag");

					throw new XAException(XAException.XAER_INVAL);
				}

				break;

		}

		//validate isolation flags.
		if ((pm_isolation_flag != 0) && (pm_isolation_flag != OracleXAResource.ORATMREADONLY) && (pm_isolation_flag != OracleXAResource.ORATMREADWRITE) && (pm_isolation_flag != OracleXAResource.ORATMSERIALIZABLE))
		{

			if (OracleLog.TRACE)
				OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, 8, 2, "OracleXAHeteroResource.start():XAER_INVAL: invalid Isolation flag");

			// Isolation must be absent or exactly one of read-only, read-write or serializable, so
			// two of them ORed together fail here.
			throw new XAException(XAException.XAER_INVAL);
		}

		//we don't allow the combination of JOIN/RESUME and Isolation flags.
		if ((pm_isolation_flag != 0) && ((pm_flags & (OracleXAHeteroResource.TMJOIN | OracleXAHeteroResource.TMRESUME)) != 0))
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, 8, 2, "OracleXAHeteroResource.start(): XAER_INVAL: Isolation flags not allowed for JOIN/RESUME");

			// For example, TMRESUME with the read-only isolation flag ends here, while TMNOFLAGS
			// with the same flag goes on to the native start.
			throw new XAException(XAException.XAER_INVAL);
		}

		// pm_flags are set based on oracle flags.
		pm_flags |= pm_isolation_flag;

		// The Xid is split into its format id, global transaction id and branch qualifier, the
		// form in which every do_xa_ method takes it.
		int formatId = pm_xid.getFormatId();
		sbyte[] globalTransactionId = pm_xid.getGlobalTransactionId();
		sbyte[] branchQualifier = pm_xid.getBranchQualifier();
		int status;

		// The flags now hold the XA part plus the validated isolation bits; the timeout argument
		// is 0.
		status = do_xa_start(formatId, globalTransactionId, branchQualifier, this.m_rmid, pm_flags, 0);

		// checkStatus runs before push, so a failed start leaves the Xid off the stack.
		this.checkStatus(status);

		//stacked the started/recovered xid
		this.push(pm_xid);

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 16, "OracleXAHeteroResource.start() return");
	}

	public override void  end(Xid pm_xid, int pm_flags)
	{

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 1, "OracleXAHeteroResource.end(xid = " + pm_xid + ", flag = " + pm_flags + ")");

		if (pm_xid == null)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 2, "OracleXAHeteroResource.end(): XAER_INVAL: xid is null");

			throw new XAException(XAException.XAER_INVAL);
		}
		// Only TMSUCCESS, TMFAIL, TMSUSPEND or a value with the 2 bit set get through. Unlike
		// start, no 0xFF00 bits are stripped, so any extra bit fails unless the 2 bit is set.
		switch (pm_flags)
		{

			case TMSUCCESS: 
				break;

			case TMFAIL: 
				break;

			case TMSUSPEND: 
				break;


			default: 
				if ((pm_flags & 2) != 2)
				{
					if (OracleLog.TRACE)
						OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 2, "OracleXAHeteroResource.end(): XAER_INVAL: invalid flag");

					throw new XAException(XAException.XAER_INVAL);
				}
				break;

		}

		int formatId = pm_xid.getFormatId();
		sbyte[] globalTransactionId = pm_xid.getGlobalTransactionId();
		sbyte[] branchQualifier = pm_xid.getBranchQualifier();
		Xid suspendedXid;

		// suspendStacked also receives the flags, and its result is handed back to resumeStacked
		// once the native call returns.
		suspendedXid = this.suspendStacked(pm_xid, pm_flags);
		// The Xid is popped before do_xa_end runs, so it leaves the stack even if the end call
		// then fails.
		this.pop();

		int status = do_xa_end(formatId, globalTransactionId, branchQualifier, this.m_rmid, pm_flags, 0);

		// resumeStacked comes before checkStatus, so the suspended Xid is restored whether or not
		// the status is an error.
		this.resumeStacked(suspendedXid);

		this.checkStatus(status);

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 16, "OracleXAHeteroResource.end() return");

		return ;
	}

	public override void  commit(Xid pm_xid, bool pm_onePhase)
	{

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 1, "OracleXAHeteroResource.commit(xid = " + pm_xid + ", onePhase = " + pm_onePhase + ")");

		if (pm_xid == null)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 2, "OracleXAHeteroResource.commit(): XAER_INVAL: xid is null");

			throw new XAException(XAException.XAER_INVAL);
		}

		// TMONEPHASE is passed only for a one-phase commit; a two-phase commit sends 0.
		int loSideCommitFlags = (pm_onePhase) ?OracleXAHeteroResource.TMONEPHASE:0;

		int formatId = pm_xid.getFormatId();
		sbyte[] globalTransactionId = pm_xid.getGlobalTransactionId();
		sbyte[] branchQualifier = pm_xid.getBranchQualifier();

		// Unlike end, nothing is popped; the stack is only suspended around the native commit and
		// resumed before the status is checked.
		Xid suspendedXid = this.suspendStacked(pm_xid);
		int status = do_xa_commit(formatId, globalTransactionId, branchQualifier, this.m_rmid, loSideCommitFlags, 0);

		this.resumeStacked(suspendedXid);

		this.checkStatus(status);

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 16, "OracleXAHeteroResource.commit() return");

		return ;
	}

	public override int prepare(Xid pm_xid)
	{

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 1, "OracleXAHeteroResource.prepare(xid = " + pm_xid + ")");

		if (pm_xid == null)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 2, "OracleXAHeteroResource.prepare(): XAER_INVAL: xid is null");

			throw new XAException(XAException.XAER_INVAL);
		}

		int formatId = pm_xid.getFormatId();
		sbyte[] globalTransactionId = pm_xid.getGlobalTransactionId();
		sbyte[] branchQualifier = pm_xid.getBranchQualifier();

		Xid suspendedXid = this.suspendStacked(pm_xid);

		int status = do_xa_prepare(formatId, globalTransactionId, branchQualifier, this.m_rmid, 0, 0);

		this.resumeStacked(suspendedXid);

		// XA_RDONLY is a valid vote rather than an error and is returned to the caller just like
		// XA_OK; every other code is thrown through checkStatus.
		if (status != XAException.XA_OK && ((status != XAException.XA_RDONLY)))
		{
			this.checkStatus(status);
		}

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 16, "OracleXAHeteroResource.prepare() return: " + status);

		return status;
	}

	public override void  forget(Xid pm_xid)
	{

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 1, "OracleXAHeteroResource.forget(xid = " + pm_xid + ")");

		if (pm_xid == null)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 2, "OracleXAHeteroResource.forget(): XAER_INVAL: xid is null");

			throw new XAException(XAException.XAER_INVAL);
		}

		int formatId = pm_xid.getFormatId();
		sbyte[] globalTransactionId = pm_xid.getGlobalTransactionId();
		sbyte[] branchQualifier = pm_xid.getBranchQualifier();

		// forget neither suspends nor resumes the stack and sends flags 0, so it reaches the
		// native layer with just the Xid parts and rmid.
		int status = do_xa_forget(formatId, globalTransactionId, branchQualifier, this.m_rmid, 0, 0);

		this.checkStatus(status);

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 16, "OracleXAHeteroResource.forget() return");

		return ;
	}

	public override void  rollback(Xid pm_xid)
	{

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 1, "OracleXAHeteroResource.rollback(xid = " + pm_xid + ")");

		if (pm_xid == null)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 2, "OracleXAHeteroResource.rollback(): XAER_INVAL: xid is null");

			throw new XAException(XAException.XAER_INVAL);
		}

		int formatId = pm_xid.getFormatId();
		sbyte[] globalTransactionId = pm_xid.getGlobalTransactionId();
		sbyte[] branchQualifier = pm_xid.getBranchQualifier();
		Xid suspendedXid;

		// As in commit, the stack is suspended around the native call and resumed before a failing
		// status is thrown.
		suspendedXid = this.suspendStacked(pm_xid);

		int status = do_xa_rollback(formatId, globalTransactionId, branchQualifier, this.m_rmid, 0, 0);

		this.resumeStacked(suspendedXid);

		this.checkStatus(status);

		if (OracleLog.TRACE)
			OracleLog.print(this, OracleXAHeteroResource.ORATMREADONLY, OracleXAHeteroResource.ORATMREADWRITE, 16, "OracleXAHeteroResource.rollback() return");

		return ;
	}


	/// <summary>
	/// Resource manager id sent with every do_xa_ call; getRmid and setRmid access it under the
	/// instance lock, while the transaction methods read it directly.
	/// </summary>
	private int m_rmid;

	// Native Methods

	private int do_xa_start(int formatId, sbyte[] globalTransactionId, sbyte[] branchQualifier, int rmid, int flags, int timeout)
	{
		// All six do_xa_ methods share this signature: the Xid parts, rmid, flags and a timeout
		// that every caller in this class passes as 0.
		throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
	}

	private int do_xa_end(int formatId, sbyte[] globalTransactionId, sbyte[] branchQualifier, int rmid, int flags, int timeout)
	{
		throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
	}

	private int do_xa_commit(int formatId, sbyte[] globalTransactionId, sbyte[] branchQualifier, int rmid, int flags, int timeout)
	{
		throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
	}

	private int do_xa_prepare(int formatId, sbyte[] globalTransactionId, sbyte[] branchQualifier, int rmid, int flags, int timeout)
	{
		throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
	}

	private int do_xa_forget(int formatId, sbyte[] globalTransactionId, sbyte[] branchQualifier, int rmid, int flags, int timeout)
	{
		throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
	}

	private int do_xa_rollback(int formatId, sbyte[] globalTransactionId, sbyte[] branchQualifier, int rmid, int flags, int timeout)
	{
		throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
	}
}
}
