namespace oracle.jdbc.ttc7
{
	using OracleLog = oracle.jdbc.driver.OracleLog;
	using DBError = oracle.jdbc.dbaccess.DBError;
	using DBType = oracle.jdbc.dbaccess.DBType;
	using SQLException = java.sql.SQLException;
	using IOException = java.io.IOException;

	using ExceptionWithChainedException = com.ms.vjsharp.cor.ExceptionWithChainedException;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
    using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

	/// <summary>
	/// Data type representation message with code 2. It sends the client's type table to the server
	/// and reads the server's reply.
	/// </summary>
	public class TTIdty:TTIMsg 
	{
		[JavaFlags(4)]
		protected internal short cliRIN; // client-server runtime interface release number

		[JavaFlags(4)]
		protected internal short cliROUT; // client-server runtime interface version number
	                              // currently = Access7 = 1

   		[JavaFlags(4)]
		protected internal sbyte cliFlags; // service flags of client
	                              // currently = NCA5FL_NONE = 0

	        private readonly int NUMTYPES;  // Number of data types supported in normal case
	        /// <summary>
	        /// Each entry starts with a type code, and the table ends with a lone 0. A full entry
	        /// is type, representation type, representation, 0; for example "3, 2, 10, 0" maps type
	        /// 3 onto type 2 with representation 10. A pair "type, 0" lists the type with no
	        /// representation. Entry order and terminators must match what the server parses.
	        /// </summary>
	        private sbyte[] typeReps7 = {
			1, 1, 1, 0,
			2, 2, 10, 0,
			8, 8, 1, 0,
			12, 12, 10, 0,
			23, 23, 1, 0,
			24, 24, 1, 0,
			25, 25, 1, 0,
			26, 26, 1, 0,
			27, 27, 1, 0,
			28, 28, 1, 0,
			29, 29, 1, 0,
			30, 30, 1, 0,
			31, 31, 1, 0,
			32, 32, 1, 0,
			33, 33, 1, 0,
			10, 10, 1, 0,
			11, 11, 1, 0,
			34, 34, 1, 0,
			35, 35, 1, 0,
			36, 36, 1, 0,
			37, 37, 1, 0,
			38, 38, 1, 0,
			40, 40, 1, 0,
			41, 41, 1, 0,
			42, 42, 1, 0,
			43, 43, 1, 0,
			44, 44, 1, 0,
			45, 45, 1, 0,
			46, 46, 1, 0,
			47, 47, 1, 0,
			48, 48, 1, 0,
			49, 49, 1, 0,
			50, 50, 1, 0,
			51, 51, 1, 0,
			52, 52, 1, 0,
			53, 53, 1, 0,
			54, 54, 1, 0,
			55, 55, 1, 0,
			56, 56, 1, 0,
			57, 57, 1, 0,
			58, 58, 1, 0,
			59, 59, 1, 0,
			60, 60, 1, 0,
			61, 61, 1, 0,
			62, 62, 1, 0,
			63, 63, 1, 0,
			64, 64, 1, 0,
			65, 65, 1, 0,
			66, 66, 1, 0,
			67, 67, 1, 0,
			71, 71, 1, 0,
			72, 72, 1, 0,
			73, 73, 1, 0,
			75, 75, 1, 0,
			77, 77, 1, 0,
			78, 78, 1, 0,
			79, 79, 1, 0,
			80, 80, 1, 0,
			81, 81, 1, 0,
			82, 82, 1, 0,
			83, 83, 1, 0,
			84, 84, 1, 0,
			85, 85, 1, 0,
			86, 86, 1, 0,
			87, 87, 1, 0,
			89, 89, 1, 0,
			90, 90, 1, 0,
			92, 92, 1, 0,
			93, 93, 1, 0,
			98, 98, 1, 0,
			99, 99, 1, 0,
			103, 103, 1, 0,
			3, 2, 10, 0,
			4, 2, 10, 0,
			5, 1, 1, 0,
			6, 2, 10, 0,
			7, 2, 10, 0,
			9, 1, 1, 0,
			13, 0,
			14, 0,
			15, 23, 1, 0,
			16, 0,
			17, 0,
			18, 0,
			19, 0,
			20, 0,
			21, 0,
			22, 0,
			39, 93, 1, 0,
			68, 2, 10, 0,
			69, 0,
			70, 0,
			74, 0,
			76, 0,
			88, 0,
			91, 2, 10, 0,
			94, 1, 1, 0,
			95, 23, 1, 0,
			96, 96, 1, 0,
			97, 96, 1, 0,
			100, 0,
			101, 0,
			102, 102, 1, 0,
			104, 0,
			105, 0,
			106, 106, 1, 0,
			107, 0,
			0
	     	};


	    	/// <summary> 
	   	/// This is the abstract data types that CLIENT wants to use when it sends data to
	   	/// SERVER. The data fields for each data type should be sent in the documented
	   	/// order.  Each set of data values is preceded with a ctl code (data type)
	   	/// and a length code.
	   	/// 
	   	/// Each data type descriptor includes the SQLCS form of the character set id
	   	/// associated with the data type.  The SQLCS_IMPLICIT form is used to speicfy
	   	/// the database character set which is typically used for all CHAR/VARCHAR2
	   	/// type data including SQL, names in the data dictionary, and data.
	   	/// </summary>

	    	[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
	    	public TTIdty(MAREngine mare) : base((sbyte)2)
	    	{
			cliRIN = (short)1;	 // release 1.0 of release Access7 runtime interface
			cliROUT = (short)1;	 // version 1.0 of client-server Access6 interface
			cliFlags = (sbyte)0; // like chktyp.  Should best negotiate best NCA features.
			NUMTYPES = 107;
			setMarshalingEngine(mare);
			// The character set id replaces both defaults set above. Those defaults only hold if
			// the conversion lookup throws.
			cliRIN = meg.conv.getAccessCharSet();		// overwrite defaults
			cliROUT = meg.conv.getAccessCharSet();		// with real character set id
			cliFlags = meg.types.getFlags();
        }

    	[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
    	public virtual void  marshal()
    	{
			// Field order is fixed by the protocol: TTC code, then RIN as UB2, ROUT as UB2, flags
			// as UB1, then the type table.
			marshalTTCcode();
	        meg.marshalUB2((int)cliRIN);
	        meg.marshalUB2((int)cliROUT);
	        meg.marshalUB1((short)cliFlags);
        	    marshalTypeReps();
    	}


    	[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
    	public virtual void  receive()
    	{
        	// The reply must start with the same message code 2. Anything else is treated as
        	// protocol error 401.
        	if (meg.unmarshalSB1() != 2)
			DBError.check_error(401);
		if (!validTypeReps())
			DBError.check_error(411);
		setBasicTypes(meg.types);
    	}

    	[JavaFlags(4)]
    	[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
    	protected internal virtual bool validTypeReps()
    	{
		// Read data types from the server until two zeros in a row
		int numZero = 0;
		int kase = 0;

		// The server's list is read and discarded until two consecutive zero bytes appear. The
		// method always returns true, so error 411 is never raised here. A stream that never
		// contains "0, 0" keeps this loop reading.
		while (numZero < 2)
        	{
			kase = (sbyte)meg.unmarshalUB1();

			if (kase == 0)
				numZero++;
			else 
				numZero = 0;
		}
		return true;
    	}

    	[JavaFlags(4)]
    	[JavaThrownExceptions("1;java/sql/SQLException;")]
    	protected internal virtual void  setBasicTypes(TTCTypeRep ToForm)
    	{
		// Representation indexes 0 to 3 are forced to fixed values whatever the server returned.
		ToForm.setRep((sbyte)0, (sbyte)0);
		ToForm.setRep((sbyte)1, (sbyte)1);
		ToForm.setRep((sbyte)2, (sbyte)1);
		ToForm.setRep((sbyte)3, (sbyte)1);
    	}

    	[JavaFlags(4)]
    	[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
    	protected internal virtual void  marshalTypeReps()
    	{
        	meg.marshalB1Array(typeReps7);
    	}
    } // end class TTIdty
}
