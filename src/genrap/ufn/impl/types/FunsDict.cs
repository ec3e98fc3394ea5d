using java.lang;
namespace genrap.ufn.impl.types
{
	using System;
	using java.util;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	
	
	
	/// <summary> Immutable version of a HashMap with values of type
	/// FunDictElem.
	/// <p>
	/// To create an empty data structure of this kind, refer to the
	/// <strong>FunsDict.EMPTY</strong> field.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FunsDict
		:  ImmObject
	{
		/// <summary> The empty immutable data structure.  </summary>
		public static readonly FunsDict EMPTY = new FunsDict();
		/// <summary> Constant for the hashCode computation. </summary>
		private const int TYPE_HASH = 1458928842;
		
		/// <summary> A map is used for the internal representation. The key
		/// is the function name of each element. </summary>
		private readonly ObjectRecord map;
		/// <summary> HashCode value of the structure: zero until it has been
		/// computed; otherwise the computed value, which may never be
		/// zero (TYPE_HASH is used instead). </summary>
		private int hash;
		
		/// <summary> Initializes this.map. </summary>
		private FunsDict(ObjectRecord map)
		{
			// Zero marks the hash as not computed; the map is never replaced.
			this.hash = 0;
			this.map = map;
		}
		
		/// <summary> Initializes with an empty map. </summary>
		private FunsDict():this(ObjectRecord.ZERO)
		{
		}
		
		/* CREATION */
		
		/// <summary> Returns the empty data structure. </summary>
		public static FunsDict create()
		{
			// Always the shared EMPTY instance; edits return new dictionaries, so sharing is
			// harmless.
			return EMPTY;
		}
		
		/* EQUALS EFFECTIVE AND */
		
		/// <summary> Equality: tests if obj has the same elements as this-> </summary>
		public virtual bool eq(FunsDict obj)
		{
			FunsDict self = this;
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Unequal sizes can never be equal; with equal sizes, every key of this found in obj
			// is enough.
			if (map.size() != obj.map.size())
			{
				return false;
			}
			Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				object o1Value = ((ObjectRecord.Entry) iter.next()).value;
				FunDictElem o1 = castElem(o1Value);
				// Lookup is by function name, so map iteration order does not affect the result.
				FunDictElem o2 = obj.tryGet(self.getKey(o1));
				// put never stores null, so null only means the key is absent from obj.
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
		private static bool eqElem(FunDictElem o1, FunDictElem o2)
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
		
		/// <summary> Equality: tests if obj is a FunsDict with the same
		/// elements as this-> </summary>
		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is FunsDict && eq((FunsDict) obj));
		}

		/// <summary> Tests the presence of a key in this-> </summary>
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		/* CAST ELEMENTS */
		
		/// <summary> Casts an Object as Elem. </summary>
		private static FunDictElem castElem(System.Object obj)
		{
			// Throws InvalidCastException for a non-FunDictElem value; only put adds values and it
			// accepts only that type.
			return (FunDictElem) obj;
		}
		
		/* ELEMENT OPERATION */
		
		/// <summary> Gets the element with the key key;
		/// if such an element does not exist, returns null. </summary>
		public virtual FunDictElem tryGet(System.String key)
		{
			// Null for an absent key.
			return (FunDictElem) map.get(key);
		}
		
		/// <summary> Converts this to an array of type Elem. </summary>
		public virtual FunDictElem[] getAll()
		{
			FunDictElem[] res;
			int len;
			Iterator iter;
			int i;
			System.Object objValue;
			len = map.size();
			if (len < 0)
			{
				throw new NegativeArraySizeException();
			}
			res = new FunDictElem[len];
			i = 0;
			iter = map.iterator();
			while (iter.hasNext())
			{
				objValue = ((ObjectRecord.Entry) iter.next()).value;
				// Array order follows the map iterator.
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
		public virtual FunsDict put(FunDictElem elem)
		{
			FunsDict self = this;
			// Element and function name must both be non-null, as the name is the map key.
			SchemaException.ensure(elem != null && self.getKey(elem) != null);
			// An element with an existing function name replaces the old one; this instance is
			// unchanged.
			return new FunsDict(map.put(self.getKey(elem), elem));
		}
		
		/// <summary> Gets the key of the element elem </summary>
		private System.String getKey(FunDictElem elem)
		{
			return elem.getFunName();
		}
		
		/// <summary> Removes from this (if exists) the element
		/// indexed by key </summary>
		public virtual FunsDict remove(System.String key)
		{
			SchemaException.ensure(key != null);
			// Removing an absent key returns a new dictionary with the same contents.
			return new FunsDict(map.removeKey(key));
		}
		
		/* TOSTRING */
		
		/// <summary> String conversion of this </summary>
		public override System.String ToString()
		{
			FunDictElem[] s;
			StringBuffer sb;
			int i;
			s = getAll();
			sb = new StringBuffer();
			sb.append("[");
			for (i = 0; i < s.Length; i++)
			{
				sb.append(s[i]);
				// No separator after the last element; empty prints as "[]".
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
					// XOR keeps the hash independent of iteration order, matching eq, which
					// ignores order.
					result = previous ^ (!(objValue is System.String)? com.ms.vjsharp.lang.ObjectImpl.hashCode(current): com.ms.vjsharp.lang.StringImpl.hashCode((System.String) current));
				}
				// A zero result would be recomputed on every call, so TYPE_HASH stands in; the
				// empty dictionary hashes to TYPE_HASH.
				hash = (result != 0)?result:TYPE_HASH;
			}
			return hash;
		}
	}
}
