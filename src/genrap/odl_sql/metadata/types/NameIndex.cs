/*
 * Provides an immutable lookup of NameIndexEntry values keyed by each entry's getName(), stored in
 * an ObjectRecord. put and remove return a new NameIndex that wraps the record produced by those
 * calls. create hands out the shared empty instance, so an index is built by chaining put calls
 * from it. Equality compares keys and entries without depending on iteration order. The hash is an
 * order-independent XOR of the stored values and is cached after the first call.
 */
#pragma warning disable 108

using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using System;

namespace genrap.odl_sql.metadata.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class NameIndex : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Stored as the hash when the XOR over all entries comes out as zero, which keeps zero
        /// free as the "not computed" marker.
        /// </summary>
        private const int TYPE_HASH = -1077625625;

        // ' public constructors '

        private NameIndex(schema.runtime.@internal.datatypes.ObjectRecord map)
        {
            hash = 0;
            this.map = map;
        }

        /// <summary>
        /// This constructor is private, so outside code starts from create() or EMPTY.
        /// </summary>
        private NameIndex()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }

        // ' public factory method '

        [JavaFlags(25)]
        public static genrap.odl_sql.metadata.types.NameIndex create()
        {
            // Returns the same EMPTY instance on every call. Callers grow it with put, which
            // returns new indexes and leaves EMPTY as it is.
            return EMPTY;
        }

        // ' other methods '

        public virtual bool eq(genrap.odl_sql.metadata.types.NameIndex obj)
        {
            genrap.odl_sql.metadata.types.NameIndex h = this;
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Indexes of different sizes are never equal, so this check skips the per-entry
            // lookups.
            if (map.size() != obj.map.size())
            {
                return false;
            }
            // Each entry here must be found under the same key in obj and be equal to it there.
            // For example, {a→A} against {b→B} has equal sizes, but tryGet("a") on the other index
            // gives null, so the result is false.
            java.util.Iterator t = map.iterator();
            while (t.hasNext())
            {
                object e = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)t.next()).value;
                genrap.odl_sql.metadata.types.NameIndexEntry e1 = castElem(e);
                // The key is rebuilt from the entry's name, the same key that put stored it under.
                genrap.odl_sql.metadata.types.NameIndexEntry e2 = obj.tryGet(h.getKey(e1));
                if (e2 == null)
                {
                    return false;
                }
                if (!eqElem(e1, e2))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqElem(genrap.odl_sql.metadata.types.NameIndexEntry o1, genrap.odl_sql.metadata.types.NameIndexEntry o2)
        {
            if (o1 == null)
            {
                return o2 == null;
            }
            else
            {
                return o2 != null && o1.eq(o2);
            }
        }

        public override bool Equals(object obj)
        {
            return obj is NameIndex && eq((NameIndex)obj);
        }

        public virtual bool hasKey(string key)
        {
            return map.hasField(key);
        }

        private static genrap.odl_sql.metadata.types.NameIndexEntry castElem(object obj)
        {
            return (genrap.odl_sql.metadata.types.NameIndexEntry)obj;
        }

        public virtual genrap.odl_sql.metadata.types.NameIndexEntry tryGet(string key)
        {
            // eq treats a null result from here as a missing key.
            return (genrap.odl_sql.metadata.types.NameIndexEntry)map.get(key);
        }

        public virtual genrap.odl_sql.metadata.types.NameIndexEntry[] getAll()
        {
            genrap.odl_sql.metadata.types.NameIndexEntry[] ret;
            int n = map.size();
            // Mirrors Java array creation, which throws NegativeArraySizeException for a negative
            // length.
            if (n >= 0)
            {
                ret = new genrap.odl_sql.metadata.types.NameIndexEntry[n];
            }
            else
            {
                throw new java.lang.NegativeArraySizeException();
            }
            int i = 0;
            // Entries are filled in the record's iteration order, and ToString follows the same
            // order.
            java.util.Iterator t = map.iterator();
            while (t.hasNext())
            {
                object e = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)t.next()).value;
                ret[i++] = castElem(e);
            }
            return ret;
        }

        public virtual int size()
        {
            return map.size();
        }

        public virtual genrap.odl_sql.metadata.types.NameIndex put(genrap.odl_sql.metadata.types.NameIndexEntry elem)
        {
            genrap.odl_sql.metadata.types.NameIndex a = this;
            // Rejects a null entry or an entry with a null name, because the name becomes the map
            // key.
            schema.runtime.err.SchemaException.ensure(elem != null && a.getKey(elem) != null);
            return new NameIndex(map.put(a.getKey(elem), elem));
        }

        private string getKey(genrap.odl_sql.metadata.types.NameIndexEntry elem)
        {
            return elem.getName();
        }

        /// <summary>
        /// Removes by key string rather than by entry, and the key must be non-null.
        /// </summary>
        public virtual genrap.odl_sql.metadata.types.NameIndex remove(string key)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new NameIndex(map.removeKey(key));
        }

        public override System.String ToString()
        {
            genrap.odl_sql.metadata.types.NameIndexEntry[] arr = getAll();
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < arr.Length; ++i)
            {
                buf.append(arr[i]);
                // size() equals arr.Length here, so no separator is added after the last entry.
                if (i < size() - 1)
                {
                    buf.append(", ");
                }
            }
            buf.append("]");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // Starts from the field, which is zero on this path, so the XOR fold begins at
                // zero.
                int hash = this.hash;
                for (java.util.Iterator i = map.iterator(); i.hasNext(); )
                {
                    object elem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)i.next()).value;
                    // XOR makes the result independent of iteration order, which matches eq, since
                    // eq does not depend on order either.
                    hash = hash ^ (((object)elem is System.String) ? StringImpl.hashCode((System.String)(object)elem) : ObjectImpl.hashCode(elem));
                }
                // A zero result is replaced by TYPE_HASH, so the cache is not recomputed on each
                // call.
                this.hash = hash != 0 ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        public static readonly genrap.odl_sql.metadata.types.NameIndex EMPTY = new genrap.odl_sql.metadata.types.NameIndex();
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        private int hash;
    }
}
