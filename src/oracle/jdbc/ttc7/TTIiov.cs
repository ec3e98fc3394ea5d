namespace oracle.jdbc.ttc7
{
	using DBError = oracle.jdbc.dbaccess.DBError;
	using DBType = oracle.jdbc.dbaccess.DBType;
	using DBConversion = oracle.jdbc.dbaccess.DBConversion;
	using OracleCallableStatement = oracle.jdbc.driver.OracleCallableStatement;

	using ExceptionWithChainedException = com.ms.vjsharp.cor.ExceptionWithChainedException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	/// <summary>
	/// Reads the server's IN/OUT description of the binds for a PL/SQL call and moves the bind row
	/// data.
	/// </summary>
	public class TTIiov:TTIMsg
	{
		[JavaFlags(4)] // protected
		protected internal TTIrxh rxh = null;

		[JavaFlags(4)] // protected
		protected internal TTIrxd rxd = null;

		private sbyte bindtype = 0;
		private sbyte[] iovector = null; // IOVector
		private int bindcnt = 0;	 // total number of parameters
		private int inbinds = 0; 	 // total number of IN ( or inout) parameters
		private int outbinds = 0; 	 // total number of OUT (or inout) parameters

		/// <summary>
		/// Bit flags within one vector byte. A bind can carry both flags, which makes it IN OUT.
		/// </summary>
		public const sbyte BV_IN_V = 32;
		public const sbyte BV_OUT_V = 16;

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public TTIiov(MAREngine mare)
		{
			setMarshalingEngine(mare);
			rxh = (TTIrxh)meg.types.newTTCMsgObject((sbyte)3, meg);
			rxd = new TTIrxd(meg);
		} // End of TTIiov


		/// <summary>
		/// Initialize the TTIiov object. Not required for the time being.
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void init()
		{
		}

		/// <summary> Sends the row data for the in binds, or reads the row data
		/// for the out binds when there are no in binds.
		/// 
		/// </summary>
		/// <param name="dataSet">The dataSet which contains values for out binds.
		/// 
		/// </param>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual TTIrxd  processRXD(PlsqlTTCDataSet dataSet)
		{
			// inbinds nonzero => there are input parametrs  
			// outbinds nonzero => there are output parameters
			if ((inbinds > 0) || (outbinds > 0))
			{
				rxd.init(dataSet, null);

				// Out-bind data is read only when there are no in binds. In that case the server
				// must send message code 7 before the row data.
				if (inbinds == 0)  // unmarshal data only in out binds
				{	// it makes sense in case there are out binds only or in out
					// binds only, but it does not make sense in case of only in binds
  					// because the message is only for presenting context alert to server
					if (meg.unmarshalSB1() != 7)
						DBError.check_error(401);
					  // More rows after the single out-bind row are reported as error 425.
					  if (rxd.unmarshal())
						DBError.check_error(425);
				}
				else               // only in binds and in out binds
					rxd.marshal();   // we marhal RXD
			}

			return rxd;
		}	// End of function processRXD ()

		/// <summary> Process IOVector for plsql blocks </summary>
		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
		public virtual void  unmarshal()
		{
			// Read RXH from server
			rxh.unmarshal();	
	
			// The counters are only ever increased and are not reset here. Calling unmarshal twice
			// on one object adds the new counts to the old ones.
			bindcnt = rxh.numRqsts;	// if its INSERT stmt then numRqsts is number of rows.

			iovector = new sbyte[bindcnt];

			for (int i = 0; i < bindcnt; i++) 
			{
				bindtype = (sbyte)meg.unmarshalSB1();

				// A bind with neither flag set breaks the protocol and is reported as error 401.
				if (bindtype == 0) 
					DBError.check_error(401);

				if ((bindtype & BV_IN_V) > 0) 
				{
					iovector[i] |= BV_IN_V;
					inbinds++;
				} 

				if ((bindtype & BV_OUT_V) > 0) 
				{
					iovector[i] |= BV_OUT_V;
					outbinds++;
				} 
			}
		} // end of function unmarshal

		public virtual sbyte[] getIOVector()
		{
			return iovector;
		}

		public virtual bool isIOVectorEmpty()
		{
			// Throws if called before unmarshal, because the vector is still null.
			return (iovector.Length == 0);
		}
	} // End of class TTIiov
} // End of package oracle.jdbc.ttc7
