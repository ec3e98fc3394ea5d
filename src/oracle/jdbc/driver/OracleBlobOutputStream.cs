namespace oracle.jdbc.driver
{
using System;
using com.ms.vjsharp.cor;

   /// <summary>To use binary type of bytes as an output stream, we can use this
   /// derived class of the java.io.OuputType. Limitations apply at this
   /// time. You 
   /// cannot call any method that will update Lob length. For example
   /// You can't call putBytes, putString, trim, erase, writetBytes and putChars.
   /// </summary>
   public class OracleBlobOutputStream : java.io.OutputStream
   {
      [JavaFlags(0)]
      internal long lob_offset; // offset within lob for next operation
      [JavaFlags(0)]
      internal oracle.sql.BLOB blob; // BLOB locator object for input
      [JavaFlags(0)]
      internal sbyte[] buf; // The internal buffer where data is stored.
      [JavaFlags(0)]
      internal int count;  // The number of valid bytes in the buffer.
      [JavaFlags(0)]
      internal int bufSize; // The size of the communication buffer
      [JavaFlags(0)]
      internal bool isClosed;   // Whether this stream is closed

      /// <summary>Creates an instance of OracleBlobOutputStream. This constructor takes
      /// one argument, which is a BLOB that stores Binary data.
      /// </summary>
      /// <param name="">blob the BLOB object
      /// </param>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public OracleBlobOutputStream(oracle.sql.BLOB blob)
         : this(blob, blob.getConnection().db_access.getDefaultStreamChunkSize())
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 16, "OracleBlobOutputStream.OracleBlobOutputStream(blob=" + blob + ") -- after this()");
      }

      /// <summary>Creates an instance of OracleBlobOutputStream. This constructor takes
      /// two arguments, the first is a BLOB that stores Binary data and the second
      /// is to specify the buffer size to use in stream communication.
      /// </summary>
      /// <param name="">blob The BLOB object
      /// </param>
      /// <param name="">buffer_size The buffer size
      /// </param>
      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public OracleBlobOutputStream(oracle.sql.BLOB blob, int bufferSize)
         : this(blob, bufferSize, 1L)
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 16, "OracleBlobOutputStream.OracleBlobOutputStream(blob=" + blob + ", bufferSize=" + bufferSize + ") -- after this()");
      }

      [JavaThrownExceptions("1;java/sql/SQLException;")]
      public OracleBlobOutputStream(oracle.sql.BLOB blob, int bufferSize, long offset)
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 16, "OracleBlobOutputStream.OracleBlobOutputStream(blob=" + blob + ", bufferSize=" + bufferSize + ", offset=" + offset + ") -- after super()");

         // Rejects a null BLOB, an empty buffer, or a start position below 1.
         if (blob == null || bufferSize <= 0 || offset < 1L)
         {
            java.lang.IllegalArgumentException illegalArgumentException = new java.lang.IllegalArgumentException("Illegal Arguments");
            throw illegalArgumentException;
         }

         this.blob = blob;
         this.lob_offset = offset;
         this.buf = new sbyte[bufferSize];
         this.count = 0;
         this.bufSize = bufferSize;
         this.isClosed = false;
      }

      /// <summary>Write one byte to the stream write buffer.
      /// Whenever the buffer is full, it will be written out to BLOb.
      /// </summary>
      /// <param name="">b   The byte to write to BLOb
      /// </param>
      [JavaThrownExceptions("1;java/io/IOException;")]
      public override void write(int b)
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1, "OracleBlobOutputStream.write(b=" + b + ")");

         ensureOpen();

         // The buffer is flushed when full before storing, so a full buffer waits until the next
         // byte or an explicit flush.
         if (count >= buf.Length)
         {
            flushBuffer();
         }
         buf[count++] = ((sbyte) b);
      }
      /// <summary>Write a sub array of bytes to the stream buffer</summary>
      [JavaThrownExceptions("1;java/io/IOException;")]
      public override void write(sbyte[] b, int off, int len)
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1, "OracleBlobOutputStream.write(b=" + b + ", off=" + off + ", len=" + len + ")");
         ensureOpen();
         int offset = off;
         // len is capped at the bytes left in b from off, so an overlong len writes only what
         // exists. For example b of 10 bytes, off 4, len 20 writes 6.
         int end = offset + java.lang.Math.min(len, b.Length-off);

         while (offset < end)
         {
            // Copies only what fits in the free part of buf; a full buffer is flushed at once, so
            // each pass makes room for the next.
            int sizeToWrite = java.lang.Math.min((bufSize - count), (end - offset));
            java.lang.System.arraycopy(b, offset, buf, count, sizeToWrite);
            offset += sizeToWrite;
            count += sizeToWrite;
            if (count >= bufSize)
            {
               flushBuffer();
            }
         }
      }

      [JavaThrownExceptions("1;java/io/IOException;")]
      public override void flush()
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1, "OracleBlobOutputStream.flush()");

         ensureOpen();
         flushBuffer();
      }

      [JavaThrownExceptions("1;java/io/IOException;")]
      public override void close()
      {
         if (OracleLog.TRACE)
            OracleLog.print((object) this, 1, 1, "OracleBlobOutputStream.close()");
         // Flush the buffer
         flushBuffer();

         isClosed = true;
      }

      /// <summary>Flush the write buffer by sending the buffered data 
      /// across the stream to  the database.
      /// </summary>
      [JavaThrownExceptions("1;java/io/IOException;")]
      private void flushBuffer()
      {
         try
         {
            if (count <= 0)
            {
               return;
            }
            // putBytes is given the whole array, so a partly filled buffer is copied into an array
            // of exactly count bytes to avoid writing stale bytes. For example count 3 with
            // bufSize 8 writes 3 bytes.
            if (count < buf.Length)
            {
               sbyte[] temp_buf = new sbyte[count];
               Array.Copy(buf, 0, temp_buf, 0, count);
               lob_offset += blob.putBytes(lob_offset, temp_buf);
            }
            else
            {
               lob_offset += blob.putBytes(lob_offset, buf);
            }
            // count is reset only after a successful write; if putBytes fails, the bytes stay
            // buffered.
            count = 0;
         }
         catch (java.sql.SQLException sqlException)
         {
            // SQL errors are turned into I/O errors to fit the stream contract.
            oracle.jdbc.dbaccess.DBError.SQLToIOException(sqlException);
         }
      }

      /// <summary>Check if this stream is already opened</summary>
      [JavaFlags(0)]
      [JavaThrownExceptions("1;java/io/IOException;")]
      internal virtual void ensureOpen()
      {
         try
         {
            // Check if it has been already closed
            if (isClosed)
            {
               // A closed stream reports error 57 as an I/O error to every write and flush.
               oracle.jdbc.dbaccess.DBError.check_error(57, (object) null);
            }
         }
         catch (java.sql.SQLException sqlException)
         {
            oracle.jdbc.dbaccess.DBError.SQLToIOException(sqlException);
         }
      }
   }

}
