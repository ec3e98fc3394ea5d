/*
 * Pairs an optional string value with a required SQL data type as an immutable statement argument.
 * create and setType reject a null type, while a null value is accepted and stored. Every setter
 * returns a fresh instance. Equality and hashing cover both fields and treat two null values as
 * equal, and the hash is computed once and cached.
 */
using System;
using ocean.common;
using schema.runtime.err;
using java.io;
using java.lang;
using java.util;

namespace genrap.odl_sql.sql.types
{
    public class StmtArg: schema.runtime.datatypes.ImmObject
    {
        const int TYPE_HASH = -221438642;
        /// <summary>
        /// Lazily filled hash cache, where 0 marks it as empty.
        /// </summary>
        int hash;
        readonly String value;
        readonly genrap.odl.intf.types.datatypes.SqlDataType type;
        StmtArg(String value, genrap.odl.intf.types.datatypes.SqlDataType type) {
            hash = 0;
            this.value = value;
            this.type = type;
        }
        static public StmtArg create(String valueOrNull, genrap.odl.intf.types.datatypes.SqlDataType type) {
            schema.runtime.err.SchemaException.ensure(type != null);
            return new StmtArg(valueOrNull, type);
        }
        public String tryGetValue() { return value; }
        public genrap.odl.intf.types.datatypes.SqlDataType getType() { return type; }
        /// <summary>
        /// This method has no null check, so a null value is allowed and kept in the copy.
        /// </summary>
        public StmtArg setValue(String valueOrNull) {
            return new StmtArg(valueOrNull, type);
        }
        public StmtArg setType(genrap.odl.intf.types.datatypes.SqlDataType type) {
            schema.runtime.err.SchemaException.ensure(type != null);
            return new StmtArg(value, type);
        }
        public override bool Equals(Object obj) {
            return obj is StmtArg && eq((StmtArg)obj);
        }
        public bool eq(StmtArg obj) {
            if (obj == null) return false;
            if ((Object) this == (Object) obj) return true;
            return eqValue(this, obj) && eqType(this, obj);
        }
        static bool eqValue(StmtArg o1, StmtArg o2) {
            String e1 = o1.tryGetValue();
            String e2 = o2.tryGetValue();
            // Two null values are equal and a null never equals a non-null value. Otherwise the
            // strings are compared by content.
            return e1 == null ? e2 == null : e2 != null && e1.Equals((Object) e2);
        }
        static bool eqType(StmtArg o1, StmtArg o2) {
            genrap.odl.intf.types.datatypes.SqlDataType e1 = o1.getType();
            genrap.odl.intf.types.datatypes.SqlDataType e2 = o2.getType();
            return e1 == null ? e2 == null : e2 != null && e1.eq(e2);
        }
        public override String ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("value=");
            buf.append(tryGetValue());
            buf.append(", ");
            buf.append("type=");
            buf.append(getType());
            buf.append("}");
            return buf.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;
                // A null value adds only the constant -1593319903, which is the same contribution
                // as a value whose string hash is 0.
                h ^= value != null ? com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903 : -1593319903;
                h = h ^ type.GetHashCode() + -605623158;
                // A computed 0 falls back to TYPE_HASH, so the cached value never equals the empty
                // marker.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
