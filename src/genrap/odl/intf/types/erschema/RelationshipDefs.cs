/*
 * Holds keyed relationships in an immutable map backed by an ObjectRecord. put and remove build a
 * new record and wrap it in a new instance, so existing instances never change. Lookups go through
 * hasKey, tryGet and tryGetEntry, while getAll and getAllValues copy the contents into fresh
 * arrays in the record's iteration order. eq compares sizes first and then looks each key up in
 * the other map. The hash is cached in the only mutable field.
 */
namespace genrap.odl.intf.types.erschema {
    using genrap.odl.intf.types.expr;
    using java.lang;
    using java.util;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;


    /// <summary>
    /// Immutable map from string keys to Relationship values; put and remove return new instances.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RelationshipDefs : ImmObject {
        /// <summary>
        /// Shared empty instance. Instances never change, so it can be reused wherever an empty map
        /// is needed; the public constructor builds an equal one.
        /// </summary>
        public static readonly RelationshipDefs EMPTY = new RelationshipDefs();
        private const int TYPE_HASH = 1848856454;
        /// <summary>
        /// Every stored value is a Relationship, which castElem assumes when entries are read back.
        /// </summary>
        private readonly ObjectRecord map;
        /// <summary>
        /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0.
        /// </summary>
        private int hash;

        private RelationshipDefs(ObjectRecord map) {
            hash = 0;
            this.map = map;
        }

        public RelationshipDefs()
            : this(ObjectRecord.ZERO) {
        }

        public virtual bool eq(RelationshipDefs obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // A size mismatch settles the answer at once, before any lookup.
            if (map.size() != obj.map.size()) {
                return false;
            }
            Iterator a = map.iterator();
            while (a.hasNext()) {
                ObjectRecord.Entry b = (ObjectRecord.Entry)(object)a.next();
                // Both sizes match, so finding every key of this map in obj with an equal value is
                // enough for equality.
                RelationshipDefs.Entry c = obj.tryGetEntry(b.key);
                if (c == null) {
                    return false;
                }
                // Values are compared with Relationship.eq through eqElem, which treats two nulls
                // as equal. put rejects nulls, so in practice both sides are non-null.
                if (!eqElem(castElem((object)b.value), c.value)) {
                    return false;
                }
            }
            return true;
        }

        private static bool eqElem(Relationship o1, Relationship o2) {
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
        /// Objects of other types, null included, are unequal; otherwise eq decides.
        /// </summary>
        public override bool Equals(object obj) {
            int a;
            if (!(obj is RelationshipDefs) || !eq((RelationshipDefs)obj)) {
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

        private static Relationship castElem(object obj) {
            return (Relationship)obj;
        }

        /// <summary>
        /// The cast assumes the record holds only Relationship values, which put ensures.
        /// </summary>
        public virtual Relationship tryGet(string key) {
            return (Relationship)(object)map.get(key);
        }

        /// <summary>
        /// Key and value pair handed out by tryGetEntry and getAll. Each call builds new Entry
        /// objects, so they are snapshots rather than views into the map.
        /// </summary>
        [JavaFlags(57)]
        public sealed class Entry {
            public readonly string key;
            public readonly Relationship value;

            public Entry(string key, Relationship value) {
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
                return ObjectImpl.jloToString(this);
            }
        }

        /// <summary>
        /// hasKey is checked first, so a null result means the key is absent.
        /// </summary>
        public virtual RelationshipDefs.Entry tryGetEntry(string key) {
            if (hasKey(key)) {
                return new RelationshipDefs.Entry(key, castElem((object)map.get(key)));
            }
            return null;
        }

        public virtual RelationshipDefs.Entry[] getAll() {
            RelationshipDefs.Entry[] a;
            int b;
            Iterator c;
            schema.runtime.@internal.datatypes.ObjectRecord.Entry g;
            int h = map.size();
            // A negative size throws NegativeArraySizeException before allocation; an empty map
            // gives an empty array.
            if (h >= 0) {
            }
            else {
                throw new NegativeArraySizeException();
            }
            a = new RelationshipDefs.Entry[h];
            b = 0;
            c = map.iterator();
            while (c.hasNext()) {
                g = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)c.next();
                RelationshipDefs.Entry[] l = a;
                int i;
                // b is the next free slot: its old value indexes the store and b moves on, so
                // entries land at 0, 1, 2 in iteration order.
                b = (i = b) + 1;
                l[i] = new RelationshipDefs.Entry(g.key, castElem((object)g.value));
            }
            return a;
        }

        /// <summary>
        /// Fills the values in the record's iteration order, the same walk getAll uses, with the
        /// same slot counter.
        /// </summary>
        public virtual Relationship[] getAllValues() {
            Relationship[] a;
            int b;
            Iterator c;
            object g;
            int h = map.size();
            if (h >= 0) {
            }
            else {
                throw new NegativeArraySizeException();
            }
            a = new Relationship[h];
            b = 0;
            c = map.iterator();
            while (c.hasNext()) {
                g = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)c.next()).value;
                Relationship[] l = a;
                int i;
                b = (i = b) + 1;
                l[i] = castElem(g);
            }
            return a;
        }

        /// <summary>
        /// Both key and relationship must be non-null; putting an existing key replaces its value.
        /// </summary>
        public virtual RelationshipDefs put(string key, Relationship elem) {
            int a;
            if (elem == null || key == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            SchemaException.ensure(a != 0);
            // map.put yields a new record, which the new instance wraps; this instance keeps its
            // old record.
            return new RelationshipDefs(map.put(key, (object)elem));
        }

        public virtual RelationshipDefs remove(string key) {
            int a;
            if (key == null) {
                a = 0;
            }
            else {
                a = 1;
            }
            // Only the key is checked; a key that is not present is passed on to removeKey as is.
            SchemaException.ensure(a != 0);
            return new RelationshipDefs(map.removeKey(key));
        }

        public virtual int size() {
            return map.size();
        }

        /// <summary>
        /// Builds text like [a = r1, b = r2]. The separator goes after every entry except the last,
        /// because c &lt; size() - 1 is false only at the final index.
        /// </summary>
        public override string ToString() {
            RelationshipDefs.Entry[] a = getAll();
            StringBuffer b = new StringBuffer();
            b.append("[");
            for (int c = 0; c < a.Length; c++) {
                b.append(new StringBuffer().append(a[c].key).append(" = ").append((object)a[c].value).ToString());
                if (c < size() - 1) {
                    b.append(", ");
                }
            }
            b.append("]");
            return b.ToString();
        }

        /// <summary>
        /// Each entry contributes value hash OR the complemented key hash, and these are XORed from
        /// a seed of 1; the order in which entries are visited does not change the result.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                // For an empty map the loop does nothing and the hash is the seed 1. With one
                // entry whose key hashes to 0, ~0 is -1, so the term h | -1 is -1 whatever the
                // value hash, and the result is 1 ^ -1 = -2.
                int a = 1;
                Iterator b = map.iterator();
                while (b.hasNext()) {
                    schema.runtime.@internal.datatypes.ObjectRecord.Entry c = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)(object)b.next();
                    int g = StringImpl.hashCode(c.key);
                    object i = c.@value;
                    // String values use StringImpl.hashCode; any other value, such as a
                    // Relationship, goes through ObjectImpl.hashCode.
                    int h = !(i is string) ? ObjectImpl.hashCode(i) : StringImpl.hashCode((string)i);
                    a ^= h | g ^ -1;
                }
                // A computed zero is stored as TYPE_HASH because zero means "not cached yet".
                hash = a != 0 ? a : TYPE_HASH;
            }
            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // The copy comes from base.MemberwiseClone, a shallow copy that shares the same record
            // and carries over the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
