using java.lang;
namespace genrap.ufn.impl.types
{
	using System;
	using java.util;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	
	
	
	/// <summary> Immutable version of a HashMap with values of type
	/// EntitiesDictElem.
	/// <p>
	/// To create an empty data structure of this kind, refer to the
	/// <strong>EntitiesDict.EMPTY</strong> field.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntitiesDict
		:  ImmObject
	{
		/// <summary> The empty immutable data structure.  </summary>
		public static readonly EntitiesDict EMPTY = new EntitiesDict();
		/// <summary> Constant for the hashCode computation. </summary>
		private const int TYPE_HASH = 96752439;
		
		/// <summary> A map is used for the internal representation. The key
		/// is the entity name of each element. </summary>
		private readonly ObjectRecord map;
		/// <summary> HashCode value of the structure: zero until it has been
		/// computed; otherwise the computed value, which may never be
		/// zero (TYPE_HASH is used instead). </summary>
		private int hash;
		
		/// <summary> Initializes this.map. </summary>
		private EntitiesDict(ObjectRecord map)
		{
			// Zero marks the hash as not yet computed, so GetHashCode fills it in on first call;
			// the map itself is never replaced after construction.
			this.hash = 0;
			this.map = map;
		}
		
		/// <summary> Initializes with an empty map. </summary>
		private EntitiesDict():this(ObjectRecord.ZERO)
		{
		}
		
		/* CREATION */
		
		/// <summary> Returns the empty data structure. </summary>
		public static EntitiesDict create()
		{
			// Always the shared EMPTY instance; every edit returns a new dictionary, so sharing it
			// cannot leak changes between callers.
			return EMPTY;
		}
		
		/* EQUALS EFFECTIVE AND */
		
		/// <summary> Equality: tests if obj has the same elements as this-> </summary>
		public virtual bool eq(EntitiesDict obj)
		{
			// Captured so the key lookup below goes through this dictionary's getKey, which reads
			// the entity name of an element.
			EntitiesDict self = this;
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Different sizes can never be equal, so this skips the per-element lookups; with
			// equal sizes, finding every key of this in obj is enough.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				object o1Value = ((ObjectRecord.Entry) iter.next()).value;
				EntitiesDictElem o1 = castElem(o1Value);
				// Elements are looked up in obj by entity name, so iteration order of the two maps
				// never matters.
				EntitiesDictElem o2 = obj.tryGet(self.getKey(o1));
				// A missing key in obj means the dictionaries differ; put never stores a null
				// element, so null here only means absence.
				if (o2 == null)
				{
					return false;
				}
				if (!eqElem(o1, o2))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary> Tests identity or qualified equality of o1 and o2.
		/// Note: qualified equality of two null objects returns true.  
		/// </summary>
		private static bool eqElem(EntitiesDictElem o1, EntitiesDictElem o2)
		{
			if (o1 == null)
			{
				return o2 == null;
			}
			else if (o2 == null)
			{
				return false;
			}
			return o1.eq(o2);
		}
		
		/* EQUALS OVERRIDING */
		
		/// <summary> Equality: tests if obj is an EntitiesDict with the same
		/// elements as this-> </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			// A null or non-EntitiesDict argument gives false without reaching eq.
			return (obj is EntitiesDict && eq((EntitiesDict) obj));
		}

		/// <summary> Tests the presence of a key in this-> </summary>
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		/* CAST ELEMENTS */
		
		/// <summary> Casts an Object as Elem. </summary>
		private static EntitiesDictElem castElem(System.Object obj)
		{
			// Throws InvalidCastException if a value in the map is not an EntitiesDictElem; only
			// put adds values, and it accepts only that type.
			return (EntitiesDictElem) obj;
		}
		
		/* ELEMENT OPERATION */
		
		/// <summary> Gets the element with the key key;
		/// if such an element does not exist, returns null. </summary>
		public virtual EntitiesDictElem tryGet(System.String key)
		{
			// Returns null both for an absent key and for a null key lookup result, so callers
			// cannot tell those apart here.
			return (EntitiesDictElem) map.get(key);
		}
		
		/// <summary> Converts this to an array of type Elem. </summary>
		public virtual EntitiesDictElem[] getAll()
		{
			EntitiesDictElem[] res;
			int len;
			Iterator iter;
			int i;
			System.Object objValue;
			len = map.size();
			// Guard kept for a size that is never negative in practice; the array is sized exactly
			// to the element count.
			if (len < 0)
			{
				throw new NegativeArraySizeException();
			}
			res = new EntitiesDictElem[len];
			i = 0;
			iter = map.iterator();
			while (iter.hasNext())
			{
				objValue = ((ObjectRecord.Entry) iter.next()).value;
				// Order of the result follows the map iterator, not insertion order as far as this
				// code shows.
				res[i++] = castElem(objValue);
			}
			return res;
		}
		
		/* BASIC METHODS */
		
		/// <summary> Returns the number of elements in this-> </summary>
		public virtual int size()
		{
			return map.size();
		}
		
		/// <summary> Associates the specified element value  with the
		/// specified key (the key is taken with the getKey method) in this
		/// structure. 
		/// </summary>
		public virtual EntitiesDict put(EntitiesDictElem elem)
		{
			EntitiesDict self = this;
			// Both the element and its entity name must be non-null, because the name becomes the
			// map key.
			SchemaException.ensure(elem != null && self.getKey(elem) != null);
			// An element with an existing entity name replaces the old one; this instance is left
			// unchanged.
			return new EntitiesDict(map.put(self.getKey(elem), elem));
		}
		
		/// <summary> Gets the key of the element elem </summary>
		private System.String getKey(EntitiesDictElem elem)
		{
			return elem.getEntityName();
		}
		
		/// <summary> Removes from this (if exists) the element
		/// indexed by key </summary>
		public virtual EntitiesDict remove(System.String key)
		{
			SchemaException.ensure(key != null);
			// Removing an absent key still returns a new dictionary with the same contents.
			return new EntitiesDict(map.removeKey(key));
		}
		
		/* TOSTRING */
		
		/// <summary> String conversion of this </summary>
		public override System.String ToString()
		{
			EntitiesDictElem[] s;
			StringBuffer sb;
			int i;
			s = getAll();
			sb = new StringBuffer();
			sb.append("[");
			for (i = 0; i < s.Length; i++)
			{
				sb.append(s[i]);
				// No separator after the last element; an empty dictionary prints as "[]".
				if (i < size() - 1)
				{
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		/* HASHCODE */
		
		/// <summary> Gets the hash code of this-> </summary>
		public override int GetHashCode()
		{
			// Computed once and cached; immutability of the map keeps the cached value valid.
			if (hash == 0)
			{
				int result;
				result = hash;
				Iterator iter = map.iterator();
				while (iter.hasNext())
				{
					object objValue = ((ObjectRecord.Entry) iter.next()).value;
					int previous = result;
					object current = objValue;
					// XOR of element hashes is independent of iteration order, which matches eq
					// ignoring order. Strings are hashed with the Java string hash, other values
					// with their own hash code.
					result = previous ^ (!(objValue is System.String)? com.ms.vjsharp.lang.ObjectImpl.hashCode(current): com.ms.vjsharp.lang.StringImpl.hashCode((System.String) current));
				}
				// A result of zero would look like "not computed" and be recomputed every call, so
				// TYPE_HASH stands in; an empty dictionary therefore hashes to TYPE_HASH.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
