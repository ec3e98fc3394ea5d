namespace oracle.jdbc.driver
{
    using System.Runtime.CompilerServices;

    using global::System;
    using global::System.Collections;
    using global::System.ComponentModel;
    using global::System.Diagnostics;


    using Debug = System.Diagnostics.Debug;
    
    /// <summary>
    /// Base for the chunked LOB input streams. buf[pos..count) holds bytes not yet handed out; pos
    /// == count means the buffer is empty and needBytes() must refill it. Subclasses supply
    /// needBytes() and may override isNull().
    /// </summary>
    public class OracleBufferedStream : java.io.InputStream
    {
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal sbyte[] buf;
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int pos;
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int count;
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool closed;
        
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int chunkSize;
        
        /// <summary>
        /// chunkSize fixes the buffer length for the life of the stream, so a subclass must never
        /// put more than chunkSize bytes in buf per refill.
        /// </summary>
        public OracleBufferedStream(int chunkSize)
            : base()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, 16, ("OracleBufferedStream.OracleBufferedStream(" + chunkSize + ")"));
            }
            
            this.pos = 0;
            this.count = 0;
            this.closed = false;
            this.chunkSize = chunkSize;
            this.buf = new sbyte[chunkSize];
            
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, 16, "OracleBufferedStream.OracleBufferedStream:return");
            }
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void  close()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, 16, "OracleBufferedStream.close()");
            }
            
            // Only sets the flag; the read methods then report end of stream (-1) or available()
            // reports 0, with no server call.
            this.closed = true;
            
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, 16, "OracleBufferedStream.close():return");
            }
        }
        
        /// <summary> This method is called when "pos" becomes equal to "count".  This method should return false when there are no more bytes to read.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual bool needBytes()
        {
            // Subclasses must override this to refill buf, reset pos and set count, returning true
            // only while buf[pos..count) is non-empty.
            throw new java.io.IOException("You should not call this method");
        }
        
        /// <summary> Reads up to n bytes from the OracleStreamBuffer and throws them away
        /// 
        /// </summary>
        public virtual int flushBytes(int n)
        {
            // Clamps n to what is left in the buffer, so it never triggers a refill. Example:
            // count 100, pos 90, n 25 advances pos by 10 and returns 10.
            int numBytes = n > (this.count - this.pos)?(this.count - this.pos):n;
            this.pos += numBytes;
            return numBytes;
        }
        
        /// <summary> Write up to n bytes from the OracleStreamBuffer to bytebuffer
        /// 
        /// </summary>
        public virtual int writeBytes(sbyte[] bytebuffer, int offset, int n)
        {
            // Copies no more than the buffered remainder; the caller loops with needBytes() to get
            // the rest. A negative n would make arraycopy throw.
            int numBytes = n > (this.count - this.pos)?(this.count - this.pos):n;
            java.lang.System.arraycopy((object) (this.buf), this.pos, (object) (bytebuffer), offset, numBytes);
            this.pos += numBytes;
            return numBytes;
        }
        
        /// <summary> Reads the next byte of data from this character-input stream. The value
        /// byte is returned as an int in the range 0 to 255. If no byte is available
        /// because the end of the stream has been reached, the value -1 is returned.
        /// This method blocks until input data is available, the end of the stream
        /// is detected, or an exception is thrown.
        /// 
        /// </summary>
        /// <returns> the next byte of data, or -1 if the end of the stream is reached.
        /// 
        /// </returns>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override int read()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, 1, "OracleBufferedStream.read()");
            }
            
            // A closed or null stream reads as end of stream rather than throwing.
            if (this.closed || isNull())
                return - 1;
            
            // needBytes() has run first, so pos < count here. Masking with 0xFF keeps a negative
            // sbyte in 0..255, so -1 stays unambiguous as end of stream.
            if (this.needBytes())
                return (this.buf[this.pos++] & 0xFF);
            else
                return - 1;
        }
        
        /// <summary> Fills input buffer with more data to read.
        /// Fills bytebuffer with bytes.
        /// </summary>
        /// <param name="bytebuffer">a byte array.
        /// 
        /// </param>
        /// <returns> the total number of bytes read into the buffer, or
        /// -1 if there is no more data because the end of
        /// the stream has been reached.
        /// </returns>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override int read(sbyte[] bytebuffer)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, 1, "OracleBufferedStream.read(b)");
            }
            
            return read(bytebuffer, 0, bytebuffer.Length);
        }
        
        /// <summary> Reads up to length bytes of data from this input stream into
        /// an array of bytes.
        /// 
        /// </summary>
        /// <param name="destbuf"> the buffer into which the data is read.
        /// 
        /// </param>
        /// <param name="offset"> the start offset of the data..
        /// 
        /// </param>
        /// <param name="length"> The maximum number of bytes read.
        /// 
        /// </param>
        /// <returns> int the total number of bytes read into the buffer, or
        /// -1 if there is no more data because the end of
        /// the stream has been reached.
        /// 
        /// </returns>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override int read(sbyte[] destbuf, int offset, int length)
        {
            // bytesCopied is an absolute index into destbuf, starting at offset; the return value
            // subtracts offset back out.
            int bytesCopied = offset;
            int numBytes;
            
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, 1, ("OracleBufferedStream.read(destbuf, offset=" + offset + ", length=" + length + ")"));
            }
            
            if (this.closed || isNull())
                return - 1;
            
            int buflen = destbuf.Length;
            
            // The limit is offset plus at most destbuf.Length, not destbuf.Length - offset.
            // Example: Length 10, offset 4, length 20 gives numBytes 14, past the end of destbuf.
            if (length > buflen)
                numBytes = bytesCopied + buflen;
            else
                numBytes = bytesCopied + length;
            
            // Returns -1 only when nothing at all can be read; once some bytes are copied, a later
            // failed refill ends the loop and the partial count is returned.
            if (this.needBytes() == false)
                return - 1;
            
            bytesCopied += this.writeBytes(destbuf, bytesCopied, (numBytes - bytesCopied));
            // One chunk may not cover the request, so refill and copy until the limit is met or
            // needBytes() reports no more data.
            while (bytesCopied < numBytes && this.needBytes())
            {
                bytesCopied += this.writeBytes(destbuf, bytesCopied, (numBytes - bytesCopied));
            }
            
            return (bytesCopied - offset);
        }
        
        /// <summary> Returns the number of Bytes available in the InputStream that can be
        /// read (or skipped over) without blocking by the next caller of a
        /// method for this input stream.  The next caller might be the same
        /// thread or or another thread.
        /// 
        /// </summary>
        /// <returns>  the number of Bytes that can be read from the input stream without
        /// blocking.
        /// 
        /// </returns>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override int available()
        {
            // Counts only bytes already buffered; it never asks the server for more.
            if (this.closed || isNull())
                return 0;
            
            return (this.count - this.pos);
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual bool isNull()
        {
            // Default: the stream always has data. Subclasses override this to make every read
            // report end of stream.
            return false;
        }
        
        /// <summary> Stream does not support mark/reset.
        /// 
        /// </summary>
        /// <param name="readAheadLimit"> Not used since method has no effect.
        /// 
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void  mark(int readAheadLimit)
        {
        }
        
        /// <summary> Stream does not support mark/reset.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void  reset()
        {
            // The base class never supports mark, so reset always fails here.
            throw new java.io.IOException("mark/reset not supported");
        }
        
        /// <summary> Always returns false since this class does not support mark and reset.
        /// 
        /// </summary>
        public override bool markSupported()
        {
            return false;
        }
        
        /// <summary> Skips over and discards n bytes of data from this input stream. The
        /// skip method may, for a variety of reasons, end up skipping over some
        /// smaller number of bytes, possibly 0. The actual number of bytes skipped
        /// is returned. If n is negative, no bytes are skipped.
        /// 
        /// </summary>
        /// <param name="n"> the number of bytes to be skipped.
        /// 
        /// </param>
        /// <returns> the actual number of bytes skipped.
        /// 
        /// </returns>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public virtual long skip(int n)
        {
            // Takes an int, so it overloads skip(long) instead of overriding it; calls made
            // through an InputStream reference use the inherited skip(long).
            int numBytes = 0;
            int totalBytesSkipped = n;
            
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, 1, ("OracleBufferedStream.skip(n=" + n + ")"));
            }
            
            // Returns -1 instead of 0 when closed, null, or already at the end, unlike the read
            // methods' partial-count rule.
            if (this.closed || isNull())
                return - 1;
            
            if (!this.needBytes())
                return - 1;
            
            // needBytes() refills whenever the buffer is empty, so a skip can cost one server
            // round trip per chunk.
            while (numBytes < totalBytesSkipped && this.needBytes())
                numBytes += flushBytes(totalBytesSkipped - numBytes);
            
            return (numBytes);
        }
    }

} namespace oracle.jdbc.driver
{
    using System.Runtime.CompilerServices;

    using global::System;
    using global::System.Collections;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
           

    using Debug = System.Diagnostics.Debug;
    using DBConversion = oracle.jdbc.dbaccess.DBConversion;
    
    /// <summary> This stream is a CLOB locator-based InputStream. For efficiency reasons it
    /// reads a certain chunk from the database and buffers it internally, sends it
    /// off if anyone reads from this stream, and reads a new chunk as soon as the
    /// buffer has been depleted. Every new read results in a roundtrip to the server.
    /// 
    /// </summary>
    public class OracleClobInputStream:OracleBufferedStream
    {
        /// <summary>Keeps track of the current location (in SQL chars) within the LOB.</summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal long m_lobOffset;
        
        /// <summary> The ClobLocator object used to read the data in chunks.  Note that although we
        /// could read the data all at once from the array, that approach would probably be a
        /// lot slower since every time someone wanted to convert a Clob it would first convert
        /// the entire data into an array and return that.  This way we just convert a chunk of
        /// data (chunk size being returned by the method getDefaultStreamChunkSize()) at one time
        /// which is faster for us and much more efficient in memory usage too.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal oracle.sql.CLOB m_clob;
        
        /// <summary> Mark Support
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal long m_markedByte = - 1;
        
        /// <summary> Tells whether we have reached the end of the stream.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal bool m_endOfStream = false;
        
        /// <summary> Temporary buffer used for holding downloaded data in characters.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal char[] m_charBuf;
        
        /// <summary> Constructs an OracleClobInputStream with the given oracle.sql.CLOB object and the
        /// default chunk size. The chunk size specifies the amount of data that the Stream will read from and
        /// buffer locally once its buffer has been emptied.
        /// 
        /// </summary>
        /// <param name="clob">The CLOB object (locator) handle used to read data from.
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
        public OracleClobInputStream(oracle.sql.CLOB clob):this(clob, clob.getConnection().db_access.getDefaultStreamChunkSize(), 1)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, ("OracleClobInputStream.OracleClobInputStream(clob=" + (object) clob + ") -- after this()"));
            }
        }
        
        /// <summary> Constructs an OracleClobInputStream with the given oracle.sql.CLOB object and the given chunk
        /// size. The chunk size specifies the amount of data that the Stream will read from and
        /// buffer locally once its buffer has been emptied.
        /// 
        /// </summary>
        /// <param name="clob">The CLOB object (locator) handle used to read data from.
        /// 
        /// </param>
        /// <param name="chunkSize">The chunk size for reading a chunk of data from the CLOB.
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
        public OracleClobInputStream(oracle.sql.CLOB clob, int chunkSize):this(clob, chunkSize, 1)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, ("OracleClobInputStream.OracleClobInputStream(clob=" + (object) clob + ", chunkSize=" + chunkSize + ") -- after this()"));
            }
        }
        
        /// <summary> Constructs an OracleClobInputStream with the given opaque Object, the given chunk
        /// size, and an offset (position to start reading from). The chunk size specifies the
        /// amount of data that the Stream will read from and buffer locally once its buffer has
        /// been emptied. 
        /// </summary>
        /// <param name="clob">The CLOB object (locator) used to read data from.
        /// 
        /// </param>
        /// <param name="chunkSize">The chunk size for reading a chunk of data from the CLOB.
        /// 
        /// </param>
        /// <param name="beginOffset">specifies the offset at which to begin reading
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
        public OracleClobInputStream(oracle.sql.CLOB clob, int chunkSize, long beginOffset):base(chunkSize)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, ("OracleClobInputStream.OracleClobInputStream(clob=" + (object) clob + ", chunkSize=" + chunkSize + ", beginOffset=" + beginOffset + ") -- after super()"));
            }
            // Checked after base(chunkSize) has already allocated the buffer, so a negative
            // chunkSize fails inside the base constructor first. Offsets are 1-based, so
            // beginOffset must be at least 1.
            if (clob == null || chunkSize <= 0 || beginOffset < 1)
            {
                throw new java.lang.IllegalArgumentException("Illegal Arguments");
            }
            m_lobOffset = beginOffset;
            m_clob = clob;
            // Sized like buf, so one getChars call fills both buffers index for index.
            m_charBuf = new char[chunkSize];
        }
        
        /// <summary> Updates the OracleBufferedStream's buffer if needed. The OracleBufferedStream's buffer can be
        /// emptied by the read() and skip() methods. This method should return false when there
        /// are no values to return to the invoking method, and return true if the buffer has
        /// already been filled, or has been updated successfully.
        /// 
        /// </summary>
        /// <exception cref=""> IO exceptions are thrown if there are any errors
        /// 
        /// 
        /// </exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override bool needBytes()
        {
            // A closed stream throws an IOException here, even though read() returns -1 for a
            // closed stream before it gets this far.
            this.ensureOpen();
            
            // Checking if the buffer is empty
            if (this.pos >= this.count)
            {
                // Checking if we've hit the end of the stream
                if (this.m_endOfStream == false)
                {
                    int i = 0;
                    
                    try
                    {
                    	// Get the data for the buffer from the CLOB locator.
                        this.count = this.m_clob.getChars(this.m_lobOffset, this.chunkSize, this.m_charBuf);
                        
                    	// Converting from chars to bytes since a stream works with bytes
                        for (i = 0; i < this.count; i++)
                        {
                            // Keeps only the low 8 bits of each char, so any char above 0xFF does
                            // not survive; each char maps to exactly one byte.
                            this.buf[i] = ((sbyte) this.m_charBuf[i]);
                        }
                        
                        //Confirming whether we have reached the end of the stream
                        if (this.count < this.chunkSize)
                        {
                            // A short chunk means the CLOB is exhausted, so the next empty buffer
                            // returns false without another round trip. A CLOB whose length is an
                            // exact multiple of chunkSize needs one extra call that returns 0.
                            this.m_endOfStream = true;
                        }
                    }
                    catch (java.sql.SQLException cle)
                    {
                        // The conversion raises the IOException, so the return false below is only
                        // reached if it does not throw.
                        oracle.jdbc.dbaccess.DBError.SQLToIOException(cle);
                        return false;
                    }
                    
                    if (this.count <= 0)
                    {
                        this.pos = this.count;
                        return false;
                    }
                    
                    this.pos = 0;
                    // m_lobOffset now points one past the last char buffered. mark() relies on
                    // this to recover the logical position.
                    this.m_lobOffset += this.count;
                    return true;
                }
                else
                {
                    //If we've already reached the end of stream then no need to re-read
                    return false;
                }
            }
            return true;
        }

        /// <summary> Ensures that the stream is Open. If it is closed, then an exception will be
        /// thrown.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        protected internal virtual void  ensureOpen()
        {
            try
            {
                if (this.closed == true)
                    oracle.jdbc.dbaccess.DBError.check_error(57, null);
            }
            catch (java.sql.SQLException sqlex)
            {
                oracle.jdbc.dbaccess.DBError.SQLToIOException(sqlex);
            }
        }
        
        /// <summary> Tells whether this stream supports the mark() and reset()
        /// methods.
        /// 
        /// </summary>
        /// <returns> true since the OracleClobInputStream supports the mark()
        /// and reset() methods.
        /// 
        /// </returns>
        public override bool markSupported()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, "OracleClobInputStream.markSupported()");
            }
            return true;
        }
        
        /// <summary> Marks the current position in this input stream. A subsequent call to
        /// the reset method repositions this stream at the last marked position
        /// so that subsequent reads re-read the same bytes.
        /// 
        /// </summary>
        /// <param name="readLimit"> This parameter is currently unused.
        /// 
        /// </param>
        /// <seealso cref="java.io.InputStream.reset()">
        /// </seealso>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public override void  mark(int readLimit)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, ("OracleClobInputStream.mark(readLimit=" + readLimit + ")"));
            }
            if (readLimit < 0)
            {
                throw new java.lang.IllegalArgumentException("Read-ahead limit < 0");
            }
            // Logical position = next fetch offset minus the unread buffered chars. Example:
            // m_lobOffset 201, count 100, pos 30 marks 131, since offset 101 sat at buf[0].
            // readLimit is checked but otherwise unused; the mark never expires.
            this.m_markedByte = this.m_lobOffset - this.count + this.pos;
        }
        
        /// <summary> Repositions this input stream to the last position
        /// marked with the mark() method. Subsequent reads
        /// reread the same bytes.
        /// 
        /// </summary>
        /// <exception cref=""> IOException If the stream is closed or has not been marked.
        /// 
        /// </exception>
        /// <seealso cref="java.io.InputStream.mark()">
        /// </seealso>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void  reset()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, "OracleClobInputStream.reset()");
            }
            
            this.ensureOpen();
            
            if (this.m_markedByte < 0)
            {
                throw new java.io.IOException("Mark invalid or stream not marked.");
            }
            
            // Empties the buffer and moves the fetch offset back, so the next read refetches from
            // the mark. The mark itself is kept, so reset can be repeated.
            this.m_lobOffset = this.m_markedByte;
            this.pos = this.count;
            // Reset end of stream
            m_endOfStream = false;
        }
        
        /// <summary> Skips n bytes of data from the OracleStreamBuffer
        /// returns the number of bytes skipped.
        /// </summary>
        /// <returns> the number of bytes skipped
        /// </returns>
        /// <exception cref=""> IOException's will be thrown if there are any database access errors
        /// 
        /// </exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override long skip(long n)
        {
            long actTotalLenSkipped, lenToSkipInThisChunk;
            
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, ("OracleClobInputStream.skip(n=" + n + ")"));
            }
            
            this.ensureOpen();
            
            actTotalLenSkipped = 0;
            
            // Fast path: the skip fits in the buffered chars and needs no server call.
            if (this.count - this.pos >= n)
            {
                this.pos = (int) (this.pos + n);
                actTotalLenSkipped += n;
            }
            else
            {
                // Discards the buffered remainder first, then skips the rest on the server by
                // moving the offset, without fetching data.
                actTotalLenSkipped += this.count - this.pos;
                this.pos = this.count;
                
                try
                {
                    lenToSkipInThisChunk = 0;
                    // Chars from m_lobOffset to the end inclusive, for 1-based offsets. Example:
                    // length 500, offset 401 gives 100.
                    lenToSkipInThisChunk = this.m_clob.length() - this.m_lobOffset + 1;
                    
                    if (lenToSkipInThisChunk >= n - actTotalLenSkipped)
                    {
                        // Only moves the offset. The next needBytes() fetches from there, and
                        // m_endOfStream is left unchanged.
                        this.m_lobOffset += n - actTotalLenSkipped;
                        actTotalLenSkipped += n - actTotalLenSkipped;
                    }
                    else
                    {
                        this.m_lobOffset += lenToSkipInThisChunk;
                        actTotalLenSkipped += lenToSkipInThisChunk;
                    }
                }
                catch (java.sql.SQLException sqlex)
                {
                    oracle.jdbc.dbaccess.DBError.SQLToIOException(sqlex);
                }
            }
            
            return actTotalLenSkipped;
        }
    }
}
