/*
 * Moves LOB contents between caller buffers and the marshaling engine as length-prefixed pieces of
 * at most 252 bytes. The marshal methods write the opcode, then either one piece or, for longer
 * data, a 254 marker, a run of full pieces and a closing zero byte. The unmarshal methods run a
 * small state machine that accepts the same two layouts. The UB2 variants carry two-byte
 * characters, each framed as its own three-byte item, so 84 characters fill one 252-byte piece.
 */
using com.ms.vjsharp.cor;
namespace oracle.jdbc.ttc7
{
	using oracle.jdbc.driver;
	using java.sql;

	using java.io;


	public class v8TTILobd : TTIMsg
	{
		/// <summary>
		/// States of the unmarshal loops: 0 reads the first length byte, 1 copies a single unmarked
		/// piece, 2 reads the next piece length inside a marked run, 3 copies that piece, and 4
		/// ends the loop.
		/// </summary>
		private const int LOBD_STATE0 = 0;
		private const int LOBD_STATE1 = 1;
		private const int LOBD_STATE2 = 2;
		private const int LOBD_STATE3 = 3;
		private const int LOBD_STATE_EXIT = 4;

		/// <summary>
		/// Length byte value that opens a multi-piece run; such a run ends with a zero length byte.
		/// </summary>
		private const short TTCG_LNG = 254;
		/// <summary>
		/// Largest number of data bytes in one piece, so each length prefix fits in a single byte.
		/// </summary>
		private const short LOBDATALENGTH = 252;

		private static sbyte[] ucs2Char = new sbyte[2];

		public v8TTILobd(MAREngine tmpMeg):base((sbyte) 14)
		{
			this.setMarshalingEngine(tmpMeg);
		}


		/// <summary>
		/// TTC as client 
		/// </summary>
		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void  marshalLobData(sbyte[] inBuffer, long inLength)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, 512, 16, "Entering v8TTILobd.marshalLobData. inBuffer is " + inBuffer);
			long tmpInLength = inLength;
			int lengthIndicator = 0;

			// piggyback LOB opcode
			marshalTTCcode();

			// Example: 600 bytes go out as 254, then 252 and 252 bytes, then 96 and its 96 bytes,
			// then 0. Exactly 252 bytes go out as one piece with no marker, and 0 bytes send only
			// the opcode.
			if (tmpInLength > LOBDATALENGTH)
			{
				lengthIndicator = 1;
				meg.marshalUB1((short) TTCG_LNG);
			}

			long dataCounter = 0;
			while (tmpInLength > LOBDATALENGTH)
			{
				meg.marshalUB1((short) LOBDATALENGTH);
				// The source offset is the count of full pieces already sent times 252, so the
				// pieces cover inBuffer in order.
				meg.marshalB1Array(inBuffer, (int) (dataCounter * LOBDATALENGTH), LOBDATALENGTH);
				tmpInLength -= LOBDATALENGTH;
				dataCounter += 1;
			}

			if (tmpInLength > 0)
			{
				meg.marshalUB1((short) tmpInLength);
				meg.marshalB1Array(inBuffer, (int) (dataCounter * LOBDATALENGTH), (int) tmpInLength);
			}

			// TTCG record
			if (lengthIndicator == 1)
			{
				meg.marshalUB1((short) 0);
			}

			if (OracleLog.TRACE)
				OracleLog.print(this, 32, 512, 16, "Exiting v8TTILobd.marshalLobData.");
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void  marshalLobDataUB2(sbyte[] inBuffer, long inLength)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, 512, 16, "Entering v8TTILobd.marshalLobDataUB2. inBuffer is " + inBuffer);
			long tmpInLength = inLength;
			int lengthIndicator = 0;

			// piggyback LOB opcode
			marshalTTCcode();

			// inLength counts two-byte characters; each costs three wire bytes (a length byte of 2
			// plus its two bytes), so 84 characters make one 252-byte piece.
			if (tmpInLength > 84)
			{
				lengthIndicator = 1;
				meg.marshalUB1((short) TTCG_LNG);
			}

			long dataCounter = 0;
			while (tmpInLength > 84)
			{
				meg.marshalUB1((short) 252);
				for (int i = 0; i < 84; i++)
				{
					meg.marshalUB1((short) 2);
					// Character i of piece dataCounter starts at byte (dataCounter * 84 + i) * 2
					// of inBuffer.
					meg.marshalB1Array(inBuffer, (int) (dataCounter * 84 * 2 + i * 2), 2);
				}
				tmpInLength -= 84;
				dataCounter += 1;
			}

			if (tmpInLength > 0)
			{
				// At most 84 characters remain here, so three bytes each stays within 252.
				// Example: 100 characters leave 16 after one full piece, sent with length 48 from
				// byte 168.
				long num = tmpInLength * 3;
				meg.marshalUB1((short) num);

				for (int i = 0; i < tmpInLength; i++)
				{
					meg.marshalUB1((short) 2);
					meg.marshalB1Array(inBuffer, (int) (dataCounter * 84 * 2 + i * 2), 2);
				}
			}

			// TTCG record
			if (lengthIndicator == 1)
			{
				meg.marshalUB1((short) 0);
			}

			if (OracleLog.TRACE)
				OracleLog.print(this, 32, 512, 16, "Exiting v8TTILobd.marshalLobDataUB2.");
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual long unmarshalLobData(sbyte[] outBuffer)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, 512, 16, "Entering v8TTILobd.unmarshalLobData. outBuffer is " + outBuffer);
			long bytesRead = 0;
			long bytesBufferCounter = 0;
			int len = 0;

			int state = LOBD_STATE0;

			while (state != LOBD_STATE_EXIT)
			{
				switch (state - LOBD_STATE0)
				{
					case LOBD_STATE0:
						len = meg.unmarshalUB1();
						// A first byte of 254 means a run of pieces follows; any other value is
						// the length of the only piece.
						if (len == TTCG_LNG)
						{
							state = LOBD_STATE2;
						}
						else
						{
							state = LOBD_STATE1;
						}
						break;

					case LOBD_STATE1:
						// A single piece is copied to the start of outBuffer, which must be large
						// enough to hold it.
						meg.getNBytes(outBuffer, (int) bytesBufferCounter, len);
						bytesRead += len;
						state = LOBD_STATE_EXIT;
						break;

					case LOBD_STATE2:
						len = meg.unmarshalUB1();
						if (len > 0)
						{
							state = LOBD_STATE3;
						}
						else
						{
							state = LOBD_STATE_EXIT;
						}
						break;

					case LOBD_STATE3:
						meg.getNBytes(outBuffer, (int) bytesBufferCounter, len);
						bytesRead += len;
						// Advancing the write offset places the next piece directly after this
						// one; the returned total is the sum of all piece lengths.
						bytesBufferCounter += len;
						state = LOBD_STATE2;
						break;
				}
			}

			if (OracleLog.TRACE)
				OracleLog.print(this, 32, 512, 16, "Exiting v8TTILobd.unmarshalLobData. bytesRead is " + bytesRead);
			return bytesRead;
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual long unmarshalClobUB2(sbyte[] outBuffer)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 32, 512, 16, "Entering v8TTILobd.unmarshalClobB2. outBuffer is " + outBuffer);
			long bytesRead = 0;
			long bytesBufferCounter = 0;
			int len = 0;
			int tmpBytesRead = 0;
			int Bytesread = 0;

			int state = LOBD_STATE0;

			while (state != LOBD_STATE_EXIT)
			{
				switch (state - LOBD_STATE0)
				{
					case LOBD_STATE0:
						len = meg.unmarshalUB1();
						if (len == TTCG_LNG)
						{
							state = LOBD_STATE2;
						}
						else
						{
							state = LOBD_STATE1;
						}
						break;

					case LOBD_STATE1:
						tmpBytesRead = 0;
						while (tmpBytesRead < len)
						{
							// Each call places one two-byte character at the current offset, and
							// its return value is summed until it reaches the piece length, so the
							// returned total counts wire bytes rather than the bytes written to
							// outBuffer.
							Bytesread = meg.unmarshalUCS2(outBuffer, bytesBufferCounter);
							tmpBytesRead += Bytesread;
							bytesBufferCounter += 2;
						}
						bytesRead += len;
						state = LOBD_STATE_EXIT;
						break;

					case LOBD_STATE2:
						len = meg.unmarshalUB1();
						if (len > 0)
						{
							state = LOBD_STATE3;
						}
						else
						{
							state = LOBD_STATE_EXIT;
						}
						break;

					case LOBD_STATE3:
						tmpBytesRead = 0;
						while (tmpBytesRead < len)
						{
							Bytesread = meg.unmarshalUCS2(outBuffer, bytesBufferCounter);
							tmpBytesRead += Bytesread;
							bytesBufferCounter += 2;
						}
						bytesRead += len;
						state = LOBD_STATE2;
						break;
				}
			}


			if (OracleLog.TRACE)
				OracleLog.print(this, 32, 512, 16, "Exiting v8TTILobd.unmarshalClobUB2. bytesRead is " + bytesRead);
			return bytesRead;
		}
	}
}
