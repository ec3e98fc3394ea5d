/*
 * Negotiates the client side of the authentication service. initAno picks drivers and counts
 * subpackets. computePktLen and sendServicePacket size and write the version, a fixed key value,
 * the status, and an id and name pair for each selected driver. receiveServicePacket reads the
 * server's version and status; only a KEY_SIZE status with at least one driver pair turns the
 * service on.
 */
#pragma warning disable 108
#pragma warning disable 162
using System.Runtime.CompilerServices;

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

using NetException = oracle.net.ns.NetException;
using SessionAtts = oracle.net.ns.SessionAtts;
using SQLnetDef = oracle.net.ns.SQLnetDef;

namespace oracle.net.ano
{
public class AuthenticationService : Service, AnoServices, SQLnetDef
{
	private bool authenticationServiceActive;
	internal const int CS_FAILED = 64767;
	private int serverStatus;
	internal const int CS_SUCCEEDED = 65023;
	internal const int KEY_SIZE = 64255;
	internal const int NO_AUTH_STATUS = 65279;
	internal const int REQ_AUTH_STATUS = 64511;
	internal const int SERVICE_SUBPKTS_CLI = 3;
	internal const int SERVICE_SUBPKTS_INIT = 2;
	internal const int UPPER_KEY_VALUE = 57569;
	internal const int STATUS_F9FF = 63999;
	internal const int STATUS_F7FF = 63487;
	internal const int STATUS_F8FF = 63743;
	internal const bool AUTH_SUPPORTED = true;

	internal override int initAno(SessionAtts sAtts)
	{

		base.initAno(sAtts);
		this.service = 1;
		this.serviceSubPackets = AuthenticationService.SERVICE_SUBPKTS_CLI;
		this.serverStatus = AuthenticationService.CS_FAILED;

		this.serverStatus = AuthenticationService.CS_FAILED;
		this.availableDrivers = new string[0];

		this.listOfDrivers = new string[0];
		this.level = 3;

		// Level 3 and an empty driver list are passed in; the count added below depends on the
		// selectedDrivers left afterwards. For example, two drivers give 3 + 4 = 7 subpackets.
		this.getDrivers(this.listOfDrivers, AnoServices.AUTH_CLASSNAME, this.level);

		// Add two subpackets for each driver.
		this.serviceSubPackets += (this.selectedDrivers.Length * 2);
		return 1;
	}
	internal override int computePktLen()
	{
		// Counts 20 bytes for the fixed part, then 5 bytes plus 4 and the name length for each
		// driver; one driver whose name has 6 characters gives 20 + 5 + 10 = 35.
		int totalPktLen = 20;
		for (int index = 0; index < this.selectedDrivers.Length; index++)
		{
			totalPktLen += 5;
			totalPktLen += 4 + (StringImpl.length(AnoServices.AUTH_NAME[this.selectedDrivers[index]]));
		}
		return totalPktLen;
	}
	internal override void activateAlgorithm()
	{
	}
	internal override void sendServicePacket()
	{

		this.comm.sendVersion();

		this.comm.sendUB2(AuthenticationService.UPPER_KEY_VALUE);

		this.comm.sendStatus(this.serverStatus);

		for (int index = 0; index < this.selectedDrivers.Length; index++)
		{
			// Each driver is written as its id byte followed by its name, matching what
			// computePktLen counts.
			this.comm.sendUB1((short) this.selectedDrivers[index]);
			this.comm.sendString(AnoServices.AUTH_NAME[this.selectedDrivers[index]]);
		}
	}
	internal override void receiveServicePacket()
	{

		// The server reply must hold at least the two initial subpackets, or error 305 is raised.
		if (this.numSubPackets < AuthenticationService.SERVICE_SUBPKTS_INIT)
		{
			throw new NetException(305);
		}
		this.version = this.comm.receiveVersion();

		this.serverStatus = this.comm.receiveStatus();

		// Each driver pair takes two subpackets after the two initial ones, so 6 subpackets mean
		// (6 - 2) / 2 = 2 pairs; they are read only to consume them, and the values are ignored.
		if (this.serverStatus == AuthenticationService.KEY_SIZE)
		{
			int driver;
			for (driver = 0; driver < (numSubPackets - AuthenticationService.SERVICE_SUBPKTS_INIT) / 2;driver++)
			{
				this.comm.receiveUB1();
				this.comm.receiveString();
				// Set inside the loop, so a reply without driver pairs does not turn the service
				// on.
				this.authenticationServiceActive = true;
			}
			return ;
		}
		else
		{
			// Any status other than these two ends negotiation with error 307.
			if (this.serverStatus == AuthenticationService.REQ_AUTH_STATUS)
			{
				this.authenticationServiceActive = false;
				return ;
			}
			else
			{
				throw new NetException(307);
			}
		}
	}

	public AuthenticationService()
	: base()
	{
		this.authenticationServiceActive = false;
		return ;
	}
	public override bool isActive()
	{
		return this.authenticationServiceActive;
	}
}
}
