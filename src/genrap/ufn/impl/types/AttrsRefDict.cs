/*
 * Immutable dictionary of AttrsRefDictElem values stored in an ObjectRecord, each under the key
 * returned by getKey. Instances start from the shared EMPTY value that create returns and change
 * through put and remove, each of which wraps the ObjectRecord from the matching map operation in
 * a new dictionary. Equality and hashing ignore entry order: eq checks sizes and then looks up
 * every element of this dictionary by key in the other, and GetHashCode XORs value hashes, which
 * gives the same result in any order.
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
    public class AttrsRefDict : ImmObject
    {
        /// <summary>
        /// Shared empty instance over ObjectRecord.ZERO; create hands out this same object, so
        /// empty dictionaries from create are reference-equal.
        /// </summary>
        public static readonly AttrsRefDict EMPTY = new AttrsRefDict();
        private readonly ObjectRecord map;
        /// <summary>
        /// Cache for GetHashCode; zero means not computed.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = 1903830023;
        
        private AttrsRefDict(ObjectRecord map)
        {
            this.hash = 0;
            this.map = map;
        }

        private AttrsRefDict()
            : this(ObjectRecord.ZERO)
        {
        }

        [JavaFlags(25)]
        public static AttrsRefDict create()
        {
            return AttrsRefDict.EMPTY;
        }

        public virtual bool eq(AttrsRefDict obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // Checking sizes first means the loop below only needs to run one way: with equal
            // sizes, finding every key of this map in obj with an equal element is enough.
            if (this.map.size() != obj.map.size())
            {
                return false;
            }

            Iterator it = this.map.iterator();
            while (it.hasNext())
            {
                object value = ((ObjectRecord.Entry) it.next()).value;
                AttrsRefDictElem el1 = AttrsRefDict.castElem(value);
                // A key missing from obj yields null from tryGet, which ends the comparison as
                // unequal.
                AttrsRefDictElem el2 = obj.tryGet(this.getKey(el1));
                if (el2 == null)
                {
                    return false;
                }

                if (!AttrsRefDict.eqElem(el1, el2))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool eqElem(AttrsRefDictElem o1, AttrsRefDictElem o2)
        {
            return o1 == null? o2 == null: (o2 != null && o1.eq(o2));
        }

        public override bool Equals(object obj)
        {
            return obj is AttrsRefDict && this.eq((AttrsRefDict) obj);
        }

        public virtual bool hasKey(string key)
        {
            return this.map.hasField(key);
        }

        private static AttrsRefDictElem castElem(object obj)
        {
            return (AttrsRefDictElem) obj;
        }

        public virtual AttrsRefDictElem tryGet(string key)
        {
            return (AttrsRefDictElem) this.map.get(key);
        }

        /// <summary>
        /// Copies values into an array in the map's iteration order; a size of 0 gives an empty
        /// array.
        /// </summary>
        public virtual AttrsRefDictElem[] getAll()
        {
            int size = this.map.size();
            if (size >= 0)
            {
                AttrsRefDictElem[] arr = new AttrsRefDictElem[size];
                int i = 0;
                Iterator it = this.map.iterator();
                while (it.hasNext())
                {
                    object v = ((ObjectRecord.Entry) it.next()).value;
                    arr[i++] = AttrsRefDict.castElem(v);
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

        public virtual AttrsRefDict put(AttrsRefDictElem elem)
        {
            // elem and its key must be non-null; the key comes from elem itself, so callers never
            // pass it separately.
            SchemaException.ensure(elem != null && this.getKey(elem) != null);
            ObjectRecord newMap = this.map.put(this.getKey(elem), elem);
            return new AttrsRefDict(newMap);
        }

        private string getKey(AttrsRefDictElem elem)
        {
            return elem.getKey();
        }

        public virtual AttrsRefDict remove(string key)
        {
            SchemaException.ensure(key != null);
            ObjectRecord newMap = this.map.removeKey(key);
            return new AttrsRefDict(newMap);
        }

        public override string ToString()
        {
            AttrsRefDictElem[] arr = this.getAll(); 
            StringBuffer sb = new StringBuffer(); 
            sb.append("["); 
            for (int i = 0; i < arr.Length; i++) {  
                sb.append((object) arr[i]); 
                // Comparing against size() - 1 puts ", " between elements but not after the last,
                // so two elements with keys a and b print as [{key=a}, {key=b}].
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
                // Starts from this.hash, which is zero inside this branch, so an empty dictionary
                // folds to zero and then takes TYPE_HASH below.
                int h = this.hash;
                Iterator it = this.map.iterator();
                while (it.hasNext())
                {
                    object v = ((ObjectRecord.Entry) it.next()).value;
                    int previous = h;
                    // Strings hash through StringImpl.hashCode and other values through
                    // ObjectImpl.hashCode; XOR is commutative, so elements hashing to a and b give
                    // a ^ b whichever is visited first.
                    int valueHash = (v is string)? StringImpl.hashCode((string) v): ObjectImpl.hashCode(v);
                    h = previous ^ valueHash;
                }

                // Zero, as for the empty dictionary, becomes TYPE_HASH so the cache test above
                // stays valid.
                this.hash = h != 0? h: AttrsRefDict.TYPE_HASH;
            }

            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
