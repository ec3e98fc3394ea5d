using System;

namespace oracle.jdbc.driver
{
	using oracle.jdbc.dbaccess;
	using oracle.sql;

	/// <summary>
	/// Buffers characters and writes them to the CLOB in whole buffers, advancing the LOB offset
	/// after each write so consecutive flushes append rather than overwrite.
	/// </summary>
	public class OracleClobWriter : java.io.Writer
	{
		//---------------------------------------------------------------------
		//   MEMBER VARIABLES
		//---------------------------------------------------------------------

		// class variables
		internal DBAccess		db_access;
		internal DBConversion	db_conversion;
		internal CLOB			clob;

		internal long			lob_offset;

		internal char[]			charBuf;
		internal sbyte[]		nativeBuf;
		internal int			pos;
		internal int			count;
		internal int			chunkSize;

		internal bool			isClosed;

		//---------------------------------------------------------------------
		//   CLASS METHODS
		//---------------------------------------------------------------------

		/// <version>  $Id$
		/// </version>
		/// <param name="clob">- the CLOB where the data to be written
		/// </param>
		/// <exception cref="SQLException">if an error occurs
		/// </exception>
		//
		public OracleClobWriter(CLOB clob) : this(clob, clob.getConnection().db_access.getDefaultStreamChunkSize() / 3, 1)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleClobWriter.OracleClobWriter(clob=" + clob + ") -- after this()");

		}

		/// <version>  $Id$
		/// </version>
		/// <param name="clob">- the CLOB where the data to be written
		/// </param>
		/// <param name="bufferSize">- the size of the buffer in characters
		/// </param>
		/// <exception cref="SQLException">if an error occurs
		/// </exception>
		//
		public OracleClobWriter(CLOB clob, int bufferSize) : this(clob, bufferSize, 1)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleClobWriter.OracleClobWriter(clob=" + clob + ", bufferSize=" + bufferSize + ") -- after this()");

		}

		/// <version>  $Id$
		/// </version>
		/// <param name="clob">- the CLOB where the data to be written
		/// </param>
		/// <param name="bufferSize">- the size of the buffer in characters
		/// </param>
		/// <param name="begin_offset">- the offset at which to start writing
		/// </param>
		/// <exception cref="SQLException">if an error occurs
		/// </exception>
		//
		public OracleClobWriter(CLOB clob, int bufferSize, long begin_offset)
        {
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 16, "OracleClobWriter.OracleClobWriter(clob=" + clob + ", bufferSize=" + bufferSize + ", beginOffset=" + begin_offset + ") -- after supper()");

			// LOB offsets are 1-based, so an offset of zero or less is rejected along with a null
			// CLOB, a CLOB with no connection or an empty buffer.
			if((clob == null) || (bufferSize <= 0) || clob.getConnection() == null || (begin_offset < 1))
			{
				java.lang.IllegalArgumentException e = new java.lang.IllegalArgumentException("Illegal Arguments");
				throw e;
			}

			db_access = clob.getConnection().db_access;
			db_conversion = clob.getConnection().conversion;
			this.clob = clob;
			this.lob_offset = begin_offset;
			this.charBuf = new char[bufferSize];
			// Three bytes are reserved per buffered character, e.g. a 100-character buffer gets
			// 300 native bytes.
			this.nativeBuf = new sbyte[bufferSize * 3];
			this.pos = this.count = 0;
			chunkSize = bufferSize;
			isClosed = false;
		}

		public override void write(char[] cbuf, int off, int len)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 1, "OracleClobWriter.write(cbuf=" + new string(cbuf) + ", off=" + off + ", len=" + len + ")");

			lock (this.@lock)
			{
				ensureOpen();

				// transfer from the passed-in buffer to its own
				int to = off;
				// The length is clipped to what cbuf holds after off, so an oversized len copies
				// only the available characters instead of reading past the array.
				int from_end = to + System.Math.Min(len, (cbuf.Length-off));

				while(to < from_end)
				{
					// Each pass fills only up to the free space in charBuf, e.g. with chunkSize
					// 10, count 7 and 5 characters pending, 3 are copied, the buffer is flushed,
					// then 2 more go in.
					int chcount = System.Math.Min(chunkSize - count, from_end - to);
					Array.Copy(cbuf, to, charBuf, count, chcount);
					to += chcount;
					count += chcount;

					if(count>=chunkSize)
						flushBuffer();
				}
			}
		}

		public override void flush()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 1, "OracleClobWriter.flush()");

			lock (this.@lock)
			{
				ensureOpen();
				flushBuffer();
			}
		}


		public override void close()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 1, 1, "OracleClobWriter.close()");

			lock (this.@lock)
			{
				// The buffer is flushed before the writer is marked closed; a second close only
				// finds an empty buffer and writes nothing more.
				flushBuffer();
				isClosed = true;
			}
		}

		private void flushBuffer()
		{

			lock (this.@lock)
			{
				try
				{
					// An empty buffer performs no database call and leaves the offset unchanged.
					if (count > 0)
					{
						// The offset is narrowed to a 32-bit integer here, so it must stay within
						// Int32 range.
						clob.putString(((System.Int32)(lob_offset)), new System.String(charBuf, 0, count));
						// The offset advances by characters written, keeping the next putString
						// directly after this one.
						lob_offset += count;
						count = 0;
					}
				}
				catch (java.sql.SQLException e)
				{
					// SQL errors are rethrown as IO errors, since Writer callers expect only
					// IOException.
					DBError.SQLToIOException(e);
				}
			}
		}

		/// <summary> This routine throw for Closed Writer
		/// </summary>
		//
		internal virtual void ensureOpen()
		{
			try
			{
				if (isClosed == true)
					DBError.check_error(57, null);
			}
			catch (java.sql.SQLException e)
			{
				oracle.jdbc.dbaccess.DBError.SQLToIOException(e);

			}
		}
	}
}
