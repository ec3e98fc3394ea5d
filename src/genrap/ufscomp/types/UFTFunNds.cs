/*
 * Immutable keyed collection of UFTFunNdsElem values, stored in an ObjectRecord under each
 * element's own getKey(). put and remove return new collections built from map.put and
 * map.removeKey and leave the receiver unchanged, while create hands out the shared EMPTY
 * instance. Equality is key-based: both collections have the same size, and every element here has
 * an eq element under the same key in the other. The hash XORs element hashes, so it does not
 * depend on iteration order, and it is cached after the first call.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using java.lang;
using java.util;

namespace genrap.ufscomp.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class UFTFunNds : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Built by the private no-arg constructor from ObjectRecord.ZERO; create returns this same
		/// instance every time.
		/// </summary>
		public static readonly UFTFunNds EMPTY = new UFTFunNds();
		private const int TYPE_HASH = 2079178049;
		
		private readonly ObjectRecord map;
		/// <summary>
		/// Cached hash, where 0 means not computed yet.
		/// </summary>
		private int hash;
		
		private UFTFunNds(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		
		private UFTFunNds() : this(ObjectRecord.ZERO)
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static UFTFunNds create()
		{
			return EMPTY;
		}
		
		public virtual bool eq(UFTFunNds obj)
		{
			if (obj == null)
				return false;
			if ((System.Object) this == (System.Object) obj)
				return true;
			// With equal sizes and distinct map keys, finding each of this map's keys in obj means
			// both hold the same key set, so the loop only has to run in one direction.
			if (map.size() != obj.map.size())
				return false;
			Iterator e1 = map.iterator();
			while (e1.hasNext())
			{
				System.Object val = ((ObjectRecord.Entry) e1.next()).value;
				UFTFunNdsElem elem1 = castElem(val);
				// Looks elements up by getKey(elem); put stores each element under that same key,
				// so the lookup finds its counterpart.
				UFTFunNdsElem elem2 = obj.tryGet(getKey(elem1));
				if (elem2 == null)
					return false;
				if (!eqElem(elem1, elem2))
					return false;
			}
			return true;
		}
		
		private static bool eqElem(UFTFunNdsElem o1, UFTFunNdsElem o2)
		{
			if (o1 == null)
			{
				return o2 == null;
			}
			else
			{
				return o2 != null && o1.eq(o2);
			}
		}
		
		public override bool Equals(object obj)
		{
			return obj is UFTFunNds && eq((UFTFunNds) obj);
		}
		
		public virtual bool hasKey(string key)
		{
			// Tells whether a key is present before tryGet is called.
			return map.hasField(key);
		}
		
		private static UFTFunNdsElem castElem(object obj)
		{
			return (UFTFunNdsElem) obj;
		}
		
		public virtual UFTFunNdsElem tryGet(string key)
		{
			return (UFTFunNdsElem) map.get(key);
		}
		
		public virtual UFTFunNdsElem[] getAll()
		{
			// The array is sized from map.size() and filled in the map's iteration order.
			UFTFunNdsElem[] arr = new UFTFunNdsElem[map.size()];
			int ix = 0;
			Iterator e = map.iterator();
			while (e.hasNext())
			{
				System.Object val = ((ObjectRecord.Entry) e.next()).value;
				arr[ix++] = castElem(val);
			}
			return arr;
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		public virtual UFTFunNds put(UFTFunNdsElem elem)
		{
			// Both the element and its key must be non-null; getKey is called once for the check
			// and again for the put.
			SchemaException.ensure(elem != null && getKey(elem) != null);
			return new UFTFunNds(map.put(getKey(elem), elem));
		}
		
		private string getKey(UFTFunNdsElem elem)
		{
			return elem.getKey();
		}
		
		public virtual UFTFunNds remove(string key)
		{
			SchemaException.ensure(key != null);
			// A null key fails the ensure before the map is touched.
			return new UFTFunNds(map.removeKey(key));
		}
		
		public override string ToString()
		{
			UFTFunNdsElem[] arr = getAll();
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				buf.append(arr[i]);
				// size() equals arr.Length here, so no separator follows the last element.
				if (i < size() - 1)
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = hash;
				Iterator e = map.iterator();
				while (e.hasNext())
				{
					System.Object val = ((ObjectRecord.Entry) e.next()).value;
					System.Object current = val;
					// XOR is commutative, so two maps with the same elements hash alike whatever
					// order they iterate in. Strings go through StringImpl.hashCode and other
					// values through ObjectImpl.hashCode.
					h ^= (current is System.String? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) current): com.ms.vjsharp.lang.ObjectImpl.hashCode(current));
				}
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
			return base.MemberwiseClone();
		}
	}
}
