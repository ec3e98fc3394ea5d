// Base of the object-type descriptors (written for the port): what OracleTypeCHAR, NUMBER, DATE, RAW, the named types and the pickler expect of every type.
using System;
using java.io;
using java.util;
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;
using oracle.sql;

namespace oracle.jdbc.oracore
{
	/// <summary>
	/// Describes one SQL type inside an object image: how to turn Java values into Datums, how to
	/// pickle a Datum into the 8.1 image format and how to read it back. The scalar types only
	/// supply toDatum and toObject; reading and writing a plain length-prefixed value is done
	/// here.
	/// </summary>
	[JavaInterfaces("1;java/io/Serializable;")]
	public abstract class OracleType : Serializable
	{
		public const int STYLE_ARRAY_LENGTH = 0;
		public const int STYLE_DATUM = 1;
		public const int STYLE_JAVA = 2;
		public const int STYLE_RAWBYTE = 3;
		public const int STYLE_INT = 4;
		public const int STYLE_DOUBLE = 5;
		public const int STYLE_FLOAT = 6;
		public const int STYLE_LONG = 7;
		public const int STYLE_SHORT = 8;
		public const int STYLE_SKIP = 9;
		public const int FORMAT_ADT_ATTR = 1;
		public const int FORMAT_COLL_ELEM = 2;
		public const int FORMAT_COLL_ELEM_NO_INDICATOR = 3;

		/// <summary>
		/// The JDBC type code (OracleTypes), or 0 when the subclass answers getTypeCode itself.
		/// </summary>
		internal int m_typeCode;
		/// <summary>
		/// The server's internal type code, kept for copies of the descriptor.
		/// </summary>
		internal int m_dbtypeCode;
		/// <summary>
		/// Where this attribute's null indicator and its entry in the 8.0 linear data stream sit,
		/// set by parseTDSrec.
		/// </summary>
		internal int null_offset;
		internal int lds_offset;
		/// <summary>
		/// Size and alignment in the linear data stream, read from the FDO on first use.
		/// </summary>
		internal int size_for_lds;
		internal int align_for_lds;

		public OracleType()
		{
		}

		public OracleType(int typeCode)
		{
			m_typeCode = typeCode;
		}

		/// <summary>
		/// Converts one Java value to the Datum of this type (null gives null).
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public abstract Datum toDatum(object obj, oracle.jdbc.@internal.OracleConnection conn);

		/// <summary>
		/// Converts the elements of an object array, starting at the one-based beginIdx; count -1
		/// takes every element from there. Null input gives null.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual Datum[] toDatumArray(object obj, oracle.jdbc.@internal.OracleConnection conn, long beginIdx, int count)
		{
			if (obj == null)
			{
				return null;
			}
			if (!(obj is object[]))
			{
				DBError.throwSqlException(59, obj);
				return null;
			}
			object[] values = (object[])obj;
			int length = (count == -1) ? (int)(values.Length - beginIdx + 1) : (int)java.lang.Math.min(values.Length - beginIdx + 1, (long)count);
			if (length < 0)
			{
				length = 0;
			}
			Datum[] result = new Datum[length];
			for (int i = 0; i < length; i++)
			{
				result[i] = toDatum(values[(int)(beginIdx + i - 1)], conn);
			}
			return result;
		}

		/// <summary>
		/// The java.sql.Types / OracleTypes code; scalar types without one answer OTHER.
		/// </summary>
		public virtual int getTypeCode()
		{
			return (m_typeCode != 0) ? m_typeCode : oracle.jdbc.OracleTypes.OTHER;
		}

		public virtual bool isObjectType()
		{
			return false;
		}

		public virtual bool isNCHAR()
		{
			return false;
		}

		public virtual int getPrecision()
		{
			return 0;
		}

		public virtual int getScale()
		{
			return 0;
		}

		public virtual bool isInHierarchyOf(OracleType t)
		{
			return false;
		}

		public virtual bool isInHierarchyOf(StructDescriptor s)
		{
			return false;
		}

		/// <summary>
		/// Only named types have a descriptor.
		/// </summary>
		public virtual TypeDescriptor getTypeDescriptor()
		{
			return null;
		}

		/// <summary>
		/// Scalar types keep no connection; the named types store it.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void setConnection(oracle.jdbc.@internal.OracleConnection conn)
		{
		}

		/// <summary>
		/// A scalar attribute takes the next null indicator and the next linear data stream slot;
		/// types with more in their TDS record (length, precision, charset) read it after calling
		/// this.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual void parseTDSrec(StreamInfo stream)
		{
			null_offset = stream.null_offset;
			lds_offset = stream.lds_offset;
			stream.null_offset++;
			stream.lds_offset++;
		}

		/// <summary>
		/// Size and alignment in the 8.0 linear data stream come from the type's own FDO entry;
		/// only the types that have one (NUMBER, DATE, FLOAT) answer.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getSizeLDS(sbyte[] fdo)
		{
			DBError.throwSqlException(23, "getSizeLDS");
			return 0;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public virtual int getAlignLDS(sbyte[] fdo)
		{
			DBError.throwSqlException(23, "getAlignLDS");
			return 0;
		}

		/// <summary>
		/// Turns the bytes of one value into the object asked for by style (STYLE_*).
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		protected internal virtual object toObject(sbyte[] bytes, int style, Dictionary map)
		{
			DBError.throwSqlException(23, "toObject");
			return null;
		}

		/// <summary>
		/// Reading from the 8.0 image depends on the type's layout, so each type supplies it.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		protected internal virtual object unpickle80rec(UnpickleContext context, int format, int style, Dictionary map)
		{
			DBError.throwSqlException(23, "unpickle80rec");
			return null;
		}

		/// <summary>
		/// Reads one length-prefixed value from the 8.1 image; an element-null length gives null.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		protected internal virtual object unpickle81rec(PickleContext context, int style, Dictionary map)
		{
			sbyte[] bytes = context.readDataValue_pctx();
			if (bytes == null)
			{
				return null;
			}
			return toObject(bytes, style, map);
		}

		/// <summary>
		/// Same, when the caller has already read the first length byte.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		protected internal virtual object unpickle81rec(PickleContext context, sbyte lengthByte, int style, Dictionary map)
		{
			sbyte[] bytes = context.readDataValue_pctx(lengthByte);
			return toObject(bytes, style, map);
		}

		/// <summary>
		/// Writes the value's length and bytes; returns the number of bytes written.
		/// </summary>
		[JavaThrownExceptions("1;java/sql/SQLException;")]
		protected internal virtual int pickle81(PickleContext context, Datum data)
		{
			sbyte[] bytes = data.shareBytes();
			int written = context.writeLength_pctx(bytes.Length);
			written += context.write_data_pctx(bytes);
			return written;
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
