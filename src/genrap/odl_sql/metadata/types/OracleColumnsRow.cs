/*
 * Represents one immutable row of column metadata held as strings: table name, schema, an optional
 * package, column name, nullability, data type and an optional scale. create and each set method
 * check that the five required fields are non-null. The package and scale may be null and are read
 * through tryGet methods. Set methods never modify this row; each returns a copy with one field
 * swapped. eq, GetHashCode and ToString all walk the same seven fields in the same order, so a new
 * field must be added to all three, to the constructor and to every setter.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.metadata.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OracleColumnsRow : ImmObject
	{

		/// <summary>
		/// Cached in place of the computed hash when the XOR over all fields equals 0, which keeps
		/// 0 free to mean the hash has not been computed yet.
		/// </summary>
		private const System.Int32 TYPE_HASH = 1744476411;

		/// <summary>
		/// Lazy hash cache and the only mutable field; only GetHashCode writes it.
		/// </summary>
		private System.Int32 hash;

		private readonly System.String tableName;

		private readonly System.String tableSchema;

		private readonly System.String tablePackage;

		private readonly System.String colName;

		/// <summary>
		/// Nullability is kept as a string rather than a Boolean and is compared by exact string
		/// equality, so differently spelled values make two rows unequal.
		/// </summary>
		private readonly System.String isNullable;

		private readonly System.String dataType;

		/// <summary>
		/// Optional scale, null when absent; a null scale adds only its fixed constant to the hash.
		/// </summary>
		private readonly System.String dataScale;

		/// <summary>
		/// Stores the arguments as given, without checks. Callers go through create or the set
		/// methods, which do the null checks first.
		/// </summary>
		private OracleColumnsRow(System.String tableName, System.String tableSchema, System.String tablePackage, System.String colName, System.String isNullable, System.String dataType, System.String dataScale)
		{
			this.hash = 0;
			this.tableName = tableName;
			this.tableSchema = tableSchema;
			this.tablePackage = tablePackage;
			this.colName = colName;
			this.isNullable = isNullable;
			this.dataType = dataType;
			this.dataScale = dataScale;
		}

		/// <summary>
		/// Each required argument is checked in turn with SchemaException.ensure, so the first null
		/// one fails the call before any row exists. tablePackageOrNull and dataScaleOrNull are
		/// passed through unchecked.
		/// </summary>
		public static OracleColumnsRow create(System.String tableName, System.String tableSchema, System.String tablePackageOrNull, System.String colName, System.String isNullable, System.String dataType, System.String dataScaleOrNull)
		{
			SchemaException.ensure(!((System.Object)tableName == null));
			SchemaException.ensure(!((System.Object)tableSchema == null));
			SchemaException.ensure(!((System.Object)colName == null));
			SchemaException.ensure(!((System.Object)isNullable == null));
			SchemaException.ensure(!((System.Object)dataType == null));
			return new OracleColumnsRow(tableName, tableSchema, tablePackageOrNull, colName, isNullable, dataType, dataScaleOrNull);
		}

		public virtual System.String getTableName()
		{
			return this.tableName;
		}

		public virtual System.String getTableSchema()
		{
			return this.tableSchema;
		}

		public virtual System.String tryGetTablePackage()
		{
			return this.tablePackage;
		}

		public virtual System.String getColName()
		{
			return this.colName;
		}

		public virtual System.String getIsNullable()
		{
			return this.isNullable;
		}

		public virtual System.String getDataType()
		{
			return this.dataType;
		}

		public virtual System.String tryGetDataScale()
		{
			return this.dataScale;
		}

		public virtual OracleColumnsRow setTableName(System.String tableName)
		{
			SchemaException.ensure(!((System.Object)tableName == null));
			return new OracleColumnsRow(tableName, this.tableSchema, this.tablePackage, this.colName, this.isNullable, this.dataType, this.dataScale);
		}

		public virtual OracleColumnsRow setTableSchema(System.String tableSchema)
		{
			SchemaException.ensure(!((System.Object)tableSchema == null));
			return new OracleColumnsRow(this.tableName, tableSchema, this.tablePackage, this.colName, this.isNullable, this.dataType, this.dataScale);
		}

		/// <summary>
		/// There is no null check because the package is optional; null clears it in the returned
		/// copy.
		/// </summary>
		public virtual OracleColumnsRow setTablePackage(System.String tablePackageOrNull)
		{
			return new OracleColumnsRow(this.tableName, this.tableSchema, tablePackageOrNull, this.colName, this.isNullable, this.dataType, this.dataScale);
		}

		public virtual OracleColumnsRow setColName(System.String colName)
		{
			SchemaException.ensure(!((System.Object)colName == null));
			return new OracleColumnsRow(this.tableName, this.tableSchema, this.tablePackage, colName, this.isNullable, this.dataType, this.dataScale);
		}

		public virtual OracleColumnsRow setIsNullable(System.String isNullable)
		{
			SchemaException.ensure(!((System.Object)isNullable == null));
			return new OracleColumnsRow(this.tableName, this.tableSchema, this.tablePackage, this.colName, isNullable, this.dataType, this.dataScale);
		}

		public virtual OracleColumnsRow setDataType(System.String dataType)
		{
			SchemaException.ensure(!((System.Object)dataType == null));
			return new OracleColumnsRow(this.tableName, this.tableSchema, this.tablePackage, this.colName, this.isNullable, dataType, this.dataScale);
		}

		/// <summary>
		/// Like setTablePackage, this allows a null scale, which clears the value.
		/// </summary>
		public virtual OracleColumnsRow setDataScale(System.String dataScaleOrNull)
		{
			return new OracleColumnsRow(this.tableName, this.tableSchema, this.tablePackage, this.colName, this.isNullable, this.dataType, dataScaleOrNull);
		}

		public override System.Boolean Equals(System.Object obj)
		{
			return obj is OracleColumnsRow && this.eq((OracleColumnsRow)obj);
		}

		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the seven field checks run
		/// left to right through &amp;&amp; and stop at the first field that differs, from table
		/// name first to scale last.
		/// </summary>
		public virtual System.Boolean eq(OracleColumnsRow obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((System.Object)this == (System.Object)obj)
			{
				return true;
			}
			return (((OracleColumnsRow.eqTableName(this, obj) && OracleColumnsRow.eqTableSchema(this, obj)) && OracleColumnsRow.eqTablePackage(this, obj)) && OracleColumnsRow.eqColName(this, obj)) && OracleColumnsRow.eqIsNullable(this, obj) && OracleColumnsRow.eqDataType(this, obj) && OracleColumnsRow.eqDataScale(this, obj);
		}

		/// <summary>
		/// Null-aware string comparison, repeated in every field helper below: both null is a match
		/// and one null is a mismatch. Otherwise String.Equals decides, which is ordinal and
		/// case-sensitive.
		/// </summary>
		private static System.Boolean eqTableName(OracleColumnsRow o1, OracleColumnsRow o2)
		{
			System.String obj = o1.getTableName();
			System.String str = o2.getTableName();
			if (obj == null)
			{
				if (str != null)
				{
					return false;
				}
			}
			else if (str == null || !obj.Equals(str))
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqTableSchema(OracleColumnsRow o1, OracleColumnsRow o2)
		{
			System.String obj = o1.getTableSchema();
			System.String str = o2.getTableSchema();
			if (obj == null)
			{
				if (str != null)
				{
					return false;
				}
			}
			else if (str == null || !obj.Equals(str))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The package is the first optional field, so for rows built by create this is the first
		/// helper whose null branches can actually be reached.
		/// </summary>
		private static System.Boolean eqTablePackage(OracleColumnsRow o1, OracleColumnsRow o2)
		{
			System.String obj = o1.tryGetTablePackage();
			System.String str = o2.tryGetTablePackage();
			if (obj == null)
			{
				if (str != null)
				{
					return false;
				}
			}
			else if (str == null || !obj.Equals(str))
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqColName(OracleColumnsRow o1, OracleColumnsRow o2)
		{
			System.String obj = o1.getColName();
			System.String str = o2.getColName();
			if (obj == null)
			{
				if (str != null)
				{
					return false;
				}
			}
			else if (str == null || !obj.Equals(str))
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqIsNullable(OracleColumnsRow o1, OracleColumnsRow o2)
		{
			System.String obj = o1.getIsNullable();
			System.String str = o2.getIsNullable();
			if (obj == null)
			{
				if (str != null)
				{
					return false;
				}
			}
			else if (str == null || !obj.Equals(str))
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqDataType(OracleColumnsRow o1, OracleColumnsRow o2)
		{
			System.String obj = o1.getDataType();
			System.String str = o2.getDataType();
			if (obj == null)
			{
				if (str != null)
				{
					return false;
				}
			}
			else if (str == null || !obj.Equals(str))
			{
				return false;
			}
			return true;
		}

		private static System.Boolean eqDataScale(OracleColumnsRow o1, OracleColumnsRow o2)
		{
			System.String obj = o1.tryGetDataScale();
			System.String str = o2.tryGetDataScale();
			if (obj == null)
			{
				if (str != null)
				{
					return false;
				}
			}
			else if (str == null || !obj.Equals(str))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Produces "{tableName=..., tableSchema=..., ...}" with every field in declaration order.
		/// StringBuffer appends a null package or scale as the text null.
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			stringBuffer.append("{");
			stringBuffer.append("tableName=");
			stringBuffer.append(this.getTableName());
			stringBuffer.append(", ");
			stringBuffer.append("tableSchema=");
			stringBuffer.append(this.getTableSchema());
			stringBuffer.append(", ");
			stringBuffer.append("tablePackage=");
			stringBuffer.append(this.tryGetTablePackage());
			stringBuffer.append(", ");
			stringBuffer.append("colName=");
			stringBuffer.append(this.getColName());
			stringBuffer.append(", ");
			stringBuffer.append("isNullable=");
			stringBuffer.append(this.getIsNullable());
			stringBuffer.append(", ");
			stringBuffer.append("dataType=");
			stringBuffer.append(this.getDataType());
			stringBuffer.append(", ");
			stringBuffer.append("dataScale=");
			stringBuffer.append(this.tryGetDataScale());
			stringBuffer.append("}");
			return stringBuffer.ToString();
		}

		public override System.Int32 GetHashCode()
		{
			// Starts from TYPE_HASH's value and XORs in each field's string hash plus a per-field
			// constant. A null package or scale contributes just its constant, so a null optional
			// field hashes the same as a string whose StringImpl.hashCode is 0.
			if (this.hash == 0)
			{
				System.Int32 i = 1744476411;
				i ^= StringImpl.hashCode(this.tableName) + -1224996823;
				i ^= StringImpl.hashCode(this.tableSchema) + -256060481;
				i ^= (this.tablePackage != null ? StringImpl.hashCode(this.tablePackage) + -2072159768 : -2072159768);
				i ^= StringImpl.hashCode(this.colName) + -1455124261;
				i ^= StringImpl.hashCode(this.isNullable) + -498726917;
				i ^= StringImpl.hashCode(this.dataType) + 289686356;
				i ^= (this.dataScale != null ? StringImpl.hashCode(this.dataScale) + 388749424 : 388749424);
				this.hash = (i == 0 ? OracleColumnsRow.TYPE_HASH : i);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
