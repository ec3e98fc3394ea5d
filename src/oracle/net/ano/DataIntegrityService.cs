/*
 * Negotiates data integrity for the session. initAno chooses drivers from those found under the
 * oracle.net.aso. prefix and the profile's list, at the profile's level, and reports the outcome
 * as flag bits. receiveServicePacket reads the server's chosen algorithm. When the reply has 8
 * subpackets, it also reads key material and stores a client key, an initialization vector and a
 * session key on sAtts.ano. activateAlgorithm then finds that algorithm among the selected
 * drivers.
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
using DiffieHellman = oracle.net.aso.C05;
using DataIntegrityAlgorithm = oracle.net.aso.C09;

namespace oracle.net.ano
{
public class DataIntegrityService : Service, AnoServices, SQLnetDef
{
	private bool dataIntegrityServiceActive;
	private DataIntegrityAlgorithm dataIntegrityAlgorithm;
	private int dataIntegrityNum;
	private short dataIntegrityAlg;
	private sbyte[] clientPublicKey;
	internal const int SERVICE_SUBPKTS = 2;
	private const int DEFAULT_LENGTH = 40;

	internal override int initAno(SessionAtts sAtts)
	{
		base.initAno(sAtts);

		this.service = 3;
		this.serviceSubPackets = DataIntegrityService.SERVICE_SUBPKTS;
		this.dataIntegrityNum = 0;

		this.level = sAtts.profile.getDataIntegrityLevelNum();
		this.availableDrivers = this.getDrivers("oracle.net.aso.", AnoServices.DATAINTEGRITY_CLASSNAME);

		this.listOfDrivers = this.getDriversListEx(sAtts.profile.getDataIntegrityServices(), this.availableDrivers);
		this.getDrivers(this.listOfDrivers, AnoServices.DATAINTEGRITY_CLASSNAME, this.level);

		int retVal = 1;
		// Result bits are 1, plus 8 when no driver is selected below level 3, plus 16 when drivers
		// exist at level 3; no driver at level 3 throws 315. For example, no driver at level 1
		// gives 9, and drivers at level 3 give 17.
		if (this.selectedDrivers.Length == 0)
		{
			if (this.level == 3)
				throw new NetException(315);
			else
				retVal |= 8;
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
		// Records the position of the server's algorithm in selectedDrivers; if it is absent, the
		// loop ends at Length and 319 is thrown.
		for (; index < this.selectedDrivers.Length; index++)
		{
			if (this.selectedDrivers[index] == this.dataIntegrityAlg)
			{
				this.dataIntegrityNum = index;
				break;
			}
		}
		if (index == this.selectedDrivers.Length)
		{
			throw new NetException(319);
		}
	}
	internal override void receiveServicePacket()
	{

		this.version = this.comm.receiveVersion();

		this.dataIntegrityAlg = this.comm.receiveUB1();

		// Only an 8-subpacket reply, as opposed to the usual 2, carries the key exchange fields,
		// read in wire order: two lengths, then four raw arrays.
		if (this.numSubPackets != this.serviceSubPackets && this.numSubPackets == 8)
		{ // Sub packet count for Diffie-Hellman
			int prime_length = this.comm.receiveUB2();
			int base_length = this.comm.receiveUB2();
			sbyte[] prime = this.comm.receiveRaw(); // the prime Diffie-Hellman is using

			sbyte[] generator = this.comm.receiveRaw();

			sbyte[] serverKeyEncoded = this.comm.receiveRaw(); // the server public key

			sbyte[] initVector = this.comm.receiveRaw();

			// All six fields are read before validation, so the stream is already past them when
			// this throws.
			if (prime_length <= 0 || base_length <= 0)
			{
				throw new java.io.IOException("Bad parameters from server");
			}

			// The server key and the generator must each be base_length bits rounded up to whole
			// bytes; base_length 512 needs 64 bytes and 513 needs 65.
			if ((serverKeyEncoded.Length != ((base_length + 7) / 8)) || (generator.Length != ((base_length + 7) / 8)))
			{
				throw new java.io.IOException("DiffieHellman negotiation out of synch");
			}

			DiffieHellman diffieHellman = new DiffieHellman(prime, generator, (short) prime_length, (short) base_length);

			// The g() result is kept as the client key and stored in sAtts.ano, and a() applied to
			// the server key yields the session key.
			this.clientPublicKey = diffieHellman.g();
			sAtts.ano.setClientPK(this.clientPublicKey);

			sAtts.ano.setInitializationVector(initVector);

			sAtts.ano.setSessionKey(diffieHellman.a(serverKeyEncoded, serverKeyEncoded.Length));
		}

		// if DI_DISABLE we set active flag FALSE
		this.dataIntegrityServiceActive = this.dataIntegrityAlg > 0;
	}

	public DataIntegrityService() : base()
	{
		this.dataIntegrityServiceActive = false;
		return ;
	}
	public override bool isActive()
	{
		return this.dataIntegrityServiceActive;
	}
}
}
