/*
 * Holds UserdefRelDesc values in an ObjectRecord keyed by each description's getName(). create()
 * returns the shared EMPTY instance. put and remove leave the receiver's map field unchanged and
 * return a new dictionary around the record the map call produces. eq checks sizes and then finds
 * each description by name in the other dictionary. GetHashCode XORs description hashes, so both
 * results are independent of iteration order.
 */
using System;
using genrap.ufn.intf.types;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using StringBuffer = java.lang.StringBuffer;
using Iterator = java.util.Iterator;
using NegativeArraySizeException = java.lang.NegativeArraySizeException;

namespace genrap.ufscomp.types
{
	/// <summary>Słownik.</summary>
	
	public class UserdefRelDict:ImmObject
	{
		/// <summary>
		/// Single shared empty dictionary over ObjectRecord.ZERO, returned by every create() call.
		/// </summary>
		public static readonly genrap.ufscomp.types.UserdefRelDict EMPTY = new UserdefRelDict();
		private const int TYPE_HASH = 1845522005;
		private readonly ObjectRecord map;

		/// <summary>
		/// Cached hash; the value 0 means not yet computed.
		/// </summary>
		private int hash;
		private UserdefRelDict(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		private UserdefRelDict():this(ObjectRecord.ZERO)
		{
			// Nothing.
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static UserdefRelDict create()
		{
			return UserdefRelDict.EMPTY;
		}
		public virtual System.Boolean eq(UserdefRelDict obj)
		{
			UserdefRelDict self = this;
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Sizes must match first. Then it suffices that every description here is found under
			// its name in obj and compares equal.
			if (self.map.size() != obj.map.size())
				return false;
			Iterator mapIter = self.map.iterator();
			while (mapIter.hasNext())
			{
				System.Object v1 = ((ObjectRecord.Entry) mapIter.next()).value;
				UserdefRelDesc e1 = UserdefRelDict.castElem(v1);
				// The lookup name is recomputed from the description, not read from the entry's
				// key.
				UserdefRelDesc e2 = obj.tryGet(self.getKey(e1));
				if (e2 == null)
					return false;
				// eqElem accepts two nulls as equal and otherwise uses UserdefRelDesc.eq, which
				// checks both name and relation.
				if (!UserdefRelDict.eqElem(e1, e2))
					return false;
			}
			return true;
		}
		
		private static System.Boolean eqElem(UserdefRelDesc o1, UserdefRelDesc o2)
		{
			return o1 == null?o2 == null:(o2 != null && o1.eq(o2));
		}
		
		public  override System.Boolean Equals(System.Object obj)
		{
			return (obj is UserdefRelDict) && this.eq((UserdefRelDict) obj);
		}
		
		public virtual System.Boolean hasKey(System.String key)
		{
			return this.map.hasField(key);
		}
		
		private static UserdefRelDesc castElem(System.Object obj)
		{
			return (UserdefRelDesc) obj;
		}
		
		public virtual UserdefRelDesc tryGet(System.String key)
		{
			return UserdefRelDict.castElem(this.map.get(key));
		}
		
		public virtual UserdefRelDesc[] getAll()
		{
			int mapSize = this.map.size();
			// A negative size becomes the Java NegativeArraySizeException before allocation.
			if (mapSize < 0)
				throw new NegativeArraySizeException();
			UserdefRelDesc[] ret = new UserdefRelDesc[mapSize];
			int index = 0;
			Iterator mapIter = this.map.iterator();
			while (mapIter.hasNext())
			{
				System.Object v1 = ((ObjectRecord.Entry) mapIter.next()).value;
				// Array order follows the map's iteration order.
				ret[index++] = UserdefRelDict.castElem(v1);
			}
			return ret;
		}
		
		public virtual int size()
		{
			return this.map.size();
		}
		
		public virtual UserdefRelDict put(UserdefRelDesc elem)
		{
			UserdefRelDict self = this;
			// Rejects a null description or one with a null name. That name becomes the map key,
			// so key and element always agree.
			SchemaException.ensure(elem != null && self.getKey(elem) != null);
			// The record returned by put is wrapped in a fresh dictionary.
			return new UserdefRelDict(self.map.put(self.getKey(elem), elem));
		}

		private System.String getKey(UserdefRelDesc elem)
		{
			return elem.getName();
		}
		
		public virtual UserdefRelDict remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new UserdefRelDict(this.map.removeKey(key));
		}
		
		public  override System.String ToString()
		{

			UserdefRelDesc[] elems = this.getAll();
			StringBuffer buf = new StringBuffer();
			buf.append("[");
            for (int i = 0; i < elems.Length; i++)
			{
				buf.append(elems[i]);
				// The size() - 1 test puts ", " between elements but not after the last one. A
				// single element gets no separator.
				if (i < this.size() - 1)
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// v begins at the cached 0, and each value's hash is XORed in. An empty dictionary
				// leaves v at 0, so TYPE_HASH is stored and 0 remains the not-computed marker.
				int v = this.hash;
				Iterator mapIter = this.map.iterator();
				while (mapIter.hasNext())
				{
					System.Object v1 = ((ObjectRecord.Entry) mapIter.next()).value;
					v = v ^ (v1 is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) v1) : com.ms.vjsharp.lang.ObjectImpl.hashCode(v1));
				}
				this.hash = v != 0?v:UserdefRelDict.TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// An exception from ObjectImpl.clone stops the copy, because that call comes first.
			// The shallow copy shares map and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
