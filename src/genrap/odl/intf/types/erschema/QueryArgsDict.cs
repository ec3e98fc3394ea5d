/*
 * Holds a set of QueryArg values in an ObjectRecord, keyed by each arg's getName result. The map
 * field is never reassigned: put and remove wrap the record that the ObjectRecord call returns in
 * a new dict, so callers must keep the returned value. Equality matches entries by key and
 * compares them with QueryArg.eq, so iteration order does not matter. The hash XORs the value
 * hashes, so it is order-independent too, and it is computed lazily and cached in the hash field.
 */
namespace genrap.odl.intf.types.erschema {
    using java.lang;
    using java.util;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;


    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class QueryArgsDict : ImmObject {
        /// <summary>
        /// Shared empty instance built on ObjectRecord.ZERO, which create returns instead of
        /// allocating a new one.
        /// </summary>
        public static readonly QueryArgsDict EMPTY = new QueryArgsDict();
        /// <summary>
        /// Substituted when the XOR of value hashes comes out as zero, because a zero in the cache
        /// field means "not computed yet". An empty dict therefore hashes to this constant.
        /// </summary>
        private const int TYPE_HASH = 1004011259;
        private readonly ObjectRecord map;
        private int hash;

        private QueryArgsDict(ObjectRecord map) {
            hash = 0;
            this.map = map;
        }

        private QueryArgsDict()
            : this(ObjectRecord.ZERO) {
        }

        [JavaFlags(25)]
        public static QueryArgsDict create() {
            return EMPTY;
        }

        /// <summary>
        /// Sizes are compared first. After that, if every entry of this dict finds an equal entry
        /// under the same name in obj, the two must hold the same keys. For example, {a,b} against
        /// {a,c} passes the size check but fails when b is looked up in obj.
        /// </summary>
        public virtual bool eq(QueryArgsDict obj) {
            QueryArgsDict h = this;
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            if (map.size() != obj.map.size()) {
                return false;
            }
            Iterator a = map.iterator();
            while (a.hasNext()) {
                object b = ((ObjectRecord.Entry)(object)a.next()).value;
                QueryArg c = castElem(b);
                QueryArg g = obj.tryGet(h.getKey(c));
                if (g == null) {
                    return false;
                }
                if (!eqElem(c, g)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Two nulls count as equal, but one null against a value does not.
        /// </summary>
        private static bool eqElem(QueryArg o1, QueryArg o2) {
            int a;
            if (o1 == null) {
                if (o2 != null) {
                    a = 0;
                }
                else {
                    a = 1;
                }
            }
            else if (o2 == null || !o1.eq(o2)) {
                a = 0;
            }
            else {
                a = 1;
            }
            return a != 0;
        }

        public override bool Equals(object obj) {
            int a;
            if (!(obj is QueryArgsDict) || !eq((QueryArgsDict)obj)) {
                a = 0;
            }
            else {
                a = 1;
            }
            return a != 0;
        }

        public virtual bool hasKey(string key) {
            return map.hasField(key);
        }

        private static QueryArg castElem(object obj) {
            return (QueryArg)obj;
        }

        public virtual QueryArg tryGet(string key) {
            return (QueryArg)(object)map.get(key);
        }

        /// <summary>
        /// Copies the values into an array sized by map.size, in the record's iteration order. The
        /// index b advances once per entry.
        /// </summary>
        public virtual QueryArg[] getAll() {
            QueryArg[] a;
            int b;
            Iterator c;
            object g;
            int h = map.size();
            if (h >= 0) {
            }
            else {
                throw new NegativeArraySizeException();
            }
            a = new QueryArg[h];
            b = 0;
            c = map.iterator();
            while (c.hasNext()) {
                g = ((ObjectRecord.Entry)(object)c.next()).value;
                QueryArg[] l = a;
                int i;
                b = (i = b) + 1;
                l[i] = castElem(g);
            }
            return a;
        }

        public virtual int size() {
            return map.size();
        }

        /// <summary>
        /// Rejects a null arg, or one whose getName is null, through SchemaException.ensure. A
        /// valid arg is stored under its own name, so the result stays keyed by name.
        /// </summary>
        public virtual QueryArgsDict put(QueryArg elem) {
            QueryArgsDict b = this;
            int a;
            if (elem == null || b.getKey(elem) == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            return new QueryArgsDict(map.put(b.getKey(elem), (object)elem));
        }

        private string getKey(QueryArg elem) {
            return elem.getName();
        }

        /// <summary>
        /// A null key fails ensure. Otherwise the record returned by removeKey is wrapped in a new
        /// dict.
        /// </summary>
        public virtual QueryArgsDict remove(string key) {
            int a;
            if (key == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            return new QueryArgsDict(map.removeKey(key));
        }

        /// <summary>
        /// Separators go only between elements, so two args print as [a, b] and none print as [].
        /// </summary>
        public override string ToString() {
            QueryArg[] a = getAll();
            StringBuffer b = new StringBuffer();
            b.append("[");
            for (int c = 0; c < a.Length; c++) {
                b.append((object)a[c]);
                if (c < size() - 1) {
                    b.append(", ");
                }
            }
            b.append("]");
            return b.ToString();
        }

        /// <summary>
        /// XOR combines the value hashes, so entry order does not change the result, which matches
        /// eq.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int a = hash;
                Iterator b = map.iterator();
                while (b.hasNext()) {
                    object c = ((ObjectRecord.Entry)(object)b.next()).value;
                    int g = a;
                    object h = c;
                    a = g ^ (!(c is string) ? ObjectImpl.hashCode(h) : StringImpl.hashCode((string)h));
                }
                hash = a != 0 ? a : TYPE_HASH;
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
