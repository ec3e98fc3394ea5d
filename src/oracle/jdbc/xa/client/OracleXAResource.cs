/*
 * Runs XA transaction branches on a JDBC connection by calling functions of the server's JAVA_XA
 * package through PL/SQL blocks for start, end, prepare, commit, rollback and forget. The
 * connection constructor reads the server version once into m_version and rejects anything below
 * 8160. Each XA method then branches on that value: when it equals 8160 it sends a serialized
 * OracleXid, and otherwise it sends the Xid's format id, global transaction id and branch
 * qualifier as separate parameters. Each method checks its arguments and runs one callable
 * statement on the inherited m_conn. A SQLException becomes its error code, the statement is
 * closed in finally, and the resulting code goes to checkError; prepare instead maps the code to
 * its own return value. start pushes the Xid on the inherited stack, end calls pop after
 * suspendStacked, and commit, prepare and rollback wrap their call in suspendStacked and
 * resumeStacked.
 */
namespace oracle
{
	namespace jdbc
	{
		namespace xa
		{
			namespace client
			{
				/// <summary>
				/// Each instance works through the connection given to the base constructor and
				/// shares m_conn, m_timeout and the Xid stack with the base class, so start's push
				/// and end's pop keep that stack in step only when calls on one instance are
				/// paired.
				/// </summary>
				public class OracleXAResource: oracle.jdbc.xa.OracleXAResource
				{
					/// <summary>
					/// Server version number read from getVersionNumber. It stays 0 when that call
					/// throws SQLException or when the no-argument constructor is used. Methods
					/// compare it with exactly 8160 to choose the procedure form.
					/// </summary>
					private short m_version;
					/// <summary>
					/// Each _816 statement takes the serialized Xid as one binary argument and is
					/// used only when m_version equals 8160; each _post_816 form takes format id,
					/// global transaction id and branch qualifier separately. The first placeholder
					/// is the function result. For start at 8160 that result is the transaction
					/// context and the return code comes back in the last placeholder; for the
					/// other statements the result is the XA return code.
					/// </summary>
					private static string xa_start_816 = "begin ? := JAVA_XA.xa_start(?,?,?,?); end;";
					private static string xa_start_post_816 = "begin ? := JAVA_XA.xa_start_new(?,?,?,?,?); end;";
					private static string xa_end_816 = "begin ? := JAVA_XA.xa_end(?,?); end;";
					private static string xa_end_post_816 = "begin ? := JAVA_XA.xa_end_new(?,?,?,?); end;";
					private static string xa_commit_816 = "begin ? := JAVA_XA.xa_commit (?,?,?); end;";
					private static string xa_commit_post_816 = "begin ? := JAVA_XA.xa_commit_new (?,?,?,?); end;";
					private static string xa_prepare_816 = "begin ? := JAVA_XA.xa_prepare (?,?); end;";
					private static string xa_prepare_post_816 = "begin ? := JAVA_XA.xa_prepare_new (?,?,?); end;";
					private static string xa_rollback_816 = "begin ? := JAVA_XA.xa_rollback (?,?); end;";
					private static string xa_rollback_post_816 = "begin ? := JAVA_XA.xa_rollback_new (?,?,?); end;";
					private static string xa_forget_816 = "begin ? := JAVA_XA.xa_forget (?,?); end;";
					private static string xa_forget_post_816 = "begin ? := JAVA_XA.xa_forget_new (?,?,?); end;";

					/// <summary>
					/// Constructor with no arguments
					/// </summary>
					public OracleXAResource()
					{
						// Only traces, so m_version keeps its default 0 and every XA method later
						// takes the post-8160 branch.
						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 16, "oracle.jdbc.xa.client.OracleXAResource()");
						}
					}

					/// <summary>
					/// Constructor with Connection
					/// </summary>
					[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
					public OracleXAResource(java.sql.Connection pm_conn): base(pm_conn)
					{
						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 16, "oracle.jdbc.xa.client.OracleXAResource(pm_conn = " + pm_conn + ")");
						}

						// Get the version number of DB server
						try
						{
							// The cast requires pm_conn to be an OracleConnection. A SQLException
							// from the lookup is swallowed, which leaves m_version at 0.
							this.m_version = ((oracle.jdbc.driver.OracleConnection)pm_conn).getVersionNumber();
						}
						catch (java.sql.SQLException) 
						{
							// Version number of DB server can not be retrieved!
						}
						// Example: a result of 8160 passes and selects the serialized-Xid
						// procedures, while 0 after a failed lookup, or any smaller number, throws
						// XAER_PROTO.
						if (this.m_version < 8160)
						{
							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 4, "OracleXAResource(pm_conn): Java XA not supported for this server version");
							}

							throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
						}
					}

					/// <summary>
					/// Starts work on behalf of a transaction branch.
					/// </summary>
					/// <param name="xid">Transaction identifier to start.</param>
					/// <param name="flags">One of TMNOFLAGS, TMJOIN, TMRESUME</param>
					[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
					public override void start(javax.transaction.xa.Xid xid, int flags)
					{
						// Every path that reaches checkError overwrites this value, either from
						// the out parameter or from the SQLException code.
						int xa_ret = -1;
						int taginfo;
						int orcIsolationFlags;
						int orcTransLoose;
						java.sql.CallableStatement ocs = null;
						sbyte[] cxid;
						sbyte[] cxidtmp;

						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 1, "OracleXAResource.start(xid = " + xid + ", flag = " + flags + ")");
						}

						// Disallow local transaction mode
						this.disallowLocalTxnMode(-6);

						// Check XID
						if (xid == null)
						{
							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.start(): XAER_INVAL: xid is null");
							}

							throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_INVAL);
						}

						// Check flags and divide to Isolation and other flags

						orcIsolationFlags = flags & ORAISOLATIONMASK;

						// remove Isolation bits
						flags &= ~ORAISOLATIONMASK;

						// XA Transaction Loose flag
						orcTransLoose = flags & ORATRANSLOOSE;
						// orcTransLoose keeps only the ORATRANSLOOSE bits, and both the isolation
						// bits and the loose bits are now cleared from flags, so the switch sees
						// only the standard XAResource flag.
						flags &= ~ORATRANSLOOSE;

						// The accepted remainders are TMNOFLAGS, TMRESUME, TMJOIN and the value 2.
						// Any other value, including a combination such as TMJOIN together with
						// TMRESUME, throws XAER_INVAL.
						switch (flags)
						{
							case javax.transaction.xa.XAResource.TMNOFLAGS:  
							case javax.transaction.xa.XAResource.TMRESUME:  
							{
								break;
							}

							default: 
							{
								if ((flags != javax.transaction.xa.XAResource.TMJOIN) && (flags != 2))
								{
									if (oracle.jdbc.driver.OracleLog.TRACE)
									{
										oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.start(): XAER_INVAL: invalid flag");
									}

									throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_INVAL);
								}
								break;
							}
						}

						// orcTransLoose was masked with ORATRANSLOOSE, so this test fails only
						// when some but not all of that constant's bits were set.
						if ((orcTransLoose != 0) && (orcTransLoose != ORATRANSLOOSE))
						{
							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.start(): XAER_INVAL: invalid flag");
							}

							throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_INVAL);
						}

						// Check combination of Isolation flags
						if ((orcIsolationFlags != 0) && (orcIsolationFlags != ORATMREADONLY) && (orcIsolationFlags != ORATMREADWRITE) && (orcIsolationFlags != ORATMSERIALIZABLE))
						{
							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.start(): XAER_INVAL: invalid Isolation flag");
							}

							throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_INVAL);
						}

						// Isolation flags are not permitted with JOIN/RESUME
						if ((flags & (javax.transaction.xa.XAResource.TMRESUME | javax.transaction.xa.XAResource.TMJOIN)) != 0)
						{
							// Isolation and loose bits are accepted only without TMJOIN or
							// TMRESUME; for example, TMJOIN plus any isolation bit throws
							// XAER_INVAL here.
							if ((orcIsolationFlags != 0) || (orcTransLoose != 0))
							{
								if (oracle.jdbc.driver.OracleLog.TRACE)
								{
									oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.start(): XAER_INVAL: Isolation flags not allowed for JOIN/RESUME");
								}

								throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_INVAL);
							}
						}

						// Combine Isolation and other flags and save it in taginfo
						flags |= (orcIsolationFlags | orcTransLoose);
						// taginfo packs the validated standard flag with the isolation and loose
						// bits into one integer, which is passed unchanged to whichever procedure
						// runs.
						taginfo = flags;

						try
						{
							// Only an exact 8160 uses the serialized form; every other version
							// that got past the constructor goes to the else branch.
							if (this.m_version == 8160)
							{
								// The 8160 path writes the returned transaction context back into
								// the Xid, so it needs an OracleXid. Any other Xid type throws
								// XAER_PROTO, which is not a SQLException, so it passes through
								// the finally block and leaves the method.
								if (!(xid is OracleXid))
								{
									if (oracle.jdbc.driver.OracleLog.TRACE)
									{
										oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.start(): XAER_PROTO: should use OracleXid for 8.1.6 database");
									}

									throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
								}
								else
								{
									// Server version is 8.1.6.x
									ocs = m_conn.prepareCall(xa_start_816);

									// Parameter 1 here is the binary transaction context returned
									// by the function; the XA return code is read from parameter 5
									// after execute.
									ocs.registerOutParameter(1, java.sql.Types.BINARY);
									// getSerializedBytes returns null if serialization raised
									// IOException, and that value is bound as is.
									cxid = getSerializedBytes(xid);
									ocs.setBytes(2, cxid);
									// The timeout comes from the base class's m_timeout field.
									ocs.setInt(3, this.m_timeout);
									ocs.setInt(4, taginfo);
									// Output parameter 
									ocs.registerOutParameter(5, java.sql.Types.NUMERIC);

									ocs.execute();

									// Get the returned tx context and overwrite the xid
									cxidtmp = ocs.getBytes(1);
									((OracleXid)xid).setTxContext(cxidtmp);

									// Get the return value
									xa_ret = ocs.getInt(5);
								}
							}
							else
							{
								// Post 8.1.6 server version case
								ocs = m_conn.prepareCall(xa_start_post_816);

								// Parameter 1 is the numeric XA return code, and parameters 2 to 4
								// give the server the three parts of the Xid.
								ocs.registerOutParameter(1, java.sql.Types.NUMERIC);
								ocs.setInt(2, xid.getFormatId());
								ocs.setBytes(3, xid.getGlobalTransactionId());
								ocs.setBytes(4, xid.getBranchQualifier());
								ocs.setInt(5, this.m_timeout);
								ocs.setInt(6, taginfo);

								ocs.execute();
								xa_ret = ocs.getInt(1);
							}
						}
						catch (java.sql.SQLException err) 
						{
							// The SQLException's error code becomes the XA code. A code of 0 would
							// look like success to checkError, so it is turned into XAER_PROTO
							// here instead.
							xa_ret = err.getErrorCode();

							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 32, "OracleXAResource.start() returnVal=" + xa_ret, err);
							}

							if (xa_ret == 0)
							{
								throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
							}
						}
						finally
						{
							// The statement is closed on every exit from the try, and any failure
							// to close is dropped so it cannot replace the XA result or an
							// exception already in flight.
							if (ocs != null)
							{
								try
								{
									ocs.close();
								}
								catch (java.sql.SQLException) 
								{
									; // Ignore this error
								}
							}
						}

						// checkError receives either the server's return code or the nonzero
						// SQLException code.
						checkError(xa_ret);

						// The push runs only after checkError returns normally.
						this.push(xid);

						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 16, "OracleXAResource.start(): return");
						}
					}

					/// <summary>
					/// Ends work performed on behalf of a transaction branch.
					/// </summary>
					/// <param name="xid">Transaction identifier to end.</param>
					/// <param name="flags">One of TMSUCCESS, TMFAIL, or TMSUSPEND.</param>
					[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
					public override void end(javax.transaction.xa.Xid xid, int flags)
					{
						int xa_ret = -1;
						java.sql.CallableStatement ocs1 = null;					
						sbyte[] cxid;
						javax.transaction.xa.Xid suspendedXid;

						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 1, "OracleXAResource.end(xid = " + xid + ", flag = " + flags + ")");
						}

						// Check XID
						if (xid == null)
						{
							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.end(): XAER_INVAL: xid is null");
							}
							throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_INVAL);
						}

						// Check flags
						switch (flags)
						{
							// TMSUSPEND, TMFAIL and TMSUCCESS pass straight through. The default
							// branch accepts any other value that has the bit of value 2 set, and
							// every other value throws XAER_INVAL.
							case javax.transaction.xa.XAResource.TMSUSPEND:  
							case javax.transaction.xa.XAResource.TMFAIL:  
							case javax.transaction.xa.XAResource.TMSUCCESS:  
							{
								break;
							}
				
							default: 
							{
								if ((flags & 2) != 2)
								{
									if (oracle.jdbc.driver.OracleLog.TRACE)
									{
										oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.end(): XAER_INVAL: invalid flag");
									}
									throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_INVAL);
								}
							}
		
							break;
						}

						// End the transaction branch
						try 
						{
							// Unlike commit, prepare and rollback, suspendStacked also receives
							// the flags here. pop then runs before the server call, and the server
							// ends xid with the same validated flags.
							suspendedXid = this.suspendStacked(xid, flags);
							// Suspended transaction pop
							this.pop();

							if (m_version == 8160)
							{
								if (!(xid is OracleXid))
								{
									if (oracle.jdbc.driver.OracleLog.TRACE)
									{
										oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.end(): XAER_PROTO: should use OracleXid for 8.1.6 database");
									}

									throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
								}
								else
								{
									// Server version is 8.1.6.x
									ocs1 = m_conn.prepareCall(xa_end_816);

									// For end, the 8160 form returns the XA code as its function
									// result; no transaction context or state comes back.
									ocs1.registerOutParameter(1, java.sql.Types.NUMERIC);

									cxid = getSerializedBytes(xid);
									ocs1.setBytes(2, cxid);
									// The flags reach the server exactly as validated; for
									// example, TMSUSPEND is sent as TMSUSPEND.
									ocs1.setInt(3, flags);

									ocs1.execute();
									xa_ret = ocs1.getInt(1);
								}
							}
							else 
							{
								// Server version is after 8.1.6
								ocs1 = m_conn.prepareCall(xa_end_post_816);

								ocs1.registerOutParameter(1, java.sql.Types.NUMERIC);

								ocs1.setInt(2, xid.getFormatId());
								ocs1.setBytes(3, xid.getGlobalTransactionId());
								ocs1.setBytes(4, xid.getBranchQualifier());
								ocs1.setInt(5, flags);

								ocs1.execute();

								// resumeStacked below runs only if execute and getInt complete.
								// After a SQLException, control goes straight to the catch, so
								// suspendedXid is not resumed there.
								xa_ret = ocs1.getInt(1);
							}

							// Finally resume the suspended transaction
							this.resumeStacked(suspendedXid);
						}
						catch (java.sql.SQLException err) 
						{
							// This mapping is the same as in start: a nonzero code goes on to
							// checkError, and 0 becomes XAER_PROTO.
							xa_ret = err.getErrorCode();

							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 32, "OracleXAResource.end() returnVal=" + xa_ret, err);
							}
						
							if (xa_ret == 0)
							{
								throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
							}
						}
						finally
						{
							if (ocs1 != null)
							{
								try
								{
									ocs1.close();
								}
								catch (java.sql.SQLException) 
								{
									; // Ignore this error
								}
							}
						}

						// Check the return value
						checkError(xa_ret);

						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 16, "OracleXAResource.end(): return");
						}
					}

					/// <summary>
					/// Commit transaction branch.
					/// </summary>
					/// <param name="xid">Transaction identifier to commit.</param>
					/// <param name="onePhase">onePhase is true when the 1 phase commit is taking</param>
					[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
					public override void commit(javax.transaction.xa.Xid xid, bool onePhase)
					{
						int xa_ret = -1;
						int state = 0;
						// onePhase is passed to PL/SQL as an integer: 1 for a one-phase commit and
						// 0 otherwise.
						int xa_onePhase = 0;
						javax.transaction.xa.Xid suspendedXid;
						java.sql.CallableStatement ocs = null;
						sbyte[] cxid;

						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 1, "OracleXAResource.commit(xid = " + xid + ", onePhase = " + (onePhase ? "true" : "false") + ")");
						}

						// Check XID
						if (xid == null)
						{
							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.commit(): XAER_INVAL: xid is null");
							}

							throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_INVAL);
						}

						if (onePhase == true)
						{
							xa_onePhase = 1;
						}

						try 
						{
							// suspendStacked gets only the Xid here, and its result is handed to
							// resumeStacked once the server call has succeeded.
							suspendedXid = this.suspendStacked(xid);

							if (this.m_version == 8160)
							{
								if (!(xid is OracleXid))
								{
									if (oracle.jdbc.driver.OracleLog.TRACE)
									{
										oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.commit(): XAER_PROTO: should use OracleXid for 8.1.6 database");
									}

									throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
								}
								else
								{
									// Server version is 8.1.6.x
									ocs = m_conn.prepareCall(xa_commit_816);

									ocs.registerOutParameter(1, java.sql.Types.NUMERIC);

									cxid = getSerializedBytes(xid);
									ocs.setBytes(2, cxid);
									ocs.setInt(3, xa_onePhase);

									// Parameter 4 returns the branch state, which is copied into
									// the OracleXid through setState after execute.
									ocs.registerOutParameter(4, java.sql.Types.NUMERIC);

									ocs.execute();
									xa_ret = ocs.getInt(1);

									// Get the state output value and overwrite the output value of xid
									state = ocs.getInt(4);
									((OracleXid)xid).setState(state);
								}
							}
							else
							{
								// The post-8160 commit has no state output, so the Xid object is
								// left unchanged.
								ocs = this.m_conn.prepareCall(xa_commit_post_816);
								ocs.registerOutParameter(1, java.sql.Types.NUMERIC);
								ocs.setInt(2, xid.getFormatId());
								ocs.setBytes(3, xid.getGlobalTransactionId());
								ocs.setBytes(4, xid.getBranchQualifier());
								ocs.setInt(5, xa_onePhase);

								ocs.execute();

								xa_ret = ocs.getInt(1);
							}

							// Finally resume the suspended transaction
							this.resumeStacked(suspendedXid);
						}
						catch (java.sql.SQLException err) 
						{
							// A 0 error code becomes XAER_PROTO; any other code goes to checkError
							// after the statement is closed.
							xa_ret = err.getErrorCode();

							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 32, "OracleXAResource.commit() returnVal=" + xa_ret, err);
							}

							if (xa_ret == 0)
							{
								throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
							}
						}
						finally 
						{
							if (ocs != null)
							{
								try
								{
									ocs.close();
								}
								catch (java.sql.SQLException) 
								{
									; // Ignore this error
								}
							}
						}

						// Check the return value
						checkError(xa_ret);

						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 16, "OracleXAResource.commit(): return");
						}
					}

					/// <summary>
					/// Ask resource manager to do prepare to commit transaction branch.
					/// </summary>
					/// <param name="xid">Transaction identifier to prepare.</param>
					/// <returns> One of XA_RDONLY or XA_OK.</returns>
					[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
					public override int prepare(javax.transaction.xa.Xid xid)
					{
						// Starts at 0 so that a successful call with no server error maps to XA_OK
						// below.
						int xa_ret = 0;
						int state = 0;
						int xa_return = 0;
						javax.transaction.xa.Xid suspendedXid;
						java.sql.CallableStatement ocs = null;
						sbyte[] cxid;

						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 1, "OracleXAResource.prepare(xid = " + xid + ")");
						}

						// Check XID
						if (xid == null)
						{
							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.prepare(): XAER_INVAL: xid is null");
							}

							throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_INVAL);
						}

						try 
						{
							suspendedXid = this.suspendStacked(xid);

							if (m_version == 8160)
							{
								if (!(xid is OracleXid))
								{
									if (oracle.jdbc.driver.OracleLog.TRACE)
									{
										oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.prepare(): XAER_PROTO: should use OracleXid for 8.1.6 database");
									}

									throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
								}
								else
								{
									// Server version is 8.1.6.x
									ocs = m_conn.prepareCall(xa_prepare_816);

									ocs.registerOutParameter(1, java.sql.Types.NUMERIC);

									cxid = getSerializedBytes(xid);
									ocs.setBytes(2, cxid);

									// Parameter 3 returns the branch state, which is stored into
									// the OracleXid after execute.
									ocs.registerOutParameter(3, java.sql.Types.NUMERIC);

									ocs.execute();

									xa_ret = ocs.getInt(1);

									// Get the output value of state and overwrite the xid
									state = ocs.getInt(3);

									((OracleXid)xid).setState(state);
								}
							}
							else
							{
								// The post-8160 prepare returns only the numeric code and does not
								// update the Xid.
								ocs = m_conn.prepareCall(xa_prepare_post_816);

								ocs.registerOutParameter(1, java.sql.Types.NUMERIC);
								ocs.setInt(2, xid.getFormatId());
								ocs.setBytes(3, xid.getGlobalTransactionId());
								ocs.setBytes(4, xid.getBranchQualifier());

								ocs.execute();

								xa_ret = ocs.getInt(1);
							}

							// Finally resume the suspended transaction
							this.resumeStacked(suspendedXid);
						}
						catch (java.sql.SQLException err) 
						{
							// SQLException codes feed the same conversion below as server return
							// codes, except 0, which is raised as XAER_PROTO.
							xa_ret = err.getErrorCode();

							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 32, "OracleXAResource.prepare() returnVal=" + xa_ret, err);
							}

							if (xa_ret == 0)
							{
								throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
							}
						}
						finally 
						{
							if (ocs != null)
							{
								try
								{
									ocs.close();
								}
								catch (java.sql.SQLException) 
								{
									; // Ignore this error
								}
							}
						}

						// Check the return value
						xa_return = (xa_ret != 0) ? OracleXAException.errorConvert(xa_ret) : javax.transaction.xa.XAResource.XA_OK;
						// Worked cases: an xa_ret of 0 gives XA_OK and is returned. A nonzero code
						// that errorConvert maps to XA_OK or XA_RDONLY is returned as that value.
						// Any other mapping falls through to the throw. prepare never calls
						// checkError.
						switch (xa_return)
						{
							case javax.transaction.xa.XAResource.XA_OK:  
							case javax.transaction.xa.XAResource.XA_RDONLY:  
								if (oracle.jdbc.driver.OracleLog.TRACE)
								{
									oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 16, "OracleXAResource.prepare(): return: " + xa_return);
								}
								return xa_return;
						}

						// The exception carries the raw xa_ret, not the converted value.
						throw new OracleXAException(xa_ret);
					}

					/// <summary>
					/// Tell resource manager to forget about a heuristically completed transaction branch.
					/// </summary>
					/// <param name="xid">Transaction identifier to forget.</param>
					[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
					public override void forget(javax.transaction.xa.Xid xid)
					{
						int xa_ret = 0;
						int state = 0;
						java.sql.CallableStatement ocs = null;
						sbyte[] cxid;

						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 1, "OracleXAResource.forget(xid = " + xid + ")");
						}

						// Check XID
						if (xid == null)
						{
							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.forget(): XAER_INVAL: xid is null");
							}

							throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_INVAL);
						}

						// saveTxnMode runs inside the try and restoreTxnMode runs in the finally,
						// so the saved mode is restored after success, after a SQLException and
						// after XAER_PROTO alike. forget does not use suspendStacked or
						// resumeStacked.
						try
						{
							// Save transaction mode
							this.saveTxnMode();

							if (this.m_version == 8160)
							{
								// Check for OracleXid
								if (!(xid is OracleXid))
								{
									if (oracle.jdbc.driver.OracleLog.TRACE)
									{
										oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.forget(): XAER_PROTO: should use OracleXid for 8.1.6 database");
									}

									throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
								}
								else
								{
									// Server version is 8.1.6.x
									ocs = m_conn.prepareCall(" begin ? := JAVA_XA.xa_forget (?,?); end; ");

									// The layout matches the 8160 rollback: numeric result,
									// serialized Xid in, branch state out.
									ocs.registerOutParameter(1, java.sql.Types.NUMERIC);

									cxid = getSerializedBytes(xid);
									ocs.setBytes(2, cxid);

									ocs.registerOutParameter(3, java.sql.Types.NUMERIC);

									ocs.execute();
									xa_ret = ocs.getInt(1);

									// Get the output value of state and overwrite the xid
									state = ocs.getInt(3);
									((OracleXid)xid).setState(state);
								}
							}
							else 
							{
								// Server version is after 8.1.6
								ocs = m_conn.prepareCall(xa_forget_post_816);

								// The post-8160 form returns only the numeric code.
								ocs.registerOutParameter(1, java.sql.Types.NUMERIC);

								ocs.setInt(2, xid.getFormatId());
								ocs.setBytes(3, xid.getGlobalTransactionId());
								ocs.setBytes(4, xid.getBranchQualifier());

								ocs.execute();

								xa_ret = ocs.getInt(1);
							}
						}
						catch (java.sql.SQLException err) 
						{
							// As in the other methods, 0 becomes XAER_PROTO; the finally block
							// still restores the transaction mode before the exception leaves.
							xa_ret = err.getErrorCode();

							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 32, "OracleXAResource.forget() returnVal=" + xa_ret, err);
							}

							if (xa_ret == 0)
							{
								throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
							}
						}
						finally
						{
							if (ocs != null)
							{
								try
								{
									ocs.close();
								}
								catch (java.sql.SQLException) 
								{
									; // Ignore this error
								}
							}

							// Restore transaction mode
							this.restoreTxnMode();
						}

						// Check the return value
						checkError(xa_ret);

						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 16, "OracleXAResource.forget(): return");
						}
					}

					/// <summary>
					/// Rollback transaction branch.
					/// </summary>
					/// <param name="xid">Transaction identifier to rollback.</param>
					[com.ms.vjsharp.cor.JavaThrownExceptions("1;javax/transaction/xa/XAException;")]
					public override void rollback(javax.transaction.xa.Xid xid)
					{
						int xa_ret = 0;
						int state = 0;
						javax.transaction.xa.Xid suspendedXid;
						java.sql.CallableStatement ocs = null;
						sbyte[] cxid;

						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 1, "OracleXAResource.rollback(xid = " + xid + ")");
						}

						// Check XID
						if (xid == null)
						{
							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.rollback(): XAER_INVAL: xid is null");
							}
							throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_INVAL);
						}

						try 
						{
							// The Xid is passed to suspendStacked before the server call, and its
							// result is resumed only after a successful call.
							suspendedXid = this.suspendStacked(xid);

							if (this.m_version == 8160)
							{
								if (!(xid is OracleXid))
								{
									if (oracle.jdbc.driver.OracleLog.TRACE)
									{
										oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 2, "OracleXAResource.rollback(): XAER_PROTO: should use OracleXid for 8.1.6 database");
									}

									throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
								}
								else
								{
									// Server version is 8.1.6.x
									ocs = m_conn.prepareCall(xa_rollback_816);

									// Parameter 1 is the XA return code, and parameter 3 returns
									// the state stored into the OracleXid.
									ocs.registerOutParameter(1, java.sql.Types.NUMERIC);

									cxid = getSerializedBytes(xid);
									ocs.setBytes(2, cxid);

									ocs.registerOutParameter(3, java.sql.Types.NUMERIC);

									ocs.execute();

									xa_ret = ocs.getInt(1);

									// Get the output value of state and overwrite the xid
									state = ocs.getInt(3);

									((OracleXid)xid).setState(state);
								}
							}
							else 
							{
								// The post-8160 rollback identifies the branch by its three Xid
								// parts and returns only the numeric code.
								ocs = m_conn.prepareCall(xa_rollback_post_816);

								ocs.registerOutParameter(1, java.sql.Types.NUMERIC);

								ocs.setInt(2, xid.getFormatId());
								ocs.setBytes(3, xid.getGlobalTransactionId());
								ocs.setBytes(4, xid.getBranchQualifier());

								ocs.execute();

								xa_ret = ocs.getInt(1);
							}

							// Reached only when the server call returned without a SQLException.
							this.resumeStacked(suspendedXid);
						}
						catch (java.sql.SQLException err) 
						{
							// A nonzero code goes to checkError, and 0 becomes XAER_PROTO.
							xa_ret = err.getErrorCode();

							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 32, "OracleXAResource.rollback() returnVal=" + xa_ret, err);
							}

							if (xa_ret == 0)
							{
								throw new javax.transaction.xa.XAException(javax.transaction.xa.XAException.XAER_PROTO);
							}
						}
						finally 
						{
							if (ocs != null)
							{
								try
								{
									ocs.close();
								}
								catch (java.sql.SQLException) 
								{
									; // Ignore this error
								}
							}
						}

						// Check the return value
						checkError(xa_ret);

						if (oracle.jdbc.driver.OracleLog.TRACE)
						{
							oracle.jdbc.driver.OracleLog.print(this, ORATMREADONLY, 8, 16, "OracleXAResource.rollback(): return");
						}
					}

					/// <summary>
					/// Utility method to get serialized bit stream of the Xid object argument
					/// </summary>
					/// <returns>serialized byte stream of the Xid object <p>
					/// Returns null when IOException is encountered. </returns>
					/// <param name="xid">Transaction identifier to serialize.</param>
					private static sbyte[] getSerializedBytes(javax.transaction.xa.Xid xid)
					{
						try
						{
							// Serializes the whole Xid object through oracore.Util; the 8160
							// callers bind the returned bytes as one binary parameter.
							return oracle.jdbc.oracore.Util.serializeObject(xid);
						}
						catch (java.io.IOException ioe) 
						{
							if (oracle.jdbc.driver.OracleLog.TRACE)
							{
								oracle.jdbc.driver.OracleLog.print(null, ORATMREADONLY, 8, 32, "OracleXAResource.getSerializedBytes()", ioe);
							}

							// After an IOException, this null is returned to the caller, which
							// binds it as the Xid argument.
							return null;
						}
					}
				}
			}
		}
	}
}
