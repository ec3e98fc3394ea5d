/*
 * Output counterpart of AnoNetInputStream: once the base constructor has run, its data packet is
 * replaced with a CryptoDataPacket for the same session attributes.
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

using NetOutputStream = oracle.net.ns.NetOutputStream;
using Packet = oracle.net.ns.Packet;
using DataPacket = oracle.net.ns.DataPacket;
using SessionAtts = oracle.net.ns.SessionAtts;

namespace oracle.net.ano
{
public class AnoNetOutputStream : NetOutputStream
{
	public AnoNetOutputStream(SessionAtts sAtts) : base(sAtts)
	{
		this.daPkt = new CryptoDataPacket(sAtts);
		return ;
	}
}
}
