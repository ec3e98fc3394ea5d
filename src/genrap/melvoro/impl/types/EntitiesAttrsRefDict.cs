/*
 * Maps entity strings to EntityAttrsRefDict values inside an ObjectRecord, keying each value by
 * its own getEntity(). create() always yields the single EMPTY instance built over
 * ObjectRecord.ZERO. put and remove return new dictionaries around the record that the map call
 * produces, leaving this instance's map field as it was. Equality is key-based, and hashing is an
 * XOR of element hashes, so both are independent of entry order.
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
	
	public class EntitiesAttrsRefDict:ImmObject
	{
		/// <summary>
		/// One shared empty dictionary; every create() call returns this same reference.
		/// </summary>
		public static readonly genrap.melvoro.impl.types.EntitiesAttrsRefDict EMPTY = new genrap.melvoro.impl.types.EntitiesAttrsRefDict();
		private const int TYPE_HASH = -1182202264;
		private readonly ObjectRecord map;
		
		/// <summary>
		/// Cached hash value; 0 signals it has not been computed.
		/// </summary>
		private int hash;
		private EntitiesAttrsRefDict(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		private EntitiesAttrsRefDict():this(ObjectRecord.ZERO)
		{
			// Nothing.
		}
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static EntitiesAttrsRefDict create()
		{
			return EntitiesAttrsRefDict.EMPTY;
		}
		public virtual System.Boolean eq(EntitiesAttrsRefDict obj)
		{
			EntitiesAttrsRefDict self = this;
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// A size mismatch ends the check early. With equal sizes, each element here must be
			// found under its entity key in obj and compare equal.
			if (self.map.size() != obj.map.size())
				return false;
			Iterator mapIter = self.map.iterator();
			while (mapIter.hasNext())
			{
				System.Object v1 = ((ObjectRecord.Entry) mapIter.next()).value;
				EntityAttrsRefDict e1 = EntitiesAttrsRefDict.castElem(v1);
				// The key for the lookup is taken from the element's getEntity(), not from the map
				// entry's key.
				EntityAttrsRefDict e2 = obj.tryGet(self.getKey(e1));
				if (e2 == null)
					return false;
				// Two nulls count as equal here. Otherwise the comparison falls to
				// EntityAttrsRefDict.eq.
				if (!EntitiesAttrsRefDict.eqElem(e1, e2))
					return false;
			}
			return true;
		}
		
		private static System.Boolean eqElem(EntityAttrsRefDict o1, EntityAttrsRefDict o2)
		{
			return o1 == null?o2 == null:(o2 != null && o1.eq(o2));
		}
		
		public  override System.Boolean Equals(System.Object obj)
		{
			return (obj is EntitiesAttrsRefDict) && this.eq((EntitiesAttrsRefDict) obj);
		}
		
		public virtual System.Boolean hasKey(System.String key)
		{
			return this.map.hasField(key);
		}
		
		private static EntityAttrsRefDict castElem(System.Object obj)
		{
			return (EntityAttrsRefDict) obj;
		}
		
		public virtual EntityAttrsRefDict tryGet(System.String key)
		{
			return EntitiesAttrsRefDict.castElem(this.map.get(key));
		}
		
		public virtual EntityAttrsRefDict[] getAll()
		{
			int mapSize = this.map.size();
			// A negative size is reported through the Java NegativeArraySizeException before
			// allocating.
			if (mapSize < 0)
				throw new NegativeArraySizeException();
			EntityAttrsRefDict[] ret = new EntityAttrsRefDict[mapSize];
			int index = 0;
			Iterator mapIter = this.map.iterator();
			while (mapIter.hasNext())
			{
				System.Object v1 = ((ObjectRecord.Entry) mapIter.next()).value;
				// Entries land in the array in the map's iteration order.
				ret[index++] = EntitiesAttrsRefDict.castElem(v1);
			}
			return ret;
		}
		
		public virtual int size()
		{
			return this.map.size();
		}
		
		public virtual EntitiesAttrsRefDict put(EntityAttrsRefDict elem)
		{
			EntitiesAttrsRefDict self = this;
			// Rejects a null element or an element whose entity is null. The entity string itself
			// becomes the map key.
			SchemaException.ensure(elem != null && self.getKey(elem) != null);
			// The new dictionary holds whatever record put returns, while this instance keeps its
			// own readonly map.
			return new EntitiesAttrsRefDict(self.map.put(self.getKey(elem), elem));
		}
		
		private System.String getKey(EntityAttrsRefDict elem)
		{
			return elem.getEntity();
		}
		
		public virtual EntitiesAttrsRefDict remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new EntitiesAttrsRefDict(this.map.removeKey(key));
		}
		
		public  override System.String ToString()
		{
			EntityAttrsRefDict[] elems = this.getAll();
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < elems.Length; i++)
			{
				buf.append(elems[i]);
				// Checking against size() - 1 omits the trailing separator. With four elements, ",
				// " is written after indices 0, 1 and 2.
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
				// Starts v at the cached 0 and XORs in each value's hash. An empty dictionary
				// yields 0, which is swapped for TYPE_HASH so 0 can keep meaning not yet computed.
				int v = this.hash;
				Iterator mapIter = this.map.iterator();
				while (mapIter.hasNext())
				{
					System.Object v1 = ((ObjectRecord.Entry) mapIter.next()).value;
					v = v ^ (v1 is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) v1) : com.ms.vjsharp.lang.ObjectImpl.hashCode(v1));
				}
				this.hash = v != 0?v:EntitiesAttrsRefDict.TYPE_HASH;
			}
			return this.hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// The ObjectImpl.clone call precedes the shallow copy, so an exception from it aborts
			// cloning. The copy shares map and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}	
	}
}
