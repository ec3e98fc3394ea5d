/*
 * Keeps a set of ShortCutMapping values indexed by each mapping's own key, backed by an immutable
 * ObjectRecord. put and remove build a new instance around the updated record and leave the
 * receiver as it was. EMPTY, returned by create, is the shared starting point, lookups go through
 * tryGet and hasKey, and equality and hashing visit the stored values without relying on their
 * order.
 */
namespace genrap.config.ui.types {

    using schema.runtime.@internal.datatypes;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.util;
    using java.lang;
    using com.ms.vjsharp.lang;

    public class ShortCutMappings : ImmObject {

        /// <summary>
        /// This is the shared empty collection over ObjectRecord.ZERO; because the constructors are
        /// private, create() and this constant are the only public ways to obtain an instance.
        /// </summary>
        public static readonly ShortCutMappings EMPTY = new ShortCutMappings();

        private const int TYPE_HASH = 558860235;

        private readonly ObjectRecord map;
        private int hash;

        ShortCutMappings(ObjectRecord map) {
            hash = 0;
            this.map = map;
        }

        ShortCutMappings() : this(ObjectRecord.ZERO) {
        }

        public static ShortCutMappings create() {
            return EMPTY;
        }

        /// <summary>
        /// Two collections are equal when their sizes match and every mapping here finds an eq
        /// mapping stored under the same key in obj. The order in which either record iterates
        /// plays no part.
        /// </summary>
        public virtual bool eq(ShortCutMappings obj) {
            ShortCutMappings a1 = this;
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (map.size() != obj.map.size()) {
                return false;
            }
            Iterator i = map.iterator();
            while (i.hasNext()) {
                object elem = ((ObjectRecord.Entry)i.next()).value;
                ShortCutMapping e1 = castElem(elem);
                // A null from tryGet means obj holds nothing under this key, and the comparison
                // ends with false.
                ShortCutMapping e2 = obj.tryGet(a1.getKey(e1));
                if (e2 == null) {
                    return false;
                }
                if (!eqElem(e1, e2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqElem(ShortCutMapping o1, ShortCutMapping o2) {
            if (o1 == null) {
                return (o2 == null);
            }
            if (o2 == null || !o1.eq(o2)) {
                return false;
            } else {
                return true;
            }
        }

        public override bool Equals(object obj) {
            return obj is ShortCutMappings && eq((ShortCutMappings)obj);
        }

        public virtual bool hasKey(string key) {
            return map.hasField(key);
        }

        private static ShortCutMapping castElem(object obj) {
            ShortCutMapping elem;
            elem = (ShortCutMapping) obj;
            return elem;
        }

        public virtual ShortCutMapping tryGet(string key) {
            return (ShortCutMapping) map.get(key);
        }

        public virtual ShortCutMapping[] getAll() {
            ShortCutMapping[] elems = new ShortCutMapping[map.size()];
            int i = 0;
            Iterator it = map.iterator();
            while (it.hasNext()) {
                object elem = ((ObjectRecord.Entry)it.next()).value;
                elems[i++] = castElem(elem);
            }
            return elems;
        }

        public virtual int size() {
            return map.size();
        }

        /// <summary>
        /// The key is taken from the mapping itself, so a mapping cannot be filed under a different
        /// key; a null mapping or a null key fails the ensure check.
        /// </summary>
        public virtual ShortCutMappings put(ShortCutMapping elem) {
            ShortCutMappings a1 = this;
            SchemaException.ensure(elem != null && a1.getKey(elem) != null);
            return new ShortCutMappings(map.put(a1.getKey(elem), elem));
        }

        private string getKey(ShortCutMapping elem) {
            return elem.getKey();
        }

        public virtual ShortCutMappings remove(string key) {
            SchemaException.ensure(key != null);
            return new ShortCutMappings(map.removeKey(key));
        }

        public override string ToString() {
            ShortCutMapping[] elems = getAll();
            StringBuffer s = new StringBuffer();
            s.append("[");
            for (int i = 0; i < elems.Length; i++) {
                s.append((object)elems[i]);
                // Since size() equals elems.Length, the separator follows every element except the
                // last.
                if (i < size() - 1) {
                    s.append(", ");
                }
            }
            s.append("]");
            return s.ToString();
        }

        /// <summary>
        /// Combining the element hashes by XOR gives the same result in any iteration order, which
        /// matches the order-free equality. An empty collection leaves x at 0 and so hashes to
        /// TYPE_HASH, and the result is cached after the first call.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int x = hash;
                Iterator it = map.iterator();
                while (it.hasNext()) {
                    object elem = ((ObjectRecord.Entry)it.next()).value;
                    x = x ^ (elem is string ? StringImpl.hashCode((string) elem) : ObjectImpl.hashCode(elem));
                }
                hash = (x != 0 ? x : TYPE_HASH);
            }
            return hash;
        }
    }
}
