/*
 * Keeps an immutable collection of ODBCParameter entries in an ObjectRecord, indexed by each
 * parameter's own key. Building starts from the shared EMPTY instance that create returns. put and
 * remove wrap the record returned by the ObjectRecord call in a new ODBCParameters, so callers
 * chain calls and keep each returned object. eq, getAll, ToString and GetHashCode all walk the
 * record through its iterator and treat each entry value as an ODBCParameter.
 */
using genrap.config;
using java.lang;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

namespace  genrap.config {
    
    public class ODBCParameters : ImmObject {
        /// <summary>
        /// Shared empty collection over ObjectRecord.ZERO; create returns this same object on every
        /// call.
        /// </summary>
        public /*const*/ static readonly ODBCParameters EMPTY = new ODBCParameters();
        private const int TYPE_HASH = -1810891936;
        /*final*/ private readonly ObjectRecord map;
        /*transient*/ private int hash;
        
        private ODBCParameters() : this(ObjectRecord.ZERO) {
        }
        
        private ODBCParameters(ObjectRecord map) {
            this.map = map;
        }
        
        public static ODBCParameters create() {
            return EMPTY;
        }
        
        public virtual bool eq(ODBCParameters obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }
            // Collections of different sizes cannot be equal. When sizes match, finding each entry
            // of this collection in obj with an equal parameter decides the result. For example,
            // {a, b} against {a, c} has matching sizes, but the lookup for b yields null and the
            // result is false.
            if (map.size() != obj.map.size()) {
                return false;
            }
            java.util.Iterator it = map.iterator();
            while (it.hasNext()) {
                ObjectRecord.Entry entry = ((ObjectRecord.Entry) (it.next()));
                object elem1 = entry.value;
                ODBCParameter elem1x = castElem(elem1);
                // The lookup uses the parameter's own key, which is also the record key that put
                // stored it under.
                ODBCParameter elem2 = obj.tryGet(getKey(elem1x));
                if (elem2 == null) {
                    return false;
                }
                if (!eqElem(elem1x, elem2)) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqElem(ODBCParameter o1, ODBCParameter o2) {
            if (o1 == null) {
                if (o2 != null) return false;
            } else {
                if (o2 == null || !o1.eq(o2)) return false;
            }
            return true;
        }
        
        public override bool Equals(object obj) {
            return obj is ODBCParameters && this.eq((ODBCParameters) obj);
        }
        
        /// <summary>
        /// Asks the record directly, without fetching the parameter.
        /// </summary>
        public virtual bool hasKey(string key) {
            return map.hasField(key);
        }
        
        private static ODBCParameter castElem(object obj) {
            return ((ODBCParameter) obj);
        }
        
        /// <summary>
        /// The stored object is cast back to ODBCParameter; put only ever stores ODBCParameter
        /// values.
        /// </summary>
        public virtual ODBCParameter tryGet(string key) {
            return (ODBCParameter) map.get(key);
        }
        
        public virtual ODBCParameter[] getAll() {
            int length = map.size();
            if (length >= 0) {
            } else {
                throw new NegativeArraySizeException();
            }
            // The array is filled in the record's iteration order, and count tracks the next free
            // slot.
            ODBCParameter[] res = new ODBCParameter[length];
            int count = 0;
            java.util.Iterator it = map.iterator();
            while (it.hasNext()) {
                ObjectRecord.Entry entry = ((ObjectRecord.Entry) (it.next()));
                object elem = entry.value;
                res[count++] = castElem(elem);
            }
            return res;
        }
        
        public virtual int size() {
            return map.size();
        }
        
        public virtual ODBCParameters put(ODBCParameter elem) {
            // Rejects a null parameter or one without a key, because the key is the record index.
            SchemaException.ensure(elem != null && getKey(elem) != null);
            return new ODBCParameters(map.put(getKey(elem), elem));
        }
        
        private string getKey(ODBCParameter elem) {
            return elem.getKey();
        }
        
        /// <summary>
        /// The key must be non-null; the record returned by removeKey is wrapped in a new
        /// ODBCParameters.
        /// </summary>
        public virtual ODBCParameters remove(string key) {
            SchemaException.ensure(key != null);
            return new ODBCParameters(map.removeKey(key));
        }
        
        public override string ToString() {
            ODBCParameter[] array = this.getAll();
            StringBuffer buf = new StringBuffer();
            buf.append("[");
            // Produces text such as [{key=a, value=1}, {key=b, value=2}]; the separator is added
            // after every element except the last.
            for (int i = 0; (i) < array.Length; i++) {
                buf.append(array[i]);
                if ((i) < (size() - 1))
                    buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if (hash == 0) {
                int result = hash;
                java.util.Iterator it = map.iterator();
                while (it.hasNext()) {
                    ObjectRecord.Entry entry = ((ObjectRecord.Entry) (it.next()));
                    object elem = entry.value;
                    // XOR of the element hashes does not depend on iteration order, so two
                    // collections with the same entries hash alike whatever order the record
                    // yields them in.
                    result = result ^ (elem is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) elem) : com.ms.vjsharp.lang.ObjectImpl.hashCode(elem));
                }
                // An empty collection leaves the result at 0, which falls back to TYPE_HASH; any
                // other zero XOR falls back the same way, keeping zero free to mean not computed.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
