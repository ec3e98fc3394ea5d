/*
 * Replaces the base stream's data packet with a CryptoDataPacket built from the same session
 * attributes. A marker is answered only by telling the session's ano object to renew its key.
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

using SessionAtts = oracle.net.ns.SessionAtts;
using NetInputStream = oracle.net.ns.NetInputStream;
using NetException = oracle.net.ns.NetException;
using BreakNetException = oracle.net.ns.BreakNetException;
using Packet = oracle.net.ns.Packet;
using DataPacket = oracle.net.ns.DataPacket;

namespace oracle.net.ano
{
public class AnoNetInputStream : NetInputStream
{

	protected internal override void  processMarker()
	{
		this.sAtts.ano.setRenewKey(true);
	}

	public AnoNetInputStream(SessionAtts sAtts) : base(sAtts)
	{
		// Assigned after the base constructor has run, so it replaces any daPkt the base set.
		this.daPkt = new CryptoDataPacket(sAtts);
		return ;
	}
}
}
