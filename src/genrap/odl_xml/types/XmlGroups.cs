/*
 * Immutable map of XmlGroupEntry values, each stored under its own getKey, backed by an
 * ObjectRecord. put derives the key from the entry and remove takes a key, and both return a new
 * instance, while create returns the shared EMPTY instance. Equality does not depend on order: the
 * sizes must match and every entry must be found under its key in the other map with an equal
 * entry. The hash is an XOR of entry hashes, so it does not depend on iteration order either.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

using ocean.common;

namespace genrap.odl_xml.types
{


    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class XmlGroups : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The shared empty value.
        /// </summary>
        public static readonly XmlGroups EMPTY = new XmlGroups();

        /// 
        /// Type designator ("magic number")
        /// 
        private const int TYPE_HASH = 53086379;

        /// <summary>
        /// Field names are entry keys and field values are the XmlGroupEntry objects; put is the
        /// only place that adds to it.
        /// </summary>
        private readonly ObjectRecord map;
        /// <summary>
        /// Cached hash, where 0 means "not computed yet"; GetHashCode never stores 0.
        /// </summary>
        private int hash;

        // Constructors ====================================================

        private XmlGroups(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        private XmlGroups() : this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Returns the one shared empty map instead of a new object, which is safe to share because
        /// it can never be changed; contents are added with put.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static XmlGroups create()
        {
            return EMPTY;
        }

        public virtual bool eq(XmlGroups obj)
        {
            XmlGroups h = this;

            if (obj == null)
                return false;

            if (this == obj)
                return true;

            // The size check comes first: with equal sizes, finding each of this map's keys in obj
            // means both maps hold the same set of keys.
            if (h.map.size() != obj.map.size())
                return false;

            java.util.Iterator i = h.map.iterator();
            while (i.hasNext())
            {
                Object x = ((ObjectRecord.Entry) i.next()).value;
                XmlGroupEntry elem1 = castElem(x);
                // Looks up the other map by this entry's key, and a null result is treated as a
                // key that obj lacks.
                XmlGroupEntry elem2 = obj.tryGet(h.getKey(elem1));
                if (elem2 == null)
                    return false;
                if (!eqElem(elem1, elem2))
                    return false;
            }
            return true;
        }

        private static bool eqElem(XmlGroupEntry o1, XmlGroupEntry o2)
        {
            if (o1 == null)
            {
                if (o2 != null)
                    return false;
            }
            else
            {
                if (o2 == null)
                    return false;
                // Entries are compared with XmlGroupEntry.eq, which checks both the key and the
                // records, not just the key used for the lookup.
                if (!(o1.eq(o2)))
                    return false;
            }
            return true;
        }

        public override bool Equals(Object obj)
        {
            return (((obj is XmlGroups) && (this.eq((XmlGroups) obj))));
        }

        public virtual bool hasKey(String key)
        {
            return this.map.hasField(key);
        }

        private static XmlGroupEntry castElem(Object obj)
        {
            return (XmlGroupEntry) obj;
        }

        public virtual XmlGroupEntry tryGet(String key)
        {
            return (XmlGroupEntry) this.map.get(key);
        }

        /// <summary>
        /// The array order follows the map's iterator, and ToString prints the entries in that same
        /// order.
        /// </summary>
        public virtual XmlGroupEntry[] getAll()
        {
            int l = this.map.size();
            if (l < 0)
                throw new java.lang.NegativeArraySizeException();
            XmlGroupEntry[] res = new XmlGroupEntry[l];
            int ix = 0;
            java.util.Iterator i = ((ObjectRecord) this.map).iterator();
            while (i.hasNext())
            {
                Object x = ((ObjectRecord.Entry) i.next()).value;
                res[ix++] = castElem(x);
            }
            return res;
        }

        public virtual int size()
        {
            return this.map.size();
        }

        public virtual XmlGroups put(XmlGroupEntry elem)
        {
            //get key from elem with the getter
            //must be non-null
            XmlGroups h = this;
            // Both the entry and its key must be non-null. Because the key is taken from the
            // entry, the map key always matches getKey of the stored entry.
            SchemaException.ensure(elem != null && h.getKey(elem) != null);
            return new XmlGroups(h.map.put(h.getKey(elem), elem));
        }

        private String getKey(XmlGroupEntry elem)
        {
            return elem.getKey();
        }

        /// <summary>
        /// A null key is refused; the result comes from the map's removeKey, and this instance
        /// stays unchanged.
        /// </summary>
        public virtual XmlGroups remove(String key)
        {
            SchemaException.ensure(key != null);
            return new XmlGroups(this.map.removeKey(key));
        }

        public override String ToString()
        {
            XmlGroupEntry[] elems = getAll();
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("[");
            for (int i = 0; i < (elems.Length); ++i)
            {
                buf.append(elems[i]);
                // A separator follows every entry except the last, so two entries print as "[a,
                // b]" and an empty map as "[]".
                if (i < ((size()) - 1))
                    buf.append(", ");
            }
            buf.append("]");
            return buf.ToString();
        }

        // --- ImmObject ----------------------------------------------------------

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Starts from 0, since this.hash is 0 inside this branch. Each entry's hash is
                // XORed in, and because XOR is order-free, maps with the same entries hash alike
                // whatever their iteration order.
                int r = this.hash;
                java.util.Iterator i = ((ObjectRecord) this.map).iterator();
                while (i.hasNext())
                {
                    Object x = ((ObjectRecord.Entry) i.next()).value;
                    r ^= ((x is String) ? com.ms.vjsharp.lang.StringImpl.hashCode((String) x) : com.ms.vjsharp.lang.ObjectImpl.hashCode(x));
                }
                // A result of 0, as with the empty map, is stored as TYPE_HASH so that the cache
                // check stays reliable.
                this.hash = (r != 0) ? r : TYPE_HASH;
            }
            return this.hash;
        }

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			//shallow copy:
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Returns a shallow copy, so the backing map and the cached hash are shared with the
			// original.
			return base.MemberwiseClone();
		}
    }
}
