/*
 * Keeps an immutable set of ParamKey values indexed by each one's key string, stored in an
 * ObjectRecord. Reads go through hasKey, tryGet and getAll. put and remove wrap the record that
 * map.put or map.removeKey returns in a new ParamKeys. put files each element under its own
 * getKey, so the map key and the element's key match. Equality checks sizes, then looks up every
 * entry of this set in the other; the hash XORs all element hashes, so it does not depend on
 * iteration order.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl.intf.types.query
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ParamKeys : ImmObject
    {
        /// <summary>
        /// Shared empty instance; create returns it instead of building a new one.
        /// </summary>
        public static readonly ParamKeys EMPTY = new ParamKeys();

        private const int TYPE_HASH = -337327103;

        private readonly ObjectRecord map;	/* key:String -> ParamKey (not null)*/

        /// <summary>
        /// Cached hash; zero until GetHashCode runs.
        /// </summary>
        private int hash;

        private ParamKeys(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        private ParamKeys()
            : this(ObjectRecord.ZERO)
        {
        }

        [JavaFlags(0x19)]
        public static ParamKeys create()
        {
            return EMPTY;
        }

        /// <summary>
        /// With equal sizes, finding every entry of this map in obj under the same key, with an
        /// equal element, is enough for the two to hold the same entries. The lookup key is taken
        /// from the element itself, which put made equal to its map key.
        /// </summary>
        public virtual bool eq(ParamKeys obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            if (map.size() != obj.map.size())
                return false;
            Iterator it = map.iterator();
            while (it.hasNext())
            {
                System.Object val = ((ObjectRecord.Entry)it.next()).value;
                ParamKey p1 = castElem(val);
                ParamKey p2 = obj.tryGet(getKey(p1));
                if (p2 == null)
                    return false;
                if (!eqElem(p1, p2))
                    return false;
            }
            return true;
        }

        private static bool eqElem(ParamKey o1, ParamKey o2)
        {
            return o1 == null ? o2 == null :
                    o2 != null && o1.eq(o2);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is ParamKeys && eq((ParamKeys)obj);
        }

        public virtual bool hasKey(System.String key)
        {
            return map.hasField(key);
        }

        private static ParamKey castElem(System.Object obj)
        {
            return (ParamKey)obj;
        }

        /// <summary>
        /// Returns whatever map.get gives for the key, cast to ParamKey.
        /// </summary>
        public virtual ParamKey tryGet(System.String key)
        {
            return (ParamKey)map.get(key);
        }

        /// <summary>
        /// The array is sized from map.size() and filled in the record's iteration order.
        /// </summary>
        public virtual ParamKey[] getAll()
        {
            ParamKey[] resArr = new ParamKey[map.size()];
            int i = 0;
            Iterator it = map.iterator();
            while (it.hasNext())
            {
                System.Object val = ((ObjectRecord.Entry)it.next()).value;
                resArr[i++] = castElem(val);
            }
            return resArr;
        }

        public virtual int size()
        {
            return map.size();
        }

        /// <summary>
        /// Rejects a null element, or one without a key, before storing it under that key.
        /// </summary>
        public virtual ParamKeys put(ParamKey elem)
        {
            SchemaException.ensure(elem != null && getKey(elem) != null);
            return new ParamKeys(map.put(getKey(elem), elem));
        }

        private System.String getKey(ParamKey elem)
        {
            return elem.getKey();
        }

        public virtual ParamKeys remove(System.String key)
        {
            SchemaException.ensure(key != null);
            return new ParamKeys(map.removeKey(key));
        }

        /// <summary>
        /// Joins the elements from getAll between brackets, separated by a comma and a space.
        /// </summary>
        public override string ToString()
        {
            ParamKey[] list = getAll();
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int ix = 0; ix < list.Length; ix++)
            {
                sb.append(list[ix]);
                if (ix < size() - 1)
                    sb.append(", ");
            }
            sb.append("]");
            return sb.ToString();
        }

        /// <summary>
        /// h starts from hash, which is zero inside this branch. XOR makes the result independent
        /// of order: entries A and B give hA ^ hB either way. An empty map yields 0, which is
        /// stored as TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int h = hash;
                Iterator it = map.iterator();
                while (it.hasNext())
                {
                    System.Object val = ((ObjectRecord.Entry)it.next()).value;
                    h = h ^ (val is System.String ? StringImpl.hashCode(((System.String)val)) : ObjectImpl.hashCode(val));
                }
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}
}
