/*
 * Wraps a database opaque-type value as raw bytes, together with the OpaqueDescriptor that
 * interprets those bytes and the connection it belongs to. Byte and value conversions go through
 * the descriptor, which receives this object. Mapping to a Java class goes through the
 * connection's type map: toJdbc finds a class in the map, and toClass builds an instance of it
 * through an ORADataFactory. Failures are turned into SQLExceptions through DBError. The image
 * offset and length fields are set only by setImage and setImageLength and are read back
 * unchanged.
 */
using System;
using vjco=com.ms.vjsharp.cor;
using vjls=com.ms.vjsharp.lang;
using vjus=com.ms.vjsharp.util;

using java.lang;
using oracle.jdbc;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using java.util;

namespace oracle.sql
{
	public class OPAQUE : DatumWithConnection
	{
		/// <summary>
		/// Interprets the bytes: toBytes, getValue, getBytesValue and getSQLTypeName all call it,
		/// so those calls require it to be non-null.
		/// </summary>
		[vjco.JavaFlags(0)]
		internal OpaqueDescriptor m_descriptor;
		/// <summary>
		/// Value given directly by the caller; the byte-array constructor sets it to null.
		/// </summary>
		[vjco.JavaFlags(0)]
		internal SByte[] m_value;
		[vjco.JavaFlags(0)]
		internal long m_imgOffset;
		[vjco.JavaFlags(0)]
		internal long m_imgLength;
		/// <summary>
		/// Lazily cached Class for oracle.sql.OPAQUE, filled on the first toClass call that
		/// receives a non-null class.
		/// </summary>
		[vjco.JavaFlags(8)]
		internal static java.lang.Class opaqueClass;

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public OPAQUE(OpaqueDescriptor type, java.sql.Connection conn, System.Object value)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.OPAQUE( type=" + type + ", conn=" + conn + ", value=" + value + ")");
			}
			if (type != null)
			{
				this.m_descriptor = type;
			}
			else
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 64, 2, "OPAQUE.OPAQUE: Invalid argument, 'type' should not be null. An exception is thrown.");
				}
				// A null type is reported through DBError.check_error with code 61, and
				// m_descriptor stays unassigned.
				DBError.check_error(61, "OPAQUE");
			}
			setPhysicalConnectionOf(conn);
			// Only a byte array is accepted as the value; a null value also fails this test and
			// reaches the error branch.
			if (value is SByte[])
			{
				this.m_value = (SByte[]) value;
			}
			else
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 64, 2, "OPAQUE.OPAQUE: Invalid argument, the type of 'value' should be byte[]. An exception is thrown.");
				}
				DBError.throwSqlException(59, "OPAQUE()");
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.OPAQUE: return");
			}
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public OPAQUE(OpaqueDescriptor type, SByte[] bytes, java.sql.Connection conn):base(bytes)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.OPAQUE( type=" + type + ", bytes=" + bytes + ", conn=" + conn + ") -- after super() --");
			}
			setPhysicalConnectionOf(conn);
			this.m_descriptor = type;
			this.m_value = null;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.OPAQUE: return");
			}
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.String getSQLTypeName()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.getSQLTypeName()");
			}
			System.String name = m_descriptor.getName();
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.getSQLTypeName: return: " + name);
			}
			return name;
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual OpaqueDescriptor getDescriptor()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.getDescriptor(): return: " + m_descriptor);
			}
			return m_descriptor;
		}

		public virtual void setDescriptor(OpaqueDescriptor desc)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.setDescriptor( desc=" + desc + "): return");
			}
			this.m_descriptor = desc;
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual SByte[] toBytes()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.toBytes() -- no return trace --");
			}
			// Serialization is delegated to the descriptor, which reads this object's state.
			return m_descriptor.toBytes(this, false);
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.Object getValue()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.getValue() -- no return trace --");
			}
			// Conversion is done by the same descriptor call that getBytesValue uses, with the
			// result typed as Object here.
			return m_descriptor.toValue(this, false);
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual SByte[] getBytesValue()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.getBytesValue() -- no return trace --");
			}
			return m_descriptor.toValue(this, false);
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  setValue(SByte[] value)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.setValue( value=" + value + ") -- no return trace --");
			}
			// Replaces only the directly held value; the base datum's bytes are not changed.
			this.m_value = value;
		}

		public override bool isConvertibleTo(java.lang.Class jClass)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.isConvertibleTo( jClass=" + jClass + "): return: false (always)");
			}
			// Returns false for every class, including oracle.sql.OPAQUE itself.
			return false;
		}

		public override System.Object makeJdbcArray(int arraySize)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.makeJdbcArray( arraySize=" + arraySize + ") -- no return trace --");
			}
			System.Object o;
			{
				// A negative size raises NegativeArraySizeException before allocation; zero gives
				// an empty array.
				if (arraySize <= (- 1))
				{
					throw new NegativeArraySizeException();
				}
				// For example, a size of 3 gives an Object[3] whose elements are all null.
				o = new System.Object[arraySize];
			}

			return o;
		}

		public virtual Dictionary getMap()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.getMap() -- no return trace --");
			}
			// A failure to read the type map is logged and turns into a null map, which makes
			// toJdbc return this object unchanged.
			try
			{
				return getInternalConnection().getTypeMap();
			}
			catch (java.sql.SQLException e)
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 64, 32, "OPAQUE.getMap: exception caught." + e.getMessage());
				}
				return null;
			}
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override System.Object toJdbc()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.toJdbc()");
			}
			Dictionary opaquetype = getMap();
			System.Object result = toJdbc(opaquetype);
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.toJdbc: return");
			}
			return result;
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.Object toJdbc(Dictionary map)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.toJdbc( map=" + map + ")");
			}
			System.Object jdbcObj = this;
			// With no map, or no class mapped for this type, the OPAQUE itself is the JDBC object.
			if (map != null)
			{
				// The descriptor looks up the Java class mapped to its type in the given map.
				java.lang.Class jClass = m_descriptor.getClass(map);
				if (jClass != null)
				{
					jdbcObj = toClass(jClass, map);
				}
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.toJdbc: return");
			}
			return jdbcObj;
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.Object toClass(java.lang.Class clazz)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.toClass( clazz=" + clazz + ")");
			}
			// The connection's type map is fetched here; it may be null when that lookup failed.
			System.Object jdbcObj = toClass(clazz, getMap());
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.toClass: return");
			}
			return jdbcObj;
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual System.Object toClass(java.lang.Class clazz, Dictionary map)
		{
			System.Object retVal = null;
			try
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 64, 16, "OPAQUE.toClass( clazz=" + clazz + ", map=" + map + ")");
				}
				// A null class or the OPAQUE class itself means no conversion is needed, so this
				// object is returned.
				if (clazz != null && clazz != (opaqueClass != null ? opaqueClass : (opaqueClass = loadClass("oracle.sql.OPAQUE"))))
				{
					System.Object jdbcObj = null;
					// The target class is instantiated with its no-argument constructor, and the
					// new instance is used as a factory.
					System.Object instance = clazz.newInstance();
					if (instance is ORADataFactory)
					{
						ORADataFactory ordFactory = (ORADataFactory) instance;
						// The factory builds the mapped object from this OPAQUE, passing the type
						// code 2007.
						jdbcObj = ordFactory.create(this, 2007);
					}
					else
					{
						if (OracleLog.TRACE)
						{
							OracleLog.print(this, 64, 2, "OPAQUE.toClass: 'clazz' should be oracle.sql.OPAQUE or 'clazz' should have a constructor that takes an oracle.sql.OPAQUE or 'clazz' should implement ORADataFactory. Here it is not the case, thus an exception is thrown.");
						}
						// A class that does not implement ORADataFactory is rejected with error
						// 49, and the descriptor's type name is included in the error.
						DBError.throwSqlException(49, m_descriptor.getName());
					}
					retVal = jdbcObj;
				}
				else
				{
					retVal = this;
				}
			}
			catch (java.lang.InstantiationException e)
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 64, 4, "OPAQUE.toClass: exception caught and thrown." + e.getMessage());
				}
				DBError.throwSqlException(49, "InstantiationException: " + e.getMessage());
			}
			catch (java.lang.IllegalAccessException e)
			{
				if (OracleLog.TRACE)
				{
					OracleLog.print(this, 64, 4, "OPAQUE.toClass: exception caught and thrown." + e.getMessage());
				}
				DBError.throwSqlException(49, "IllegalAccessException: " + e.getMessage());
			}
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.toClass: return");
			}

			return retVal;
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  setImage(SByte[] image, long offset, long length)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.setImage( image=" + image + ", offset=" + offset + ", length=" + length + ")");
			}
			// The image array is handed to the base datum through setShareBytes, and the offset
			// and length mark the region of it that is in use.
			setShareBytes(image);
			m_imgOffset = offset;
			m_imgLength = length;
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.setImage: return");
			}
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void  setImageLength(long length)
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.setImageLength( length=" + length + "): return");
			}
			// Only the length changes; the offset and the shared bytes stay as they were.
			m_imgLength = length;
		}

		public virtual long getImageOffset()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.getImageOffset(): return: " + m_imgOffset);
			}
			return m_imgOffset;
		}

		public virtual long getImageLength()
		{
			if (OracleLog.TRACE)
			{
				OracleLog.print(this, 64, 16, "OPAQUE.getImageLength(): return: " + m_imgLength);
			}
			return m_imgLength;
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override java.sql.Connection getJavaSqlConnection()
		{
			// Delegates to the base datum with no added behavior.
			return base.getJavaSqlConnection();
		}

		[vjco.JavaThrownExceptions("1;java/sql/SQLException;")]
		public override oracle.jdbc.driver.OracleConnection getConnection()
		{
			return base.getConnection();
		}

		[vjco.JavaFlags(8)]
		internal static java.lang.Class loadClass(System.String className)
		{
			try
			{
				// A missing class becomes a NoClassDefFoundError, an unchecked error, instead of a
				// checked ClassNotFoundException.
				return java.lang.Class.forName(className);
			}
			catch (ClassNotFoundException e)
			{
				NoClassDefFoundError error = new NoClassDefFoundError(e.getMessage());
				throw error;
			}
		}
	}
}
