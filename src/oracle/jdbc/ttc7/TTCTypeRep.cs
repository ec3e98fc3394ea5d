using java.lang;
using ListIterator = java.util.ListIterator;
using ArrayList = java.util.ArrayList;
using DBError = oracle.jdbc.dbaccess.DBError;
namespace oracle.jdbc.ttc7
{
	public class TTCTypeRep
	{
		/// <summary>
		/// Message codes passed to newTTCMsgObject to choose which message class to build.
		/// </summary>
		public const sbyte PRO = 1;

		public const sbyte DTY = 2;

		public const sbyte RXH = 3;

		public const sbyte UDS = 4;

		public const sbyte OAC = 5;
		/// <summary>
		/// Passed to newTTIFunObject, not newTTCMsgObject. It shares the value 1 with PRO, so the
		/// two code sets must not be mixed.
		/// </summary>
		public const sbyte DSC = 1;

		public const sbyte DTYDTY = 20;

		public const sbyte DTYRXH8 = 21;
		public const sbyte DTYUDS8 = 22;

		public const sbyte DTYOAC8 = 23;

		/// <summary>
		/// Representation values stored in rep. The constructor sets rep[0] to NATIVE and every
		/// other slot to UNIVERSAL.
		/// </summary>
		public const sbyte NATIVE = 0;

		public const sbyte UNIVERSAL = 1;

		public const sbyte LSB = 2;
		public const sbyte MAXREP = 3;

		/// <summary>
		/// Slot indexes into rep. MAXTYPE is the highest valid index, and rep holds four slots.
		/// </summary>
		public const sbyte B1 = 0;

		public const sbyte B2 = 1;

		public const sbyte B4 = 2;

		public const sbyte PTR = 3;
		public const sbyte MAXTYPE = 3;

		private readonly sbyte NUMREPS;
		// server version
		private short oVersion;

		// flags for conversion
		private sbyte conversionFlags;

		private bool serverConversion;
		// client representations of the different types
		public sbyte[] rep;

		/// <summary>
		/// Slot 0 starts as NATIVE (0) and slots 1 to 3 as UNIVERSAL (1), until setRep changes
		/// them.
		/// </summary>
		public TTCTypeRep()
		{
			{
				this.NUMREPS = 4;

				conversionFlags = (sbyte) 0;

				serverConversion = false;
				this.rep = new sbyte[4];
			}
			{
				
				rep[0] = 0;
				for (int i = 1; i < NUMREPS; i++)
					
					rep[i] = 1;
			}
		}
		
		// setRep ***************************************************
		// This function sets the specified representation (type) to
		// the given value.
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123")]
		public virtual void  setRep(sbyte type, sbyte x) 
		{
			// Rejects an out-of-range slot index, and any value above MAXTYPE. A negative value is
			// not rejected here.
			if (type < 0 || type > MAXTYPE || x > MAXTYPE)
				DBError.check_error(407);
			rep[type] = x;
		}
		// getRep ***************************************************
		// This function returns the client representation of the
		// specified type.
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2123")]
		public virtual sbyte getRep(sbyte type) 
		{
			if (type < 0 || type > MAXTYPE)
				DBError.check_error(408);
			return rep[type];
		}
		
		// setFlags *************************************************
		// This function sets the global flags which affect the data
		// transfer An example would the be byte order.
		public virtual void  setFlags(sbyte flags) 
		{
			conversionFlags = flags;
		}
		// getFlags *************************************************
		// This function returns the value of the conversion flags as
		// a byte.  It is used to send the flag byte over the TTC
		// protocol.
		public virtual sbyte getFlags() 
		{
			return conversionFlags;
		}
		
		// isConvNeeded ***************************************************
		// This function returns true if some type of data conversion
		// is needed.  false indicates the server representation is the
		// same as our client representation.
		public virtual bool isConvNeeded() 
		{
			// Only bit 0x2 of the flag byte decides this. Other bits in the flags do not count.
			sbyte tmp = (sbyte) (conversionFlags & 2);
			return tmp > 0;
		}
		
		public virtual void  setServerConversion(bool sconv) 
		{
			serverConversion = sconv;
		}
		
		
		public virtual bool isServerConversion() 
		{
			return serverConversion;
		}
		
		public virtual void  setVersion(short version) 
		{
			oVersion = version;
		}
		
		
		public virtual short getVersion() 
		{
			return oVersion;
		}
		
		/// <summary>
		/// Rejects servers below 7230. For DSC it builds the plain describe reader up to 8030 and
		/// the v8 reader from 8030 on.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2113")]
		public virtual TTIfun newTTIFunObject(sbyte code, MAREngine mEngine) 
		{
			Odscrarr obj = null;
			
			// oVersion is only meaningful after setVersion. A default of 0 falls below 7230 and
			// triggers error 420.
			if (oVersion < 7230)
				DBError.check_error(420);
			
			switch (code)
			{
				
				case DSC: 
					if (oVersion < 8030)
						obj = new Odscrarr(mEngine);
					else
						obj = new v8Odscrarr(mEngine);
					break;
				
				default: 
					DBError.check_error(422);
					break;
				
			}
			return obj;
		}
		
		/// <summary>
		/// Builds the message object for PRO, DTY, RXH or UDS. Servers at 8030 or above get the v8
		/// subclass.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2113")]
		public virtual TTIMsg newTTCMsgObject(sbyte code, MAREngine mEngine) 
		{
			TTIMsg obj = null;
			
			if (oVersion < 7230)
				DBError.check_error(420);
			
			switch (code)
			{
				
				case PRO: 
					if (oVersion < 8030)
						obj = new TTIpro(mEngine);
					else
						obj = new v8TTIpro(mEngine);
					break;
				
				case DTY: 
					if (oVersion < 8030)
						obj = new TTIdty(mEngine);
					else
						obj = new v8TTIdty(mEngine);
					break;
				
				case RXH: 
					if (oVersion < 8030)
						obj = new TTIrxh(mEngine);
					else
						obj = new v8TTIrxh(mEngine);
					break;
				
				case UDS: 
					if (oVersion < 8030)
						obj = new TTIuds(mEngine);
					else
						obj = new v8TTIuds(mEngine);
					break;
				
				default: 
					DBError.check_error(422);
					break;
				
			}
			return obj;
		}
	}
}
