/*
 * Holds an immutable description of one attribute: an optional SQL column name, a required SQL
 * type string, a DataType, an optional flag and an optional ordinal position. Outside code builds
 * an instance only through create. Each setter returns a new instance with one field replaced and
 * runs the same non-null checks, so sqlType and type are never null in any instance. Equality
 * compares the five fields one by one and treats nulls on both sides as equal. The hash is
 * computed on the first GetHashCode call and cached in a mutable field.
 */
using System;
using System.Text;
using schema.runtime.err;
using genrap.odl.intf.types.datatypes;

namespace genrap.odl.intf.types.erschema
{
    /// AttrCompact
    public class AttrCompact : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the hash mix, and also the value stored when the mix happens to come out as
        /// zero.
        /// </summary>
        private static readonly int TYPE_HASH = -1937719342;

        /// <summary>
        /// Cached hash code, where 0 means "not computed yet". GetHashCode fills it on its first
        /// call and reuses it afterwards, which works because every other field is readonly.
        /// </summary>
        private int hash = 0;

        private readonly string sqlCol;
        private readonly string sqlType;
        private readonly genrap.odl.intf.types.datatypes.DataType type;
        private readonly bool optional;
        /// <summary>
        /// A boxed integer so that null can mean "no ordinal position". The try- prefix on its
        /// getter marks that null is a normal result.
        /// </summary>
        private readonly java.lang.Integer ordinalPos;

        private AttrCompact(string sqlCol, string sqlType, genrap.odl.intf.types.datatypes.DataType type, bool optional, java.lang.Integer ordinalPos) {
            this.sqlCol = sqlCol;
            this.sqlType = sqlType;
            this.type = type;
            this.optional = optional;
            this.ordinalPos = ordinalPos;
        }

        /// <summary>
        /// Only sqlType and type are checked; sqlColOrNull and ordinalPosOrNull may be null. A null
        /// sqlType or type makes SchemaException.ensure fail before any instance exists.
        /// </summary>
        public static AttrCompact create(string sqlColOrNull, string sqlType, genrap.odl.intf.types.datatypes.DataType type, bool optional, java.lang.Integer ordinalPosOrNull) {
            SchemaException.ensure(sqlType != null);
            SchemaException.ensure(type != null);
            SchemaException.ensure(optional || true);
            return new AttrCompact(sqlColOrNull, sqlType, type, optional, ordinalPosOrNull);
        }

        public virtual string tryGetSqlCol() {
            return this.sqlCol;
        }

        public virtual string getSqlType() {
            return this.sqlType;
        }

        public virtual genrap.odl.intf.types.datatypes.DataType getType() {
            return this.type;
        }

        public virtual bool getOptional() {
            return this.optional;
        }

        public virtual java.lang.Integer tryGetOrdinalPos() {
            return this.ordinalPos;
        }

        /// <summary>
        /// Copy-on-write: the receiver is left unchanged and the result shares every other field
        /// with it. Callers must use the returned instance.
        /// </summary>
        public virtual AttrCompact setSqlCol(string sqlColOrNull) {
            return new AttrCompact(sqlColOrNull, this.sqlType, this.type, this.optional, this.ordinalPos);
        }

        public virtual AttrCompact setSqlType(string sqlType) {
            SchemaException.ensure(sqlType != null);
            return new AttrCompact(this.sqlCol, sqlType, this.type, this.optional, this.ordinalPos);
        }

        public virtual AttrCompact setType(genrap.odl.intf.types.datatypes.DataType type) {
            SchemaException.ensure(type != null);
            return new AttrCompact(this.sqlCol, this.sqlType, type, this.optional, this.ordinalPos);
        }

        public virtual AttrCompact setOptional(bool optional) {
            SchemaException.ensure(optional || true);
            return new AttrCompact(this.sqlCol, this.sqlType, this.type, optional, this.ordinalPos);
        }

        public virtual AttrCompact setOrdinalPos(java.lang.Integer ordinalPosOrNull) {
            return new AttrCompact(this.sqlCol, this.sqlType, this.type, this.optional, ordinalPosOrNull);
        }

        public override Boolean Equals(Object obj) {
            return (obj is AttrCompact && eq((AttrCompact)obj));
        }

        /// <summary>
        /// A null argument gives false and the same reference gives true. Otherwise all five field
        /// comparisons must pass, and the || chain stops at the first field that differs.
        /// </summary>
        public virtual Boolean eq(AttrCompact obj) {
            if (obj == null) {
                return false;
            }
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            if (!eqSqlCol(this, obj) || !eqSqlType(this, obj) || !eqType(this, obj) || !eqOptional(this, obj) || !eqOrdinalPos(this, obj)) {
                return false;
            }
            return true;
        }

        private static bool eqSqlCol(AttrCompact o1, AttrCompact o2) {
            string sqlCol1 = o1.tryGetSqlCol();
            string sqlCol2 = o2.tryGetSqlCol();
            if (sqlCol1 == null) {
                if (sqlCol2 != null) {
                    return false;
                }
            } else {
                if (sqlCol2 == null || !sqlCol1.Equals(sqlCol2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqSqlType(AttrCompact o1, AttrCompact o2) {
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

        private static bool eqType(AttrCompact o1, AttrCompact o2) {
            genrap.odl.intf.types.datatypes.DataType type1 = o1.getType();
            genrap.odl.intf.types.datatypes.DataType type2 = o2.getType();
            if (type1 == null) {
                if (type2 != null) {
                    return false;
                }
            } else {
                // DataType values are compared with their own eq method, not with Equals, so
                // equality depends on how DataType.eq defines it.
                if (type2 == null || !type1.eq(type2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqOptional(AttrCompact o1, AttrCompact o2) {
            bool optional1 = o1.getOptional();
            bool optional2 = o2.getOptional();
            return (optional1 == optional2);
        }

        private static bool eqOrdinalPos(AttrCompact o1, AttrCompact o2) {
            java.lang.Integer ordinalPos1 = o1.tryGetOrdinalPos();
            java.lang.Integer ordinalPos2 = o2.tryGetOrdinalPos();
            if (ordinalPos1 == null) {
                if (ordinalPos2 != null) {
                    return false;
                }
            } else {
                // Compares the boxed values with Integer.Equals, not by reference, so two
                // separately boxed 3s count as equal.
                if (ordinalPos2 == null || !ordinalPos1.Equals(ordinalPos2)) {
                    return false;
                }
            }
            return true;
        }

        public override string ToString() {
            StringBuilder sb = new StringBuilder();
            sb.Append("{");
            sb.Append("sqlCol=");
            sb.Append(this.tryGetSqlCol() ?? "null");
            sb.Append(", ");
            sb.Append("sqlType=");
            sb.Append(this.getSqlType());
            sb.Append(", ");
            sb.Append("type=");
            sb.Append(this.getType());
            sb.Append(", ");
            sb.Append("optional=");
            sb.Append(this.getOptional() ? "true" : "false");
            sb.Append(", ");
            sb.Append("ordinalPos=");
            // The cast to object lets ?? combine the Integer with the string "null". A missing
            // position prints as "ordinalPos=null", just as a missing column prints "sqlCol=null"
            // above.
            sb.Append((object)this.tryGetOrdinalPos() ?? "null");
            sb.Append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // Each field's hash gets its own fixed offset before it is XORed in, and a null
                // field contributes the bare offset. For example, a null sqlCol XORs in
                // 2075531810.
                h ^= (sqlCol != null ? com.ms.vjsharp.lang.StringImpl.hashCode(sqlCol) + 2075531810 : 2075531810);
                h ^= (com.ms.vjsharp.lang.StringImpl.hashCode(sqlType) + -82507048);
                h ^= (type.GetHashCode() + -605623158);
                // The constant for true is the bitwise complement of the one for false:
                // ~1578401615 = -1578401616.
                h ^= (!optional ? 1578401615 : -1578401616);
                h ^= (ordinalPos != null ? ordinalPos.GetHashCode() + 2099036019 : 2099036019);
                // A mix that comes out as zero is replaced by TYPE_HASH, so the cache's 0 still
                // means "not computed" and the work is not redone on every call.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
