/*
 * Immutable dictionary of ExcludesForEntity values, keyed by each value's entity name and stored
 * in an ObjectRecord. put and remove wrap the record returned by the map in a new dict, while this
 * instance keeps its own map reference. create hands out the shared EMPTY instance, which is built
 * on ObjectRecord.ZERO. Equality looks entries up by key, so iteration order does not matter. The
 * cached hash XORs the element hashes and is order-independent for the same reason.
 */
namespace genrap.melvoro.impl.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExcludesForEntitiesDict : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty dict; create returns this same object, so callers start from it and grow
        /// copies with put.
        /// </summary>
        public static readonly ExcludesForEntitiesDict EMPTY = new ExcludesForEntitiesDict();
        
        private const int TYPE_HASH = 1378361159;
        
        /// <summary>
        /// Entries map an entity name to its ExcludesForEntity; every lookup and iteration goes
        /// through this record.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        /// <summary>
        /// Lazily filled hash, with 0 meaning not yet computed.
        /// </summary>
        private int hash;
        
        private ExcludesForEntitiesDict(schema.runtime.@internal.datatypes.ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }
        
        private ExcludesForEntitiesDict() : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static ExcludesForEntitiesDict create() {
            return EMPTY;
        }
        
        /// <summary>
        /// Unequal sizes settle the result early. Otherwise, each entry of this dict must be found
        /// under its key in obj with an element that eqElem accepts. With equal sizes, finding
        /// every entry of one side in the other is enough for a match.
        /// </summary>
        public virtual bool eq(ExcludesForEntitiesDict obj) {
			ExcludesForEntitiesDict mSelf = this;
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
                ExcludesForEntity v1 = castElem(elem);
                // The key comes from the element's entity name. A null from tryGet is taken to
                // mean obj has no such key.
                ExcludesForEntity v2 = obj.tryGet(mSelf.getKey(v1));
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
        /// Two null elements count as equal and a single null does not; otherwise
        /// ExcludesForEntity.eq decides.
        /// </summary>
        private static bool eqElem(ExcludesForEntity o1, ExcludesForEntity o2) {
            return ((bool)(((o1 == null) ? ((o2 == null) ? (true) : (false)) : ((o2 != null) && o1.eq(o2))) ? true : false));
        }
        
        public override bool Equals(object obj) {
            return ((bool)(((obj is ExcludesForEntitiesDict) && this.eq(((ExcludesForEntitiesDict)(obj)))) ? true : false));
        }
        
        /// <summary>
        /// Checks key presence only, through the record's hasField, without reading the value.
        /// </summary>
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        private static ExcludesForEntity castElem(object obj) {
            return ((ExcludesForEntity)(obj));
        }
        
        /// <summary>
        /// Casts whatever the record stores under the key; eq relies on a null result for a key
        /// that is missing.
        /// </summary>
        public virtual ExcludesForEntity tryGet(string key) {
            return ((ExcludesForEntity)(this.map.get(key)));
        }
        
        /// <summary>
        /// Copies the values into a new array sized from map.size(), filling it in the record's
        /// iteration order.
        /// </summary>
        public virtual ExcludesForEntity[] getAll() {
            int v = this.map.size();
            // A negative size is rejected with the same exception that allocating a
            // negative-length array raises.
            if ((v < 0)) {
                throw new java.lang.NegativeArraySizeException();
            }
            ExcludesForEntity[] result = new ExcludesForEntity[v];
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
        /// Adds an element under its entity name, or replaces the element under that name. The
        /// element and its name must both be non-null, and the result is a new dict.
        /// </summary>
        public virtual ExcludesForEntitiesDict put(ExcludesForEntity elem) {
			ExcludesForEntitiesDict mSelf = this;
            schema.runtime.err.SchemaException.ensure(((bool)(((((elem != null)) && mSelf.getKey(elem) != null)) ? true : false)));
            return new ExcludesForEntitiesDict(this.map.put(mSelf.getKey(elem), ((object)(elem))));
        }
        
        /// <summary>
        /// The single place that says which field of an element serves as the key; put and eq both
        /// use it.
        /// </summary>
        private string getKey(ExcludesForEntity elem) {
            return elem.getEntityName();
        }
        
        /// <summary>
        /// A null key fails ensure. The removal itself is done by the record's removeKey, and the
        /// result wraps the new record.
        /// </summary>
        public virtual ExcludesForEntitiesDict remove(string key) {
            schema.runtime.err.SchemaException.ensure(((bool)((key != null) ? (true) : (false))));
            return new ExcludesForEntitiesDict(this.map.removeKey(key));
        }
        
        /// <summary>
        /// Renders as [e1, e2, ...]. With two elements, a separator follows index 0 only, giving
        /// "[a, b]"; an empty dict gives "[]".
        /// </summary>
        public override string ToString() {
            ExcludesForEntity[] arr = this.getAll();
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
        /// The hash XORs the hash of every stored value, using StringImpl.hashCode for strings and
        /// ObjectImpl.hashCode for anything else. Because XOR ignores order, two dicts with the
        /// same entries hash alike. Inside this branch b starts from the cached 0, so an empty dict
        /// yields 0 and then stores TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int b = this.hash;
                java.util.Iterator t = this.map.iterator();
                while (t.hasNext()) {
                    object elem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(t.next())).value;
                    b = (b ^ ((elem is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(elem))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(elem)));
                }
                // A zero result, whether from no entries or from hashes that cancel, is replaced
                // by TYPE_HASH so the cache counts as filled.
                this.hash = ((int)((b != 0) ? (b) : (TYPE_HASH)));
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs before the base shallow copy, and the attributes declare
            // CloneNotSupportedException. The copy shares the same map record.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
