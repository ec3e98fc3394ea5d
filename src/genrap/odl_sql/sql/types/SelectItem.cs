/*
 * Pairs the body of a select-list entry with its SQL data type as an immutable value. Both parts
 * are required: create and the set methods reject null. Each setter keeps the other field from
 * this instance and returns a new object. eq compares item and type through their own eq methods,
 * and GetHashCode folds both field hashes into TYPE_HASH once and caches the result. ToString
 * renders the pair as {item=..., type=...}.
 */
using System;
using schema.runtime;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using genrap.odl.intf.types;
using genrap.odl.intf.types.datatypes;
using genrap.odl.intf;
using com.ms.vjsharp.lang;
using ocean.common;
using com.ms.vjsharp.util;
using java.io;
using java.util;

namespace genrap.odl_sql.sql.types {
    public class SelectItem : ImmObject {
        
        private const int TYPE_HASH = 337191503;
        /// <summary>
        /// Lazily computed hash; 0 means not computed yet.
        /// </summary>
        private int hash = 0;
        private readonly SelectItemBody item;
        private readonly SqlDataType type;
        
        /// <summary>
        /// Private, so the null checks in create and the setters cannot be bypassed.
        /// </summary>
        private SelectItem(SelectItemBody item, SqlDataType type) {
            this.item = item;
            this.type = type;
        }
        
        public static SelectItem create(SelectItemBody item, SqlDataType type) {
            SchemaException.ensure(item != null);
            SchemaException.ensure(type != null);
            return new SelectItem(item, type);
        }
        
        public virtual SelectItemBody getItem() {
            return item;
        }
        public virtual SqlDataType getType() {
            return type;
        }
        
        public virtual SelectItem setItem(SelectItemBody item) {
            SchemaException.ensure(item != null);
            // The current type is kept, so a caller whose new body needs a different type must
            // also call setType.
            return new SelectItem(item, this.type);
        }
        public virtual SelectItem setType(SqlDataType type) {
            SchemaException.ensure(type != null);
            return new SelectItem(this.item, type);
        }
        
        public override bool Equals(Object obj) {
            return obj is SelectItem && this.eq((SelectItem) obj);
        }
        
        /// <summary>
        /// Null gives false, the same reference gives true, and otherwise both fields must match.
        /// </summary>
        public virtual bool eq(SelectItem obj) {
            if (obj == null) {return false;}
            // 1. pointer comparison
            if (this == (Object)obj) {return true;}
            // 2. proper implem
            return SelectItem.eqItem(this, obj)
                && SelectItem.eqType(this, obj);
        }
        
        private static bool eqItem(SelectItem o1, SelectItem o2) {
            SelectItemBody val1 = o1.getItem();
            SelectItemBody val2 = o2.getItem();
            return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
        }
        private static bool eqType(SelectItem o1, SelectItem o2) {
            SqlDataType val1 = o1.getType();
            SqlDataType val2 = o2.getType();
            return val1 == null ? val2 == null : val2 != null && val1.eq(val2);
        }
        
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("item=");sb.append(this.getItem());
            sb.append(", ");
            sb.append("type=");sb.append(this.getType());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            // cache it only if there's a chance to result != 0
            if (hash == 0) {
                int result = TYPE_HASH;
                // Each field hash is shifted by its own constant before the XOR, so item and type
                // do not contribute symmetrically to the result.
                result ^= (item.GetHashCode() - 605955997);
                result ^= (type.GetHashCode() - 605623158);
                // A zero result is stored as TYPE_HASH so the cache test above still sees a
                // computed value.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        
        /// <summary>
        /// Returns a shallow copy that shares item and type and keeps any cached hash.
        /// </summary>
        public virtual Object MemberwiseClone() 
        {
            ObjectImpl.clone(this);
             return base.MemberwiseClone();
        }
    }
}
