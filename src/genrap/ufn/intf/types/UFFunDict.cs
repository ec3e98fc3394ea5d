/*
 * Maps string keys to UFFunDictElem entries, so each key leads to a single UFFunName. Every entry
 * is stored under the key its element reports. The constructors are private, so instances come
 * only from create, which returns the shared EMPTY, or from put and remove, which wrap the
 * ObjectRecord returned by the map call in a new dictionary. Key-based equality ignores iteration
 * order, and the XOR hash is order-free as well, so equal dictionaries get equal hashes. The hash
 * is computed once and kept in the hash field.
 */
namespace genrap.ufn.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFFunDict : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Substituted when the entries' XOR is 0, so a stored hash is never 0 and 0 can mark an
        /// uncomputed cache.
        /// </summary>
        private const int TYPE_HASH = -418058748;
        
        public static readonly UFFunDict EMPTY = new UFFunDict();
        
        private   readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        private   int hash;
        
        private   UFFunDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
            hash = 0;
            this.map = map;
        }
        
        private   UFFunDict() : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static   UFFunDict create() {
            return UFFunDict.EMPTY;
        }
        
        public virtual   bool eq(UFFunDict obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Unequal sizes settle the answer without iterating. Equal sizes make the per-key
            // check below sufficient, since obj then has no keys beyond the ones found.
            if ((map.size() != obj.map.size())) {
                return false;
            }
            {
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext()) {
                    object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value;
                    UFFunDictElem @this = castElem(val);
                    // A null from tryGet counts as a missing key, and the dictionaries are
                    // unequal.
                    UFFunDictElem other = obj.tryGet(getKey(@this));
                    if ((other == null)) {
                        return false;
                    }
                    if (!eqElem(@this, other)) {
                        return false;
                    }
                }
            }
            return true;
        }
        
        private static   bool eqElem(UFFunDictElem o1, UFFunDictElem o2) {
            return (((o1 == null) ? (o2 == null) : ((o2 != null) && o1.eq(o2))));
        }
        
        public   override bool Equals(object obj) {
            return ((obj is UFFunDict) && eq(((UFFunDict)(obj))));
        }
        
        public virtual   bool hasKey(string key) {
            return map.hasField(key);
        }
        
        private static   UFFunDictElem castElem(object obj) {
            return ((UFFunDictElem)(obj));
        }
        
        public virtual   UFFunDictElem tryGet(string key) {
            return ((UFFunDictElem)(map.get(key)));
        }
        
        public virtual   UFFunDictElem[] getAll() {
            // The array has map.size() slots and is filled in the map's iteration order, not in
            // insertion or key order.
            UFFunDictElem[] res = new UFFunDictElem[map.size()];
            int resj = 0;
            {
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext()) {
                    object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value;
                    res[resj++] = castElem(val);
                }
            }
            return res;
        }
        
        public virtual   int size() {
            return map.size();
        }
        
        public virtual   UFFunDict put(UFFunDictElem elem) {
            // The element's own key must be non-null as well, because it becomes the map key.
            schema.runtime.err.SchemaException.ensure(((elem != null) && (getKey(elem) != null)));
            return new UFFunDict(map.put(getKey(elem), elem));
        }
        
        private   string getKey(UFFunDictElem elem) {
            return elem.getKey();
        }
        
        public virtual   UFFunDict remove(string key) {
            // Only the key is needed; the element stored under it is not consulted.
            schema.runtime.err.SchemaException.ensure((key != null));
            return new UFFunDict(map.removeKey(key));
        }
        
        public   override string ToString() {
            UFFunDictElem[] all = getAll();
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            {
                for (int i = 0; (i < all.Length); i++) {
                    UFFunDictElem @this = all[i];
                    sb.append((object)@this);
                    // size() and all.Length read the same map, so no ", " follows the last entry.
                    if ((i < (size() - 1))) {
                        sb.append(", ");
                    }
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        public   override int GetHashCode() {
            if ((hash == 0)) {
                // h begins at 0 here, since hash is 0 in this branch. Each value's hash is XORed
                // in, so two entries hashing to 9 and 4 give 13 in any order. A 0 total, as for
                // EMPTY, is stored as TYPE_HASH.
                int h = hash;
                {
                    java.util.Iterator iter = map.iterator();
                    while (iter.hasNext()) {
                        object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value;
                        h ^= ((((val is string)) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)(val)) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val)));
                    }
                }
                hash = (((h != 0)) ? h : UFFunDict.TYPE_HASH);
            }
            return hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual   object MemberwiseClone() {
            // Shallow copy: the copy shares map and carries the cached hash, which stays valid
            // because map is never reassigned.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
