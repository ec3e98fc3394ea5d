#region Using

using oracle.jdbc.oracore;
using oracle.jdbc.dbaccess;

#endregion

namespace oracle.jdbc.oracore
{
	/// <summary>
	/// Read cursor over a serialized object image. Offsets are relative to m_beginOffset unless a
	/// method is named absolute. A mark holds a single saved offset for returning after a jump.
	/// </summary>
	public sealed class UnpickleContext
	{
		internal sbyte[] m_image;
		internal int m_offset;
		internal int m_beginOffset;
		internal int m_markedOffset;
		internal java.util.Vector m_patches;
		internal long[] m_ldsOffsets;
		internal bool[] m_nullIndicators;
		internal bool m_bigEndian;

		public UnpickleContext()
		{
		}

		/// <summary> 
		/// Constructor
		/// </summary>
		/// <param name="imageBytes">
		/// input SQLData image
		/// </param>
		/// <param name="beginOffset">
		/// begin offset in the input image
		/// </param>
		/// <param name="nullIndicators">
		/// nullIndicators from the the input image
		/// </param>
		/// <param name="ldsOffsets">
		/// The array of offsets in element of an embedded ADT
		/// type, or array of offsets in the elements of a
		/// collection type without embedded ADT element type.
		/// If the input SQLData image contains embedded
		/// ADTtype, it will be set to ZERO-sized array.   
		/// </param>
		/// <param name="bigEndian">
		/// indicates the order of the bytes in the input buffer
		/// </param>
		public UnpickleContext(sbyte[] imageBytes, int beginOffset, bool[] nullIndicators, long[] ldsOffsets, bool bigEndian)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					2,
					32,
					new java.lang.StringBuffer("UnpickleContext (image ").append((object) imageBytes)
						.append(", begin_offset").append(beginOffset)
						.append(", null_bytes").append((object) nullIndicators)
						.append(",lds_offset_array ").append((object) ldsOffsets)
						.append(", big_endian").append(bigEndian).append(")").ToString());
			}

			m_image = imageBytes;
			m_beginOffset = beginOffset;
			m_offset = beginOffset;
			m_bigEndian = bigEndian;
			m_nullIndicators = nullIndicators;
			m_patches = null;
			m_ldsOffsets = ldsOffsets;
		}


		/// <summary> 
		/// Read a byte from the image and increment the current offset by 1.
		/// The same as skip_bytes(1).
		/// </summary>
		/// <returns> 
		/// value of the byte
		/// </returns>
		public sbyte read_byte()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
						16,
						32,
						64,
						"UnpickleContext.read_bytes()");
			}

			try
			{
				int i = m_image[m_offset];
				return (sbyte) i;
			}
			catch (System.Exception e)
			{
				throw com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
			}
			finally
			{
				m_offset++;
			}
		}

		/// <summary> 
		/// Read a VarNumBytes type and move current poistion to 
		/// the end of the data.
		/// </summary>
		/// <returns> 
		/// data of VarNumBytes type
		/// </returns>
		public sbyte[] read_varNumBytes()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					32,
					64,
					"UnpickleContext.read_varNumBytes()");
			}

			// The length is a single unsigned byte, so it is always 0–255. The negative check
			// below can never fire.
			int i = m_image[m_offset] & (int)0xFF;

			if (i < 0)
				throw new java.lang.NegativeArraySizeException();

			sbyte[] bytes = new sbyte[i];

			try
			{
				java.lang.System.arraycopy(m_image, m_offset + 1, bytes, 0, bytes.Length);
			}
			catch (System.Exception e0)
			{
				throw com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e0);
			}
			finally
			{
				// Advances by a fixed 22 bytes whatever length was read, and does so in finally,
				// even when the copy failed.
				m_offset += 22;
			}

			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					32,
					64,
					new java.lang.StringBuffer("UnpickleContext.read_varNumBytes:return ").append((object) bytes).ToString());
			}

			return bytes;
		}

		/// <summary> 
		/// Read a PTRBYTES type and move current poistion to 
		/// the end of the data.
		/// </summary>
		/// <returns> 
		/// data of PTRBYTES type
		/// </returns>
		public sbyte[] read_ptrBytes()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					32,
					64,
					"UnpickleContext.read_ptrBytes()");

			}

			// The 2-byte big-endian length does not include the length field itself. The returned
			// array keeps that prefix, so its size is the length + 2. For example, 00 03 gives 5
			// bytes.
			int i = ((m_image[m_offset] & 0xFF) << 8)
				| (m_image[m_offset + 1] & 0xFF);

			i += 2;

			if (i < 0)
				throw new java.lang.NegativeArraySizeException();

			sbyte[] bytes = new sbyte[i];
			java.lang.System.arraycopy(m_image, m_offset, bytes, 0, bytes.Length);
			m_offset += bytes.Length;

			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					32,
					64,
					new java.lang.StringBuffer("UnpickleContext.read_ptrBytes:return ").append((object) bytes).ToString());
			}

			return bytes;
		}

		/// <summary> 
		/// Move current poistion to the end of a PTRBYTES type. 
		/// </summary>
		public void skip_ptrBytes()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					32,
					64,
					"UnpickleContext.skip_ptrBytes()");
			}

			// Skips the same span that read_ptrBytes consumes, the length plus its 2-byte prefix.
			m_offset += ((m_image[m_offset] & 0xFF) << 8)
				+ (m_image[m_offset + 1] & 0xFF) + 2;
		}


		/// <summary> 
		/// Read a number of bytes and increment the current offset
		/// by input bumber of bytes.
		/// </summary>
		/// <param name="n">
		/// number of bytes to read
		/// </param>
		/// <returns> 
		/// data of the read bytes
		/// </returns>
		public sbyte[] read_bytes(int n)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					32,
					64,
					"UnpickleContext.read_bytes( n = " + n + " )"
					);
			}
			try
			{
				int i = n;
				// A negative n still reaches finally, so the offset moves backward by n even
				// though an exception is thrown.
				if (n < 0)
					throw new java.lang.NegativeArraySizeException();

				sbyte[] bytes = new sbyte[i];
				java.lang.System.arraycopy(m_image, m_offset, bytes, 0, n);
				return bytes;
			}
			catch (System.Exception e)
			{
				throw com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
			}
			finally
			{
				m_offset += n;
			}
		}


		/// <summary> 
		/// Read a 4-byte long and move current position by 4.
		/// </summary>
		/// <returns> 
		/// value of long
		/// </returns>
		public long read_long()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					32,
					64,
					"UnpickleContext.read_long()");
			}
			try
			{
				// The result is signed, as in StreamInfo.readLong. A length with its high bit set
				// becomes negative, which read_bytes then rejects.
				long l = ((((m_image[m_offset] & 0xff) << 24)
					| ((m_image[m_offset + 1] & 0xff) << 16)
					| ((m_image[m_offset + 2] & 0xff) << 8)
					| (m_image[m_offset + 3] & 0xff)));
				return l;
			}
			catch (System.Exception e)
			{
				throw com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
			}
			finally
			{
				m_offset += 4;
			}
		}

		/// <summary> 
		/// Read a 2-byte short and move current position by 2. 
		/// </summary>
		/// <returns> 
		/// value of short
		/// </returns>
		public short read_short()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
						16,
						32,
						64,
						"UnpickleContext.read_short()");
			}

			try
			{
				short s = (short) (((m_image[m_offset] & 0xFF) << 8)
					| (m_image[m_offset + 1] & 0xFF));
				return s;
			}
			catch (System.Exception e)
			{
				throw com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
			}
			finally
			{
				m_offset += 2;
			}
		}

		/// <summary> 
		/// Reads a length type.
		/// </summary>
		/// <returns> 
		/// data of length type
		/// </returns>
		public sbyte[] read_lengthBytes()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
						16,
						32,
						64,
						"UnpickleContext.read_lengthBytes()");
			}

			long l = read_long();
			return this.read_bytes((int) l);
		}

		/// <summary> 
		/// Move current position to the end of a length type.
		/// </summary>
		public void skip_lengthBytes()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
						16,
						32,
						64,
						"UnpickleContext.skip_lengthBytes()");
			}
			long l = read_long();
			// The skip is measured from after the 4-byte length field, because read_long has
			// already advanced past it.
			m_offset = (int) (m_offset + l);
		}

		/// <summary> 
		/// Move current position to a relative location from 
		/// the original location.
		/// </summary>
		/// <param name="position"> 
		/// relative location from the original location
		/// </param>
		public void skip_to(long position)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
							16,
							32,
							64,
							"UnpickleContext.skip_to( offset = " + position + ")");
			}
			// Moves forward only. A target at or before the current relative offset is ignored, so
			// this never rewinds. Use reset or markAndSkip to go back.
			if (position > m_offset - m_beginOffset)
			{
				m_offset = m_beginOffset + (int) position;
			}
		}

		/// <summary> 
		/// Move current position to a relative location from 
		/// the original location. 
		/// </summary>
		/// <param name="position">
		/// relative location from the original location 
		/// </param>
		public void skip_to(int position)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
							16,
							32,
							64,
							"UnpickleContext.skip_to( offset = " + position + ")");
			}
			if (position > m_offset - m_beginOffset)
			{
				m_offset = m_beginOffset + position;
			}
		}


		/// <summary> 
		/// Set a mark point.
		/// </summary>
		public void mark()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
						16,
						32,
						64,
						"UnpickleContext.mark()");
			}

			m_markedOffset = m_offset;
		}

		/// <summary> 
		/// Reset the current offset to the marked offset.
		/// </summary>
		public void reset()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
						16,
						32,
						64,
						"UnpickleContext.reset()");
			}

			m_offset = m_markedOffset;
		}

		/// <summary> 
		/// Mark the position after a 4-byte offset and move to 
		/// the location that offset points to.
		/// </summary>
		public void markAndSkip()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					32,
					64,
					"UnpickleContext.markAndSkip()");
			}

			// The mark is set just past the 4-byte offset field, before reading it, so reset()
			// resumes after the field. The field's value is taken relative to m_beginOffset.
			m_markedOffset = m_offset + 4;
			m_offset = m_beginOffset + (int) read_long();
		}

		/// <summary> 
		/// Mark and move to an offset location at the same time.
		/// </summary>
		/// <param name="position">offset</param>
		public void markAndSkip(long position)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					32,
					64,
					"UnpickleContext.markAndSkip( offset = " + position + ")");
			}

			// Unlike skip_to, this can jump backward. The current offset is saved so that reset()
			// can return to it.
			m_markedOffset = m_offset;
			m_offset = m_beginOffset + (int) position;
		}

		/// <summary> 
		/// Skip a number of bytes.
		/// </summary>
		/// <param name="n"> 
		/// number of bytes to skip
		/// </param>
		public void skip_bytes(int n)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					32,
					64,
					"UnpickleContext.skip_bytes( n = " + n + ")");
			}

			// Negative counts are ignored, so this never moves backward.
			if (n >= 0)
			{
				m_offset += n;
			}
		}

		/// <summary> 
		/// Check if a field is null.
		/// </summary>
		/// <param name="index"> 
		/// index of the field
		/// </param>
		/// <returns> 
		/// true if the field is null
		/// </returns>
		public bool is_null(int index)
		{
			// No bounds check is made. The index must lie within the null indicator array supplied
			// to the constructor.
			return m_nullIndicators[index];
		}

		/// <summary> 
		/// Get the current absolute offset.
		/// </summary>
		/// <returns>
		/// the absolute offset
		/// </returns>
		public int absolute_offset()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					32,
					64,
					"UnpickleContext.absolute_offset:return " + m_offset);
			}

			return m_offset;
		}

		/// <summary> 
		/// Get the current relative offset from the beginning.
		/// </summary>
		/// <returns> 
		/// the relative offset
		/// </returns>
		public int offset()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					32,
					64,
					"UnpickleContext.offset:return " + (m_offset - m_beginOffset));
			}

			return (m_offset - m_beginOffset);
		}

		/// <summary> 
		/// Retrieve the input SQLData image.
		/// </summary>
		/// <returns> 
		/// the SQLData image
		/// </returns>
		public sbyte[] image()
		{
			return m_image;
		}

		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		public object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
