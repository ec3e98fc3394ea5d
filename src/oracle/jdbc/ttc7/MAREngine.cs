/*
 * Encodes integers, pointers and length-prefixed character data onto a network output stream and
 * decodes them from its input stream, with the byte layout chosen by the TTCTypeRep held in types.
 * For integers, bit 1 of types.rep[index] means a length byte precedes only the significant bytes,
 * and bit 2 means those bytes travel in reversed order. Every network read retries after sending a
 * reset when a BreakNetException arrives, and turns a NetException into an IOException. The
 * scratch arrays tmpBuffer1–4, retLen and ignored are instance fields reused by every call, so
 * each call overwrites what the last one left there.
 */
using System;
using oracle.jdbc.ttc7;
using oracle.jdbc.dbaccess;
using oracle.net.ns;

#pragma warning disable 108


namespace oracle.jdbc.ttc7
{
	public class MAREngine
	{
		// Constants
		public const int TTCC_MXL = 252;
		/// <summary>
		/// The values 253, 254 and 255 are also used as literals below: escapeSequenceNull reports
		/// 253 as error 401 and treats 255 as null, and 254 opens the chunked character format.
		/// </summary>
		public const int TTCC_ESC = 253;
		public const int TTCC_LNG = 254;
		public const int TTCC_ERR = 255;
		public const int TTCC_MXIN = 64;
		public const sbyte TTCLXMULTI = 1;
		public const sbyte TTCLXMCONV = 2;
		// Fields
		public TTCTypeRep types;
		/// <summary>
		/// Besides supplying the streams, net is used to send a reset whenever a read is
		/// interrupted by a BreakNetException.
		/// </summary>
		public Communication net;
		public TTCConversion conv;
		public sbyte proSvrVer;
		protected internal java.io.InputStream inStream;
		protected internal java.io.OutputStream outStream;
		/// <summary>
		/// Sink for bytes that do not fit the caller's buffer; 255 bytes covers any one chunk,
		/// because a chunk's length comes from a single byte.
		/// </summary>
		internal readonly sbyte[] ignored;
		/// <summary>
		/// Scratch arrays sized 1 to 4 bytes, shared by value2Buffer and buffer2Value so
		/// fixed-width integers need no allocation; their contents are only valid until the next
		/// marshal or unmarshal call.
		/// </summary>
		internal readonly sbyte[] tmpBuffer1;
		internal readonly sbyte[] tmpBuffer2;
		internal readonly sbyte[] tmpBuffer3;
		internal readonly sbyte[] tmpBuffer4;
		/// <summary>
		/// Receives the decoded length from unmarshalCLR when the public caller supplies no array
		/// of its own.
		/// </summary>
		internal readonly int[] retLen;
		// Methods
		protected internal static string toHex( long value, int byteCount )
		{
			string hex = null;
			// Masks value to byteCount bytes, pads the hex on the left with zeros and keeps the
			// last 2*byteCount digits; e.g. toHex(0x1A, 2) builds "00001a", keeps "001a" and
			// returns "0x001a".
			switch (byteCount)
			{
				case 1:
					hex = new java.lang.StringBuffer( "00" ).append( java.lang.Long.toString( value & Byte.MaxValue, 16 ) ).ToString();
					break;
				case 2:
					hex = new java.lang.StringBuffer( "0000" ).append( java.lang.Long.toString( value & 65535, 16 ) ).ToString();
					break;
				case 3:
					hex = new java.lang.StringBuffer( "000000" ).append( java.lang.Long.toString( value & 16777215, 16 ) ).ToString();
					break;
				case 4:
					hex = new java.lang.StringBuffer( "00000000" ).append( java.lang.Long.toString( value & 4294967295L, 16 ) ).ToString();
					break;
				case 5:
					hex = new java.lang.StringBuffer( "0000000000" ).append( java.lang.Long.toString( value & 1099511627775L, 16 ) ).ToString();
					break;
				case 6:
					hex = new java.lang.StringBuffer( "000000000000" ).append( java.lang.Long.toString( value & 281474976710655L, 16 ) ).ToString();
					break;
				case 7:
					hex = new java.lang.StringBuffer( "00000000000000" ).append( java.lang.Long.toString( value & 72057594037927935L, 16 ) ).ToString();
					break;
				case 8:
					// Eight bytes are built from two 4-byte halves; Substring(2) drops the second
					// half's "0x", so the result is "0x" followed by 16 digits.
					return new java.lang.StringBuffer( "" + ( toHex( value >> 32, 4 ) ) ).append( toHex( value, 4 ).Substring( 2 ) ).ToString();
				default:
					// Returned for any byteCount outside 1 to 8, including zero and negatives.
					return "more than 8 bytes";
			}
			return new java.lang.StringBuffer( "0x" ).append( hex.Substring( hex.Length - 2 * byteCount ) ).ToString();
		}

		protected internal static string toHex( sbyte value )
		{
			string hex;
			// Masking with 255 prints the byte unsigned, so -1 becomes "ff" and the result is
			// "0xff".
			hex = new java.lang.StringBuffer( "00" ).append( java.lang.Integer.toHexString( value & (int) Byte.MaxValue ) ).ToString();
			return new java.lang.StringBuffer( "0x" ).append( hex.Substring( hex.Length - 2 ) ).ToString();
		}

		protected internal static string toHex( short value )
		{
			return toHex( (long) value, 2 );
		}

		protected internal static string toHex( int value )
		{
			return toHex( (long) value, 4 );
		}

		protected internal static string toHex( sbyte[] bytes, int length )
		{
			if ( bytes == null )
				return "null";

			if ( length > bytes.Length )
				return "byte array not long enough";

			string str = "[";
			int index;
			// At most 64 bytes are printed, each followed by a space, with "..." appended when
			// more exist, e.g. "[0x01 0x02 ]".
			int shown = java.lang.Math.min( 64, length );
			for ( index = 0;( index < shown );index = 1 + index )
			{
				str = new java.lang.StringBuffer( "" + str ).append( toHex( bytes[index] ) ).append( " " ).ToString();
			}

			if ( shown < length )
				str = new java.lang.StringBuffer( "" + str ).append( "..." ).ToString();

			return new java.lang.StringBuffer( "" + str ).append( "]" ).ToString();
		}

		protected internal static string toHex( sbyte[] bytes )
		{
			if ( bytes == null )
				return "null";

			return toHex( bytes, bytes.Length );
		}

		public MAREngine( Communication communication )
		{
			
			ignored = new sbyte[255];
			tmpBuffer1 = new sbyte[1];
			tmpBuffer2 = new sbyte[2];
			tmpBuffer3 = new sbyte[3];
			tmpBuffer4 = new sbyte[4];
			retLen = new int[1];
			// A null communication is reported as error 433 through DBError.check_error.
			if ( communication == null )
				DBError.check_error( 433 );

			net = communication;
			try
			{
				inStream = communication.getInputStream();
				outStream = communication.getOutputStream();
			}
			catch ( NetException e )
			{
				// Stream lookup failures reach the caller as IOException carrying the NetException
				// message.
				java.io.IOException ioException = new java.io.IOException( e.getMessage() );
				throw ioException;
			}
			this.types = new TTCTypeRep();
			// types must be set up before any marshal or unmarshal call, since all of them read
			// types.rep.
			types.setRep( 1, 2 );
		}

		public virtual void initBuffers()
		{
		}

		protected internal virtual void marshalSB1( sbyte value )
		{
			outStream.write( (int) value );
		}

		protected internal virtual void marshalUB1( short value )
		{
			// Only the low byte is sent, so 300 goes out as 44.
			outStream.write( (int) (sbyte) ( value & 255 ) );
		}

		protected internal virtual void marshalSB2( short value )
		{
			// Rep index 1 governs 2-byte values; value2Buffer may already have written a length
			// byte, and a count of 0 means that length byte was the entire encoding.
			int length = value2Buffer( (int) value, tmpBuffer2, 1 );
			if ( length != 0 )
				outStream.write( tmpBuffer2, 0, length );

		}

		protected internal virtual void marshalUB2( int value )
		{
			marshalSB2( (short) ( value & 65535 ) );
		}

		protected internal virtual void marshalSB4( int value )
		{
			int length = value2Buffer( value, tmpBuffer4, 2 );
			if ( length != 0 )
				outStream.write( tmpBuffer4, 0, length );

		}

		protected internal virtual void marshalUB4( long value )
		{
			// AND with -1L keeps the whole long and the int cast keeps its low 32 bits, so
			// 0x1_0000_0005 is sent as 5.
			marshalSB4( (int) ( value & (long) ( -1 ) ) );
		}

		protected internal virtual void marshalSWORD( int value )
		{
			marshalSB4( value );
		}

		protected internal virtual void marshalUWORD( long value )
		{
			marshalSB4( (int) ( value & (long) ( -1 ) ) );
		}

		protected internal virtual void marshalB1Array( sbyte[] bytes )
		{
			// An empty array writes nothing; the offset/length overload below checks only the
			// array length, not the length argument.
			if ( bytes.Length > 0 )
			{
				outStream.write( bytes );
			}

		}

		protected internal virtual void marshalB1Array( sbyte[] bytes, int offset, int length )
		{
			if ( bytes.Length > 0 )
			{
				outStream.write( bytes, offset, length );
			}

		}

		protected internal virtual void marshalUB4Array( long[] values )
		{
			for ( int index = 0;( index < values.Length );index = 1 + index )
			{
				marshalSB4( (int) ( values[index] & (long) ( -1 ) ) );
			}

		}

		/// <summary>
		/// A pointer is encoded as the flag 1 for present or 0 for absent, in addPtr's format.
		/// </summary>
		public virtual void marshalO2U( bool value )
		{
			if ( value )
				
			{
				addPtr( 1 );
			}
			else 
			{
				addPtr( 0 );
			}
		}

		public virtual void marshalNULLPTR()
		{
			addPtr( 0 );
		}

		public virtual void marshalPTR()
		{
			addPtr( 1 );
		}

		protected internal virtual void marshalCHR( sbyte[] bytes )
		{
			if ( bytes.Length > 0 )
			{
				// With character-set conversion in effect the data gets CLR length framing;
				// otherwise the raw bytes go out with no length.
				if ( types.isConvNeeded() )
				{
					marshalCLR( bytes, bytes.Length );
				}
				else 
				{
					outStream.write( bytes );
				}
			}
		}

		protected internal virtual void marshalCLR( sbyte[] bytes, int length )
		{
			// Data over 64 bytes is sent as the 254 marker (-2 is 0xFE), then chunks of at most 64
			// bytes each led by its length byte, then a 0 terminator; e.g. 150 bytes become 254,
			// 64+64 bytes, 64+64 bytes, 22+22 bytes, 0.
			if ( length > 64 )
				
			{
				int written;
				outStream.write( -2 );
				written = 0;
				do
				{
					int remaining = length - written;
					int chunk = ( remaining <= 64 ) ? remaining : 64;
					outStream.write( (int) (sbyte) ( chunk & 255 ) );
					outStream.write( bytes, written, chunk );
					written += chunk;
				}while ( ( written < length ) );

				outStream.write( 0 );
			}
			else 
			{
				// Short data gets a single length byte ahead of it.
				outStream.write( (int) (sbyte) ( length & 255 ) );
				if ( bytes.Length != 0 )
				{
					outStream.write( bytes );
				}

			}
		}

		public virtual void marshalDALC( sbyte[] bytes )
		{
			// A null or empty array is encoded as one zero byte.
			if ( ( ( bytes == null ) || ( bytes.Length < 1 ) ) )
				
			{
				outStream.write( 0 );
			}
			else 
			{
				// The 4-byte length precedes the CLR-framed data, which carries its own chunk
				// lengths as well.
				marshalSB4( -1 & bytes.Length );
				marshalCLR( bytes, bytes.Length );
			}
		}

		protected internal virtual void addPtr( sbyte value )
		{
			// Rep index 3 decides the pointer width: with bit 1 set the flag is one raw byte;
			// otherwise it goes through value2Buffer into 4 bytes, and since bit 1 is clear there
			// no length byte is written.
			if ( ( types.rep[3] & 1 ) > 0 )
				
			{
				outStream.write( (int) value );
			}
			else 
			{
				int length = value2Buffer( (int) value, tmpBuffer4, 3 );
				if ( length != 0 )
				{
					outStream.write( tmpBuffer4, 0, length );
				}

			}
		}

		/// <summary>
		/// Splits value into buffer.Length bytes, most significant first, and returns how many of
		/// them the caller must write. With bit 1 of types.rep[repIndex] set, leading zero bytes
		/// are dropped and the count is written straight to outStream as a length byte; e.g. 5 in a
		/// 2-byte buffer: the high 0 is skipped, buffer[0] ends as 5, 1 is written and 1 returned.
		/// A value of 0 writes length 0 and returns 0, which is why callers check for 0 before
		/// writing.
		/// </summary>
		protected internal virtual sbyte value2Buffer( int value, sbyte[] buffer, sbyte repIndex )
		{
			int skipping = 1;
			int count = 0;
			for ( int shift = buffer.Length - 1;( shift >= 0 );shift = -1 + shift )
			{
				buffer[count] = (sbyte) ( ( value >> 8 * shift ) & 255 );
				if ( ( types.rep[repIndex] & 1 ) > 0 )
				{
					if ( ( ( skipping == 0 ) || ( buffer[count] != 0 ) ) )
					{
						skipping = 0;
						count = (sbyte) ( count + 1 );
					}

				}

				if ( ! ( ( types.rep[repIndex] & 1 ) > 0 ) )
				{
					count = (sbyte) ( count + 1 );
				}
			}

			if ( ( types.rep[repIndex] & 1 ) > 0 )
				
			{
				outStream.write( count );
			}

			// Bit 2 reverses only the significant bytes kept, so the low byte comes first.
			if ( ( types.rep[repIndex] & 2 ) > 0 )
			{
				reverseArray( buffer, (sbyte) count );
			}

			return (sbyte) count;
		}

		protected internal virtual void reverseArray( sbyte[] buffer, sbyte length )
		{
			// Swaps in place over the first length bytes; a middle byte of odd length stays put.
			for ( int index = 0;( index < length / 2 );index = 1 + index )
			{
				int swap = buffer[index];
				buffer[index] = buffer[length - 1 - index];
				buffer[length - 1 - index] = (sbyte) swap;
			}

		}

		public virtual sbyte unmarshalSB1()
		{
			// The unsigned byte is reinterpreted as signed, so 200 becomes -56.
			int value = (sbyte) ( this.unmarshalUB1() );
			return (sbyte) value;
		}

		public virtual short unmarshalUB1()
		{
			int value = 0;
			try
			{
				// A BreakNetException causes a reset and a retry of the same read, so an interrupt
				// does not lose the byte.
				while ( true )
				{
					try
					{
						value = (short) inStream.read();
						break;
					}
					catch ( BreakNetException )
					{
						this.net.sendReset();
					}
				}
			}
			catch ( NetException e )
			{
				java.io.IOException ioException = new java.io.IOException( e.getMessage() );
				throw ioException;
			}

			// read() returns -1 at end of stream, which is reported as error 410.
			if ( value < 0 )
			{
				DBError.check_error( 410 );
			}

			return (short) value;
		}

		public virtual short unmarshalSB2()
		{
			// The 16-bit unsigned value is reinterpreted as signed, so 0xFFFF becomes -1.
			int value = (short) ( this.unmarshalUB2() );
			return (short) value;
		}

		public virtual int unmarshalUB2()
		{
			int value = (int) ( this.buffer2Value( (sbyte) 1 ) );
			// Keeps the low 16 bits of whatever buffer2Value decoded with rep index 1.
			return value & 65535;
		}

		internal virtual int unmarshalUCS2( sbyte[] buffer, long offset )
		{
			int value = this.unmarshalUB2();
			// The decoded value is split high byte first into tmpBuffer2.
			tmpBuffer2[0] = (sbyte) ( ( value & 65280 ) >> 8 );
			tmpBuffer2[1] = (sbyte) ( value & Byte.MaxValue );
			// Both bytes are stored only when offset and offset+1 both lie inside buffer;
			// otherwise nothing is stored but the return value is still computed.
			if ( ( offset + 1L < buffer.Length ) )
			{
				buffer[(int) offset] = tmpBuffer2[0];
				buffer[(int) ( offset + 1L )] = tmpBuffer2[1];
			}

			// 3 when the high byte is nonzero, 2 when only the low byte is, 1 for zero; e.g.
			// 0x0041 gives 2.
			return ( tmpBuffer2[0] != 0 ) ? 3 : ( ( tmpBuffer2[1] != 0 ) ? 2 : 1 );
		}

		public virtual int unmarshalSB4()
		{
			// The int cast keeps the low 32 bits of the decoded long.
			int value = (int) ( this.unmarshalUB4() );
			return value;
		}

		public virtual long unmarshalUB4()
		{
			long value = this.buffer2Value( (sbyte) 2 );
			return value;
		}

		public virtual int unmarshalSB4( sbyte[] bytes )
		{
			long value;
			 // Decodes with rep index 2 from the given array instead of the network, so no retries
			 // or reset apply.
			 value = this.buffer2Value( 2, new java.io.ByteArrayInputStream( bytes ) );
			return (int) value;
		}

		public virtual int unmarshalRefCursor( sbyte[] bytes )
		{
			int cursor = this.unmarshalSB4( bytes );
			return cursor;
		}

		public virtual int unmarshalSWORD()
		{
			int value = (int) ( this.unmarshalUB4() );
			return value;
		}

		public virtual long unmarshalUWORD()
		{
			long value = this.unmarshalUB4();
			return value;
		}

		public virtual sbyte[] unmarshalNBytes( int count )
		{
			int size = count;
			// A negative count raises NegativeArraySizeException before any byte is read.
			if ( count <= -1 )
			{
				throw new java.lang.NegativeArraySizeException();
			}

			sbyte[] bytes;
			
			try
			{
				bytes = new sbyte[size];
				while ( true )
				{
					try
					{
						// A negative return from read means end of stream and is reported as error
						// 410.
						if ( inStream.read( bytes ) < 0 )
						{
							DBError.check_error( 410 );
						}
						break;
					}
					catch ( BreakNetException )
					{
						this.net.sendReset();
					}
				}
			}
			catch ( NetException e )
			{
				java.io.IOException ioException = new java.io.IOException(  e.getMessage()  );
				throw ioException;
			}
			return bytes;
		}

		public virtual int unmarshalNBytes( sbyte[] buffer, int offset, int count )
		{
			int total;
			 // Calls getNBytes repeatedly, each time for what is still missing, until count bytes
			 // have arrived; a count of 0 reads nothing.
			 total = 0;while ( total < count ) { total += getNBytes( buffer, offset + total, count - total ); }

			return total;
		}

		/// <summary>
		/// Returns how many bytes one read produced, which can be fewer than count; unmarshalNBytes
		/// loops over this to fill the range.
		/// </summary>
		public virtual int getNBytes( sbyte[] buffer, int offset, int count )
		{
			int read = 0;
			try
			{
				while ( true )
				{
					try
					{
						if ( ( read = inStream.read( buffer, offset, count ) ) < 0 )
						{
							DBError.check_error( 410 );
						}
						break;
					}
					catch ( BreakNetException )
					{
						this.net.sendReset();
					}
				}
			}
			catch ( NetException e )
			{
				java.io.IOException ioException = new java.io.IOException( e.getMessage() );
				throw ioException;
			}
			return read;
		}

		public virtual sbyte[] getNBytes( int count )
		{
			int size = count;
			if ( count <= -1 )
			{
				throw new java.lang.NegativeArraySizeException();
			}

			sbyte[] bytes;
			
			try
			{
				bytes = new sbyte[size];
				while ( true )
				{
					try
					{
						if ( inStream.read( bytes ) < 0 )
						{
							DBError.check_error( 410 );
						}
						break;
					}
					catch ( BreakNetException )
					{
						this.net.sendReset();
					}
				}
			}
			catch ( NetException e )
			{
				java.io.IOException ioException = new java.io.IOException(  e.getMessage()  );
				throw ioException;
			}
			return bytes;
		}

		public virtual sbyte[] unmarshalTEXT( int maxLength )
		{
			int count = 0;
			if ( maxLength <= -1 )
			{
				throw new java.lang.NegativeArraySizeException();
			}

			sbyte[] buffer = new sbyte[maxLength];
			sbyte[] text;
			try
			{
				// Reads one byte at a time until a zero byte or maxLength bytes; a reset retry
				// reads into the same position again because count is not advanced.
				while ( count < maxLength )
				{
					try
					{
						if ( inStream.read( buffer, count, 1 ) < 0 )
						{
							DBError.check_error( 410 );
						}
					}
					catch ( BreakNetException )
					{
						this.net.sendReset();
						continue;
					}

					if ( buffer[count++] == 0 )
					{
						break;
					}
				}
			}
			catch ( NetException e )
			{
				java.io.IOException ioException = new java.io.IOException( e.getMessage() );
				throw ioException;
			}

			// Drops the zero terminator from the count; e.g. "AB" then 0 leaves count at 3, then
			// 2, and two bytes are copied.
			count = -1 + count;
			if ( buffer.Length == count )
			{
				text = buffer;
			}
			else
			{
				// With maxLength 0 no byte is read, count ends at -1 and this exception is thrown.
				if ( count <= -1 )
				{
					throw new java.lang.NegativeArraySizeException();
				}

				text = new sbyte[count];
				System.Array.Copy( buffer, 0, text, 0, count );
			}
			return text;
		}

		public virtual sbyte[] unmarshalCHR( int maxLength )
		{
			sbyte[] bytes;
			// Converted data arrives CLR-framed into a buffer sized maxLength times the NLS ratio
			// and is trimmed to the length in retLen; unconverted data is read as exactly
			// maxLength raw bytes.
			if ( types.isConvNeeded() )
			{
				bytes = unmarshalCLR( maxLength, retLen );
				if ( bytes.Length != retLen[0] )
				{
					int length = retLen[0];
					if ( length <= -1 )
					{
						throw new java.lang.NegativeArraySizeException();
					}

					sbyte[] trimmed = new sbyte[length];
					System.Array.Copy( bytes, 0, trimmed, 0, retLen[0] );
					bytes = trimmed;
				}

			}
			else 
			{
				bytes = getNBytes( maxLength );
			}
			return bytes;
		}

		/// <summary>
		/// Reads CLR-framed data into item.byte_value and reports the byte count in
		/// resultLength[0]. A first length byte of 0 returns at once without setting resultLength;
		/// 255 sets it to 0; 253 reports error 401; 254 starts the chunked form; any other value is
		/// the length of a single chunk.
		/// </summary>
		public virtual void unmarshalCLR( TTCItem item, int[] resultLength )
		{
			
			int length = 0;
			int longChunkSeen = 0;
			int state = -1;
			int offset = 0;
			length = this.unmarshalUB1();
			if ( length < 0 )
			{
				DBError.check_error( 401 );
			}

			if ( length == 0 )
			{
				return;
			}

			if ( this.escapeSequenceNull( length ) )
			{
				resultLength[0] = 0;
				return;
			}

			if ( ( length != 254 ) )
			{
				offset = unmarshalBuffer( item.byte_value, offset, length );
			}
			else 
			{
				// In the chunked form state -1 consumes the opening 254 marker, and a 254 read
				// right after it is taken as a 254-byte chunk. That chunk sets longChunkSeen, and
				// from then on later 254s are data too; if the first chunk was shorter, later 254s
				// are skipped as markers. A length byte of 0 or less ends the loop.
				state = -1;
				while ( true )
				{
					if ( state != -1 )
					{
						length = this.unmarshalUB1();
						if ( length <= 0 )
						{
							break;
						}
					}

					if ( length == 254 )
					{
						switch (state)
						{
							case -1:
								state = 1;
								continue;
							case 1:
								state = 0;
								break;
							case 0:
								if ( longChunkSeen != 0 )
								{
									state = 0;
								}
								else
								{
									state = 0;
									continue;
								}
								break;
						}
					}

					// Once unmarshalBuffer returns -1 the buffer is full, and the remaining chunks
					// are read into ignored so the stream stays aligned.
					if ( offset == -1 )
					{
						this.unmarshalBuffer( ignored, 0, length );
					}
					else 
					{
						offset = unmarshalBuffer( item.byte_value, offset, length );
					}

					state = 0;
					if ( ( length > 252 ) )
					{
						longChunkSeen = 1;
					}
				}
			}

			if ( ( resultLength != null ) )
			{
				if ( offset != -1 )
				{
					resultLength[0] = offset;
				}
				else 
				{
					// After an overflow the full buffer length is reported, since the bytes that
					// were discarded are not counted.
					resultLength[0] = ( item.byte_value.Length );
				}
			}
			return;
		}

		public virtual sbyte[] unmarshalCLR( int maxLength, int[] resultLength )
		{
			
			int chunk = 0;
			int first;
			sbyte[] buffer;
			int offset = 0;
			first = this.unmarshalUB1();
			if ( first < 0 )
			{
				DBError.check_error( 401 );
			}

			if ( first == 0 )
			{
				resultLength[0] = 0;
				return new sbyte[0];
			}

			// The buffer allows for conversion growth; e.g. maxLength 10 with a ratio of 3 gives
			// 30 bytes.
			int size = maxLength * ( conv.getNLSRATIO() );
			if ( size <= -1 )
			{
				throw new java.lang.NegativeArraySizeException();
			}

			buffer = new sbyte[size];
			if ( this.escapeSequenceNull( first ) )
			{
				resultLength[0] = 0;
			}
			else 
			{
				if ( ( first == 254 ) )
				{
					while ( ( chunk = this.unmarshalUB1() ) > 0 )
					{
						// A chunk length of 254 is skipped as a marker when the server performs
						// conversion; otherwise it is read as data.
						if ( ! ( ( chunk == 254 ) && ( this.types.isServerConversion() ) ) )
						{
							if ( offset == -1 )
							{
								this.unmarshalBuffer( ignored, 0, chunk );
							}
							else
							{
								offset = unmarshalBuffer( buffer, offset, chunk );
							}
						}
					}
				}
				else
				{
					offset = unmarshalBuffer( buffer, offset, first );
				}

				if ( ( resultLength != null ) )
				{
					if ( offset != -1 )
					{
						resultLength[0] = offset;
					}
					else 
					{
						// The array returned is always the full allocated size; the real data
						// length is only in resultLength[0], which callers use to trim it.
						resultLength[0] = ( buffer.Length );
					}
				}
			}
			return buffer;
		}

		private int unmarshalBuffer( sbyte[] buffer, int offset, int count )
		{
			// When the chunk would run past the end, the part that fits is stored, the rest goes
			// to ignored, and -1 marks the buffer as full; e.g. length 30, offset 20, count 15
			// stores 10, discards 5 and returns -1.
			if ( buffer.Length < offset + count )
			{
				this.unmarshalNBytes( buffer, offset, buffer.Length - offset );
				this.unmarshalNBytes( ignored, 0, offset + count - buffer.Length );
				offset = -1;
			}
			else 
			{	
				this.unmarshalNBytes( buffer, offset, count );
				offset += count;
			}
			return offset;
		}

		public virtual sbyte[] unmarshalCLRforREFS()
		{
			
			int chunk = 0;
			int total = 0;
			// Chunks are collected first because the total length is known only after the 0
			// terminator, and then joined into one exact-size array.
			java.util.Vector chunks = new java.util.Vector( 10, 10 );
			sbyte[] result;
			sbyte[] piece;
			int first = unmarshalUB1();
			if ( first < 0 )
			{
				DBError.check_error( 401 );
			}

			if ( first == 0 )
			{
				// An empty value, and a null escape below, give null rather than an empty array.
				return null;
			}

			if ( ! this.escapeSequenceNull( first ) )
			{
				if ( first == 254 )
				{
					while ( ( chunk = unmarshalUB1() ) > 0 )
					{
						if ( ! ( ( chunk == 254 ) && ( this.types.isServerConversion() ) ) )
						{
							total = (short) ( total + chunk );
							// Each piece is sized exactly to its chunk, so unmarshalBuffer never
							// overflows here.
							piece = new sbyte[chunk];
							this.unmarshalBuffer( piece, 0, chunk );
							chunks.addElement( piece );
						}
					}
				}
				else
				{
					total = first;
					piece = new sbyte[first];
					this.unmarshalBuffer( piece, 0, first );
					chunks.addElement( piece );
				}

				if ( total <= -1 )
				{
					throw new java.lang.NegativeArraySizeException();
				}

				result = new sbyte[total];
				int position = 0;
				while ( chunks.size() > 0 )
				{
					int pieceLength = ( (sbyte[]) chunks.elementAt( 0 ) ).Length;
					System.Array.Copy( (sbyte[]) chunks.elementAt( 0 ), 0, result, position, pieceLength );
					position += pieceLength;
					chunks.removeElementAt( 0 );
				}
			}
			else
			{
				result = null;
			}
			return result;
		}

		public virtual bool escapeSequenceNull( int indicator )
		{
			bool isNull = false;
			// 254 and every other length fall through as not null.
			switch ( indicator )
			{
				case 0:
					isNull = true;
					break;
				case 253:
					DBError.check_error( 401 );
					isNull = true;
					break;
				case 255:
					isNull = true;
					break;
			}
			return isNull;
		}

		public virtual int processIndicator( bool isNull, int length )
		{
			
			// The indicator is always read, even when isNull is set and the result is 0.
			int indicator = this.unmarshalSB2();
			int result = 0;
			if ( !( isNull ) )
			{
				if ( indicator == 0 )
				{
					result = length;
				}
				else if ( ( ( indicator == -2 ) || ( indicator > 0 ) ) )
				{
					result = indicator;
				}
				else 
				{
					// Other negative indicators are read back as unsigned 16-bit values; e.g. -5
					// yields 65531.
					result = 65536 + indicator;
				}

			}

			return result;
		}

		public virtual sbyte[] unmarshalDALC()
		{
			
			long length = this.unmarshalUB4();
			// The 4-byte length is cut to an int; the array made from it serves only to test for
			// zero and pass its length on.
			int size = (int) ( -1L & length );
			if ( size <= -1 )
			{
				throw new java.lang.NegativeArraySizeException();
			}

			sbyte[] bytes = new sbyte[size];
			if ( bytes.Length > 0 )
			{
				// The result is replaced by unmarshalCLR's buffer, which can be longer than the
				// announced length; the real length is in retLen[0].
				bytes = unmarshalCLR( bytes.Length, retLen );
				if ( bytes == null )
				{
					DBError.check_error( 401 );
				}
			}
			else
			{
				bytes = new sbyte[0];
			}
			return bytes;
		}

		public virtual sbyte[] unmarshalDALC( int[] resultLength )
		{
			
			long length = this.unmarshalUB4();
			int size = (int) ( -1L & length );
			if ( size <= -1 )
			{
				throw new java.lang.NegativeArraySizeException();
			}

			sbyte[] bytes = new sbyte[size];
			if ( bytes.Length > 0 )
			{
				// Same as unmarshalDALC(), except the decoded length lands in the caller's
				// resultLength array.
				bytes = unmarshalCLR( bytes.Length, resultLength );
				if ( bytes == null )
				{
					DBError.check_error( 401 );
				}
			}
			else
			{
				bytes = new sbyte[0];
			}
			return bytes;
		}

		private long buffer2Value( sbyte repIndex )
		{
			
			long value = 0L;
			int length = 0;
			int negative = 0;
			sbyte[] bytes;
			if ( ( types.rep[repIndex] & 1 ) > 0 )
			{
				try
				{
					while ( true )
					{
						try
						{
							length = inStream.read();
							break;
						}
						catch ( BreakNetException )
						{
							this.net.sendReset();
						}
					}
				}
				catch ( NetException e )
				{
					java.io.IOException ioException = new java.io.IOException( e.getMessage() );
					throw ioException;
				}

				// In the length byte, bit 0x80 flags a negative value and the low 7 bits give the
				// byte count; e.g. 0x82 then 0x01 0x00 decodes to 256 and returns -256.
				if ( ( length & 128 ) > 0 )
				{
					length &= 127;
					negative = 1;
				}

				if ( length < 0 )
				{
					DBError.check_error( 410 );
				}

				if ( length == 0 )
				{
					return 0L;
				}

				// A count above the width of the type is reported as error 412: 2 bytes for rep
				// index 1, 4 for rep index 2.
				if ( ( repIndex == 1 && length > 2 ) || ( repIndex == 2 && length > 4 ) )
				{
					DBError.check_error( 412 );
				}
			}
			else if ( repIndex == 1 )
			{
				length = 2;
			}
			else if ( repIndex == 2 )
			{
				length = 4;
			}

			// The shared scratch arrays spare an allocation for lengths 1 to 4.
			switch ( length )
			{
				case 1:
					bytes = tmpBuffer1;
					break;
				case 2:
					bytes = tmpBuffer2;
					break;
				case 3:
					bytes = tmpBuffer3;
					break;
				case 4:
					bytes = tmpBuffer4;
					break;
				default:
					if ( length <= -1 )
					{
						throw new java.lang.NegativeArraySizeException();
					}
					bytes = new sbyte[length];
					break;
			}

			try
			{
				while ( true )
				{
					try
					{
						if ( inStream.read( bytes ) < 0 )
						{
							DBError.check_error( 410 );
						}
						break;
					}
					catch ( BreakNetException )
					{
						this.net.sendReset();
					}
				}
			}
			catch ( NetException e )
			{
				java.io.IOException ioException = new java.io.IOException( e.getMessage() );
				throw ioException;
			}

			for ( int index = 0;( index < bytes.Length );index = 1 + index )
			{
				int digit;
				// Bit 2 means the bytes arrive least significant first; e.g. 0x01 0x02 decodes to
				// 258 normally and to 513 when reversed.
				if ( ( types.rep[repIndex] & 2 ) > 0 )
				{
					digit = (short) ( bytes[bytes.Length - 1 - index] & 255 );
				}
				else
				{
					digit = (short) ( bytes[index] & 255 );
				}
				value |= digit << 8 * ( bytes.Length - 1 - index );
			}

			value &= -1L;
			if ( negative != 0 )
			{
				value *= -1L;
			}
			return value;
		}

		/// <summary>
		/// Mirrors buffer2Value(repIndex) but reads from an in-memory stream, so it needs no retry
		/// loop and always allocates a fresh array.
		/// </summary>
		private long buffer2Value( sbyte repIndex, java.io.ByteArrayInputStream stream )
		{
			
			long value = 0L;
			int length = 0;
			int negative = 0;
			if ( ( types.rep[repIndex] & 1 ) > 0 )
			{
				length = stream.read();
				if ( ( length & 128 ) > 0 )
				{
					length &= 127;
					negative = 1;
				}

				if ( length < 0 )
				{
					DBError.check_error( 410 );
				}

				if ( length == 0 )
				{
					return 0L;
				}

				if ( ( repIndex == 1 && length > 2 ) || ( repIndex == 2 && length > 4 ) )
				{
					DBError.check_error( 412 );
				}
			}
			else if ( repIndex == 1 )
			{
				length = 2;
			}
			else if ( repIndex == 2 )
			{
				length = 4;
			}

			if ( length <= -1 )
			{
				throw new java.lang.NegativeArraySizeException();
			}

			sbyte[] bytes = new sbyte[length];
			if ( stream.read( bytes ) < 0 )
			{
				DBError.check_error( 410 );
			}

			for ( int index = 0;( index < bytes.Length );index = 1 + index )
			{
				int digit;
				if ( ( types.rep[repIndex] & 2 ) > 0 )
				{
					digit = (short) ( bytes[bytes.Length - 1 - index] & 255 );
				}
				else
				{
					digit = (short) ( bytes[index] & 255 );
				}
				value |= digit << 8 * ( bytes.Length - 1 - index );
			}

			value &= -1L;
			if ( negative != 0 )
			{
				value *= -1L;
			}
			return value;
		}
	}

}
