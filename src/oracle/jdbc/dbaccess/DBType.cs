using System;
using com.ms.vjsharp.cor;
namespace oracle.jdbc.dbaccess
{
	/// <summary>
	/// Describes a server data type: its code, size limit, and whether it is read as a stream.
	/// </summary>
	public class DBType
	{
		public int type;
		public int max_length;
		public bool is_stream;
		public int ncs;
		public short FormOfUse; // CHAR/NCHAR 
		// Array binding is only allowed to an internal procedure 
		// argument of type table whose element type is one of the following 
		// PL/SQL scalar data types: Binary integer 
		// Boolean 
		// Character 
		// Date 
		// Number 
		// (the synonyms of these types are not allowed) 
		// PL/SQL VARCHAR2 element type has a maximum length of 2000. 
		// However, when returning an array the maximum length is 4000. 
		public static int max_bind_array_length;
		
		public oracle.jdbc.oracore.OracleType otype;
		
		public int external_type;
		
		// Data type codes as defined by the server (kdfby.h)
		public const int FIXED_CHAR = 999;
		public const int CHAR = 96;
		public const int VARCHAR = 1;
		public const int LONG = 8;
		public const int NUMBER = 2;
		public const int VARNUM = 6;
		public const int RAW = 23;
		public const int LONG_RAW = 24;
		public const int ROWID = 104;
		public const int RESULT_SET = 102;
		public const int DATE = 12;
		public const int BLOB = 113;
		public const int CLOB = 112;
		public const int BFILE = 114;
		public const int NAMED_TYPE = 109;
		public const int REF_TYPE = 111;
		public const int TIMESTAMP = 180;
		public const int TIMESTAMPTZ = 181;
		public const int TIMESTAMPLTZ = 231;
		public const int INTERVALYM = 182;
		public const int INTERVALDS = 183;
		// PL/SQL Specific Type Constants (not sent by the server - we make
		// them up)
		public const int PLSQL_INDEX_TABLE = 998;
		
		/// <summary> Sets the attributes that depend on the data type. </summary>
		/// <param name="type">Index of the external data type,
		/// e.g. CHAR for Oracle CHAR columns. 
		/// </param>
		[JavaFlags(0x4)]
		protected internal virtual void  setFields(int type, short serverVersion)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBType.setFields(type=").append(type).append(", serverVersion=").append((int) serverVersion).append(")").ToString());
				oracle.jdbc.driver.OracleLog.print(this, 2, 32, new java.lang.StringBuffer("DBType.setFields(int, short): serverVersion=").append((int) serverVersion).append(", type=").append(type).ToString());
			}
			
			// Reset first so the switch only has to set what differs from the defaults.
			is_stream = false;
			external_type = 0;
			
			// for 8.0.5 use the old max. varchar length of 2000
			if (serverVersion >= 8000)
			{
				max_bind_array_length = 4000;
			}
			else
			{
				max_bind_array_length = 2000;
			}
			
			switch (type)
			{
				
				case FIXED_CHAR: 
				case CHAR: 
					if (serverVersion >= 8000)
						max_length = 2000;
					else
						max_length = 255;
					break;
				
				
				case VARCHAR: 
					// for v8.0.5, max varchar size is 2000
					if (serverVersion >= 8000)
						max_length = 4000;
					else
						max_length = 2000;
					break;
				
				
				
				case LONG: 
					// Stream types have no practical size limit, so the maximum int is used.
					max_length = System.Int32.MaxValue;
					is_stream = true;
					break;
				
				
				case NUMBER: 
				case VARNUM: 
					max_length = 22;
					break;
				
				
				case RAW: 
					if (serverVersion >= 8000)
						max_length = 2000;
					else
						max_length = 255;
					break;
				
				
				case LONG_RAW: 
					max_length = System.Int32.MaxValue;
					is_stream = true;
					break;
				
				
				case ROWID: 
					max_length = 128;
					break;
				
				
				// A result set carries no inline data; the three-argument constructor overrides
				// this with the caller's size.
				case RESULT_SET: 
					max_length = 0;
					break;
				
				
				case DATE: 
					max_length = 7;
					break;
				
				
				case CLOB: 
					max_length = 3876;
					break;
				
				
				case BLOB: 
					max_length = 3876;
					break;
				
				
				case BFILE: 
					max_length = 530;
					break;
				
				
				case REF_TYPE: 
					max_length = 4000;
					break;
				
				
				case NAMED_TYPE: 
					max_length = System.Int32.MaxValue;
					break;
				
				
				case INTERVALYM: 
					max_length = 5;
					break;
				
				
				case INTERVALDS: 
					max_length = 11;
					break;
				
				
				case TIMESTAMP: 
					max_length = 11;
					break;
				
				
				case TIMESTAMPTZ: 
					max_length = 13;
					break;
				
				
				case TIMESTAMPLTZ: 
					max_length = 11;
					break;
				
				
				// Unlisted codes and this one keep the previous max_length, which is 0 on a new
				// instance.
				case PLSQL_INDEX_TABLE:  // No special attribute 
					break;
				}
		}
		
		public DBType()
		{
		}
		
		/// <summary> Creates a DBType. </summary>
		/// <param name="type">Data type code.
		/// </param>
		/// <param name="max_size">Maximum number of bytes of a column of this type that can be handled.
		/// </param>
		/// <param name="is_stream">Is this a stream type?
		/// </param>
		public DBType(int type, int max_size, bool is_stream, short serverVersion)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBType.DBType(type=").append(type).append(", max_size=").append(max_size).append(", is_stream=").append(is_stream).append(", serverVersion=").append((int) serverVersion).append(")").ToString());
			}
			
			this.type = type;
			setFields(type, serverVersion);
			// For non-stream types, the caller's size is capped at the type's limit, e.g. VARCHAR
			// with 5000 on version 8000 gives 4000.
			if (is_stream == false)
			{
				this.max_length = System.Math.Min(max_size, max_length);
			}
			else
			{
				// For streams, the caller's size is used as is, and the is_stream argument
				// replaces the value setFields chose.
				this.max_length = max_size;
			}
			this.is_stream = is_stream;
		}
		
		/// <summary> Creates a DBType with the default attributes of the data type. </summary>
		public DBType(int type, short serverVersion)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBType.DBType(type=").append(type).append(", serverVersion=").append((int) serverVersion).append(")").ToString());
			}
			
			this.type = type;
			setFields(type, serverVersion);
		}
		
		/// <summary> Creates a DBType limited to the given maximum size. </summary>
		public DBType(int type, int max_size, short serverVersion)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBType.DBType(type=").append(type).append(", max_size=").append(max_size).append(", serverVersion=").append((int) serverVersion).append(")").ToString());
			}
			
			this.type = type;
			setFields(type, serverVersion);
			// RESULT_SET's default limit is 0, so Min would always give 0; the caller's size is
			// used instead.
			if (type == RESULT_SET)
			{
				this.max_length = max_size;
			}
			else
			{
				this.max_length = System.Math.Min(max_size, max_length);
			}
		}
		
		/// <summary> Sets the <code>max_length</code> attribute to the specified value. </summary>
		/// <param name="size">Maximum size of the value of a column of this type.
		/// </param>
		public virtual void  setMaxSize(int size)
		{
			// Log
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBType.setMaxSize(").append(size).append(")").ToString());
			
			max_length = size;
		}
		
		/// <summary> Sets the <code>max_length</code> attribute for PL/SQL bind variables. </summary>
		public virtual void  setPlsqlMaxLength()
		{
			// Log
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, "DBType.setPlsqlMaxLength()");
				oracle.jdbc.driver.OracleLog.print(this, 2, 32, new java.lang.StringBuffer("DBType.setPlsqlMaxLength(): type=").append(type).ToString());
			}
			
			switch (this.type)
			{
				
				case VARCHAR: 
				case RAW: 
				case CHAR: 
				case FIXED_CHAR: 
					// PL/SQL bind limits are larger than column limits; other types keep their
					// current value.
					max_length = 32767;
					break;
				
				
				case LONG: 
				case LONG_RAW: 
					max_length = 32760;
					break;
				
				}
		}
		
		/// <summary> Sets the <code>external_type</code> attribute to the specified value. </summary>
		/// <param name="_external_type">External type code.
		/// </param>
		public virtual void  setExternalType(int _external_type)
		{
			// Log
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBType.setExternalType(").append(_external_type).append(")").ToString());
			
			external_type = _external_type;
		}
		
		/// <summary> Returns the external data type code. </summary>
		/// <returns> External type code.
		///
		/// </returns>
		public virtual int getExternalType()
		{
			// Log
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBType.getExternalType(): returned ").append(external_type).ToString());
			
			return external_type;
		}
		
		/// <summary> Return string type of type code
		/// 
		/// </summary>
		public static System.String getStringType(int typeCode)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(null, 2, 16, new java.lang.StringBuffer("DBType.getStringType(").append(typeCode).append(")").ToString());
			}
			
			switch (typeCode)
			{
				
				case FIXED_CHAR: 
					return " FIXED_CHAR ";
				
				
				case CHAR: 
					return " CHAR ";
				
				
				case VARCHAR: 
					return " VARCHAR ";
				
				
				case LONG: 
					return " LONG ";
				
				
				case NUMBER: 
					return " NUMBER ";
				
				
				case VARNUM: 
					return " VARNUM ";
				
				
				case RAW: 
					return " RAW ";
				
				
				case LONG_RAW: 
					return " LONG_RAW ";
				
				
				case ROWID: 
					return " ROWID ";
				
				
				case RESULT_SET: 
					return " RESULT_SET ";
				
				
				case DATE: 
					return " DATE ";
				
				
				case CLOB: 
					return " CLOB ";
				
				
				case BLOB: 
					return " BLOB ";
				
				
				case BFILE: 
					return " BFILE ";
				
				
				case NAMED_TYPE: 
					return " NAMED_TYPE ";
				
				
				case REF_TYPE: 
					return " REF_TYPE ";
				
				
				case PLSQL_INDEX_TABLE: 
					// Not a real external type; an attribute of internal type 
					return " PLSQL_INDEX_TABLE ";
				
				
				case TIMESTAMP: 
					return " TIMESTAMP ";
				
				
				case TIMESTAMPTZ: 
					return " TIMESTAMPTZ ";
				
				
				case TIMESTAMPLTZ: 
					return " TIMESTAMPLTZ ";
				}
			
			// Returned for any code not listed above, including INTERVALYM and INTERVALDS.
			return " Type is not set ";
		}
		
		/// <summary> Check if this is an NCHAR, NVARCHAR, or NCLOB type. </summary>
		public virtual bool isNType()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, "DBType.isNType()");
				oracle.jdbc.driver.OracleLog.print(this, 2, 32, new java.lang.StringBuffer("DBType.isNType(): FormOfUse=").append((int) FormOfUse).ToString());
			}
			
			// A FormOfUse of 2 marks the national (N) character form.
			return (FormOfUse == 2);
		}
	}
}
