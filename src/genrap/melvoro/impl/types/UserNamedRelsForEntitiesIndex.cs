namespace genrap.melvoro.impl.types
{
	using System;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	
	/// <summary>
	/// <p>
	/// Represents an immutable <a href="../../metainfo/datatypes/Dictionary.html">dictionary</a> of
	/// elements of type <a href="UserNamedRelForEntityElem.html">UserNamedRelForEntityElem</a> keyed by the entityname .<br>Elements of type
	/// <a href="UserNamedRelForEntityElem.html">UserNamedRelForEntityElem</a> Thus, the identity of the element is
	/// defined by the <code>entityName</code> only
	/// which has to be unique.</p>
	/// </summary>
	/// <seealso cref="UserNamedRelForEntityElem"></seealso>
	public class UserNamedRelsForEntitiesIndex : ImmObject
	{
		/// <summary>Represents an UserNamedRelsForEntitiesIndex dictionary representing empty dictionary
		/// ( dictionary with no <a href="UserNamedRelForEntityElem.html">elements</a>).</summary>
		public static readonly UserNamedRelsForEntitiesIndex EMPTY = new UserNamedRelsForEntitiesIndex(schema.runtime.@internal.datatypes.ObjectRecord.ZERO);

		/// <summary>Type hash for this type</summary>
		private const int TYPE_HASH = 434168208;

		/// <summary>Store all elements</summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

		/// <summary>hash</summary>
		private int hash;

		/// <summary>Private constructor that is used internally to create new instances</summary>
		/// <param name="map">dictionary</param>
		private UserNamedRelsForEntitiesIndex(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		/// <summary>Create an empty instance.</summary>
		private UserNamedRelsForEntitiesIndex():this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		/// <summary>Create an UserNamedRelsForEntitiesIndex dictionary representing empty dictionary
		/// ( dictionary with no <a href="UserNamedRelForEntityElem.html">elements</a>).</summary>
		/// <returns> created UserNamedRelsForEntitiesIndex dictionary (dictionary with no elements)</returns>
		public static UserNamedRelsForEntitiesIndex create()
		{
			return EMPTY;
		}

		/// <summary>Test two instances of this type for equality.</summary>
		/// <param name="obj">object to compare with</param>
		/// <returns>true if objects are identical, false otherwise</returns>
		public virtual bool eq(UserNamedRelsForEntitiesIndex obj)
		{
			// Local alias so the key of each element is always taken through this index's getKey.
			UserNamedRelsForEntitiesIndex @this = this;
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Equal sizes plus every element of this found in obj means both hold the same keys,
			// so a one-way lookup is enough.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			java.util.Iterator it = map.iterator();
			while (it.hasNext())
			{
				// The key is read back from the element's entity name, not from the entry, so
				// lookup uses the same rule as put.
				System.Object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
				UserNamedRelForEntityElem elem = castElem(o);
				UserNamedRelForEntityElem elem2 = obj.tryGet(@this.getKey(elem));
				// A missing key in obj means the key sets differ.
				if (elem2 == null)
				{
					return false;
				}
				else if (!eqElem(elem, elem2))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>Default equality test for elements.  Elements are equal iff they are
		/// both null or eq returns true.</summary>
		/// <returns> true if objects are identical, false otherwise</returns>
		private static bool eqElem(UserNamedRelForEntityElem o1, UserNamedRelForEntityElem o2)
		{
			// Two nulls count as equal; otherwise both must be non-null and agree by eq.
			return (o1 == null)?(!(o2 != null)):(!(o2 == null || !o1.eq(o2)));
		}

		/// <summary>Test [another] instance of this type for equality</summary>
		/// <returns> true if objects are identical, false otherwise</returns>
		public override bool Equals(System.Object obj)
		{
			return obj is UserNamedRelsForEntitiesIndex && eq((UserNamedRelsForEntitiesIndex) obj);
		}

		/// <summary>Test if element with a specified key exists in the dictionary.</summary>
		/// <param name="key">key</param>
		/// <returns>true if the specified element exists in the dictionary, false
		/// otherwise</returns>
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}

		/// <summary>Cast the value to type UserNamedRelForEntityElem</summary>
		/// <returns> object which should be of the UserNamedRelForEntityElem type</returns>
		private static UserNamedRelForEntityElem castElem(System.Object obj)
		{
			return (UserNamedRelForEntityElem) obj;
		}

		/// <summary>Gets the element of a specifed key from the dictionary.</summary>
		/// <param name="key">key</param>
		/// <returns>the element corresponding to the specified key; or <code>null</code>
		/// if the dictionary contains no mapping for this key</returns>
		public virtual UserNamedRelForEntityElem tryGet(System.String key)
		{
			return (UserNamedRelForEntityElem) map.get(key);
		}

		/// <summary>Gets all elements from the dicitonary.</summary>
		/// <returns>elements from the dictionary.</returns>
		public virtual UserNamedRelForEntityElem[] getAll()
		{
			UserNamedRelForEntityElem[] res;
			System.Int32 i;
			java.util.Iterator it;
			System.Object mapVal;
			// The array is sized once from the map; the loop then fills it in the map's iteration
			// order.
			int len = map.size();
			if (len < 0)
			{
				throw new java.lang.NegativeArraySizeException();
			}
			res = new UserNamedRelForEntityElem[len];
			i = 0;
			it = map.iterator();
			for (; it.hasNext(); )
			{
				mapVal = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
				res[i++] = castElem(mapVal);
			}
			return res;
		}

		/// <summary>The size of the dictionary.</summary>
		/// <returns>size</returns>
		public virtual int size()
		{
			return map.size();
		}

		/// <summary>Associates the specified element in the dictionary.  Using the
		/// <code>getKey</code> to decide the key used to store the specified element in
		/// the dictionary.</summary>
		/// <param name="elem">element</param>
		/// <returns>new dictionary containing properties of the<code>this</code>
		/// dictionary and the specified element</returns>
		public virtual UserNamedRelsForEntitiesIndex put(UserNamedRelForEntityElem elem)
		{
			UserNamedRelsForEntitiesIndex @this = this;
			// Both the element and its entity name must be non-null, because the name becomes the
			// storage key.
			SchemaException.ensure(elem != null && @this.getKey(elem) != null);
			// The result wraps the map returned by put; this instance keeps its own map reference
			// and is not changed.
			return new UserNamedRelsForEntitiesIndex(map.put(@this.getKey(elem), elem));
		}

		private System.String getKey(UserNamedRelForEntityElem elem)
		{
			return elem.getEntityName();
		}

		/// <summary>Removes the element associated with the specified key from the
		/// dictionary (if present).</summary>
		/// <param name="key">key</param>
		/// <returns>new dictionary containing the properties of the
		/// <code>this</code> dictionary modulo the element associated
		/// with the specified key </returns>
		public virtual UserNamedRelsForEntitiesIndex remove(System.String key)
		{
			// A null key is rejected before removal; removing an absent key is left to the map.
			SchemaException.ensure(key != null);
			return new UserNamedRelsForEntitiesIndex(map.removeKey(key));
		}

		/// <summary>Returns the string representation of this dictionary.</summary>
		/// <returns>string representation of the UserNamedRelsForEntitiesIndex</returns>
		public override System.String ToString()
		{
			
			UserNamedRelForEntityElem[] allElems = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < allElems.Length; i++)
			{
				sb.Append(allElems[i]);
				// Writes a separator after every element except the last, for example "[a, b]" for
				// two elements and "[]" when empty.
				if (i < size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}

		/// <summary>Method returns a hashcode for this object.</summary>
		/// <returns>hashcode value</returns>
		public override int GetHashCode()
		{
			// Zero marks "not computed yet", so the hash is built once and cached.
			if (hash == 0)
			{
				// Starts from zero, so an empty index ends at zero and falls back to TYPE_HASH.
				int h = hash;
				java.util.Iterator it = map.iterator();
				while (it.hasNext())
				{
					System.Object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
					// XOR does not depend on order, so equal indexes give the same hash whatever
					// their iteration order.
					h = h ^ (!(o is System.String)?o.GetHashCode():com.ms.vjsharp.lang.StringImpl.hashCode((System.String) o));
				}
				// A zero result is replaced by TYPE_HASH so that a cached value is never zero.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
    }
}
