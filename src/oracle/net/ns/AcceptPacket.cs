/*
 * Parses an accept packet from an existing Packet. Big-endian 16-bit fields at fixed offsets give
 * the version, options, SDU, TDU, byte order, data length and data offset, and two flag bytes
 * follow. The sizes are then stored in the session attributes, with SDU capped to TDU.
 */
#pragma warning disable 108
#pragma warning disable 162

using oracle.net.ano;
using oracle.jdbc;
using oracle.jdbc.oracore;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.sql;
using oracle.jdbc.driver;
using oracle.net.ns;
using oracle.net.nt;
using java.io;

using Packet = oracle.net.ns.Packet;

namespace oracle.net.ns
{
/// <summary> AcceptPacket</summary>
public class AcceptPacket : Packet, SQLnetDef
{
	/// <summary> Exceptions: IOException if any java io exception happens.
	/// 
	/// </summary>
	/// <exception>  java.io.IOException
	/// </exception>
	public AcceptPacket(Packet pkt) : base(pkt)
	{
		// Each field is the high byte shifted left 8 and ORed with the low byte, both masked with
		// 255 so a negative signed byte counts as 128 to 255; bytes 0x20 and 0x00 give 8192.
		this.version = buffer[8] & 255;
		this.version <<= 8;
		this.version |= buffer[9] & 255;
		this.options = buffer[10] & 255;
		this.options <<= 8;
		this.options |= buffer[11] & 255;
		this.sduSize = buffer[12] & 255;
		this.sduSize <<= 8;
		this.sduSize |= buffer[13] & 255;
		this.tduSize = buffer[14] & 255;
		this.tduSize <<= 8;
		this.tduSize |= buffer[15] & 255;
		this.myHWByteOrder = buffer[16] & 255;
		this.myHWByteOrder <<= 8;
		this.myHWByteOrder |= buffer[17] & 255;
		this.dataLen = buffer[18] & 255;
		this.dataLen <<= 8;
		this.dataLen |= buffer[19] & 255;
		this.dataOff = buffer[20] & 255;
		this.dataOff <<= 8;
		this.dataOff |= buffer[21] & 255;
		this.flag0 = buffer[22];
		this.flag1 = buffer[23];
		// Runs only after dataLen and dataOff have been set from the header.
		this.extractData();

		this.sAtts.setSDU(this.sduSize);

		this.sAtts.setTDU(this.tduSize);

		// The SDU stored last is the smaller of the two; SDU 8192 with TDU 2048 leaves an SDU of
		// 2048.
		if (this.tduSize < this.sduSize)
		{
			this.sAtts.setSDU(this.tduSize);
		}
	}
	protected internal int version;
	protected internal int options;
	protected internal int sduSize;
	protected internal int tduSize;
	protected internal int myHWByteOrder;
	protected internal int flag0;
	protected internal int flag1;
}
}
