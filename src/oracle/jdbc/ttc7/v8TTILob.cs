using System;
using System.Runtime.InteropServices;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using oracle.sql;

namespace oracle.jdbc.ttc7
{
	/// <summary> This class provides the TTC-based lob operations used for BFILEs.  In the
	/// future it can be extended to support other lob types.
	/// Note: FILEs = BFILEs
	/// </summary>
	public abstract class v8TTILob : TTIfun
	{
		protected internal const int KPLOB_READ = 2;
		protected internal const int KPLOB_WRITE = 64;
		protected internal const int KPLOB_WRITE_APPEND = 8192;
		protected internal const int KPLOB_PAGE_SIZE = 16384;
		protected internal const int KPLOB_FILE_OPEN = 256;
		protected internal const int KPLOB_FILE_ISOPEN = 1024;
		protected internal const int KPLOB_FILE_EXISTS = 2048;
		protected internal const int KPLOB_FILE_CLOSE = 512;
		protected internal const int KPLOB_OPEN = 32768;
		protected internal const int KPLOB_CLOSE = 65536;
		protected internal const int KPLOB_ISOPEN = 69632;
		protected internal const int KPLOB_TMP_CREATE = 272;
		protected internal const int KPLOB_TMP_FREE = 273;
		protected internal const int KPLOB_GET_LEN = 1;
		protected internal const int KPLOB_TRIM = 32;
		protected internal const int KOKL_ORDONLY = 1;
		protected internal const int KOKL_ORDWR = 2;
		protected internal const int KOLF_ORDONLY = 11;
		protected internal const sbyte KOLBLOPEN = 8;
		protected internal const sbyte KOLBLTMP = 1;
		protected internal const sbyte KOLBLRDWR = 16;
		protected internal const sbyte ALLFLAGS = -1;
		protected internal const int DTYCLOB = 112;
		protected internal const int DTYBLOB = 113;

		/// <summary>  The source of the input.  This can be a LOB descriptor, or an offset
		/// within a LOB only, or it can be the initial segment of the bind/define
		/// value of a CHAR/VARCHAR2 bind/define.
		/// </summary>
		protected internal sbyte[] sourceLobLocator;
		/// <summary> The destination of an input.  For example, the initial segment of a
		/// CHAR/VARCHAR could be sent as an offset or source, but a destination
		/// with the LOB descriptor. (see TTC7 protocol on-the-wire spec).
		/// </summary>
		protected internal sbyte[] destinationLobLocator;
		/// <summary> The source offset of a ttc call
		/// 
		/// </summary>
		protected internal long sourceOffset;
		/// <summary> The destination offset of a ttc call
		/// 
		/// </summary>
		protected internal long destinationOffset;
		/// <summary> Length of the destination
		/// 
		/// </summary>
		protected internal int destinationLength;
		/// <summary> The character code of a destination if that destination is a CHAR/BLOB
		/// or CLOB
		/// 
		/// </summary>
		protected internal short characterSet;
		/// <summary> Amount field -- this is used to send and receive output data from the server
		/// on character/na registers.
		/// 
		/// </summary>
		protected internal long lobamt;
		/// <summary> Set to true when the server reports a non-zero value in the null
		/// indicator field of the reply.
		/// 
		/// </summary>
		protected internal bool lobnull;
		/// <summary> The lob operation code sent to the server.
		/// 
		/// </summary>
		protected internal long lobops;
		/// <summary> This is the return array of output registers.
		/// 
		/// </summary>
		protected internal int[] lobscn;
		/// <summary> This is the architecturally dependant lob "scn" structure.
		/// 
		/// </summary>
		protected internal int lobscnl;
		/// <summary> This is a return value, indicating if the unmarshaled client structure
		/// field is null or not, ifBFILEs, this is true because they don't exist.
		/// 
		/// </summary>
		protected internal bool nullO2U;
		/// <summary> if BFILEs, false.
		/// 
		/// </summary>
		protected internal bool sendLobamt;
		/// <summary> Storage for the data sent to the server by a write.
		/// 
		/// </summary>
		protected internal sbyte[] inBuffer;
		/// <summary> Storage for the data received from the server by a read.
		/// 
		/// </summary>
		protected internal sbyte[] outBuffer;
		/// <summary> The current row number reported by the last error message.
		/// 
		/// </summary>
		public int rowsProcessed;
		/// <summary> I/O optimization for reads
		/// Storage for server-bound byte count of bytes of lob data to be sent to a read call.
		/// Separated from another storage location,outBuffer, for future optimization.
		/// 
		/// </summary>
		protected internal long lobBytesRead;
		/// <summary> States whether a clob value may contain variable width character data.
		/// </summary>
		protected internal bool varWidthChar;
		/// <summary> library TTI dependencies.
		/// helper class that marshals/unmarshals a lobd client-side data structure.
		/// 
		/// </summary>
		protected internal v8TTILobd lobd;

		public abstract Datum createTemporaryLob(java.sql.Connection conn, bool cache, int how);
	
		public abstract bool open(sbyte[] locator, int mode);
		public abstract bool close(sbyte[] locator);
		public abstract bool isOpen(sbyte[] locator);

		/// <summary> Constructor of the class
		/// 
		/// </summary>
		/// <param name="mare">which message-marshaling-engine interface marshals sub-buffers of ttc data.
		/// 
		/// </param>
		public v8TTILob(MAREngine mare) : base((sbyte) 3, 0, (sbyte) 96)
		{
			lobnull = false;
			nullO2U = false;
			sendLobamt = false;
			varWidthChar = false;
			setMarshalingEngine(mare);

			oer = new TTIoer(mare);
			lobd = new v8TTILobd(mare);
		}


		/// <summary> This method reads data from the DBMS at the specified offset
		/// from the beginning of the LOB.  The initial bytes of the LOB constitute offset 1.
		/// For example, <tt>LOB.read(blocator,1,100,buffer)</tt>, reads 100 bytes from
		/// blocator starting from the begining of the file and putting the data in BUFFER (which must be preallocated with initial size
		/// at least 100).
		/// 
		/// </summary>
		/// <param name="lobLocator">  The file locator from where the bytes are to be read. 
		/// This indirectly gives information about the Connection that is being used and the lob.
		/// </param>
		/// <param name="offset">The initial bytes of the file constitute offset 1.
		/// If offset is 0, no data is read.
		/// <b>
		/// N.B.</b>Note that, offsets are shifted by one
		/// because this function passes the offset to the DBMS which
		/// takes the initial bytes as the first byte.
		/// </param>
		/// <param name="numBytes">This specifies the amount to be read. The amount must be &gt;= 0.
		/// <b>
		/// N.B. </b>Although the amount is numBytes, data is read in
		/// units of characters as defined by the fileInfo's encoding.
		/// If numBytes is 0, no data is read;
		/// </param>
		/// <param name="outBuffer">This is the byte array into which the data is to be put.
		/// The buffer must be preallocated with initial size &gt;= amount.
		/// </param>
		/// <returns>   the number of bytes read. Could be 0 if there was no data
		/// beyond SHIFT_SRC_OFF.
		/// If enough data is not available in the character stream, the
		/// function returns with the actual amount read.
		/// </returns>
		public virtual long read(sbyte[] lobLocator, long offset, long numBytes, sbyte[] outBuffer)
		{
			String theString;
			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob.read. lobLocator is " + lobLocator + ". offset is " + offset + ". numBytes is " + numBytes + ". outBuffer is " + outBuffer;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			// Every field is reset first so that a value left over from an earlier call, such as a
			// destination locator or scn count, does not change the pointer layout of this
			// request.
			initializeLobdef();
			lobops = KPLOB_READ;
			sourceLobLocator = lobLocator;
			sourceOffset = offset;
			lobamt = numBytes;
			// sendLobamt must be true so the requested amount goes out and the server's amount
			// comes back into lobamt.
			sendLobamt = true;
			this.outBuffer = outBuffer;

			marshalFunHeader();
			marshalOlobops();
			receiveReply();

			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob.read -- amtRead is " + lobamt + ". lobBytesRead is " + lobBytesRead;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			// The count comes from the lob data message in the reply, not from lobamt; if the
			// reply holds no lob data message it stays at the 0 set by initializeLobdef.
			return lobBytesRead;
		}

		/// <summary> This method writes data to the temporary file  on DBMS
		/// at the specified offset from the beginning of the temporary file.
		/// 
		/// </summary>
		/// <param name="lobLocator">  The file Locator from where the data is to be written.
		/// This gives indirect information about the connection that is being used and the lob.
		/// </param>
		/// <param name="offset">
		/// Note that, <i>offsets are shifted by one
		/// because this function passes the offset to the DBMS which
		/// takes the initial bytes as the first byte.</i>
		/// </param>
		/// <param name="numBytes">   the amount to be written. The amount must be &gt;= 0.
		/// </param>
		/// <param name="inBuffer">   the byte array holding the data to be written.
		/// </param>
		/// <returns>   the amount of bytes actually written.
		/// </returns>
		public virtual long write(sbyte[] lobLocator, long offset, long numBytes, sbyte[] inBuffer)
		{
			String theString;
			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob.write. lobLocator is " + lobLocator + ". offset is " + offset + ". numBytes is " + numBytes + ". inBuffer is " + inBuffer;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			var theAmountBytesWrote = 0L;
			initializeLobdef();
			lobops = KPLOB_WRITE;
			sourceLobLocator = lobLocator;
			sourceOffset = offset;
			lobamt = numBytes;
			sendLobamt = true;
			this.inBuffer = inBuffer;

			marshalFunHeader();
			marshalOlobops();
			// The data follows the parameter block and precedes the reply; it must be sent after
			// marshalOlobops, as the server reads the fields in that order.
			lobd.marshalLobData(inBuffer, numBytes);
			receiveReply();
			// After the reply, lobamt holds the amount the server reports as written, which may be
			// less than numBytes.
			theAmountBytesWrote = lobamt;

			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob.write -- bytesWritten is " + theAmountBytesWrote;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			return theAmountBytesWrote;
		}


		/// <summary> This method returns the length of the LOB.
		/// 
		/// </summary>
		/// <param name="lobLocator">The file locator that specifies the temporary file.
		/// This gives indirect information about the Connection and temporary file.
		/// </param>
		/// <returns> the length of the file specified by locator. 0 if file does not exist.
		/// </returns>
		public virtual long getLength(sbyte[] lobLocator)
		{
			String theString;
			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob.getLength. lobLocator is " + lobLocator;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			var theFileLength = 0L;
			initializeLobdef();
			lobops = KPLOB_GET_LEN;
			sourceLobLocator = lobLocator;
			sendLobamt = true;

			marshalFunHeader();
			marshalOlobops();
			receiveReply();
			// The length is taken from the returned amount field, so sendLobamt must be set before
			// marshalOlobops or lobamt stays 0.
			theFileLength = lobamt;

			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob.getLength. Lob Length is " + theFileLength;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			return theFileLength;
		}

		/// <summary> Many updates, including appends to temporary lobs (and updates to non-inlined lobs)
		/// execute on segments of the lob known as chunks.  Appends (and other updates) can be
		/// executed more efficiently if the original data is divided according to this chunk
		/// size.
		/// 
		/// </summary>
		/// <returns> this LOB's chunk size in bytes.
		/// </returns>
		public virtual long getChunkSize(sbyte[] lobLocator)
		{
			String theString;
			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob.getChunkSize. lobLocator is " + lobLocator;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			var theChunkSize = 0L;
			initializeLobdef();
			lobops = KPLOB_PAGE_SIZE;
			sourceLobLocator = lobLocator;
			marshalFunHeader();
			sendLobamt = true;
			marshalOlobops();

			receiveReply();
			theChunkSize = lobamt;

			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob.getChunkSize. chunkSize is " + theChunkSize;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			return theChunkSize;
		}

		/// <summary> This method sets the content size of temporary LOB to a specified size.
		/// 
		/// </summary>
		/// <param name="lobLocator">  The locator specifying the lob to be trimmed.
		/// This gives indirect information about the current Connection.
		/// </param>
		/// <param name="newLength">  The new length of the data in the LOB.  The symantics of this
		/// argument fit those of the OCI located, IE, it is the length in characters or
		/// bytes (depending on the lob type) after trimming away (discarding) all data
		/// after that offset.
		/// </param>
		/// <returns>The new length of the LOB in bytes.
		/// 
		/// </returns>
		public virtual long trim(sbyte[] lobLocator, long newLength)
		{
			String theString;
			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob.trim. lobLocator is " + lobLocator + ". newLength is " + newLength;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			var newLengthFromServer = 0L;
			initializeLobdef();
			lobops = KPLOB_TRIM;
			sourceLobLocator = lobLocator;
			// The requested length goes out in the amount field and is overwritten by the length
			// the server returns.
			lobamt = newLength;
			sendLobamt = true;
			marshalFunHeader();
			marshalOlobops();

			receiveReply();
			newLengthFromServer = lobamt;

			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob.trim. newLengthfromServer is " + newLengthFromServer;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			return newLengthFromServer;
		}

		/// <summary> This method frees the temporary LOB.
		/// 
		/// </summary>
		/// <param name="lobLocator">  the file Locator indicating the temporary file.
		/// </param>
		public virtual void  freeTemporaryLob(sbyte[] lobLocator)
		{
			String theString;
			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob.freeTemporaryLob. lobLocator is " + lobLocator;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			initializeLobdef();
			lobops = KPLOB_TMP_FREE;
			sourceLobLocator = lobLocator;
			marshalFunHeader();
			marshalOlobops();

			receiveReply();

			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob.freeTemporaryLob.";
				OracleLog.print(this, 32, 512, 16, theString);
			}
		}
		/************************/
		/* CONNECTION open/close*/
		/************************/
		/// <summary> This method open the locator specified by locator.
		/// 
		/// </summary>
		/// <param name="mode">The mode is one of the fields KOKL_ORDONLY or
		/// KOKL_ORDWR.
		/// </param>
		/// <returns>   true if the open works else false.
		/// </returns>
		protected internal virtual bool _open(sbyte[] locator, int mode, int lobops)
		{
			String theString;
			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob._open. lobLocator is " + locator + ". mode is " + mode + ". lobops is " + lobops;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			var theDidOpen = 0;
			// Byte 7 of the locator carries client-side flags; when KOLBLTMP is set the open state
			// lives only in this byte and no server round trip is made.
			if ((locator[7] & KOLBLTMP) == KOLBLTMP)
			{
				// client-server
				if ((locator[7] & KOLBLOPEN) == KOLBLOPEN)
				{
					// opencheck server flag
					DBError.check_error(401);
				}
				else
				{
					// The open flag is set before the read-write flag so that both are present
					// together for a KOKL_ORDWR open, and a later _close can clear them together.
					locator[7] |= KOLBLOPEN;
					if (mode == KOKL_ORDWR)
					{
						// client-server
						locator[7] |= KOLBLRDWR;
					}
					theDidOpen = 1;
				}
			}
			else
			{
				initializeLobdef();
				sourceLobLocator = locator;
				this.lobops = lobops;
				// The mode travels to the server in the amount field; on return the same field
				// holds the server's answer, and any non-zero value counts as opened.
				lobamt = mode;
				sendLobamt = true;

				marshalFunHeader();
				marshalOlobops();

				receiveReply();
				if (lobamt != 0)
				{
					theDidOpen = 1;
				}
			}

			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob._open. didOpen is " + (theDidOpen != 0);
				OracleLog.print(this, 32, 512, 16, theString);
			}

			return (theDidOpen != 0) ? true : false;
		}


		/// <summary> This method closes the locators.
		/// 
		/// </summary>
		/// <param name="locator">  This gives indirect information about the Connection and the lob and is supposed to be closed.
		/// </param>
		/// <returns> true if the close operation worked else false.
		/// </returns>
		protected internal virtual bool _close(sbyte[] locator, int lobops)
		{
			// This starts at 1 and nothing below lowers it, so a close that returns without
			// throwing always reports true.
			var theIsClosed = 1;

			String theString;
			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob._close. lobLocator is " + locator + ". lobops is " + lobops;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			if ((locator[7] & KOLBLTMP) == KOLBLTMP)
			{
				// client-server
				if ((locator[7] & KOLBLOPEN) != KOLBLOPEN)
				{
					// opencheck server flag
					DBError.check_error(401);
				}
				else
				{
					// Both flags are cleared in one step, so a later _open starts from a plain
					// closed state whatever mode was used before.
					locator[7] &= (sbyte)~(KOLBLOPEN | KOLBLRDWR);
				}
			}
			else
			{
				initializeLobdef();
				sourceLobLocator = locator;
				this.lobops = lobops;

				marshalFunHeader();
				marshalOlobops();

				receiveReply();
			}

			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob._close. isClosed is " + (theIsClosed != 0);
				OracleLog.print(this, 32, 512, 16, theString);
			}

			return (theIsClosed != 0) ? true : false;
		}

		/// <summary> This method returns true  if the locator is open else returns false.
		/// 
		/// </summary>
		/// <param name="locator">  This is the OracleLob field that specifies the Locator.
		/// </param>
		/// <returns> boolean, true if open, false if closed.
		/// </returns>
		protected internal virtual bool _isOpen(sbyte[] locator, int lobops)
		{
			var closed = 0;

			String theString;
			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob._isOpen. lobLocator is " + locator + ". lobops is " + lobops;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			if ((locator[7] & KOLBLTMP) == KOLBLTMP)
			{
				// client-server
				if ((locator[7] & KOLBLOPEN) == KOLBLOPEN)
				{
					// For a locator that is only marked on the client, the open flag alone answers
					// the question and no server call is made.
					closed = 1;
				}
			}
			else
			{
				initializeLobdef();
				sourceLobLocator = locator;
				this.lobops = lobops;
				// Setting nullO2U asks the server to return the null indicator; unmarshalTTIRPA
				// turns a non-zero indicator into lobnull, which is read here as "open".
				nullO2U = true;

				marshalFunHeader();
				marshalOlobops();

				receiveReply();
				closed = lobnull ? 1 : 0;
			}

			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob._isOpen. lobOpen is " + (closed != 0);
				OracleLog.print(this, 32, 512, 16, theString);
			}

			return (closed != 0) ? true : false;
		}


		/// <summary> This method initializes the v8TTILob in case it is used from some other
		/// function.
		/// </summary>
		public virtual void initializeLobdef()
		{
			String theString;
			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob.initializeLobdef";
				OracleLog.print(this, 32, 512, 16, theString);
			}

			sourceLobLocator = null;
			destinationLobLocator = null;
			sourceOffset = 0L;
			destinationOffset = 0L;
			destinationLength = 0;
			characterSet = 0;
			lobamt = 0L;
			lobnull = false;
			lobops = 0L;
			lobscn = null;
			lobscnl = 0;
			inBuffer = null;
			outBuffer = null;
			nullO2U = false;
			sendLobamt = false;
			varWidthChar = false;
			lobBytesRead = 0L;

			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob.initializeLobdef";
				OracleLog.print(this, 32, 512, 16, theString);
			}
		}


		/// <summary> This method marshals the ttc7 file datastructure to be sent to the
		/// the server.
		/// </summary>
		public virtual void marshalOlobops()
		{
			const bool SEND_LOBAMT_IS_TRUE = true;
			const bool IS_NULL_TO_UNMARSHAL = true;
			String theString;
			int sourceLocatorLength = 0;
			int i;

			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob.marshalOlobops: lobdef contents ==> lobsrc is " + sourceLobLocator + ". lobdst is " + destinationLobLocator + ". lobsoff is " + sourceOffset + ". destinationLength is " + destinationLength + ". lobdoff is " + destinationOffset + ". lobchr is " + characterSet + ". lobamt is " + lobamt + ". lobnull is " + lobnull + ". lobops is " + lobops + ". sendLobamt is " + sendLobamt;
				OracleLog.print(this, 32, 512, 16, theString);
			}

			//in order of the protocol spec.
			if (sourceLobLocator != null)
			{
				sourceLocatorLength = sourceLobLocator.Length;
				meg.marshalPTR();
			}
			else
			{
				meg.marshalNULLPTR();
			}
			meg.marshalSB4(sourceLocatorLength);

			if (destinationLobLocator != null)
			{
				// destinationLength is replaced by the actual array length, so the caller's value
				// is used only when no destination locator is set.
				destinationLength = destinationLobLocator.Length;
				meg.marshalPTR();
			}
			else
			{
				meg.marshalNULLPTR();
			}
			meg.marshalSB4(destinationLength);

			meg.marshalUB4(sourceOffset);
			meg.marshalUB4(destinationOffset);

			if (characterSet != 0)
			{
				meg.marshalPTR();
			}
			else
			{
				meg.marshalNULLPTR();
			}

			if (sendLobamt == SEND_LOBAMT_IS_TRUE)
			{
				// send lobamt -> server
				meg.marshalPTR();
			}
			else
			{
				meg.marshalNULLPTR();
			}

			if (nullO2U == IS_NULL_TO_UNMARSHAL)
			{
				// is this locator null -> client is_null?
				meg.marshalPTR();
			}
			else
			{
				meg.marshalNULLPTR();
			}

			meg.marshalUB4(lobops);

			// lobscnl gives the count of lobscn entries sent below; with lobscnl non-zero, lobscn
			// must hold at least that many elements.
			if (lobscnl != 0)
			{
				meg.marshalPTR();
			}
			else
			{
				meg.marshalNULLPTR();
			}
			meg.marshalSB4(lobscnl);

			if (sourceLobLocator != null)
			{
				meg.marshalB1Array(sourceLobLocator);
			}

			if (destinationLobLocator != null)
			{
				meg.marshalB1Array(destinationLobLocator);
			}
			if (characterSet != 0)
			{
				meg.marshalUB2(characterSet);
			}

			// This must match the pointer flag sent above for the amount field, or the server
			// would read the following fields out of place.
			if (sendLobamt == SEND_LOBAMT_IS_TRUE)
			{
				// send lobamt -> server
				meg.marshalUB4(lobamt);
			}

			if (lobscnl != 0)
			{
				for (i = 0; i < lobscnl; i++)
				{
					meg.marshalUB4(lobscn[i]);
				}
			}

			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob.marshalOlobops.";
				OracleLog.print(this, 32, 512, 16, theString);
			}
		}
		/// <summary> This method receives the reply from the server
		/// and stores the data appropriately.
		/// 
		/// </summary>
		public virtual void receiveReply()
		{
			String theString;
			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob.receiveReply.";
				OracleLog.print(this, 32, 512, 16, theString);
			}

			var theMessageCode = 0;
			// Messages are read until an error or end-of-call message; parameter and lob data
			// messages can arrive in any order before that.
			while (true)
			{
				theMessageCode = meg.unmarshalSB1();

				switch (theMessageCode)
				{
					case 4:	/* error message */
						oer.init();
						oer.unmarshal();
						rowsProcessed = oer.getCurRowNumber();
						// Return code 1403 ends the reply without raising an error, so reading
						// past the end of the lob returns normally with whatever amount was
						// received.
						if (oer.getRetCode() == 1403)
						{
							goto loopbreak;
						}

						oer.processError();
						goto loopbreak;

					case 8:	/* return parameters */
						unmarshalTTIRPA();
						break;

					case 14:	/* lob data */
						// Variable-width clob data is read with a separate routine; choosing the
						// wrong one would misread the stream.
						if (!varWidthChar) // narrow or wide charactersets
						{
							lobBytesRead = lobd.unmarshalLobData(outBuffer);
						}
						else // UTF16 or UTF8 which need a different unmarshal routine.
						{
							lobBytesRead = lobd.unmarshalClobUB2(outBuffer);
						}
						break;

					case 9:	/* end of call */
						goto loopbreak;

					default:
						// Any unknown message code is treated as a protocol error; the goto below
						// is never reached because check_error throws.
						DBError.check_error(401);
						// Note: check_error() will throw an exception.
						goto loopbreak;
				}
			}
			loopbreak:
			;


			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob.receiveReply.";
				OracleLog.print(this, 32, 512, 16, theString);
			}
		}


		/// <summary> This method unmarshals the return parameters that come back from the
		/// database server for LOB manipulations in the DBMS.
		/// </summary>
		public virtual void unmarshalTTIRPA()
		{
			String theString;
			const bool SEND_LOBAMT_IS_TRUE = true;
			const bool SEND_NULL_O2U_IS_TRUE = true;
			if (OracleLog.TRACE)
			{
				theString = "Entering v8TTILob.unmarshalTTIRPA";
				OracleLog.print(this, 32, 512, 16, theString);
			}

			int numsrc;
			if (sourceLobLocator != null)
			{
				numsrc = sourceLobLocator.Length;
				// The returned source locator is copied into the caller's array in place, so
				// updates to it from the server, such as flag bytes, reach the caller's locator
				// object.
				meg.getNBytes(sourceLobLocator, 0, numsrc);
			}
			if (destinationLobLocator != null)
			{
				// The destination locator is read with its own length prefix and replaces the
				// array instead of overwriting it.
				numsrc = meg.unmarshalSB2();
				destinationLobLocator = meg.unmarshalNBytes(numsrc);
			}
			if (characterSet != 0)
			{
				characterSet = meg.unmarshalSB2();
			}

			// These reads must follow the same order and conditions as the pointers sent by
			// marshalOlobops; a mismatch would shift every later field.
			if (sendLobamt == SEND_LOBAMT_IS_TRUE)
			{
				lobamt = meg.unmarshalUB4();
			}

			if (nullO2U == SEND_NULL_O2U_IS_TRUE)
			{
				numsrc = meg.unmarshalSB2();
				// Any non-zero indicator value, not only one, sets lobnull.
				if (numsrc != 0)
				{
					lobnull = true;
				}
			}

			if (lobscnl != 0)
			{
				for (numsrc = 0; numsrc < lobscnl; numsrc++)
				{
					lobscn[numsrc] = meg.unmarshalSB4();
				}
			}

			if (OracleLog.TRACE)
			{
				theString = "Exiting v8TTILob.unmarshalTTIRPA: lobdef contents ==> lobsrc is " + sourceLobLocator + ". lobdst is " + destinationLobLocator + ". lobsoff is " + sourceOffset + ". lobdoff is " + destinationOffset + ". lobchr is " + characterSet + ". lobamt is " + lobamt + ". lobnull is " + lobnull + ". lobops is " + lobops;
				OracleLog.print(this, 32, 512, 16, theString);
			}
		}
	}
}
