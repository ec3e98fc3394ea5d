/*
 * Maps string keys to UFFunArrayDictElem values, filing each element under the key the element
 * reports through getKey. put and remove leave the receiver unchanged and wrap the ObjectRecord
 * returned by the matching map call in a new dictionary. The constructors are private, so create
 * hands out the shared EMPTY and every other instance comes from put or remove. Equality matches
 * entries by key, whatever order they are iterated in. The hash is an order-independent XOR over
 * the values, so equal dictionaries hash alike. The hash is computed on first use and cached.
 */
namespace genrap.ufn.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFFunArrayDict : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Used as the hash whenever the XOR over the entries comes out 0, so the cached value is
        /// never 0 and a 0 in hash can mean "not computed yet".
        /// </summary>
        private const int TYPE_HASH = 2006678561;
        
        public static readonly UFFunArrayDict EMPTY = new UFFunArrayDict();
        
        private   readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        private   int hash;
        
        private   UFFunArrayDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
            hash = 0;
            this.map = map;
        }
        
        private   UFFunArrayDict() : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static   UFFunArrayDict create() {
            return UFFunArrayDict.EMPTY;
        }
        
        public virtual   bool eq(UFFunArrayDict obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // Equal sizes, together with every key here being found in obj with an equal element,
            // means both hold the same entries. Without the size check, an obj with extra keys
            // would pass.
            if ((map.size() != obj.map.size())) {
                return false;
            }
            {
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext()) {
                    object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value;
                    UFFunArrayDictElem @this = castElem(val);
                    // The lookup is by key, not by position, so the two maps may iterate in
                    // different orders and still compare equal.
                    UFFunArrayDictElem other = obj.tryGet(getKey(@this));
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
        
        private static   bool eqElem(UFFunArrayDictElem o1, UFFunArrayDictElem o2) {
            return (((o1 == null) ? (o2 == null) : ((o2 != null) && o1.eq(o2))));
        }
        
        public   override bool Equals(object obj) {
            return ((obj is UFFunArrayDict) && eq(((UFFunArrayDict)(obj))));
        }
        
        public virtual   bool hasKey(string key) {
            return map.hasField(key);
        }
        
        private static   UFFunArrayDictElem castElem(object obj) {
            return ((UFFunArrayDictElem)(obj));
        }
        
        public virtual   UFFunArrayDictElem tryGet(string key) {
            return ((UFFunArrayDictElem)(map.get(key)));
        }
        
        public virtual   UFFunArrayDictElem[] getAll() {
            // Sized from map.size() and filled in the map's iteration order, so the index resj
            // ends exactly at the array length.
            UFFunArrayDictElem[] res = new UFFunArrayDictElem[map.size()];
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
        
        public virtual   UFFunArrayDict put(UFFunArrayDictElem elem) {
            // Both the element and its key must be non-null, because the key is what the entry is
            // stored under.
            schema.runtime.err.SchemaException.ensure(((elem != null) && (getKey(elem) != null)));
            return new UFFunArrayDict(map.put(getKey(elem), elem));
        }
        
        private   string getKey(UFFunArrayDictElem elem) {
            return elem.getKey();
        }
        
        public virtual   UFFunArrayDict remove(string key) {
            schema.runtime.err.SchemaException.ensure((key != null));
            return new UFFunArrayDict(map.removeKey(key));
        }
        
        public   override string ToString() {
            UFFunArrayDictElem[] all = getAll();
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            {
                for (int i = 0; (i < all.Length); i++) {
                    UFFunArrayDictElem @this = all[i];
                    sb.append((object)@this);
                    // size() reads the same map as all.Length, so the separator is skipped only
                    // after the last element.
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
                // h starts from hash, which is 0 inside this branch. XOR ignores order: values
                // hashing to 5 and 3 give 6 in either order. A zero total, as for an empty map, is
                // replaced by TYPE_HASH so the cache never stores 0.
                int h = hash;
                {
                    java.util.Iterator iter = map.iterator();
                    while (iter.hasNext()) {
                        object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value;
                        h ^= ((((val is string)) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)(val)) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val)));
                    }
                }
                hash = (((h != 0)) ? h : TYPE_HASH);
            }
            return hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual   object MemberwiseClone() {
            // Returns the shallow base.MemberwiseClone copy, which shares map and the cached hash.
            // The value from ObjectImpl.clone is not used.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
