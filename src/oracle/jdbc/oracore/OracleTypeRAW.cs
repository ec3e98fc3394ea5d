/*
 * Converts values to and from RAW datums and reads and writes them in pickled form. toDatum wraps
 * objects into oracle.sql.RAW, and toDatumArray uses it for each element of a char[][] or passes
 * other object arrays to the base class. parseTDSrec reads the declared maximum length after the
 * base fields, and pickle81 enforces that length before writing length-prefixed bytes.
 * unpickle80rec decodes three pickle formats and hands the bytes to toObject, which returns a RAW
 * or the byte array depending on style. Only length is serialized.
 */
namespace oracle.jdbc.oracore
{
	using System;

	using Datum = oracle.sql.Datum;
	using DBError = oracle.jdbc.dbaccess.DBError;
	using OracleLog = oracle.jdbc.driver.OracleLog;
	using OracleConnection = oracle.jdbc.@internal.OracleConnection;

	using IOException = java.io.IOException;
	using ObjectInputStream = java.io.ObjectInputStream;
	using ObjectOutputStream = java.io.ObjectOutputStream;
	using Serializable = java.io.Serializable;
	using Dictionary = java.util.Dictionary;
	using SQLException = java.sql.SQLException;
        using com.ms.vjsharp.cor;
        using com.ms.vjsharp.lang;

	public class OracleTypeRAW : OracleType, Serializable
	{

		internal const long serialVersionUID = -6083664758336974576L;

		/// <summary>
		/// Maximum byte length, set by parseTDSrec or readObject; until then it is zero, so
		/// pickle81 reports error 72 for any non-empty datum.
		/// </summary>
		internal int length;

		public OracleTypeRAW() : base()
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, "OracleTypeRAW ()");
		}

		public OracleTypeRAW(int typcode) : base(typcode)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, "OracleTypeRAW (typcode = " + typcode + ")");
		}

		public override Datum toDatum(object obj, OracleConnection conn)
		{

			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 32, 64, "OracleTypeRAW.toDatum (value = " + obj + ", conn = " + conn + ")");

			Datum retval = null;
         
			if (obj != null)
			{
				try
				{
					// An existing RAW is returned as is rather than being rebuilt.
					if(obj is oracle.sql.RAW)
						retval = (oracle.sql.RAW)obj;
					else
						retval = new oracle.sql.RAW(obj);
				}
				catch (SQLException)
				{
					// A SQLException from the RAW constructor is replaced by error 59, which
					// carries the rejected object.
					DBError.throwSqlException(59, obj);
				}
			}
			// Null input yields a null datum.
			return retval;
		}

        
		public override Datum[] toDatumArray(object obj, OracleConnection conn, long beginIdx, int count)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 32, 64, "OracleTypeRAW.toDatumArray( obj = " + obj + ", conn = " + conn + ", beginIdx = " + beginIdx + ", count = " + count + ")");

			Datum[] retval = null;

			if (obj != null)
			{
				if (obj is char[][])
				{
					char[][] strArr = (char[][])obj;
					// beginIdx is 1-based: with 5 elements, beginIdx 2 and count 10, min(5 - 2 +
					// 1, 10) gives 4 elements, indices 1 to 4. A count of -1 takes every element
					// from beginIdx to the end.
					int length = (count == -1) ? (int)(strArr.Length - beginIdx + 1) : (int)java.lang.Math.min(strArr.Length - beginIdx + 1, count);

					// This is negative when beginIdx is past the end plus one: with 5 elements and
					// beginIdx 7, 5 - 7 + 1 gives -1.
					if (length < 0)
						throw new java.lang.NegativeArraySizeException();

					retval = new Datum[length];

					for (int j = 0; j < length; j++)
						retval[j] = toDatum((StringImpl.createString(strArr[(int)beginIdx + j - 1])), conn);
				}
				else if (obj is object[])
					return base.toDatumArray(obj, conn, beginIdx, count);
				else
					DBError.check_error(59, obj);
			}
			return retval;
		}

        
		public override int getTypeCode()
		{
			return -2;
		}

    
		public override void parseTDSrec(StreamInfo streamInfo)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 128, 64, "OracleTypeRAW.parseTDSrec (streamInfo = " + streamInfo + ")");

			base.parseTDSrec(streamInfo);
			// The short is read after the base fields, so the read order must match the stream
			// layout.
			length = streamInfo.readShort();
         
		}

		protected internal override object unpickle80rec(UnpickleContext ctx, int format, int style, Dictionary map)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 16, 64, "OracleTypeRAW.unpickle80rec (context =" + ctx + ", format = " + format + ", style = " + style + ", map = " + map + ")");

			// The format selects the record layout and how nulls are marked.
			switch (format)
			{
				case 1:
				{
					// In format 1, a null indicator at null_offset comes first, and the value sits
					// at a separate offset from m_ldsOffsets.
					if (ctx.is_null(null_offset))
						return null;
					else
					{
						ctx.skip_to(ctx.m_ldsOffsets[lds_offset]);

						if (style == 9)
						{
							// skip the length
							ctx.skip_bytes(4);
							return null;
						}
						else
						{
							// The read is bracketed by markAndSkip and reset, so the context
							// returns to its marked position afterwards.
							ctx.markAndSkip();

							sbyte[] ba = ctx.read_lengthBytes();

							ctx.reset();

							return toObject(ba, style, map);
						}
					}
				}

				case 2:
				{
					// In format 2, a leading byte marks null by its low bit: b = 3 has the bit set
					// and skips the value, and b = 2 reads it.
					int b = ctx.read_byte();

					if (((b & 1) == 1) || style == 9)
					{
						ctx.skip_lengthBytes();
						return null;
					}
					return toObject(ctx.read_lengthBytes(), style, map);
				}

				case 3:
				{
					// Format 3 has no null marker, so only style 9 yields null, after the bytes
					// are skipped.
					if (style == 9)
					{
						ctx.skip_lengthBytes();
						return null;
					}
					return toObject(ctx.read_lengthBytes(), style, map);
				}

				default:
				{
					DBError.throwSqlException(1, "format=" + format);
          
					// This return runs only if the error call returns.
					return null;
				}
			}
		}

		protected internal override int pickle81(PickleContext ctx, Datum data)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 8, 64, "OracleTypeRAW.pickle81 (ctx = " + ctx + ", data = " + data + ")");

			// Data longer than the declared length is rejected.
			if (data.getLength() > length)
				DBError.check_error(72, this);

			// The result is the total bytes written, the length prefix plus the data.
			int retval = ctx.writeLength_pctx((int)data.getLength());
			retval += ctx.write_data_pctx(data.shareBytes());

			return retval;
		}

		public virtual int getLength()
		{
			return length;
		}


		protected internal override object toObject(sbyte[] bytes, int typeStyle, Dictionary connV)
		{
			// Null or empty input yields null, so an empty value is read back as null.
			if (bytes == null || bytes.Length == 0)
				return null;

			switch (typeStyle)
			{
				case 1:
				{
					oracle.sql.RAW data = new oracle.sql.RAW(bytes);
					return data;
				}

				case 2:
				case 3:
				{
					// Styles 2 and 3 return the array that was passed in.
					return bytes;
				}

				default:
				{
					DBError.throwSqlException(59, bytes);
					return null;
				}
			}
		}


		// Serialization / Deserialization
		/// <exception cref="java.io.IOException">
		/// </exception>
		private void writeObject(ObjectOutputStream os)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 256, 32, "OracleTypeRAW.writeObject()");

			// Only length is written; readObject must read the same int back.
			os.writeInt(length);
		}

		/// <exception cref="java.io.IOException">
		/// </exception>
		/// <exception cref="java.lang.ClassNotFoundException">
		/// </exception>
		private void readObject(ObjectInputStream os)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 256, 32, "OracleTypeRAW.readObject()");

			length = os.readInt();
		}
	}
}
