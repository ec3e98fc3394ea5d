using System;
namespace oracle.jdbc.driver
{

	using oracle.jdbc.dbaccess;

	/// <summary>
	/// Reads bytes or characters from a source and exposes them as converted bytes through the
	/// inherited buf, pos and count; the conversion code selects the source and target encodings.
	/// </summary>
	public class OracleConversionInputStream : OracleBufferedStream
	{

		internal const int CHUNK_SIZE = 4096;

		internal DBConversion converter;
		internal int conversion;
		internal java.io.InputStream istream;
		internal java.io.Reader reader;
		internal sbyte[] convbuf;
		internal char[] java_chars;
		internal int max_size;
		internal int total_size;
		internal int numUnconvertedBytes;
		internal bool endOfStream;
		private short csform = 0;
		// constructors.

		public OracleConversionInputStream(DBConversion conv_object, java.io.InputStream istream, int conversion) : base(CHUNK_SIZE)
		{

			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleConversionInputStream.OracleConversionInputStream(conv_object=" + conv_object + ", istream=" + istream + ", conversion=" + conversion + ") -- after super()");

			this.istream = istream;
			this.conversion = conversion;
			converter = conv_object;

			max_size = 0;
			total_size = 0;
			numUnconvertedBytes = 0;
			endOfStream = false;

			switch (conversion)
			{

			case 0 : 
				this.java_chars = new char[CHUNK_SIZE];
				this.convbuf = new sbyte[CHUNK_SIZE];
				break;

			case 1 : 
				// Expansion to UCS2 doubles the size, so 2048 source bytes are read per chunk to
				// keep the output within the buffer.
				this.convbuf = new sbyte[2048];
				this.java_chars = new char[2048];
				break;

			case 2 : 
				this.convbuf = new sbyte[2048];
				this.java_chars = new char[CHUNK_SIZE];
				break;

			case 3 : 
				// RAW to hex doubles the characters and UCS2 doubles again, so 1024 bytes become
				// 2048 hex characters and 4096 output bytes.
				this.convbuf = new sbyte[1024];
				this.java_chars = new char[2048];
				break;

			case 4 : 
				// Characters are limited so their converted bytes fit a CHUNK_SIZE output buffer,
				// e.g. with a 3-byte maximum 1365 characters; convbuf gets two bytes per character
				// for UCS2 input.
				int size =(int) (CHUNK_SIZE/converter.getMaxCharbyteSize());
				this.convbuf = new sbyte[size*2];
				this.java_chars = new char[size];
				break;

			case 5 : 
				if (converter.isUcs2CharSet())
				{
					this.convbuf = new sbyte[2048];
					this.java_chars = new char[2048];
				}
				else
				{
					this.convbuf = new sbyte[CHUNK_SIZE];
					this.java_chars = new char[CHUNK_SIZE];
				}
				break;

			case 7 : 
				// Only the character buffer is needed for this case, since it reads from a Reader,
				// not a byte stream.
				int size2 =(int) (CHUNK_SIZE/converter.getMaxCharbyteSize());
				this.java_chars = new char[size2];
				break;


			default : 
				this.convbuf = new sbyte[CHUNK_SIZE];
				this.java_chars = new char[CHUNK_SIZE];
				break;

			} // end switch

			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleConversionInputStream.OracleConversionInputStream: return");
		}

		public OracleConversionInputStream(DBConversion conv_object, java.io.InputStream istream, int conversion, int max_bytesize) : this(conv_object, istream, conversion)
		{

			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleConversionInputStream.OracleConversionInputStream(conv_object=" + conv_object + ", istream=" + istream + ", conversion=" + conversion + ", max_bytesize=" + max_bytesize + ") -- after this()");

			this.max_size = max_bytesize;
			this.total_size = 0;

			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleConversionInputStream.OracleConversionInputStream: return");
		}

		public OracleConversionInputStream(DBConversion conv_object, java.io.Reader reader, int conversion, int max_charsize) : this(conv_object, null, conversion)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleConversionInputStream.OracleConversionInputStream(conv_object=" + conv_object + ", reader=" + reader + ", conversion=" + conversion + ", max_charsize=" + max_charsize + ") -- after this()");

			this.reader = reader;
			this.max_size = max_charsize;
			this.total_size = 0;

			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleConversionInputStream.OracleConversionInputStream: return");
		}
		public virtual void setFormOfUse(short csform)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleConversionInputStream.setFormOfUse(csform=" + csform + ")");

			this.csform = csform;

			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleConversionInputStream.setFormOfUse: return");
		}

		//---------------------------------------------------------------------
		//   CLASS METHODS
		//---------------------------------------------------------------------

		/// <version>  $Id$
		/// </version>
		/// <exception cref="IOException">if an error occurs
		/// </exception>
		//
		public override bool needBytes()
		{
			// Data still left in the buffer is served before any new read; a closed stream reports
			// no more data.
			if (closed)
				return false;
			else if (pos < count)
				return true;
			else if (istream != null)
				return needBytesFromStream();
			else if (reader != null)
				return needBytesFromReader();
			else
				return false;
		}

		/// <version>  $Id$
		/// </version>
		/// <exception cref="IOException">if an error occurs
		/// </exception>
		/// <bug>The inputstream is not closed if SqlException occurs
		/// </bug>
		//
		
		public virtual bool needBytesFromReader()
		{
			int i, nChars;		

			try
			{
				i=0;
				// A max_size of zero means no limit; otherwise reads stop once total_size reaches
				// it.
				if (max_size == 0)
					i = java_chars.Length;
				else
					i = System.Math.Min(max_size - total_size, java_chars.Length);
				
				// When the limit is reached, the reader and this stream are both closed and end of
				// data is reported.
				if (i <= 0)
				{
					
					// No need to read the input stream any more
					reader.close();
					close();
					return false;
				}
				
				nChars = reader.read(java_chars, 0, i);
				if (nChars == -1)
				{
					
					// No need to read the input stream any more
					reader.close();
					close();
					return false;
				}
				
				total_size += nChars;

				// Convert and store in the output buffer. There might be the case
				// where the remaining length is not enough to store all the
				// converted bytes. If this problem occurs with some charset,
				// then we should change the CHUNK_SIZE so that
				// the converted string length can always be less than the
				// buffer size.
				switch (conversion)
				{
					// chars to database bytes
					case 7:

						// form of use NCHAR
						if (csform == 2)
							count = converter.javaCharsToNCHARBytes(java_chars, nChars, buf);
						else
							count = converter.javaCharsToCHARBytes(java_chars, nChars, buf);
						break;			
						
					default: 

						System.Array.Copy(convbuf, 0, buf, 0, nChars);
						count = nChars;
						break;			
				}
			}
			catch (java.sql.SQLException e)
			{
				DBError.SQLToIOException(e);
			}
			
			pos = 0;
			return true;
		}
		
		public virtual bool needBytesFromStream()
		{
			// Once endOfStream is set, no further reads are attempted and false is returned.
			if (!endOfStream)
			{
				int i;
				int nBytes;
				int j;
				
				try
				{
					
					i = 0;
					if (max_size == 0)
						i = convbuf.Length;
					else
						i = System.Math.Min(max_size - total_size, convbuf.Length);
					
					nBytes = 0;
					if (i <= 0)
					{
						
						// No need to read the input stream any more
						endOfStream = true;
						istream.close();
						
						// Throw SQLException if the last convbuf has an unconverted remainder
						if (numUnconvertedBytes != 0)
						{
							DBError.throwSqlException(55);
						}
					} 
					else
					{
						// New bytes are read behind the carried remainder, so a character split
						// across reads is rejoined before conversion.
						nBytes = istream.read(convbuf, numUnconvertedBytes, System.Math.Min(i, convbuf.Length - numUnconvertedBytes));
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 1, 32, OracleLog.bytesToPrintableForm("Read " + nBytes + " bytes into convbuf", convbuf, nBytes));
						}
					}
					
					if (nBytes == -1)
					{
						
						// No need to read the input stream any more
						endOfStream = true;
						istream.close();
						
						// Throw SQLException if the last convbuf has an unconverted remainder
						if (numUnconvertedBytes != 0)
						{
							DBError.throwSqlException(55);
						}
					}
					else
					{
						// Only the new bytes count toward max_size; the remainder was counted when it was read
						total_size += nBytes;
						// Consider the unconverted remainder in the last read
						nBytes += numUnconvertedBytes;
					}

					if (nBytes <= 0)
					{
                        
						return false;
					}

					switch (conversion)
					{

						// If index.value is not the same as nBytes after conversion,
						// it means that the remainder is not converted to character.
						// Since the data must be ended with a complete character and
						// the remainder represents a partial character, we treat the
						// remainder as unconverted.

					case 0  :
						int[] index1;
						int ch1;

						index1 = new int[1];
						index1[0] = nBytes;
				   
						// On return index1[0] holds the count of trailing bytes that did not form
						// a complete character.
						ch1 = converter.CHARBytesToJavaChars(convbuf, index1, java_chars);

						// Keep the unconverted remainder
						numUnconvertedBytes = index1[0];
						// The incomplete trailing bytes are moved to the front of convbuf so the
						// next read appends after them; e.g. 10 bytes with 2 left over copies
						// bytes 8 and 9 to positions 0 and 1.
						for (j = 0; j < numUnconvertedBytes; j++)
						{
							convbuf[j] = convbuf[nBytes - numUnconvertedBytes + j];
						}

						count = DBConversion.javaCharsToAsciiBytes(java_chars, ch1, buf);
						break;
						
					case 1  :

						int[] index2;
						int ch2;

						index2 = new int[1];
						index2[0] = nBytes;

						ch2 = converter.CHARBytesToJavaChars(convbuf, index2, java_chars);

						// Keep the unconverted remainder
						numUnconvertedBytes = index2[0];
						for (j = 0; j < numUnconvertedBytes; j++)
						{
							convbuf[j] = convbuf[nBytes - numUnconvertedBytes + j];
						}
					
						count = DBConversion.javaCharsToUcs2Bytes(java_chars, ch2, buf);
						break;
						
					case 2  :

						int ch3 = DBConversion.RAWBytesToHexChars(convbuf, nBytes, java_chars);
						count = DBConversion.javaCharsToAsciiBytes(java_chars, ch3, buf);
						break;
						
					case 3  : 

						// The following assumes convbuf always contains
						// even number of RAW bytes per buffer.
                        int ch4 = DBConversion.RAWBytesToHexChars(convbuf, nBytes, java_chars);
						count = DBConversion.javaCharsToUcs2Bytes(java_chars, ch4, buf);
						break;
						
					case 4  :

						int ch5;
					
						// The following assumes convbuf always contains
						// even number of UCS2 bytes per buffer.
						ch5 = DBConversion.ucs2BytesToJavaChars(convbuf, nBytes, java_chars);
						count = converter.javaCharsToCHARBytes(java_chars, ch5, buf);
						break;
						
					case 5  :

						// No need to handle the unconverted remainder, since it is
						// simple 1-to-1 conversion
						DBConversion.asciiBytesToJavaChars(convbuf, nBytes, java_chars);
						count = converter.javaCharsToCHARBytes(java_chars, nBytes, buf);
						break;
						
					default: 

						// No need to handle the unconverted remainder, since it is
						// simple 1-to-1 conversion
						System.Array.Copy(convbuf, 0, buf, 0, nBytes);
						count = nBytes;
						break;
					}
				}
				catch (java.sql.SQLException e)
				{
					DBError.SQLToIOException(e);
				}
				
				pos = 0;
				return true;
			}
			return false;
		}
	}
}
