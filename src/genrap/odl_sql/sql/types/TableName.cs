/*
 * A tagged union over two ways to name a table: a plain string name (variant 0) or a UserSQLQuery
 * (variant 1), which mkUserQuery builds from a query string and a RetColOrder. The value must be
 * non-null and is read through the checked as accessors. Equality uses the variant together with
 * the value. The hash combines a variant seed with the value's hash and is cached.
 */
using System;
using ocean.common;
using schema.runtime.err;
using java.io;
using java.lang;
using java.util;

namespace genrap.odl_sql.sql.types
{
    public class TableName: schema.runtime.datatypes.ImmObject
    {
        const int TYPE_HASH = 15250265;
        int hash;
        readonly int variant;
        readonly Object value;
        TableName(int variant, Object value) {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        /// <summary>
        /// The string is stored as it is, and the constructor only rejects null.
        /// </summary>
        static public TableName createName(String value) { return new TableName(0, value); }
        static public TableName createUserQuery(UserSQLQuery value) { return new TableName(1, value); }
        static public TableName mkUserQuery(String query, RetColOrder retCols) {
            return createUserQuery(UserSQLQuery.create(query, retCols));
        }
        public bool isName() { return variant == 0; }
        public String asName() {
            schema.runtime.err.SchemaException.ensure(isName());
            return (String) value;
        }
        public bool isUserQuery() { return variant == 1; }
        public UserSQLQuery asUserQuery() {
            schema.runtime.err.SchemaException.ensure(isUserQuery());
            return (UserSQLQuery) value;
        }
        /// <summary>
        /// Throws through Err.errM when the variant is neither 0 nor 1, and otherwise has no
        /// effect.
        /// </summary>
        public void match() {
            if (isName()) { } else
            if (isUserQuery()) { } else
            { throw ocean.common.Err.errM(this); }
        }
        public void matchUnpack() {
            if (isName()) { asName(); } else
            if (isUserQuery()) { asUserQuery(); } else
            { throw ocean.common.Err.errM(this); }
        }
        public override String ToString() {
            if (isName()) { return new StringBuffer().append("name(").append(asName()).append(")").ToString(); } else
            if (isUserQuery()) { return new StringBuffer().append("userQuery(").append(asUserQuery()).append(")").ToString(); } else
            { throw SchemaException.err(); }
        }
        public bool eq(TableName obj) {
            if (obj == null) return false;
            if ((Object) this == (Object) obj) return true;
            // For variant 0 this compares the name strings by content.
            return this.variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }
        public override bool Equals(Object obj) {
            return obj is TableName && eq((TableName)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The seed is 1601 for variant 0 and 1523 for variant 1, and the value hash is
                // then XORed in.
                int h = variant * (variant - 79) + 1601;
                // A string name is hashed with StringImpl.hashCode, and any other value with
                // ObjectImpl.hashCode.
                if (value != null) { Object obj = value; h ^= !(obj is String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(obj) : com.ms.vjsharp.lang.StringImpl.hashCode((String)obj); } else h ^= TYPE_HASH;
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
