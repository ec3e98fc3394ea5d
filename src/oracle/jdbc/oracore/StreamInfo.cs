#region Using Directives

using oracle.jdbc.oracore;
using oracle.jdbc.dbaccess;

#endregion

namespace oracle.jdbc.oracore
{
	/// <summary>
	/// Cursor over a TDS byte array. Offsets are kept relative to m_beginIndex, and patches for
	/// recursive type references are queued here until they are applied.
	/// </summary>
	public class StreamInfo
	{
		internal const int KOPT_NONE_FINAL_TYPE = 1;
		internal const int KOPT_JAVA_OBJECT = 2;

		internal int null_offset;
		internal int lds_offset;
		internal long fixed_data_size;
		internal java.util.Vector m_patches;
		internal sbyte[] m_tds;
		internal int m_beginIndex;
		internal int m_index;

		/// <summary> 
		/// Constructor.
		/// </summary>
		/// <param name="tds">
		/// byte array containing TDS encoding of an embedded 
		/// ADT type, optionally followed by the encoding of a
		/// collection type that is a descendant of (nested under) 
		/// the embedded ADT type encoding.
		/// </param>
		/// <param name="beginIndex">
		/// begin offset in the TDS array 
		/// </param>
		internal StreamInfo(sbyte[] tds, long beginIndex)
		{
			if (oracle.jdbc.driver.OracleLog.TRACE)
			{
				oracle.jdbc.driver.OracleLog.print(this,
					16,
					2,
					32,
					new java.lang.StringBuffer("StreamInfo( tds = ").append((object) tds).append(", beginIndex = ").append(beginIndex).append(")").ToString()
					);
			}

			this.null_offset = 0;
			this.lds_offset = 0;
			this.fixed_data_size = 0;
			this.m_patches = null;
			this.m_tds = tds;
			this.m_beginIndex = (int) beginIndex;
			this.m_index = (int) beginIndex;
		}

		/// <summary> 
		/// Skip to the nth byte in TDS from current position.
		/// </summary>
		/// <param name="n"> 
		/// nth byte from the current poistion
		/// </param>
		internal virtual void skipBytes(int n)
		{
			m_index += n;
		}


		/// <summary> 
		/// Check if next byte in TDS matches a given input.
		/// If not, a SQLException is thrown. In either case 
		/// the current position is incremented by 1. 
		/// </summary>
		/// <param name="expected">
		/// expected next byte in TDS
		/// </param>
		internal virtual void checkNextByte(sbyte expected)
		{
			try
			{
				// An index past the end of the array raises an exception that is wrapped and
				// rethrown, not the SQLException for a mismatch.
				if (expected != m_tds[m_index])
				{
					DBError.throwSqlException(47, "parseTDS");
				}
			}
			catch (System.Exception e)
			{
				throw com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
			}
			finally
			{
				// The cursor advances in finally, so it moves by one even when the byte does not
				// match or the read throws.
				m_index++;
			}
		}

		/// <summary> 
		/// Read byte from TDS and increment current position by 1.
		/// </summary>
		/// <returns> 
		/// value of the byte
		/// </returns>
		internal virtual sbyte readByte()
		{
			try
			{
				int i = m_tds[m_index];
				return (sbyte) i;
			}
			catch (System.Exception e)
			{
				throw com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
			}
			finally
			{
				// Advances even if the read failed, so after an exception the cursor no longer
				// points at the failing byte.
				m_index++;
			}
		}

		/// <summary> 
		/// Read unsigned byte from TDS and increment current position by 1.
		/// </summary>
		/// <returns> 
		/// value the of byte
		/// </returns>
		internal virtual int readUnsignedByte()
		{
			try
			{
				int i = m_tds[m_index] & (int)0xFF;
				return i;
			}
			catch (System.Exception e)
			{
				throw com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
			}
			finally
			{
				m_index++;
			}
		}

		/// <summary> 
		/// Read a 2-byte short and move current position by 2. 
		/// </summary>
		/// <returns> 
		/// value of short
		/// </returns>
		internal virtual short readShort()
		{
			try
			{
				// Big-endian. For example, bytes 0x01 0x02 give 258, and bytes 0xFF 0xFE give -2
				// after the cast to short.
				short s = (short) (((m_tds[m_index] & 0xFF) << 8)
					| (m_tds[m_index + 1] & 0xFF));
				return s;
			}
			catch (System.Exception e)
			{
				throw com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
			}
			finally
			{
				m_index += 2;
			}
		}

		/// <summary> 
		/// Read a 4-byte long and move current position by 4.
		/// </summary>
		/// <returns> 
		/// value of long
		/// </returns>
		internal virtual long readLong()
		{
			try
			{
				// Big-endian 4-byte read. The shifts run in int, so a first byte of 0x80 or higher
				// gives a negative long. For example, 0x00 0x00 0x01 0x00 gives 256, while 0xFF
				// 0xFF 0xFF 0xFF gives -1, not 4294967295.
				long l = ((((m_tds[m_index] & 0xff) << 24)
					| ((m_tds[m_index + 1] & 0xff) << 16)
					| ((m_tds[m_index + 2] & 0xff) << 8)
					| (m_tds[m_index + 3] & 0xff)));
				return l;
			}
			catch (System.Exception e)
			{
				throw com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
			}
			finally
			{
				m_index += 4;
			}
		}

		/// <summary> 
		/// Add a normal patch to streamInfo for an optional byte 
		/// during TDS parsing. The patch will be applied to the normal 
		/// position holder when applyPatches() is called.
		/// </summary>
		/// <param name="position"> 
		/// position of the optional byte list in the TDS
		/// </param>
		/// <param name="uptCode"> 
		/// OPCODE of the type associated to the the patch list
		/// </param>
		/// <param name="owner"> 
		/// OracleType that the patch should be applied to
		/// </param>
		internal virtual void addNormalPatch(long position, sbyte uptCode, OracleType owner)
		{
			TDSPatch patch = new TDSPatch(TDSPatch.S_NORMAL_PATCH, owner, position, uptCode);
			addPatch(patch);
		}

		/// <summary> 
		/// Add a simple patch to streamInfo for a recursive
		/// type during TDS parsing. When applyPatches() is 
		/// called, the position holder generated from parsing
		/// the TDS bytes after the recursive type reference
		/// will be copied to the OracleType.
		/// </summary>
		/// <param name="position"> 
		/// position holder of the current incomplete OracleType
		/// </param>
		/// <param name="owner"> 
		/// OracleType that the recursive reference refers to
		/// </param>
		internal virtual void addSimplePatch(long position, OracleType owner)
		{
			TDSPatch patch = new TDSPatch(TDSPatch.S_SIMPLE_PATCH, owner, position, 0);
			addPatch(patch);
		}

		/// <summary> 
		/// Add a TDSPatch to patch list.
		/// </summary>
		/// <param name="patch">
		/// TDSPatch to be added to the patch list
		/// </param>
		internal virtual void addPatch(TDSPatch patch)
		{
			if (m_patches == null)
			{
				// The list is created lazily, so m_patches stays null while no patch has been
				// added. getNextPatch handles that case.
				m_patches = new java.util.Vector(5);
			}
			m_patches.addElement(patch);
		}


		/// <summary>
		/// Repositions to a patch's position, which is relative to m_beginIndex, and returns that
		/// position. It throws only when the position lies beyond the array end, so a position
		/// equal to the length is allowed.
		/// </summary>
		internal virtual long moveToPatchPos(TDSPatch patch)
		{
			long l = patch.getPosition();
			if ((m_beginIndex + l) > m_tds.Length)
			{
				DBError.throwSqlException(47, "parseTDS");
			}

			skip_to(l);
			return l;
		}

		/// <summary> 
		/// Get the next TDSPatch from the patch list.
		/// </summary>
		/// <returns> 
		/// the first TDSPatch in the list
		/// </returns>
		internal virtual TDSPatch getNextPatch()
		{
			TDSPatch t = null;

			// Patches come out in the order they were added. An empty or missing list yields null.
			if ((m_patches != null) && (m_patches.size() > 0))
			{
				t = (TDSPatch) m_patches.firstElement();
				m_patches.removeElementAt(0);
			}
			return t;
		}

		/// <summary> 
		/// Move current poistion to a byte location.
		/// </summary>
		/// <param name="position"> 
		/// a byte location in the TDS
		/// </param>
		internal virtual void skip_to(long position)
		{
			// No bounds check is made here. An out-of-range position surfaces only on the next
			// read.
			m_index = m_beginIndex + (int) position;
		}

		/// <summary> 
		/// Get the offset of the current position in TDS.
		/// </summary>
		/// <returns> 
		/// offset of the current position
		/// </returns>
		internal virtual long offset()
		{
			return (m_index - m_beginIndex);
		}

		/// <summary> 
		/// Get the absolute offset of the current position.
		/// </summary>
		/// <returns> 
		/// absolute offset of the current position
		/// </returns>
		internal virtual long absolute_offset()
		{
			return m_index;
		}

		/// <summary> 
		/// Return member field m_tds, the TDS byte array
		/// </summary>
		/// <returns> 
		/// the TDS byte array
		/// </returns>
		internal virtual sbyte[] tds()
		{
			return m_tds;
		}

		/// <summary>
		/// Versions below 3 never report a Java object, whatever the flags say.
		/// </summary>
		internal virtual bool isJavaObject(int version, sbyte flags)
		{
			if ((version < 3) || ((flags & KOPT_JAVA_OBJECT) == 0))
				return false;
			else
				return true;
		}

		/// <summary>
		/// The flag marks a non-final type, so the result is the inverse of that bit. Versions
		/// below 3 always report false.
		/// </summary>
		internal virtual bool isFinalType(int version, sbyte flags)
		{
			if ((version < 3) || ((flags & KOPT_NONE_FINAL_TYPE) > 0))
				return false;
			else
				return true;
		}

		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
