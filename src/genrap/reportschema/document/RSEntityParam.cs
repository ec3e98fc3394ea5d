/*
 * Represents an immutable pair of a title string and an EntityRef, both of which create and each
 * setter require to be non-null. The setters return a new instance with one field replaced instead
 * of changing this one. Equality compares the title by string value and the ref by EntityRef.eq.
 * The hash combines both fields once and caches the result.
 */
using System;
using schema.runtime.datatypes;
using genrap.odl.intf.types.expr;
using schema.runtime.err;
namespace genrap.reportschema.document {
    public class RSEntityParam : ImmObject {
        private const int TYPE_HASH = -1820093079;
        /// <summary>
        /// Cached hash; 0 marks it as not yet computed.
        /// </summary>
        private int hash;
        private readonly string title;
        private readonly EntityRef @ref;
        /// <summary>
        /// Private, so values arrive only through create and the setters, which check for null
        /// first.
        /// </summary>
        private RSEntityParam(string title, EntityRef @ref) {
            hash = 0;
            this.title = title;
            this.@ref = @ref;
        }
        public static RSEntityParam create(string title, EntityRef @ref) {
            SchemaException.ensure(title != null);
            SchemaException.ensure(@ref != null);
            return new RSEntityParam(title, @ref);
        }
        public virtual string getTitle() {
            return title;
        }
        public virtual EntityRef getRef() {
            return @ref;
        }
        public virtual RSEntityParam setTitle(string title) {
            SchemaException.ensure(title != null);
            return new RSEntityParam(title, @ref);
        }
        public virtual RSEntityParam setRef(EntityRef @ref) {
            SchemaException.ensure(@ref != null);
            return new RSEntityParam(title, @ref);
        }
        public override bool Equals(object obj) {
            return !(obj is RSEntityParam) || !eq((RSEntityParam)obj) ? false : true;
        }
        public virtual bool eq(RSEntityParam obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // Both fields must match; the title is checked first, so eqRef is skipped when the
            // titles differ.
            return !eqTitle(this, obj) || !eqRef(this, obj) ? false : true;
        }
        private static bool eqTitle(RSEntityParam o1, RSEntityParam o2) {
            string f1 = o1.getTitle();
            string f2 = o2.getTitle();
            return f1 == null ? f2 == null ? true : false : f2 == null || !((string)f1).Equals(f2) ? false : true;
        }
        private static bool eqRef(RSEntityParam o1, RSEntityParam o2) {
            EntityRef f1 = o1.getRef();
            EntityRef f2 = o2.getRef();
            return f1 == null ? f2 == null ? true : false : f2 == null || !f1.eq(f2) ? false : true;
        }
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("title=");
            buf.append(getTitle());
            buf.append(", ");
            buf.append("ref=");
            buf.append((object)getRef());
            buf.append("}");
            return buf.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // Starts from TYPE_HASH and XORs in each field's hash plus a fixed constant
                // specific to that field.
                int sum = TYPE_HASH;
                sum ^= com.ms.vjsharp.lang.StringImpl.hashCode(title) + -1594921208;
                sum ^= @ref.GetHashCode() + 1227387203;
                // A zero result is replaced by the nonzero TYPE_HASH, so the cache test above
                // never treats a computed hash as missing.
                hash = sum != 0 ? sum : TYPE_HASH;
            }
            return hash;
        }
    }
}
