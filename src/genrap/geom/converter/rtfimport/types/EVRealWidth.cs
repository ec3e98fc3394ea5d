/*
 * Wraps one required Length as an immutable value. create and setWidth both reject null and build
 * a new object, so every instance holds a width. setWidth keeps nothing from the current object,
 * because the width is its only field. Equality defers to Length.eq, and the hash is cached after
 * first use.
 */
using System;

namespace genrap.geom.converter.rtfimport.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EVRealWidth : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1955955991;
        /// <summary>
        /// Cached hash, 0 until first computed.
        /// </summary>
        private int hash;
        private readonly genrap.reportschema.@base.Length width;
        private EVRealWidth(genrap.reportschema.@base.Length width) {
            this.hash = 0;
            this.width = width;
        }
        public static EVRealWidth create(genrap.reportschema.@base.Length width) {
            // A null width fails here, so every instance holds a Length and GetHashCode can call
            // it without a test.
            schema.runtime.err.SchemaException.ensure((width != null ? 1 : 0) != 0);
            return new EVRealWidth(width);
        }
        public virtual genrap.reportschema.@base.Length getWidth() {
            return this.width;
        }
        public virtual EVRealWidth setWidth(genrap.reportschema.@base.Length width) {
            schema.runtime.err.SchemaException.ensure((width != null ? 1 : 0) != 0);
            // Gives the same result as create(width); the current object serves only as the call
            // target.
            return new EVRealWidth(width);
        }
        
        public override bool Equals(System.Object obj) {
            return (obj is EVRealWidth) && eq((EVRealWidth)obj);
        }
        public virtual bool eq(EVRealWidth obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqWidth(this, obj);
        }
        private static bool eqWidth(EVRealWidth o1, EVRealWidth o2) {
            genrap.reportschema.@base.Length var0 = o1.getWidth();
            genrap.reportschema.@base.Length var1 = o2.getWidth();
            return (var0 == null) ? (var1 == null) : (var1 != null && var0.eq(var1));
        }
        
        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("width=");
            buf.append((object)this.getWidth());
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= (this.width.GetHashCode() + -1592165770);
                // If the XOR gives 0, TYPE_HASH is stored so the cache is not recomputed on every
                // call.
                this.hash = ((h != 0) ? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual new System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // Returns a shallow copy that shares the width reference and the cached hash.
            return base.MemberwiseClone();
        }
    }
}
