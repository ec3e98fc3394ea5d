/*
 * Declares internal routines over numbers held as signed byte arrays. Most take one or two arrays
 * and return an array. Others build arrays from strings, a long, a double or a float, or turn
 * arrays into a string, long or double, and some take extra int and bool arguments. All but three
 * members declare SQLException.
 */
using System;
using com.ms.vjsharp.cor;

namespace oracle.sql {

[JavaFlags(1536)]
[JavaInterface()]
internal interface LnxLib  {

	//
	// methods
	//
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxabs(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxacos(SByte[] p0);
	/// <summary>
	/// lnxadd, lnxatan2, lnxbex, lnxdiv, lnxlog, lnxmod, lnxmul and lnxsub are the members that
	/// take two arrays, in p0, p1 order.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxadd(SByte[] p0, SByte[] p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxasin(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxatan(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxatan2(SByte[] p0, SByte[] p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxbex(SByte[] p0, SByte[] p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxceil(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxcos(SByte[] p0);
	/// <summary>
	/// lnxcpn takes the most arguments: a string, then two bool and int pairs, then a second
	/// string, and it returns an array.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxcpn(string p0, bool p1, int p2, bool p3, int p4, string p5);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxcsh(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxdec(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxdiv(SByte[] p0, SByte[] p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxexp(SByte[] p0);
	/// <summary>
	/// lnxfcn builds an array from three strings, while lnxnfn and lnxnuc go the other way,
	/// returning a string from an array plus two further arguments.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxfcn(string p0, string p1, string p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxflo(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxfpr(SByte[] p0, int p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxinc(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxln(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxlog(SByte[] p0, SByte[] p1);
	/// <summary>
	/// lnxmin, lnxnur and the float overload of lnxren are the members without a declared
	/// SQLException; lnxmin maps a long to an array and lnxnur maps an array to a double.
	/// </summary>
	SByte[] lnxmin(long p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxmod(SByte[] p0, SByte[] p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxmul(SByte[] p0, SByte[] p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxneg(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	string lnxnfn(SByte[] p0, string p1, string p2);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	string lnxnuc(SByte[] p0, int p1, string p2);
	double lnxnur(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxpow(SByte[] p0, int p1);
	/// <summary>
	/// Between the lnxren overloads, an int or float argument binds to the float version because
	/// float converts to double, while a double such as 1.5 binds here.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxren(double p0);
	SByte[] lnxren(float p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxrou(SByte[] p0, int p1);
	/// <summary>
	/// lnxsca also takes a bool array after its two ints, the only array parameter in this
	/// interface that is not signed bytes.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxsca(SByte[] p0, int p1, int p2, bool[] p3);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxshift(SByte[] p0, int p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxsin(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxsnh(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	long lnxsni(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxsqr(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxsub(SByte[] p0, SByte[] p1);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxtan(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxtnh(SByte[] p0);
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	SByte[] lnxtru(SByte[] p0, int p1);

} // end of interface LnxLib

} // end of namespace
