/*
 * Holds an immutable set of RSEntityWithParams values, keyed by each value's entity name and
 * backed by an ObjectRecord. The constructors are private, so instances start from the shared
 * EMPTY, which create also returns. They grow or shrink only through put and remove, which wrap
 * the record those calls return in a new instance. Equality and hashing ignore iteration order: eq
 * looks up each element by key in the other set, and the hash XORs the element hashes together.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using ocean.common;
using schema.runtime.err;
namespace genrap.reportschema.document {
    public class RSEntitiesWithParams : ImmObject {
        public static readonly RSEntitiesWithParams EMPTY = new RSEntitiesWithParams();
        /// <summary>
        /// Fallback hash used when the XOR of element hashes comes out zero, which keeps 0 free to
        /// mean "not yet computed".
        /// </summary>
        private const int TYPE_HASH = -1607358290;
        private readonly ObjectRecord map;
        /// <summary>
        /// Filled lazily by GetHashCode; 0 means it has not been computed.
        /// </summary>
        private int hash;
        private RSEntitiesWithParams(ObjectRecord map) {
            hash = 0;
            this.map = map;
        }
        private RSEntitiesWithParams() : this(ObjectRecord.ZERO) {
        }
        public static RSEntitiesWithParams create() {
            return EMPTY;
        }
        public virtual bool eq(RSEntitiesWithParams obj) {
            RSEntitiesWithParams @this = this;
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // If the sizes are equal and every key of this set is found in obj, both sets hold the
            // same keys, so only one direction needs checking.
            if (map.size() != obj.map.size()) {
                return false;
            }
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext()) {
                object item = ((ObjectRecord.Entry)(object)iter.next()).value;
                RSEntityWithParams o1 = castElem(item);
                RSEntityWithParams o2 = obj.tryGet(@this.getKey(o1));
                // A null lookup result is treated as a key missing from obj.
                if (o2 == null) {
                    return false;
                }
                if (!eqElem(o1, o2)) {
                    return false;
                }
            }
            return true;
        }
        private static bool eqElem(RSEntityWithParams o1, RSEntityWithParams o2) {
            // Two nulls count as equal; otherwise both must be non-null and agree by
            // RSEntityWithParams.eq.
            return o1 == null ? o2 == null ? true : false : o2 == null || !o1.eq(o2) ? false : true;
        }
        public override bool Equals(object obj) {
            return !(obj is RSEntitiesWithParams) || !eq((RSEntitiesWithParams)obj) ? false : true;
        }
        public virtual bool hasKey(string key) {
            return map.hasField(key);
        }
        private static RSEntityWithParams castElem(object obj) {
            return (RSEntityWithParams)obj;
        }
        public virtual RSEntityWithParams tryGet(string key) {
            return (RSEntityWithParams)(object)map.@get(key);
        }
        public virtual RSEntityWithParams[] getAll() {
            // The array is sized from size() and filled in the record's iteration order.
            RSEntityWithParams[] arr = new RSEntityWithParams[size()];
            int idx = 0;
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext()) {
                object item = ((ObjectRecord.Entry)(object)iter.next()).value;
                arr[idx++] = castElem(item);
            }
            return arr;
        }
        public virtual int size() {
            return map.size();
        }
        public virtual RSEntitiesWithParams put(RSEntityWithParams elem) {
            RSEntitiesWithParams @this = this;
            // Both the element and its entity name must be non-null, because the name becomes the
            // record key that tryGet, hasKey and remove use.
            SchemaException.ensure(elem != null && @this.getKey(elem) != null);
            return new RSEntitiesWithParams(map.put(@this.getKey(elem), (object)elem));
        }
        private string getKey(RSEntityWithParams elem) {
            return elem.getEntity();
        }
        public virtual RSEntitiesWithParams remove(string key) {
            SchemaException.ensure(key != null);
            return new RSEntitiesWithParams(map.removeKey(key));
        }
        public override string ToString() {
            RSEntityWithParams[] items = getAll();
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < items.Length; i++) {
                buf.append((object)items[i]);
                // The separator goes only between items, so two items give "[a, b]" with no
                // trailing comma.
                if (i < size() - 1) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // Starts from 0, so with no elements the sum stays 0 and the stored hash becomes
                // TYPE_HASH.
                int sum = hash;
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext()) {
                    object item = ((ObjectRecord.Entry)(object)iter.next()).value;
                    // XOR makes the result independent of iteration order. Two elements with
                    // identical hashes cancel out (h ^ h = 0), which also falls back to TYPE_HASH.
                    sum ^= item is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)item) : item.GetHashCode();
                }
                hash = sum != 0 ? sum : TYPE_HASH;
            }
            return hash;
        }
    }
}
