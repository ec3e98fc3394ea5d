/*
 * Holds one column or parameter value as a byte buffer, a char array or an input stream, along
 * with its null flag and size counters. reinitialize and clear reset the value, and allocBuffer
 * sizes byte_value against max_out_size. The setArrayData overloads install byte data and raise
 * SQL error 68 when it exceeds MAX_NONSTREAM_DATA_SIZE. clone(DBType, DBAccess) builds a fresh
 * item through the DBAccess factory and copies the sizes, while Clone makes a shallow member copy.
 * Each method prints a trace line first when OracleLog.TRACE is on.
 */
using System;
using com.ms.vjsharp.cor;
namespace oracle.jdbc.dbaccess
{
	[JavaInterfaces("1;java/lang/Cloneable;")]
	public class DBItem : System.ICloneable
	{
		/// <summary>
		/// Raw value bytes. The array can be longer than data_size, because allocBuffer keeps any
		/// existing buffer that is already large enough.
		/// </summary>
		public sbyte[] byte_value;
		public java.io.InputStream stream_value;
		public int data_size;
		public int original_size;
		/// <summary>
		/// Buffer length that allocBuffer() aims for. reinitialize sets it, and setStreamData
		/// overwrites it with the stream size.
		/// </summary>
		public int max_out_size;
		public bool is_null;
		public char[] char_value;
		public int char_size;
		
		[JavaFlags(0x18)]
		internal const int MAX_NONSTREAM_DATA_SIZE = 65533;
		
		public DBItem()
		{
		}
		
		public DBItem(int max_size)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new System.Text.StringBuilder("DBItem.DBItem(").Append(max_size).Append(")").ToString());
			}
			// The constructor shares its reset logic with reinitialize, so a new item starts in
			// the same state as a reused one.
			reinitialize(max_size);
		}
		
		/// <summary>
		/// Resets the same fields as clear and also sets max_out_size to max_size.
		/// </summary>
		public virtual void reinitialize(int max_size)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new System.Text.StringBuilder("DBItem.reinitialize(").Append(max_size).Append(")").ToString());
			}
			is_null = false;
			byte_value = null;
			char_value = null;
			stream_value = null;
			data_size = 0;
			char_size = 0;
			original_size = 0;
			max_out_size = max_size;
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc.dbaccess.DBItem clone(oracle.jdbc.dbaccess.DBType _dbtype, oracle.jdbc.dbaccess.DBAccess _dbaccess)
		{
			DBItem temp_item;
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 1, new java.lang.StringBuffer("DBItem.clone(_dbtype=").append((object) _dbtype).append(", _dbaccess=").append((object) _dbaccess).append(")").ToString());
			}
			temp_item = _dbaccess.createDBItem(_dbtype);
			temp_item.is_null = is_null;
			if (byte_value != null)
			{
				int length = byte_value.Length;
				if (length <= -1)
				{
					throw new java.lang.NegativeArraySizeException();
				}
				temp_item.byte_value = new sbyte[length];
			}
			else
			{
				temp_item.byte_value = null;
			}
			temp_item.char_value = null;
			temp_item.stream_value = null;
			temp_item.data_size = data_size;
			temp_item.char_size = char_size;
			temp_item.original_size = original_size;
			temp_item.max_out_size = max_out_size;
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBItem.clone(DBType, DBAccess): returned ").append((object) temp_item).ToString());
			}
			return temp_item;
		}
		
		[JavaFlags(0)]
		internal virtual void allocBuffer(int nbytes)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new System.Text.StringBuilder("DBItem.allocBuffer(").Append(nbytes).Append(")").ToString());
				oracle.jdbc.driver.OracleLog.print(this, 2, 32, new java.lang.StringBuffer("DBItem.allocBuffer(nbytes): byte_value=").append((object) byte_value).ToString());
			}
			if ((byte_value == null) || (byte_value.Length < nbytes))
			{
				int length = nbytes;
				if (nbytes <= -1)
				{
					throw new java.lang.NegativeArraySizeException();
				}
				byte_value = new sbyte[length];
			}
		}
		
		public virtual void allocBuffer()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, "DBItem.allocBuffer()");
				oracle.jdbc.driver.OracleLog.print(this, 2, 32, new java.lang.StringBuffer("DBItem.allocBuffer(): byte_value=").append((object) byte_value).append(", max_out_size=").append(max_out_size).ToString());
			}
			// The buffer is reused only on an exact length match. Otherwise the call goes to
			// allocBuffer(nbytes), which also keeps a longer buffer: a 100-byte buffer with
			// max_out_size 40 stays at 100 bytes.
			if ((byte_value != null) && (byte_value.Length == max_out_size))
			{
				return ;
			}
			allocBuffer(max_out_size);
		}
		
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setArrayData(bool null_flag, sbyte[] array_value)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBItem.setArrayData(null_flag=").append(null_flag).append(", ").append(oracle.jdbc.driver.OracleLog.bytesToPrintableForm("array_value []=", array_value)).append(")").ToString());
			}
			// is_null is taken from the flag whether or not array_value is null, and it is already
			// set if the size check below throws.
			this.is_null = null_flag;
			if (array_value != null)
			{
				// The check runs before the assignment, so a rejected array leaves byte_value and
				// data_size unchanged.
				if (array_value.Length > MAX_NONSTREAM_DATA_SIZE)
				{
					DBError.throwSqlException(68);
				}
				this.data_size = array_value.Length;
				// The caller's array reference is stored, not a copy, so later changes to that
				// array show through this item.
				this.byte_value = array_value;
			}
			else
			{
				int length = 0;
				if (length <= -1)
				{
					throw new java.lang.NegativeArraySizeException();
				}
				// A null array becomes an empty buffer with data_size 0, rather than a null
				// byte_value.
				this.byte_value = new sbyte[length];
				this.data_size = 0;
			}
		}
		
		/// <exception cref=""> java.sql.SQLException
		/// </exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  setArrayData(bool null_flag, System.String str, int FormOfUse)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBItem.setArrayData(null_flag=").append(null_flag).append(", str=").append(str).append(", FormOfUse=").append(FormOfUse).append(")").ToString());
			}
			this.is_null = null_flag;
			if (str != null)
			{
				// StringToBytes is the virtual hook that encodes the string according to
				// FormOfUse.
				this.byte_value = StringToBytes(str, FormOfUse);
				this.data_size = this.byte_value.Length;
				// The limit applies to the encoded byte count, and byte_value and data_size are
				// already replaced when error 68 is raised.
				if (this.data_size > MAX_NONSTREAM_DATA_SIZE)
				{
					DBError.throwSqlException(68);
				}
			}
			else
			{
				int size = 0;
				if (size <= -1)
				{
					throw new java.lang.NegativeArraySizeException();
				}
				this.byte_value = new sbyte[size];
				this.data_size = 0;
			}
		}
		
		/// <exception cref=""> java.sql.SQLException
		/// </exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] StringToBytes(System.String str, int FormOfUse)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBItem.StringToBytes(str=").append(str).append(", FormOfUse=").append(FormOfUse).append("): returned null").ToString());
			}
			// This base version returns null without converting anything.
			return null;
		}
		
		public virtual void setStreamData(bool null_flag, int size, java.io.InputStream stream)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBItem.setStreamData(null_flag=").append(null_flag).append(", data_size=").append(size).append(", stream=").append((object) stream).append(")").ToString());
			}
			this.is_null = null_flag;
			this.stream_value = stream;
			this.data_size = size;
			// max_out_size follows the stream size, so a later allocBuffer() sizes the buffer to
			// size bytes.
			this.max_out_size = size;
		}
		
		public virtual void setNull()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, "DBItem.setNull()");
			}
			is_null = true;
			data_size = 0;
			char_size = 0;
			// allocBuffer(0) keeps any existing buffer and creates an empty one only when
			// byte_value is null.
			allocBuffer(0);
		}
		
		public virtual void  defineStreamData(java.io.InputStream stream)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new java.lang.StringBuffer("DBItem.defineStreamData(").append((object) stream).append(")").ToString());
			}
			// Only data_size is reset here; is_null, byte_value and char_value keep their values.
			data_size = 0;
			stream_value = stream;
		}
		
		public virtual sbyte[] getBytes()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new System.Text.StringBuilder("DBItem.getBytes(): returned ").Append(oracle.jdbc.driver.OracleLog.bytesToPrintableForm("byte_value=", byte_value)).ToString());
			}
			return byte_value;
		}
		
		/// <summary>
		/// Returns the buffer capacity, not data_size, and returns 0 when there is no buffer.
		/// </summary>
		public virtual int getBytesLength()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, "DBItem.getBytesLength()");
				oracle.jdbc.driver.OracleLog.print(this, 2, 32, new java.lang.StringBuffer("DBItem.getBytesLength(): byte_value=").append((object) byte_value).ToString());
			}
			if (byte_value == null)
			{
				return 0;
			}
			return byte_value.Length;
		}
		
		/// <exception cref=""> java.sql.SQLException
		/// </exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual char[] getChars(short db_csform)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, new System.Text.StringBuilder("DBItem.getChars(").Append(db_csform).Append("): returned null").ToString());
			}
			// This base version returns null whatever the db_csform value.
			return null;
		}
		
		/// <summary>
		/// Unlike reinitialize, this leaves max_out_size as it is.
		/// </summary>
		public virtual void  clear()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this, 2, 16, "DBItem.clear()");
			}
			is_null = false;
			byte_value = null;
			char_value = null;
			stream_value = null;
			data_size = 0;
			char_size = 0;
			original_size = 0;
		}
		
		public virtual object Clone()
		{
			// A shallow copy: the byte array, char array and stream are shared with the original,
			// unlike clone(DBType, DBAccess).
			return MemberwiseClone();
		}

	} // End of class DBItem
}
