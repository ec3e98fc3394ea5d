/*
 * Keeps an immutable collection of ExprText elements keyed by their id, stored in an ObjectRecord.
 * put and remove return a new ExprsText that wraps the record ObjectRecord hands back, and create
 * returns the shared EMPTY instance built on ObjectRecord.ZERO. Lookups go by id through tryGet
 * and hasKey, and getAll lists the values in the record's iteration order. Two sets are equal when
 * they have the same size and every element here has an equal element under the same id in the
 * other.
 */
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprsText : ImmObject {
        /// <summary>
        /// Shared empty set; create returns this one instance instead of allocating a new one.
        /// </summary>
        public static readonly ExprsText EMPTY = new ExprsText();
        const int TYPE_HASH = -1782735029;

        readonly ObjectRecord map;

        /// <summary>
        /// Cached hash; zero means it has not been computed yet.
        /// </summary>
        int hash;

        ExprsText(ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }

        ExprsText()
            : this(ObjectRecord.ZERO) {
        }

        [JavaFlags(0x19)]
        public static ExprsText create() {
            return EMPTY;
        }

        /// <summary>
        /// After the size check, each element of this set is looked up in obj by its id. A missing
        /// id, or an element that fails ExprText.eq, ends the loop with false.
        /// </summary>
        public virtual bool eq(ExprsText obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (this.map.size() != obj.map.size()) {
                return false;
            }
            Iterator iter = this.map.iterator();
            while (iter.hasNext()) {
                object o1Value = ((ObjectRecord.Entry) iter.next()).value;
                ExprText o1Elem = castElem(o1Value);
                ExprText o2Elem = obj.tryGet(this.getKey(o1Elem));
                if (o2Elem == null) {
                    return false;
                }
                if (!eqElem(o1Elem, o2Elem)) {
                    return false;
                }
            }
            return true;
        }

        static bool eqElem(ExprText o1, ExprText o2) {
            return (o1 == null) ? (o2 == null) : o1.eq(o2);
        }

        public override bool Equals(object obj) {
            return obj is ExprsText && this.eq((ExprsText) obj);
        }

        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }

        static ExprText castElem(object obj) {
            return (ExprText) obj;
        }

        public virtual ExprText tryGet(string key) {
            return (ExprText) this.map.get(key);
        }

        /// <summary>
        /// Fills an array sized from map.size() with the values in iteration order, casting each
        /// one to ExprText.
        /// </summary>
        public virtual ExprText[] getAll() {
            int i = this.map.size();
            ExprText[] result = new ExprText[i];
            i = 0;
            Iterator iter = this.map.iterator();
            while (iter.hasNext()) {
                object value = ((ObjectRecord.Entry) iter.next()).value;
                result[i++] = castElem(value);
            }
            return result;
        }

        public virtual int size() {
            return this.map.size();
        }

        /// <summary>
        /// Rejects a null element and an element whose id is null, then stores the element under
        /// its id in the record returned by map.put.
        /// </summary>
        public virtual ExprsText put(ExprText elem) {
            SchemaException.ensure(elem != null && this.getKey(elem) != null);
            return new ExprsText(this.map.put((string) this.getKey(elem), elem));
        }

        string getKey(ExprText elem) {
            return elem.getId();
        }

        /// <summary>
        /// The key must be non-null; the result wraps whatever map.removeKey returns.
        /// </summary>
        public virtual ExprsText remove(string key) {
            SchemaException.ensure(key != null);
            return new ExprsText(this.map.removeKey(key));
        }

        /// <summary>
        /// Prints the elements in getAll order inside brackets, with ", " after every element
        /// except the last.
        /// </summary>
        public override string ToString() {
            ExprText[] els = this.getAll();
            StringBuffer b = new StringBuffer();
            b.append("[");
            for (int i = 0, n = els.Length; i < n; i++) {
                b.append(els[i]);
                if (i < this.size() - 1) {
                    b.append(", ");
                }
            }
            b.append("]");
            return b.ToString();
        }

        /// <summary>
        /// XORs together the hashes of all stored values, so the result does not depend on
        /// iteration order. h starts from the cached field, which is 0 on this path. A zero
        /// outcome, as for a set with no entries, is stored as TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = this.hash;
                Iterator iter = this.map.iterator();
                while (iter.hasNext()) {
                    object v = ((ObjectRecord.Entry) iter.next()).value;
                    h ^= (v is string) ? StringImpl.hashCode((string) v) : ObjectImpl.hashCode(v);
                }
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
