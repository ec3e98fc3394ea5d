/*
 * Immutable map from a string key to UFParentFolderIndexElem, where each element supplies its own
 * key through getKey. put and remove return a new index over the updated ObjectRecord and leave
 * this one unchanged, and create hands out the shared EMPTY instance. Equality compares key sets
 * and elements whatever the iteration order, and the cached hash XORs element hashes, so it also
 * ignores order.
 */
namespace genrap.ufscomp.types {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFParentFolderIndex : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 949857129;
        public static readonly UFParentFolderIndex EMPTY = new UFParentFolderIndex();
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        private UFParentFolderIndex(schema.runtime.@internal.datatypes.ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }

        private UFParentFolderIndex()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }

        public static UFParentFolderIndex create() {
            return EMPTY;
        }

        public virtual bool eq(UFParentFolderIndex obj) {
            UFParentFolderIndex thiz = this;
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // When the sizes match and every element of this is found under its key in obj with an
            // equal element, both maps hold the same entries, so obj never has to be walked.
            if (this.map.size() != obj.map.size()) {
                return false;
            }
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext()) {
                object tmpObj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                UFParentFolderIndexElem oe1 = castElem(tmpObj);
                // A null from tryGet is taken to mean the key is absent from obj.
                UFParentFolderIndexElem oe2 = obj.tryGet(thiz.getKey(oe1));
                if (oe2 == null) {
                    return false;
                }
                if (!eqElem(oe1, oe2)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqElem(UFParentFolderIndexElem o1, UFParentFolderIndexElem o2) {
            // Two nulls count as equal and a single null as unequal; otherwise the element's own
            // eq decides.
            return o1 != null ? (o2 != null && o1.eq(o2)) : o2 == null ? true : false;
        }

        public override bool Equals(object obj) {
            return obj is UFParentFolderIndex && this.eq((UFParentFolderIndex)obj);
        }

        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }

        private static UFParentFolderIndexElem castElem(object obj) {
            return (UFParentFolderIndexElem)obj;
        }

        public virtual UFParentFolderIndexElem tryGet(string key) {
            return (UFParentFolderIndexElem)this.map.get(key);
        }

        /// <summary>
        /// Copies the values into a new array in the order the map's iterator yields them.
        /// </summary>
        public virtual UFParentFolderIndexElem[] getAll() {
            int s = this.map.size();
            if (s < 0) {
                throw new java.lang.NegativeArraySizeException();
            }
            UFParentFolderIndexElem[] arr = new UFParentFolderIndexElem[s];
            int ix = 0;
            java.util.Iterator it = this.map.iterator();
            while (it.hasNext()) {
                object tmpObj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                UFParentFolderIndexElem[] target = arr;
                int pos = ix;
                ix = pos + 1;
                target[pos] = castElem(tmpObj);
            }
            return arr;
        }

        public virtual int size() {
            return this.map.size();
        }

        public virtual UFParentFolderIndex put(UFParentFolderIndexElem elem) {
            UFParentFolderIndex thiz = this;
            // The key comes from the element itself, so an element can only be stored under its
            // own key. A null element or a null key is refused.
            schema.runtime.err.SchemaException.ensure(elem != null && thiz.getKey(elem) != null);
            return new UFParentFolderIndex(this.map.put(thiz.getKey(elem), (object)elem));
        }

        private string getKey(UFParentFolderIndexElem elem) {
            return elem.getKey();
        }

        public virtual UFParentFolderIndex remove(string key) {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new UFParentFolderIndex(this.map.removeKey(key));
        }

        /// <summary>
        /// Prints the elements in getAll order, separated by commas inside brackets.
        /// </summary>
        public override string ToString() {
            UFParentFolderIndexElem[] a = this.getAll();
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; i < a.Length; i++) {
                sb.append((object)a[i]);
                if (i < this.size() - 1) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = this.hash;
                java.util.Iterator it = this.map.iterator();
                while (it.hasNext()) {
                    object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                    // XOR of the element hashes gives the same result in any iteration order,
                    // which matches eq. h starts from the cached field, which is 0 here, so an
                    // empty index gets TYPE_HASH.
                    h ^= obj is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)obj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(obj);
                }
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }
    }
}
