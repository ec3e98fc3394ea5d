/*
 * Holds an immutable collection of EntityXMLMapping elements keyed by each element's entity name,
 * backed by an ObjectRecord. Instances come only from the shared EMPTY value returned by create
 * and from put and remove. put and remove each wrap a new ObjectRecord and leave the receiver
 * unchanged. Equality compares sizes and then looks up every element of this map under its key in
 * the other. The hash code is computed once, on demand, from the element values and cached in a
 * non-serialized field.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace  genrap.odl.intf.types.erschema
{
	
	/// <summary> File generated from the ER::EntitiesXMLMapping struct type definition.</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntitiesXMLMapping : ImmObject
	{
		/// <summary>
		/// Fallback hash used when the XOR of the element hashes comes out as zero, so that zero in
		/// the hash field can keep meaning not yet computed.
		/// </summary>
		private const int TYPE_HASH = - 884453512;
		
		/// <summary> Component mapping Short Hand Entity Name: EntityName (Short Hand Entity Name) and Long Hand
		/// Entity Name: EntityName (Long Hand Entity Name) to EXmlMapping: EntityXMLMapping (Entity XML Mapping
		/// Attributes)
		/// 
		/// </summary>
		public static readonly EntitiesXMLMapping EMPTY = new EntitiesXMLMapping();
		
		private readonly ObjectRecord map;
		
		// transient for performance reasons
		
		[NonSerialized]
		private int hash;
		
		/// <summary>
		/// Private, so every instance is built through EMPTY, put or remove; hash starts at zero,
		/// the marker GetHashCode uses to compute and cache on first call.
		/// </summary>
		private EntitiesXMLMapping(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		
		private EntitiesXMLMapping():this(ObjectRecord.ZERO)
		{
		}
		
		/// <summary> Creates empty EntitiesXMLMapping.
		/// 
		/// </summary>
		[JavaFlags(25)]
		public static EntitiesXMLMapping create()
		{
			// Returns the shared empty instance instead of allocating; sharing works because no
			// member changes an existing instance.
			return EMPTY;
		}
		
		public virtual bool eq(EntitiesXMLMapping obj)
		{
			EntitiesXMLMapping obj1 = this;
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// After the size check the loop only walks this map: each element's key is looked up
			// in obj, and a missing key or an unequal element ends the comparison with false.
			if (map.size() != obj.map.size())
				return false;
			{
				Iterator it = map.iterator();
				while (it.hasNext())
				{
					ObjectRecord.Entry _entry = (ObjectRecord.Entry) it.next();
					object value = _entry.value;
					EntityXMLMapping attr1 = castElem(value);
					// The key is recomputed from the element through getEntityName, the same way
					// put stored it.
					EntityXMLMapping attr2 = obj.tryGet(obj1.getKey(attr1));
					if (attr2 == null)
						return false;
					if (!EntitiesXMLMapping.eqElem(attr1, attr2))
						return false;
				}
			}
			return true;
		}
		
		private static bool eqElem(EntityXMLMapping o1, EntityXMLMapping o2)
		{
			return o1 == null ? o2 == null : (o2 != null && o1.eq(o2));
		}
		
		public  override bool Equals(object obj)
		{
			return obj is EntitiesXMLMapping && eq((EntitiesXMLMapping) obj);
		}
		
		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}
		
		private static EntityXMLMapping castElem(object obj)
		{
			return (EntityXMLMapping) obj;
		}
		
		/// <summary> Result; null if not found.
		/// 
		/// </summary>
		public virtual EntityXMLMapping tryGet(string key)
		{
			return (EntityXMLMapping) map.get(key);
		}
		
		public virtual EntityXMLMapping[] getAll()
		{
			EntityXMLMapping[] result = new EntityXMLMapping[map.size()];
			int i = 0;
			{
				Iterator it = map.iterator();
				while (it.hasNext())
				{
					ObjectRecord.Entry _entry = (ObjectRecord.Entry) it.next();
					object value = _entry.value;
					result[i++] = castElem(value);
				}
			}
			return result;
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		/// <summary> Adds a key-element pair to this collection overriding one if already existing.
		/// 
		/// </summary>
		public virtual EntitiesXMLMapping put(EntityXMLMapping elem)
		{
			// Both the element and its entity name must be non-null, because the name becomes the
			// map key.
			SchemaException.ensure(elem != null && getKey(elem) != null);
			return new EntitiesXMLMapping(map.put(getKey(elem), elem));
		}
		
		private string getKey(EntityXMLMapping elem)
		{
			return elem.getEntityName();
		}
		
		/// <summary> Removes element under the given key. Key cannot be the null reference.
		/// 
		/// </summary>
		public virtual EntitiesXMLMapping remove(string key)
		{
			SchemaException.ensure(key != null);
			return new EntitiesXMLMapping(map.removeKey(key));
		}

        public override string ToString()
		{
			EntityXMLMapping[] elems = getAll();

			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < (elems.Length); i++)
			{
				sb.append(elems[i]);
				if (i < (size() - 1))
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}

        public override int GetHashCode()
		{
			// Example: for an empty map the loop adds nothing, result stays 0 and hash becomes
			// TYPE_HASH; later calls return the cached value without iterating.
			if (hash == 0)
			{
				int result = hash;
				{
					Iterator it = map.iterator();
					while (it.hasNext())
					{
						ObjectRecord.Entry _entry = (ObjectRecord.Entry) it.next();
						object value = _entry.value;
						// XOR of the value hashes only, so the result does not depend on iteration
						// order and keys take no part in it.
						result ^= (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
					}
				}
				hash = result != 0?result:TYPE_HASH;
			}
			return hash;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
}
	
	
	
}
