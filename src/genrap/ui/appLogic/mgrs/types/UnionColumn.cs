/*
 * Describes one column as an immutable value made of a name, a DataType, an SQL type string and a
 * primary-key flag. create guards the three reference fields against null with
 * SchemaException.ensure, and each set* method returns a new UnionColumn with one field replaced
 * instead of changing this one. Equality compares all four fields, using DataType.eq for the type,
 * and the hash is computed once from the same fields and then cached.
 */
using System;
using genrap.odl.intf.types.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    public class UnionColumn : ImmObject
    {
        private const int TYPE_HASH = 1975723749;
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        private readonly String colName;
        private readonly DataType colType;
        private readonly String colSqlType;
        private readonly bool isPK;

        private UnionColumn(String colName, DataType colType, String colSqlType, bool isPK)
        {
            this.hash = 0;
            this.colName = colName;
            this.colType = colType;
            this.colSqlType = colSqlType;
            this.isPK = isPK;
        }

        /// <summary>
        /// Public way to build a column, since the private constructor itself checks nothing.
        /// </summary>
        public static UnionColumn create(String colName, DataType colType, String colSqlType, bool isPK)
        {
            SchemaException.ensure(!(colName == null));
            SchemaException.ensure(!(colType == null));
            SchemaException.ensure(!(colSqlType == null));
            SchemaException.ensure(true);
            return new UnionColumn(colName, colType, colSqlType, isPK);
        }

        public virtual String getColName()
        {
            return this.colName;
        }

        public virtual DataType getColType()
        {
            return this.colType;
        }

        public virtual String getColSqlType()
        {
            return this.colSqlType;
        }

        public virtual bool getIsPK()
        {
            return this.isPK;
        }

        /// <summary>
        /// Returns a copy with only the name changed and leaves the original as it is.
        /// </summary>
        public virtual UnionColumn setColName(String colName)
        {
            SchemaException.ensure(!(colName == null));
            return new UnionColumn(colName, this.colType, this.colSqlType, this.isPK);
        }

        public virtual UnionColumn setColType(DataType colType)
        {
            SchemaException.ensure(!(colType == null));
            return new UnionColumn(this.colName, colType, this.colSqlType, this.isPK);
        }

        public virtual UnionColumn setColSqlType(String colSqlType)
        {
            SchemaException.ensure(!(colSqlType == null));
            return new UnionColumn(this.colName, this.colType, colSqlType, this.isPK);
        }

        public virtual UnionColumn setIsPK(bool isPK)
        {
            SchemaException.ensure(true);
            return new UnionColumn(this.colName, this.colType, this.colSqlType, isPK);
        }

        public override bool Equals(Object obj)
        {
            return obj is UnionColumn && this.eq((UnionColumn)obj);
        }

        /// <summary>
        /// The same instance is equal at once. Otherwise all four fields must match, checked in
        /// order and stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(UnionColumn obj)
        {
            if (obj == null)
            {
                return false;
            }
            return object.ReferenceEquals(this, obj) || (UnionColumn.eqColName(this, obj) && UnionColumn.eqColType(this, obj) && UnionColumn.eqColSqlType(this, obj) && UnionColumn.eqIsPK(this, obj));
        }

        private static bool eqColName(UnionColumn o1, UnionColumn o2)
        {
            String a = o1.getColName();
            String b = o2.getColName();
            // The comparison tolerates null, though create and the setters keep the name non-null.
            return (a != null) ? (b != null && a.Equals(b)) : (b == null);
        }

        private static bool eqColType(UnionColumn o1, UnionColumn o2)
        {
            DataType a = o1.getColType();
            DataType b = o2.getColType();
            // Compares the type with DataType.eq, not with Equals.
            return (a != null) ? (b != null && a.eq(b)) : (b == null);
        }

        private static bool eqColSqlType(UnionColumn o1, UnionColumn o2)
        {
            String a = o1.getColSqlType();
            String b = o2.getColSqlType();
            return (a != null) ? (b != null && a.Equals(b)) : (b == null);
        }

        private static bool eqIsPK(UnionColumn o1, UnionColumn o2)
        {
            bool a = o1.getIsPK();
            bool b = o2.getIsPK();
            return a == b;
        }

        /// <summary>
        /// Prints as {colName=..., colType=..., colSqlType=..., isPK=true or false}, with the type
        /// shown by its own ToString.
        /// </summary>
        public override String ToString()
        {
            return new System.Text.StringBuilder().Append("{")
                .Append("colName=").Append(this.getColName())
                .Append(", colType=").Append(this.getColType())
                .Append(", colSqlType=").Append(this.getColSqlType())
                .Append(", isPK=").Append(this.getIsPK() ? "true" : "false")
                .Append("}")
                .ToString();
        }

        /// <summary>
        /// XORs each field's hash, offset by a per-field constant, into TYPE_HASH and caches the
        /// result. It calls GetHashCode on the three reference fields directly, relying on create
        /// and the setters to keep them non-null.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int num = UnionColumn.TYPE_HASH;
                num ^= (-1455124261 + this.colName.GetHashCode());
                num ^= (-1454922358 + this.colType.GetHashCode());
                num ^= (97366488 + this.colSqlType.GetHashCode());
                // The flag contributes one of two constants instead of a field hash.
                num ^= (this.isPK ? -605957643 : 605957642);
                // A result of 0 is replaced by TYPE_HASH so that the 0 sentinel in the cache field
                // keeps its meaning.
                this.hash = ((num != 0) ? num : UnionColumn.TYPE_HASH);
            }
            return this.hash;
        }
    }
}
