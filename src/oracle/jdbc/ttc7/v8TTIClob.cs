namespace oracle.jdbc.ttc7
{
	using System;
	using oracle.jdbc.driver;
	using DBConversion = oracle.jdbc.dbaccess.DBConversion;
	
	
	/// <summary>
	/// Character LOB operations over the wire: each call fills the shared lobdef fields, marshals
	/// the header and operation, then reads the reply back into the same fields.
	/// </summary>
	public class v8TTIClob:v8TTILob
	{
		public v8TTIClob( MAREngine mar ):base( mar )
		{
		}
		
		//customized for clob's
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual long  read(sbyte[] lobLocator, long offset, long numChars, bool useNChars, char[] outBuffer) //throws IOException, SQLException
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, "Entering v8TTIClob.read. lobLocator is " + lobLocator + ". offset is " + offset + ". numChars is " + numChars + ". outBuffer is " + new string(outBuffer));
			
			// Place holder for biBuffer
			sbyte[] biBuffer = null;
			
			// **********************
			// Step 1: Set-up lobdef
			// **********************
			initializeLobdef();

			
			// Step 2: Check whether the locator marks a varying width character set.
			if ( (lobLocator[6] & 0x80) == 0x80 )
			{
				// The flag is only ever set here, never cleared, so once one locator marks varying
				// width this instance keeps treating later reads as UCS2.
				varWidthChar = true;
			}
			
			// Compute number of bytes to read.
			if ( varWidthChar == true )
			{
				// Data is read as UCS2, two bytes per char.
				biBuffer = new sbyte[((int) numChars) * 2];
			}
			else
			{
				// Assume the worst case of three bytes per char.
				biBuffer = new sbyte[((int) numChars) * 3];
			}
			
			// **************************
			// Step 3: Call Lob Operation
			// **************************
			
			// Update lob d member variables.
			// ------------------
			lobops = 2L;
			
			// The read request carries the caller's locator, start offset and character count;
			// lobamt is then overwritten by the reply with the amount actually read.
			sourceLobLocator = lobLocator;
			sourceOffset     = offset;
			lobamt           = numChars;
            sendLobamt       = true;
			// The reply is unmarshalled into this buffer, so it must be sized before receiveReply;
			// for 100 chars that is 200 bytes as UCS2 or 300 bytes otherwise.
			this.outBuffer   = biBuffer;
			
			// Marshal out TTC --msg to RDBMS
			marshalFunHeader();
			marshalOlobops();
			
			
			// ****************************************
			// Step 4: Read output from TTC. Unmarshall
			// ****************************************
			receiveReply();
			
			// The server reply has replaced lobamt with the number of characters actually read,
			// which may be fewer than numChars at the end of the data.
			long charsRead = lobamt;
			
			if ( varWidthChar == true )
			{
				// always convert out from the biBuffer, because lob data buffers always is
				// byte array.
				DBConversion.ucs2BytesToJavaChars(biBuffer, biBuffer.Length, outBuffer);
			}
			else
			{
				// Only the lobBytesRead bytes that came back are converted, not the whole
				// worst-case buffer, so trailing unused bytes are never turned into characters.
				if (useNChars == false)
					meg.conv.CHARBytesToJavaChars(biBuffer, (int)lobBytesRead, outBuffer);
				else
					meg.conv.NCHARBytesToJavaChars(biBuffer, (int)lobBytesRead, outBuffer);
			}
			
			
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, "Exiting v8TTIClob.read -- lobBytesRead is " + lobBytesRead);
			
			return charsRead;
		}
		
		// Write of ClOB data. Called by setCharBuffer.
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual long  write(sbyte[] lobLocator, long offset, long numChars, bool useNChars, char[] inBuffer) //throws SQLException, IOException
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, "Entering v8TTIClob.write. lobLocator is " + lobLocator + ". offset is " + offset + ". numChars is " + numChars + ". inBuffer is " + new string(inBuffer));

			// Unlike read, write keeps the width flag local, so one call never affects the next.
			int isVarWidthChar = 0x00;

			// Check whether the locator marks a varying width character set.
			if ( (lobLocator[6] & 0x80) == 0x80 )
			{
				isVarWidthChar = 0x01;
			}
			
			long lenBytes = 0;
			
			// Place holder for i3 Buffer
			sbyte[] i3Buffer = null;
			
			if ( isVarWidthChar == 1 )
			{
				// Allocate number of input chars * size of each char
				i3Buffer = new sbyte[((int) numChars) * 2];
				// UCS2 output is always exactly two bytes per char, so its length is implied by
				// numChars and lenBytes stays 0 on this path.
				DBConversion.javaCharsToUcs2Bytes(inBuffer, (int) numChars, i3Buffer);
			}
			else
			{
				// Still assume worst case and times our 2 by 3
				i3Buffer = new sbyte[((int) numChars) * 3];
				// The conversion returns the real byte count, which can be less than the
				// three-bytes-per-char buffer; only that count is sent.
				if (useNChars == false)
					lenBytes = meg.conv.javaCharsToCHARBytes(inBuffer, (int)numChars, i3Buffer);
				else
					lenBytes = meg.conv.javaCharsToNCHARBytes(inBuffer, (int) numChars, i3Buffer); //i3Buffer is lob data here
			}
			
			// **********************
			// Step 1: Set-up lobdef
			// **********************
			initializeLobdef();
			
			// ******************
			// Step 3: do lob Op
			// ******************
			
			// Update this v8TTIClob instance's member variables
			// with supplied input to connect to marshalling layer
			lobops           = 64L;
			
			sourceLobLocator = lobLocator;
			sourceOffset     = offset;
			lobamt           = numChars;
            sendLobamt       = true;
			this.inBuffer    = i3Buffer;
			
			// Marshal out Function header + Lob Amt, Lob Offset, and
			// new lob length to RDBMS.
			marshalFunHeader();

			// Send out lob Ops, ie, lob locator --to be written to.
			// and actual chars to be written.
			marshalOlobops();
			
			if ( isVarWidthChar == 1 )
			{
				// The UCS2 data goes out by character count, matching the two-byte layout; the
				// other path sends by byte length instead.
				lobd.marshalLobDataUB2(i3Buffer, numChars);
			}
			else
			{
				lobd.marshalLobData(i3Buffer, lenBytes);
			}
			
			// ****************************************
			// Step 4: Read output from TTC. Unmarshall
			// ****************************************
			receiveReply();
			
			// The reply leaves the count of characters the server actually wrote in lobamt.
			long charsWritten = lobamt;
			
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, "Exiting v8TTILob.write -- charsWritten is " + charsWritten);
			
			return charsWritten;
		}
		
		//createTemporaryClob
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override oracle.sql.Datum createTemporaryLob(java.sql.Connection connection, bool cache, int duration) //throws SQLException, IOException
		{
			// A plain temporary LOB is created as type 1; type 2 selects the NChar set further
			// down.
			return createTemporaryLob(connection, cache, duration, 1);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual oracle.sql.Datum createTemporaryLob(java.sql.Connection connection, bool cache, int duration, int lobType) //throws SQLException, IOException
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, "Entering v8TTIClob.createTemporaryLob. cache is " + (cache ? "true" : "false") + ". duration is " + duration);
			
			// retval
			oracle.sql.CLOB returnValue = null;
			
			// *******************
			// STEP 1: initialize
			// *******************
			
			initializeLobdef();
			
			// Set-up KPLOBOPS in input parameters.
			// --------------------------------------
			lobops           = 272L;
			// Allocate 86 bytes for the locator for the MAR engine to update later.
			sourceLobLocator = new sbyte[86];
			// The locator buffer is 86 bytes and this byte holds 84, two less than the allocated
			// size.
			sourceLobLocator[1] = 84;


			lobamt           = 10;

            sendLobamt       = true;
			// For this operation the offset field carries the LOB type and the destination length
			// carries the duration, so both must be set before marshalling.
			sourceOffset     = lobType;
			destinationOffset = 112L;
			destinationLength = duration;
			nullO2U           = true; // Since converting the NULL to serial null. this flag is given.

			// For a temporary NCLOB use the driver NChar set, so that all data
			// marshalled out can be converted on server side; otherwise the DB char set.
			if (lobType == 2)
				characterSet = meg.conv.getNCharSet(); // set to driver's NChar set id
			else
				characterSet = meg.conv.getDbCharSet();
			
			// Set function header.
			// ----------------------
			marshalFunHeader();
			marshalOlobops();
			
			// ***********************
			// STEP 3: Unmarshall out
			// ***********************
			receiveReply();
			
			// A null locator after the reply gives a null result instead of a CLOB.
			if (sourceLobLocator != null)
			{
				// Return newly created CLOB.
				// ---------------------------
				oracle.sql.CLOB newCLOB = new oracle.sql.CLOB((OracleConnection) connection, sourceLobLocator, (short) lobType);
				returnValue = newCLOB;
			}
			
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, "Exiting v8TTIClob.createTemporaryLob. oracle.sql.CLOB is " + returnValue);
			
			return returnValue;
		}
		
		/// <seealso cref="TTIClob.open">
		///
		/// Open a CLOB.
		/// </seealso>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool open(sbyte[] lobLocator, int mode) //throws IOException, SQLException
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, "Entering v8TTIClob.open. lobLocator is " + lobLocator + ". mode is " + mode);

			bool wasOpened = false;
			
			// Any mode other than 0 opens with 2; mode 0 opens with 1.
			int openMode = 2;
			if (mode == 0)
			{
				openMode = 1;
			}
			
			wasOpened = _open(lobLocator, openMode, KPLOB_OPEN);
			
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, "Exiting v8TTIClob.open. wasOpened is " + (wasOpened ? "true" : "false"));
			
			return wasOpened;
		}
		
		/// <seealso cref="TTIClob.close">
		///
		/// Close a CLOB.
		/// </seealso>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool close(sbyte[] lobLocator) //throws IOException, SQLException
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, "Entering v8TTIClob.close. lobLocator is " + lobLocator);
			
			bool wasClosed = false;
			
			wasClosed = _close(lobLocator, KPLOB_CLOSE);
			
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, "Exiting v8TTIClob.close. wasClosed is " + (wasClosed ? "true" : "false"));
			
			return wasClosed;
		}
		
		/// <seealso cref="TTIClob.isOpen">
		///
		/// isOpen a CLOB.
		/// </seealso>
		[com.ms.vjsharp.cor.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public override bool isOpen(sbyte[] lobLocator) //throws IOException, SQLException
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, "Entering v8TTIClob.isOpen. lobLocator is " + lobLocator);
			
			bool open = false;
			
			open = _isOpen(lobLocator, KPLOB_ISOPEN);
					
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, KPLOB_FILE_CLOSE, 16, "Exiting v8TTIClob.isOpen. open is " + (open ? "true" : "false"));
			
			return open;
		}
	}
}
