/*
 * Describes a database collection type and converts collection values to and from their pickled
 * byte images. Reads enter through unlinearize, which locks the connection and then picks the 8.1
 * or 8.0 image layout from the top bit of the first byte; each unpickle path reads a header and
 * then stops, records only the image span, or decodes elements through m_elemType. Decoding can
 * start at a 1-based position and be capped by a fetch size, and the ARRAY keeps the last decoded
 * index and offset, plus optional per-index offsets, so later slices can jump ahead instead of
 * re-reading. pickle81 writes the opposite direction, parseTDSrec fills the size limit and kind
 * code from type metadata, and the element type name is looked up from the data dictionary only
 * when first asked for.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace oracle.jdbc.oracore
{
	using NegativeArraySizeException = java.lang.NegativeArraySizeException;
	using StringBuffer = java.lang.StringBuffer;
	using StringImpl = com.ms.vjsharp.lang.StringImpl;
	using ThrowableWrapper = com.ms.vjsharp.lang.ThrowableWrapper;
	using JavaFlags = com.ms.vjsharp.cor.JavaFlags;
	using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;
	using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;
	using ARRAY = oracle.sql.ARRAY;
	using ArrayDescriptor = oracle.sql.ArrayDescriptor;
	using Datum = oracle.sql.Datum;
	using StructDescriptor = oracle.sql.StructDescriptor;
	using IOException = java.io.IOException;
	using ObjectInputStream = java.io.ObjectInputStream;
	using ObjectOutputStream = java.io.ObjectOutputStream;
	using Serializable = java.io.Serializable;
	using Connection = java.sql.Connection;
	using PreparedStatement = java.sql.PreparedStatement;
	using ResultSet = java.sql.ResultSet;
	using SQLException = java.sql.SQLException;
	using Statement = java.sql.Statement;
	using Dictionary = java.util.Dictionary;
	using OracleConnection = oracle.jdbc.@internal.OracleConnection;
	using DBError = oracle.jdbc.dbaccess.DBError;
	using OracleLog = oracle.jdbc.driver.OracleLog;

	[JavaInterfaces("1;java/io/Serializable;")]
	public class OracleTypeCOLLECTION : OracleTypeADT, Serializable
	{
		[JavaFlags(24)]
		internal new const long serialVersionUID = -7279638692691669378L;
		/// <summary>
		/// Possible values of m_userCode; in this class only TYPE_VARRAY changes behaviour,
		/// enabling the m_maxSize check in pickle81.
		/// </summary>
		public const int TYPE_PLSQL_INDEX_TABLE = 1;
		public const int TYPE_NESTED_TABLE = 2;
		public const int TYPE_VARRAY = 3;
		/// <summary>
		/// Kind code read as one byte by parseTDSrec and carried through serialization.
		/// </summary>
		[JavaFlags(0)]
		internal int m_userCode;
		/// <summary>
		/// Element-count limit read by parseTDSrec; pickle81 rejects larger arrays when m_userCode
		/// is 3.
		/// </summary>
		[JavaFlags(0)]
		internal long m_maxSize;
		/// <summary>
		/// Type of every element; all element encoding, decoding and skipping is delegated to it,
		/// and setConnection passes the connection down to it.
		/// </summary>
		[JavaFlags(0)]
		internal OracleType m_elemType;

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeCOLLECTION(System.String a_name, OracleConnection a_conn):base(a_name, a_conn)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, new StringBuffer("OracleTypeCOLLECTION (sql_name = ").append(a_name).append(", connection = ").append(a_conn).append(")").ToString());
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public OracleTypeCOLLECTION(OracleTypeADT a_typ, int a_idx, OracleConnection a_conn):base(a_typ, a_idx, a_conn)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 2, 32, new StringBuffer("OracleTypeCOLLECTION (parent = ").append(a_typ).append(", idx = ").append(a_idx).append(", connection = ").append(a_conn).append(")").ToString());
		}

		/// <summary>
		/// A null value stays null and an existing ARRAY is returned unchanged; any other value is
		/// wrapped in a new ARRAY built from this type's descriptor and m_conn, so a_conn is only
		/// used for tracing.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum toDatum(System.Object a_value, OracleConnection a_conn)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 32, 32, new StringBuffer("OracleTypeCOLLECTION.toDatum(value = ").append(a_value).append(", connection = ").append(a_conn).append(")").ToString());
			Datum result;
			if (a_value != null)
			{
				if ((a_value is ARRAY))
				{
					result = (ARRAY)a_value;
				}
				else
				{
					ArrayDescriptor descriptor = createArrayDescriptor();
					ARRAY array = new ARRAY(descriptor, m_conn, a_value);
					result = array;
				}
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// 2003 is the JDBC type code for ARRAY.
		/// </summary>
		public override int getTypeCode()
		{
			return 2003;
		}

		/// <summary>
		/// Collections take no part in object type hierarchies, so both overloads answer false.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isInHierarchyOf(OracleType a_obj)
		{
			return false;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override bool isInHierarchyOf(StructDescriptor a_objDesc)
		{
			return false;
		}

		public override bool isObjectType()
		{
			return false;
		}

		/// <summary>
		/// The three reads must follow the record layout in this order: a long that is not stored
		/// but registered as a patch against this type, then the max size, then the one-byte kind
		/// code.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void parseTDSrec(StreamInfo a_stream)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 4, 32, new StringBuffer("OracleTypeCOLLECTION.parseTDSrec(").append(a_stream).append(") ").append(m_fullName).ToString());
			long val = a_stream.readLong();
			m_maxSize = a_stream.readLong();
			m_userCode = (int)a_stream.readByte();
			a_stream.addSimplePatch(val, this);
		}

		/// <summary>
		/// A first position of 1 with fetch size -1 means the whole collection.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum unlinearize(sbyte[] a_image, long a_offset, Datum a_container, int a_version, Dictionary a_pickleTable)
		{
			Datum result = unlinearize(a_image, a_offset, a_container, 1, -1, a_version, a_pickleTable);
			return result;
		}

		/// <summary>
		/// When a connection exists, decoding holds its monitor so it does not interleave with
		/// other work on that connection; the monitor is released in finally even when the wrapped
		/// exception is rethrown.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override Datum unlinearize(sbyte[] a_image, long a_offset, Datum a_container, long a_first, int a_fetchsize, int a_version, Dictionary a_pickleTable)
		{
			OracleConnection connection = getConnection();
			System.Object monitor = null;
			Datum result;
			if (connection == null)
			{
				result = _unlinearize(a_image, a_offset, a_container, a_first, a_fetchsize, a_version, a_pickleTable);
			}
			else
			{
				Monitor.Enter(monitor = connection);
				try
				{
					Datum datum = _unlinearize(a_image, a_offset, a_container, a_first, a_fetchsize, a_version, a_pickleTable);
					result = datum;
				}
				catch (System.Exception throwable)
				{
					throw ThrowableWrapper.wrapThrowable(throwable);
				}
				finally
				{
					Monitor.Exit(monitor);
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Datum _unlinearize(sbyte[] a_image, long a_offset, Datum a_container, long a_first, int a_fetchsize, int a_version, Dictionary a_pickleTable)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 16, 32, new StringBuffer("OracleTypeADT.unlinearize(").append(a_image).append(") ").append(m_fullName).ToString());
			Datum result;
			// A null image is a null collection; otherwise bit 0x80 of the first byte selects the
			// 8.1 layout read by PickleContext over the 8.0 layout read by UnpickleContext.
			if (a_image == null)
			{
				result = null;
			}
			else if ((a_image[0] & 128) > 0)
			{
				PickleContext px = new PickleContext(a_image, a_offset);
				result = unpickle81(px, (ARRAY)a_container, a_first, a_fetchsize, 1, a_version, a_pickleTable);
			}
			else
			{
				// The 8.0 context takes an int offset, so the long offset is truncated here.
				UnpickleContext cx = new UnpickleContext(a_image, (int)a_offset, null, null, this.big_endian);
				result = unpickle80(cx, (ARRAY)a_container, a_first, a_fetchsize, 1, a_version, a_pickleTable);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual bool isInlineImage(sbyte[] a_image, int a_offset)
		{
			bool result;
			// Answers whether the collection body sits inside the image, without decoding it; an
			// 8.1 image that is neither a collection nor a degenerate image raises an error.
			if (a_image == null)
			{
				result = false;
			}
			else if ((a_image[a_offset] & 128) > 0)
			{
				if (PickleContext.isCollectionImage_pctx((sbyte)a_image[a_offset]))
				{
					result = true;
				}
				else if (PickleContext.isDegenerateImage_pctx((sbyte)a_image[a_offset]))
				{
					result = false;
				}
				else
				{
					DBError.throwSqlException(1, "Image is not a collection image");
					result = false;
				}
			}
			else if (a_image[a_offset] == 0 && a_image[a_offset + 1] == 0 && a_image[a_offset + 2] == 0 && a_image[a_offset + 3] == 0)
			{
				result = false;
			}
			else
			{
				// Byte offset+10 is the flags byte unpickle80 reaches after the 4-byte length, 2
				// skipped bytes and the 4-byte locator length; bit 0 marks an inline body.
				result = ((a_image[a_offset + 10] & 1) == 1);
			}
			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		internal protected virtual ARRAY unpickle80(UnpickleContext a_ctx, ARRAY a_arr, int a_version, int a_mode, Dictionary a_pickleTable)
		{
			ARRAY result = unpickle80(a_ctx, a_arr, 1, -1, a_version, a_mode, a_pickleTable);
			return result;
		}

		[JavaFlags(4)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		internal protected virtual ARRAY unpickle80(UnpickleContext a_ctx, ARRAY a_arr, long a_first, int a_fetchsize, int a_version, int a_mode, Dictionary a_pickleTable)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 16, 32, new StringBuffer("OracleTypeCOLLECTION.unpickle(context = ").append(a_ctx).append(", container = ").append(a_arr).append(", m_fullName = ").append(m_fullName).ToString());
			ARRAY arrDatum = a_arr;
			if (a_version == 3)
			{
				if (arrDatum == null)
				{
					ArrayDescriptor descriptor = createArrayDescriptor();
					ARRAY array = new ARRAY(descriptor, null, m_conn);
					arrDatum = array;
				}
				// The image start must be captured before the length is read, because it has to
				// include the length word.
				arrDatum.setImage(a_ctx.image(), (long)a_ctx.absolute_offset(), 0);
			}
			long l = a_ctx.read_long();
			// A zero length encodes a null collection, so no ARRAY is returned even if one was
			// passed in.
			if (l == 0)
				return null;
			if (a_version == 9)
			{
				a_ctx.skip_bytes((int)l);
				return arrDatum;
			}
			if (a_version == 3)
			{
				// The stored length adds 4 for the length word itself; for example, a length of
				// 100 gives an image length of 104.
				arrDatum.setImageLength(l + 4);
				a_ctx.skip_bytes((int)l);
				return arrDatum;
			}
			if (arrDatum == null)
			{
				ArrayDescriptor descriptor = createArrayDescriptor();
				ARRAY array = new ARRAY(descriptor, null, m_conn);
				arrDatum = array;
			}
			a_ctx.skip_bytes(2);
			long num = a_ctx.read_long();
			int flags = (int)a_ctx.read_byte();
			// The locator length counts the flags byte just read, so one less byte remains for the
			// locator itself.
			arrDatum.setLocator(a_ctx.read_bytes((int)num - 1));
			bool is_inline = (flags & 1) == 1;
			if (is_inline)
			{
				// The body length is counted from the position right after that length field; C#
				// evaluates read_long before offset, so a length of 100 read ending at offset 24
				// gives an end of 124.
				long locend = a_ctx.read_long() + a_ctx.offset();
				// The body is decoded through a separate context, which leaves a_ctx where it was;
				// skip_to(locend) then moves a_ctx past the body whatever the element decoding
				// consumed.
				UnpickleContext new_ctx = new UnpickleContext(a_ctx.image(), a_ctx.absolute_offset(), null, null, this.big_endian);
				if (a_first == 1L && a_fetchsize == -1)
				{
					ARRAY obj = (ARRAY)unpickle80rec(new_ctx, arrDatum, a_mode, a_pickleTable);
					arrDatum = obj;
				}
				else
				{
					ARRAY obj = (ARRAY)unpickle80rec(new_ctx, arrDatum, a_first, a_fetchsize, a_mode, a_pickleTable);
					arrDatum = obj;
				}
				a_ctx.skip_to(locend);
			}
			return arrDatum;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		internal protected override System.Object unpickle80rec(UnpickleContext a_ctx, int a_version, int a_mode, Dictionary a_pickleTable)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 16, 32, new StringBuffer("OracleTypeCOLLECTION.unpicklerec(").append(a_ctx).append(") ").append(m_fullName).ToString());
			return unpickle80rec(a_ctx, null, a_mode, a_pickleTable);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private System.Object unpickle80rec(UnpickleContext a_ctx, ARRAY a_arr, int a_mode, Dictionary a_pickleTable)
		{
			ARRAY arrDatum = a_arr;
			if (arrDatum == null)
			{
				ArrayDescriptor descriptor = createArrayDescriptor();
				ARRAY array = new ARRAY(descriptor, null, m_conn);
				arrDatum = array;
			}
			// The element count is stored before any mode check, so mode 0 yields an ARRAY that
			// has a length but no elements.
			int list = (int)a_ctx.read_long();
			arrDatum.setLength(list);
			if (a_mode == 0)
				return arrDatum;
			int flag = (int)a_ctx.read_byte();
			// Only flag values 0 and 2 are accepted; a nonzero flag makes every element decode
			// with version 3, a zero flag with version 2.
			switch (flag)
			{
				case 0:
				case 2:
					break;
				default:
					DBError.throwSqlException(23, "collection flag = " + flag);
					break;
			}
			int a_mode_new = (flag != 0) ? 3 : 2;
			unpickle80rec_elems(a_ctx, arrDatum, 1, list, a_mode, a_pickleTable, a_mode_new);
			return arrDatum;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private System.Object unpickle80rec(UnpickleContext a_ctx, ARRAY a_arr, long a_first, int a_fetchsize, int a_mode, Dictionary a_pickleTable)
		{
			ARRAY arrDatum = a_arr;
			if (arrDatum == null)
			{
				ArrayDescriptor descriptor = createArrayDescriptor();
				ARRAY array = new ARRAY(descriptor, null, m_conn);
				arrDatum = array;
			}
			long num = a_ctx.read_long();
			arrDatum.setLength((int)num);
			int flag = (int)a_ctx.read_byte();
			switch (flag)
			{
				case 0:
				case 2:
					break;
				default:
					DBError.throwSqlException(23, "collection flag = " + flag);
					break;
			}
			int a_mode_new = (flag != 0) ? 3 : 2;
			// getAccessLength turns the count, start and fetch size into the number of elements to
			// decode; it is 0 when the start lies past the end.
			int list = (int)getAccessLength(num, a_first, a_fetchsize);
			int isCached = (ArrayDescriptor.getCacheStyle(arrDatum) == 1) ? 1 : 0;
			if (a_first > 1L && list > 0)
			{
				// Number-like elements are skipped by a fixed byte count per preceding element, 23
				// under version 2 and 22 under version 3; for example, first = 4 under version 2
				// skips 69 bytes. This shortcut does not update the stored last index or offset.
				if ((m_elemType is OracleTypeNUMBER) || (m_elemType is OracleTypeFLOAT) || (m_elemType is OracleTypeSINT32))
				{
					switch (a_mode_new)
					{
						case 2:
						{
							a_ctx.skip_bytes((int)(23L * (a_first - 1L)));
							break;
						}
						case 3:
						{
							a_ctx.skip_bytes((int)(22L * (a_first - 1L)));
							break;
						}
						default:
						{
							DBError.throwSqlException(1);
							break;
						}
					}
				}
				else
				{
					long LastIndex = arrDatum.getLastIndex();
					// Resume from the furthest point already reached: jump to the stored last
					// offset if there is one, otherwise count from element 1 at the current
					// position; each preceding element is read with mode 9 and its value thrown
					// away.
					if (LastIndex < a_first)
					{
						if (LastIndex > 0)
						{
							a_ctx.skip_to(arrDatum.getLastOffset());
						}
						else
						{
							LastIndex = 1;
						}
						if (isCached != 0)
						{
							// With cache style 1 the start offset of each skipped element is
							// stored too, so a later slice that starts at any of those indexes can
							// jump straight there.
							for (long i = LastIndex; i < a_first; i += 1L)
							{
								arrDatum.setIndexOffset(i, (long)a_ctx.offset());
								m_elemType.unpickle80rec(a_ctx, a_mode_new, 9, null);
							}
						}
						else
						{
							for (long j = LastIndex; j < a_first; j += 1L)
							{
								m_elemType.unpickle80rec(a_ctx, a_mode_new, 9, null);
							}
						}
					}
					else if (LastIndex > a_first)
					{
						// Going backwards uses the per-index offset if it was stored (-1 means
						// none); otherwise it steps from element 1, which is the current position
						// just after the header.
						long ticket = arrDatum.getOffset(a_first);
						if (ticket != -1L)
						{
							a_ctx.skip_to(ticket);
						}
						else if (isCached != 0)
						{
							for (long i = 1; i < a_first; i += 1L)
							{
								arrDatum.setIndexOffset(i, (long)a_ctx.offset());
								m_elemType.unpickle80rec(a_ctx, a_mode_new, 9, null);
							}
						}
						else
						{
							for (int i = 1; i < a_first; i += 1)
							{
								m_elemType.unpickle80rec(a_ctx, a_mode_new, 9, null);
							}
						}
					}
					else
					{
						// The start equals the last index reached, so its stored offset is exactly
						// where decoding resumes.
						a_ctx.skip_to(arrDatum.getLastOffset());
					}
					// Records the start position as the new last index and offset before the
					// elements are decoded.
					arrDatum.setLastIndexOffset(a_first, (long)a_ctx.offset());
				}
			}
			unpickle80rec_elems(a_ctx, arrDatum, (int)a_first, list, a_mode, a_pickleTable, a_mode_new);
			return arrDatum;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private System.Object unpickle80rec_elems(UnpickleContext a_ctx, ARRAY arrDatum, int a_first, int a_len, int a_mode, Dictionary a_pickleTable, int a_mode_new)
		{
			// Mode 1 builds Datum objects, mode 2 builds an array made by
			// ArrayDescriptor.makeJavaArray for the element type code, and modes 4 to 8 build
			// native arrays for NUMBER or FLOAT elements only; any other mode raises an error.
			int isCached = (ArrayDescriptor.getCacheStyle(arrDatum) == 1) ? 1 : 0;
			switch (a_mode)
			{
				case 1:
					Datum[] datums = new Datum[a_len];
					if (isCached != 0)
					{
						for (int i = 0; i < a_len; i += 1)
						{
							// Offsets are stored under absolute 1-based indexes, first + i, so
							// they stay valid whichever slice stored them.
							arrDatum.setIndexOffset((long)(a_first + i), (long)a_ctx.offset());
							datums[i] = (Datum)m_elemType.unpickle80rec(a_ctx, a_mode_new, a_mode, a_pickleTable);
						}
					}
					else
					{
						for (int i = 0; i < a_len; i += 1)
						{
							datums[i] = (Datum)m_elemType.unpickle80rec(a_ctx, a_mode_new, a_mode, a_pickleTable);
						}
					}
					arrDatum.setDatumArray(datums);
					break;
				case 2:
					System.Object[] objs = ArrayDescriptor.makeJavaArray(a_len, m_elemType.getTypeCode());
					if (isCached != 0)
					{
						for (int i = 0; i < a_len; i += 1)
						{
							arrDatum.setIndexOffset((long)(a_first + i), (long)a_ctx.offset());
							objs[i] = m_elemType.unpickle80rec(a_ctx, a_mode_new, a_mode, a_pickleTable);
						}
					}
					else
					{
						for (int i = 0; i < a_len; i += 1)
						{
							objs[i] = m_elemType.unpickle80rec(a_ctx, a_mode_new, a_mode, a_pickleTable);
						}
					}
					arrDatum.setObjArray(objs);
					break;
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
					if ((m_elemType is OracleTypeNUMBER) || (m_elemType is OracleTypeFLOAT))
					{
						arrDatum.setObjArray(OracleTypeNUMBER.unpickle80_nativeArray(a_ctx, 1, a_len, a_mode, a_mode_new));
					}
					else
					{
						DBError.throwSqlException(23);
					}
					break;
				default:
					DBError.throwSqlException(1);
					break;
			}
			// Marks the index just past the decoded slice with the current offset; for example,
			// first = 3 and a_len = 5 store index 8, so a slice starting at 8 resumes without
			// skipping.
			arrDatum.setLastIndexOffset((long)(a_first + a_len), (long)a_ctx.offset());
			return arrDatum;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		internal protected override int pickle81(PickleContext a_ctx, Datum a_data)
		{
			int total = 0;
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, 8, 32, new StringBuffer("OracleTypeCOLLECTION.pickle81(context = ").append(a_ctx).append(", datum = ").append(a_data).append(") ").append(m_fullName).ToString());
			ARRAY arrDatum = (ARRAY)a_data;
			// An array whose data is present is written element by element; otherwise only a
			// header carrying its locator is written.
			int data = arrDatum.hasDataSeg() ? 1 : 0;
			int imgoff = a_ctx.offset() + 2;
			if (data != 0)
			{
				Datum[] arr = arrDatum.getOracleArray();
				if (m_userCode == 3)
				{
					// Only for kind code 3 is the element count checked against m_maxSize before
					// anything is written.
					if (arr.Length > m_maxSize)
					{
						DBError.check_error(71, null);
					}
				}
				total += a_ctx.writeCollImageHeader_pctx(arr.Length);
				for (int i = 0; i < arr.Length; i += 1)
				{
					// Null elements get a null marker so element positions are kept; an empty
					// array writes only the header with a count of 0.
					if (arr[i] == null)
					{
						total += a_ctx.writeEltNull_pctx();
					}
					else
					{
						total += m_elemType.pickle81(a_ctx, arr[i]);
					}
					if (OracleLog.TRACE)
						OracleLog.print(this, 16, 8, 64, new StringBuffer("OracleTypeCOLLECTION.pickle81(): idx=").append(i).append(" is ").append(arr[i]).ToString());
				}
			}
			else
			{
				total += a_ctx.writeCollImageHeader_pctx(arrDatum.getLocator());
			}
			a_ctx.patchImageLen_pctx(imgoff, total);
			return total;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		internal virtual ARRAY unpickle81(PickleContext a_ctx, ARRAY a_arr, int a_version, int a_mode, Dictionary a_pickleTable)
		{
			ARRAY result = unpickle81(a_ctx, a_arr, 1, -1, a_version, a_mode, a_pickleTable);
			return result;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		internal virtual ARRAY unpickle81(PickleContext a_ctx, ARRAY a_arr, long a_first, int a_fetchsize, int a_version, int a_mode, Dictionary a_pickleTable)
		{
			ARRAY arrDatum = a_arr;
			if (arrDatum == null)
			{
				ArrayDescriptor descriptor = createArrayDescriptor();
				ARRAY array = new ARRAY(descriptor, null, m_conn);
				arrDatum = array;
			}
			// The header answers whether an inline body follows; if not, the ARRAY is returned
			// with only the fields the header set.
			if (unpickle81_imgHeader(a_ctx, arrDatum, a_version, a_mode))
			{
				if (a_first == 1L && a_fetchsize == -1)
				{
					unpickle81_imgBody(a_ctx, arrDatum, a_mode, a_pickleTable);
				}
				else
				{
					unpickle81_imgBody(a_ctx, arrDatum, a_first, a_fetchsize, a_mode, a_pickleTable);
				}
			}
			return arrDatum;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		internal virtual bool unpickle81_imgHeader(PickleContext a_ctx, ARRAY a_arr, int a_version, int a_mode)
		{
			// Reads and checks the 8.1 prefix; returns true only when the image holds its elements
			// inline and versions 3 and 9 did not already end the read.
			int childof1 = 1;
			if (a_version == 3)
			{
				a_arr.setImage(a_ctx.image(), (long)a_ctx.absolute_offset(), 0);
			}
			// The prefix byte must mark the 8.1 layout, a prefix segment, and either a collection
			// or a degenerate image, or an error is raised.
			int prefixflg = a_ctx.readByte_pctx();
			if (!PickleContext.is81format_pctx((sbyte)prefixflg))
			{
				DBError.throwSqlException(1, "Image is not in 8.1 format");
			}
			if (!PickleContext.hasPrefix_pctx((sbyte)prefixflg))
			{
				DBError.throwSqlException(1, "Image has no prefix segment");
			}
			if (PickleContext.isCollectionImage_pctx((sbyte)prefixflg))
			{
				childof1 = 1;
			}
			else if (PickleContext.isDegenerateImage_pctx((sbyte)prefixflg))
			{
				childof1 = 0;
			}
			else
			{
				DBError.throwSqlException(1, "Image is not a collection image");
			}
			a_ctx.readByte_pctx();
			if (a_version == 9)
			{
				// Version 9 skips the rest of the image, the read length minus 2 bytes, without
				// touching the ARRAY.
				a_ctx.skip_bytes(a_ctx.readLength_pctx(true) - 2);
				return false;
			}
			if (a_version == 3)
			{
				// Version 3 stores the image length and moves to image offset + length, leaving
				// the body unread.
				long len = a_ctx.readLength_pctx();
				a_arr.setImageLength(len);
				a_ctx.skip_to(a_arr.getImageOffset() + len);
				return false;
			}
			a_ctx.skipLength_pctx();
			int stubsize = a_ctx.readLength_pctx();
			// The stub size includes the flag byte read here; for an inline image the remaining
			// bytes are read and dropped, otherwise they become the locator.
			a_arr.setPrefixFlag(a_ctx.readByte_pctx());
			if (a_arr.isInline())
			{
				a_ctx.readDataValue_pctx(stubsize - 1);
			}
			else
			{
				a_arr.setLocator(a_ctx.readDataValue_pctx(stubsize - 1));
			}
			return a_arr.isInline();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		internal virtual void unpickle81_imgBody(PickleContext a_ctx, ARRAY a_arr, long a_first, int a_fetchsize, int a_mode, Dictionary a_pickleTable)
		{
			// Same slice positioning as the 8.0 path, but every type steps over elements with mode
			// 9 since there is no fixed-size shortcut; the count is stored before mode 0 returns.
			a_ctx.readByte_pctx();
			int maxnum = a_ctx.readLength_pctx();
			a_arr.setLength(maxnum);
			if (a_mode == 0)
				return;
			int list = (int)getAccessLength(maxnum, a_first, a_fetchsize);
			int isCached = (ArrayDescriptor.getCacheStyle(a_arr) == 1) ? 1 : 0;
			if (a_first > 1L && list > 0)
			{
				long LastIndex = a_arr.getLastIndex();
				if (LastIndex < a_first)
				{
					if (LastIndex > 0)
					{
						a_ctx.skip_to(a_arr.getLastOffset());
					}
					else
					{
						LastIndex = 1;
					}
					if (isCached != 0)
					{
						for (long i = LastIndex; i < a_first; i += 1L)
						{
							a_arr.setIndexOffset(i, (long)a_ctx.offset());
							m_elemType.unpickle81rec(a_ctx, 9, null);
						}
					}
					else
					{
						for (long i = LastIndex; i < a_first; i += 1L)
						{
							m_elemType.unpickle81rec(a_ctx, 9, null);
						}
					}
				}
				else if (LastIndex > a_first)
				{
					long ticket = a_arr.getOffset(a_first);
					if (ticket != -1L)
					{
						a_ctx.skip_to(ticket);
					}
					else
					{
						if (isCached != 0)
						{
							for (int i = 1; i < a_first; i += 1)
							{
								a_arr.setIndexOffset((long)i, (long)a_ctx.offset());
								m_elemType.unpickle81rec(a_ctx, 9, null);
							}
						}
						else
						{
							for (int i = 1; i < a_first; i += 1)
							{
								m_elemType.unpickle81rec(a_ctx, 9, null);
							}
						}
					}
				}
				else
				{
					a_ctx.skip_to(a_arr.getLastOffset());
				}
				a_arr.setLastIndexOffset(a_first, (long)a_ctx.offset());
			}
			unpickle81_imgBody_elems(a_ctx, a_arr, (int)a_first, list, a_mode, a_pickleTable);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		internal virtual void unpickle81_imgBody(PickleContext a_ctx, ARRAY a_arr, int a_mode, Dictionary a_pickleTable)
		{
			// Whole-collection form: decodes every element starting at index 1 after reading the
			// count.
			a_ctx.readByte_pctx();
			int maxnum = a_ctx.readLength_pctx();
			a_arr.setLength(maxnum);
			if (a_mode == 0)
				return;
			unpickle81_imgBody_elems(a_ctx, a_arr, 1, maxnum, a_mode, a_pickleTable);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void unpickle81_imgBody_elems(PickleContext a_ctx, ARRAY a_arr, int first, int len, int a_mode, Dictionary a_pickleTable)
		{
			// Same dispatch on mode as unpickle80rec_elems, with its own error codes; the last
			// index and offset are updated afterwards for later slices.
			int isCached = (ArrayDescriptor.getCacheStyle(a_arr) == 1) ? 1 : 0;
			switch (a_mode)
			{
				case 1:
					Datum[] datums = new Datum[len];
					if (isCached != 0)
					{
						for (int i = 0; i < len; i += 1)
						{
							a_arr.setIndexOffset((long)(first + i), (long)a_ctx.offset());
							datums[i] = (Datum)m_elemType.unpickle81rec(a_ctx, a_mode, a_pickleTable);
						}
					}
					else
					{
						for (int i = 0; i < len; i += 1)
						{
							datums[i] = (Datum)m_elemType.unpickle81rec(a_ctx, a_mode, a_pickleTable);
						}
					}
					a_arr.setDatumArray(datums);
					break;
				case 2:
					System.Object[] objs = ArrayDescriptor.makeJavaArray(len, m_elemType.getTypeCode());
					if (isCached != 0)
					{
						for (int i = 0; i < len; i += 1)
						{
							a_arr.setIndexOffset((long)(first + i), (long)a_ctx.offset());
							objs[i] = m_elemType.unpickle81rec(a_ctx, a_mode, a_pickleTable);
						}
					}
					else
					{
						for (int i = 0; i < len; i += 1)
						{
							objs[i] = m_elemType.unpickle81rec(a_ctx, a_mode, a_pickleTable);
						}
					}
					a_arr.setObjArray(objs);
					break;
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
					if ((m_elemType is OracleTypeNUMBER) || (m_elemType is OracleTypeFLOAT))
					{
						a_arr.setObjArray(OracleTypeNUMBER.unpickle81_nativeArray(a_ctx, 1, len, a_mode));
					}
					else
					{
						DBError.throwSqlException(23, "This feature is limited to numeric collection");
					}
					break;
				default:
					DBError.throwSqlException(68, "Invalid conversion type " + m_elemType);
					break;
			}
			a_arr.setLastIndexOffset((long)(first + len), (long)a_ctx.offset());
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private void initCollElemTypeName()
		{
			PreparedStatement stmt = m_conn.prepareStatement("SELECT ELEM_TYPE_NAME, ELEM_TYPE_OWNER " + "FROM ALL_COLL_TYPES " + "WHERE TYPE_NAME=? " + "AND OWNER=?");
			stmt.setString(1, m_typeName);
			stmt.setString(2, m_schemaName);
			ResultSet rset = stmt.executeQuery();
			if (rset.next())
			{
				if (m_attrTypeNames == null)
				{
					m_attrTypeNames = new System.String[1];
				}
				m_attrTypeNames[0] = rset.getString(2) + "." + rset.getString(1);
			}
			else
			{
				DBError.throwSqlException(1);
			}
			rset.close();
			stmt.close();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.String getAttributeName(int a_idx)
		{
			DBError.throwSqlException(1);
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.String getAttributeName(int a_idx, bool force)
		{
			return getAttributeName(a_idx);
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.String getAttributeType(int a_idx)
		{
			if (a_idx != 1)
			{
				DBError.throwSqlException(68);
			}
			if (!m_hasName)
			{
				this.getFullName();
			}
			if (m_attrTypeNames == null)
			{
				initCollElemTypeName();
			}
			return m_attrTypeNames[0];
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.String getAttributeType(int a_idx, bool force)
		{
			// Without force nothing is queried; the cached name is returned or null if it is not
			// known yet.
			if (force)
			{
				return getAttributeType(a_idx);
			}
			if (a_idx != 1)
			{
				DBError.throwSqlException(68);
			}
			if (m_hasName && m_attrTypeNames != null)
			{
				return m_attrTypeNames[0];
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Collections report no attributes; the element type is reached through getElementType
		/// instead.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override int getNumAttrs()
		{
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override OracleType getAttrTypeAt(int a_idx)
		{
			return null;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(0)]
		internal virtual ArrayDescriptor createArrayDescriptor()
		{
			if (m_descriptor == null)
			{
				if (!m_hasName && getFullName(false) == null)
				{
					m_descriptor = new ArrayDescriptor(this, m_conn);
				}
				else
				{
					m_descriptor = ArrayDescriptor.createDescriptor(m_fullName, m_conn);
				}
			}
			return (ArrayDescriptor)m_descriptor;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual OracleType getElementType()
		{
			return m_elemType;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getUserCode()
		{
			return m_userCode;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual long getMaxLength()
		{
			return m_maxSize;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		private long getAccessLength(long a_length, long a_position, int a_fetchsize)
		{
			long length = 0L;
			if (a_position > a_length)
			{
				length = 0L;
			}
			else if (a_fetchsize < 0)
			{
				length = a_length - a_position + 1;
			}
			else
			{
				length = System.Math.Min((long)(a_length - a_position + 1L), (long)a_fetchsize);
			}
			return length;
		}

		[JavaThrownExceptions("1;java/io/IOException;")]
		private void writeObject(ObjectOutputStream a_outStrm)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, S_HAS_METADATA, 32, "OracleTypeCOLLECTION.writeObject()");
			a_outStrm.writeInt(m_userCode);
			a_outStrm.writeLong(m_maxSize);
			a_outStrm.writeObject(m_elemType);
		}

		[JavaThrownExceptions("2;java/io/IOException;java/lang/ClassNotFoundException;")]
		private void readObject(ObjectInputStream a_inStrm)
		{
			if (OracleLog.TRACE)
				OracleLog.print(this, 16, S_HAS_METADATA, 32, "OracleTypeCOLLECTION.readObject()");
			m_userCode = a_inStrm.readInt();
			m_maxSize = a_inStrm.readLong();
			m_elemType = (OracleType)a_inStrm.readObject();
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public override void setConnection(OracleConnection a_conn)
		{
			// The element type must be set, since the connection is passed down to it.
			m_conn = a_conn;
			m_elemType.setConnection(a_conn);
		}
	}
}
