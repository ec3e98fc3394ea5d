/*
 * Keeps a dictionary of AttrsRefDictElem values in an ObjectRecord, each filed under the string
 * returned by the element's getKey(). create() hands out the shared EMPTY instance. put and remove
 * build a new dictionary around the ObjectRecord that the map call returns. Equality checks sizes,
 * then looks up each element by its key in the other dictionary. The hash XORs the element hashes,
 * so neither result depends on iteration order.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using StringBuffer = java.lang.StringBuffer;
using Iterator = java.util.Iterator;
using NegativeArraySizeException = java.lang.NegativeArraySizeException;

namespace genrap.melvoro.impl.types
{
	/// <summary>Słownik.</summary>
	
	public class AttrsRefDict:ImmObject
	{
		/// <summary>
		/// Built over ObjectRecord.ZERO and returned by every create() call, so all callers share
		/// this one object as their starting point.
		/// </summary>
		public static readonly genrap.melvoro.impl.types.AttrsRefDict EMPTY = new genrap.melvoro.impl.types.AttrsRefDict();
		private const int TYPE_HASH = 1903830023;
		private readonly ObjectRecord map;
		
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. GetHashCode therefore never stores 0.
		/// </summary>
		private int hash;
		private AttrsRefDict(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		private AttrsRefDict():this(ObjectRecord.ZERO)
		{
			// Nothing.
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static AttrsRefDict create()
		{
            return EMPTY;
		}
		public virtual System.Boolean eq(AttrsRefDict obj)
		{
			AttrsRefDict self = this;
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Different sizes settle the answer at once. With equal sizes, the loop only has to
			// find each of this dictionary's elements under its key in obj and see that the two
			// compare equal.
			if (self.map.size() != obj.map.size())
				return false;
			Iterator mapIter = self.map.iterator();
			while (mapIter.hasNext())
			{
				System.Object v1 = ((ObjectRecord.Entry) mapIter.next()).value;
				AttrsRefDictElem e1 = AttrsRefDict.castElem(v1);
				AttrsRefDictElem e2 = obj.tryGet(self.getKey(e1));
				if (e2 == null)
					return false;
				if (!AttrsRefDict.eqElem(e1, e2))
					return false;
			}
			return true;
		}
		
		private static System.Boolean eqElem(AttrsRefDictElem o1, AttrsRefDictElem o2)
		{
			return o1 == null?o2 == null:(o2 != null && o1.eq(o2));
		}
		
		public  override System.Boolean Equals(System.Object obj)
		{
			return (obj is AttrsRefDict) && this.eq((AttrsRefDict) obj);
		}
		
		public virtual System.Boolean hasKey(System.String key)
		{
			return this.map.hasField(key);
		}
		
		private static AttrsRefDictElem castElem(System.Object obj)
		{
			return (AttrsRefDictElem) obj;
		}
		
		public virtual AttrsRefDictElem tryGet(System.String key)
		{
			return AttrsRefDict.castElem(this.map.get(key));
		}
		
		public virtual AttrsRefDictElem[] getAll()
		{
			int mapSize = this.map.size();
			// A negative size is reported as the Java NegativeArraySizeException before any array
			// is allocated.
			if (mapSize < 0)
                throw new NegativeArraySizeException();
			// The array is filled in the map's iteration order, and index advances once per
			// visited entry.
			AttrsRefDictElem[] ret = new AttrsRefDictElem[mapSize];
			int index = 0;
			Iterator mapIter = this.map.iterator();
			while (mapIter.hasNext())
			{
				System.Object v1 = ((ObjectRecord.Entry) mapIter.next()).value;
				ret[index++] = AttrsRefDict.castElem(v1);
			}
			return ret;
		}
		
		public virtual int size()
		{
			return this.map.size();
		}
		
		public virtual AttrsRefDict put(AttrsRefDictElem elem)
		{
			AttrsRefDict self = this;
			// Rejects a null element or one whose key is null. The map key is taken from the
			// element itself, so the stored key and the element's key are the same string.
			SchemaException.ensure(elem != null && self.getKey(elem) != null);
			// The result wraps whatever ObjectRecord put returns. This instance's readonly map
			// field keeps referring to its own record.
			return new AttrsRefDict(self.map.put(self.getKey(elem), elem));
		}
		
		private System.String getKey(AttrsRefDictElem elem)
		{
			return elem.getKey();
		}
		
		public virtual AttrsRefDict remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new AttrsRefDict(this.map.removeKey(key));
		}
		
		public  override System.String ToString()
		{
			AttrsRefDictElem[] elems = this.getAll();
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < elems.Length; i++)
			{
				buf.append(elems[i]);
				// Comparing with size() - 1 keeps a separator off the last element. With three
				// elements, ", " follows indices 0 and 1 only.
				if (i < this.size() - 1)
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			// Computed once per instance. v starts from the cached 0 and XORs in each value's
			// hash. An empty dictionary ends with v = 0, so TYPE_HASH is stored and 0 stays free
			// as the not-computed marker.
			if (this.hash == 0)
			{
				int v = this.hash;
				Iterator mapIter = this.map.iterator();
				while (mapIter.hasNext())
				{
					System.Object v1 = ((ObjectRecord.Entry) mapIter.next()).value;
					v = v ^ (v1 is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) v1) : com.ms.vjsharp.lang.ObjectImpl.hashCode(v1));
				}
				this.hash = v != 0?v:AttrsRefDict.TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first, so an exception from it stops the copy. The shallow
			// copy then shares map and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
