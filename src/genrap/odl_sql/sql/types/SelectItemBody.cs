/*
 * Holds one of two alternatives for a select-list entry, a plain column or an aliased column, as a
 * variant tag plus an untyped value. createColumn and createColAlias set the tag to 0 and 1.
 * isColumn and isColAlias test the tag, and asColumn and asColAlias cast the value only after
 * checking it, so callers test before they unpack. match and matchUnpack walk the same two cases
 * and raise an error for any other tag. Equality and hashing use the tag together with the value's
 * own Equals and hash.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf;
using com.ms.vjsharp.lang;
using ocean.common;
using com.ms.vjsharp.util;
using java.io;
using java.util;

namespace genrap.odl_sql.sql.types {
    public class SelectItemBody : ImmObject {
        
        private const int TYPE_HASH = 1127288977;
        private int hash = 0;
        /// <summary>
        /// 0 for a column, 1 for an aliased column; the factories in this class produce no other
        /// value.
        /// </summary>
        private readonly int variant;
        private readonly Object value;
        
        private SelectItemBody(int variant, Object value) {
            // The null check is in the constructor, so it covers both factories.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static SelectItemBody createColumn(ColumnItem value) {
            return new SelectItemBody(0, value);
        }
        
        public static SelectItemBody createColAlias(ColumnAliasItem value) {
            return new SelectItemBody(1, value);
        }
        
        /// <summary>
        /// Builds the ColumnAliasItem from its two parts and wraps it as variant 1.
        /// </summary>
        public static SelectItemBody mkColAlias(string alias, ColumnItem expr) {
            return SelectItemBody.createColAlias(ColumnAliasItem.create(alias, expr));
        }
        
        public virtual bool isColumn() {
            return this.variant == 0;
        }
        
        /// <summary>
        /// Fails through SchemaException.ensure when the tag is not 0, before the cast is
        /// attempted.
        /// </summary>
        public virtual ColumnItem asColumn() {
            SchemaException.ensure(this.isColumn());
            return (ColumnItem) value;
        }
        
        public virtual bool isColAlias() {
            return this.variant == 1;
        }
        
        public virtual ColumnAliasItem asColAlias() {
            SchemaException.ensure(this.isColAlias());
            return (ColumnAliasItem) value;
        }
        
        public virtual void match() {
            if (this.isColumn()){}
            else if (this.isColAlias()){}
            else {throw Err.errM(this);}
        }
        
        /// <summary>
        /// Calls the matching as-method only for its tag check and cast; the returned value is
        /// discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isColumn()) {
                this.asColumn();
            }
            else if (this.isColAlias()) {
                this.asColAlias();
            }
            else {throw Err.errM(this);}
        }
        
        public override string ToString() {
            // The output has the form column(...) or colAlias(...) around the value's ToString.
            if (this.isColumn()) {return new java.lang.StringBuffer(). append("column(") . append(this.asColumn()) . append(")").ToString();}
            if (this.isColAlias()) {return new java.lang.StringBuffer(). append("colAlias(") . append(this.asColAlias()) . append(")").ToString();}
            throw SchemaException.err();
        }
        
        public virtual bool eq(SelectItemBody obj) {
            if (obj == null) {return false;}
            // 1. pointer comparison
            if (this == (Object)obj) {return true;}
            // 2. proper implem
            return variant == obj.variant
                && (value == null ? obj.value == null : value.Equals(obj.value));
        }
        
        public override bool Equals(Object obj) {
            return obj is SelectItemBody && this.eq((SelectItemBody) obj);
        }
        
        public override int GetHashCode() {
            // cache it only if there's a chance to result != 0
            if (hash == 0) {
                // 1. store the variant the same to avoid 0 result
                int result = variant * (variant - 79) + 1601; // nudge
                // 2. include the hash of the value
                if (value == null) {
                    result ^= TYPE_HASH;
                } else {
                    if (value is String) {
                        result ^= StringImpl.hashCode((String)value);
                    } else {
                        result ^= ObjectImpl.hashCode(value);
                    }
                }
                // A zero result is stored as TYPE_HASH so the cached value is never 0.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        
        public virtual Object MemberwiseClone() 
        {
            ObjectImpl.clone(this);
             return base.MemberwiseClone();
        }
    }
}
