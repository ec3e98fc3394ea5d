// Metadata of an object type (written for the port): what StructDescriptor.getMetaData returns; columns are the type's attributes, numbered from 1.
using System;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.driver
{
	[JavaInterfaces("1;oracle/jdbc/StructMetaData;")]
	public class StructMetaData : oracle.jdbc.StructMetaData
	{
		private readonly oracle.sql.StructDescriptor descriptor;
		private readonly oracle.jdbc.oracore.OracleTypeADT type;
		private readonly oracle.jdbc.oracore.OracleType[] attrTypes;

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public StructMetaData(oracle.sql.StructDescriptor desc)
		{
			if (desc == null)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(61);
			}
			descriptor = desc;
			type = desc.getOracleTypeADT();
			attrTypes = type.getAttrTypes();
		}

		/// <summary>
		/// The attribute type for a 1-based column; anything outside 1..getColumnCount raises
		/// error 3 (invalid column index).
		/// </summary>
		private oracle.jdbc.oracore.OracleType attr(int column)
		{
			if (column < 1 || column > attrTypes.Length)
			{
				oracle.jdbc.dbaccess.DBError.throwSqlException(oracle.jdbc.dbaccess.DBError.EOJ_INVALID_COLUMN_INDEX);
			}
			return attrTypes[column - 1];
		}

		public virtual int getColumnCount()
		{
			return attrTypes.Length;
		}

		public virtual int getLocalColumnCount()
		{
			return descriptor.getLocalAttributeCount();
		}

		public virtual bool isInherited(int column)
		{
			attr(column);
			return column <= attrTypes.Length - descriptor.getLocalAttributeCount();
		}

		public virtual string getAttributeJavaName(int column)
		{
			attr(column);
			return descriptor.getAttributeJavaName(column - 1);
		}

		public virtual bool isAutoIncrement(int column)
		{
			attr(column);
			return false;
		}

		public virtual bool isCaseSensitive(int column)
		{
			int code = getColumnType(column);
			return code == oracle.jdbc.OracleTypes.CHAR || code == oracle.jdbc.OracleTypes.VARCHAR || code == oracle.jdbc.OracleTypes.CLOB;
		}

		public virtual bool isSearchable(int column)
		{
			attr(column);
			return false;
		}

		public virtual bool isCurrency(int column)
		{
			int code = getColumnType(column);
			return code == oracle.jdbc.OracleTypes.NUMERIC || code == oracle.jdbc.OracleTypes.DECIMAL;
		}

		/// <summary>
		/// Attributes of an object type may always be null.
		/// </summary>
		public virtual int isNullable(int column)
		{
			attr(column);
			return 1;
		}

		public virtual bool isSigned(int column)
		{
			return isCurrency(column) || getColumnType(column) == oracle.jdbc.OracleTypes.FLOAT;
		}

		public virtual int getColumnDisplaySize(int column)
		{
			oracle.jdbc.oracore.OracleType t = attr(column);
			return (t is oracle.jdbc.oracore.OracleTypeCHAR) ? ((oracle.jdbc.oracore.OracleTypeCHAR) t).getLength() : t.getPrecision();
		}

		public virtual string getColumnLabel(int column)
		{
			return getColumnName(column);
		}

		public virtual string getColumnName(int column)
		{
			attr(column);
			return type.getAttributeName(column);
		}

		public virtual string getSchemaName(int column)
		{
			oracle.jdbc.oracore.OracleType t = attr(column);
			return (t is oracle.jdbc.oracore.OracleNamedType) ? ((oracle.jdbc.oracore.OracleNamedType) t).getSchemaName() : "";
		}

		public virtual int getPrecision(int column)
		{
			return attr(column).getPrecision();
		}

		public virtual int getScale(int column)
		{
			return attr(column).getScale();
		}

		public virtual string getTableName(int column)
		{
			attr(column);
			return "";
		}

		public virtual string getCatalogName(int column)
		{
			attr(column);
			return "";
		}

		public virtual int getColumnType(int column)
		{
			return attr(column).getTypeCode();
		}

		public virtual string getColumnTypeName(int column)
		{
			attr(column);
			return type.getAttributeType(column);
		}

		public virtual bool isReadOnly(int column)
		{
			attr(column);
			return false;
		}

		public virtual bool isWritable(int column)
		{
			attr(column);
			return true;
		}

		public virtual bool isDefinitelyWritable(int column)
		{
			attr(column);
			return false;
		}

		public virtual bool isNCHAR(int column)
		{
			return attr(column).isNCHAR();
		}

		/// <summary>
		/// The Java class an attribute value comes back as through getObject.
		/// </summary>
		public virtual string getColumnClassName(int column)
		{
			switch (getColumnType(column))
			{
				case oracle.jdbc.OracleTypes.CHAR:
				case oracle.jdbc.OracleTypes.VARCHAR:
					return "java.lang.String";
				case oracle.jdbc.OracleTypes.NUMERIC:
				case oracle.jdbc.OracleTypes.DECIMAL:
				case oracle.jdbc.OracleTypes.FLOAT:
				case oracle.jdbc.OracleTypes.INTEGER:
					return "java.math.BigDecimal";
				case oracle.jdbc.OracleTypes.DATE:
				case oracle.jdbc.OracleTypes.TIMESTAMP:
					return "java.sql.Timestamp";
				case oracle.jdbc.OracleTypes.RAW:
				case oracle.jdbc.OracleTypes.VARBINARY:
					return "[B";
				case oracle.jdbc.OracleTypes.STRUCT:
					return "java.sql.Struct";
				case oracle.jdbc.OracleTypes.ARRAY:
					return "java.sql.Array";
				case oracle.jdbc.OracleTypes.REF:
					return "java.sql.Ref";
				case oracle.jdbc.OracleTypes.BLOB:
					return "java.sql.Blob";
				case oracle.jdbc.OracleTypes.CLOB:
					return "java.sql.Clob";
				default:
					return "java.lang.Object";
			}
		}

		/// <summary>
		/// As getColumnClassName, but naming the oracle.sql class the attribute's Datum has.
		/// </summary>
		public virtual string getOracleColumnClassName(int column)
		{
			switch (getColumnType(column))
			{
				case oracle.jdbc.OracleTypes.CHAR:
				case oracle.jdbc.OracleTypes.VARCHAR:
					return "oracle.sql.CHAR";
				case oracle.jdbc.OracleTypes.NUMERIC:
				case oracle.jdbc.OracleTypes.DECIMAL:
				case oracle.jdbc.OracleTypes.FLOAT:
				case oracle.jdbc.OracleTypes.INTEGER:
					return "oracle.sql.NUMBER";
				case oracle.jdbc.OracleTypes.DATE:
					return "oracle.sql.DATE";
				case oracle.jdbc.OracleTypes.TIMESTAMP:
					return "oracle.sql.TIMESTAMP";
				case oracle.jdbc.OracleTypes.RAW:
				case oracle.jdbc.OracleTypes.VARBINARY:
					return "oracle.sql.RAW";
				case oracle.jdbc.OracleTypes.STRUCT:
					return "oracle.sql.STRUCT";
				case oracle.jdbc.OracleTypes.ARRAY:
					return "oracle.sql.ARRAY";
				case oracle.jdbc.OracleTypes.REF:
					return "oracle.sql.REF";
				case oracle.jdbc.OracleTypes.BLOB:
					return "oracle.sql.BLOB";
				case oracle.jdbc.OracleTypes.CLOB:
					return "oracle.sql.CLOB";
				case oracle.jdbc.OracleTypes.BFILE:
					return "oracle.sql.BFILE";
				default:
					return "oracle.sql.Datum";
			}
		}
	}
}
