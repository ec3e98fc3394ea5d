namespace oracle.jdbc.driver
{
    using System.Runtime.CompilerServices;

    using global::System;
    using global::System.Collections;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    
    
    using Debug = System.Diagnostics.Debug;
    
    using DBAccess = oracle.jdbc.dbaccess.DBAccess;
    using DBConversion = oracle.jdbc.dbaccess.DBConversion;

    /// <summary>
    /// Character reader over a CLOB. Chars are copied unchanged from the buffer, with none of the
    /// byte conversion the input stream does; buf[pos..count) holds the unread chars.
    /// </summary>
    public class OracleClobReader : java.io.Reader
    {
        /// <summary> The CLOB object to be read from.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.sql.CLOB clob;
        
        /// <summary> The DBAccess object to assist in reading from the database.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.jdbc.dbaccess.DBAccess db_access;
        
        /// <summary> A DBConversion object to converion from database character set to
        /// Java character set.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal oracle.jdbc.dbaccess.DBConversion db_conversion;
        
        /// <summary> A variable to keep track of where in the locator we are. This is set during
        /// the construction of this Stream, and incremented as data is read from this
        /// Stream, or skipped using the skip() method.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal long lob_offset;
        
        /// <summary> A variable used to keep track of the location marked in this Stream (using
        /// the mark() method), so that this stream can be reset when the reset() method
        /// is invoked.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal long markedChar = - 1;
        
        /// <summary> A char buffer to be used as a temporary storage area for downloading the
        /// data from the database in *characters* and not bytes. This is important,
        /// since we do not want the database or the JDBC drivers to start converting
        /// between characters and bytes. This type of a buffer has to be used when the
        /// underlying data type is a character LOB.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal char[] buf;
        
        /// <summary> The index pointing to the present character that the user is supposed to
        /// read.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int pos;
        
        /// <summary> The index pointing to the last place in the buffer where the download data
        /// was written.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int count;
        
        /// <summary> The amount of data in chunks to read from the database at one time.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal int chunkSize;
        
        /// <summary> Variable to tell whether the Stream has been closed.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool isClosed;
        
        /// <summary> Variable to tell whether the end of the Stream has been hit.
        /// 
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal bool endOfStream;
        
        /// <summary> Constructs an OracleClobReader with the given oracle.sql.CLOB object. The
        /// default chunk size from DBAccess is used to determine how much data to
        /// read at one time.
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
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobReader(oracle.sql.CLOB clob):this(clob, clob.getConnection().db_access.getDefaultStreamChunkSize() / 3)
        {
            // The default chunk size is divided by three when sizing the char buffer.
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, ("OracleClobReader.OracleClobReader(clob=" + (object) clob + ") -- after this()"));
            }
        }
        
        /// <summary> Constructs an OracleClobReader with the given oracle.sql.CLOB object and the
        /// specified chunk size.
        /// 
        /// </summary>
        /// <param name="clob">The CLOB object (locator) handle used to read data from.
        /// 
        /// </param>
        /// <param name="bufferSize">The amount of data to read at one time.
        /// 
        /// </param>
        /// <exception cref=""> SQLException
        /// 
        /// </exception>
        /// <seealso cref="oracle.sql.CLOB">
        /// </seealso>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobReader(oracle.sql.CLOB clob, int bufferSize):this(clob, bufferSize, 1)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, ("OracleClobReader.OracleClobReader(clob=" + (object) clob + ", bufferSize=" + bufferSize + ") -- after this()"));
            }
        }
        
        /// <summary> Constructs an OracleClobReader with the given oracle.sql.CLOB object, the
        /// specified chunk size and the offset at which to begin reading.
        /// 
        /// </summary>
        /// <param name="clob">The CLOB object (locator) handle used to read data from.
        /// 
        /// </param>
        /// <param name="bufferSize">The amount of data to read at one time.
        /// 
        /// </param>
        /// <param name="beginOffset">specifies the offset at which to begin reading.
        /// 
        /// </param>
        /// <exception cref=""> SQLException
        /// 
        /// </exception>
        /// <seealso cref="oracle.sql.CLOB">
        /// </seealso>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/sql/SQLException;")]
        public OracleClobReader(oracle.sql.CLOB clob, int bufferSize, long beginOffset)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 16, ("OracleClobReader.OracleClobReader(clob=" + (object) clob + ", bufferSize=" + bufferSize + ", beginOffset=" + beginOffset + ") -- after this()"));
            }
            // getConnection() is checked because the constructor reads its fields. Offsets are
            // 1-based.
            if (clob == null || bufferSize <= 0 || clob.getConnection() == null || beginOffset < 1)
            {
                throw new java.lang.IllegalArgumentException("Illegal Arguments");
            }
            this.db_access = clob.getConnection().db_access;
            this.db_conversion = clob.getConnection().conversion;
            this.clob = clob;
            this.lob_offset = beginOffset;
            buf = new char[bufferSize];
            this.count = 0;
            this.pos = 0;
            this.chunkSize = bufferSize;
            this.isClosed = false;
        }
        
        /// <summary> Reads up to length characters of data from this input stream into an array of characters, starting
        /// at offset.
        /// 
        /// </summary>
        /// <param name="cbuf">The buffer where data will be read into.
        /// 
        /// </param>
        /// <param name="off"> Start position in char array for writing data
        /// 
        /// </param>
        /// <param name="len"> Total number of chars to read
        /// 
        /// </param>
        /// <returns> The total number of characters read into the buffer, or
        /// -1 if there is no more data because the end of the stream has been reached.
        /// 
        /// </returns>
        /// <exception cref=""> IOException
        /// If an I/O error occurs
        /// 
        /// </exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override int read(char[] cbuf, int off, int len)
        {
            if (OracleLog.TRACE)
            {
                // Builds a string from the whole cbuf for tracing, which costs time on large
                // buffers.
                OracleLog.print(this, 1, 1, ("OracleClobReader.read(cbuf=" + new string(cbuf) + ", off=" + off + ", len=" + len + ")"));
            }
            
            this.ensureOpen();
            
            // Returns -1 only when no char can be read; otherwise it returns a partial count as
            // soon as a refill fails.
            if (this.needChars() == false)
                return - 1;
            
            int currOffset = off;
            // Clamps len to the room left in cbuf after off, so the copy never runs past the
            // array.
            int endOffset = currOffset + java.lang.Math.min(len, cbuf.Length - off);
            
            currOffset += this.writeChars(cbuf, currOffset, endOffset - currOffset);
            while (currOffset < endOffset && this.needChars())
            {
                currOffset += this.writeChars(cbuf, currOffset, endOffset - currOffset);
            }
            
            return (currOffset - off);
        }
        
        /// <summary> Updates the OracleStreamBuffer's buffer if needed. The OracleStreamBuffer's
        /// buffer can be emptied by the read() and skip() methods.
        /// </summary>
        /// <returns> true if the buffer has
        /// already been filled, or has been updated successfully.
        /// 
        /// </returns>
        /// <exception cref=""> IOException's will be thrown if there are any database access errors
        /// 
        /// </exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal virtual bool needChars()
        {
            this.ensureOpen();
            
            // Checking if the buffer is empty
            if (this.pos >= this.count)
            {
                // Checking if we've hit the end of the stream
                if (this.endOfStream == false)
                {
                    // Not at end of stream
                    // Get the data for the buffer.
                    
                    try
                    {
                        this.count = this.clob.getChars(this.lob_offset, this.chunkSize, this.buf);
                        
                        //Confirming whether we have reached the end of the stream
                        if (this.count < this.chunkSize)
                        {
                            // A short chunk marks the end. A CLOB whose length is a multiple of
                            // chunkSize needs one extra call that returns 0.
                            this.endOfStream = true;
                        }
                    }
                    catch (java.sql.SQLException sql_ex)
                    {
                        // The conversion raises the IOException; return false is only reached if
                        // it does not throw.
                        oracle.jdbc.dbaccess.DBError.SQLToIOException(sql_ex);
                        return false;
                    }
                    
                    // Checking if we have reached the end of the stream; if we have reached
                    // the end then return false - logically that's what we should do, although
                    // if count were 0, then setting pos to 0 and returning true would still
                    // have achieved the same.
                    if (this.count <= 0)
                    {
                        this.pos = this.count;
                        return false;
                    }
                    
                    this.pos = 0;
                    // lob_offset now points one past the last buffered char; mark() derives the
                    // logical position from this.
                    this.lob_offset += this.count;
                    return true;
                }
                else
                {
                    // At end of stream
                    //If we've already reached the end of stream then no need to re-read
                    return false;
                }
            }
            // We are not empty
            return true;
        }
        
        /// <summary>
        /// Copies up to length characters from the internal buffer into destbuf,
        /// starting at offset, and advances the buffer position accordingly.
        /// 
        /// </summary>
        /// <param name="destbuf"> The final destination buffer where the input data is to be
        /// returned.
        /// 
        /// </param>
        /// <param name="offset"> Start position in char array for writing data
        /// 
        /// </param>
        /// <param name="length"> Total number of chars to read
        /// 
        /// </param>
        /// <returns> The number of characters written.
        /// </returns>
        [com.ms.vjsharp.cor.JavaFlags(4)]
        protected internal virtual int writeChars(char[] destbuf, int offset, int length)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, ("OracleClobReader.writeChars(destbuf=" + new string(destbuf) + ", offset=" + offset + ", length=" + length + ")"));
            }
            
            int numBytes = java.lang.Math.min(length, this.count - this.pos);
            
            java.lang.System.arraycopy((object) (this.buf), this.pos, (object) (destbuf), offset, numBytes);
            this.pos += numBytes;
            
            return numBytes;
        }
        
        /// <summary> Tells whether this stream is ready to be read.
        /// 
        /// </summary>
        /// <returns> Return true if data obtained hasn't been completely read yet,
        /// otherwise return false.
        /// 
        /// </returns>
        /// <exception cref=""> IOException If an I/O error occurs
        /// 
        /// </exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override bool ready()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, "OracleClobReader.ready()");
            }
            
            this.ensureOpen();
            // True only when chars are already buffered; it never fetches, so a fresh reader
            // reports false.
            return (pos < count)?true:false;
        }
        
        /// <summary> Close the stream.
        /// 
        /// </summary>
        /// <exception cref=""> IOException If an I/O error occurs
        /// 
        /// </exception>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void  close()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, "OracleClobReader.close()");
            }
            
            this.isClosed = true;
        }
        
        /// <summary> Ensures that the stream is Open. If it is closed, then an exception
        /// will be thrown.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        [com.ms.vjsharp.cor.JavaFlags(0)]
        internal virtual void  ensureOpen()
        {
            try
            {
                if (isClosed == true)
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
        /// <returns> true since the OracleClobReader supports the mark() and
        /// reset() methods.
        /// 
        /// </returns>
        public override bool markSupported()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, "OracleClobReader.markSupported()");
            }
            return true;
        }
        
        /// <summary> Marks the present position in the stream. Subsequent calls to reset()
        /// will reposition the stream to this point.
        /// 
        /// </summary>
        /// <param name="readAheadLimit"> Limit on the number of characters that may be read while
        /// still preserving the mark. Because the streams of character
        /// are infinite this parameter is currently unused.
        /// 
        /// </param>
        /// <seealso cref="java.io.Reader.reset()">
        /// </seealso>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void  mark(int readAheadLimit)
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, ("OracleClobReader.mark(readAheadLimit=" + readAheadLimit + ")"));
            }
            
            if (readAheadLimit < 0)
            {
                throw new java.lang.IllegalArgumentException("Read-ahead limit < 0");
            }
            
            // Logical position = next fetch offset minus unread chars. Example: lob_offset 201,
            // count 100, pos 30 gives 131. The mark never expires.
            this.markedChar = this.lob_offset - this.count + this.pos;
        }
        
        /// <summary> Repositions the stream to the most recent mark. If the stream has
        /// not been marked then an exception is thrown.
        /// 
        /// </summary>
        /// <exception cref=""> IOException If the stream is closed or has not been marked.
        /// 
        /// </exception>
        /// <seealso cref="java.io.Reader.mark(int)">
        /// </seealso>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
        public override void  reset()
        {
            if (OracleLog.TRACE)
            {
                OracleLog.print(this, 1, 1, "OracleClobReader.reset()");
            }
            
            this.ensureOpen();
            
            if (this.markedChar < 0)
            {
                throw new java.io.IOException("Mark invalid or stream not marked.");
            }
            
            // Empties the buffer so the next read refetches from the mark. The mark is kept, so
            // reset can be repeated.
            this.lob_offset = this.markedChar;
            this.pos = this.count;
            // Reset end of stream
            this.endOfStream = false;
            return ;
        }
        
        /// <summary> Skips n Char of data from the OracleStreamBuffer. If end reached skip
        /// all the chars till the end. Returns the number of chars skipped.
        /// 
        /// </summary>
        /// <param name="n"> the number of chars to be skipped
        /// 
        /// </param>
        /// <returns> the actual number of chars skipped.
        /// 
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
                OracleLog.print(this, 1, 1, ("OracleClobReader.skip(n=" + n + ")"));
            }
            
            this.ensureOpen();
            
            actTotalLenSkipped = 0;
            
            // Fast path within the buffer. A negative n moves pos backwards and is returned as
            // negative.
            if (this.count - this.pos >= n)
            {
                this.pos = (int) (this.pos + n);
                actTotalLenSkipped += n;
            }
            else
            {
                actTotalLenSkipped += this.count - this.pos;
                this.pos = this.count;
                
                try
                {
                    // Chars left from lob_offset to the end inclusive, with 1-based offsets.
                    // Example: length 500, offset 401 gives 100.
                    lenToSkipInThisChunk = this.clob.length() - this.lob_offset + 1;
                    
                    if (lenToSkipInThisChunk >= n - actTotalLenSkipped)
                    {
                        // Moves only the offset without fetching; the next needChars() reads from
                        // there.
                        this.lob_offset += n - actTotalLenSkipped;
                        actTotalLenSkipped += n - actTotalLenSkipped;
                    }
                    else
                    {
                        this.lob_offset += lenToSkipInThisChunk;
                        actTotalLenSkipped += lenToSkipInThisChunk;
                    }
                }
                catch (java.sql.SQLException sql_ex)
                {
                    oracle.jdbc.dbaccess.DBError.SQLToIOException(sql_ex);
                }
            }
            
            return actTotalLenSkipped;
        }
    }
}
