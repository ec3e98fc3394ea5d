/*
 * Immutable wrapper for one long width length, the payload that the column width option types
 * carry. setLen returns a new ColWidth, equality compares lengths, and ToString prints the form
 * {len=N} that the option types embed in their own text.
 */
namespace genrap.geom.clipboard.html.importHtml.to_rscontent.columnwidths.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime;
    using schema.runtime.@internal.datatypes;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ColWidth : ImmObject {
        /// <summary>
        /// Stored as given, since create and setLen set no range on it; zero or negative lengths
        /// are kept as they are.
        /// </summary>
        readonly long len;
        /// <summary>
        /// Seed for the hash code, which is computed on first use and kept in the hash field.
        /// </summary>
        const int TYPE_HASH = -586608570;
        int hash;
        ColWidth(long len) : base() {
            this.hash = 0;
            this.len = len;
        }
        public static ColWidth create(long len) {
            SchemaException.ensure(true);
            return new ColWidth(len);
        }
        public virtual long getLen() {
            return len;
        }
        public virtual ColWidth setLen(long len) {
            SchemaException.ensure(true);
            return new ColWidth(len);
        }
        public override bool Equals(Object obj) {
            return obj is ColWidth && eq((ColWidth)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // long.GetHashCode combines the two 32-bit halves of the value. For len 0 it gives
                // 0, so the hash is TYPE_HASH itself.
                hash = TYPE_HASH ^ len.GetHashCode();
            }
            return hash;
        }
        public virtual bool eq(ColWidth obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqLen(this, obj);
        }
        static bool eqLen(ColWidth o1, ColWidth o2) {
            long x1 = o1.getLen();
            long x2 = o2.getLen();
            return x1 == x2;
        }
        /// <summary>
        /// For len 42 this yields {len=42}.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("len=");
            buf.append(getLen());
            buf.append("}");
            return buf.ToString();
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            // Shallow copy through base.MemberwiseClone; the copy keeps len and any cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
