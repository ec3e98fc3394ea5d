namespace genrap.melvoro.impl.types
{
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using System.Text;
	/// <summary> Represents an index of <i>user-defined expressions</i>. The index consists of items, where
	/// each item has a form entityName/[userdefined expressions for entity].
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UserDefExprsForEntitiesIndex:ImmObject
	{
		/// <summary> Represents an empty index which doesn't contain any user defined expressions.
		/// </summary>
		public static readonly UserDefExprsForEntitiesIndex EMPTY;
		
		/// <summary>
		/// Each put or remove wraps the updated map in a new index, so an index never changes once
		/// built.
		/// </summary>
		private UserDefExprsForEntitiesIndex(ObjectRecord map)
		{
			this.map = map;
		}
		
		private UserDefExprsForEntitiesIndex() : this(ObjectRecord.ZERO)
		{
		}
		
		/// <summary> Creates index</summary>
		/// <returns> created index
		/// </returns>
		[JavaFlags(25)]
		public static UserDefExprsForEntitiesIndex create()
		{
			// Always returns the shared EMPTY instance rather than allocating.
			return EMPTY;
		}
		
		public virtual bool eq(UserDefExprsForEntitiesIndex obj)
		{
			UserDefExprsForEntitiesIndex self = this;
			if(obj == null)
            {
                return false;
            }

			if(this == obj)
            {
                return true;
            }

			// The size check together with the lookup of every key below shows both indexes hold
			// the same entity names.
			if(map.size() != obj.map.size())
            {
                return false;
            }

			java.util.Iterator it;
			
			for(it = map.iterator(); it.hasNext(); )
			{
				
				Object value = ((ObjectRecord.Entry)it.next()).value;
				UserDefExprsForEntity elem = castElem(value);
				// Looks up by the entity name of the stored element, relying on put keying each
				// entry by getEntityName.
				UserDefExprsForEntity other = obj.tryGet(self.getKey(elem));
				if(other == null)
                {
                    return false;
                }

				if(!UserDefExprsForEntitiesIndex.eqElem(elem, other))
                {
                    return false;
                }
			}
			return true;
		}
		
		private static bool eqElem(UserDefExprsForEntity o1, UserDefExprsForEntity o2)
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
				// Delegates to UserDefExprsForEntity.eq, which compares the entity name and the
				// whole expression dictionary.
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
			if(!(obj is UserDefExprsForEntitiesIndex) || !eq((UserDefExprsForEntitiesIndex) obj))
            {
                result = 0;
            }
			else
            {
                result = 1;
            }

			return result != 0;
		}
		
		/// <summary> Checks if the specified key is in the current index.
		/// </summary>
		/// <param name="key">the key for the test
		/// </param>
		/// <returns> if the specified key is in the index
		/// </returns>
		public virtual bool hasKey(String key)
		{
			return map.hasField(key);
		}
		
		private static UserDefExprsForEntity castElem(Object obj)
		{
			return (UserDefExprsForEntity) obj;
		}
		
		/// <summary> Get element of the current index or null, if there's no such element.
		/// </summary>
		/// <param name="key">the key for the index element
		/// </param>
		/// <returns> index element for the specified key
		/// </returns>
		public virtual UserDefExprsForEntity tryGet(String key)
		{
			return (UserDefExprsForEntity) map.get(key);
		}
		
		/// <summary> Gets all elements of the current index.
		/// </summary>
		/// <returns> the elements
		/// </returns>
		public virtual UserDefExprsForEntity[] getAll()
		{
			UserDefExprsForEntity[] elems;
			int i;
			java.util.Iterator it;
			Object value;
			int count = map.size();
			// The map size is not negative, so this throw only guards the allocation.
			if(count >= 0)
			{
			}
			else
            {
                throw new java.lang.NegativeArraySizeException();
            }

			elems = new UserDefExprsForEntity[count];
			i = 0;
			for(it = map.iterator(); it.hasNext(); )
			{
				value = ((ObjectRecord.Entry)it.next()).value;
				UserDefExprsForEntity[] target = elems;
				int index = i;
				i = index + 1;
				target[index] = castElem(value);
			}
			
			return elems;
		}
		
		/// <summary> Gets the size of the current dictionary.
		/// </summary>
		/// <returns> the size of dictionary
		/// </returns>
		public virtual int size()
		{
			return map.size();
		}
		
		/// <summary> Adds element to the current dictionary and returns the created dictionary.
		/// </summary>
		/// <param name="elem">an element to add
		/// </param>
		/// <returns> created dictionary
		/// </returns>
		public virtual UserDefExprsForEntitiesIndex put(UserDefExprsForEntity elem)
		{
			UserDefExprsForEntitiesIndex self = this;
			int valid;
			// Entries are keyed by entity name, so an entry with a null name is rejected before
			// insertion.
			if(elem == null || self.getKey(elem) == null)
            {
                valid = 0;
            }
			else
            {
                valid = 1;
            }

			SchemaException.ensure(valid != 0);
			// Putting an entity already present yields an index holding the new entry in its
			// place; the old index keeps the old one.
			return new UserDefExprsForEntitiesIndex(map.put(self.getKey(elem), elem));
		}
		
		private String getKey(UserDefExprsForEntity elem)
		{
			return elem.getEntityName();
		}
		
		/// <summary> Removes element from the current dictionary and returns the created dictionary.
		/// </summary>
		/// <param name="key">the element's key to remove
		/// </param>
		/// <returns> created dictionary
		/// </returns>
		public virtual UserDefExprsForEntitiesIndex remove(String key)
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

			// Only a null key is refused.
			SchemaException.ensure(valid != 0);
			return new UserDefExprsForEntitiesIndex(map.removeKey(key));
		}
		
		public  override String ToString()
		{
			UserDefExprsForEntity[] elems = getAll();
			StringBuilder buf = new StringBuilder();
			buf.Append("[");
			for(int i = 0; i < elems.Length; i++)
			{
				buf.Append(elems[i]);
				// Writes a separator after every element but the last.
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
		private const int TYPE_HASH = (-1055587188);
		
		/// <summary> Internal dictionary structure to store key-and-value dictionary
		/// </summary>
        private readonly ObjectRecord map;
		
		public override int GetHashCode()
		{
			
			// Zero is the "not computed" mark, and a zero result is stored as TYPE_HASH.
			if(this.hash == 0)
			{
				int h = this.hash;
				
				for(java.util.Iterator it = map.iterator(); it.hasNext(); )
				{
					Object o = ((ObjectRecord.Entry)it.next()).value;
					// XOR over the values ignores iteration order, so equal indexes hash alike;
					// two entries with the same hash cancel each other out.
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
		
		static UserDefExprsForEntitiesIndex()
		{
			EMPTY = new UserDefExprsForEntitiesIndex();
		}
	}
}
