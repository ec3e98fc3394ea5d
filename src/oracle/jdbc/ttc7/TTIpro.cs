using System;
using java.lang;
using java.io;
using DBError = oracle.jdbc.dbaccess.DBError;
using OracleLog = oracle.jdbc.driver.OracleLog;
namespace oracle.jdbc.ttc7
{
	// Protocol negotiation message: the client sends its protocol
	// versions and string, the server answers with its protocol
	// version, which is mapped to the server version "oVersion".
	public class TTIpro : TTIMsg
	{
		private short svrCharSet;
		private short svrCharSetElem;
		private sbyte svrFlags;
		
		protected internal sbyte[] proSvrStr;

		protected internal sbyte proSvrVer;
		
		protected internal short oVersion = (short) - 1;
		
		private bool svrInfoAvailable = false;
		
		
		private sbyte[] proCliVerTTC7;
		
		private sbyte[] proCliStrTTC7;
		
		public TTIpro(MAREngine meg):base(TTCTypeRep.PRO)
		{
			// Protocol versions the client offers, followed by its zero-terminated client string.
			// marshal sends both unchanged.
			this.proCliVerTTC7 = new sbyte[]{(sbyte) 4, (sbyte) 3, (sbyte) 2, (sbyte) 1, (sbyte) 0};
			proCliStrTTC7 = new sbyte[]{(sbyte) 'J', (sbyte) 'a', (sbyte) 'v', (sbyte) 'a', (sbyte) '_', (sbyte) 'T', (sbyte) 'T', (sbyte) 'C', (sbyte) '-', (sbyte) '7', (sbyte) '.', (sbyte) '2', (sbyte) '.', (sbyte) '0', (sbyte) 0};						
			setMarshalingEngine(meg);
		}
		
		// successors have higher proSvrVer
		public  virtual void receive()
		{
				// The first byte must be 1, otherwise error 401 is raised before any further field
				// is read.
				if (meg.unmarshalSB1() != 1) 
					DBError.check_error(401);
				proSvrVer = meg.unmarshalSB1();
				// The engine keeps its own copy, so other readers can see the negotiated protocol.
				meg.proSvrVer = proSvrVer;
						
				// Maps the server's protocol byte to oVersion: 4 becomes 7230, 5 becomes 8030 and
				// 6 becomes 8100. Any other value raises error 444.
				switch (proSvrVer)
				{
					
					case 0x04:  
						oVersion = 7230;
						break;
					

					case 0x05:  
						oVersion = 8030;
						break;
					

					case 0x06:  
						oVersion = 8100;
						break;
					

					default: 
						DBError.check_error(444);
						break;
					
				}
				// unmarshal "platform" byte
				meg.unmarshalSB1();
				// protocol string (usually the server version "V72", etc.)
				proSvrStr = meg.unmarshalTEXT(50);

				// Character set information; the character set graph
				// is read and skipped.

				oVersion = getOracleVersion();
				svrCharSet = (short) meg.unmarshalUB2();
				svrFlags = (sbyte) meg.unmarshalUB1();

				svrCharSetElem = (short) meg.unmarshalUB2();

				// Each graph element is 5 bytes. For example, 3 elements means 15 bytes are
				// skipped.
				if (svrCharSetElem > 0)
				{
					meg.unmarshalNBytes(svrCharSetElem * 5);
				}
				// Set only after the full reply has been read. printServerInfo depends on it.
				svrInfoAvailable = true;
		}
		
		// ***********************************************************
		// get Server Version Details
		//  nodocref
		public virtual short getOracleVersion()
		{
			return oVersion;
		}
		//  nodocref
		public virtual short getCharacterSet()
		{
			
			return svrCharSet;
		}
		//  nodocref
		// This function indicates possible presence of an extended serv
		// return value contains bitmap for the server flags
		public virtual sbyte getFlags()
		{
			return svrFlags;
		}
		
		// We know that this is called only with OCIDebugging ON
		public virtual void  printServerInfo(int layer, int indent, int i)
		{
			int j = 0;

			OracleLog.print(this, layer, indent, i," ---- Server's Information ---- ");
			if (svrInfoAvailable)
			{
				
				OracleLog.print(this, layer, indent, i, "Protocol version :" + proSvrVer);
				
				OracleLog.print(this, layer, indent, i, "oVersion :" + oVersion);
				
				StringWriter strIo = new StringWriter();

				strIo.write("Protocol string  :");
				while (j < proSvrStr.Length)
				{
					strIo.write(proSvrStr[j++] & 0xff);
				}
				OracleLog.print(this, layer, indent, i, strIo.ToString());

				OracleLog.print(this, layer, indent, i, "Caracter Set ID  :" + svrCharSet);
				OracleLog.print(this, layer, indent, i, "Remote flags     :" + svrFlags);
				OracleLog.print(this, layer, indent, i, "Number of Elements in Server's Character Set Graph :" + svrCharSetElem);
				OracleLog.print(this, layer, indent, i, "Don't expect the graph, we threw it away :-)");				
			}
			else
				OracleLog.print(this, layer, indent, i, " Not Available !!");			
			OracleLog.print(this, layer, indent, i, " ---- -------------------- ---- ");
		}
		
		
		// marshal *************************************************
		// This function is used to marshal the TTCPro data in to a row/col packet.
		public virtual void  marshal()
		{
			// The code byte must precede the version list and the string.
			marshalTTCcode();
			
			meg.marshalB1Array(proCliVerTTC7);
			meg.marshalB1Array(proCliStrTTC7);
		}
	}
}
