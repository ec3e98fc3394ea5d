/*
 * Represents one row of column metadata as six strings: table name, table schema, column name,
 * nullability, data type and an optional data scale. create checks that the first five are
 * non-null, and every setter returns a new row with one field replaced, so an instance never
 * changes after construction. Equality compares the fields one by one with null-aware string
 * comparison, and the hash mixes all six fields once and caches the result.
 */
using System;
namespace genrap.odl_sql.metadata.types
{
	using schema.runtime.datatypes;
	
	using schema.runtime.err;
	
	using com.ms.vjsharp.lang;
	
	using com.ms.vjsharp.cor;
	
	//----------------------------------------------------------------------
	// immutable class
	//----------------------------------------------------------------------
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColumnsRow:ImmObject
	{
		private ColumnsRow(String tableName, String tableSchema, String colName, String isNullable, String dataType, String dataScale)
		{
			// hash starts at 0, meaning not yet computed; GetHashCode fills it on its first call.
			hash = 0;
			this.tableName = tableName;
			this.tableSchema = tableSchema;
			this.colName = colName;
			this.isNullable = isNullable;
			this.dataType = dataType;
			this.dataScale = dataScale;
		}
		/// <summary>
		/// dataScaleOrNull is the only argument allowed to be null; it is stored as is and read
		/// back through tryGetDataScale.
		/// </summary>
		public static ColumnsRow create(String tableName, String tableSchema, String colName, String isNullable, String dataType, String dataScaleOrNull)
		{
			SchemaException.ensure(tableName != null);
			SchemaException.ensure(tableSchema != null);
			SchemaException.ensure(colName != null);
			SchemaException.ensure(isNullable != null);
			SchemaException.ensure(dataType != null);
			return new ColumnsRow(tableName, tableSchema, colName, isNullable, dataType, dataScaleOrNull);
		}
		public virtual String getTableName()
		{
			return tableName;
		}
		public virtual String getTableSchema()
		{
			return tableSchema;
		}
		public virtual String getColName()
		{
			return colName;
		}
		public virtual String getIsNullable()
		{
			return isNullable;
		}
		public virtual String getDataType()
		{
			return dataType;
		}
		public virtual String tryGetDataScale()
		{
			return dataScale;
		}
		public virtual ColumnsRow setTableName(String tableName)
		{
			SchemaException.ensure(tableName != null);
			// The other five fields are copied from this row, including a null data scale.
			return new ColumnsRow(tableName, this.tableSchema, this.colName, this.isNullable, this.dataType, this.dataScale);
		}
		public virtual ColumnsRow setTableSchema(String tableSchema)
		{
			SchemaException.ensure(tableSchema != null);
			return new ColumnsRow(this.tableName, tableSchema, this.colName, this.isNullable, this.dataType, this.dataScale);
		}
		public virtual ColumnsRow setColName(String colName)
		{
			SchemaException.ensure(colName != null);
			return new ColumnsRow(this.tableName, this.tableSchema, colName, this.isNullable, this.dataType, this.dataScale);
		}
		public virtual ColumnsRow setIsNullable(String isNullable)
		{
			SchemaException.ensure(isNullable != null);
			return new ColumnsRow(this.tableName, this.tableSchema, this.colName, isNullable, this.dataType, this.dataScale);
		}
		public virtual ColumnsRow setDataType(String dataType)
		{
			SchemaException.ensure(dataType != null);
			return new ColumnsRow(this.tableName, this.tableSchema, this.colName, this.isNullable, dataType, this.dataScale);
		}
		/// <summary>
		/// Unlike the other setters this one has no check, so passing null clears the data scale.
		/// </summary>
		public virtual ColumnsRow setDataScale(String dataScaleOrNull)
		{
			return new ColumnsRow(this.tableName, this.tableSchema, this.colName, this.isNullable, this.dataType, dataScaleOrNull);
		}
		public override bool Equals(Object obj)
		{
			return (obj is ColumnsRow) && eq((ColumnsRow) obj);
		}
		public virtual bool eq(ColumnsRow obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Fields are compared in declaration order and && stops at the first mismatch, so rows
			// that differ only in colName never reach the data type comparison.
			return eqTableName(this, obj) && eqTableSchema(this, obj) && eqColName(this, obj) && eqIsNullable(this, obj) && eqDataType(this, obj) && eqDataScale(this, obj);
		}
		private static bool eqTableName(ColumnsRow o1, ColumnsRow o2)
		{
			return o1.getTableName() == null?o2.getTableName() == null:o2.getTableName() == null?false:StringImpl.equals(o1.getTableName(), o2.getTableName());
		}
		private static bool eqTableSchema(ColumnsRow o1, ColumnsRow o2)
		{
			return o1.getTableSchema() == null?o2.getTableSchema() == null:o2.getTableSchema() == null?false:StringImpl.equals(o1.getTableSchema(), o2.getTableSchema());
		}
		private static bool eqColName(ColumnsRow o1, ColumnsRow o2)
		{
			return o1.getColName() == null?o2.getColName() == null:o2.getColName() == null?false:StringImpl.equals(o1.getColName(), o2.getColName());
		}
		private static bool eqIsNullable(ColumnsRow o1, ColumnsRow o2)
		{
			return o1.getIsNullable() == null?o2.getIsNullable() == null:o2.getIsNullable() == null?false:StringImpl.equals(o1.getIsNullable(), o2.getIsNullable());
		}
		private static bool eqDataType(ColumnsRow o1, ColumnsRow o2)
		{
			return o1.getDataType() == null?o2.getDataType() == null:o2.getDataType() == null?false:StringImpl.equals(o1.getDataType(), o2.getDataType());
		}
		private static bool eqDataScale(ColumnsRow o1, ColumnsRow o2)
		{
			// Two null scales are equal and a null against a value is unequal; otherwise
			// StringImpl.equals compares the text. The other five helpers keep the same null
			// rules, though their fields are never null.
			return o1.tryGetDataScale() == null?o2.tryGetDataScale() == null:o2.tryGetDataScale() == null?false:StringImpl.equals(o1.tryGetDataScale(), o2.tryGetDataScale());
		}
		public override System.String ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("tableName=");
			sb.append(getTableName());
			sb.append(", ");
			sb.append("tableSchema=");
			sb.append(getTableSchema());
			sb.append(", ");
			sb.append("colName=");
			sb.append(getColName());
			sb.append(", ");
			sb.append("isNullable=");
			sb.append(getIsNullable());
			sb.append(", ");
			sb.append("dataType=");
			sb.append(getDataType());
			sb.append(", ");
			sb.append("dataScale=");
			// tryGetDataScale may return null here, unlike the five getters above.
			sb.append(tryGetDataScale());
			sb.append("}");
			return sb.toString();
		}
		
		private const int TYPE_HASH = - 111108899;
		
		private int hash;
		
		private readonly String tableName;
		
		private readonly String tableSchema;
		
		private readonly String colName;
		
		private readonly String isNullable;
		
		private readonly String dataType;
		
		/// <summary>
		/// The only field that may be null.
		/// </summary>
		private readonly String dataScale;
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// TYPE_HASH seeds the value, and each field's string hash plus its own fixed
				// constant is XORed in. The five required fields are hashed without a null check
				// because create and the setters keep them non-null.
				int h = TYPE_HASH;
				h ^= StringImpl.hashCode(tableName) + - 1224996823;
				h ^= StringImpl.hashCode(tableSchema) + - 256060481;
				h ^= StringImpl.hashCode(colName) + - 1455124261;
				h ^= StringImpl.hashCode(isNullable) + - 498726917;
				h ^= StringImpl.hashCode(dataType) + 289686356;
				// A null scale contributes only the constant, which avoids a hash call on null.
				h ^= (dataScale != null)?StringImpl.hashCode(dataScale) + 388749424:388749424;
				// Zero is the not-yet-computed marker for the cached hash, so a computed 0 is
				// stored as TYPE_HASH instead.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		[JavaFlags(4227077)
		, JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
