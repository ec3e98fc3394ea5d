/*
 * Keeps LinkParam entries keyed by parameter name in an ObjectRecord map. put stores an entry
 * under its getName key and remove drops a key, each returning a new LinkParams, while tryGet,
 * hasKey and getAll read the map. Equality checks the sizes, then looks up each entry of this map
 * by key in the other, and the hash XORs the entry hashes. Neither result depends on iteration
 * order. create returns the shared EMPTY instance.
 */
using System;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean;
using java.util;

namespace genrap.reportschema
{
	public class LinkParams : ImmObject
	{
		public static readonly LinkParams EMPTY = new LinkParams();
		private const long TYPE_HASH = 2733313600;		
		private readonly ObjectRecord map;
		/// <summary>
		/// Cached hash, where zero means not yet computed.
		/// </summary>
		private int hash = 0;

		private LinkParams(ObjectRecord map) 
		{
			hash = 0;
			this.map = map;
		}

		private LinkParams(): this(ObjectRecord.ZERO)
{
}

		[JavaFlags(25)]
		public static LinkParams create()
		{
			return EMPTY;
		}
	
		public virtual bool eq(LinkParams obj) 
		{
			LinkParams _this = this;
			if (obj == null) return false;
			if (this == obj) return true;
			// Different sizes end the comparison early. Otherwise each entry is matched by its key
			// rather than by position, so the iteration order of either map does not matter.
			if (map.size()!= obj.map.size()) return false;
			for (java.util.Iterator it = map.iterator(); it.hasNext(); ) 
			{
				Object elem = ((ObjectRecord.Entry) it.next()).value;
				LinkParam href = (LinkParam) elem;
				// A null from tryGet is treated as the key being absent from obj.
				LinkParam h = obj.tryGet(_this.getKey(href));
				if (h == null) return false;
				if (!eqElem(href, h)) return false;
			}
			return true;
		}

		private static bool eqElem(LinkParam o1, LinkParam o2) 
		{
			return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
		}

		public override bool Equals(Object obj) 
		{
			return obj is LinkParams && eq((LinkParams) obj);
		}

		public virtual bool hasKey(String key) 
		{
			return map.hasField(key);
		}

		private static LinkParam castElem(Object obj) {
			return (LinkParam) obj;
		}

		public virtual LinkParam tryGet(String key) 
		{
			return (LinkParam) (object) map.get(key);
		}

		public virtual LinkParam[] getAll() 
		{
			int count = map.size();
			// The array is sized from map.size() before iterating and filled in the map's
			// iteration order.
			LinkParam[] ret = new LinkParam[count];
			int i = 0;
			for (java.util.Iterator it = map.iterator(); it.hasNext(); ) 
			{
				Object elem = ((ObjectRecord.Entry) it.next()).value;
				ret[i++] = castElem(elem);
			}
			return ret;
		}

		public virtual int size() 
		{
			return map.size();
		}

		public virtual LinkParams put(LinkParam elem) 
		{
			// An entry with no name cannot be stored, because the name is its key.
			SchemaException.ensure(elem != null && getKey(elem) != null);
			return new LinkParams(map.put(getKey(elem), elem));
		}

		private String getKey(LinkParam elem) 
		{
			return elem.getName();
		}

		public virtual LinkParams remove(String key)
		{
			SchemaException.ensure(key != null);
			return new LinkParams(map.removeKey(key));
		}

		public override String ToString() 
		{
			LinkParam[] tmp = getAll();
			StringBuffer sb = new StringBuffer();
			sb.append("[");
		
			for (int i = 0; i < tmp.Length; i++) 
			{
				sb.append(tmp[i]);
                if (i < size() - 1)  sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}
	
		public override int GetHashCode() 
		{
			if (hash == 0) 
			{
				int tempHash = this.hash;
				for (java.util.Iterator it = map.iterator(); it.hasNext(); ) 
				{
					Object elem = ((ObjectRecord.Entry) it.next()).value;
					// XOR makes the result independent of entry order, matching eq. For example,
					// entries hashing to 6 and 3 give 5 in either order.
					tempHash ^= elem.GetHashCode();
				}
				// An empty map, or hashes that cancel to zero, fall back to TYPE_HASH.
				hash = tempHash != 0 ? tempHash : unchecked((int)TYPE_HASH);
			}
			return hash;
		}

		[JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() 
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
