namespace genrap.melvoro.impl.types
{
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System.Text;
	/// <summary> Represents a collection of immutable objects of {@link UserDefExpr} elements which can be accessed
	/// by object of type String. This is a dictionary with key = attrKey
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UserDefExprsForEntityDict:ImmObject
	{
		/// <summary> Represents an empty dictionary which doesn't contain any element.
		/// </summary>
		public static readonly UserDefExprsForEntityDict EMPTY;
		
		/// <summary>
		/// Every put or remove wraps the result in a new dictionary, so an instance never changes.
		/// </summary>
		private UserDefExprsForEntityDict(ObjectRecord map)
		{
			this.map = map;
		}
		
		private UserDefExprsForEntityDict() : this(ObjectRecord.ZERO)
		{
		}
		
		/// <summary> Creates dictionary of UserDefExpr elements which can be accessed by object of type String</summary>
		/// <returns> created dictionary
		/// </returns>
		[JavaFlags(25)]
		public static UserDefExprsForEntityDict create()
		{
			// Returns the shared EMPTY instance; no new dictionary is allocated.
			return EMPTY;
		}
		
		public virtual bool eq(UserDefExprsForEntityDict obj)
		{
			UserDefExprsForEntityDict self = this;
			if(obj == null)
            {
                return false;
            }

			if(this == obj)
            {
                return true;
            }

			// Same sizes plus each key resolving to an equal expression in the other dictionary
			// means equal contents.
			if(map.size() != obj.map.size())
            {
                return false;
            }

			java.util.Iterator it;
			
			for(it = map.iterator(); it.hasNext(); )
			{
				
				Object value = ((ObjectRecord.Entry)it.next()).value;
				UserDefExpr elem = castElem(value);
				// The key comes from the element's attrKey, matching how put stores it.
				UserDefExpr other = obj.tryGet(self.getKey(elem));
				if(other == null)
                {
                    return false;
                }

				if(!UserDefExprsForEntityDict.eqElem(elem, other))
                {
                    return false;
                }
			}
			return true;
		}
		
		private static bool eqElem(UserDefExpr o1, UserDefExpr o2)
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
			if(!(obj is UserDefExprsForEntityDict) || !eq((UserDefExprsForEntityDict) obj))
            {
                result = 0;
            }
			else
            {
                result = 1;
            }

			return result != 0;
		}
		
		/// <summary> Checks if the specified key is in the current dictionary
		/// </summary>
		/// <param name="key">the key for the test
		/// </param>
		/// <returns> if the specified key (attrKey) is in dictionary
		/// </returns>
		public virtual bool hasKey(String key)
		{
			return map.hasField(key);
		}
		
		private static UserDefExpr castElem(Object obj)
		{
			return (UserDefExpr) obj;
		}
		
		/// <summary> Gets an element of the current dictionary or null if there's no such element
		/// </summary>
		/// <param name="key">the key for the element
		/// </param>
		/// <returns> dictionary element for the specified key
		/// </returns>
		public virtual UserDefExpr tryGet(String key)
		{
			return (UserDefExpr) map.get(key);
		}
		
		/// <summary> Gets all elements for the current map.
		/// </summary>
		/// <returns> the elements
		/// </returns>
		public virtual UserDefExpr[] getAll()
		{
			UserDefExpr[] elems;
			int i;
			java.util.Iterator it;
			Object value;
			int count = map.size();
			// The map size is never negative, so this branch only guards the array allocation.
			if(count >= 0)
			{
			}
			else
            {
                throw new java.lang.NegativeArraySizeException();
            }

			elems = new UserDefExpr[count];
			i = 0;
			for(it = map.iterator(); it.hasNext(); )
			{
				value = ((ObjectRecord.Entry)it.next()).value;
				UserDefExpr[] target = elems;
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
		public virtual UserDefExprsForEntityDict put(UserDefExpr elem)
		{
			UserDefExprsForEntityDict self = this;
			int valid;
			// Expressions are keyed by attrKey, so a null expression or a null attrKey is
			// rejected.
			if(elem == null || self.getKey(elem) == null)
            {
                valid = 0;
            }
			else
            {
                valid = 1;
            }

			SchemaException.ensure(valid != 0);
			// Replaces any expression already stored under the same attrKey in the new dictionary.
			return new UserDefExprsForEntityDict(map.put(self.getKey(elem), elem));
		}
		
		private String getKey(UserDefExpr elem)
		{
			return elem.getAttrKey();
		}
		
		/// <summary> Removes element from the current dictionary and returns the created dictionary
		/// </summary>
		/// <param name="key">the element's key (attrKey) to remove
		/// </param>
		/// <returns> created dictionary
		/// </returns>
		public virtual UserDefExprsForEntityDict remove(String key)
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

			// Null keys are refused; other keys go straight to removeKey.
			SchemaException.ensure(valid != 0);
			return new UserDefExprsForEntityDict(map.removeKey(key));
		}
		
		public  override String ToString()
		{
			UserDefExpr[] elems = getAll();
			StringBuilder buf = new StringBuilder();
			buf.Append("[");
			for(int i = 0; i < elems.Length; i++)
			{
				buf.Append(elems[i]);
				// Separator only between elements; an empty dictionary prints as "[]".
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
		private const int TYPE_HASH = (-496324322);
		
		/// <summary> Internal dictionary structure to store key-and-value dictionary
		/// </summary>
        private readonly ObjectRecord map;
		
		public override int GetHashCode()
		{
			
			// Zero marks an empty cache; a zero result is cached as TYPE_HASH.
			if(this.hash == 0)
			{
				int h = this.hash;
				
				for(java.util.Iterator it = map.iterator(); it.hasNext(); )
				{
					Object o = ((ObjectRecord.Entry)it.next()).value;
					// The order-free XOR keeps equal dictionaries hashing alike whatever the
					// iteration order; equal hashes cancel out.
					h = h ^ (!(o is String)?ObjectImpl.hashCode(o):StringImpl.hashCode((String) o));
				}
				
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
		
		static UserDefExprsForEntityDict()
		{
			EMPTY = new UserDefExprsForEntityDict();
		}
	}
}
