namespace oracle.jdbc.driver
{
    using System.Runtime.CompilerServices;

    using global::System;
    using global::System.Collections;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    
    
    using Debug = System.Diagnostics.Debug;
    using DBConversion = oracle.jdbc.dbaccess.DBConversion;

    /// <summary>
    /// Buffers written bytes and sends them to the CLOB with one putChars call per full buffer,
    /// each byte becoming one char.
    /// </summary>
    public class OracleClobOutputStream : java.io.OutputStream
    {
        /// <summary>
        /// The offset in the CLOB at which the next data is written.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal long m_lobOffset;
        
        /// <summary>
        /// The oracle.sql.CLOB object to be written to.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.sql.CLOB m_clob;
        
        /// <summary>
        /// A byte buffer to be used as a temporary storage area for buffering the
        /// data sent to us in bytes.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal sbyte[] m_buf;
        
        /// <summary>
        /// The index pointing to the last place in the buffer where data was written.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int m_count;
        
        /// <summary>
        /// Same as m_buf.Length; write(sbyte[],int,int) uses this, while write(int) uses the array
        /// length.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int m_bufSize;
        
        /// <summary>
        /// Tells whether an attempt has been made to close this stream.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool m_isClosed;
        
        /// <summary> Constructs an OracleClobOutputStream with the given oracle.sql.CLOB object and the
        /// default buffer size. The buffer size specifies the amount of data that the Stream will
        /// buffer locally and make a roundtrip to write when its buffer has been exhausted.
        /// 
        /// </summary>
        /// <param name="clob">The CLOB object (locator) handle used to write data to.
        /// 
        /// </param>
        /// <exception cref=""> SQLException
        /// 
        /// </exception>
        /// <seealso cref="oracle.sql.CLOB">
        /// </seealso>
        /// <seealso cref="oracle.jdbc.dbaccess.DBAccess#getDefaultStreamChunkSize">
        /// </seealso>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobOutputStream(oracle.sql.CLOB clob):this(clob, clob.getConnection().db_access.getDefaultStreamChunkSize(), 1)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, ("OracleClobOutputStream.OracleClobOutputStream(clob=" + (object) clob + ") -- after this()"));
            }
        }
        
        /// <summary> Constructs an OracleClobOutputStream with the given oracle.sql.CLOB object and the given
        /// buffer size. The buffer size specifies the amount of data that the Stream will
        /// buffer locally and make a roundtrip to write when its buffer has been exhausted.
        /// 
        /// </summary>
        /// <param name="clob">The CLOB object (locator) handle used to write data to.
        /// 
        /// </param>
        /// <param name="bufferSize">The amount of data bytes needed to be buffered before
        /// making a roundtrip to write the data.
        /// 
        /// </param>
        /// <exception cref=""> SQLException
        /// 
        /// </exception>
        /// <seealso cref="oracle.sql.CLOB">
        /// </seealso>
        /// <seealso cref="oracle.jdbc.dbaccess.DBAccess#getDefaultStreamChunkSize">
        /// </seealso>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobOutputStream(oracle.sql.CLOB clob, int bufferSize):this(clob, bufferSize, 1)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, ("OracleClobOutputStream.OracleClobOutputStream(clob=" + (object) clob + ", bufferSize=" + bufferSize + ") -- after this()"));
            }
        }
        
        /// <summary> Constructs an OracleClobOutputStream with the given opaque Object, the given chunk
        /// size, and an offset (position to start writing from). The buffer size specifies the
        /// amount of data that the Stream will buffer locally and make a roundtrip to write
        /// when its buffer has been exhausted.
        /// 
        /// </summary>
        /// <param name="clob">The CLOB object (locator) used to write data to.
        /// 
        /// </param>
        /// <param name="bufferSize">The amount of data bytes needed to be buffered before
        /// making a roundtrip to write the data.
        /// 
        /// </param>
        /// <param name="beginOffset">specifies the offset at which to begin writing.
        /// 
        /// </param>
        /// <exception cref=""> SQLException
        /// 
        /// </exception>
        /// <seealso cref="oracle.sql.CLOB">
        /// </seealso>
        /// <seealso cref="oracle.jdbc.dbaccess.DBAccess#getDefaultStreamChunkSize">
        /// </seealso>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobOutputStream(oracle.sql.CLOB clob, int bufferSize, long beginOffset)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, ("OracleClobOutputStream.OracleClobOutputStream(clob=" + (object) clob + ", bufferSize=" + bufferSize + ", beginOffset=" + beginOffset + ") -- after super()"));
            }
            // Offsets into the CLOB are 1-based, so beginOffset must be at least 1.
            if (clob == null || bufferSize <= 0 || beginOffset < 1)
            {
                throw new java.lang.IllegalArgumentException("Illegal Arguments");
            }
            this.m_clob = clob;
            this.m_lobOffset = beginOffset;
            m_buf = new sbyte[bufferSize];
            this.m_count = 0;
            this.m_bufSize = bufferSize;
            this.m_isClosed = false;
        }
        
        /// <summary> Writes the specified byte to this byte-output stream.
        /// 
        /// The general contract for write is that one byte is written to the output stream.
        /// The byte to be written is the eight low-order bits of the argument b. The 24
        /// high-order bits of b are ignored.
        /// </summary>
        /// <param name="b">The byte to write.
        /// 
        /// </param>
        /// <exception cref="">IOException
        /// If an I/O error has occurred.
        /// 
        /// </exception>
        /// <seealso cref="java.lang.OutputStream.write(byte[], int, int)">
        /// </seealso>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void  write(int b)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, ("OracleClobOutputStream.write(b=" + b + ")"));
            }
            
            this.ensureOpen();
            
            // Flushes before storing rather than after, so a full buffer stays in memory until the
            // next write, flush or close.
            if (this.m_count >= this.m_buf.Length)
                this.flushBuffer();
            
            // The cast keeps the low 8 bits of b, as the OutputStream contract requires.
            this.m_buf[this.m_count++] = (sbyte) b;
        }
        
        /// <summary> Writes the specified byte array into the byte-output stream, starting
        /// at offset off for len number of bytes.
        /// 
        /// </summary>
        /// <param name="b">The array of bytes from which to write.
        /// 
        /// @param off The start offset in the array.
        /// 
        /// @param len The number of bytes to write.
        /// 
        /// </param>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void  write(sbyte[] b, int off, int len)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, ("OracleClobOutputStream.write(b=" + (object) b + ", off=" + off + ", len=" + len + ")"));
            }
            
            this.ensureOpen();
            
            // Clamps len to what b holds after off, so a long len writes only to the end of b
            // instead of throwing.
            int endOffset = off + java.lang.Math.min(len, b.Length - off);
            
            while (off < endOffset)
            {
                // Fills only the space left in the buffer and sends it as soon as it is full. A
                // large array therefore goes out in m_bufSize pieces.
                int numToWrite = java.lang.Math.min(this.m_bufSize - this.m_count, endOffset - off);
                
                java.lang.System.arraycopy((object) (b), off, (object) (this.m_buf), this.m_count, numToWrite);
                off += numToWrite;
                this.m_count += numToWrite;
                if (this.m_count >= this.m_bufSize)
                    this.flushBuffer();
            }
        }
        
        /// <summary>
        /// Flushes the buffer and makes a roundtrip to the server to update the
        /// CLOB from the bytes of data in the internal buffer.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void  flush()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, "OracleClobOutputStream.flush()");
            }
            
            this.ensureOpen();
            
            // Updating the CLOB with data in the buffer
            this.flushBuffer();
        }
        
        /// <summary>
        /// Closes the stream. Before closing the stream, flushes the bytes of data in
        /// the buffer to the CLOB.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void  close()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, "OracleClobOutputStream.close()");
            }
            
            // Flushes before setting the flag, because ensureOpen is not called here and a failed
            // flush leaves the stream open. Calling close again is allowed and flushes nothing.
            this.flushBuffer();
            this.m_isClosed = true;
        }
        
        /// <summary>
        /// Flushes the data in the byte array buffer to the CLOB object.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        private void  flushBuffer()
        {
            // An empty buffer costs no round trip.
            if (this.m_count <= 0)
                return;
            
            // Converting from bytes to chars since it is a Stream with CHAR contents
            // Furthermore we dont have a putChars(long pos, byte bytebuffer[], int offset)
            try
            {
                char[] charBuffer;
                int i;
                
                charBuffer = new char[this.m_count];
                
                for (i = 0; i < this.m_count; i++)
                {
                    // Sign-extends each byte, so a byte at 0x80 or above becomes a char in
                    // 0xFF80..0xFFFF, not 0x80..0xFF.
                    charBuffer[i] = ((char) this.m_buf[i]);
                }
                
                // Advances the offset by the count putChars reports written, so the next flush
                // continues right after it.
                this.m_lobOffset += this.m_clob.putChars(this.m_lobOffset, charBuffer);
                // Cleared only after a successful put. If putChars throws, the bytes remain and
                // are sent again on the next flush.
                this.m_count = 0;
            }
            catch (java.sql.SQLException cle)
            {
                oracle.jdbc.dbaccess.DBError.SQLToIOException(cle);
            }
        }
        
        /// <summary>
        /// Ensures that the stream is Open. If it is closed, then an exception will be
        /// thrown.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual void  ensureOpen()
        {
            try
            {
                if (m_isClosed == true)
                    oracle.jdbc.dbaccess.DBError.check_error(57, null);
            }
            catch (java.sql.SQLException sqlex)
            {
                oracle.jdbc.dbaccess.DBError.SQLToIOException(sqlex);
            }
        }
    }
}
