using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using oracle.jdbc;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;

namespace oracle.sql
{
	/// <summary>
	/// Hands out the attributes of one structured value sequentially. Each read method consumes
	/// exactly one slot whether or not it succeeds, so callers must read in attribute order and
	/// with matching types.
	/// </summary>
	[JavaInterfaces("1;oracle/jdbc2/SQLInput;")]
	public class OracleJdbc2SQLInput : oracle.jdbc2.SQLInput
	{
		/// <summary>
		/// The position of the next attribute to hand out. It only ever increases, one step per
		/// read, and its value is how many reads have been attempted.
		/// </summary>
		private int index;

		/// <summary>
		/// The attribute values in declaration order. A null element stands for SQL NULL, and the
		/// array length bounds the number of reads.
		/// </summary>
		private Datum[] attributes;

		/// <summary>
		/// The type map, passed on only when a STRUCT attribute is converted in readObject.
		/// </summary>
		private java.util.Dictionary map;

		private oracle.jdbc.OracleConnection conn;

		/// <summary>
		///  This constructor is for classes to support custom datatypes.
		/// </summary>
		public OracleJdbc2SQLInput(Datum[] a, java.util.Dictionary b, oracle.jdbc.OracleConnection c)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.OracleJdbc2SQLInput( attributes=").append(a).append(", map=").append(b).append(", conn=").append(c).append("): return").ToString());
			}
			// The array and map are held as given, so changes made to them after construction are
			// seen by later reads.
			attributes = a;
			map = b;
			conn = c;
			// Reading starts at the first attribute. Until something has been read, wasNull
			// throws.
			index = 0;
		}

		/// <summary>	Read next attribute, assuming it is of type String
		///  @return The attribute; null if null
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual string readString()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readString()");
			}
			string result = null;
			try
			{
				// A null slot leaves result at its default, so the caller gets null here and must
				// use wasNull to tell SQL NULL apart from a value.
				if (attributes[index] != null)
				{
					result = attributes[index].stringValue();
				}
			}
			finally
			{
				// Advancing in finally keeps the position in step with the attribute layout even
				// when the conversion throws, so a caller that catches the error can go on reading
				// the following attributes.
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.readString: return:").append(result).ToString());
			}
			return result;
		}

		/// <summary> Read next attribute, assuming it is of type boolean
		/// @return The attribute; false if null    
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool readBoolean()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readBoolean()");
			}
			// Kept as an int so the trace and the return share a single 0 or 1 flag. A null slot
			// reads as false.
			int result = 0;
			try
			{
				if (attributes[index] != null)
				{
					result = attributes[index].booleanValue() ? 1 : 0;
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.readBoolean: return: ").append(result != 0).ToString());
			}
			return (result != 0) ? true : false;
		}

		/// <summary> Read next attribute, assuming it is of type byte
		/// @return The attribute; zero if null
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte readByte()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readByte()");
			}
			int result = 0;
			try
			{
				if (attributes[index] != null)
				{
					// byteValue's result is widened to int here and narrowed back to sbyte only on
					// return.
					result = attributes[index].byteValue();
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.readByte: return: ").append(result).ToString());
			}
			return (sbyte)result;
		}

		/// <summary> Read next attribute, assuming it is of type short
		/// @return The attribute; zero if null
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual short readShort()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readShort()");
			}
			// readShort reads through readLong, so the position advances once and a null attribute
			// yields zero, the same as the other numeric reads.
			long temp = this.readLong();
			// Values outside this window raise error 26 through check_error before any narrowing
			// takes place.
			if (temp > 32767L || temp < -32768L)
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 64, 32, "OracleJdbc2SQLInput.readShort: numeric overflow, the result is either > 32767 or < -32768. An exception is thrown.");
				}
				DBError.check_error(26, "readShort");
			}
			long test = temp;
			int result = (short)test;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.readShort: return: ").append(result).ToString());
			}
			return (short)result;
		}

		/// <summary> Read next attribute, assuming it is of type int
		/// @return The attribute; zero if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int readInt()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readInt()");
			}
			int result = 0;
			try
			{
				if (attributes[index] != null)
				{
					result = attributes[index].intValue();
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.readInt: return: ").append(result).ToString());
			}
			return result;
		}

		/// <summary> Read next attribute, assuming it is of type long
		/// @return The attribute; zero if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long readLong()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readLong()");
			}
			long result = 0L;
			try
			{
				if (attributes[index] != null)
				{
					result = attributes[index].longValue();
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.readLong: return: ").append(result).ToString());
			}
			return result;
		}

		/// <summary> Read next attribute, assuming it is of type float
		/// @return The attribute; zero if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual float readFloat()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readFloat()");
			}
			float result = (float)0;
			try
			{
				if (attributes[index] != null)
				{
					result = attributes[index].floatValue();
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.readFloat: return: ").append(result).ToString());
			}
			return result;
		}

		/// <summary> Read next attribute, assuming it is of type double
		/// @return The attribute; zero if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual double readDouble()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readDouble()");
			}
			double result = 0;
			try
			{
				if (attributes[index] != null)
				{
					result = attributes[index].doubleValue();
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.readDouble: return: ").append(result).ToString());
			}
			return result;
		}

		/// <summary> Read next attribute, assuming it is of type java.math.BigDecimal
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.math.BigDecimal readBigDecimal()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readBigDecimal()");
			}
			java.math.BigDecimal result = null;
			try
			{
				if (attributes[index] != null)
				{
					result = attributes[index].bigDecimalValue();
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readBigDecimal: return");
			}
			return result;
		}

		/// <summary> Read next attribute, assuming it is of type sbyte[]
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual sbyte[] readBytes()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readBytes()");
			}
			sbyte[] result = null;
			try
			{
				if (attributes[index] != null)
				{
					// Only a RAW attribute is accepted here. Any other non-null type raises error
					// 4, yet the finally block still consumes the slot.
					if (attributes[index] is RAW)
					{
						result = ((RAW)attributes[index]).shareBytes();
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 4, new java.lang.StringBuffer("OracleJdbc2SQLInput.readBytes: invalid column type, it should be RAW. attributes[index=").append(index).append("]=").append(attributes[index]).append(". An exception is thrown.").ToString());
						}
						DBError.check_error(4, null);
					}
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readBytes: return");
			}
			return result;
		}

		/// <summary> Read next attribute, assuming it is of type java.sql.Date
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Date readDate()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readDate()");
			}
			java.sql.Date result = null;
			try
			{
				if (attributes[index] != null)
				{
					result = attributes[index].dateValue();
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.readDate: return: ").append(result).ToString());
			}
			return result;
		}

		/// <summary> Read next attribute, assuming it is of type java.sql.Time
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Time readTime()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readTime()");
			}
			java.sql.Time result = null;
			try
			{
				if (attributes[index] != null)
				{
					result = attributes[index].timeValue();
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.readTime: return: ").append(result).ToString());
			}
			return result;
		}

		/// <summary> Read next attribute, assuming it is of type java.sql.Timestamp
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.sql.Timestamp readTimestamp()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readTimestamp()");
			}
			java.sql.Timestamp result = null;
			try
			{
				if (attributes[index] != null)
				{
					result = attributes[index].timestampValue();
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readTimestamp()");
			}
			return result;
		}

		/// <summary> Read next attribute, assuming it is of type java.io.Reader</summary>
		/// <returns> The attribute; null if null
		/// 
		/// </returns>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.Reader readCharacterStream()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readCharacterStream()");
			}
			java.io.Reader result = null;
			try
			{
				// The slot is held in a local so the null check and the conversion see the same
				// element.
				Datum temp = attributes[index];
				if (temp != null)
				{
					result = temp.characterStreamValue();
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readCharacterStream: return");
			}
			return result;
		}

		/// <summary> Read next attribute, assuming it is of type java.io.InputStream</summary>
		/// <returns> The attribute; null if null
		/// 
		/// </returns>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.InputStream readAsciiStream()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readAsciiStream()");
			}
			java.io.InputStream result = null;
			try
			{
				Datum temp = attributes[index];
				if (temp != null)
				{
					result = temp.asciiStreamValue();
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readAsciiStream: return");
			}
			return result;
		}

		/// <summary> Read next attribute, assuming it is of type java.io.InputStream</summary>
		/// <returns> The attribute; null if null
		/// 
		/// </returns>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting the datum to the requested type</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.io.InputStream readBinaryStream()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readBinaryStream()");
			}
			java.io.InputStream result = null;
			try
			{
				Datum temp = attributes[index];
				if (temp != null)
				{
					result = temp.binaryStreamValue();
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readBinaryStream: return");
			}
			return result;
		}

		/// <summary> Read next attribute, assuming that is a structured Oracle object.
		/// 
		/// This method is typically upcalled by ORACLE inside oracle.jdbc.SQLData.readSQL()
		/// to read the attributes of a structured Oracle object from the stream.
		/// 
		/// @return Return value is of the correct Java Object type to which this structured type is mapped
		/// through client Java code, or just oracle.sql.STRUCT if default mapping is used.
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting data to java format</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual object readObject()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readObject() -- no return trace --");
			}
			// readObject consumes exactly one attribute by delegating to readOracleObject, so
			// wasNull afterwards still refers to this slot.
			Datum value = (Datum)this.readOracleObject();
			if (value != null)
			{
				// Only STRUCT values receive the type map, so custom classes registered in it are
				// applied to nested structured values. Every other Datum is converted with its
				// default mapping.
				if (value is STRUCT)
				{
					return ((STRUCT)value).toJdbc(map);
				}
				else
				{
					return value.toJdbc();
				}
			}
			else
			{
				return null;
			}
		}

		/// <summary> Read next attribute, assuming that is a a reference to a structured Oracle object.
		/// 
		/// This method is typically upcalled by ORACLE inside oracle.jdbc.SQLData.readSQL()
		/// to read a reference to a structured Oracle object from the stream.
		/// 
		/// @return Return value is the oracle.sql.REF object, a reference to a structured Oracle object.
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Ref readRef()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readRef() -- no return trace --");
			}
			// Delegates to readREF, so the type check, the null handling and the position advance
			// are all the same as there.
			return this.readREF();
		}

		/// <summary> Read next attribute, assuming it is of type oracle.sql.BLOB
		/// 
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting data to java format.</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Blob readBlob()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readBlob() -- no return trace --");
			}
			// Delegates to readBLOB, so a non-BLOB attribute raises error 4 and still consumes the
			// slot.
			return this.readBLOB();
		}

		/// <summary> Read next attribute, assuming it is of type oracle.sql.CLOB
		/// 
		/// Returns instance of oracle.sql.CLOB with Oracle Object state already initialized.
		/// 
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting data to java format.</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Clob readClob()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readClob() -- no return trace --");
			}
			return this.readCLOB();
		}

		/// <summary> Read next attribute, assuming it is of type oracle.sql.ARRAY
		/// 
		/// Returns instance of oracle.sql.ARRAY with Oracle Object state already initialized.
		/// 
		/// 
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting data to java format.</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Array readArray()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readArray() -- no return trace --");
			}
			return this.readARRAY();
		}

		/// <summary> Read next attribute, assuming it is of type oracle.sql.STRUCT
		/// 
		/// Returns instance of oracle.sql.STRUCT with Oracle Object state already initialized.
		/// 
		/// 
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting data to java format.</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual oracle.jdbc2.Struct readStruct()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readStruct() -- no return trace --");
			}
			return this.readSTRUCT();
		}

		/// <summary> Reports whether the last value read from this SQLInput stream was SQL NULL.
		/// 
		/// Note that you must first call one of the readXXX methods to read and discard a value, then the same call
		/// this method.
		///	
		/// @return true if the last value read from this SQLInput stream is SQL NULL
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException"> Thrown if an error occurs talking to the database.</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool wasNull()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.wasNull()");
			}
			// At position zero nothing has been read yet, so there is no previous slot to inspect
			// and an exception is raised instead of reading before the start of the array.
			if (index == 0)
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 64, 32, "OracleJdbc2SQLInput.wasNull: an exception is thrown because 'index' = 0.");
				}
				DBError.throwSqlException(24);
			}
			// The value read last sits one slot behind the current position, because every read
			// advances the position by one. The answer depends only on whether that slot holds
			// null, not on what the read method returned, so a readInt that gave zero for a null
			// slot still reports true here.
			int result = (attributes[index - 1] == null) ? 1 : 0;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.wasNull: return: ").append(result != 0).ToString());
			}
			return (result != 0) ? true : false;
		}

		/// <summary> This method read an oracle.sql.Datum objects from the stream.
		/// 
		/// Returns either an oracle.sql.STRUCT or other class of type oracle.sql.Datum.
		/// typically upcalled by ORACLE inside oracle.jdbc.SQLData.readSQL()
		/// to read an attribute of structured type from the stream.
		/// 
		/// 
		/// @return Return value is the next instance of oracle.sql.Datum.
		/// The oracle.sql.Datum object will be initialized with the Oracle Object state info of
		/// next attribute.
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if an error occurs talking to the database or converting data to java format.</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual object readOracleObject()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readOracleObject()");
			}
			// The post-increment returns the current slot and then moves past it. A null slot is
			// returned as null without any type check, and an index past the end throws before the
			// position changes.
			Datum result = attributes[index++];
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readOracleObject: return");
			}
			return result;
		}

		/// <summary> Reads the next attribute in the stream and return it as an oracle.sql.NUMBER object
		/// 
		/// @return The next attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if the type of the next attribute in the stream is not ORAData.NUMBER</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual NUMBER readNUMBER()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readNUMBER()");
			}
			NUMBER result = null;
			try
			{
				if (attributes[index] != null)
				{
					// The typed readers below hand back the stored Datum itself after an exact
					// type check. A mismatch raises error 4 but still advances, so the following
					// attribute stays aligned.
					if (attributes[index] is NUMBER)
					{
						result = (NUMBER)attributes[index];
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 32, new java.lang.StringBuffer("OracleJdbc2SQLInput.readNUMBER: invalid column type, it should be NUMBER. attributes[index=").append(index).append("]=").append(attributes[index]).append(". An exception is thrown.").ToString());
						}
						DBError.check_error(4, null);
					}
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readNUMBER: return");
			}
			return result;
		}

		/// <summary> Reads the next attribute in the stream and return it as an oracle.sql.CHAR object
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if the type of the next attribute in the stream is not ORAData.CHAR</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual CHAR readCHAR()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readCHAR()");
			}
			CHAR result = null;
			try
			{
				if (attributes[index] != null)
				{
					if (attributes[index] is CHAR)
					{
						result = (CHAR)attributes[index];
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 32, new java.lang.StringBuffer("OracleJdbc2SQLInput.readCHAR: invalid column type, it should be CHAR. attributes[index=").append(index).append("]=").append(attributes[index]).append(". An exception is thrown.").ToString());
						}
						DBError.check_error(4, null);
					}
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readCHAR: return");
			}
			return result;
		}

		/// <summary> Reads the next attribute in the stream and return it as an oracle.sql.DATE object
		/// 
		/// Returns null if it is a null attribute.
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if the type of the next attribute in the stream is not ORAData.DATE</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual DATE readDATE()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readDATE()");
			}
			DATE result = null;
			try
			{
				if (attributes[index] != null)
				{
					if (attributes[index] is DATE)
					{
						result = (DATE)attributes[index];
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 32, new java.lang.StringBuffer("OracleJdbc2SQLInput.readDATE: invalid column type, it should be DATE. attributes[index=").append(index).append("]=").append(attributes[index]).append(". An exception is thrown.").ToString());
						}
						DBError.check_error(4, null);
					}
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, new java.lang.StringBuffer("OracleJdbc2SQLInput.readDATE: return: ").append(result).ToString());
			}
			return result;
		}

		/// <summary> This method reads an instance of BFILE object from the stream.
		/// 
		/// Returns instance of BFILE with Oracle Object state already initialized.
		/// 
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if the type of the next attribute in the stream is not ORAData.BFILE</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual BFILE readBFILE()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readBFILE()");
			}
			BFILE result = null;
			try
			{
				if (attributes[index] != null)
				{
					if (attributes[index] is BFILE)
					{
						result = (BFILE)attributes[index];
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 32, new java.lang.StringBuffer("OracleJdbc2SQLInput.readBFILE: invalid column type, it should be BFILE. attributes[index=").append(index).append("]=").append(attributes[index]).append(". An exception is thrown.").ToString());
						}
						DBError.check_error(4, null);
					}
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readBFILE: return");
			}
			return result;
		}

		/// <summary> This method reads an instance of BLOB object from the stream.
		/// 
		/// Returns instance of BLOB with Oracle Object state already initialized.
		/// 
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if the type of the next attribute in the stream is not ORAData.BLOB</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual BLOB readBLOB()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readBLOB()");
			}
			BLOB result = null;
			try
			{
				if (attributes[index] != null)
				{
					if (attributes[index] is BLOB)
					{
						result = (BLOB)attributes[index];
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 32, new java.lang.StringBuffer("OracleJdbc2SQLInput.readBLOB: invalid column type, it should be BLOB. attributes[index=").append(index).append("]=").append(attributes[index]).append(". An exception is thrown.").ToString());
						}
						DBError.check_error(4, null);
					}
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readBLOB: return");
			}
			return result;
		}

		/// <summary> This method reads an instance of CLOB object from the stream.
		/// 
		/// Returns instance of CLOB with Oracle Object state already initialized.
		/// 
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if the type of the next attribute in the stream is not ORAData.CLOB</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual CLOB readCLOB()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readCLOB()");
			}
			CLOB result = null;
			try
			{
				if (attributes[index] != null)
				{
					if (attributes[index] is CLOB)
					{
						result = (CLOB)attributes[index];
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 32, new java.lang.StringBuffer("OracleJdbc2SQLInput.readCLOB: invalid column type, it should be CLOB. attributes[index=").append(index).append("]=").append(attributes[index]).append(". An exception is thrown.").ToString());
						}
						DBError.check_error(4, null);
					}
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readCLOB: return");
			}
			return result;
		}

		/// <summary> This method reads an instance of RAW object from the stream.
		/// 
		/// Returns instance of RAW with Oracle Object state already initialized.
		/// 
		/// @return The attribute; null if null
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if the type of the next attribute in the stream is not ORAData.RAW</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual RAW readRAW()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readRAW()");
			}
			RAW result = null;
			try
			{
				if (attributes[index] != null)
				{
					if (attributes[index] is RAW)
					{
						result = (RAW)attributes[index];
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 32, new java.lang.StringBuffer("OracleJdbc2SQLInput.readRAW: invalid column type, it should be RAW. attributes[index=").append(index).append("]=").append(attributes[index]).append(". An exception is thrown.").ToString());
						}
						DBError.check_error(4, null);
					}
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readRAW: return");
			}
			return result;
		}

		/// <summary> This method reads an instance of REF object from the stream.
		/// 
		/// @return The attribute; null if null.
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Thrown if the type of the next attribute in the stream is not ORAData.REF</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual REF readREF()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readREF()");
			}
			REF result = null;
			try
			{
				if (attributes[index] != null)
				{
					if (attributes[index] is REF)
					{
						result = (REF)attributes[index];
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 32, new java.lang.StringBuffer("OracleJdbc2SQLInput.readREF: invalid column type, it should be REF. attributes[index=").append(index).append("]=").append(attributes[index]).append(". An exception is thrown.").ToString());
						}
						DBError.check_error(4, null);
					}
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readREF: return");
			}
			return result;
		}

		/// <summary> Reads the next attribute in the stream and return it as a oracle.sql.ROWID object</summary>
		/// <returns>
		/// 	The next attribute; null if null
		/// </returns>
		/// <exception cref="java.sql.SQLException">Thrown if the type of the next attribute in the stream is not ORAData.ROWID</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual ROWID readROWID()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readROWID()");
			}
			ROWID result = null;
			try
			{
				if (attributes[index] != null)
				{
					if (attributes[index] is ROWID)
					{
						result = (ROWID)attributes[index];
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 32, new java.lang.StringBuffer("OracleJdbc2SQLInput.readROWID: invalid column type, it should be ROWID. attributes[index=").append(index).append("]=").append(attributes[index]).append(". An exception is thrown.").ToString());
						}
						DBError.check_error(4, null);
					}
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readROWID: return");
			}
			return result;
		}

		/// <summary> Reads the next attribute in the stream and return it as an ARRAY object</summary>
		/// <returns> The next attribute
		/// 
		/// </returns>
		/// <exception cref="java.sql.SQLException">Thrown if the type of the next attribute in the stream is not ORAData.ARRAY</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual ARRAY readARRAY()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readARRAY()");
			}
			ARRAY result = null;
			try
			{
				if (attributes[index] != null)
				{
					if (attributes[index] is ARRAY)
					{
						result = (ARRAY)attributes[index];
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 32, new java.lang.StringBuffer("OracleJdbc2SQLInput.readARRAY: invalid column type, it should be ARRAY. attributes[index=").append(index).append("]=").append(attributes[index]).append(". An exception is thrown.").ToString());
						}
						DBError.check_error(4, null);
					}
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readARRAY: return");
			}
			return result;
		}

		/// <summary> Reads the next attribute in the stream and return it as a oracle.sql.STRUCT object</summary>
		/// <returns> The next attribute; null if null
		/// </returns>
		/// <exception cref="java.sql.SQLException">Thrown if the type of the next attribute in the stream is not ORAData.STRUCT</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual STRUCT readSTRUCT()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readSTRUCT()");
			}
			STRUCT result = null;
			try
			{
				if (attributes[index] != null)
				{
					if (attributes[index] is STRUCT)
					{
						result = (STRUCT)attributes[index];
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 32, new java.lang.StringBuffer("OracleJdbc2SQLInput.readSTRUCT: invalid column type, it should be STRUCT. attributes[index=").append(index).append("]=").append(attributes[index]).append(". An exception is thrown.").ToString());
						}
						DBError.check_error(4, null);
					}
				}
			}
			finally
			{
				index++;
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OracleJdbc2SQLInput.readSTRUCT: return");
			}
			return result;
		}

		/// <summary> Unsupported. Always throws a SQLException.
		/// 
		/// </summary>
		/// <exception cref="java.sql.SQLException">Always</exception>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual java.net.URL readURL()
		{
			// This always throws, and it never touches the position, so a later read still gets
			// the same attribute.
			DBError.throwUnsupportedFeatureSqlException();
			return null;
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// This call comes before the base clone, presumably so that a
			// CloneNotSupportedException can be raised first. The clone keeps the same attributes
			// array reference.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
