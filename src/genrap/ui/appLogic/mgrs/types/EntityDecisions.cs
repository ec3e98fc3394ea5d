/*
 * Holds EntityDecision values in an ObjectRecord keyed by each element's getKey(). put and remove
 * never assign the map field, which is readonly; they wrap the record that map.put or
 * map.removeKey returns in a new EntityDecisions. Lookups (hasKey, tryGet) and the bulk views
 * (getAll, ToString) all read that same map. Equality matches elements key by key, whatever the
 * iteration order. The hash is an XOR over element hashes, so it does not depend on order either,
 * and it is computed on first use and cached in the hash field.
 */
namespace genrap.ui.appLogic.mgrs.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityDecisions : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Shared empty instance over ObjectRecord.ZERO. create hands out this same object, so
        /// non-empty instances are only ever built by put.
        /// </summary>
        public static readonly genrap.ui.appLogic.mgrs.types.EntityDecisions EMPTY = new genrap.ui.appLogic.mgrs.types.EntityDecisions();
        /// <summary>
        /// Stored in place of a computed hash of 0, so that 0 in the hash field can keep meaning
        /// "not computed yet".
        /// </summary>
        private const int TYPE_HASH = -71078060;
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        /// <summary>
        /// Lazily filled hash cache; 0 means GetHashCode has not run yet, or must run again.
        /// </summary>
        private int hash;
        private EntityDecisions(schema.runtime.@internal.datatypes.ObjectRecord map)
        {
            hash = 0;
            this.map = map;
        }

        private EntityDecisions()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }

        /// <summary>
        /// Allocates nothing: every call returns the shared EMPTY instance.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static genrap.ui.appLogic.mgrs.types.EntityDecisions create()
        {
            return EMPTY;
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.EntityDecisions obj)
        {
            // h is just this; it is only used to reach the private getKey helper.
            genrap.ui.appLogic.mgrs.types.EntityDecisions h = this;
            if (obj == null)
            {
                return false;
            }
            if (((object)this) == ((object)obj))
            {
                return true;
            }
            // Comparing sizes first lets the loop walk only this map. With equal counts, if every
            // key of this is found in obj with an equal element, obj cannot hold extra keys.
            if (map.size() != obj.map.size())
            {
                return false;
            }
            // Check every elem of this.
            java.util.Iterator a = map.iterator();
            while (a.hasNext())
            {
                object b = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)a.next()).value;
                genrap.ui.appLogic.mgrs.types.EntityDecision c = castElem(b);
                // See if this is in the other list too.
                genrap.ui.appLogic.mgrs.types.EntityDecision g = obj.tryGet(h.getKey(c));
                // A null result from tryGet is read as the key being absent from obj.
                if (g == null)
                {
                    return false;
                }
                // If so they must be exactly equal.
                if (!eqElem(c, g))
                {
                    return false;
                }
            }
            // All elems compared OK.
            return true;
        }

        /// <summary>
        /// Null-aware element comparison: two nulls match, exactly one null does not, and otherwise
        /// EntityDecision.eq decides. For example, (null, null) sets a to 1 and returns true.
        /// </summary>
        private static bool eqElem(genrap.ui.appLogic.mgrs.types.EntityDecision o1, genrap.ui.appLogic.mgrs.types.EntityDecision o2)
        {
            int a;
            if (o1 == null)
            {
                if (o2 != null)
                {
                    a = 0;
                }
                else
                {
                    a = 1;
                }
            }
            else if (o2 == null || !o1.eq(o2))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        /// <summary>
        /// Only another EntityDecisions can be equal; any other argument, null included, fails the
        /// type test before eq runs.
        /// </summary>
        public override bool Equals(object obj)
        {
            int a;
            if (!(obj is genrap.ui.appLogic.mgrs.types.EntityDecisions) || !eq((genrap.ui.appLogic.mgrs.types.EntityDecisions)obj))
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            return a != 0;
        }

        public virtual bool hasKey(string key)
        {
            return map.hasField(key);
        }

        private static genrap.ui.appLogic.mgrs.types.EntityDecision castElem(object obj)
        {
            return (genrap.ui.appLogic.mgrs.types.EntityDecision)obj;
        }

        /// <summary>
        /// Casts whatever map.get yields; eq relies on a null result meaning no entry for the key.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.EntityDecision tryGet(string key)
        {
            return (genrap.ui.appLogic.mgrs.types.EntityDecision)map.get(key);
        }

        /// <summary>
        /// Copies the values into a new array of map.size() slots, in the map's iteration order; an
        /// empty map gives a zero-length array.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.EntityDecision[] getAll()
        {
            int h = map.size();
            // Reproduces the Java array-allocation exception for a negative size before the array
            // is created.
            if (!(h >= 0))
            {
                throw new java.lang.NegativeArraySizeException();
            }
            genrap.ui.appLogic.mgrs.types.EntityDecision[] a = new genrap.ui.appLogic.mgrs.types.EntityDecision[h];
            int b = 0;
            java.util.Iterator c = map.iterator();
            while (c.hasNext())
            {
                object g = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)c.next()).value;
                genrap.ui.appLogic.mgrs.types.EntityDecision[] l = a;
                int i;
                // Post-increment: stores at the current b and then advances it, so two elements
                // land in slots 0 and 1.
                b = (i = b) + 1;
                l[i] = castElem(g);
            }
            return a;
        }

        public virtual int size()
        {
            return map.size();
        }

        /// <summary>
        /// Both the element and its key must be non-null for the ensure check to pass. The key
        /// comes from elem.getKey(), and the result wraps the record that map.put returns.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.EntityDecisions put(genrap.ui.appLogic.mgrs.types.EntityDecision elem)
        {
            genrap.ui.appLogic.mgrs.types.EntityDecisions b = this;
            int a;
            if (elem == null || b.getKey(elem) == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.ui.appLogic.mgrs.types.EntityDecisions(map.put(b.getKey(elem), elem));
        }

        private string getKey(genrap.ui.appLogic.mgrs.types.EntityDecision elem)
        {
            return elem.getKey();
        }

        /// <summary>
        /// A null key fails the ensure check; otherwise the result wraps whatever map.removeKey
        /// returns.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.EntityDecisions remove(string key)
        {
            int a;
            if (key == null)
            {
                a = 0;
            }
            else
            {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            return new genrap.ui.appLogic.mgrs.types.EntityDecisions(map.removeKey(key));
        }

        /// <summary>
        /// Renders the elements in getAll order, for example "[x, y]", and an empty map gives "[]".
        /// No separator follows the last element, because c equals size()-1 there.
        /// </summary>
        public override string ToString()
        {
            genrap.ui.appLogic.mgrs.types.EntityDecision[] a = getAll();
            java.lang.StringBuffer b = new java.lang.StringBuffer();
            b.append("[");
            for (int c = 0; c < a.Length; c++)
            {
                b.append(a[c]);
                if (c < (size() - 1))
                {
                    b.append(", ");
                }
            }
            b.append("]");
            return b.ToString();
        }

        /// <summary>
        /// XORing element hashes keeps the result independent of iteration order, which is how eq
        /// compares. Strings use the Java string hash and other values ObjectImpl.hashCode. For
        /// example, an empty map leaves a at 0, so TYPE_HASH is cached and returned.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                // a starts from hash, which is always 0 inside this branch.
                int a = hash;
                java.util.Iterator b = map.iterator();
                while (b.hasNext())
                {
                    object c = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)b.next()).value;
                    int g = a;
                    object h = c;
                    a = g ^ ((c is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)h) : com.ms.vjsharp.lang.ObjectImpl.hashCode(h));
                }
                hash = ((a != 0) ? a : TYPE_HASH);
            }
            return hash;
        }

        /// <summary>
        /// The object returned is the shallow copy from base.MemberwiseClone, so the copy shares
        /// the map reference and carries the current hash cache.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
