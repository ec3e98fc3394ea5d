/*
 * Holds an immutable set of ValidToken values keyed by their token text, backed by an
 * ObjectRecord. The collection starts from the shared EMPTY instance returned by create; put and
 * remove each wrap the record returned by the map call in a new ValidTokens, leaving the receiver
 * unchanged. tryGet, hasKey and getAll read the map, and eq, ToString and GetHashCode walk its
 * entries.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace genrap.geom.exprformatter.impl.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValidTokens : schema.runtime.datatypes.ImmObject {
        /*final*/
        public readonly static ValidTokens EMPTY = new ValidTokens();

        private const int TYPE_HASH = -59327338;

        /// <summary>
        /// Maps each token string to its ValidToken; never reassigned after construction.
        /// </summary>
        private /*final*/ readonly schema.runtime.@internal.datatypes.ObjectRecord map;

        private int hash;

        private ValidTokens(schema.runtime.@internal.datatypes.ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }

        private ValidTokens()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }

        /// <summary>
        /// Always hands back the same EMPTY instance rather than allocating a new one.
        /// </summary>
        [JavaFlags(25)]
        public static ValidTokens create() {
            return EMPTY;
        }

        
		public virtual bool eq(ValidTokens obj) {
            ValidTokens self = this;
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Sizes are compared first; once they are equal, the rest of the test is that each
            // entry of this map is found in obj by key and is equal under eq.
            if (map.size() != obj.map.size()) {
                return false;
            }
            java.util.Iterator it = map.iterator();
            while (it.hasNext()) {
                Object elem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                ValidToken o1 = castElem(elem);
                // Looks the element up in obj by this collection's key rule, the element's token
                // text; eq treats a null result as an absent key.
                ValidToken o2 = obj.tryGet(self.getKey(o1));
                if (o2 == null) {
                    return false;
                }
                if (!eqElem(o1, o2)) {
                    return false;
                }
            }
            return true;
        }
        private static bool eqElem(ValidToken o1, ValidToken o2) {
            return (o1 == null) ? (o2 == null) : o1.eq(o2);
        }

        public override bool Equals(Object obj) {
            return (obj is ValidTokens && eq((ValidTokens)obj));
        }

        public virtual bool hasKey(String key) {
            return map.hasField(key);
        }
        private static ValidToken castElem(Object obj) {
            return (ValidToken)obj;
        }
        public virtual ValidToken tryGet(String key) {
            return (ValidToken)map.get(key);
        }

        /// <summary>
        /// Copies the values into a new array in iterator order, so the caller can change the array
        /// without touching the collection.
        /// </summary>
        public virtual ValidToken[] getAll() {
            int sz = map.size();
            if (sz < 0) {
                throw new java.lang.NegativeArraySizeException();
            }
            ValidToken[] resArr = new ValidToken[sz];
            int ix = 0;
            java.util.Iterator it = map.iterator();
            while (it.hasNext()) {
                Object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                resArr[ix++] = castElem(obj);
            }
            return resArr;
        }

        public virtual int size() {
            return map.size();
        }

        
		/// <summary>
		/// Rejects a null element or one whose token is null, then keys the element by its token
		/// text.
		/// </summary>
		public virtual ValidTokens put(ValidToken elem) {
            ValidTokens self = this;
            schema.runtime.err.SchemaException.ensure(elem != null && self.getKey(elem) != null);
            return new ValidTokens(map.put(self.getKey(elem), elem));
        }
        private String getKey(ValidToken elem) {
            return elem.getToken();
        }

        /// <summary>
        /// A null key fails the check; the result wraps whatever map removeKey returns.
        /// </summary>
        public virtual ValidTokens remove(String key) {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new ValidTokens(map.removeKey(key));
        }

        /// <summary>
        /// Joins elements in getAll order, e.g. [{token=a}, {token=b}], with no separator after the
        /// last one.
        /// </summary>
        public override String ToString() {
            ValidToken[] arr = getAll();
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int ix = 0; ix < arr.Length; ix++) {
                sb.append(arr[ix]);
                if (ix < size() - 1) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// XOR makes the result independent of iteration order, so collections with the same
        /// elements hash alike; an empty map folds to 0 and is stored as TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int h = hash;
                java.util.Iterator it = map.iterator();
                while (it.hasNext()) {
                    Object elem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                    h = h ^ (elem is String ? StringImpl.hashCode((String)elem) : ObjectImpl.hashCode(elem));
                }
                hash = (h == 0 ? TYPE_HASH : h);
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
