/*
 * Implements an immutable dictionary of UFSPropertySelDictElem values, each stored under the key
 * the element returns from getKey. put and remove never change the receiver; they return a new
 * dictionary over the updated ObjectRecord, starting from the shared EMPTY. Equality ignores
 * order: two dictionaries are equal when they have the same size and each element of one has an
 * equal element under its key in the other. The hash XORs element hashes, so it is also
 * order-independent, and it is cached after the first call. UFSPropertySelDictElem is an immutable
 * wrapper around one non-null key string.
 */
namespace genrap.ufscomp.types
{
    using System;


    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFSPropertySelDict : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty dictionary over ObjectRecord.ZERO, which create returns.
		/// </summary>
		public static readonly UFSPropertySelDict EMPTY = new UFSPropertySelDict();
		private const int TYPE_HASH = - 1887740071;
		/// <summary>
		/// Maps each element's key to the element, and put keeps that pairing.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Caches the hash, with zero meaning it has not been computed yet.
		/// </summary>
		private int hash;

        private UFSPropertySelDict(schema.runtime.@internal.datatypes.ObjectRecord map)
        {
			this.hash = 0;
            this.map = map;
        }

        private UFSPropertySelDict()
            : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
        {
        }

        [com.ms.vjsharp.cor.JavaFlags(25)]
		public static UFSPropertySelDict create()
		{
			return EMPTY;
		}
		
		public virtual bool eq(UFSPropertySelDict obj)
		{
			UFSPropertySelDict _this = this;
			if (obj == null) return false;
			if (((System.Object) this) == ((System.Object) obj)) return true;
            // This size check is what rules out extra keys in obj, because the loop below only
            // looks up this dictionary's keys in obj.
            if (this.map.size() != obj.map.size()) return false;
            var it = this.map.iterator();
            while (it.hasNext())
            {
                var val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                UFSPropertySelDictElem other1 = castElem(val);
                // Looks up the element by its own key, so the match relies on put having stored
                // each element under getKey().
                UFSPropertySelDictElem other2 = obj.tryGet(_this.getKey(other1));
                // A null from tryGet is treated as a missing key.
                if (other2 == null) return false;
                if (!eqElem(other1, other2)) return false;
            }
			return true;
		}
		
		private static bool eqElem(UFSPropertySelDictElem o1, UFSPropertySelDictElem o2)
		{
			// For these elements the comparison reduces to comparing their keys.
			return (o1 == null?o2 == null:o2 != null && o1.eq(o2));
		}
		
		public  override bool Equals(System.Object obj)
		{
			return (obj is UFSPropertySelDict && this.eq((UFSPropertySelDict) obj));
		}
		
		public virtual bool hasKey(System.String key)
		{
			return this.map.hasField(key);
		}
		
		private static UFSPropertySelDictElem castElem(System.Object obj)
		{
			return (UFSPropertySelDictElem) obj;
		}
		
		public virtual UFSPropertySelDictElem tryGet(System.String key)
		{
			// The cast fails if a stored value is not an element, but put only ever stores
			// elements.
			return (UFSPropertySelDictElem) this.map.get(key);
		}
		
		public virtual UFSPropertySelDictElem[] getAll()
		{            
            int size = this.map.size();
            // Guards the array allocation against a negative size reported by the map.
            if (size < 0)
                throw new java.lang.NegativeArraySizeException();
            UFSPropertySelDictElem[] res = new UFSPropertySelDictElem[size];
			int index = 0;
            var it = this.map.iterator();
            while (it.hasNext())
            {
                var val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
                // Elements are placed in the map's iteration order, and ToString follows the same
                // order.
                res[index++]= castElem(val);
            }
			return res;
		}

        public virtual int size()
        {
            return map.size();
        }

        public virtual UFSPropertySelDict put(UFSPropertySelDictElem elem)
        {
            UFSPropertySelDict _this = this;
            // Both the element and its key must be non-null. The && keeps getKey from running on a
            // null element.
            schema.runtime.err.SchemaException.ensure(elem != null && _this.getKey(elem) != null);
            // Returns a new dictionary, and this one keeps its old contents.
            return new UFSPropertySelDict(this.map.put(_this.getKey(elem), elem));
        }
        private String getKey(UFSPropertySelDictElem elem)
        {
            return elem.getKey();
        }

        public virtual UFSPropertySelDict remove(String key)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            // A null key is rejected, and the receiver is left unchanged.
            return new UFSPropertySelDict(this.map.removeKey(key));
        }
		
		public override System.String ToString()
		{
			UFSPropertySelDictElem[] arr = getAll();
			System.Text.StringBuilder res = new System.Text.StringBuilder();
			res.Append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				res.Append(arr[i]);
				// For two elements with keys a and b the output is [{key=a}, {key=b}], with no
				// separator after the last element.
				if (i < this.size() - 1)
				{
					res.Append(", ");
				}
			}
			res.Append("]");
			return res.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Starts from 0, since hash is 0 inside this branch, and XORs in each element's
				// hash. Entry order therefore does not matter, which matches eq.
				int h = this.hash;
                var it=map.iterator();
                while (it.hasNext())
			    {
                    var val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)it.next()).value;
					h ^= (val is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) val) : com.ms.vjsharp.lang.ObjectImpl.hashCode(val);
				}
				// An empty dictionary gives 0 and is stored as TYPE_HASH. A zero produced by XOR
				// cancelling is stored the same way.
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			return this.hash;
		}

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
	}

    /// <summary>
    /// Element type of the dictionary. It holds only its key, and its equality and hashing depend
    /// on that key alone.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFSPropertySelDictElem : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = -1715795320;
        private int hash;
        private readonly String key;

        private UFSPropertySelDictElem(String key)
        {
            this.hash = 0;
            this.key = key;
        }

        /// <summary>
        /// Rejects a null key. Because the constructor is private, elements come only from here or
        /// from setKey.
        /// </summary>
        public static UFSPropertySelDictElem create(String key)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new UFSPropertySelDictElem( key);
        }

        public virtual String getKey()
        {
            return key;
        }
        /// <summary>
        /// Returns a new element with the given key, and this one is unchanged.
        /// </summary>
        public virtual UFSPropertySelDictElem setKey(String key)
        {
            schema.runtime.err.SchemaException.ensure(key != null);
            return new UFSPropertySelDictElem(key);
        }        
        public override bool Equals(Object obj)
        {
            return (obj is UFSPropertySelDictElem && this.eq((UFSPropertySelDictElem)obj));
        }        
        public virtual bool eq(UFSPropertySelDictElem obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return eqKey(this, obj);
        }

        private static bool eqKey(UFSPropertySelDictElem o1, UFSPropertySelDictElem o2)
        {
            String v1 = o1.getKey();
            String v2 = o2.getKey();
            // Compares the two keys with ordinal string Equals. The null arm is not reached for
            // elements built through create or setKey.
            return (v1 == null ? v2 == null : v2 != null && v1.Equals(v2));
        }

        public override String ToString()
        {
            System.Text.StringBuilder res = new System.Text.StringBuilder();
            res.Append("{");
            res.Append("key=");
            res.Append(this.getKey());
            res.Append("}");
            return res.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // ^= applies to the whole sum, so h = TYPE_HASH ^ (hash(key) + 1227380495). The
                // sum wraps on overflow unless the build checks arithmetic.
                h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
                // Zero is reserved to mean "not computed", so a zero result is replaced by
                // TYPE_HASH.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
