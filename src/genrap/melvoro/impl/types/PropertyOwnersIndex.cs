/*
 * Immutable dictionary of PropertyOwnersIndexElem values, each stored under the string its getKey
 * returns, held in an ObjectRecord. create always returns the shared EMPTY instance. put and
 * remove wrap the record the map returns in a new index and leave this instance's reference alone.
 * Equality matches entries by key regardless of order, and the cached hash XORs element hashes, so
 * it is order-independent too.
 */
namespace genrap.melvoro.impl.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PropertyOwnersIndex : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty index built on ObjectRecord.ZERO; every call to create yields this same
        /// object.
        /// </summary>
        public static readonly PropertyOwnersIndex EMPTY = new PropertyOwnersIndex();
        
        private const int TYPE_HASH = -1085705379;
        
        /// <summary>
        /// Record from element key to PropertyOwnersIndexElem; lookups, iteration and size all read
        /// it.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        /// <summary>
        /// Lazily computed hash, with 0 meaning not yet computed.
        /// </summary>
        private int hash;
        
        private PropertyOwnersIndex(schema.runtime.@internal.datatypes.ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }
        
        private PropertyOwnersIndex() : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static PropertyOwnersIndex create() {
            return EMPTY;
        }
        
        /// <summary>
        /// A size mismatch returns false at once. Then each entry of this index is looked up in obj
        /// by its element key and compared with eqElem. With equal sizes, a match for every entry
        /// on one side means both hold the same entries.
        /// </summary>
        public virtual bool eq(PropertyOwnersIndex obj) {
			PropertyOwnersIndex mSelf = this;
            if ((obj == null)) {
                return false;
            }
            if (((object)(this) == (object)(obj))) {
                return true;
            }
            if ((this.map.size() != obj.map.size())) {
                return false;
            }
            java.util.Iterator t = this.map.iterator();
            while (t.hasNext()) {
                object elem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(t.next())).value;
                PropertyOwnersIndexElem v1 = castElem(elem);
                // tryGet on obj returns null when the key is absent, and that ends the comparison
                // as unequal.
                PropertyOwnersIndexElem v2 = obj.tryGet(mSelf.getKey(v1));
                if ((v2 == null)) {
                    return false;
                }
                if (!eqElem(v1, v2)) {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Two nulls are equal and a single null is not; otherwise PropertyOwnersIndexElem.eq
        /// compares key and flag.
        /// </summary>
        private static bool eqElem(PropertyOwnersIndexElem o1, PropertyOwnersIndexElem o2) {
            return ((bool)(((o1 == null) ? ((o2 == null) ? (true) : (false)) : ((o2 != null) && o1.eq(o2))) ? true : false));
        }
        
        public override bool Equals(object obj) {
            return ((bool)(((obj is PropertyOwnersIndex) && this.eq(((PropertyOwnersIndex)(obj)))) ? true : false));
        }
        
        /// <summary>
        /// Presence test through the record's hasField; the stored value is not read.
        /// </summary>
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        private static PropertyOwnersIndexElem castElem(object obj) {
            return ((PropertyOwnersIndexElem)(obj));
        }
        
        /// <summary>
        /// Returns the element stored under key, cast from the record's value; eq treats a null
        /// result as a missing key.
        /// </summary>
        public virtual PropertyOwnersIndexElem tryGet(string key) {
            return ((PropertyOwnersIndexElem)(this.map.get(key)));
        }
        
        /// <summary>
        /// Allocates an array of map.size() slots and fills it in the record's iteration order.
        /// </summary>
        public virtual PropertyOwnersIndexElem[] getAll() {
            int v = this.map.size();
            // A negative size is turned into the same exception that a negative array length would
            // raise.
            if ((v < 0)) {
                throw new java.lang.NegativeArraySizeException();
            }
            PropertyOwnersIndexElem[] result = new PropertyOwnersIndexElem[v];
            int count = 0;
            java.util.Iterator t = this.map.iterator();
            while (t.hasNext()) {
                object elem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(t.next())).value;
                result[count++] = castElem(elem);
            }
            return result;
        }
        
        public virtual int size() {
            return this.map.size();
        }
        
        /// <summary>
        /// Stores the element under its own key, replacing any element already held there. The
        /// element and its key must be non-null, and the result is a new index.
        /// </summary>
        public virtual PropertyOwnersIndex put(PropertyOwnersIndexElem elem) {
			PropertyOwnersIndex mSelf = this;
            schema.runtime.err.SchemaException.ensure(((bool)(((((elem != null)) && mSelf.getKey(elem) != null)) ? true : false)));
            return new PropertyOwnersIndex(this.map.put(mSelf.getKey(elem), ((object)(elem))));
        }
        
        /// <summary>
        /// Key rule for this index: the element's own key field. put and eq both go through here.
        /// </summary>
        private string getKey(PropertyOwnersIndexElem elem) {
            return elem.getKey();
        }
        
        /// <summary>
        /// Rejects a null key with ensure, then wraps the record returned by removeKey.
        /// </summary>
        public virtual PropertyOwnersIndex remove(string key) {
            schema.runtime.err.SchemaException.ensure(((bool)((key != null) ? (true) : (false))));
            return new PropertyOwnersIndex(this.map.removeKey(key));
        }
        
        /// <summary>
        /// Renders elements in iteration order, separated by ", ", for example "[a, b]" for two and
        /// "[]" for none.
        /// </summary>
        public override string ToString() {
            PropertyOwnersIndexElem[] arr = this.getAll();
            java.lang.StringBuffer str = new java.lang.StringBuffer();
            str.append("[");
            for (int idx = 0; (idx < arr.Length); idx++) {
                str.append(((object)(arr[idx])));
                if ((idx < (this.size() - 1))) {
                    str.append(", ");
                }
            }
            str.append("]");
            return str.ToString();
        }
        
        /// <summary>
        /// XORs the hashes of all stored values, using StringImpl.hashCode for strings and
        /// ObjectImpl.hashCode otherwise, so entry order has no effect. b begins at the cached 0,
        /// so an empty index mixes to 0 and then stores TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int b = this.hash;
                java.util.Iterator t = this.map.iterator();
                while (t.hasNext()) {
                    object elem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(t.next())).value;
                    b = (b ^ ((elem is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(elem))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(elem)));
                }
                // Replacing a zero mix with TYPE_HASH keeps the cache from looking unfilled on the
                // next call.
                this.hash = ((int)((b != 0) ? (b) : (TYPE_HASH)));
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Calls ObjectImpl.clone, declared with CloneNotSupportedException, before the base
            // shallow copy. The copy shares the same map record.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
