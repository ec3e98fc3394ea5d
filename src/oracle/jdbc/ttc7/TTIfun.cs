namespace oracle.jdbc.ttc7
{
	using DBError = oracle.jdbc.dbaccess.DBError;
	using DBType = oracle.jdbc.dbaccess.DBType;
	using DBConversion = oracle.jdbc.dbaccess.DBConversion;
	using OracleLog = oracle.jdbc.driver.OracleLog;

	using IOException = java.io.IOException;
	using SQLException = java.sql.SQLException;

	using ExceptionWithChainedException = com.ms.vjsharp.cor.ExceptionWithChainedException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaOverride = com.ms.vjsharp.cor.JavaOverride;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
    
	/// <summary>
	/// Base for TTC function call messages. The header is the message code, the function code and
	/// the sequence number.
	/// </summary>
	public class TTIfun : TTIMsg, FunCodes
	{
		// Function specific stuff

		/// <summary>
		///     TTC function code of the request         
		/// </summary>
   		[JavaFlags(4)]
		protected internal sbyte funCode;

		/// <summary>
		///     sequence number is retained for debugging consistency. Not used by client code.        
		/// </summary>
		[JavaFlags(4)]
		protected internal sbyte seqNumber;

		/// <summary>
		///     oerOPI returned to client. Based on the reply from the server.      
		/// </summary>
		[JavaFlags(4)]
		protected internal TTIoer oer;

		/// <summary>
		/// funCode stays 0 with this constructor, so subclasses using it must set it before
		/// marshaling.
		/// </summary>
		public TTIfun(sbyte tCode, int seqNo):base(tCode)
	    	{
        		// The sequence number is truncated to a signed byte; for example, 200 is sent as
        		// -56, which goes out as the UB1 byte 200.
        		this.seqNumber = (sbyte)seqNo;
	    	}

    		public TTIfun(sbyte tCode, int seqNo, sbyte funCode):base(tCode)
    		{
	        	this.funCode = funCode;
        		this.seqNumber = (sbyte)seqNo;
    		}

    		[JavaFlags(4)]
    		[JavaThrownExceptions("1;java/io/IOException;")]
    		protected internal virtual void  marshalFunHeader()
    		{
        		marshalTTCcode();
        		meg.marshalUB1((short)funCode);
        		meg.marshalUB1((short)seqNumber);
		}

    		[JavaFlags(4)]
    		[JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
    		protected internal virtual void  marshal()
		{
			// Subclasses append their arguments after calling this so that the header comes first.
			marshalFunHeader();
    		}
	} // End of class TTIfun
} // End of package oracle.jdbc.ttc7
