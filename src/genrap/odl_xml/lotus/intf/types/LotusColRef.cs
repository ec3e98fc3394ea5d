using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_xml.lotus.intf.types
{

    /// <summary>
    /// Describes one column as four strings: column name, table name, data type, and an optional
    /// precision. The name, table and type must be non-null in create and in their setters, while
    /// precision may be null everywhere. Each setter returns a new LotusColRef and leaves the
    /// receiver unchanged. Equality compares all four strings by content and treats two null
    /// precisions as equal. GetHashCode includes precision only when it is present and caches the
    /// result per instance.
    /// </summary>
    public class LotusColRef : ImmObject
    {
        const int TYPE_HASH = 79218018;
        /// <summary>
        /// Cached hash code. Zero means not computed yet, and a fresh instance, including one made
        /// by a setter, starts at zero.
        /// </summary>
        int hash;
        private readonly String colName;
        private readonly String tableName;
        private readonly String dataType;
        /// <summary>
        /// The only field allowed to be null. The null checks in equality and hashing exist for it.
        /// </summary>
        private readonly String precision;

        LotusColRef(String colName, String tableName, String dataType, String precision) : base()
        {
            this.hash = 0;
            this.colName = colName;
            this.tableName = tableName;
            this.dataType = dataType;
            this.precision = precision;
        }

        /// <summary>
        /// Only the first three arguments are checked. Passing null for precisionOrNull gives a
        /// column without a precision.
        /// </summary>
        public static LotusColRef create(String colName, String tableName, String dataType, String precisionOrNull)
        {
            SchemaException.ensure(colName != null);
            SchemaException.ensure(tableName != null);
            SchemaException.ensure(dataType != null);
            return new LotusColRef(colName, tableName, dataType, precisionOrNull);
        }

        public virtual String getColName()
        {
            return colName;
        }

        public virtual String getTableName()
        {
            return tableName;
        }

        public virtual String getDataType()
        {
            return dataType;
        }

        /// <summary>
        /// May return null, since precision is optional. Callers must check for null before using
        /// the value.
        /// </summary>
        public virtual String tryGetPrecision()
        {
            return precision;
        }

        public virtual LotusColRef setColName(String colName)
        {
            SchemaException.ensure(colName != null);
            return new LotusColRef(colName, tableName, dataType, precision);
        }

        public virtual LotusColRef setTableName(String tableName)
        {
            SchemaException.ensure(tableName != null);
            return new LotusColRef(colName, tableName, dataType, precision);
        }

        public virtual LotusColRef setDataType(String dataType)
        {
            SchemaException.ensure(dataType != null);
            return new LotusColRef(colName, tableName, dataType, precision);
        }

        /// <summary>
        /// Unlike the other setters, this one has no null check, so it can also clear the precision
        /// by passing null.
        /// </summary>
        public virtual LotusColRef setPrecision(String precisionOrNull)
        {
            return new LotusColRef(colName, tableName, dataType, precisionOrNull);
        }

        public override Boolean Equals(Object obj)
        {
            return ((obj is LotusColRef) && eq((LotusColRef)obj));
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise the four fields are
        /// compared in declaration order, and the first mismatch stops the remaining comparisons.
        /// </summary>
        public virtual Boolean eq(LotusColRef obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return (((eqColName(this, obj)) && (eqTableName(this, obj))) && ((eqDataType(this, obj)) && (eqPrecision(this, obj))));
        }

        private static Boolean eqColName(LotusColRef o1, LotusColRef o2)
        {
            String v1 = o1.getColName();
            String v2 = o2.getColName();
            return (v1 == null) ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2));
        }

        private static Boolean eqTableName(LotusColRef o1, LotusColRef o2)
        {
            String v1 = o1.getTableName();
            String v2 = o2.getTableName();
            return (v1 == null) ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2));
        }

        private static Boolean eqDataType(LotusColRef o1, LotusColRef o2)
        {
            String v1 = o1.getDataType();
            String v2 = o2.getDataType();
            return (v1 == null) ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2));
        }

        /// <summary>
        /// Two missing precisions are equal. A missing precision never equals a present one, and
        /// two present ones are compared by content.
        /// </summary>
        private static Boolean eqPrecision(LotusColRef o1, LotusColRef o2)
        {
            String v1 = o1.tryGetPrecision();
            String v2 = o2.tryGetPrecision();
            return (v1 == null) ? v2 == null : (v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2));
        }

        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("colName=");
            sb.append(getColName());
            sb.append(", ");
            sb.append("tableName=");
            sb.append(getTableName());
            sb.append(", ");
            sb.append("dataType=");
            sb.append(getDataType());
            sb.append(", ");
            sb.append("precision=");
            sb.append(tryGetPrecision());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Starts from the type constant and XORs in each string's hash plus a per-field
                // offset, so each field affects the result.
                int h = TYPE_HASH;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(colName) + -1455124261;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(tableName) + -1224996823;
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(dataType) + 289686356;
                // Precision may be null, so it is hashed only when present. Otherwise the offset
                // alone is mixed in, so a column without a precision still hashes consistently
                // with eq.
                h ^= precision != null ? com.ms.vjsharp.lang.StringImpl.hashCode(precision) + -612456146 : -612456146;
                // Zero would read as not computed and cause recalculation on every call, so
                // TYPE_HASH replaces it.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // A shallow copy through base.MemberwiseClone. The copy shares the four strings and
            // carries over the cached hash, which remains correct because the fields are the same.
            return base.MemberwiseClone();
        }
    }

}
