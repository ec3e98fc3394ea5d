/*
 * Converts between Oracle NUMBER values and application values for the oracore type layer. Client
 * values, object arrays and primitive arrays become oracle.sql.NUMBER datums through toNUMBER and
 * toNUMBERArray. Pickled images are read back as NUMBER, BigDecimal, raw bytes or primitive
 * arrays, using UnpickleContext for the 8.0 layout and PickleContext for the 8.1 layout. Instances
 * also hold the precision and scale read from a type descriptor, which is the same state they
 * serialize.
 */
using System;

namespace oracle.jdbc.oracore
{
	/// <summary>
	/// Type descriptor for a NUMBER attribute; most conversion logic lives in static helpers so
	/// other numeric descriptors can call them with their own offsets.
	/// </summary>
	public class OracleTypeNUMBER : OracleType, java.io.Serializable
	{

		internal const long serialVersionUID = -7182242886677299812L;
		/// <summary>
		/// Precision and scale are filled by parseTDSrec or readObject and are only reported
		/// through getPrecision and getScale.
		/// </summary>
		internal int m_precision;
		internal int m_scale;


		protected internal OracleTypeNUMBER() : base()
		{
			/* empty */
		}

		protected internal OracleTypeNUMBER(int typeCode) : base(typeCode)
		{
			/* empty */
		}

		public override oracle.sql.Datum toDatum(object value, oracle.jdbc.@internal.OracleConnection connection)
		{
			return toNUMBER(value, connection);
		}

		public override oracle.sql.Datum[] toDatumArray(object value, oracle.jdbc.@internal.OracleConnection connection, long beginIndex, int count)
		{
			return toNUMBERArray(value, connection, beginIndex, count);
		}

		/// <summary>
		/// Claims one slot in the shared null-indicator table and one in the LDS table, then
		/// advances both counters so the next attribute parsed gets the following slots. Precision
		/// is read as an unsigned byte and scale as a signed byte, so the scale can be negative;
		/// the two reads must keep this order to match the stream.
		/// </summary>
		public override void parseTDSrec(StreamInfo streamInfo)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 16, 128, 64, "OracleTypeNUMBER.parseTDSrec( streamInfo = " + streamInfo + ")");
			null_offset = streamInfo.null_offset;
			lds_offset = streamInfo.lds_offset;
			streamInfo.null_offset++;
			streamInfo.lds_offset++;
			m_precision = streamInfo.readUnsignedByte();
			m_scale = streamInfo.readByte();
		}

		/// <summary>
		/// Size and alignment are computed together and cached, with a size of zero meaning not yet
		/// computed, so whichever of this and getAlignLDS runs first fills both values; if the FDO
		/// lookup yields zero the lookup repeats on every call.
		/// </summary>
		public override int getSizeLDS(sbyte[] fdo)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 16, 128, 64, "OracleTypeNUMBER.getSizeLDS( FDO = " + fdo + ")");
			if (size_for_lds == 0)
			{
				size_for_lds = Util.FDO_get_size(fdo, 12);
				align_for_lds = Util.FDO_get_align(fdo, 12);
			}
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 16, 128, 64, "OracleTypeNUMBER.getSizeLDS:return " + size_for_lds);
			return size_for_lds;
		}

		public override int getAlignLDS(sbyte[] fdo)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 16, 128, 64, "OracleTypeNUMBER.getAlignLDS( FDO = " + fdo + ")");
			if (size_for_lds == 0)
			{
				size_for_lds = Util.FDO_get_size(fdo, 12);
				align_for_lds = Util.FDO_get_align(fdo, 12);
			}
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 16, 128, 64, "OracleTypeNUMBER.getAlignLDS:return " + align_for_lds);
			return align_for_lds;
		}


		/// <summary>
		/// Passes this descriptor's own LDS and null slots, taken from parseTDSrec, to the shared
		/// numeric reader.
		/// </summary>
		protected internal override object unpickle80rec(UnpickleContext context, int format, int style, java.util.Dictionary map)
		{
			return numericUnpickle80rec(lds_offset, null_offset, context, format, style, map);
		}

		/// <summary>
		/// Format 1 checks the null bitmap at nullOffset and jumps to the value's recorded LDS
		/// position. Format 2 reads a leading indicator byte whose low bit set means null, in which
		/// case 22 bytes are skipped so the context stays aligned. Format 3 has no indicator. Any
		/// other format is reported through DBError.
		/// </summary>
		static protected internal object numericUnpickle80rec(int ldsOffset, int nullOffset, UnpickleContext context, int format, int style, java.util.Dictionary map)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 16, 16, 64, "OracleTypeNUMBER.numericUnpickle80rec( lds_offset = " + ldsOffset + ", null_offset =" + nullOffset + ", context =" + context + ", format = " + format + ", style = " + style + ", map = " + map + ")");
			switch (format)
			{
				case 1: 
					if (context.is_null(nullOffset))
						return null;
					context.skip_to(context.m_ldsOffsets[ldsOffset]);
					break;
				case 2: 
					if ((context.read_byte() & 1) != 1)
						break;
					context.skip_bytes(22);
					return null;
				case 3: 
					break;
				default: 
					oracle.jdbc.dbaccess.DBError.throwSqlException(1, "format=" + format);
					break;
			}
			// Style 9 consumes the value's 22 bytes without decoding them and yields null.
			if (style == 9)
			{
				context.skip_bytes(22);
				return null;
			}
			return toNumericObject(context.read_varNumBytes(), style, map);
		}

		/// <summary>
		/// Elements sit at a fixed stride. Format 2 uses 23 bytes because each element starts with
		/// an indicator byte; format 3 uses 22 bytes with none. Values are decoded straight from
		/// the image buffer, and the context is moved past the whole run once at the end.
		/// </summary>
		static protected internal object unpickle80_nativeArray(UnpickleContext context, long beginIndex, int size, int style, int format)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 16, 16, 64, "OracleTypeNUMBER.unpickle80_nativeArray( context =" + context + ", begin index =" + beginIndex + ", size = " + size + ", style = " + style + ", format = " + format + ")");
			int elementSize = 0;
			switch (format)
			{

				case 2: 
					elementSize = 23;
					break;

				case 3: 
					elementSize = 22;
					break;

				default: 
					oracle.jdbc.dbaccess.DBError.throwSqlException(1, "format=" + format);
					break;

			}
			// Skips the elements before the 1-based beginIndex; with format 2 and beginIndex 3
			// that is 2 × 23 = 46 bytes. Nothing is skipped when size is zero.
			if (size > 0)
				context.skip_bytes(elementSize * ((int) beginIndex - 1));
			int start = context.absolute_offset();
			sbyte[] image = context.image();
			int offset = 0;
			switch (style)
			{

				// In each style branch, element i starts at start + i × elementSize, for example
				// start + 46 for i = 2 in format 2. The byte after any indicator holds the value's
				// length, and that many bytes follow. An element whose indicator low bit is set is
				// skipped and keeps the array default of 0.
				case 4: 
					int[] intArray = new int[size];
					for (int index = 0; index < size; index++)
					{
						offset = start + index * elementSize;
						if (format != 3 && (image[offset++] & 1) != 0)
							continue;
						sbyte[] bytes = new sbyte[image[offset++]];
						System.Array.Copy(image, offset, bytes, 0, bytes.Length);
						intArray[index] = oracle.sql.NUMBER.toInt(bytes);
					}
					// Decoding reads the image by absolute offset without moving the context, so
					// this skip is needed to leave the context after the last element.
					context.skip_bytes(elementSize * size);
					return intArray;

				case 5: 
					double[] doubleArray = new double[size];
					for (int index = 0; index < size; index++)
					{
						offset = start + index * elementSize;
						if (format != 3 && (image[offset++] & 1) != 0)
							continue;
						sbyte[] bytes = new sbyte[image[offset++]];
						System.Array.Copy(image, offset, bytes, 0, bytes.Length);
						doubleArray[index] = oracle.sql.NUMBER.toDouble(bytes);
					}
					context.skip_bytes(elementSize * size);
					return doubleArray;

				case 7: 
					long[] longArray = new long[size];
					for (int index = 0; index < size; index++)
					{
						offset = start + index * elementSize;
						if (format != 3 && (image[offset++] & 1) != 0)
							continue;
						sbyte[] bytes = new sbyte[image[offset++]];
						System.Array.Copy(image, offset, bytes, 0, bytes.Length);
						longArray[index] = oracle.sql.NUMBER.toLong(bytes);
					}
					context.skip_bytes(elementSize * size);
					return longArray;

				case 6: 
					float[] floatArray = new float[size];
					for (int index = 0; index < size; index++)
					{
						offset = start + index * elementSize;
						if (format != 3 && (image[offset++] & 1) != 0)
							continue;
						sbyte[] bytes = new sbyte[image[offset++]];
						System.Array.Copy(image, offset, bytes, 0, bytes.Length);
						floatArray[index] = oracle.sql.NUMBER.toFloat(bytes);
					}
					context.skip_bytes(elementSize * size);
					return floatArray;

				case 8: 
					short[] shortArray = new short[size];
					for (int index = 0; index < size; index++)
					{
						offset = start + index * elementSize;
						if (format != 3 && (image[offset++] & 1) != 0)
							continue;
						sbyte[] bytes = new sbyte[image[offset++]];
						System.Array.Copy(image, offset, bytes, 0, bytes.Length);
						shortArray[index] = oracle.sql.NUMBER.toShort(bytes);
					}
					context.skip_bytes(elementSize * size);
					return shortArray;

				// Any style other than 4 to 8 is reported through DBError with code 23.
				default: 
					oracle.jdbc.dbaccess.DBError.throwSqlException(23);
					return null;
			}
		}

		/// <summary>
		/// In the 8.1 layout values are variable length, so earlier elements are skipped one value
		/// at a time rather than by a byte count; nothing is skipped when size is zero.
		/// </summary>
		static protected internal object unpickle81_nativeArray(PickleContext context, long beginIndex, int size, int style)
		{

			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 16, 16, 64, "OracleTypeNUMBER.unpickle81_nativeArray( context =" + context + ", begin index =" + beginIndex + ", size = " + size + ", style = " + style + ")");

			for (int i = 1; (i < beginIndex) && (size > 0); i++)
				context.skipDataValue_pctx();

			sbyte[] bytes;

			switch (style)
			{
				case 4: 
					int[] intArray = new int[size];
					for (int index = 0; index < size; index++)
					{
						// A null value from readDataValue_pctx leaves the array default of 0 in
						// place, so nulls cannot be told apart from zero in the result.
						if ((bytes = context.readDataValue_pctx()) != null)
							intArray[index] = oracle.sql.NUMBER.toInt(bytes);
					}
					return intArray;
				case 5: 
					double[] doubleArray = new double[size];
					for (int index = 0; index < size; index++)
					{
						if ((bytes = context.readDataValue_pctx()) != null)
							doubleArray[index] = oracle.sql.NUMBER.toDouble(bytes);
					}
					return doubleArray;
				case 7: 
					long[] longArray = new long[size];
					for (int index = 0; index < size; index++)
					{
						if ((bytes = context.readDataValue_pctx()) != null)
							longArray[index] = oracle.sql.NUMBER.toLong(bytes);
					}
					return longArray;
				case 6: 
					float[] floatArray = new float[size];
					for (int index = 0; index < size; index++)
					{
						if ((bytes = context.readDataValue_pctx()) != null)
							floatArray[index] = oracle.sql.NUMBER.toFloat(bytes);
					}
					return floatArray;
				case 8: 
					short[] shortArray = new short[size];
					for (int index = 0; index < size; index++)
					{
						if ((bytes = context.readDataValue_pctx()) != null)
							shortArray[index] = oracle.sql.NUMBER.toShort(bytes);
					}
					return shortArray;

				default: 
					oracle.jdbc.dbaccess.DBError.throwSqlException(23);
					return null;

			}
		}

		protected internal override object toObject(sbyte[] bytes, int style, java.util.Dictionary map)
		{
			return toNumericObject(bytes, style, map);
		}

		/// <summary>
		/// Null or empty bytes give null for every style. Style 1 wraps the bytes in a NUMBER,
		/// style 2 decodes them to BigDecimal, and style 3 returns the same array without copying
		/// it.
		/// </summary>
		static internal object toNumericObject(sbyte[] bytes, int style, java.util.Dictionary map)
		{
			if (bytes == null || bytes.Length == 0)
				return null ;
			switch (style)
			{

				case 1: 
					oracle.sql.NUMBER number = new oracle.sql.NUMBER(bytes);
					return number;

				case 2: 
					return oracle.sql.NUMBER.toBigDecimal(bytes);

				case 3: 
					return bytes;

				default: 
					oracle.jdbc.dbaccess.DBError.throwSqlException(23);
					return null;

			}
		}

		/// <summary>
		/// A null input gives null. A NUMBER is returned as the same instance, and any other object
		/// goes through the NUMBER constructor. If that constructor throws SQLException, the
		/// failure is reported through check_error with code 59, and if check_error returns, the
		/// result stays null.
		/// </summary>
		static public oracle.sql.NUMBER toNUMBER(object value, oracle.jdbc.@internal.OracleConnection connection)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 16, 32, 64, "OracleTypeNUMBER.toNUMBER( object = " + value + ", connection = " + connection + ")");
			oracle.sql.NUMBER result = null;
			if (value != null)
			{
				try
				{
					if ((value is oracle.sql.NUMBER))
						result = (oracle.sql.NUMBER) value;
					else
					{
						oracle.sql.NUMBER number = new oracle.sql.NUMBER(value);
						result = number;
					}
				}
				catch (java.sql.SQLException)
				{
					oracle.jdbc.dbaccess.DBError.check_error(59, value);
				}
			}
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 16, 32, 64, "OracleTypeNUMBER.toNUMBER:return " + result);
			return result;
		}

		static public oracle.sql.Datum[] toNUMBERArray(object value, oracle.jdbc.@internal.OracleConnection connection, long beginIndex, int count)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 16, 32, 64, "OracleTypeNUMBER.toNUMBERArray( object = " + value + ", connection = " + connection + ", begin index = " + beginIndex + ", count = " + count + ")");
			oracle.sql.Datum[] result = null;
			if (value != null)
			{
				// In C# a char[][] also counts as object[] through array covariance, so it is
				// excluded here and sent to cArrayToNUMBERArray, where each row is turned into a
				// String before conversion.
				if (((value is object[])) && !((value is char[][])))
				{

					object[] objects = (object[]) value;
					// beginIndex is 1-based and count of -1 means take everything. With 10
					// elements, beginIndex 3 and count 20, the length is min(10 - 3 + 1, 20) = 8.
					// When count is -1 the length runs from beginIndex to the end of the array.
					int length = (int) (count != -1 ? Math.Min(objects.Length - beginIndex + 1, count) : objects.Length - beginIndex + 1);
					result = new oracle.sql.Datum[length];
					for (int index = 0; index < length; index++)
					{
						// Each element goes through toNUMBER, so null elements become null entries
						// and existing NUMBER elements are reused rather than rebuilt.
						result[index] = toNUMBER(objects[(int) beginIndex + index - 1], connection);
					}
				}
				else
					result = cArrayToNUMBERArray(value, connection, beginIndex, count);
			}
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 16, 32, 64, "OracleTypeNUMBER.toNUMBERArray:return " + result);
			return result;
		}

		/// <summary>
		/// Handles primitive arrays and char[][] with the same 1-based beginIndex and count window
		/// as toNUMBERArray; for 5 elements, beginIndex 2 and count -1 the length is 5 − 2 + 1 = 4.
		/// Array types that are not listed are reported through check_error with code 59.
		/// </summary>
		static internal oracle.sql.Datum[] cArrayToNUMBERArray(object value, oracle.jdbc.@internal.OracleConnection connection, long beginIndex, int count)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 16, 32, 64, "OracleTypeNUMBER.cArrayToNUMBERArray( object = " + value + ", connection = " + connection + ", begin index = " + beginIndex + ", count = " + count + ")");
			oracle.sql.Datum[] result = null;
			if (value != null)
			{
				if ((value is short[]))
				{
					short[] shorts = (short[]) value;
					int length = (int) (count != -1 ? Math.Min(shorts.Length - beginIndex + 1, count) : shorts.Length - beginIndex + 1);
					result = new oracle.sql.Datum[length];
					for (int index = 0; index < length; index++)
					{
						result[index] = new oracle.sql.NUMBER(shorts[(int) beginIndex + index - 1]);
					}
				}
				else if ((value is int[]))
				{
					int[] ints = (int[]) value;
					int length = (int) (count != -1 ? Math.Min(ints.Length - beginIndex + 1, count) : ints.Length - beginIndex + 1);
					result = new oracle.sql.Datum[length];
					for (int index = 0; index < length; index++)
					{
						result[index] = new oracle.sql.NUMBER(ints[(int) beginIndex + index - 1]);
					}
				}
				else if ((value is long[]))
				{
					long[] longs = (long[]) value;
					int length = (int) (count != -1 ? Math.Min(longs.Length - beginIndex + 1, count) : longs.Length - beginIndex + 1);
					result = new oracle.sql.Datum[length];
					for (int index = 0; index < length; index++)
					{
						result[index] = new oracle.sql.NUMBER(longs[(int) beginIndex + index - 1]);
					}
				}
				else if ((value is float[]))
				{
					float[] floats = (float[]) value;
					int length = (int) (count != -1 ? Math.Min(floats.Length - beginIndex + 1, count) : floats.Length - beginIndex + 1);
					result = new oracle.sql.Datum[length];
					for (int index = 0; index < length; index++)
					{
						result[index] = new oracle.sql.NUMBER(floats[(int) beginIndex + index - 1]);
					}
				}
				else if ((value is double[]))
				{
					double[] doubles = (double[]) value;
					int length = (int) (count != -1 ? Math.Min(doubles.Length - beginIndex + 1, count) : doubles.Length - beginIndex + 1);
					result = new oracle.sql.Datum[length];
					for (int index = 0; index < length; index++)
					{
						result[index] = new oracle.sql.NUMBER(doubles[(int) beginIndex + index - 1]);
					}
				}
				else if ((value is bool[]))
				{
					bool[] flags = (bool[]) value;
					int length = (int) (count != -1 ? Math.Min(flags.Length - beginIndex + 1, count) : flags.Length - beginIndex + 1);
					result = new oracle.sql.Datum[length];
					for (int index = 0; index < length; index++)
					{
						// Each bool is boxed in java.lang.Boolean before it is passed to the
						// NUMBER object constructor.
						object flag = new java.lang.Boolean(flags[(int) beginIndex + index - 1]);
						result[index] = new oracle.sql.NUMBER(flag);
					}
				}
				else if ((value is char[][]))
				{
					char[][] chars = (char[][]) value;
					int length = (int) (count != -1 ? Math.Min(chars.Length - beginIndex + 1, count) : chars.Length - beginIndex + 1);
					result = new oracle.sql.Datum[length];
					for (int index = 0; index < length; index++)
					{
						// Each char[] row becomes a String, so the NUMBER is built from the text
						// of the row.
						object text = new String(chars[(int) beginIndex + index - 1]);
						result[index] = new oracle.sql.NUMBER(text);
					}
				}
				else
					oracle.jdbc.dbaccess.DBError.check_error(59, value);
			}
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(null, 16, 32, 64, "OracleTypeNUMBER.cArrayToNUMBERArray:return " + result);
			return result;
		}


		public override int getPrecision()
		{
			return m_precision;
		}

		public override int getScale()
		{
			return m_scale;
		}

		/// <summary>
		/// Writes only scale and then precision; readObject must read them back in the same order
		/// or the two values would be swapped.
		/// </summary>
		private void writeObject(java.io.ObjectOutputStream output)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 16, 256, 32, "OracleTypeNUMBER.writeObject()");
			output.writeInt(m_scale);
			output.writeInt(m_precision);
		}

		/// <summary>
		/// Restores only scale and precision, mirroring writeObject. The offsets and LDS cache are
		/// not read back here.
		/// </summary>
		private void readObject(java.io.ObjectInputStream input)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
				oracle.jdbc.driver.OracleLog.print(this, 16, 256, 32, "OracleTypeNUMBER.readObject()");
			m_scale = input.readInt();
			m_precision = input.readInt();
		}
	}
}
