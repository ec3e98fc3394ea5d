namespace oracle.jdbc.oracore
{
	using System;

	/// <summary>
	/// This class provides a set of utility methods and constants for manipulating
	/// pickled instances. It is used to capture all the shared functionality found
	/// in OracleTypeADT and OracleTypeCOLLECTION for reading and writing the
	/// pickling headers and lengths, as well as general manipulation of the
	/// underlying buffer.
	/// </summary>
	public sealed class PickleContext
	{
		/// <summary>
		/// stream_pctx is null until initStream_pctx is called, and every write method needs it
		/// set.
		/// </summary>
		private PickleOutputStream stream_pctx;
		/// <summary>
		/// m_image is the image being read and m_offset is the read cursor into it. No bounds are
		/// checked, so reading past the end throws IndexOutOfRangeException.
		/// </summary>
		internal sbyte[] m_image;	 
		internal int m_offset;

		// local buffer used for reading and writing the length of pickled instances
		private sbyte[] lenbuf_pctx = new sbyte[5];
	 
		// pickling value constants 
		// length value determining how the following value bytes should be parsed
		internal static short KOPI20_LN_ELNL = 0xFF;
		internal static short KOPI20_LN_5BLN = 0xFE;
		internal static short KOPI20_LN_ATMN = 0xFD;
		internal static short KOPI20_LN_IEMN = 0xFC;
		internal static short KOPI20_LN_MAXV = 0xF5;
		 
		// flags in the image type byte
		internal static short KOPI20_IF_IS81 = 0x80;
		internal static short KOPI20_IF_CMSB = 0x40;
		internal static short KOPI20_IF_CLSB = 0x20;
		internal static short KOPI20_IF_DEGN = 0x10;
		internal static short KOPI20_IF_COLL = 0x08;
		internal static short KOPI20_IF_NOPS = 0x04;
		internal static short KOPI20_IF_ANY  = 0x02;
		internal static short KOPI20_IF_NONL = 0x01;

		//flags for type-encoding in the image, for collections
		internal static short KOPI20_CF_CMSB = (short)0x40;
		internal static short KOPI20_CF_CLSB = (short)0x20;
		internal static short KOPI20_CF_INDX = (short)0x10;
		internal static short KOPI20_CF_NOLN = (short)0x08;    
		internal static short KOPI20_VERSION = 1;

		internal const sbyte KOPUP_INLINE_COLL       =0x01;
		internal const sbyte KOPUP_TYPEINFO_NONE    = (sbyte)0x00;   
		/// <summary>
		///  pickled in-line OID 16 byte 
		/// </summary>
		internal const sbyte KOPUP_TYPEINFO_TOID    = 0x04;  
		/// <summary>
		/// pickled in-line phantom OID 
		/// </summary>
		internal const sbyte KOPUP_TYPEINFO_TOBJN   = 0x08;   
		/// <summary>
		/// pickled in-line TDS 
		/// </summary>
		internal const sbyte KOPUP_TYPEINFO_TDS     = 0x0C;  
		/// <summary>
		/// pickled in-line version
		/// </summary>
		internal const sbyte KOPUP_VSN_PRESENT      = 0x10;  

		// initialization
		public PickleContext()
		{
		}

		public PickleContext(sbyte[] initbytes)
		{
			m_image = initbytes;
			m_offset = 0;
		}

		public PickleContext(sbyte[] initbytes, long offset)
		{
			m_image = initbytes;
			m_offset = (int)offset;
		}

		public void initStream_pctx(int size)
		{
			stream_pctx = new PickleOutputStream(size);
		}

		public void initStream_pctx()
		{
			stream_pctx = new PickleOutputStream();
		}

		/// <summary>
		/// return the number of bytes required to hold the image length
		/// </summary>
		public int lenbytes_pctx(int len)
		{
			// Lengths up to 245 (0xF5) fit in one byte. 246 and above need the 0xFE marker plus
			// four bytes, so 245 gives 1 and 246 gives 5.
			return (len > KOPI20_LN_MAXV)? 5 : 1;
		}

		// -----------------------write length/header-------------------------------
		/// <summary>
		///  write 1 byte flag for NULL element  
		/// </summary>
		public int writeEltNull_pctx()
		{
			stream_pctx.write(KOPI20_LN_ELNL);

			return 1;
		}

		/// <summary>
		/// write 1 byte flag for null atomic 
		/// </summary>
		public int writeAtomicNull_pctx()
		{
			stream_pctx.write(KOPI20_LN_ATMN);

			return 1;
		}

		/// <summary>
		///  write 1 byte flag for img embedded null 
		/// </summary>
		public int writeIEmbNull_pctx(sbyte TDO_is_indirect)
		{
			lenbuf_pctx[0] = (sbyte)KOPI20_LN_IEMN;
			// The second byte carries the caller's indirect-TDO flag unchanged.
			lenbuf_pctx[1] = TDO_is_indirect;

			stream_pctx.write(lenbuf_pctx, 0, 2);
			return 2;
		}

		/// <summary>
		/// write 1 or 5 byte length indicating the number of bytes following this length
		/// </summary>
		public int writeLength_pctx(int len)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 32, "OracleTypeADT.writeLength_pctx (" + len + ")");
			}
			// Values 246 to 255 are never used as 1-byte lengths, because they are reserved for
			// the 0xFE, 0xFD, 0xFC and 0xFF markers.
			if (len <= KOPI20_LN_MAXV)
			{
				if (oracle.jdbc.driver.OracleLog.TRACE) 
				{
					oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.writeLength_pctx 1 byte length format");
				}
				stream_pctx.write((sbyte)len);
				return 1;
			}
			else
			{
				if (oracle.jdbc.driver.OracleLog.TRACE) 
				{
					oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.writeLength_pctx 5 byte length format");
				}
				// Big-endian 5-byte form: 0xFE, then the four bytes of len. For example, 300
				// (0x12C) becomes FE 00 00 01 2C. The masks only drop the bytes that have already
				// been emitted.
				lenbuf_pctx[0] = (sbyte)KOPI20_LN_5BLN;
				lenbuf_pctx[1] = (sbyte)(len >> 24);
				len      &= 0xFFFFFF;
				lenbuf_pctx[2] = (sbyte)(len >> 16);
				len      &= 0xFFFF;
				lenbuf_pctx[3] = (sbyte)(len >> 8);
				len      &= 0xFF;
				lenbuf_pctx[4] = (sbyte)len;
				try
				{
					stream_pctx.write(lenbuf_pctx);
				}
				catch(java.io.IOException ex)
				{
					if (oracle.jdbc.driver.OracleLog.TRACE) 
					{
						java.io.StringWriter sw = new java.io.StringWriter();
						java.io.PrintWriter pw = new java.io.PrintWriter(sw);
						ex.printStackTrace(pw);

						oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.writeLength_pctx " + ex.ToString() + sw.ToString());
					}
					oracle.jdbc.dbaccess.DBError.throwSqlException(ex);
				}

				return 5;
			}
		}

		/// <summary>
		/// write 1 or 5 byte length indicating the number of bytes following this length
		/// if the argument exclude is true, the length including the plus one (for cf-bytes) or plus the 1(5) bytes for
		/// the length(will be written at the end !) is returned otherwise the default value is returned 
		/// (for "terminated value segments")
		/// </summary>
		public int writeLength_pctx(int len, bool exclude)
		{
			if (!exclude)
			{
				return writeLength_pctx(len);
			}
			else
			{
				if (oracle.jdbc.driver.OracleLog.TRACE) 
				{
					oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.writeLength_pctx(" + len + ")");
				}
				if (len <= (KOPI20_LN_MAXV - 1))
				{
					if (oracle.jdbc.driver.OracleLog.TRACE) 
					{
						oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.writeLength_pctx 1 byte length format");
					}
					// Exclude mode counts the length byte itself, so the stored value is len + 1.
					// For example, len 10 is written as 11. The limit is one below MAXV so that
					// the stored value never exceeds 245.
					stream_pctx.write((sbyte)len + 1);
					return 1;
				}
				else
				{
					if (oracle.jdbc.driver.OracleLog.TRACE) 
					{
						oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.writeLength_pctx 5 byte length format");
					}
					// Exclude mode counts the five length bytes themselves. For example, len 300
					// is written as 305, which is 0xFE 00 00 01 31.
					len += 5;
					lenbuf_pctx[0] = (sbyte)KOPI20_LN_5BLN;
					lenbuf_pctx[1] = (sbyte)(len >> 24);
					len      &= 0xFFFFFF;
					lenbuf_pctx[2] = (sbyte)(len >> 16);
					len      &= 0xFFFF;
					lenbuf_pctx[3] = (sbyte)(len >> 8);
					len      &= 0xFF;
					lenbuf_pctx[4] = (sbyte)len;
					try
					{
						stream_pctx.write(lenbuf_pctx);
					}
					catch(java.io.IOException ex)
					{
						if (oracle.jdbc.driver.OracleLog.TRACE) 
						{
							java.io.StringWriter sw = new java.io.StringWriter();
							java.io.PrintWriter pw = new java.io.PrintWriter(sw);
							ex.printStackTrace(pw);

							oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.writeLength_pctx " + ex.ToString() + sw.ToString());
						}
						oracle.jdbc.dbaccess.DBError.throwSqlException(ex);
					}
					return 5;
				}
			}
		}

		/// <summary>
		/// Converts an image length value to a length byte string that
		/// can be moved on top of an image later.
		/// </summary>
		public sbyte[] to5bLengthBytes_pctx(int len)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.to5bLengthBytes_pct(" + len + ")5 byte length format");
			}
			lenbuf_pctx[0] = (sbyte)KOPI20_LN_5BLN;
			lenbuf_pctx[1] = (sbyte)(len >> 24);
			len      &= 0xFFFFFF;
			lenbuf_pctx[2] = (sbyte)(len >> 16);
			len      &= 0xFFFF;
			lenbuf_pctx[3] = (sbyte)(len >> 8);
			len      &= 0xFF;
			lenbuf_pctx[4] = (sbyte)len;
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.to5bLengthBytes_pct:return " + lenbuf_pctx);
			}
			// This returns the shared lenbuf_pctx. Any later write or header call overwrites it,
			// so the caller must use or copy the bytes first.
			return lenbuf_pctx;
		}


		public int write_data_pctx(sbyte data)
		{
			stream_pctx.write(data);

			return 1;
		} 

		public int write_data_pctx(sbyte[] data)
		{
			try
			{
				stream_pctx.write(data);
			}
			catch(java.io.IOException ex)
			{
				if (oracle.jdbc.driver.OracleLog.TRACE) 
				{
					java.io.StringWriter sw = new java.io.StringWriter();
					java.io.PrintWriter pw = new java.io.PrintWriter(sw); 
					ex.printStackTrace(pw);

					oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.write_data_pctx" + ex.ToString() + sw.ToString());
				}
				oracle.jdbc.dbaccess.DBError.throwSqlException(ex);
			}

			return data.Length;
		} 

		/// <summary>
		/// overwrite a length value at a specified position in the stream
		/// used when patching lengths of segments already written to the stream
		/// </summary>
		public void patchImageLen_pctx(int index, int length)
		{
			sbyte[] lBytes = to5bLengthBytes_pctx(length);
			// index must point at the first byte of a 5-byte length slot, because five bytes are
			// replaced.
			stream_pctx.overwrite(index, lBytes, 0, lBytes.Length);
		}

		/// <summary>
		/// write image header with 1 byte for IF_NOPS
		/// returns the length of the header
		/// </summary>
		public int writeImageHeader_pctx(bool TDO_is_indirect)
		{
			// 246 is one above KOPI20_LN_MAXV, so this placeholder always takes the 5-byte length
			// form. patchImageLen_pctx later overwrites exactly five bytes, so a placeholder
			// written in the 1-byte form could not be patched in place.
			return writeImageHeader_pctx(KOPI20_LN_MAXV + 1, TDO_is_indirect);
		}

		/// <summary>
		/// used to write an opaque image header when unpickling to a stream
		/// </summary>
		public int writeOpaqueImageHeader_pctx(int length)
		{
			int headerLength = 2;

			// The opaque header marks no prefix and not-null on top of the 8.1 format.
			lenbuf_pctx[0] = (sbyte)(KOPI20_IF_IS81 | KOPI20_IF_NOPS | KOPI20_IF_NONL);
			lenbuf_pctx[1] = (sbyte)(KOPI20_VERSION);

			stream_pctx.write(lenbuf_pctx, 0, 2);
			// length + 2 counts the flag and version bytes as part of the image length. The
			// exclude form then also counts the length bytes.
			headerLength += writeLength_pctx(length + 2, true);

			return headerLength;
		}

		/// <summary>
		/// write image header with 1 byte for IF_NOPS
		/// returns the length of the header
		/// </summary>
		public int writeImageHeader_pctx(int length, bool TDO_is_indirect)
		{
			int headerLength = 2;

			if (TDO_is_indirect)
			{
				// An indirect TDO leaves IF_NOPS clear, which marks the image as carrying a prefix
				// segment.
				lenbuf_pctx[0] = (sbyte)(KOPI20_IF_IS81);
			}
			else
			{
				lenbuf_pctx[0] = (sbyte)(KOPI20_IF_IS81 | KOPI20_IF_NOPS);
			}
			lenbuf_pctx[1] = (sbyte)(KOPI20_VERSION);

			stream_pctx.write(lenbuf_pctx, 0, 2);
			headerLength += writeLength_pctx(length);

			return headerLength;
		}

		/// <summary>
		/// write collection image header 
		/// returns the length of the header
		/// </summary>
		public int writeCollImageHeader_pctx(int numElems)
		{
			// As with the object header, 246 forces a 5-byte length slot so the real image length
			// can be patched in after the elements are written.
			return writeCollImageHeader_pctx(KOPI20_LN_MAXV + 1, numElems);
		}

		public int writeCollImageHeader_pctx(int length, int numElems)
		{
			int headerLength;

			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.WriteCollImageHeader_pctx( length = " + length + ", number of items =" + numElems + ")");
			}
			// The 2 counts the flag and version bytes and the 3 counts the fixed 1, 1, 0 bytes.
			// Both length fields are added from what writeLength_pctx returns.
			headerLength = 2+3;

			lenbuf_pctx[0] = (sbyte)(KOPI20_IF_IS81 | KOPI20_IF_COLL);
			lenbuf_pctx[1] = (sbyte)(KOPI20_VERSION);
			stream_pctx.write(lenbuf_pctx, 0, 2);
			headerLength += writeLength_pctx(length);

			lenbuf_pctx[0] = (1);
			lenbuf_pctx[1] = (1);
			stream_pctx.write(lenbuf_pctx, 0, 2);
			lenbuf_pctx[0] = (0);
			stream_pctx.write(lenbuf_pctx, 0, 1);
			headerLength += writeLength_pctx(numElems);

			return headerLength;
		}

		// constructs a collection image with the elements of the collection
		// contained in one header containing the schema-name for the collection
		// NO checking for identical schema-name inbetween the elements is done

		public int writeCollImageHeader_pctx(sbyte[] typeInfo)
		{
			// 246 forces the 5-byte length slot so patchImageLen_pctx can fill in the real length
			// later.
			return writeCollImageHeader_pctx(KOPI20_LN_MAXV + 1, typeInfo);
		}

		/// <summary>
		/// Write the collection header for a collection of type
		/// other than a nested table. The typeInfo argument provides
		/// the information that follows the length of the segment,
		/// which is typically the client's type name, but may also be
		/// a single byte for VARRAY pickling. It has already been pickled
		/// through the OracleTypeCOLLECTION.pickleTypeInfo method.
		/// </summary>
		public int writeCollImageHeader_pctx(int length, sbyte[] typeInfo)
		{
			int headerLength;
			int typeInfoLength;

			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.writeCollImageHeader_pctx( length = " + length + ", bytes =" + typeInfo + ")");
			}
			typeInfoLength = typeInfo.Length;
             
			// the header is at least 3 bytes long and includes the length	                                   
			headerLength = 2+1+typeInfoLength; 

			lenbuf_pctx[0] = (sbyte)(KOPI20_IF_IS81 | KOPI20_IF_DEGN);
			lenbuf_pctx[1] = (sbyte)(KOPI20_VERSION);
			stream_pctx.write(lenbuf_pctx, 0, 2);
			headerLength += writeLength_pctx(length);
			// The +1 covers the zero byte written just before typeInfo.
			headerLength += writeLength_pctx(typeInfoLength + 1);
			lenbuf_pctx[0] = (0);
			stream_pctx.write(lenbuf_pctx, 0, 1);
			stream_pctx.write(typeInfo, 0, typeInfoLength);

			return headerLength;
		}

		public sbyte[] stream2bytes_pctx()
		{
			return stream_pctx.toByteArray();
		}

		/// <summary>
		///  read the next byte and advance cursor by 1 
		/// throws Exception if at the end of the buffer; the cursor advances in any case
		/// </summary>
		public sbyte readByte_pctx()
		{
			// The finally block advances the cursor even if the index is out of range, as the
			// summary states.
			try 
			{
				return m_image[m_offset];
			}
			finally
			{
				m_offset++;
			}
		}

		/// <summary>
		/// reads the next byte and advances cursor
		/// if the next byte is greater than OUIBV return false (meaning that the 
		/// this version is too low to read this image) otherwise return true 
		/// throws Exception if at the end of the buffer; the cursor advances in any case
		/// </summary>
		public bool readAndCheckVersion_pctx()
		{
			try
			{
				// Any version byte above KOPI20_VERSION (1) gives false. For example, 2 gives
				// false, while 0 or 1 gives true.
				int UIBver = ((m_image[m_offset] & 0xFF) > KOPI20_VERSION)? 0 : 1;
				return (UIBver != 0);
			}
			finally
			{
				m_offset++;
			}
		}

		/// <summary>
		/// read the next length value and advance cursor by 1 or 5 bytes
		/// </summary>
		public int readLength_pctx()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readLength_pctx()");
			}
			int rc = (int)(m_image[m_offset] & 0xFF);
			if (rc > KOPI20_LN_MAXV)
			{
				// 0xFF is a null marker, not a length. Every other first byte above 245 is read as
				// the 5-byte form.
				if(rc == (int) KOPI20_LN_ELNL)
				{
					oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Invalid null flag read");
				}  
				rc = (((m_image[m_offset+1] & 0xFF)*0x100 
					+ (m_image[m_offset+2] & 0xFF))*0x100
					+ (m_image[m_offset+3] & 0xFF))*0x100 
					+ (m_image[m_offset+4] & 0xFF);
				// This steps past the marker and the four length bytes.
				m_offset += 5;
			}
			else
			{
				m_offset++;
			}
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readLength_pctx:return " + rc);
			}
			return rc;
		}

		/// <summary>
		/// Skips the current length value.  This is used by one assignInstance(conn)
		/// method to skip the length of the image, since this information is not 
		/// relevant for the image passed to it. The length is usually
		/// a single byte, but is five bytes when it is greater than 245.
		/// </summary>
		public void skipLength_pctx()
		{
			int rc = (int)(m_image[m_offset] & 0xFF);
			if (rc > KOPI20_LN_MAXV)
			{
				m_offset += 5;
			}
			else
			{
				m_offset++;
			}
		}

		// read the last 4 bytes of a variable length 0xFE length
		public int readRestOfLength_pctx(sbyte byte0)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readRestOfLength_pctx( length = " + (int)byte0 + ")");
			}
			// Only 0xFE is followed by four more length bytes. Any other byte0 is itself the
			// length.
			if ((byte0 & 0xFF) == KOPI20_LN_5BLN)
			{
				try
				{
					return (((m_image[m_offset] & 0xFF)*0x100 
						+ (m_image[m_offset+1] & 0xFF))*0x100
						+ (m_image[m_offset+2] & 0xFF))*0x100 
						+ (m_image[m_offset+3] & 0xFF);
				}
				finally
				{
					m_offset += 4;
				}
			}
			else
			{
				return(byte0 & 0xFF);
			}
		}

		/// <summary>
		/// Skips the rest of a length value. This may not be necessary, if the entire
		/// length value is skipped (skipLength_pctx), but has been left in.
		/// </summary>
		public void skipRestOfLength_pctx(sbyte byte0)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.skipRestOfLength_pctx( length = " + (int)byte0 + ")");
			}
			if ((byte0 & 0xFF) > KOPI20_LN_MAXV)
			{
				if((byte0 & 0xFF) == KOPI20_LN_5BLN)
				{
					m_offset += 4;
				}     
				else
				{
					// Marker bytes other than 0xFE cannot start a length here.
					oracle.jdbc.dbaccess.DBError.throwSqlException(1, "Invalid first length byte");
				}
			}
		}

		/// <summary>
		/// reads the length and advances the image pointer past it, normally used to read the length of an element to
		/// check for null or data AFTER having read the preceding flag for EBN or ABN
		/// </summary>
		public int readLength_pctx(bool excludeCFByteAndAlignments)
		{    
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.reaLength_pctx( exclude = " + excludeCFByteAndAlignments + ")");
			}
			int len = (int)(m_image[m_offset] & 0xFF);
			if (len > KOPI20_LN_MAXV)
			{
				len = (((m_image[m_offset+1] & 0xFF) * 0x100
					+ (m_image[m_offset+2] & 0xFF))*0x100
					+ (m_image[m_offset+3] & 0xFF))*0x100
					+ (m_image[m_offset+4] & 0xFF);
				if (excludeCFByteAndAlignments)
				{
					// This mirrors writeLength_pctx(len, true): it removes the five length bytes
					// that the writer added, leaving only the payload length.
					len -= 5;
				}
				m_offset += 5;
			}
			else
			{
				if (excludeCFByteAndAlignments)
				{
					// This mirrors the 1-byte exclude form: it removes the length byte the writer
					// counted.
					len -= 1;
				}
				m_offset++;
			}
			return len;
		}

		// PRE: segment must contain TDO info
		// read prefix segment with length in 1 or 5 bytes
		public sbyte[] readPrefixSegment_pctx()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readPrefixSegment_pctx()");
			}
			int l = readLength_pctx();

			sbyte[] ret = new sbyte[l];
			// Array.Copy throws if fewer than l bytes remain after the cursor.
			global::System.Array.Copy((global::System.Array) m_image, (int) m_offset, (global::System.Array) ret, (int) 0, (int) ret.Length);
			m_offset += ret.Length;
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readPrefixSegment_pctx:return " + ret);
			}
			return ret;
		}

		// return the next value - '0xFF' indicates that the next value had null
		public sbyte[] readDataValue_pctx()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readDataValue_pctx()");
			}
			int rc = (int)m_image[m_offset] & 0xFF;
			// An element null consumes its single marker byte and yields null, unlike a
			// zero-length value, which yields an empty array.
			if(rc == (int) KOPI20_LN_ELNL)
			{
				m_offset ++;
				return null;
			} 
			if (rc > KOPI20_LN_MAXV)
			{
				rc = (((m_image[m_offset+1] & 0xFF)*0x100 
					+ (m_image[m_offset+2] & 0xFF))*0x100
					+ (m_image[m_offset+3] & 0xFF))*0x100
					+ (m_image[m_offset+4] & 0xFF);
				m_offset += 5;
			}
			else
			{
				m_offset ++;
			}
			sbyte[] ret = new sbyte[rc];
			global::System.Array.Copy((global::System.Array) m_image, (int) m_offset, (global::System.Array) ret, (int) 0, (int) ret.Length);
			m_offset += ret.Length;
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readDataValue_pctx:return " + ret);
			}
			return ret;
		}

		// read length number of bytes and return them
		public sbyte[] readBytes_pctx(int length)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readBytes_pctx( length = " + length + ")");
			}
			sbyte[] ret = new sbyte[length];
			global::System.Array.Copy((global::System.Array) m_image, (int) m_offset, (global::System.Array) ret, (int) 0, (int) length);
			m_offset += length;
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readBytes_pctx:return " + ret);
			}
			return ret;
		}

		// read 1 length byte and return the value if next byte is not the null flag
		public sbyte[] read1byteDataValue_pctx()
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.read1byteDataValue_pctx()");
			}
			// The null marker returns here without moving the cursor, so the caller still sees
			// 0xFF at the current offset.
			if((m_image[m_offset] & 0xFF) == KOPI20_LN_ELNL)
			{
				return null;
			}
			int rc = ((int) m_image[m_offset] & 0xFF);
			sbyte[] ret = new sbyte[rc];
			// The value starts after its one length byte. This method never interprets 0xFE as a
			// 5-byte length.
			global::System.Array.Copy((global::System.Array) m_image, (int) (m_offset + 1), (global::System.Array) ret, (int) 0, (int) ret.Length);
			m_offset += ret.Length + 1;
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.read1byteDataValue_pctx:return " + ret);
			}
			return ret;
		}

		// the initial (five byte) length has already been read, reads the specified number
		// of bytes
		public sbyte[] readDataValue_pctx(sbyte byte0)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readDataValue_pctx( length byte = " + (int)byte0 + ")");
			}
			// byte0 has already been consumed by the caller, and readRestOfLength_pctx reads any
			// remaining four bytes.
			int     rc = readRestOfLength_pctx(byte0);
			sbyte[] ret = new sbyte[rc];
			global::System.Array.Copy((global::System.Array) m_image, (int) m_offset, (global::System.Array) ret, (int) 0, (int) ret.Length);
			m_offset += ret.Length;
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readDataValue_pctx:return " + ret);
			}
			return ret;
		}


		// reads the given number of bytes, doesn't check for 0xFF or 0xFE
		public sbyte[] readDataValue_pctx(int length)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readDataValue_pctx( length  = " + length + ")");
			}
			sbyte[] ret = new sbyte[length];
			global::System.Array.Copy((global::System.Array) m_image, (int) m_offset, (global::System.Array) ret, (int) 0, (int) length);
			m_offset += length;
			if (oracle.jdbc.driver.OracleLog.TRACE) 
			{
				oracle.jdbc.driver.OracleLog.print(this, 16, 32, 64, "OracleTypeADT.readDataValue_pctx:return " + ret);
			}
			return ret;
		}

		/// <summary>
		/// skip the next datavalue read 
		///  if length byte is 0xFF, skip the byte 
		///  else skip the length and the indicated number of bytes
		/// </summary>
		public void skipDataValue_pctx()
		{
			// A null element is just the one marker byte, with no length to follow.
			if ((m_image[m_offset]  & 0xFF) == KOPI20_LN_ELNL)
			{
				m_offset ++ ;
			} 
			else
			{
				skip_bytes(readLength_pctx());
			}
		}
      
		/// <summary>
		/// skip length bytes depending on length-byte 0
		///  if 0xFE skip 4 bytes 
		///  then skip the indicated number of bytes
		/// </summary>
		public void skipDataValue_pctx(sbyte byte0)
		{      
			skip_bytes(readRestOfLength_pctx(byte0));
		}


		public void skip_bytes(int nb)
		{
			// Zero and negative counts leave the cursor unchanged.
			if (nb > 0)
				m_offset += nb;
		}
      
		// return offsets into the current stream-buffer or current image-buffer 
		// if there is no stream currently initiated
		public int offset()
		{
			// While writing, this is the stream position; otherwise it is the read cursor.
			if (stream_pctx != null)
			{
				return stream_pctx.offset();
			}
			else
			{
				return m_offset;
			}
		}
      
		// return offset into the current image 
		public int absolute_offset()
		{
			return m_offset;
		}

		// skip to the specified offset in the image, but only allow a forward move, not
		// backup, since it is probably a tragic error to go backwards
		public void skip_to(long newpos)
		{
			// A target at or behind the cursor is ignored, so the cursor only moves forward.
			if (newpos > m_offset)
				m_offset = (int) newpos;
		}

		public sbyte[] image()
		{
			return m_image; 
		}

		/// <summary>
		/// check the IF flags for the image is 81-format with or without prefix
		/// </summary>
		public static bool is81format_pctx(sbyte flags)
		{
			return (flags & 0xFF & KOPI20_IF_IS81) != 0;
		}

		/// <summary>
		/// check the IF flags for the collection image of a 81-format image
		/// </summary>
		public static bool isCollectionImage_pctx(sbyte flags)
		{
			return (flags & 0xFF & KOPI20_IF_COLL) != 0;
		}

		/// <summary>
		/// check the IF flags for the degenerate collection image of a 81-format image
		/// </summary>
		public static bool isDegenerateImage_pctx(sbyte flags)
		{
			return (flags & 0xFF & KOPI20_IF_DEGN) != 0;
		}

		/// <summary>
		/// check the IF flags for the presence of the IF_NOPS (no-prefix) flag
		/// in the IF field of the 81-format image of an obj/collection
		/// </summary>
		public static bool hasPrefix_pctx(sbyte flags)
		{
			// The logic is inverted: prefix present means IF_NOPS is clear.
			return (flags & 0xFF & KOPI20_IF_NOPS) == 0;
		}

		/// <summary>
		/// check the given length value for if it is a null atomic (0xFD)
		/// </summary>
		public static bool isAtomicNull_pctx(sbyte flag)
		{
			return ((flag & 0xFF) == KOPI20_LN_ATMN);
		}
	 
		/// <summary>
		/// check the given length value for if it is a null atomic but indirect TDO (0xFC)
		/// </summary>
		public static bool isImmEmbNull_pctx(sbyte flag)
		{
			return ((flag & 0xFF) == KOPI20_LN_IEMN);
		}

		/// <summary>
		/// check the given length value for if it is a null element in a collection (0xff)
		/// </summary>
		public static bool isElementNull_pctx(sbyte flag)
		{
			return ((flag & 0xFF) == KOPI20_LN_ELNL);
		}
	}
}
