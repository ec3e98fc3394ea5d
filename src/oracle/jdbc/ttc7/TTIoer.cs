using DBError = oracle.jdbc.dbaccess.DBError;
using OracleLog = oracle.jdbc.driver.OracleLog;
namespace oracle.jdbc.ttc7
{
	// This class will take care all the "error" like messages.
	// From Server to Client side
	public class TTIoer : TTIMsg
	{
		
		private readonly int MAXERRBUF;
		
		/// <summary>
		/// Read as an unsigned four-byte value, but getCurRowNumber truncates it to int.
		/// </summary>
		private long curRowNumber;
		public const int ORA1403 = 1403;
		
		// Error Fields
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2111"), System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2105")]
		internal int retCode;
		private int arrayElemWError;
		
		private int arrayElemErrno;
		
		private int currCursorID;
		
		private short errorPosition;
		private short sqlType;
		private sbyte oerFatal;
		
		private short flags;
		
		private short userCursorOpt;
		private short upiParam;
		
		private short warningFlag;
		private TTIrid rid;
		private int osError;
		
		private short stmtNumber;
		private short callNumber;
		private int pad1;
		private long successIters;
		
		private int[] errorLength;
		private int warnLength;
		private int warnFlag;
		
		private sbyte[] errorMsg;
		
		// This is a constructor for the TTCoerror class.
		public TTIoer(MAREngine meg)
		{
			this.MAXERRBUF = 512;
			errorLength = new int[1];
			setMarshalingEngine(meg);
			rid = new TTIrid(meg);
		}
		
		//  init ************************************************
		// this function is used to initialize the Error object.
		public virtual void  init()
		{
			retCode = 0;
			errorMsg = null;
		}
		
		
		/// <summary>
		/// Reads the error record in fixed wire order, including a nested row identifier. Message
		/// text follows only when retCode is nonzero.
		/// </summary>
		public virtual void  unmarshal()
		{
			
			curRowNumber = meg.unmarshalUB4();
			retCode = meg.unmarshalUB2();
			arrayElemWError = meg.unmarshalUB2();
			arrayElemErrno = meg.unmarshalUB2();
			currCursorID = meg.unmarshalUB2();
			errorPosition = meg.unmarshalSB2();
			sqlType = meg.unmarshalUB1();
			oerFatal = meg.unmarshalSB1();
			flags = meg.unmarshalSB2();
			userCursorOpt = meg.unmarshalSB2();
			upiParam = meg.unmarshalUB1();
			warningFlag = meg.unmarshalUB1();
			rid.unmarshal();
			osError = meg.unmarshalSWORD();
			stmtNumber = meg.unmarshalUB1();
			callNumber = meg.unmarshalUB1();
			pad1 = meg.unmarshalUB2();
			successIters = meg.unmarshalUB4();

			// if the return code is not zero, we know that there is
			// an error message that follows.  the server puts these
			// messages be "refs"
			if (retCode != 0)
			{
				errorMsg = meg.unmarshalCLRforREFS();
				// errorLength is kept in step with errorMsg so that processError and
				// processWarning convert exactly the bytes received.
				errorLength[0] = errorMsg.Length;
			}
		}
		
		
		public virtual void  unmarshalWarning()
		{
			
			retCode = meg.unmarshalUB2();
			warnLength = meg.unmarshalUB2();
			warnFlag = meg.unmarshalUB2();
			
			// Warning text is read only when there is both a code and a nonzero length.
			if (retCode != 0 && warnLength > 0)
			{
				int newLength = meg.unmarshalUB1();

				errorMsg = new sbyte[warnLength];

				// A leading byte equal to warnLength is a length prefix. Otherwise it is already
				// the first text byte, so only warnLength - 1 more bytes are read. For example,
				// with warnLength 10 and a first byte of 65, errorMsg becomes 65 followed by 9
				// read bytes.
				if (newLength == warnLength)
				{
					meg.getNBytes(errorMsg, 0, warnLength);
				}
				else
				{
					sbyte[] tmp = new sbyte[warnLength];
					int warTmp = warnLength - 1;
					meg.getNBytes(tmp, 0, warTmp);
					errorMsg[0] = (sbyte) newLength;
					java.lang.System.arraycopy(tmp, 0, errorMsg, 1, warTmp);
				}
				
				errorLength[0] = warnLength;
			}
		}
		
		
		public virtual void  print(int layer, int indent, int i)
		{
			java.lang.System.@out.println("**** Retcode is " + retCode);

			if (retCode != 0)
			{
				java.lang.System.@out.println("**** Error Message: " + meg.conv.CharBytesToString(errorMsg, errorLength[0]));
			}
			else if (warnFlag != 0)
			{
				OracleLog.print(this, layer, indent, i, "Warning Message: " + meg.conv.CharBytesToString(errorMsg, warnLength));
			}
		}
		
		// processError *********************************************
		// This function checks to see if we have an error to send
		// back to the user.
		// 
		// If the return code is not 0 then we have an Oracle Error
		// message. We convert the error message byte array into a
		// string and throw it as a SQLException together with the
		// error code.
		// ***********************************************************
		public virtual void  processError()
		{
			// A nonzero retCode always throws, with the server's text and code. The warning bits
			// are checked only when retCode is 0.
			if (retCode != 0)
			{
				var oraSqlState = DBError.ErrorToSQLState(retCode);
				DBError.throwSqlException(meg.conv.CharBytesToString(errorMsg, errorLength[0]), oraSqlState, retCode);
			}
			
			// Oracle UPI Call #29 retrun OCI_SUCCESS_WITH_INFO upon NULL
			// value fetched into indicator-less host variable, generate
			// exception, per Chapter 23 OCI programming manual
			//
			
			if ((warningFlag & 0x1) == 0x1)
			{
				// Only applies when bit 0x1 is set. Then bit 0x20 or bit 0x4 raises error 110,
				// even though retCode is 0.
				int warnflg = warningFlag & ~0x1;
				if ((warnflg & 0x20) == 0x20 || (warnflg & 0x4) == 0x4)
				{
					throw DBError.newSqlException(110);
				}
			}
		}
		
		
		
		public virtual void  processWarning()
		{
			if (retCode != 0)
			{
				var oraSqlState = DBError.ErrorToSQLState(retCode);
				// The warning is thrown rather than returned, so callers must catch it.
				throw DBError.newSqlWarning(meg.conv.CharBytesToString(errorMsg, errorLength[0]), oraSqlState, retCode);
			}
		}
		
		// getCurRowNumber ******************************************
		public virtual int getCurRowNumber()
		{
			return (int) curRowNumber;
		}
		
		
		// this function returns the current retcode
		public virtual int getRetCode()
		{
			return retCode;
		}
	}
}
