/*
 * Declares internal routines over values held as signed byte arrays. Some build an array from
 * strings or ints, some derive one array from another together with an int, a string or a second
 * array, and others return a string or nothing. Every member declares SQLException.
 */
using System;
using com.ms.vjsharp.cor;

namespace oracle.sql {

[JavaFlags(1536)]
[JavaInterface()]
internal interface LdxLib  {

	//
	// methods
	//
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] ldxadm(SByte[] p0, int p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] ldxads(SByte[] p0, int p1, int p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	int ldxchk(SByte[] p0);
	/// <summary>
	/// ldxdfd builds an array from two ints alone, and ldxgdt takes no arguments at all.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] ldxdfd(int p0, int p1);
	/// <summary>
	/// ldxdtd, ldxftd and ldxsub return void and take two int arrays as their last arguments.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void ldxdtd(SByte[] p0, int[] p1, int[] p2);
	/// <summary>
	/// The two ldxdts overloads differ only in the type of the second argument, string or
	/// signed-byte array, so a null literal there is ambiguous and will not compile without a cast.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	string ldxdts(SByte[] p0, string p1, string p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	string ldxdts(SByte[] p0, SByte[] p1, string p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] ldxdyf(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void ldxftd(SByte[] p0, int[] p1, int[] p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] ldxgdt();
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] ldxldd(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] ldxnxd(SByte[] p0, int p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] ldxrnd(SByte[] p0, string p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] ldxsbm(SByte[] p0, SByte[] p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] ldxstd(string p0, string p1, string p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] ldxsto(string p0, string p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	void ldxsub(SByte[] p0, SByte[] p1, int[] p2, int[] p3);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] ldxtrn(SByte[] p0, string p1);

} // end of interface LdxLib

} // end of namespace
