/*
 * Keeps an immutable map from argument name to QueryArg, stored in an ObjectRecord. put rejects a
 * null argument or name, then files each argument under its getName. put and remove wrap the
 * record returned by map.put or map.removeKey in a new dictionary. Lookups go through hasKey,
 * tryGet and getAll. Equality checks the sizes, then finds each entry of this map by name in the
 * other and compares the two with QueryArg.eq. The hash XORs every element hash, so entry order
 * does not affect it.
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
    public class QueryArgsDict : ImmObject
    {
        /// <summary>
        /// Shared empty dictionary; create returns it every time.
        /// </summary>
        public static readonly QueryArgsDict EMPTY = new QueryArgsDict();
        private const int TYPE_HASH = 1004011259;

        private readonly ObjectRecord map;	/* key:String -> QueryArg (not null)*/

        /// <summary>
        /// Cached hash; zero until GetHashCode fills it.
        /// </summary>
        private int hash;

        private QueryArgsDict(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        private QueryArgsDict()
            : this(ObjectRecord.ZERO)
        {
        }

        [JavaFlags(0x19)]
        public static QueryArgsDict create()
        {
            return EMPTY;
        }

        /// <summary>
        /// Equal sizes, plus an equal argument in obj for each of this map's names, means both hold
        /// the same entries. The name used for the lookup comes from the argument, which put stored
        /// under that same name.
        /// </summary>
        public virtual bool eq(QueryArgsDict obj)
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
                QueryArg p1 = castElem(val);
                QueryArg p2 = obj.tryGet(getKey(p1));
                if (p2 == null)
                    return false;
                if (!eqElem(p1, p2))
                    return false;
            }
            return true;
        }

        private static bool eqElem(QueryArg o1, QueryArg o2)
        {
            return o1 == null ? o2 == null :
                    o2 != null && o1.eq(o2);
        }

        public override bool Equals(System.Object obj)
        {
            return obj is QueryArgsDict && eq((QueryArgsDict)obj);
        }

        public virtual bool hasKey(System.String key)
        {
            return map.hasField(key);
        }

        private static QueryArg castElem(System.Object obj)
        {
            return (QueryArg)obj;
        }

        /// <summary>
        /// Returns the QueryArg that map.get finds under the name.
        /// </summary>
        public virtual QueryArg tryGet(System.String key)
        {
            return (QueryArg)map.get(key);
        }

        /// <summary>
        /// Fills an array of map.size() entries in the record's iteration order.
        /// </summary>
        public virtual QueryArg[] getAll()
        {
            QueryArg[] resArr = new QueryArg[map.size()];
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

        public virtual QueryArgsDict put(QueryArg elem)
        {
            SchemaException.ensure(elem != null && getKey(elem) != null);
            return new QueryArgsDict(map.put(getKey(elem), elem));
        }

        /// <summary>
        /// An argument's map key is its name, so putting a second argument with an existing name
        /// stores it under that same name.
        /// </summary>
        private System.String getKey(QueryArg elem)
        {
            return elem.getName();
        }

        public virtual QueryArgsDict remove(System.String key)
        {
            SchemaException.ensure(key != null);
            return new QueryArgsDict(map.removeKey(key));
        }

        /// <summary>
        /// Joins the arguments from getAll between brackets, separated by a comma and a space.
        /// </summary>
        public override string ToString()
        {
            QueryArg[] list = getAll();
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
        /// Starts from zero, since hash is zero here, and XORs in each argument's hash. XOR does
        /// not depend on order, so {a, b} and {b, a} hash alike. An empty dictionary gives 0, which
        /// is cached as TYPE_HASH.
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
