using System;

namespace oracle.jdbc.driver
{
	using oracle.jdbc.dbaccess;

	/// <summary> OracleConversionReader class ...
	/// 
	/// </summary>
	/// <version>  $Id$
	/// </version>
	/// <since>    Release specifications
	/// </since>
	public class OracleConversionReader : java.io.Reader
	{
		
		//---------------------------------------------------------------------
		//   MEMBER VARIABLES
		//---------------------------------------------------------------------
		
		internal const int CHUNK_SIZE = 4096;
		
		// class variables
		internal DBConversion db_conversion;
		/// <summary>
		/// Only 8 (RAW to hex) and 9 (database CHAR to chars) are accepted by the constructor.
		/// </summary>
		internal int conversion;
		
		internal java.io.InputStream istream;
		
		internal char[] buf;
		internal sbyte[] byteBuf;
		internal int pos;
		internal int count;
		internal int numUnconvertedBytes;
		
		internal bool isClosed;
		internal bool endOfStream;
		
		private short csform = 0;
		
		//---------------------------------------------------------------------
		//   CLASS METHODS
		//---------------------------------------------------------------------
		
		/// <version>  $Id$
		/// </version>
		/// <param name="conv_object">- the DBConversion object
		/// </param>
		/// <param name="istream">    - the data to be converted
		/// </param>
		/// <param name="conversion"> - the type of conversion
		/// </param>
		/// <exception cref="SQLException">if an error occurs
		/// </exception>
		//
		public OracleConversionReader(DBConversion conv_object, java.io.InputStream istream, int conversion):base()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleConversionReader.OracleConversionReader(conv_object=" + conv_object + ", istream=" + istream + ", conversion=" + conversion + ") -- after super()");
			
			// Invalid arguments raise a SQL exception rather than an argument exception.
			if ((conv_object == null) || (istream == null) || ((conversion != 8) && (conversion != 9)))
				DBError.throwSqlException(68);
			
			this.db_conversion = conv_object;
			this.conversion = conversion;
			this.istream = istream;
			
			// Initialize buffer
			this.count = this.pos = 0;
			
			this.numUnconvertedBytes = 0;
			
			this.isClosed = false;
			
			if (conversion == 8)
			{
				// RAW Reader
				this.byteBuf = new sbyte[2048];
				// Each RAW byte becomes two hex characters, so 2048 bytes fill the 4096-character
				// buffer exactly.
				this.buf = new char[CHUNK_SIZE];
			}
			else if (conversion == 9)
			{
				// CHAR Reader
				this.byteBuf = new sbyte[CHUNK_SIZE];
				this.buf = new char[CHUNK_SIZE];
			}
			
			
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleConversionReader.OracleConversionReader: return");
		}
		
		public virtual void  setFormOfUse(short csform)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleConversionReader.setFormOfUse(csform=" + csform + ")");
			
			this.csform = csform;
		}
		
		/// <version>  $Id$
		/// </version>
		/// <param name="cbuf">- the conversion buffer of chars
		/// </param>
		/// <param name="off"> - the offset into the buffer
		/// </param>
		/// <param name="num"> - the maximum number of chars to write to cbuf
		/// </param>
		/// <returns>  the number of chars written to cbuf, or -1 if no more
		/// </returns>
		/// <exception cref="IOException">if an error occurs
		/// </exception>
		//
		public override int read(char[] cbuf, int off, int num)
		{
			
			int to;
			int to_end;
			int nChars;

			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 1, "OracleConversionReader.read(csform=" + csform + ")");

			ensureOpen();
			
			if (!needChars())
				return - 1;
			
			// Read in as many chars as we can
			to = off;
			// The request is clipped to the room after off in cbuf.
			to_end = to + System.Math.Min(num, (cbuf.Length-off));
			
			nChars = writeChars(cbuf, to, to_end - to);
			to += nChars;
			
			// Keeps refilling until the caller's range is full or the source is exhausted; the
			// first check above lets an empty source return -1 instead of 0.
			while ((to < to_end) && needChars())
			{
				nChars = writeChars(cbuf, to, to_end - to);
				to += nChars;
			}

			return (to - off);
		}
		
		//	<summary> This function gets data from the stream into the char buffer
		//	</summary>
		//
		protected internal virtual bool needChars()
		{
			ensureOpen();
			
			if (pos >= count)
			{
				// If no more chars to extract
				if (!endOfStream)
				{
					try
					{
						// Read from the stream behind the unconverted remainder
						int nBytes = istream.read(byteBuf, numUnconvertedBytes, byteBuf.Length - numUnconvertedBytes);
						
						if (nBytes == -1)
						{
							endOfStream = true;
							istream.close();
							
							// Throw SQLException if the last chunk has an unconverted remainder
							if (numUnconvertedBytes != 0)
								DBError.throwSqlException(55);
						}
						
						// At end of stream nBytes is -1, so the remainder gets added to -1; the
						// result is still at most zero when nothing is left, which ends the read.
						nBytes += numUnconvertedBytes;
						
						if (nBytes <= 0)
							return false;
						
						switch (conversion)
						{
							
							// RAW bytes to hex chars
						case 8: 
							
							count = DBConversion.RAWBytesToHexChars(byteBuf, nBytes, buf);
							
							break;			
							
							// database CHAR bytes to chars
						case 9: 

							int[] index = new int[1];
							index[0] = nBytes;

							// form of use NCHAR
							if (csform == 2)
								count = db_conversion.NCHARBytesToJavaChars(byteBuf, index, buf);
							else
								count = db_conversion.CHARBytesToJavaChars(byteBuf, index, buf);
							
							// Adjust bytes read so that the unconverted
							// bytes will be retained, so that no bytes are
							// lost on the stream boundaries.

							// Keep the unconverted remainder
							numUnconvertedBytes = index[0];
							
							// Trailing bytes of an incomplete character are moved to the front to
							// be completed by the next read.
							for (int j = 0; j < numUnconvertedBytes; j++)
							{
								byteBuf[j] = byteBuf[nBytes - numUnconvertedBytes + j];
							}
							break;

						default:

							DBError.throwSqlException(23);
							break;
						}
						
						// A chunk that yields no characters, such as one holding only a partial
						// character, is followed by another read from the stream.
						if (count > 0)
						{
							pos = 0;
							return true;
						}
						return needChars();
					}
					catch (java.sql.SQLException e)
					{
						DBError.SQLToIOException(e);
					}
				}
				return false;
			}
			
			return true;
		}
		
		//	<summary> This function copies converted chars from the char buffer into the caller's buffer.
		//	</summary>
		//
		protected internal virtual int writeChars(char[] cbuf, int off, int num)
		{
			int nBytes = System.Math.Min(num, count - pos);
			System.Array.Copy(buf, pos, cbuf, off, nBytes);
			pos += nBytes;
			return nBytes;
		}
		
		/// <version>  $Id$
		/// </version>
		/// <returns>  count > 0
		/// </returns>
		/// <exception cref="IOException">if an error occurs
		/// </exception>
		//
		public override bool ready()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 1, "OracleConversionReader.ready()");
			
			ensureOpen();
			
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 1, "OracleConversionReader.ready: return: " + ((pos < count) ? "true" : "false"));
			
			// Only reports buffered characters; it never reads from the stream.
			return (pos < count);
		}
		
		/// <version>  $Id$
		/// </version>
		/// <exception cref="IOException">if an error occurs
		/// </exception>
		//
		public override void  close()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 1, "OracleConversionReader.close(): isClosed=" + (isClosed ? "true" : "false"));
			
			// Repeated close calls are ignored, so the stream is closed only once.
			if (!isClosed)
			{
				isClosed = true;
				istream.close();
			}
		}
		
		/// <version>  $Id$
		/// </version>
		/// <exception cref="IOException">if an error occurs
		/// </exception>
		//
		internal virtual void  ensureOpen()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 1, "OracleConversionReader.ensureOpen(): isClosed=" + (isClosed ? "true" : "false"));
			
			try
			{
				if (isClosed == true)
					DBError.check_error(57, null);
			}
			catch (java.sql.SQLException e)
			{
				DBError.SQLToIOException(e);
			}
		}
	}
}
