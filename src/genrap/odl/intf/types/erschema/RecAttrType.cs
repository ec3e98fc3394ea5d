/*
 * Holds an immutable string-keyed map of FieldAttrType values on top of an ObjectRecord, where put
 * and remove each wrap the record they get back in a fresh instance. Lookups go through hasKey,
 * tryGet and tryGetEntry, and tryGetEntry also drives the key-by-key comparison in eq. getAll and
 * getAllValues copy entries or values into arrays in the record's iteration order, and ToString
 * prints from getAll. The hash is computed from keys and values on first use and cached in a field
 * that stays zero until then.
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


    /// <summary>
    /// Immutable map from string keys to FieldAttrType; put and remove return new instances.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RecAttrType : ImmObject {
        /// <summary>
        /// Shared empty instance backed by ObjectRecord.ZERO; an instance made with the public
        /// constructor holds the same empty record, and eq finds the two equal because both sizes
        /// are zero.
        /// </summary>
        public static readonly RecAttrType EMPTY = new RecAttrType();
        private const int TYPE_HASH = -1919831717;
        private readonly ObjectRecord map;
        /// <summary>
        /// Lazily filled hash cache where zero means not yet computed; keeping it is valid because
        /// map is readonly and never reassigned.
        /// </summary>
        private int hash;

        private RecAttrType(ObjectRecord map) {
            hash = 0;
            this.map = map;
        }

        public RecAttrType()
            : this(ObjectRecord.ZERO) {
        }

        /// <summary>
        /// Equal when the sizes match and each key here maps, in obj, to an equal value; iteration
        /// order plays no part.
        /// </summary>
        public virtual bool eq(RecAttrType obj) {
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
                ObjectRecord.Entry b = (ObjectRecord.Entry)(object)a.next();
                // Lookup by key in obj; a missing key makes the maps unequal, given the sizes
                // already match.
                RecAttrType.Entry c = obj.tryGetEntry(b.key);
                if (c == null) {
                    return false;
                }
                // castElem turns the stored object back into a FieldAttrType, and eqElem treats
                // two nulls as equal, though put never stores a null value.
                if (!eqElem(castElem((object)b.value), c.value)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqElem(FieldAttrType o1, FieldAttrType o2) {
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

        /// <summary>
        /// Returns false for null or for any other type, because the is test fails before eq runs.
        /// </summary>
        public override bool Equals(object obj) {
            int a;
            if (!(obj is RecAttrType) || !eq((RecAttrType)obj)) {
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

        private static FieldAttrType castElem(object obj) {
            return (FieldAttrType)obj;
        }

        /// <summary>
        /// put only accepts FieldAttrType values, so values added through put always pass this
        /// cast.
        /// </summary>
        public virtual FieldAttrType tryGet(string key) {
            return (FieldAttrType)(object)map.get(key);
        }

        /// <summary>
        /// Key-value pair handed out by tryGetEntry and getAll; each call builds new Entry objects,
        /// so two lookups of the same key give equal fields but distinct objects.
        /// </summary>
        [JavaFlags(57)]
        public sealed class Entry {
            public readonly string key;
            public readonly FieldAttrType value;

            public Entry(string key, FieldAttrType value) {
                this.key = key;
                this.value = value;
            }

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            [JavaFlags(4227077)]
            public object MemberwiseClone() {
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }

            [JavaFlags(4227073)]
            public override string ToString() {
                // Delegates to ObjectImpl.jloToString instead of printing key and value;
                // RecAttrType.ToString formats its entries itself.
                return ObjectImpl.jloToString(this);
            }
        }

        public virtual RecAttrType.Entry tryGetEntry(string key) {
            // hasKey is checked first so that an absent key returns null rather than an Entry, and
            // eq reads that null as a missing key.
            if (hasKey(key)) {
                return new RecAttrType.Entry(key, castElem((object)map.get(key)));
            }
            return null;
        }

        public virtual RecAttrType.Entry[] getAll() {
            RecAttrType.Entry[] a;
            int b;
            Iterator c;
            schema.runtime.@internal.datatypes.ObjectRecord.Entry g;
            int h = map.size();
            // A negative size throws NegativeArraySizeException before the array is made; a size
            // of 0 gives an empty array and the loop body never runs.
            if (h >= 0) {
            }
            else {
                throw new NegativeArraySizeException();
            }
            a = new RecAttrType.Entry[h];
            b = 0;
            c = map.iterator();
            while (c.hasNext()) {
                g = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)c.next();
                RecAttrType.Entry[] l = a;
                int i;
                // Post-increment: the entry goes into slot b and then b moves on, so slots fill 0,
                // 1, 2 in iteration order.
                b = (i = b) + 1;
                l[i] = new RecAttrType.Entry(g.key, castElem((object)g.value));
            }
            return a;
        }

        /// <summary>
        /// Same walk as getAll, but only the values are copied, so the keys are not kept.
        /// </summary>
        public virtual FieldAttrType[] getAllValues() {
            FieldAttrType[] a;
            int b;
            Iterator c;
            object g;
            int h = map.size();
            if (h >= 0) {
            }
            else {
                throw new NegativeArraySizeException();
            }
            a = new FieldAttrType[h];
            b = 0;
            c = map.iterator();
            while (c.hasNext()) {
                g = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)c.next()).value;
                FieldAttrType[] l = a;
                int i;
                b = (i = b) + 1;
                l[i] = castElem(g);
            }
            return a;
        }

        /// <summary>
        /// Both key and value must be non-null; a repeated key replaces the earlier value.
        /// </summary>
        public virtual RecAttrType put(string key, FieldAttrType elem) {
            int a;
            if (elem == null || key == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            // This instance keeps its own map field; for example, put("a", v) on EMPTY yields a
            // new instance of size 1.
            return new RecAttrType(map.put(key, (object)elem));
        }

        public virtual RecAttrType remove(string key) {
            int a;
            if (key == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            // A key that is not present still produces a new instance rather than returning this
            // one.
            return new RecAttrType(map.removeKey(key));
        }

        public virtual int size() {
            return map.size();
        }

        public override string ToString() {
            RecAttrType.Entry[] a = getAll();
            StringBuffer b = new StringBuffer();
            b.append("[");
            for (int c = 0; c < a.Length; c++) {
                b.append(new StringBuffer().append(a[c].key).append(" = ").append((object)a[c].value).ToString());
                // Comparing with size() - 1 keeps a separator from following the last entry; two
                // entries print as [k1 = v1, k2 = v2].
                if (c < size() - 1) {
                    b.append(", ");
                }
            }
            b.append("]");
            return b.ToString();
        }

        /// <summary>
        /// Each entry contributes h | ~g, where g is the key hash and h the value hash, and entries
        /// are XORed into a seed of 1; XOR keeps the result independent of entry order.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                // The seed is 1, so an empty map hashes to 1, and TYPE_HASH is used only when the
                // XOR over the entries comes out zero.
                int a = 1;
                Iterator b = map.iterator();
                while (b.hasNext()) {
                    schema.runtime.@internal.datatypes.ObjectRecord.Entry c = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)b.next();
                    int g = StringImpl.hashCode(c.key);
                    object i = c.@value;
                    // String values are hashed with StringImpl.hashCode and every other value with
                    // ObjectImpl.hashCode.
                    int h = !(i is string) ? ObjectImpl.hashCode(i) : StringImpl.hashCode((string)i);
                    // g ^ -1 is the bitwise complement of g; for example, g = 0 gives -1, so that
                    // entry contributes -1 whatever h is.
                    a ^= h | g ^ -1;
                }
                // Zero is the "not computed" marker, so a computed zero is replaced by TYPE_HASH.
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
