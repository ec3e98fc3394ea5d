/*
 * Immutable dictionary of EntityAttrsRefDict values stored in an ObjectRecord, keyed by each
 * value's getEntity result. Instances start from the shared EMPTY value that create returns and
 * change through put and remove, each of which wraps the ObjectRecord from the matching map
 * operation in a new dictionary. eq ignores entry order by comparing sizes and then looking up
 * each element of this dictionary by key in the other; GetHashCode XORs value hashes, so it too
 * ignores order.
 */
namespace genrap.ufn.impl.types
{
    
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using java.util;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntitiesAttrsRefDict : ImmObject
    {
        /// <summary>
        /// Shared empty instance over ObjectRecord.ZERO; create returns this same object each time.
        /// </summary>
        public static readonly EntitiesAttrsRefDict EMPTY = new EntitiesAttrsRefDict();
        private readonly ObjectRecord map;
        /// <summary>
        /// Cache for GetHashCode; zero means not computed.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = -1182202264;
        private EntitiesAttrsRefDict(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        private EntitiesAttrsRefDict()
            : this(ObjectRecord.ZERO)
        {
        }

        [JavaFlags(25)]
        public static EntitiesAttrsRefDict create()
        {
            return EntitiesAttrsRefDict.EMPTY;
        }

        public virtual bool eq(EntitiesAttrsRefDict obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // Equal sizes plus the one-way lookup below are enough to show that both maps hold the
            // same keys with equal elements.
            if (this.map.size() != obj.map.size())
            {
                return false;
            }

            Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                object value = ((ObjectRecord.Entry) it.next()).value;
                EntityAttrsRefDict el1 = EntitiesAttrsRefDict.castElem(value);
                // The key comes from getEntity on this side's element; if obj has no entry for it,
                // tryGet returns null and the dictionaries are unequal.
                EntityAttrsRefDict el2 = obj.tryGet(this.getKey(el1));
                if (el2 == null)
                {
                    return false;
                }

                if (!EntitiesAttrsRefDict.eqElem(el1, el2))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool eqElem(EntityAttrsRefDict o1, EntityAttrsRefDict o2)
        {
            return o1 == null? o2 == null: (o2 != null && o1.eq(o2));
        }

        public override bool Equals(object obj)
        {
            return obj is EntitiesAttrsRefDict && this.eq((EntitiesAttrsRefDict) obj);
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static EntityAttrsRefDict castElem(object obj)
        {
            return (EntityAttrsRefDict) obj;
        }

        public virtual EntityAttrsRefDict tryGet(string key)
        {
            return (EntityAttrsRefDict) this.map.get(key);
        }

        /// <summary>
        /// Copies values into an array in the map's iteration order; an empty map gives a
        /// zero-length array.
        /// </summary>
        public virtual EntityAttrsRefDict[] getAll()
        {
            int size = this.map.size();
            if (size >= 0)
            {
                EntityAttrsRefDict[] arr = new EntityAttrsRefDict[size];
                int i = 0;
                Iterator it = this.map.iterator();
                while (it.hasNext())
                {
                    object v = ((ObjectRecord.Entry) it.next()).value;
                    arr[i++] = EntitiesAttrsRefDict.castElem(v);
                }

                return arr;
            }
            else
            {
                // Raises the same exception type that creating an array with a negative length
                // would.
                throw new NegativeArraySizeException();
            }
        }

        public virtual int size()
        {
            return this.map.size();
        }

        public virtual EntitiesAttrsRefDict put(EntityAttrsRefDict elem)
        {
            // Both elem and its entity key must be non-null; the key comes from elem, so it cannot
            // disagree with what getKey later returns for that element.
            SchemaException.ensure(elem != null && this.getKey(elem) != null);
            ObjectRecord newMap = this.map.put(this.getKey(elem), elem);
            return new EntitiesAttrsRefDict(newMap);
        }

        private string getKey(EntityAttrsRefDict elem)
        {
            // The dictionary key is the element's entity, so put and tryGet must use the same
            // entity string to reach an element.
            return elem.getEntity();
        }

        public virtual EntitiesAttrsRefDict remove(string key)
        {
            SchemaException.ensure(key != null);
            // remove takes the entity string, not an element.
            ObjectRecord newMap = this.map.removeKey(key);
            return new EntitiesAttrsRefDict(newMap);
        }

        public override string ToString()
        {
            EntityAttrsRefDict[] arr = this.getAll(); 
            StringBuffer sb = new StringBuffer(); 
            sb.append("["); 
            for (int i = 0; i < arr.Length; i++) {  
                sb.append((object) arr[i]); 
                // A separator follows every element but the last, so two elements print as [x, y]
                // with each element's own ToString text.
                if (i < this.size()-1)
                    sb.append(", ");
            }
            sb.append("]"); 
            return sb.ToString(); 
        }

        public override int GetHashCode()
        {
            // Note: We do not use the order of entries in dictionary for hashing since equality does not depend on it
            if (this.hash == 0)
            {
                // This branch runs only while hash is zero, so the fold starts from zero and an
                // empty dictionary reaches TYPE_HASH below.
                int h = this.hash;
                Iterator it = this.map.iterator();
                while (it.hasNext())
                {
                    object v = ((ObjectRecord.Entry) it.next()).value;
                    int previous = h;
                    // Strings hash through StringImpl.hashCode and other values through
                    // ObjectImpl.hashCode; since XOR is commutative, values hashing to a and b
                    // give a ^ b in either iteration order.
                    int valueHash = (v is string)? StringImpl.hashCode((string) v): ObjectImpl.hashCode(v);
                    h = previous ^ valueHash;
                }

                // A zero result becomes TYPE_HASH so the cache check above is not fooled into
                // recomputing.
                this.hash = h != 0? h: EntitiesAttrsRefDict.TYPE_HASH;
            }

            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // Shallow copy via base.MemberwiseClone; the clone shares the same ObjectRecord map.
            return base.MemberwiseClone();
        }
    }
}
