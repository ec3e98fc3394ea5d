// LOB access of a connection (written for the port): the BlobDBAccess, ClobDBAccess and BfileDBAccess calls of BLOB, CLOB and BFILE, carried out through the connection's DBAccess.
using System;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	/// <summary>
	/// One per connection (OracleConnection.createBlobDBAccess and its siblings). Offsets are
	/// one-based; a stream offset of 0 means the start of the LOB.
	/// </summary>
	[JavaInterfaces("3;oracle/sql/BlobDBAccess;oracle/sql/ClobDBAccess;oracle/sql/BfileDBAccess;")]
	public class LobDBAccessImpl : BlobDBAccess, ClobDBAccess, BfileDBAccess
	{
		internal const int BLOB_TYPE = 2004;
		internal const int CLOB_TYPE = 2005;
		internal const int BFILE_TYPE = -13;

		internal oracle.jdbc.driver.OracleConnection m_conn;

		public LobDBAccessImpl(oracle.jdbc.driver.OracleConnection conn)
		{
			m_conn = conn;
		}

		private oracle.jdbc.dbaccess.DBAccess db()
		{
			return m_conn.db_access;
		}

		private static long start(long pos)
		{
			return (pos == 0L) ? 1L : pos;
		}

		// BLOB

		public virtual long length(BLOB blob)
		{
			return db().lobLength(blob);
		}

		public virtual long position(BLOB blob, sbyte[] pattern, long start)
		{
			return db().hasPattern(blob, pattern, start);
		}

		public virtual long position(BLOB blob, BLOB pattern, long start)
		{
			return db().isSubLob(blob, pattern, start);
		}

		public virtual int getBytes(BLOB blob, long pos, int length, sbyte[] buffer)
		{
			return (int)db().lobRead(blob, pos, (long)length, buffer);
		}

		public virtual int putBytes(BLOB blob, long pos, sbyte[] bytes, int length)
		{
			return (int)db().lobWrite(blob, pos, bytes, length);
		}

		public virtual int getChunkSize(BLOB blob)
		{
			return (int)db().getLobChunkSize(blob);
		}

		public virtual void trim(BLOB blob, long newLength)
		{
			db().trimLob(m_conn, blob, BLOB_TYPE, newLength);
		}

		public virtual BLOB createTemporaryBlob(java.sql.Connection conn, bool cache, int duration)
		{
			return (BLOB)db().createTemporaryLob(conn, cache, duration, BLOB_TYPE);
		}

		public virtual void freeTemporary(BLOB blob)
		{
			db().freeTemporaryLob(m_conn, blob, BLOB_TYPE);
		}

		public virtual bool isTemporary(BLOB blob)
		{
			return db().isTemporaryLob(m_conn, blob, BLOB_TYPE);
		}

		public virtual void open(BLOB blob, int mode)
		{
			db().openLob(m_conn, blob, mode, BLOB_TYPE);
		}

		public virtual void close(BLOB blob)
		{
			db().closeLob(m_conn, blob, BLOB_TYPE);
		}

		public virtual bool isOpen(BLOB blob)
		{
			return db().isLobOpen(m_conn, blob, BLOB_TYPE);
		}

		public virtual java.io.InputStream newInputStream(BLOB blob, int chunkSize, long pos)
		{
			return new oracle.jdbc.driver.OracleBlobInputStream(blob, chunkSize, start(pos));
		}

		public virtual java.io.OutputStream newOutputStream(BLOB blob, int chunkSize, long pos)
		{
			return new oracle.jdbc.driver.OracleBlobOutputStream(blob, chunkSize, start(pos));
		}

		public virtual java.io.InputStream newConversionInputStream(BLOB blob, int conversion)
		{
			return new oracle.jdbc.driver.OracleConversionInputStream(m_conn.conversion, blob.getBinaryStream(), conversion);
		}

		public virtual java.io.Reader newConversionReader(BLOB blob, int conversion)
		{
			return new oracle.jdbc.driver.OracleConversionReader(m_conn.conversion, blob.getBinaryStream(), conversion);
		}

		// CLOB

		public virtual long length(CLOB clob)
		{
			return db().lobLength(clob);
		}

		public virtual long position(CLOB clob, string pattern, long start)
		{
			return db().hasPattern(clob, pattern.ToCharArray(), start);
		}

		public virtual long position(CLOB clob, CLOB pattern, long start)
		{
			return db().isSubLob(clob, pattern, start);
		}

		public virtual int getChars(CLOB clob, long pos, int length, char[] buffer)
		{
			return (int)db().lobRead(clob, pos, (long)length, buffer);
		}

		public virtual int putChars(CLOB clob, long pos, char[] chars, int length)
		{
			return (int)db().lobWrite(clob, pos, chars, length);
		}

		public virtual int getChunkSize(CLOB clob)
		{
			return (int)db().getLobChunkSize(clob);
		}

		public virtual void trim(CLOB clob, long newLength)
		{
			db().trimLob(m_conn, clob, CLOB_TYPE, newLength);
		}

		public virtual CLOB createTemporaryClob(java.sql.Connection conn, bool cache, int duration, short form)
		{
			return (CLOB)db().createTemporaryLob(conn, cache, duration, CLOB_TYPE, form);
		}

		public virtual void freeTemporary(CLOB clob)
		{
			db().freeTemporaryLob(m_conn, clob, CLOB_TYPE);
		}

		public virtual bool isTemporary(CLOB clob)
		{
			return db().isTemporaryLob(m_conn, clob, CLOB_TYPE);
		}

		public virtual void open(CLOB clob, int mode)
		{
			db().openLob(m_conn, clob, mode, CLOB_TYPE);
		}

		public virtual void close(CLOB clob)
		{
			db().closeLob(m_conn, clob, CLOB_TYPE);
		}

		public virtual bool isOpen(CLOB clob)
		{
			return db().isLobOpen(m_conn, clob, CLOB_TYPE);
		}

		public virtual java.io.InputStream newInputStream(CLOB clob, int chunkSize, long pos)
		{
			return new oracle.jdbc.driver.OracleClobInputStream(clob, chunkSize, start(pos));
		}

		public virtual java.io.OutputStream newOutputStream(CLOB clob, int chunkSize, long pos)
		{
			return new oracle.jdbc.driver.OracleClobOutputStream(clob, chunkSize, start(pos));
		}

		public virtual java.io.Reader newReader(CLOB clob, int chunkSize, long pos)
		{
			return new oracle.jdbc.driver.OracleClobReader(clob, chunkSize, start(pos));
		}

		public virtual java.io.Writer newWriter(CLOB clob, int chunkSize, long pos)
		{
			return new oracle.jdbc.driver.OracleClobWriter(clob, chunkSize, start(pos));
		}

		// BFILE

		public virtual long length(BFILE bfile)
		{
			return db().lobLength(bfile);
		}

		public virtual long position(BFILE bfile, sbyte[] pattern, long start)
		{
			return db().hasPattern(bfile, pattern, start);
		}

		public virtual long position(BFILE bfile, BFILE pattern, long start)
		{
			return db().isSubLob(bfile, pattern, start);
		}

		public virtual int getBytes(BFILE bfile, long pos, int length, sbyte[] buffer)
		{
			return (int)db().lobRead(bfile, pos, (long)length, buffer);
		}

		public virtual string getName(BFILE bfile)
		{
			return db().fileGetName(bfile);
		}

		public virtual string getDirAlias(BFILE bfile)
		{
			return db().fileGetDirAlias(bfile);
		}

		public virtual void openFile(BFILE bfile)
		{
			db().fileOpen(bfile);
		}

		public virtual bool isFileOpen(BFILE bfile)
		{
			return db().fileIsOpen(bfile);
		}

		public virtual bool fileExists(BFILE bfile)
		{
			return db().fileExists(bfile);
		}

		public virtual void closeFile(BFILE bfile)
		{
			db().fileClose(bfile);
		}

		public virtual void open(BFILE bfile, int mode)
		{
			db().openLob(m_conn, bfile, mode, BFILE_TYPE);
		}

		public virtual void close(BFILE bfile)
		{
			db().closeLob(m_conn, bfile, BFILE_TYPE);
		}

		public virtual bool isOpen(BFILE bfile)
		{
			return db().isLobOpen(m_conn, bfile, BFILE_TYPE);
		}

		public virtual java.io.InputStream newInputStream(BFILE bfile, int chunkSize, long pos)
		{
			return new oracle.jdbc.driver.OracleBlobInputStream(bfile, chunkSize, start(pos));
		}

		public virtual java.io.InputStream newConversionInputStream(BFILE bfile, int conversion)
		{
			return new oracle.jdbc.driver.OracleConversionInputStream(m_conn.conversion, bfile.getBinaryStream(), conversion);
		}

		public virtual java.io.Reader newConversionReader(BFILE bfile, int conversion)
		{
			return new oracle.jdbc.driver.OracleConversionReader(m_conn.conversion, bfile.getBinaryStream(), conversion);
		}
	}
}
