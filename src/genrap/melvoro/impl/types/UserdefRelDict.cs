namespace genrap.melvoro.impl.types
{
	using System;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	
	/// <summary>
	/// <p>Represents an immutable <a href="../../metainfo/datatypes/Dictionary.html">dictionary</a> of
	/// elements of type <a href="UserdefRelDesc.html">UserdefRelDesc</a> keyed by the <code>name</code> of the
	/// <a href="UserdefRelDesc.html">UserdefRelDesc</a> element.</p>
	/// </summary>
	/// <seealso cref="UserdefRelDesc">type UserdefRelDesc</seealso>
	public class UserdefRelDict : ImmObject
	{
		/// <summary>Represents an UserdefRelDict dictionary representing empty dictionary
		/// ( dictionary with no  elements ).</summary>
		public static readonly UserdefRelDict EMPTY = new UserdefRelDict(schema.runtime.@internal.datatypes.ObjectRecord.ZERO);

		/// <summary>Type hash for this type</summary>
		private const int TYPE_HASH = 1845522005;

		/// <summary>Store all elements</summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;

		/// <summary>hash</summary>
		private int hash;

		/// <summary>Private constructor that is used internally to create new instances</summary>
		/// <param name="map">dictionary</param>
		private UserdefRelDict(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		/// <summary>Create an empty instance.</summary>
		private UserdefRelDict():this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		/// <summary>Create an UserdefRelDict dictionary representing empty dictionary
		/// ( dictionary with no elements ).</summary>
		/// <returns> created UserdefRelDict dictionary (dictionary with no elements)</returns>
		public static UserdefRelDict create()
		{
			return EMPTY;
		}

		/// <summary>Test two instances of this type for equality.</summary>
		/// <param name="obj">object to compare with</param>
		/// <returns>true if objects are identical, false otherwise</returns>
		public virtual bool eq(UserdefRelDict obj)
		{
			// Local alias so the key of each element is always taken through this dictionary's
			// getKey.
			UserdefRelDict @this = this;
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
				// The key is read back from the element's name, not from the entry, so lookup uses
				// the same rule as put.
				System.Object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
				UserdefRelDesc elem = castElem(o);
				UserdefRelDesc elem2 = obj.tryGet(@this.getKey(elem));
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
		private static bool eqElem(UserdefRelDesc o1, UserdefRelDesc o2)
		{
			// Two nulls count as equal; otherwise both must be non-null and agree by eq.
			return (o1 == null)?(!(o2 != null)):(!(o2 == null || !o1.eq(o2)));
		}

		/// <summary>Test [another] instance of this type for equality</summary>
		/// <returns> true if objects are identical, false otherwise</returns>
		public override bool Equals(System.Object obj)
		{
			return obj is UserdefRelDict && eq((UserdefRelDict) obj);
		}

		/// <summary>Test if element with a specified key exists in the dictionary.</summary>
		/// <param name="key">key</param>
		/// <returns>true if the specified element exists in the dictionary, false
		/// otherwise</returns>
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}

		/// <summary>Cast the value to type UserdefRelDesc</summary>
		/// <returns> object which should be of the UserdefRelDesc type</returns>
		private static UserdefRelDesc castElem(System.Object obj)
		{
			return (UserdefRelDesc) obj;
		}

		/// <summary>Gets the element of a specifed key from the dictionary.</summary>
		/// <param name="key">key</param>
		/// <returns>the element corresponding to the specified key; or <code>null</code>
		/// if the dictionary contains no mapping for this key</returns>
		public virtual UserdefRelDesc tryGet(System.String key)
		{
			return (UserdefRelDesc) map.get(key);
		}

		/// <summary>Gets all elements from the dicitonary.</summary>
		/// <returns>elements from the dictionary.</returns>
		public virtual UserdefRelDesc[] getAll()
		{
			UserdefRelDesc[] res;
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
			res = new UserdefRelDesc[len];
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
		public virtual UserdefRelDict put(UserdefRelDesc elem)
		{
			UserdefRelDict @this = this;
			// Both the element and its name must be non-null, because the name becomes the storage
			// key.
			SchemaException.ensure(elem != null && @this.getKey(elem) != null);
			// The result wraps the map returned by put; this instance keeps its own map reference
			// and is not changed.
			return new UserdefRelDict(map.put(@this.getKey(elem), elem));
		}

		private System.String getKey(UserdefRelDesc elem)
		{
			return elem.getName();
		}

		/// <summary>Removes the element associated with the specified key from the
		/// dictionary (if present).</summary>
		/// <param name="key">key</param>
		/// <returns>new dictionary containing the properties of the
		/// <code>this</code> dictionary modulo the element associated
		/// with the specified key </returns>
		public virtual UserdefRelDict remove(System.String key)
		{
			// A null key is rejected before removal; removing an absent key is left to the map.
			SchemaException.ensure(key != null);
			return new UserdefRelDict(map.removeKey(key));
		}

		/// <summary>Returns the string representation of this dictionary.</summary>
		/// <returns>string representation of the UserdefRelDict</returns>
		public override System.String ToString()
		{
			
			UserdefRelDesc[] allElems = getAll();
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
				// Starts from zero, so an empty dictionary ends at zero and falls back to
				// TYPE_HASH.
				int h = hash;
				java.util.Iterator it = map.iterator();
				while (it.hasNext())
				{
					System.Object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
					// XOR does not depend on order, so equal dictionaries give the same hash
					// whatever their iteration order. Strings are hashed through the J# string
					// hash rather than GetHashCode.
					h = h ^ (!(o is System.String)?o.GetHashCode():com.ms.vjsharp.lang.StringImpl.hashCode((System.String) o));
				}
				// A zero result is replaced by TYPE_HASH so that a cached value is never zero and
				// is never recomputed.
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
    }
}
