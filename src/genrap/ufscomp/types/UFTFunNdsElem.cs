/*
 * Holds an immutable pair of a string key and a UFTFunNd value. Instances come only from the
 * static create factory or the setKey and setVal copy methods, and each of these rejects null
 * before calling the private constructor, so every instance holds both fields. Equality compares
 * keys by string content and values through UFTFunNd.eq. The hash code is computed lazily and
 * cached in the one mutable field.
 */
namespace genrap.ufscomp.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTFunNdsElem : ImmObject {
        
        /// <summary>
        /// Seed for the hash, and the value stored in place of a computed hash of zero, so that
        /// zero can keep meaning "not yet computed".
        /// </summary>
        private const int TYPE_HASH = 679228528;
        
        /// <summary>
        /// Cached hash; zero means GetHashCode has not run yet.
        /// </summary>
        private int hash;
        
        private readonly String key;
        
        private readonly UFTFunNd val;
        
        private UFTFunNdsElem(String key, UFTFunNd val) {
            this.hash = 0;
            this.key = key;
            this.val = val;
        }
        
        public static UFTFunNdsElem create(String key, UFTFunNd val) {
            SchemaException.ensure((key != null));
            SchemaException.ensure((val != null));
            return new UFTFunNdsElem(key, val);
        }
        
        public virtual String getKey() {
            return this.key;
        }
        
        public virtual UFTFunNd getVal() {
            return this.val;
        }
        
        /// <summary>
        /// Returns a new pair with the replaced key and the same value object; the receiver is left
        /// unchanged.
        /// </summary>
        public virtual UFTFunNdsElem setKey(String key) {
            SchemaException.ensure((key != null));
            return new UFTFunNdsElem(key, this.val);
        }
        
        public virtual UFTFunNdsElem setVal(UFTFunNd val) {
            SchemaException.ensure((val != null));
            return new UFTFunNdsElem(this.key, val);
        }
        
        public override bool Equals(Object obj) {
            return ((obj is UFTFunNdsElem) 
                        && this.eq(((UFTFunNdsElem)(obj))));
        }
        
        /// <summary>
        /// A null argument gives false and the same reference gives true, both without touching the
        /// fields; otherwise key and value must both match.
        /// </summary>
        public virtual bool eq(UFTFunNdsElem obj) {
            if ((null == obj)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (UFTFunNdsElem.eqKey(this, obj) 
                        && UFTFunNdsElem.eqVal(this, obj));
        }
        
        private static bool eqKey(UFTFunNdsElem o1, UFTFunNdsElem o2) {
            String k1 = o1.getKey();
            String k2 = o2.getKey();
            if ((k1 == null)) {
                return (k2 == null);
            }
            return ((k2 != null) 
                        && StringImpl.equals(((String)(k1)), ((Object)(k2))));
        }
        
        private static bool eqVal(UFTFunNdsElem o1, UFTFunNdsElem o2) {
            UFTFunNd v1 = o1.getVal();
            UFTFunNd v2 = o2.getVal();
            if ((v1 == null)) {
                return (v2 == null);
            }
            return ((v2 != null) 
                        && v1.eq(v2));
        }
        
        /// <summary>
        /// Produces text such as {key=k, val=...}, where the value part is the UFTFunNd's own
        /// string form.
        /// </summary>
        public override String ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("key=");
            sb.append(this.getKey());
            sb.append(", ");
            sb.append("val=");
            sb.append(((Object)(this.getVal())));
            sb.append("}");
            return sb.ToString();
        }
        
        /// <summary>
        /// XORs each field's hash, shifted by a fixed offset, into TYPE_HASH and caches the result.
        /// If the XOR comes out 0, TYPE_HASH is stored instead, so later calls still see a computed
        /// value and skip the work.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = UFTFunNdsElem.TYPE_HASH;
                tmp = (tmp ^ (StringImpl.hashCode(this.key) + 1227380495));
                tmp = (tmp ^ (this.val.GetHashCode() + 1227390929));
                this.hash = (((tmp == 0)) 
                            ? UFTFunNdsElem.TYPE_HASH : tmp);
            }
            return this.hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
