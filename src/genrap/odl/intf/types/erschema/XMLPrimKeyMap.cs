/*
 * Holds an immutable set of XMLPrimKeyEntry values, each stored in an ObjectRecord under its
 * element name. Maps start from the shared EMPTY and change only through put and remove, which
 * wrap the record returned by the underlying operation in a new map. Equality looks each entry up
 * by key and the hash XORs entry hashes, so neither depends on iteration order; the hash is
 * computed once and cached.
 */
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using ocean.common;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.erschema
{
    public class XMLPrimKeyMap : ImmObject
    {
        /// <summary>
        /// Stands in for a computed hash of 0, such as the empty map's, so a cached 0 only ever
        /// means not yet computed.
        /// </summary>
        private const int TYPE_HASH = -2047844326;

        public static readonly XMLPrimKeyMap EMPTY = new XMLPrimKeyMap();

        private int hash;

        private readonly ObjectRecord map;

        private XMLPrimKeyMap(ObjectRecord map)
        {
            {
                hash = 0;
                this.map = map;
            }
        }

        private XMLPrimKeyMap():this(ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Returns the shared instance instead of allocating, since put and remove never modify the
        /// map they are called on.
        /// </summary>
        public static XMLPrimKeyMap create()
        {
            return EMPTY;
        }


        /// <summary>
        /// Requires the same size, then every entry here must find an eq entry in obj under the
        /// same element name; a null obj gives false and the same reference gives true.
        /// </summary>
        public virtual bool eq(XMLPrimKeyMap obj)
        {
            XMLPrimKeyMap m = this;
            {
                if (obj == null)
                {
                    return false;
                }
                if (this == obj)
                {
                    return true;
                }
                if (map.size() != obj.map.size())
                {
                    return false;
                }
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext())
                {
                    object obj2 = ((ObjectRecord.Entry)iter.next()).value;
                    XMLPrimKeyEntry elem = castElem(obj2);
                    // Looks up by the stored entry's element name, the same key put used; a null
                    // result counts as a missing key.
                    XMLPrimKeyEntry elem2 = obj.tryGet(m.getKey(elem));
                    if (elem2 == null)
                    {
                        return false;
                    }
                    if (!eqElem(elem, elem2))
                    {
                        return false;
                    }
                }
                return true;
            }
        }


        private static bool eqElem(XMLPrimKeyEntry o1, XMLPrimKeyEntry o2)
        {
            if (o1 == null)
            {
                if (o2 != null)
                {
                    return false;
                }
            }
            else if (o2 == null || !o1.eq(o2))
            {
                return false;
            }
            return true;
        }


        public override bool Equals(object obj)
        {
            if (!(obj is XMLPrimKeyMap) || !eq((XMLPrimKeyMap)obj))
            {
                return false;
            }
            return true;
        }


        public virtual bool hasKey(string key)
        {
            return map.hasField(key);
        }

        private static XMLPrimKeyEntry castElem(object obj)
        {
            return (XMLPrimKeyEntry)obj;
        }


        public virtual XMLPrimKeyEntry tryGet(string key)
        {
            return (XMLPrimKeyEntry)map.get(key);
        }


        /// <summary>
        /// Fills the array in the record's iteration order, which is the order ToString prints.
        /// </summary>
        public virtual XMLPrimKeyEntry[] getAll()
        {
            XMLPrimKeyEntry[] Result = new XMLPrimKeyEntry[map.size()];
            int ix = 0;
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                object obj = ((ObjectRecord.Entry)iter.next()).value;
                Result[ix++] = castElem(obj);
            }
            return Result;
        }


        public virtual int size()
        {
            return map.size();
        }


        /// <summary>
        /// Rejects a null entry or a null element name through SchemaException.ensure, then stores
        /// the entry under that name.
        /// </summary>
        public virtual XMLPrimKeyMap put(XMLPrimKeyEntry elem)
        {
            XMLPrimKeyMap m = this;
            {
                SchemaException.ensure(elem != null && m.getKey(elem) != null);
                return new XMLPrimKeyMap(map.put(m.getKey(elem), elem));
            }
        }

        private string getKey(XMLPrimKeyEntry elem)
        {
            return elem.getElemName();
        }


        /// <summary>
        /// A null key is rejected before removeKey runs.
        /// </summary>
        public virtual XMLPrimKeyMap remove(string key)
        {
            {
                SchemaException.ensure(key != null);
                return new XMLPrimKeyMap(map.removeKey(key));
            }
        }


        /// <summary>
        /// For example, entries A and B give "[A, B]"; an empty map gives "[]".
        /// </summary>
        public override string ToString()
        {
            XMLPrimKeyEntry[] arr = getAll();
            global::System.Text.StringBuilder buf = new global::System.Text.StringBuilder();
            buf.Append("[");
            for (int i = 0; i < arr.Length; ++i)
            {
                buf.Append((object)arr[i]);
                if (i < size() - 1)
                {
                    buf.Append(", ");
                }
            }
            buf.Append("]");
            return buf.ToString();
        }


        /// <summary>
        /// XOR of every entry's hash starting from 0, so hashes 5 and 3 give 6; XOR ignores order,
        /// as eq does. A 0 result, as for the empty map or two equal entry hashes, becomes
        /// TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            {
                if (hash == 0)
                {
                    int x = hash;
                    java.util.Iterator iter = map.iterator();
                    while (iter.hasNext())
                    {
                        object obj = ((ObjectRecord.Entry)iter.next()).value;
                        int value = x;
                        object o = obj;
                        x = value ^ (!(obj is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(o) : com.ms.vjsharp.lang.StringImpl.hashCode((string)o));
                    }
                    hash = (x != 0) ? x : TYPE_HASH;
                }
                return hash;
            }
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
