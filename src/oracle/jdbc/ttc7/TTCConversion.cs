/*
 * Extends DBConversion with values a caller reads after construction: the server version and three
 * ratios that NLSCharacter.getRatio gives for the server and access character sets.
 * StringToNetworkRep encodes strings with the inherited char conversion.
 */
using System ;
using DBConversion = oracle.jdbc.dbaccess.DBConversion;
using NLSCharacter = oracle.gss.util.NLSCharacter;
using OracleLog = oracle.jdbc.driver.OracleLog;
using SQLException = java.sql.SQLException;
namespace oracle.jdbc.ttc7
{
	
	public class TTCConversion:DBConversion
	{
		private int isServerCSMultiByte;
		private int m_c2sNlsRatio;
		private int m_s2cNlsRatio;
		private int m_sMaxCharSize;
		private short m_oraVersion;

		public TTCConversion(short serverCharSet, short accessCharSet, short oraVersion, short numServerDWBytes):base(serverCharSet, accessCharSet, numServerDWBytes)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 4, 0x10, "TTCConversion.TTCConversion( " + serverCharSet + ", accessCharSet=" + accessCharSet + ", oraVersion=" + oraVersion + ") -- after super() --");
			}
			
			this.m_oraVersion = oraVersion;
			// The two ratios swap the argument order, server-to-access and then access-to-server.
			this.m_c2sNlsRatio = NLSCharacter.getRatio(serverCharSet, accessCharSet);
			this.m_s2cNlsRatio = NLSCharacter.getRatio(accessCharSet, serverCharSet);
			this.m_sMaxCharSize = NLSCharacter.getRatio(serverCharSet, 1);
			// isServerMultiByte compares this against 1, so any other ratio marks the server as
			// multi-byte.
			isServerCSMultiByte = NLSCharacter.getRatio(serverCharSet, 1);
			
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 4, 0x20, "TTCConversion.m_c2sNlsRatio=" + this.m_c2sNlsRatio + "TTCConversion.m_s2cNlsRatio=" + this.m_s2cNlsRatio);
			}
		}

		public virtual short getOraVersion()
		{
			return m_oraVersion;
		}
		
		public virtual bool isServerMultiByte()
		{
			return isServerCSMultiByte != 1;
		}
		
		public virtual int getNLSRATIO()
		{
			return m_c2sNlsRatio;
		}		
		
		public virtual int getServer2ClientNlsRatio()
		{
			return m_s2cNlsRatio;
		}
		
		public virtual int getMaxCharSize()
		{
			return m_sMaxCharSize;
		}
		
		public static short findAccessCharSet(short serverCharSet, short maxCharSetId)
		{
			int accessCharSet;

			// Server sets 1, 31 and 873 are used unchanged; any other takes 870 when maxCharSetId
			// is below 8030 and 871 otherwise, e.g. server 2 with max 8000 gives 870.
			switch (serverCharSet)
			{
				case 1: 
				case 31: 
				case 873: 
					accessCharSet = serverCharSet;
					break;
				default: 
					accessCharSet = (maxCharSetId < 8030?870:871);
					break;
			}
			
			return (short) accessCharSet;
		}
		
		/// <summary> Converts client-side strings into a format that
		/// can be sent to the database server.
		/// </summary>
		public virtual sbyte[] StringToNetworkRep(System.String str)
		{
			return StringToCharBytes(str);
		}
	}
}
