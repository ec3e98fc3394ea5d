/*
 * Holds an immutable map from string keys to AttrCompact values by wrapping an ObjectRecord. The
 * values are stored untyped and cast back through castElem. put and remove reject null keys, put
 * also rejects null values, and both return a new AttrsCompact around the record returned by the
 * ObjectRecord call. Equality checks the sizes first, then looks up each key of this map in the
 * other map and compares the values with AttrCompact.eq. The hash XORs one value per entry and is
 * cached after the first call.
 */
using System;
using System.Text;
using schema.runtime.err;
using genrap.odl.intf.types.datatypes;

namespace genrap.odl.intf.types.erschema
{
    /// AttrsCompact
    public class AttrsCompact : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty map, built on ObjectRecord.ZERO like the default constructor.
        /// </summary>
        public static readonly AttrsCompact EMPTY = new AttrsCompact();

        private static readonly int TYPE_HASH = 1770235969;

        /// <summary>
        /// Holds keys as strings and values as untyped objects. Every read goes through castElem to
        /// get an AttrCompact back.
        /// </summary>
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

        private int hash = 0;

        private AttrsCompact(schema.runtime.@internal.datatypes.ObjectRecord map) {
            this.map = map;
        }

        public AttrsCompact()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }

        public virtual Boolean eq(AttrsCompact obj) {
            if (obj == null) {
                return false;
            }
            if (object.ReferenceEquals(this, obj)) {
                return true;
            }
            // Different sizes can never be equal, so the per-key loop is skipped. With equal
            // sizes, the loop only needs to look up this map's keys in the other map.
            if (map.size() != obj.map.size()) {
                return false;
            }
            {
                java.util.Iterator iterator = map.iterator();
                while (iterator.hasNext()) {
                    schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next();
                    // tryGetEntry returns null for a key the other map lacks, which ends the
                    // comparison with false.
                    Entry entry2 = obj.tryGetEntry(entry.key);
                    if (entry2 == null) {
                        return false;
                    }
                    if (!eqElem(castElem(entry.value), entry2.value)) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Two null values count as equal. Otherwise the values must be equal by AttrCompact.eq,
        /// which compares field by field.
        /// </summary>
        private static Boolean eqElem(AttrCompact o1, AttrCompact o2) {
            if (o1 == null) {
                if (o2 != null) {
                    return false;
                }
            } else {
                if (o2 == null || !o1.eq(o2)) {
                    return false;
                }
            }
            return true;
        }

        public override Boolean Equals(Object obj) {
            return (obj is AttrsCompact && eq((AttrsCompact)obj));
        }

        public virtual Boolean hasKey(string key) {
            return map.hasField(key);
        }

        private static AttrCompact castElem(Object obj) {
            return (AttrCompact)obj;
        }

        /// <summary>
        /// Casts whatever map.get returns for the key. Unlike tryGetEntry, it does not check hasKey
        /// first.
        /// </summary>
        public virtual AttrCompact tryGet(string key) {
            return castElem(this.map.get(key));
        }

        /// <summary>
        /// Checks hasKey first, so an absent key gives null and never an Entry holding a null
        /// value.
        /// </summary>
        public virtual Entry tryGetEntry(string key) {
            if (this.hasKey(key)) {
                return new Entry(key, castElem(this.map.get(key)));
            }
            return null;
        }

        /// <summary>
        /// The array length comes from map.size() and the slots are filled in the record's
        /// iteration order. ToString lists entries in this same order.
        /// </summary>
        public virtual Entry[] getAll() {
            Entry[] arr = new Entry[this.map.size()];
            int i = 0;
            {
                java.util.Iterator iterator = map.iterator();
                while (iterator.hasNext()) {
                    schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next();
                    arr[i++] = new Entry(entry.key, castElem(entry.value));
                }
            }
            return arr;
        }

        public virtual AttrCompact[] getAllValues() {
            AttrCompact[] arr = new AttrCompact[this.map.size()];
            int i = 0;
            {
                java.util.Iterator iterator = map.iterator();
                while (iterator.hasNext()) {
                    Object obj1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next()).value;
                    arr[i++] = castElem(obj1);
                }
            }
            return arr;
        }

        public virtual AttrsCompact put(string key, AttrCompact elem) {
            // Both the key and the element must be non-null. This keeps castElem results non-null
            // for entries added here.
            SchemaException.ensure(elem != null && key != null);
            return new AttrsCompact(this.map.put(key, elem));
        }

        public virtual AttrsCompact remove(string key) {
            SchemaException.ensure(key != null);
            return new AttrsCompact(this.map.removeKey(key));
        }

        public virtual int size() {
            return this.map.size();
        }

        public override String ToString() {
            Entry[] entries = this.getAll();
            StringBuilder sb = new StringBuilder();
            sb.Append("[");
            for (int i = 0; i < entries.Length; i++) {
                sb.Append("" + entries[i].key + " = " + entries[i].value);
                if (i < this.size() - 1) {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = 1;
                {
                    java.util.Iterator iterator = map.iterator();
                    while (iterator.hasNext()) {
                        schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iterator.next();
                        int hs1 = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);
                        Object objVarLocal = entry.value;
                        int hs2 = (objVarLocal is String ? com.ms.vjsharp.lang.StringImpl.hashCode((string)objVarLocal) : objVarLocal.GetHashCode());
                        // Each entry adds hs2 | ~hs1, that is the value hash ORed with the
                        // complemented key hash, through XOR. Because XOR does not depend on
                        // order, the record's iteration order cannot change the result.
                        h ^= (hs2 | hs1 ^ -1);
                    }
                }
                // An empty map leaves h at 1. A mix that comes out as zero becomes TYPE_HASH so
                // the 0 cache marker stays valid.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }

        /// Entry
        public sealed class Entry
        {
            /// <summary>
            /// Pairs a key with its already cast AttrCompact. getAll and tryGetEntry hand these out
            /// instead of the record's untyped entries.
            /// </summary>
            public readonly string key;

            public readonly AttrCompact value;

            public Entry(string key, AttrCompact value) {
                this.key = key;
                this.value = value;
            }
        }
    }
}
