/*
 * Holds only constants and no methods: two build switches, numbered kinds, groups of small
 * signed-byte positions, bit flags, size limits, and TCP and option names and indices.
 */
using System;
using com.ms.vjsharp.cor;

namespace oracle.net.ns {

[JavaInterface()]
public interface SQLnetDef  {

	//
	// static fields
	//
	public const bool DEBUG = false;
	/// <summary>
	/// DEBUG and ASSERT are const false, so checks on them are folded away at compile time and
	/// referencing assemblies embed the value; changing either means rebuilding those assemblies.
	/// </summary>
	public const bool ASSERT = false;
	/// <summary>
	/// NSPT values are plain distinct integers, not bits: NSPTAK, at 3, equals NSPTCN OR NSPTAC, so
	/// only equality tells them apart. The values 8, 10 and 15 through 18 are left unassigned.
	/// </summary>
	public const int NSPTCN = 1;
	public const int NSPTAC = 2;
	public const int NSPTAK = 3;
	public const int NSPTRF = 4;
	public const int NSPTRD = 5;
	public const int NSPTDA = 6;
	public const int NSPTNL = 7;
	public const int NSPTAB = 9;
	public const int NSPTRS = 11;
	public const int NSPTMK = 12;
	public const int NSPTAT = 13;
	public const int NSPTCNL = 14;
	public const int NSPTHI = 19;
	/// <summary>
	/// NSPSIZHD is 8, and the NSPCN, NSPAC, NSPRF and NSPRD groups below each start at 8. Every
	/// SByte constant in this interface is under 128, so the casts keep their numbers.
	/// </summary>
	public const SByte NSPHDLEN = (SByte) 0;
	public const SByte NSPHDPSM = (SByte) 2;
	public const SByte NSPHDTYP = (SByte) 4;
	public const SByte NSPHDFLGS = (SByte) 5;
	public const SByte NSPHDHSM = (SByte) 6;
	public const SByte NSPSIZHD = (SByte) 8;
	public const SByte NO_HEADER_FLAGS = (SByte) 0;
	public const SByte NSPCNVSN = (SByte) 8;
	public const SByte NSPCNLOV = (SByte) 10;
	public const SByte NSPCNOPT = (SByte) 12;
	public const SByte NSPCNSDU = (SByte) 14;
	public const SByte NSPCNTDU = (SByte) 16;
	public const SByte NSPCNNTC = (SByte) 18;
	public const SByte NSPCNTNA = (SByte) 20;
	public const SByte NSPCNONE = (SByte) 22;
	public const SByte NSPCNLEN = (SByte) 24;
	public const SByte NSPCNOFF = (SByte) 26;
	public const SByte NSPCNMXC = (SByte) 28;
	public const SByte NSPCNFL0 = (SByte) 32;
	public const SByte NSPCNFL1 = (SByte) 33;
	public const SByte NSPCNDAT = (SByte) 34;
	public const int NSPMXCDATA = 230;
	/// <summary>
	/// NSINA values are single bits and can be joined with OR: NSINAWANTED with NSINAREQUIRED gives
	/// 17, and ANDing 17 with 16 tests for the second.
	/// </summary>
	public const int NSINAWANTED = 1;
	public const int NSINAINTCHG = 2;
	public const int NSINADISABLEFORCONNECTION = 4;
	public const int NSINANOSERVICES = 8;
	public const int NSINAREQUIRED = 16;
	public const int NSINAAUTHWANTED = 32;
	public const SByte NSPACVSN = (SByte) 8;
	public const SByte NSPACOPT = (SByte) 10;
	public const SByte NSPACSDU = (SByte) 12;
	public const SByte NSPACTDU = (SByte) 14;
	public const SByte NSPACONE = (SByte) 16;
	public const SByte NSPACLEN = (SByte) 18;
	public const SByte NSPACOFF = (SByte) 20;
	public const SByte NSPACFL0 = (SByte) 22;
	public const SByte NSPACFL1 = (SByte) 23;
	public const SByte NSPRFURS = (SByte) 8;
	public const SByte NSPRFSRS = (SByte) 9;
	public const SByte NSPRFLEN = (SByte) 10;
	public const SByte NSPRFDAT = (SByte) 12;
	public const SByte NSPRDLEN = (SByte) 8;
	public const SByte NSPRDDAT = (SByte) 10;
	public const int NSPDAFLG = 8;
	public const int NSPDADAT = 10;
	/// <summary>
	/// From NSPDAFTKN on, these are powers of two, so they combine with OR: NSPDAFMOR with
	/// NSPDAFEOF gives 96. 16 is skipped, and NSPDAFZER tests as no bit set.
	/// </summary>
	public const int NSPDAFZER = 0;
	public const int NSPDAFTKN = 1;
	public const int NSPDAFRCF = 2;
	public const int NSPDAFCFM = 4;
	public const int NSPDAFRSV = 8;
	public const int NSPDAFMOR = 32;
	public const int NSPDAFEOF = 64;
	public const int NSPDAFIMM = 128;
	public const int NSPDAFRTS = 256;
	public const int NSPDAFRNT = 512;
	public const int NSPMKTYP = 8;
	public const int NSPMKODT = 9;
	public const int NSPMKDAT = 10;
	public const int NSPMKTD0 = 0;
	public const int NSPMKTD1 = 1;
	public const SByte NSPMKATT = (SByte) 0;
	public const SByte NSPMKBRK = (SByte) 1;
	public const SByte NSPMKRES = (SByte) 2;
	/// <summary>
	/// The SDU range runs from 512 through the default 2048 to 32767, the largest short value; the
	/// TDU range runs from 255 up to 32767, which is also its default.
	/// </summary>
	public const int NSPDFSDULN = 2048;
	public const int NSPMXSDULN = 32767;
	public const int NSPMNSDULN = 512;
	public const int NSPDFTDULN = 32767;
	public const int NSPMXTDULN = 32767;
	public const int NSPMNTDULN = 255;
	public const int NSPINSDULN = 255;
	/// <summary>
	/// These strings are static readonly rather than const, so they are read at run time instead of
	/// being copied into referencing code.
	/// </summary>
	public static readonly string TCP_NODELAY_STR = "TCP_NODELAY";
	public static readonly string TCP_CONNTIMEOUT_STR = "TCP_CONNTIMEOUT";
	public static readonly string TCP_READTIMEOUT_STR = "TCP_READTIMEOUT";
	public const int TCP_NODELAY_OFF = 0;
	public const int TCP_KEEPALIVE_OFF = 1;
	public const int TCP_CONNTIMEOUT_OFF = 2;
	public const int TCP_READTIMEOUT_OFF = 3;
	public const int ORACLE_NET_NTMINOPT = 0;
	public const int ORACLE_NET_READ_TIMEOUT = 1;
	public const int ORACLE_NET_NTMAXOPT = 10;

	//
	// end of static fields
	//

} // end of interface SQLnetDef

} // end of namespace
