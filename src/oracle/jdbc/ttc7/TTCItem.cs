/*
 * One bind or fetched value carried as bytes with a size and null flag, tied to the MAREngine
 * whose stream and conversion it uses. Values are set from bytes or from strings converted through
 * the engine's charset conversion, written with marshal and read back with unmarshal. Types 113,
 * 112 and 114 carry an extra two-byte length or null indicator when the engine's proSvrVer is 6 or
 * more.
 */
using System ;
using DBError = oracle.jdbc.dbaccess.DBError;
using DBItem = oracle.jdbc.dbaccess.DBItem;
using DBType = oracle.jdbc.dbaccess.DBType;
using OracleLog = oracle.jdbc.driver.OracleLog;
using Integer = java.lang.Integer;
using SQLException = java.sql.SQLException;
namespace oracle.jdbc.ttc7
{
	
	public class TTCItem:DBItem
	{
		public MAREngine meg;
		/// <summary>
		/// The numeric type code copied from the DBType; the buffer size comes from its max_length
		/// through the base constructor.
		/// </summary>
		private int type;
		
		protected internal TTCItem(MAREngine meg, DBType type):base(type.max_length)
		{
			this.type = type.type;
			this.meg = meg;
		}
		
		protected internal virtual void  setOriginalSize(int original_size)
		{
			this.original_size = original_size;
		}
		
		
		public override void  setArrayData(bool is_null, sbyte[] value)
		{
			
			this.is_null = is_null;
			if (value != null)
			{
				// Sizes are checked only for arrays longer than DBType.max_bind_array_length; then
				// types 96, 1 and 23 longer than max_out_size raise error 70 with the length.
				if (value.Length > DBType.max_bind_array_length)
				{
					if (((type == 96 || type == 1) && value.Length > max_out_size) || (type == 23 && value.Length > max_out_size))
					{
						Integer max = new Integer(value.Length);
						DBError.throwSqlException(70, max);
					}
				}
				data_size = value.Length;
				byte_value = value;
			}
			else
			{
				// A null value is stored as an empty array of size 0 so marshal still has a
				// buffer; is_null carries the null state.
				byte_value = new sbyte[0];
				data_size = 0;
			}
		}
		
		public override void  setArrayData(bool is_null, System.String value, int form)
		{
			this.is_null = is_null;
			if (value != null)
			{
				// Form 2 converts to national-character bytes, any other form to
				// database-character bytes.
				byte_value = StringToBytes(value, form);
				data_size = byte_value.Length;
				// Unlike the byte overload, this check applies at any length, and only to types 96
				// and 1.
				if ((type == 96 || type == 1) && data_size > max_out_size)
				{
					Integer max = new Integer(data_size);
					DBError.throwSqlException(70, max);
				}
			}
			else
			{
				byte_value = new sbyte[0];
				data_size = 0;
			}
		}
		
		protected internal virtual bool isNull()
		{
			return is_null;
		}
		
		protected internal virtual int getDataSize()
		{
			return data_size;
		}
		
		protected internal virtual void  marshal()
		{
			if (type == 113 || type == 112 || type == 114)
			{
				// The length prefix is written only for non-null values, and unmarshal reads a
				// matching two-byte indicator.
				if (meg.proSvrVer >= 6 && !is_null)
				{
					meg.marshalUB2(data_size);
				}
			}
			meg.marshalCLR(byte_value, data_size);
		}

		public override sbyte[] StringToBytes(System.String str, int form)
		{
			return (form == 2)?meg.conv.StringToNCharBytes(str):meg.conv.StringToCharBytes(str);
		}

		public override char[] getChars(short accessCharSetId)
		{
			// The buffer is sized by byte count, and char_size records how many chars the
			// conversion actually filled.
			char_value = new char[data_size];
			if (accessCharSetId == 2)
			{
				char_size = meg.conv.NCHARBytesToJavaChars(byte_value, data_size, char_value);
			}
			else
			{
				char_size = meg.conv.CHARBytesToJavaChars(byte_value, data_size, char_value);
			}
			return char_value;
		}

		protected internal virtual void  marshalPLSQL()
		{
			meg.marshalCLR(new sbyte[0], 0);
		}
		
		protected internal virtual void  unmarshal()
		{
			int nullIndicator = 0;
			
			// Reading needs an allocated buffer; error 401 is raised otherwise.
			if (byte_value == null)
				DBError.check_error(401);
			
			if (type == 113 || type == 112 || type == 114)
			{
				if (meg.proSvrVer >= 6)
				{
					nullIndicator = meg.unmarshalUB2();
					// A zero indicator means null and no CLR data follows, so the read stops here.
					if (nullIndicator == 0)
					{
						is_null = true;
						return ;
					}
				}
			}
			
			original_size = data_size = 0;
			is_null = false;
			//A bind output variable with size of 0 gets no data back from the server.
			if (max_out_size == 0)
			{
				is_null = true;
				return ;
			}
			
			int[] temp = new int[1];
			
			// The engine fills this item's buffer and returns the byte count through the
			// one-element array; a count of 0 is treated as null.
			meg.unmarshalCLR(this, temp);

			data_size = temp[0];
			is_null = (temp[0] > 0) ? false : true;
		}
		
		
		public virtual void  unmarshalIndicator()
		{
			// The engine derives original_size from the null flag and the received size.
			original_size = meg.processIndicator(is_null, data_size);
		}
		
		public virtual void  print(int trace_level, int log_mode, int log_level)
		{
			OracleLog.print(this, trace_level, log_mode, log_level, "           ---- Enter: TTCItem.print --- ");
			OracleLog.print(this, trace_level, log_mode, log_level, "             +++ TTCItem.DBItem  Information +++");
			OracleLog.print(this, trace_level, log_mode, log_level, "             DBItem.byte_value is: " + (byte_value != null?"Not NULL":" NULL "));
			if (byte_value != null)
				OracleLog.print(this, trace_level, log_mode, log_level, "             DBItem.byte_value.length = " + byte_value.Length);
			OracleLog.print(this, trace_level, log_mode, log_level, "             DBItem.stream_value is: " + (((object) stream_value != null)?"Not NULL":" NULL "));
			OracleLog.print(this, trace_level, log_mode, log_level, "             DBItem.data_size = " + data_size);
			OracleLog.print(this, trace_level, log_mode, log_level, "             DBItem.original_size = " + original_size);
			OracleLog.print(this, trace_level, log_mode, log_level, "             DBItem.max_out_size = " + max_out_size);
			OracleLog.print(this, trace_level, log_mode, log_level, "             +++ End of TTCItem.DBItem  Info.+++");
			OracleLog.print(this, trace_level, log_mode, log_level, "           ---- Exit: TTCItem.print --- ");
		}
	}
}
