/*
 * Stores ElemWithProperty values in an ObjectRecord, each under the string returned by its
 * getElemName(). Every create() call returns the same EMPTY instance over ObjectRecord.ZERO. put
 * and remove each return a new dictionary wrapping the record produced by the map operation. eq
 * compares sizes and then looks up each element by name in the other dictionary, and GetHashCode
 * XORs element hashes, so both ignore iteration order.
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
	
	public class ElemsWithPropertyDict:ImmObject
	{
		/// <summary>
		/// The shared starting dictionary; create() returns this same object on every call.
		/// </summary>
		public static readonly genrap.melvoro.impl.types.ElemsWithPropertyDict EMPTY = new genrap.melvoro.impl.types.ElemsWithPropertyDict();
		private const int TYPE_HASH = -944969259;
		private readonly ObjectRecord map;
		
		/// <summary>
		/// Cached hash code, where 0 means uncomputed. This is why a computed 0 is never stored.
		/// </summary>
		private int hash;
		private ElemsWithPropertyDict(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		private ElemsWithPropertyDict():this(ObjectRecord.ZERO)
		{
			// Nothing.
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static ElemsWithPropertyDict create()
		{
			return ElemsWithPropertyDict.EMPTY;
		}
		public virtual System.Boolean eq(ElemsWithPropertyDict obj)
		{
			ElemsWithPropertyDict self = this;
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// Equal sizes are required first. After that, showing that every element here has an
			// equal counterpart under the same name in obj is enough.
			if (self.map.size() != obj.map.size())
				return false;
			Iterator mapIter = self.map.iterator();
			while (mapIter.hasNext())
			{
				System.Object v1 = ((ObjectRecord.Entry) mapIter.next()).value;
				ElemWithProperty e1 = ElemsWithPropertyDict.castElem(v1);
				// The lookup key is recomputed from the element's name, not read from the map
				// entry.
				ElemWithProperty e2 = obj.tryGet(self.getKey(e1));
				if (e2 == null)
					return false;
				// eqElem treats two nulls as equal. Otherwise it defers to ElemWithProperty.eq,
				// which compares element names.
				if (!ElemsWithPropertyDict.eqElem(e1, e2))
					return false;
			}
			return true;
		}
		
		private static System.Boolean eqElem(ElemWithProperty o1, ElemWithProperty o2)
		{
			return o1 == null?o2 == null:(o2 != null && o1.eq(o2));
		}
		
		public  override System.Boolean Equals(System.Object obj)
		{
			return (obj is ElemsWithPropertyDict) && this.eq((ElemsWithPropertyDict) obj);
		}
		
		public virtual System.Boolean hasKey(System.String key)
		{
			return this.map.hasField(key);
		}
		
		private static ElemWithProperty castElem(System.Object obj)
		{
			return (ElemWithProperty) obj;
		}
		
		public virtual ElemWithProperty tryGet(System.String key)
		{
			return ElemsWithPropertyDict.castElem(this.map.get(key));
		}
		
		public virtual ElemWithProperty[] getAll()
		{
			int mapSize = this.map.size();
			// A negative size raises the Java NegativeArraySizeException before the array is
			// allocated.
			if (mapSize < 0)
				throw new NegativeArraySizeException();
			ElemWithProperty[] ret = new ElemWithProperty[mapSize];
			int index = 0;
			Iterator mapIter = this.map.iterator();
			while (mapIter.hasNext())
			{
				System.Object v1 = ((ObjectRecord.Entry) mapIter.next()).value;
				// Slots are filled in the map's iteration order, one per visited entry.
				ret[index++] = ElemsWithPropertyDict.castElem(v1);
			}
			return ret;
		}
		
		public virtual int size()
		{
			return this.map.size();
		}
		
		public virtual ElemsWithPropertyDict put(ElemWithProperty elem)
		{
			ElemsWithPropertyDict self = this;
			// Refuses a null element or one with a null name. The name used as the map key comes
			// from the element itself.
			SchemaException.ensure(elem != null && self.getKey(elem) != null);
			// This instance's readonly map is not reassigned. The new dictionary wraps the record
			// that put hands back.
			return new ElemsWithPropertyDict(self.map.put(self.getKey(elem), elem));
		}
		
		private System.String getKey(ElemWithProperty elem)
		{
			return elem.getElemName();
		}
		
		public virtual ElemsWithPropertyDict remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new ElemsWithPropertyDict(this.map.removeKey(key));
		}
		
		public  override System.String ToString()
		{
			ElemWithProperty[] elems = this.getAll();
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < elems.Length; i++)
			{
				buf.append(elems[i]);
				// The size() - 1 comparison leaves no separator after the last element. With two
				// elements, only index 0 is followed by ", ".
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
				// v starts from the cached 0, and each value's hash is XORed in. For an empty map
				// v stays 0, so TYPE_HASH is cached, keeping 0 as the not-computed marker.
				int v = this.hash;
				Iterator mapIter = this.map.iterator();
				while (mapIter.hasNext())
				{
					System.Object v1 = ((ObjectRecord.Entry) mapIter.next()).value;
					v = v ^ (v1 is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) v1) : com.ms.vjsharp.lang.ObjectImpl.hashCode(v1));
				}
				this.hash = v != 0?v:ElemsWithPropertyDict.TYPE_HASH;
			}
			return this.hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone is invoked first, so an exception from it prevents the shallow
			// copy. The copy shares map and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
