namespace genrap.melvoro.impl.types
{
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System.Text;
	/// <summary> Represents a collection of immutable objects of {@link UFPropertyDictElem} elements which can be accessed
	/// by property name. This is a dictionary with key = property name
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFPropertyDict:ImmObject
	{
		/// <summary> Represents an empty dictionary which doesn't contain any element.
		/// </summary>
		public static readonly UFPropertyDict EMPTY;
		
		/// <summary>
		/// Only the static initializer and put/remove wrap a map, so every instance holds the map
		/// it was built from and never changes it.
		/// </summary>
		private UFPropertyDict(ObjectRecord map)
		{
			this.map = map;
		}
		
		private UFPropertyDict() : this(ObjectRecord.ZERO)
		{
		}
		
		/// <summary> Creates dictionary of UFPropertyDictElem elements which can be accessed by property name</summary>
		/// <returns> created dictionary
		/// </returns>
		[JavaFlags(25)]
		public static UFPropertyDict create()
		{
			// Always hands back the shared EMPTY instance, so two fresh dictionaries are the same
			// object and eq takes the reference shortcut.
			return EMPTY;
		}
		
		public virtual bool eq(UFPropertyDict obj)
		{
			UFPropertyDict self = this;
			if (obj == null)
            {
                return false;
            }

			if(this == obj)
            {
                return true;
            }

			// Equal sizes plus every key of this map found in the other with an equal element
			// means both hold the same key set.
			if(map.size() != obj.map.size())
            {
                return false;
            }

			java.util.Iterator it;
			
			for(it = map.iterator(); it.hasNext(); )
			{
				
				Object value = ((ObjectRecord.Entry)it.next()).value;
				UFPropertyDictElem elem = castElem(value);
				// The key is read back from the element, so this relies on put storing each
				// element under its own property name.
				UFPropertyDictElem other = obj.tryGet(self.getKey(elem));
				if(other == null)
                {
                    return false;
                }

				if(!UFPropertyDict.eqElem(elem, other))
                {
                    return false;
                }
			}
			return true;
		}
		
		private static bool eqElem(UFPropertyDictElem o1, UFPropertyDictElem o2)
		{
			int result;
			if(o1 == null)
			{
				if(o2 != null)
                {
                    result = 0;
                }
				else
                {
                    result = 1;
                }
			}
			else
			{
				if(o2 == null || !o1.eq(o2))
                {
                    result = 0;
                }
				else
                {
                    result = 1;
                }
			}
			return result != 0;
		}
		
		public  override bool Equals(Object obj)
		{
			int result;
			if(!(obj is UFPropertyDict) || !eq((UFPropertyDict) obj))
            {
                result = 0;
            }
			else
            {
                result = 1;
            }

			return result != 0;
		}
		
		/// <summary> Checks if the specified key (property name) is in the current dictionary
		/// </summary>
		/// <param name="key">the key (property name) for the test
		/// </param>
		/// <returns> if the specified key (property name) is in dictionary
		/// </returns>
		public virtual bool hasKey(String key)
		{
			return map.hasField(key);
		}
		
		private static UFPropertyDictElem castElem(Object obj)
		{
			return (UFPropertyDictElem) obj;
		}
		
		/// <summary> Gets an element of the current dictionary or null if there's no such element
		/// </summary>
		/// <param name="key">the key for the element
		/// </param>
		/// <returns> dictionary element for the specified key
		/// </returns>
		public virtual UFPropertyDictElem tryGet(String key)
		{
			return (UFPropertyDictElem) map.get(key);
		}
		
		/// <summary> Gets all elements for the current map.
		/// </summary>
		/// <returns> the elements
		/// </returns>
		public virtual UFPropertyDictElem[] getAll()
		{
			UFPropertyDictElem[] elems;
			int i;
			java.util.Iterator it;
			Object value;
			int count = map.size();
			// The map size is never negative here, so the throw only guards the array allocation
			// below.
			if(count >= 0)
			{
			}
			else
            {
                throw new java.lang.NegativeArraySizeException();
            }

			elems = new UFPropertyDictElem[count];
			i = 0;
			for(it = map.iterator(); it.hasNext(); )
			{
				value = ((ObjectRecord.Entry)it.next()).value;
				UFPropertyDictElem[] target = elems;
				int index = i;
				i = index + 1;
				target[index] = castElem(value);
			}
			
			return elems;
		}
		
		/// <summary> Gets the size of the current dictionary
		/// </summary>
		/// <returns> the size of dictionary
		/// </returns>
		public virtual int size()
		{
			return map.size();
		}
		
		/// <summary> Adds element to the current dictionary and returns the created dictionary
		/// </summary>
		/// <param name="elem">an element to add
		/// </param>
		/// <returns> created dictionary
		/// </returns>
		public virtual UFPropertyDict put(UFPropertyDictElem elem)
		{
			UFPropertyDict self = this;
			int valid;
			// An element without a property name could not be stored under a key, so both null
			// element and null name are rejected.
			if(elem == null || self.getKey(elem) == null)
            {
                valid = 0;
            }
			else
            {
                valid = 1;
            }

			SchemaException.ensure(valid != 0);
			// A put with an existing property name yields a map that holds the new element under
			// that key, keeping the size unchanged.
			return new UFPropertyDict(map.put(self.getKey(elem), elem));
		}
		
		private String getKey(UFPropertyDictElem elem)
		{
			return elem.getPropertyName();
		}
		
		/// <summary> Removes element from the current dictionary and returns the created dictionary
		/// </summary>
		/// <param name="key">the element's key (property name) to remove
		/// </param>
		/// <returns> created dictionary
		/// </returns>
		public virtual UFPropertyDict remove(String key)
		{
			int valid;
			if(key == null)
            {
                valid = 0;
            }
			else
            {
                valid = 1;
            }

			// A null key is rejected even though removing an absent key would otherwise be
			// harmless.
			SchemaException.ensure(valid != 0);
			return new UFPropertyDict(map.removeKey(key));
		}
		
		public override  String ToString()
		{
			UFPropertyDictElem[] elems = getAll();
			StringBuilder buf = new StringBuilder();
			buf.Append("[");
			for(int i = 0; i < elems.Length; i++)
			{
				buf.Append(elems[i]);
				// The comma goes between elements only; an empty dictionary prints as "[]".
				if(i < size() - 1)
                {
                    buf.Append(", ");
                }
			}
			
			buf.Append("]");
			return buf.ToString();
		}
		/// <summary> Cached hash code</summary>
		private int hash;
		
		/// <summary> Base type xor mask</summary>
		private const int TYPE_HASH = 213153884;
		
		/// <summary> Internal dictionary structure to store key-and-value dictionary
		/// </summary>
        private readonly ObjectRecord map;
		
		public override int GetHashCode()
		{
			
			// Zero marks "not yet computed"; the final step maps a zero result to TYPE_HASH so the
			// cache is filled after one pass.
			if(this.hash == 0)
			{
				int h = this.hash;
				
				for(java.util.Iterator it = map.iterator(); it.hasNext(); )
				{
					Object o = ((ObjectRecord.Entry)it.next()).value;
					// XOR is order-independent, so the hash agrees for equal dictionaries whatever
					// order the iterator yields; keys are not mixed in.
					h = h ^ (!(o is String)?ObjectImpl.hashCode(o):StringImpl.hashCode((String) o));
				}
				
				// Two elements with the same hash cancel to zero, so the result falls back to
				// TYPE_HASH, as the empty dictionary does.
				this.hash = h != 0?h:TYPE_HASH;
			}
			
			return this.hash;
		}
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		static UFPropertyDict()
		{
			EMPTY = new UFPropertyDict();
		}
	}
}
