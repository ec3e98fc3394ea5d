/*
 * An immutable collection of HtmlEntityEntry values, keyed by each entry's name and stored in an
 * ObjectRecord. put and remove wrap the ObjectRecord that put or removeKey returns in a new map
 * and leave the receiver unchanged. create returns the shared EMPTY instance built over
 * ObjectRecord.ZERO. Equality checks sizes and then looks up every entry of this map in the other
 * by name. The hash is an XOR over the entries, so it does not depend on iteration order.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.geom.clipboard.html.importHtml.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class HtmlEntityMap : ImmObject
    {
        /// <summary>
        /// The shared empty map, created once in the static constructor and returned by every
        /// create call.
        /// </summary>
        public static readonly HtmlEntityMap EMPTY;
        private const int TYPE_HASH = 1359106798;

        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        /// <summary>
        /// Cached hash, where 0 means "not computed". An empty map caches TYPE_HASH.
        /// </summary>
        private int hash;

        private HtmlEntityMap(schema.runtime.@internal.datatypes.ObjectRecord map)
        {
            hash = 0;
            this.map = map;
        }

        private HtmlEntityMap() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }

        [JavaFlags(25)]
        public static HtmlEntityMap create()
        {
            return EMPTY;
        }

        public virtual bool eq(HtmlEntityMap obj)
        {
            HtmlEntityMap t = this;
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            // With equal sizes, looking up each of this map's keys in the other is enough. Any
            // extra key in the other map would make its size larger.
            if (map.size() != obj.map.size())
                return false;
            java.util.Iterator it = map.iterator();
            while (it.hasNext())
            {
                System.Object elemt = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                HtmlEntityEntry val = castElem(elemt);
                // The lookup key is the entry's name, the same key put used to store it.
                HtmlEntityEntry otherElemb = obj.tryGet(t.getKey(val));
                // A null lookup result is treated as "key absent", so the maps are unequal.
                if (otherElemb == null)
                    return false;
                if (!eqElem(val, otherElemb))
                    return false;
            }

            return true;
        }

        private static bool eqElem(HtmlEntityEntry o1, HtmlEntityEntry o2)
        {
            bool result;
            if (o1 == null)
                result = o2 == null;
            else
                result = o2 != null && o1.eq(o2);
            return result;
        }

        public override bool Equals(System.Object obj)
        {
            return obj is HtmlEntityMap && eq((HtmlEntityMap)obj);
        }

        public virtual bool hasKey(System.String key)
        {
            return map.hasField(key);
        }

        private static HtmlEntityEntry castElem(System.Object obj)
        {
            return (HtmlEntityEntry)obj;
        }

        /// <summary>
        /// Casts whatever the record holds for the key. eq relies on a null result to mean the key
        /// is absent.
        /// </summary>
        public virtual HtmlEntityEntry tryGet(System.String key)
        {
            return (HtmlEntityEntry)map.@get(key);
        }

        public virtual HtmlEntityEntry[] getAll()
        {
            HtmlEntityEntry[] result;
            {
                int count = map.size();
                // size is expected to be non-negative. The else branch reports a negative count as
                // NegativeArraySizeException.
                if (count >= 0)
                {
                    HtmlEntityEntry[] values = new HtmlEntityEntry[count];
                    int i = 0;
                    java.util.Iterator iter = map.iterator();
                    while (iter.hasNext())
                    {
                        System.Object elemt = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value;
                        // Entries land in the array in the map's iteration order.
                        values[i++] = castElem(elemt);
                    }

                    result = values;
                }
                else
                    throw new java.lang.NegativeArraySizeException();
            }

            return result;
        }

        public virtual int size()
        {
            return map.size();
        }

        public virtual HtmlEntityMap put(HtmlEntityEntry elem)
        {
            HtmlEntityMap t = this;
            {
                // The entry and its name must both be non-null, because the name becomes the key.
                bool result = elem != null && t.getKey(elem) != null;
                SchemaException.ensure(result);
            }
            // Builds a new map from the record that put returns, so the receiver is unchanged.
            return new HtmlEntityMap(map.put(t.getKey(elem), elem));
        }

        private System.String getKey(HtmlEntityEntry elem)
        {
            return elem.getName();
        }

        public virtual HtmlEntityMap remove(System.String key)
        {
            {
                // A null key is rejected before removeKey is called.
                bool result = key != null;
                SchemaException.ensure(result);
            }
            return new HtmlEntityMap(map.removeKey(key));
        }

        public override System.String ToString()
        {
            HtmlEntityEntry[] values = getAll();
            java.lang.StringBuffer result = new java.lang.StringBuffer();
            result.append("[");
            for (int i = 0; i < values.Length; i++)
            {
                result.append(values[i]);
                // The separator is added after every entry except the last. For example, three
                // entries give "[a, b, c]".
                if (i < size() - 1)
                    result.append(", ");
            }

            result.append("]");
            return result.ToString();
        }

        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // hash is 0 inside this branch, so h starts at 0. For an empty map the loop does
                // nothing and TYPE_HASH is stored.
                int h = hash;
                java.util.Iterator it = map.iterator();
                while (it.hasNext())
                {
                    System.Object elemb = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                    // XOR is order-independent, so two maps with the same entries get the same
                    // hash whatever their iteration order.
                    h ^= !(elemb is System.String) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(elemb) : com.ms.vjsharp.lang.StringImpl.hashCode((System.String)elemb);
                }

                hash = h == 0 ? TYPE_HASH : h;
            }

            return hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            // ObjectImpl.clone's result is discarded, and the copy comes from
            // base.MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        static HtmlEntityMap()
        {
            // Built from ObjectRecord.ZERO through the parameterless constructor.
            EMPTY = new HtmlEntityMap();
        }
    }
}
