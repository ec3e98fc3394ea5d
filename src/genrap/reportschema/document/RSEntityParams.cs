/*
 * Holds an immutable string-keyed map of RSEntityParam values on top of an ObjectRecord, exposed
 * both as key/value Entry pairs and as a bare array of values. Instances start from EMPTY or the
 * public constructor, both over ObjectRecord.ZERO. They change only through put and remove, which
 * wrap the returned record in a new instance. eq compares key by key through tryGetEntry, and
 * GetHashCode folds each key and value hash in with XOR, so the result does not depend on
 * iteration order. RSEntityWithParams carries one of these as its params.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.reportschema.document {
    public class RSEntityParams : ImmObject {
        public static readonly RSEntityParams EMPTY = new RSEntityParams();
        private const int TYPE_HASH = -588310486;
        private readonly ObjectRecord map;
        /// <summary>
        /// Cached hash; 0 means not computed yet.
        /// </summary>
        private int hash;
        private RSEntityParams(ObjectRecord map) {
            hash = 0;
            this.map = map;
        }
        public RSEntityParams() : this(ObjectRecord.ZERO) {
        }
        public virtual bool eq(RSEntityParams obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // With equal sizes, finding every key of this map in obj is enough to show that both
            // key sets match.
            if (map.size() != obj.map.size()) {
                return false;
            }
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext()) {
                ObjectRecord.Entry item = (ObjectRecord.Entry)(object)iter.next();
                // tryGetEntry returns null when obj lacks the key, which ends the comparison as
                // unequal.
                RSEntityParams.Entry it = obj.tryGetEntry(item.key);
                if (it == null) {
                    return false;
                }
                // Values are compared with RSEntityParam.eq, and two nulls also count as equal.
                if (!eqElem(castElem((object)item.value), it.value)) {
                    return false;
                }
            }
            return true;
        }
        private static bool eqElem(RSEntityParam o1, RSEntityParam o2) {
            return o1 == null ? o2 == null ? true : false : o2 == null || !o1.eq(o2) ? false : true;
        }
        public override bool Equals(object obj) {
            return !(obj is RSEntityParams) || !eq((RSEntityParams)obj) ? false : true;
        }
        public virtual bool hasKey(string key) {
            return map.hasField(key);
        }
        private static RSEntityParam castElem(object obj) {
            return (RSEntityParam)obj;
        }
        public virtual RSEntityParam tryGet(string key) {
            return (RSEntityParam)(object)map.@get(key);
        }
        public virtual RSEntityParams.Entry tryGetEntry(string key) {
            // The hasKey check makes a missing key return null instead of an Entry with a null
            // value.
            if (hasKey(key)) {
                return new RSEntityParams.Entry(key, castElem((object)map.@get(key)));
            }
            return null;
        }
        /// <summary>
        /// Entries are built fresh on every call, in the record's iteration order.
        /// </summary>
        public virtual RSEntityParams.Entry[] getAll() {
            RSEntityParams.Entry[] arr = new RSEntityParams.Entry[size()];
            int idx = 0;
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext()) {
                ObjectRecord.Entry item = (ObjectRecord.Entry)(object)iter.next();
                arr[idx++] = new RSEntityParams.Entry(item.key, castElem((object)item.value));
            }
            return arr;
        }
        public virtual RSEntityParam[] getAllValues() {
            RSEntityParam[] arr = new RSEntityParam[size()];
            int idx = 0;
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext()) {
                object item = ((ObjectRecord.Entry)(object)iter.next()).value;
                arr[idx++] = castElem(item);
            }
            return arr;
        }
        public virtual RSEntityParams put(string key, RSEntityParam elem) {
            // Unlike RSEntitiesWithParams, the caller supplies the key, and the code does not tie
            // it to any field of the value.
            SchemaException.ensure(elem != null && key != null);
            return new RSEntityParams(map.put(key, (object)elem));
        }
        public virtual RSEntityParams remove(string key) {
            SchemaException.ensure(key != null);
            return new RSEntityParams(map.removeKey(key));
        }
        public virtual int size() {
            return map.size();
        }
        public override string ToString() {
            RSEntityParams.Entry[] items = getAll();
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < items.Length; i++) {
                // Each entry renders as "key = value", joined into a list such as "[a =
                // {title=..., ref=...}]".
                buf.append(new java.lang.StringBuffer().append(items[i].key).append(" = ").append((object)items[i].value).ToString());
                if (i < size() - 1) {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // Starting at 1 means an empty map hashes to 1 rather than falling back to
                // TYPE_HASH.
                int sum = 1;
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext()) {
                    ObjectRecord.Entry item = (ObjectRecord.Entry)(object)iter.next();
                    int key = com.ms.vjsharp.lang.StringImpl.hashCode(item.key);
                    object value = item.value;
                    int val = value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode();
                    // This parses as val | (key ^ -1), which is val | ~key, because | binds more
                    // loosely than ^. For a key hash of 0, ~0 is -1, so the term is -1 and flips
                    // every bit of sum.
                    sum ^= val | key ^ -1;
                }
                hash = sum != 0 ? sum : TYPE_HASH;
            }
            return hash;
        }
        /// <summary>
        /// Key/value pair returned by getAll and tryGetEntry; both fields are readonly.
        /// </summary>
        public sealed class Entry {
            public readonly string key;
            public readonly RSEntityParam value;
            public Entry(string key, RSEntityParam value) {
                this.key = key;
                this.value = value;
            }
            public override string ToString() {
                // Delegates to the runtime's default object formatting instead of printing the key
                // and value; RSEntityParams.ToString formats its entries itself.
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }
    }
}
