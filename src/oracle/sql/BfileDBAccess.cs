/*
 * Declares database-side operations on an oracle.sql.BFILE: length, position search, byte reads,
 * name and directory alias, open state, and input stream or reader creation. Each method takes the
 * BFILE it acts on first and declares SQLException; unlike the BLOB and CLOB contracts, none
 * writes, trims or handles temporary objects.
 */
using System;
using com.ms.vjsharp.cor;

namespace oracle.sql {

[JavaInterface()]
public interface BfileDBAccess  {

	//
	// methods
	//
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long length(oracle.sql.BFILE p0);
	/// <summary>
	/// position is overloaded to search either by a signed-byte pattern or by another BFILE, each
	/// taking a long third argument.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long position(oracle.sql.BFILE p0, SByte[] p1, long p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long position(oracle.sql.BFILE p0, oracle.sql.BFILE p1, long p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	int getBytes(oracle.sql.BFILE p0, long p1, int p2, SByte[] p3);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	string getName(oracle.sql.BFILE p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	string getDirAlias(oracle.sql.BFILE p0);
	/// <summary>
	/// There are two open groups: openFile, closeFile and isFileOpen take only the BFILE, while
	/// open also takes an int and pairs with close and isOpen.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void openFile(oracle.sql.BFILE p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	bool isFileOpen(oracle.sql.BFILE p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	bool fileExists(oracle.sql.BFILE p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void closeFile(oracle.sql.BFILE p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void open(oracle.sql.BFILE p0, int p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void close(oracle.sql.BFILE p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	bool isOpen(oracle.sql.BFILE p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.InputStream newInputStream(oracle.sql.BFILE p0, int p1, long p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.InputStream newConversionInputStream(oracle.sql.BFILE p0, int p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	java.io.Reader newConversionReader(oracle.sql.BFILE p0, int p1);

} // end of interface BfileDBAccess

} // end of namespace
