/*
 * Declares database-side operations on an oracle.sql.CLOB that parallel the BLOB contract in
 * characters: position search by string or CLOB, char array reads and writes, chunk size, trim,
 * temporary CLOBs, open state, and byte streams plus a Reader and a Writer. Each member declares
 * SQLException.
 */
using com.ms.vjsharp.cor;

namespace oracle.sql {
[JavaInterface()]
public interface ClobDBAccess  {

	//
	// methods
	//
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long length(oracle.sql.CLOB p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long position(oracle.sql.CLOB p0, string p1, long p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long position(oracle.sql.CLOB p0, oracle.sql.CLOB p1, long p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	int getChars(oracle.sql.CLOB p0, long p1, int p2, char[] p3);
	/// <summary>
	/// putChars takes the char array before its int, the reverse of getChars, matching the putBytes
	/// and getBytes pair in the BLOB contract.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	int putChars(oracle.sql.CLOB p0, long p1, char[] p2, int p3);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	int getChunkSize(oracle.sql.CLOB p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void trim(oracle.sql.CLOB p0, long p1);
	/// <summary>
	/// createTemporaryClob takes a short in addition to the Connection, bool and int that
	/// createTemporaryBlob takes.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	oracle.sql.CLOB createTemporaryClob(java.sql.Connection p0, bool p1, int p2, short p3);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void freeTemporary(oracle.sql.CLOB p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	bool isTemporary(oracle.sql.CLOB p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void open(oracle.sql.CLOB p0, int p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void close(oracle.sql.CLOB p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	bool isOpen(oracle.sql.CLOB p0);
	/// <summary>
	/// All four stream factories here take an int and a long after the CLOB, whereas the BLOB
	/// conversion stream and reader take only an int.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.InputStream newInputStream(oracle.sql.CLOB p0, int p1, long p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.OutputStream newOutputStream(oracle.sql.CLOB p0, int p1, long p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.Reader newReader(oracle.sql.CLOB p0, int p1, long p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.Writer newWriter(oracle.sql.CLOB p0, int p1, long p2);

} // end of interface ClobDBAccess

} // end of namespace
