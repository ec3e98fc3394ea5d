namespace oracle.jdbc.xa.client
{
	using System;
	
	using DBError = oracle.jdbc.dbaccess.DBError;
	using DBConversion = oracle.jdbc.dbaccess.DBConversion;
	

	using OracleLog = oracle.jdbc.driver.OracleLog;

	using OracleTypes = oracle.jdbc.OracleTypes;

	using NetException = oracle.net.ns.NetException;
	
	using com.ms.vjsharp;

	/// <summary> <p><b>OracleXADataSource</b></p>
	///
	/// <p>XA data source of the client driver.</p>
	/// </summary>
    public class OracleXADataSource:oracle.jdbc.xa.OracleXADataSource
	{
        /// <summary>
        /// This constant is never read by the code here.
        /// </summary>
        private const bool DEBUG = false;   

        /// <summary>
        /// -1 stands for not set until setRmid assigns a value.
        /// </summary>
        private int       m_rmid;           // ref set via setRmid method. 
        private string    m_xaOpenString;   // ref via setXaOpenString method.

        private static bool   s_libraryLoaded;
        private static readonly string s_dbSuffix;
        private static readonly string s_dllName;
        private const char at_sign_char = '@';
        private static int s_rmidSeed;
        /// <summary>
        /// Upper bound meant for s_rmidSeed; neither is read by the code here.
        /// </summary>
        private const int MAX_RMID_SEED = 65536;
        
        /// <summary> Constructor.</summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleXADataSource():base()
		{			
			// To assign null to rmid because on NT platform, rmid should be
			// authomatically generated and assigned by the linker. If null or
			// zero value is assigned to this, the linker will do that.
			m_rmid = - 1;
			
			if (OracleLog.TRACE)
				OracleLog.print(this, 256, 2, 16, "oracle.jdbc.xa.client.OracleXADataSource() -- after super()");
		}
		
		/// <summary> <p><b>getXAConnection method</b></p>
		///
		/// <p>The Definition of this method is derived directly from the Table 3-6
		///    XADataSource for Driver Developers in the JDBC 2.0 Extensions API
		///    Specification (javax.sql.XADataSouce and javax.sql.XAConnection in the
		///    JDBC 2.0 Optional Package API). It returns an XA connection object out
		///    a physical connection, m_user, and m_password.</p>
		///
		/// </summary>
		/// <returns> javax.sql.XAConnection.
		/// </returns>
		/// <throws>  SQLException The exception is thrown if a database access error occurs. </throws>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public override javax.sql.XAConnection getXAConnection()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 256, 2, 1, "OracleXADataSource.getXAConnection()");
			
			// Uses the credentials stored on the data source; the two-argument overload does the
			// actual connection work.
			return getXAConnection(m_user, m_password);
		}

		/// <summary>
		/// Opens a physical thin connection with the given credentials and wraps it in an XA
		/// connection. The native (hetero) path needs the OCI XA library, which is not loaded here,
		/// so the thin wrapper is used in both modes.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override javax.sql.XAConnection getXAConnection(string user, string password)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 256, 2, 1, "OracleXADataSource.getXAConnection(user = " + user + ", password = ****)");
			java.sql.Connection pc = getConnection(user, password);
			return new OracleXAConnection(pc);
		}
		
		/// <summary> <p><b>setRmid method</b></p>
		///
		/// <p>The Definition of this method is derived directly from the Table 3-7
		///    XADataSource - Additional Vendor Methods in the JDBC 2.0 Extensions API
		///    Specification (javax.sql.XADataSouce and javax.sql.XAConnection in the
		///    JDBC 2.0 Optional Package API). It sets the resource id.</p>
		///
		/// </summary>
		/// <param name="rmid">
		/// int
		/// </param>
		/// <summary> -
		///   resource id used in open_xa/close_xa
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		internal virtual void  setRmid(int rmid)
        {
            if (OracleLog.TRACE)
                OracleLog.print(this, 256, 2, 16, "OracleXADataSource.setRmid(rmid = " + rmid + ")");

			// Synchronized with getRmid so a concurrent reader sees either the old or the new id.
			m_rmid = rmid;
		}
		
		/// <summary> <p><b>getRmid method</b></p>
		///
		/// <p>The Definition of this method is derived directly from the Table 3-7
		///    XADataSource - Additional Vendor Methods in the JDBC 2.0 Extensions API
		///    Specification (javax.sql.XADataSouce and javax.sql.XAConnection in the
		///    JDBC 2.0 Optional Package API). It gets the resource id.</p>
		///
		/// </summary>
		/// <returns> int - resource id
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		internal virtual int getRmid()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 256, 2, 16, "OracleXADataSource.getRmid() return: " + m_rmid);
			
			return m_rmid;
		}
		
		/// <summary> <p><b>setXaOpenString method</b></p>
		///
		/// <p>The Definition of this method is derived directly from the Table 3-7
		///    XADataSource - Additional Vendor Methods in the JDBC 2.0 Extensions API
		///    Specification (javax.sql.XADataSouce and javax.sql.XAConnection in the
		///    JDBC 2.0 Optional Package API). It sets the xa-related database connection
		///    setup options.</p>
		///
		/// </summary>
		/// <param name="xaOpenString">
		/// String
		/// </param>
		/// <summary> -
		///   xa open string used in open_xa
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		internal virtual void  setXaOpenString(string xaOpenString)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 256, 2, 16, "OracleXADataSource.setXaOpenString(xaOpenString = " + xaOpenString + ")");
			
			// No checks are made; null is stored as given and returned by getXaOpenString.
			m_xaOpenString = xaOpenString;
		}
		
		/// <summary> <p><b>getXaOpenString method</b></p>
		///
		/// <p>The Definition of this method is derived directly from the Table 3-7
		///    XADataSource - Additional Vendor Methods in the JDBC 2.0 Extensions API
		///    Specification (javax.sql.XADataSouce and javax.sql.XAConnection in the
		///    JDBC 2.0 Optional Package API). It gets the xa-related database connection
		///    setup options.</p>
		///
		/// </summary>
		/// <returns> string - xa open string
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		internal virtual string getXaOpenString()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 256, 2, 16, "OracleXADataSource.getXaOpenString() return: " + m_xaOpenString);
			
			return m_xaOpenString;
		}
		
        /// <summary> The hardcoded xa open connection string from 7.3 Server for version
        ///  7.3 xaop().
        /// </summary>
        private string generateXAOpenString(string alias, string nav, string username, string password, int waitTime, int time, bool enableThreads, bool enableObjects, string logDir, int debugFlag, bool isNativeConnCacheEnabled)
		{
			// The password is put into the open string as plain text, so this value must not go
			// into trace output.
			System.Text.StringBuilder myOpenString = new System.Text.StringBuilder("ORACLE_XA" + "+DB=" + alias + "+ACC=P/" + username + "/" + password + "+SESTM=" + time + "+SESWT=" + waitTime + "+LOGDIR=" + logDir + "+SQLNET=" + nav + (enableThreads?"+THREADS=true":"") +(enableObjects ?"+OBJECTS=true":"")+"+DBGFL=0x" + debugFlag);
			
			// The open string always ends with a CONNCACHE flag, t or f, after the debug flag.
			if (isNativeConnCacheEnabled)
			{
				myOpenString.Append("+CONNCACHE=t");
			}
			else
			{
				myOpenString.Append("+CONNCACHE=f");
			}
			
			return myOpenString.ToString();
		}
		
		
		/// <summary> The hardcode xa close connection string from 7.3 server for version
		/// 7.3 xaos()
		/// </summary>
		private string generateXACloseString(string alias, bool isNativeConnCacheEnabled)
		{
			// The close string carries only the alias and the CONNCACHE flag, and must use the
			// same alias and flag as the matching open string.
			System.Text.StringBuilder closeString = new System.Text.StringBuilder("ORACLE_XA" + "+DB=" + alias);
			
			if (isNativeConnCacheEnabled)
			{
				closeString.Append("+CONNCACHE=t");
			}
			else
			{
				closeString.Append("+CONNCACHE=f");
			}
			return closeString.ToString();
		}
		
		private string getTNSEntryFromUrl(string url)
		{
			int atPos = url.IndexOf(at_sign_char);
            return url.Substring(atPos + 1);
		}
		
		
		/// <summary> <p><b>do_xa_open method</b></p>
		///
		/// <p>Native open routine that attaches to all servers with the given
		///    xa open string.</p>
		///
		/// </summary>
		/// <param name="xaOpenString">
		///      xa open string.
		/// </param>
		/// <returns> int
		/// </returns>
		[com.ms.vjsharp.cor.JavaFlags(258)]
		private int do_xa_open(string xaOpenString, int waitTime, int time, int rmid)
		{
			// This managed body never does the native work; every call throws, so callers must not
			// depend on its result.
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		

		/// <summary> <p><b>convert_oci_handles method</b></p>
		///
		/// <p>This native method takes a string of form= Oracle+xa+Handle+OciSvcctx=%p+OciEnv=%p
		///    and parses it to get out OciSvcctx and OciEnv</p>
		///
		/// </summary>
		/// <param name="xaOpenString">
		///      handle string.
		/// </param>
		/// <returns> int
		/// </returns>
		[com.ms.vjsharp.cor.JavaFlags(258)]
		private int convert_oci_handles(string xaOpenString, long[] handles)
		{
			// As with do_xa_open, calling this always throws UnsatisfiedLinkError.
			throw new java.lang.UnsatisfiedLinkError(" native method should be Static");
		}
		

		
		/// <summary>
		/// These values are fixed once when the class is loaded and never change afterwards.
		/// </summary>
		static OracleXADataSource()
        {
			s_dbSuffix = "HeteroXA";
			s_dllName = "heteroxa9";
        }
	}
}
