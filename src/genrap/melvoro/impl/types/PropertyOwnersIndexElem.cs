/*
 * Immutable entry of PropertyOwnersIndex: a string key with an isOwner flag. create and setKey
 * reject a null key through SchemaException.ensure, and every setter returns a new object.
 * Equality requires the same key content and the same flag, and the cached hash mixes both.
 */
namespace genrap.melvoro.impl.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PropertyOwnersIndexElem : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed for the hash mix, and the value stored when the mix is 0.
        /// </summary>
        private const int TYPE_HASH = 1284996236;
        
        /// <summary>
        /// Cached hash, 0 until GetHashCode first runs.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// PropertyOwnersIndex stores this element under this key, so a copy made by setKey belongs
        /// under a different key.
        /// </summary>
        private readonly string key;
        
        private readonly bool isOwner;
        
        private PropertyOwnersIndexElem(string key, bool isOwner) {
            this.hash = 0;
            this.key = key;
            this.isOwner = isOwner;
        }
        
        /// <summary>
        /// Only the key can be null, so only the key is checked before construction.
        /// </summary>
        public static PropertyOwnersIndexElem create(string key, bool isOwner) {
            schema.runtime.err.SchemaException.ensure(((bool)((key != null) ? (true) : (false))));
            schema.runtime.err.SchemaException.ensure(true);
            return new PropertyOwnersIndexElem(key, isOwner);
        }
        
        public virtual string getKey() {
            return this.key;
        }
        
        public virtual bool getIsOwner() {
            return this.isOwner;
        }
        
        public virtual PropertyOwnersIndexElem setKey(string key) {
            schema.runtime.err.SchemaException.ensure(((bool)((key != null) ? (true) : (false))));
            return new PropertyOwnersIndexElem(key, this.isOwner);
        }
        
        public virtual PropertyOwnersIndexElem setIsOwner(bool isOwner) {
            schema.runtime.err.SchemaException.ensure(true);
            return new PropertyOwnersIndexElem(this.key, isOwner);
        }
        
        /// <summary>
        /// Null or a different type is unequal; otherwise eq compares both fields.
        /// </summary>
        public override bool Equals(object obj) {
            return ((bool)(((obj is PropertyOwnersIndexElem) && this.eq(((PropertyOwnersIndexElem)(obj)))) ? true : false));
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise the keys must match by
        /// content and the flags must be equal.
        /// </summary>
        public virtual bool eq(PropertyOwnersIndexElem obj) {
            if ((obj == null)) {
                return false;
            }
            if (((object)(this) == (object)(obj))) {
                return true;
            }
            return ((bool)(((eqKey(this, obj) && eqIsOwner(this, obj))) ? true : false));
        }
        
        private static bool eqKey(PropertyOwnersIndexElem o1, PropertyOwnersIndexElem o2) {
            string v1 = o1.getKey();
            string v2 = o2.getKey();
            // Null-aware key comparison: two nulls match and a single null does not; otherwise
            // StringImpl.equals compares content.
            return ((bool)(((v1 == null) ? ((v2 == null) ? (true) : (false)) : ((v2 != null) && com.ms.vjsharp.lang.StringImpl.equals(v1, ((object)(v2))))) ? true : false));
        }
        
        private static bool eqIsOwner(PropertyOwnersIndexElem o1, PropertyOwnersIndexElem o2) {
            bool v1 = o1.getIsOwner();
            bool v2 = o2.getIsOwner();
            return ((bool)(((v1 == v2)) ? true : false));
        }
        
        /// <summary>
        /// Produces {key=..., isOwner=...}, with the flag appended as a boolean.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer str = new java.lang.StringBuffer();
            str.append("{");
            str.append("key=");
            str.append(this.getKey());
            str.append(", ");
            str.append("isOwner=");
            str.append(this.getIsOwner());
            str.append("}");
            return str.ToString();
        }
        
        /// <summary>
        /// Starts from TYPE_HASH, XORs in the key hash plus a constant, then a constant that
        /// depends on the flag. Elements with the same key but opposite flags therefore get
        /// different hashes. A zero result is swapped for TYPE_HASH so the cache counts as filled.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int b = TYPE_HASH;
                b = (b ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.key) + 1227380495));
                b = (b ^ ((this.isOwner) ? -336101287 : 336101286));
                this.hash = ((int)((b != 0) ? (b) : (TYPE_HASH)));
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs first, with CloneNotSupportedException declared, and then the
            // base shallow copy shares the key and keeps the flag and any cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
