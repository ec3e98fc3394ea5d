/*
 * Holds an immutable mapping of one attribute onto SQL: a required column name, a required SQL
 * type string and an optional ordinal position. create and each setter check the same non-null
 * rules. Each setter returns a new instance with one field replaced. Equality compares all three
 * fields and treats nulls on both sides as equal. The hash is computed on the first GetHashCode
 * call and cached, and zero is reserved to mean "not computed".
 */
using System;
using System.Text;
using schema.runtime.err;

namespace genrap.odl.intf.types.erschema
{
    /// AttrSQLMapping
    public class AttrSQLMapping : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the hash mix, and also the replacement value when the mix comes out as zero.
        /// </summary>
        private static readonly int TYPE_HASH = -1065714671;

        /// <summary>
        /// Cached hash code, where 0 means "not computed yet". It is filled by GetHashCode.
        /// </summary>
        private int hash = 0;

        private readonly string sqlColumn;
        private readonly string sqlType;
        private readonly java.lang.Integer ordinalPos;

        private AttrSQLMapping(string sqlColumn, string sqlType, java.lang.Integer ordinalPos) {
            this.sqlColumn = sqlColumn;
            this.sqlType = sqlType;
            this.ordinalPos = ordinalPos;
        }

        /// <summary>
        /// sqlColumn and sqlType must be non-null. The ordinal position may be null, which means it
        /// has no position.
        /// </summary>
        public static AttrSQLMapping create(string sqlColumn, string sqlType, java.lang.Integer ordinalPosOrNull) {
            SchemaException.ensure(sqlColumn != null);
            SchemaException.ensure(sqlType != null);
            return new AttrSQLMapping(sqlColumn, sqlType, ordinalPosOrNull);
        }

        public virtual string getSqlColumn() {
            return this.sqlColumn;
        }

        public virtual string getSqlType() {
            return this.sqlType;
        }

        public virtual java.lang.Integer tryGetOrdinalPos() {
            return this.ordinalPos;
        }

        /// <summary>
        /// Returns a copy with only the column changed and leaves the receiver untouched. It
        /// repeats create's null check, so no instance can hold a null column.
        /// </summary>
        public virtual AttrSQLMapping setSqlColumn(string sqlColumn) {
            SchemaException.ensure(sqlColumn != null);
            return new AttrSQLMapping(sqlColumn, this.sqlType, this.ordinalPos);
        }

        public virtual AttrSQLMapping setSqlType(string sqlType) {
            SchemaException.ensure(sqlType != null);
            return new AttrSQLMapping(this.sqlColumn, sqlType, this.ordinalPos);
        }

        public virtual AttrSQLMapping setOrdinalPos(java.lang.Integer ordinalPosOrNull) {
            return new AttrSQLMapping(this.sqlColumn, this.sqlType, ordinalPosOrNull);
        }

        public override Boolean Equals(Object obj) {
            return (obj is AttrSQLMapping && eq((AttrSQLMapping)obj));
        }

        public virtual Boolean eq(AttrSQLMapping obj) {
            if (obj == null) {
                return false;
            }
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            // A null argument gives false and the same reference gives true. Otherwise column,
            // type and position must all match, checked in that order.
            if (!eqSqlColumn(this, obj) || !eqSqlType(this, obj) || !eqOrdinalPos(this, obj)) {
                return false;
            }
            return true;
        }

        private static bool eqSqlColumn(AttrSQLMapping o1, AttrSQLMapping o2) {
            string sqlColumn1 = o1.getSqlColumn();
            string sqlColumn2 = o2.getSqlColumn();
            if (sqlColumn1 == null) {
                if (sqlColumn2 != null) {
                    return false;
                }
            } else {
                if (sqlColumn2 == null || !sqlColumn1.Equals(sqlColumn2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqSqlType(AttrSQLMapping o1, AttrSQLMapping o2) {
            string sqlType1 = o1.getSqlType();
            string sqlType2 = o2.getSqlType();
            if (sqlType1 == null) {
                if (sqlType2 != null) {
                    return false;
                }
            } else {
                if (sqlType2 == null || !sqlType1.Equals(sqlType2)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A null position only equals another null position. Non-null positions are compared by
        /// value through Integer.Equals.
        /// </summary>
        private static bool eqOrdinalPos(AttrSQLMapping o1, AttrSQLMapping o2) {
            java.lang.Integer ordinalPos1 = o1.tryGetOrdinalPos();
            java.lang.Integer ordinalPos2 = o2.tryGetOrdinalPos();
            if (ordinalPos1 == null) {
                if (ordinalPos2 != null) {
                    return false;
                }
            } else {
                if (ordinalPos2 == null || !ordinalPos1.Equals(ordinalPos2)) {
                    return false;
                }
            }
            return true;
        }

        public override string ToString() {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("sqlColumn=");
            sb.Append(this.getSqlColumn());
            sb.Append(", ");
            sb.Append("sqlType=");
            sb.Append(this.getSqlType());
            sb.Append(", ");
            sb.Append("ordinalPos=");
            // The cast to object lets ?? fall back to the string "null" when no position is set.
            sb.Append((object)this.tryGetOrdinalPos() ?? "null");
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // The column and type hashes are each shifted by their own fixed offset before the
                // XOR. A null position contributes just 2099036019.
                h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(sqlColumn) + 1819074420);
                h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048);
                h ^= (ordinalPos != null ? ordinalPos.GetHashCode() + 2099036019 : 2099036019);
                // A zero mix is swapped for TYPE_HASH so the cache's 0 keeps meaning "not
                // computed".
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
