/*
 * Maps parameter names to ConnectionParameter elements on top of an ObjectRecord, keyed by each
 * element's getName(). The shared EMPTY instance, also returned by create, is the starting point.
 * Every change goes through put or remove, which wrap the record those calls return in a new
 * ParametersDict. Equality is by key and element eq, and the hash is an XOR over the elements,
 * kept after first use.
 */
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;

namespace genrap.ui.host.@base.connection
{
    public class ParametersDict : ImmObject
    {
        public static readonly ParametersDict EMPTY = new ParametersDict();
        private ObjectRecord map;
        private int hash;
        private ParametersDict(ObjectRecord map) : base()
        {
            this.hash = 0;
            this.map = map;
        }

        private ParametersDict() : this(ObjectRecord.ZERO)
        {

        }

        public static ParametersDict create()
        {
            return EMPTY;
        }

        /// <summary>
        /// Compares sizes first, then looks up each of this dictionary's elements in obj by name.
        /// With equal sizes and unique keys, finding every key with an eq element means both hold
        /// the same entries.
        /// </summary>
        public virtual bool eq(ParametersDict obj)
        {
            ParametersDict self = this;
            if (ReferenceEquals(obj, null))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (map.size() != obj.map.size())
                return false;
            java.util.Iterator i = map.iterator();
            while (i.hasNext())
            {
                object p1 = ((ObjectRecord.Entry)i.next()).value;
                ConnectionParameter e1 = castElem(p1);
                ConnectionParameter e2 = obj.tryGet(self.getKey(e1));
                // A null from tryGet is treated as the key being absent in obj.
                if (e2 == null)
                    return false;
                if (!eqElem(e1, e2))
                    return false;
            }
            return true;
        }

        private static bool eqElem(ConnectionParameter o1, ConnectionParameter o2)
        {
            return ReferenceEquals(o1, null) ? ReferenceEquals(o2, null) : (!ReferenceEquals(o2, null) && o1.eq(o2));
        }

        public override bool Equals(object obj)
        {
            return obj is ParametersDict && eq((ParametersDict)obj);
        }

        public virtual bool hasKey(string key)
        {
            return map.hasField(key);
        }

        private static ConnectionParameter castElem(object obj)
        {
            return (ConnectionParameter)obj;
        }

        public virtual ConnectionParameter tryGet(string key)
        {
            return (ConnectionParameter)map.get(key);
        }

        /// <summary>
        /// Fills an array of length size() in the record's iteration order.
        /// </summary>
        public virtual ConnectionParameter[] getAll()
        {
            if (size() < 0)
                throw new java.lang.NegativeArraySizeException();
            ConnectionParameter[] ret = new ConnectionParameter[size()];
            int ix = 0;
            java.util.Iterator iter = map.iterator();
            while (iter.hasNext())
            {
                object o = ((ObjectRecord.Entry)iter.next()).value;
                ConnectionParameter v = castElem(o);
                ret[ix++] = v;
            }
            return ret;
        }

        public virtual int size()
        {
            return map.size();
        }

        public virtual ParametersDict put(ConnectionParameter elem)
        {
            ParametersDict self = this;
            // Rejects a null element and an element whose name is null, since the name is the key.
            SchemaException.ensure((!ReferenceEquals(elem, null)) && self.getKey(elem) != null);
            return new ParametersDict(map.put(self.getKey(elem), elem));
        }

        private string getKey(ConnectionParameter elem)
        {
            return elem.getName();
        }

        public virtual ParametersDict remove(string key)
        {
            SchemaException.ensure(!ReferenceEquals(key, null));
            return new ParametersDict(map.removeKey(key));
        }

        /// <summary>
        /// Lists elements as [a, b] using each element's string form, with no separator after the
        /// last.
        /// </summary>
        public override string ToString()
        {
            ConnectionParameter[] a = getAll();
            java.lang.StringBuffer ret = new java.lang.StringBuffer();
            ret.append("[");
            for (int i = 0; i < a.Length; i++)
            {
                ret.append(a[i]);
                if (i < size() - 1)
                    ret.append(", ");
            }
            ret.append("]");
            return ret.ToString();
        }

        private const int TYPE_HASH = 148375776;
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // h starts from the stored hash, which is 0 here. XOR makes the result independent
                // of the record's iteration order. An empty dictionary or a total of 0 stores
                // TYPE_HASH instead, so the value stays kept.
                int h = hash;
                java.util.Iterator iter = map.iterator();
                while (iter.hasNext())
                {
                    object obj = ((ObjectRecord.Entry)iter.next()).value;
                    h = h ^ ((obj is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)obj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(obj));
                }
                hash = (h == 0) ? TYPE_HASH : h;
            }
            return hash;
        }

        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
