/*
 * Stands in for a database type whose actual shape is an object type, a collection or an opaque
 * type, and hands conversion, pickling and unpickling to the type held in m_realType. Which of
 * these applies is given by m_uptCode, read from the type descriptor stream in parseTDSrec, which
 * also takes a null slot and an LDS slot from the stream's counters. The constructors set neither
 * m_uptCode nor m_realType, so both must be filled before any delegating method runs. The
 * serialized form holds only the code and the real type, and setConnection reattaches the
 * connection to both objects afterwards.
 */
using System;
using java.io;
using java.sql;
using java.lang;
using oracle.jdbc.driver;
using oracle.jdbc.@internal;
using oracle.jdbc.dbaccess;
using oracle.sql;
using java.util;

namespace oracle.jdbc.oracore
{
using com.ms.vjsharp.cor;
using OracleTypes = oracle.jdbc.driver.OracleTypes;

	public class OracleTypeUPT : OracleTypeADT, Serializable
	{
		internal new const long serialVersionUID = -1994358478872378695L;

		internal const sbyte KOPU_UPT_ADT = -6;

		internal const sbyte KOPU_UPT_COLL = -5;

		internal const sbyte KOPU_UPT_REFCUR = 102;

		internal const sbyte KOTTCOPQ = 58;

		/// <summary>
		/// Read by getTypeCode, unpickle80rec and unpickle81UPT; the values they handle are
		/// KOPU_UPT_ADT, KOPU_UPT_COLL and, in getTypeCode and unpickle81UPT, KOTTCOPQ.
		/// </summary>
		internal sbyte m_uptCode;

		/// <summary>
		/// Cast to OracleTypeADT, OracleTypeCOLLECTION or OracleTypeOPAQUE according to m_uptCode,
		/// so a real type that does not match the code fails with a cast exception.
		/// </summary>
		internal OracleNamedType m_realType;

		protected internal OracleTypeUPT() : base()
		{
		}

		public OracleTypeUPT(string sql_name, OracleConnection conn) : base(sql_name, conn)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 16, 2, 32, "OracleTypeUPT (sql_name = " + sql_name + ", connection = " + conn + ")");
			}
		}

		public OracleTypeUPT(OracleTypeADT parent, int id, OracleConnection conn) : base(parent, id, conn)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 16, 2, 32, "OracleTypeUPT (parent = " + parent + ", id = " + id + ", connection = " + conn + ")");
			}
		}

		public override Datum toDatum(object value, oracle.jdbc.@internal.OracleConnection conn)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 16, 32, 32, "OracleTypeUPT.toDatum(value = " + value + ", connection =" + conn + ")");
			}
			// A null value yields null without consulting m_realType.
			if (value != null)
			{
				return m_realType.toDatum(value, conn);
			}
			else
			{
				return null;
			}
		}

		public override Datum[] toDatumArray(object value, oracle.jdbc.@internal.OracleConnection conn, long maxLength, int dimension)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 16, 32, 32, "OracleTypeUPT.toDatum(value = " + value + ", connection = " + conn + ")");
			}
			if (value != null)
			{
				return m_realType.toDatumArray(value, conn, maxLength, dimension);
			}
			else
			{
				return null;
			}
		}

		public override int getTypeCode()
		{
			// Only the object-type case asks the real type; collections and opaque types report
			// fixed codes, and any other code raises a SQL exception, so the trailing return 0 is
			// reached only if throwSqlException returns.
			switch (m_uptCode)
			{
				case KOPU_UPT_ADT:
				{
					return m_realType.getTypeCode();
				}
				case KOPU_UPT_COLL:
				{
					return (Types.ARRAY);
				}
				case KOTTCOPQ:
				{
					return (OracleTypes.OPAQUE);
				}
				default:
				{
					DBError.throwSqlException(1, "Invalid type code");
					return 0;
				}
			}
		}

		public override bool isInHierarchyOf(OracleType t)
		{
			return false;
		}

		public override bool isInHierarchyOf(StructDescriptor s)
		{
			return false;
		}

		public override bool isObjectType()
		{
			return(false);
		}

		public override void parseTDSrec(StreamInfo stream)
		{
			long colFlags;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 16, 4, 32, "OracleTypeUPT.parseTDSrec(" + stream + ") " + this.m_fullName);
			}
			// Each UPT claims the stream's current null and LDS slots and advances both counters
			// by one, so the next parsed type gets the following slots; unpickle80rec with
			// type_code 1 reads these slots back.
			null_offset = stream.null_offset;
			++stream.null_offset;
			lds_offset = stream.lds_offset;
			++stream.lds_offset;
			colFlags = stream.readLong();
			m_uptCode = (sbyte)stream.readByte();
			// The column flags and the UPT code are handed to the stream together with this
			// instance.
			stream.addNormalPatch(colFlags, m_uptCode, this);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 16, 4, 64, "OracleTypeUPT.parseTDSrec() " + this.m_fullName + " m_uptCode=" + (int)m_uptCode);
			}
		}

		protected internal override object unpickle80rec(UnpickleContext context, int type_code, int outType, Dictionary map)
		{
			STRUCT t;
			ARRAY targetArray;
			// type_code 2 images start with a null-indicator byte whose bit 0x01 marks null, after
			// which 2 bytes (collection) or 4 bytes (object) are skipped; type_code 3 images have
			// no indicator; type_code 1 is accepted only for collections.
			switch (type_code)
			{
				case 2:
				{
					switch (m_uptCode)
					{
						case KOPU_UPT_COLL:
						{
							if ((context.read_byte() & 0x01) == 0x01)
							{
								context.skip_bytes(2);
								return null;
							}
							// outType 9 is passed through as the mode, and any other outType
							// becomes mode 3, e.g. outType 2 calls unpickle80(context, null, 3, 2,
							// map).
							return ((OracleTypeCOLLECTION)m_realType).unpickle80(context, null, (outType != 9 ? 3 : outType), outType, map);
						}
						case KOPU_UPT_ADT:
						{
							if ((context.read_byte() & 0x01) == 0x01)
							{
								context.skip_bytes(4);
								return null;
							}
							// outType 1 unpickles in mode 3; outType 2 unpickles in mode 1 and
							// converts the STRUCT through toJdbc with the type map; outType 9 uses
							// mode 9 with outType 1; anything else raises an exception.
							switch (outType)
							{
								case 1:
								{
									return (((OracleTypeADT)m_realType).unpickle80(context, null, 3, outType, map));
								}
								case 2:
								{
									t = ((OracleTypeADT)m_realType).unpickle80(context, null, 1, outType, map);
									return t != null ? t.toJdbc(map) : t;
								}
								case 9:
								{
									return (((OracleTypeADT)m_realType).unpickle80(context, null, 9, 1, map));
								}
								default:
								{
									DBError.throwSqlException(1);
									break;
								}

							}
							break;
						}
						default:
						{
							DBError.throwSqlException(48, "upt_type");
							break;
						}

					}
					break;
				}
				case 3:
				{
					switch (m_uptCode)
					{
						case KOPU_UPT_COLL:
						{
							return ((OracleTypeCOLLECTION)m_realType).unpickle80(context, null, (outType != 9 ? 3 : outType), outType, map);
						}
						case KOPU_UPT_ADT:
						{
							switch (outType)
							{
								case 1:
								{
									return (((OracleTypeADT)m_realType).unpickle80(context, null, 3, outType, map));
								}
								case 2:
								{
									t = ((OracleTypeADT)m_realType).unpickle80(context, null, 1, outType, map);
									return t != null ? t.toJdbc(map) : t;
								}
								case 9:
								{
									return (((OracleTypeADT)m_realType).unpickle80(context, null, 9, 1, map));
								}
								default:
								{
									DBError.throwSqlException(1);
									break;
								}

							}
							break;
						}
						default:
						{
							DBError.throwSqlException(48, "upt_type");
							break;
						}

					}
					break;
				}
				case 1:
				{
					switch (m_uptCode)
					{
						case KOPU_UPT_COLL:
						{
							if (context.is_null(null_offset))
							{
								context.skip_bytes(4);
								return null;
							}
							// The collection body is found at the LDS offset recorded for this
							// type's slot, not at the current position.
							context.skip_to(context.m_ldsOffsets[lds_offset]);
							if (outType == 9)
							{
								context.skip_bytes(4);
								return null;
							}

								// markAndSkip and the reset after unpickle80 bracket the
								// collection read and must stay paired.
								context.markAndSkip();

							targetArray = ((OracleTypeCOLLECTION)m_realType).unpickle80(context, null, 3, outType, map);
							context.reset();
							return targetArray;
						}
						default:
						{
							DBError.throwSqlException(1, "upt_type");
							break;
						}

					}
					break;
				}
				default:
				{
					DBError.throwSqlException(1, "upt_type");
					break;
				}

			}
			// Reached only if one of the throwSqlException calls above returns.
			return null;
		}

		protected internal override int pickle81(PickleContext context, Datum datum)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 16, 8, 32, "OracleTypeUPT.pickle81(context = " + context + ", datum = " + datum + ") " + this.m_fullName);
			}
			int pickled_length = 0;
			// A null datum is written as a single element-null marker with no length or body.
			if (datum == null)
			{
				pickled_length += context.writeEltNull_pctx();
				return pickled_length;
			}

			// A placeholder length of KOPI20_LN_MAXV + 1 is written at lenOffset, and
			// patchImageLen_pctx replaces it with realLen once the body is written; the result
			// counts the placeholder bytes plus realLen.
			int lenOffset = context.offset();
		 	pickled_length += context.writeLength_pctx( PickleContext.KOPI20_LN_MAXV + 1 ) ;
			int realLen = 0;

			// For a non-final object type the datum is pickled with the type from its own STRUCT
			// descriptor rather than m_realType; a datum that is not a STRUCT raises an exception.
			if ( m_uptCode == KOPU_UPT_ADT && ! ((OracleTypeADT)m_realType).isFinalType() )
			{
				if (datum is STRUCT)
				{
				  realLen = ((STRUCT)datum).getDescriptor().getOracleTypeADT().pickle81( context, datum );
				}
				else
				  DBError.throwSqlException( 1, "invalid upt state" ) ;
			}
			else
				realLen = ((OracleType)m_realType).pickle81(context, datum);

		    pickled_length += realLen;
			context.patchImageLen_pctx(lenOffset, realLen);

			return pickled_length;
		}

		protected internal override object unpickle81rec(PickleContext context, int outType, Dictionary map)
		{
			OracleLog.print(this, 16, 8, 32, "OracleTypeUPT.unpickle81rec(" + context + ") " + this.m_fullName);
			// The first byte is either an element-null marker or the start of the image length;
			// for outType 9 the full length is read and the image skipped, otherwise the rest of
			// the length is consumed and the body parsed.
			int tmp = context.readByte_pctx();
			if (PickleContext.isElementNull_pctx((sbyte)tmp))
			{
				return null;
			}
			else if (outType == 9)
			{
				context.skip_bytes(context.readRestOfLength_pctx((sbyte)tmp));
				return null;
			}
			else
			{
				context.skipRestOfLength_pctx((sbyte)tmp);
				return unpickle81UPT( context, outType, map ) ;
			}
		}

		/// <summary>
		/// Overload for callers that have already read the first length byte and pass it in as len.
		/// </summary>
		protected internal override object unpickle81rec(PickleContext context, sbyte len, int outType, Dictionary map)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 16, 8, 32, "OracleTypeUPT.unpickle81rec(context = " + context + ", length =" + (int)len + ", m_fullName = " + m_fullName + ")");
			}
			long tmp = context.readRestOfLength_pctx(len);
			if (outType == 9)
			{
				context.skip_bytes((int)tmp);
				return null;
			}
			else
			{
				return unpickle81UPT( context, outType, map ) ;
			}
		}

		private object unpickle81UPT( PickleContext context, int outType, Dictionary map )
		{
		    STRUCT t

		    ;
			// Object types pick the mode from outType as in unpickle80rec; collections and opaque
			// types use mode 3 unless outType is 9.
			switch (m_uptCode)
			{
				case KOPU_UPT_ADT:
				{
					switch (outType)
					{
						case 1:
						{
							return (((OracleTypeADT)m_realType).unpickle81(context, null, 3, outType, map));
						}
						case 2:
						{
							t = ((OracleTypeADT)m_realType).unpickle81(context, null, 1, outType, map);
							return t != null ? t.toJdbc(map) : t;
						}
						case 9:
						{
							return (((OracleTypeADT)m_realType).unpickle81(context, null, 9, 1, map));
						}
						default:
						{
							DBError.throwSqlException(1);
							break;
						}

					}
					break;
				}
				case KOPU_UPT_COLL:
				{
					return (((OracleTypeCOLLECTION)m_realType).unpickle81(context, null, (outType != 9 ? 3 : outType), outType, map));
				}
				case KOTTCOPQ:
				{
					return (((OracleTypeOPAQUE)m_realType).unpickle81(context, null, (outType != 9 ? 3 : outType), map));
				}
				default:
				{
					DBError.throwSqlException(1, "Unrecognized UPT code");
					break;
				}

			}
			return null;
		}

		internal override StructDescriptor createStructDescriptor()
		{
			StructDescriptor result = null;
			// An unnamed type builds its descriptor straight from the real object type, while a
			// named one looks the descriptor up by m_fullName on the connection.
			if (!m_hasName)
			{
				result = new StructDescriptor((OracleTypeADT)m_realType, m_conn);
			}
			else
			{
				result = StructDescriptor.createDescriptor(m_fullName, m_conn);
			}
			return (result);
		}

		internal virtual ArrayDescriptor createArrayDescriptor()
		{
			ArrayDescriptor result = null;
			if (!m_hasName)
			{
				result = new ArrayDescriptor((OracleTypeCOLLECTION)m_realType, m_conn);
			}
			else
			{
				result = ArrayDescriptor.createDescriptor(m_fullName, m_conn);
			}
			return (result);
		}

		public virtual OracleType getRealType()
		{
			return (m_realType);
		}

		/// <summary>
		/// Both attribute accessors assume the real type is an object type.
		/// </summary>
		public override int getNumAttrs()
		{
			return (((OracleTypeADT)m_realType).getNumAttrs());
		}

		public override OracleType getAttrTypeAt(int index)
		{
			return (((OracleTypeADT)m_realType).getAttrTypeAt(index));
		}

		private void writeObject( ObjectOutputStream @out )
		{
			if ( OracleLog.TRACE )
			{
				OracleLog.print( this, 16, S_HAS_METADATA, 32, "OracleTypeUPT.writeObject()" );
			}

			// readObject reads the code byte and then the real type, the same order as written
			// here; the connection is not serialized.
			@out.writeByte( (int)m_uptCode );

			@out.writeObject( m_realType );
		}

		private void readObject( ObjectInputStream @in )
		{
			if ( OracleLog.TRACE )
			{
				OracleLog.print( this, 16, S_HAS_METADATA, 32, "OracleTypeUPT.readObject()" );
			}

			m_uptCode = (sbyte)@in.readByte();

			m_realType = (OracleNamedType) @in.readObject();
		}

		public override void setConnection( oracle.jdbc.@internal.OracleConnection conn )
		{
			// m_realType must be set here, since its connection is updated too.
			m_conn = conn;
			m_realType.setConnection( conn );
		}
	}

}
