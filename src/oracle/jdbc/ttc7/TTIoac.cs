using System;
using DBError = oracle.jdbc.dbaccess.DBError;
using DBType = oracle.jdbc.dbaccess.DBType;
namespace oracle.jdbc.ttc7
{
	/// <summary>
	/// Column or bind descriptor as exchanged on the wire. A descriptor must be filled by init
	/// before marshal or isStream may use it.
	/// </summary>
	public class TTIoac : DBType
	{
		public MAREngine meg;
		
		// Attr (common to bind and define)
		protected internal short oacdty;
		protected internal short oacflg;
		protected internal short oacpre;
		protected internal short oacscl;
		protected internal int oacmxl;
		protected internal int oacmal;
		protected internal int oacfl2;

		private bool oacReadyToUnmarshal;
		
		public TTIoac(int code, MAREngine meg, short csid):base(code, csid)
		{	
			oacReadyToUnmarshal = false;
			this.meg = meg;
			// Type 102 gets a fixed max_length of 5.
			if (code == 102)
				this.max_length = 5;
		}
		
		public TTIoac(MAREngine meg)
		{	
			oacReadyToUnmarshal = false;
			this.meg = meg;
		}
		
		// setFieldsForBinds ****************************************
		// This function sets the oac fields based on the type of an
		// input to the server.
		public virtual void  setFieldsForBinds(int type, int bufSize)
		{
			// A size of zero or less is rejected before the division below can run.
			if (bufSize <= 0)
				DBError.check_error(58, (System.Object) new java.lang.Integer(bufSize));
			
			switch (type)
			{
				
				case 96: 
					max_length = 255;
					break;
				

				case 1: 
					// With bufSize 4 this gives 2000 / 4 = 500. Types other than 96 and 1 keep
					// their current max_length.
					max_length = (2000/bufSize);
					break;

			}
		}
		
		// init ****************************************************
		// This function copies type, length and stream flag from the
		// given element and marks the oac as ready.
		public virtual void  init(DBType elem)
		{
			oacdty = (short) elem.type;
			oacmxl = elem.max_length;
			is_stream = elem.is_stream;
			oacReadyToUnmarshal = true;
		}
		
		// unmarshal ***********************************************
		// This function is used when processing a describe (odscrarr)
		// response.  It pulls off the fields of the oac and places
		// them into its member fields for later interpretation.  This
		// should be the only function than un-marshals oac's.
		public virtual void  unmarshal()
		{
			oacdty = meg.unmarshalUB1();
			oacflg = meg.unmarshalUB1();
			oacpre = meg.unmarshalUB1();
			// Type 2 carries its scale as two bytes; every other type uses one byte.
			if (oacdty == 2)
				oacscl = (short) meg.unmarshalUB2();
			else
				oacscl = meg.unmarshalUB1();
			// For some types, we have 1byte extra piece
			if (oacdty == 180 || oacdty == 181 || oacdty == 231 || oacdty == 183)
			{
				// These types carry one extra byte after the scale only when the scale is
				// positive. The byte is discarded.
				if (oacscl > 0)
				{
					meg.unmarshalUB1();
				}
			}
			oacmxl = meg.unmarshalSB4();
			oacmal = meg.unmarshalSB4();
			oacfl2 = meg.unmarshalSB4();
			// The server's max length is replaced with fixed sizes: type 2 gets 22, type 12 gets 7
			// and type 181 gets 13.
			switch (oacdty)
			{
				
				case 2: 
					oacmxl = 22;
					break; 

				case 12: 
					oacmxl = 7;
					break;

				case 181: 
					oacmxl = 13;
					break;
			}
			// Types 11 and 208 are reported to callers as 104.
			if (oacdty == 11 || oacdty == 208)
			{
				oacdty = 104;
			}
		}

		// marshal ***********************************************
		// This function writes the fields of the oac to the server.
		public virtual void  marshal()
		{
			if (!oacReadyToUnmarshal)
				DBError.check_error(427);

			oacflg = (short) 1;
			oacpre = (short) 0;
			oacscl = (short) 0;
			oacmal = (short) 0;
			oacfl2 = (short) 0;

			if (oacdty == 96)
			{
				// Flag 32 is added only for type 96 as set by init. FIXED_CHAR is remapped to 96
				// without this flag.
				oacflg |= (short) 32;
			}
			else if (oacdty == FIXED_CHAR)
			{
				oacdty = 96;
			}
			if (oacdty == 11 || oacdty == 104)
			{
				oacdty = 1;
			}
			// A 7230 server receives type 24 as type 23.
			if (meg.types.getVersion() == 7230 && oacdty == 24)
			{
				oacdty = (short) 23;
			}

			meg.marshalUB1(oacdty);
			meg.marshalUB1(oacflg);
			meg.marshalUB1(oacpre);
			meg.marshalUB1(oacscl);

			// Type 102 always sends a max length of 1 instead of oacmxl.
			if (oacdty == 102)
			{
				meg.marshalSB4((int) 1);
			}
			else
			{
				meg.marshalUB4((long) oacmxl);
			}
			meg.marshalSB4(oacmal);
			meg.marshalSB4(oacfl2);
		}

		public virtual bool isStream()
		{
			if (!oacReadyToUnmarshal)
				DBError.check_error(427);
			return is_stream;
		}

		//************************************************
		// print ****************************************
		// this is for debugging purposes
		public virtual void  print(int layer, int indent, int i)
		{
		}
	}
}
