/*
 * Negotiates encryption in the same pattern as data integrity. initAno selects drivers at the
 * profile's encryption level and returns status bits. receiveServicePacket takes the server's
 * algorithm id from a reply that must have exactly 2 subpackets. activateAlgorithm finds that id
 * in selectedDrivers or throws 316.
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
using EncryptionAlgorithm = oracle.net.aso.C00;

namespace oracle.net.ano
{
public class EncryptionService : Service, AnoServices, SQLnetDef
{

	private bool encryptionServiceActive;
	private EncryptionAlgorithm encryptionAlgorithm;


	internal const int SERVICE_SUBPKTS = 2;

	private int encNum;
	private static bool temp = true;

	internal override int initAno(SessionAtts sAtts)
	{
		base.initAno(sAtts);
		this.service = 2;
		this.serviceSubPackets = EncryptionService.SERVICE_SUBPKTS;
		this.level = sAtts.profile.getEncryptionLevelNum();

		// temp is true and is only read in this class, so ENC_CLASSNAME_EX is the class name used
		// in both getDrivers calls.
		this.availableDrivers = this.getDrivers("oracle.net.aso.", (temp == false)?AnoServices.ENC_CLASSNAME:AnoServices.ENC_CLASSNAME_EX);

		this.listOfDrivers = this.getDriversListEx(sAtts.profile.getEncryptionServices(), this.availableDrivers);

		this.getDrivers(this.listOfDrivers, (temp == false)?AnoServices.ENC_CLASSNAME:AnoServices.ENC_CLASSNAME_EX, this.level);

		int retVal = 1;
		// Same bits as data integrity: 1, plus 8 with no driver below level 3, plus 16 with
		// drivers at level 3; no driver at level 3 throws 315.
		if (this.selectedDrivers.Length == 0)
		{
			if (this.level == 3)
			{
				throw new NetException(315);
			}
			else
			{
				retVal |= 8;
			}
		}
		else if (this.level == 3)
		{
			retVal |= 16;
		}

		return retVal;
	}

	internal override void activateAlgorithm()
	{
		int index = 0;
		for (; index < this.selectedDrivers.Length; index++)
		{
			if (this.selectedDrivers[index] == this.algID)
			{
				this.encNum = index;
				break;
			}
		}
		if (index == this.selectedDrivers.Length)
		{
			throw new NetException(316);
		}
	}

	internal override void receiveServicePacket()
	{

		// Any count other than 2 is rejected before reading, unlike data integrity, which also
		// accepts 8.
		if (this.numSubPackets != this.serviceSubPackets)
			throw new NetException(305);

		this.version = this.comm.receiveVersion();
		this.algID = this.comm.receiveUB1();

		// An algID of 0 leaves the service inactive.
		this.encryptionServiceActive = this.algID > 0;

	}

	public EncryptionService() : base()
	{
		this.encryptionServiceActive = false;
		return ;
	}

	public override bool isActive()
	{
		return this.encryptionServiceActive;
	}
}
}
