/*
 * Declares database-side operations on an oracle.sql.BLOB: length, position search, byte reads and
 * writes, chunk size, trim, temporary BLOBs, open state, and stream creation. Every method
 * declares SQLException and takes the BLOB first, except createTemporaryBlob, which takes a
 * java.sql.Connection, a bool and an int and returns a BLOB.
 */
using System;
using com.ms.vjsharp.cor;

namespace oracle.sql {

[JavaInterface()]
public interface BlobDBAccess  {

	//
	// methods
	//
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long length(oracle.sql.BLOB p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long position(oracle.sql.BLOB p0, SByte[] p1, long p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long position(oracle.sql.BLOB p0, oracle.sql.BLOB p1, long p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	int getBytes(oracle.sql.BLOB p0, long p1, int p2, SByte[] p3);
	/// <summary>
	/// putBytes takes the signed-byte array before its int, the reverse of getBytes, so the two
	/// calls cannot share an argument order.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	int putBytes(oracle.sql.BLOB p0, long p1, SByte[] p2, int p3);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	int getChunkSize(oracle.sql.BLOB p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void trim(oracle.sql.BLOB p0, long p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	oracle.sql.BLOB createTemporaryBlob(java.sql.Connection p0, bool p1, int p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void freeTemporary(oracle.sql.BLOB p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	bool isTemporary(oracle.sql.BLOB p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void open(oracle.sql.BLOB p0, int p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void close(oracle.sql.BLOB p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	bool isOpen(oracle.sql.BLOB p0);
	/// <summary>
	/// The plain input and output streams take an int and a long after the BLOB, while the
	/// conversion stream and reader take only an int.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.InputStream newInputStream(oracle.sql.BLOB p0, int p1, long p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.OutputStream newOutputStream(oracle.sql.BLOB p0, int p1, long p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.InputStream newConversionInputStream(oracle.sql.BLOB p0, int p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.Reader newConversionReader(oracle.sql.BLOB p0, int p1);

} // end of interface BlobDBAccess

} // end of namespace
