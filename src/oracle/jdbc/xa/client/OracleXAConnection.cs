using System;
using System.Runtime.CompilerServices;
using javax.transaction.xa;
using oracle.jdbc.driver;

namespace oracle.jdbc.xa.client {
	/// <summary> This is an implementation of the OracleXAConnection interface which is
	/// being used as the vehicle to make this driver available through the
	/// built-in WLS connection pool.
	/// 
	/// *** ALL methods except the constructor are synchronized.
	/// Change of behavior in jdk1.2!
	/// It's impossible, due for the changes in JDK1.2 toward
	/// the "ConnectionEventListener" interface in XAConnection,
	/// to keep the superclass APIs intact without causing co-variance.
	/// They are not allowed, in the current implementation of the Java2
	/// specification, to maintain backward compatibility. (See rule:
	/// The container MUST not send any connection event notifications to
	/// closed connection handles. However, a connection handle may remain active
	/// after its managed connection has returned to the connection pool.)
	/// </summary>
	public class OracleXAConnection : oracle.jdbc.xa.OracleXAConnection {
		/// <summary> Constructors
		/// 
		/// </summary>
		public OracleXAConnection() {
			if (OracleLog.TRACE) {
				OracleLog.print(this, 256, 4,
				                16,
				                "oracle.jdbc.xa.client.OracleXAConnection() -- after super()");
			}
		}

		/// <summary> Constructor with underlying PooledConnection.
		/// 
		/// </summary>
		/// <param name="pc">the underlying pooled phsycial connection.
		/// </param>
		public OracleXAConnection(java.sql.Connection pc) : base(pc) {
			const String THIS_METHOD = "oracle.jdbc.xa.client.OracleXAConnection(pc = ";

			if (OracleLog.TRACE) {
				OracleLog.print(this, 256, 4,
				                16, THIS_METHOD + pc + ")");
			}
		}

		/// <summary> Returns the associated XAResource instance associated with the physical
		/// connection.
		/// 
		/// </summary>
		/// <returns> the XAResource instance, or null if its construction fails.
		/// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public override XAResource getXAResource() {
			const String THIS_METHOD = "OracleXAConnection.getXAResource()";

			if (OracleLog.TRACE) {
				OracleLog.print(this, 256, 4,
				                1, THIS_METHOD);
			}


			try {
				// A new resource is built on every call, replacing any earlier one held in
				// m_xarsrc rather than reusing it.
				m_xarsrc = new OracleXAResource(m_physicalConn);
				// The logical handle is passed on only when one exists; without it the resource
				// knows only the physical connection.
				if (null != m_logicalHandle) {
					((oracle.jdbc.xa.OracleXAResource) m_xarsrc).setLogicalConnection(m_logicalHandle);
				}
			}
			catch (XAException) {
				// A construction failure is not rethrown; callers receive null and must check for
				// it.
				m_xarsrc = null;
			}

			if (OracleLog.TRACE) {
				OracleLog.print(this, 256, 4,
				                16,
				                THIS_METHOD + " return: " + m_xarsrc);
			}

			return m_xarsrc;
		}
	}
}
