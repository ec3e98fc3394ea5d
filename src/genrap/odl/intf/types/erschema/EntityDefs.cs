/*
 * Holds an immutable map from caller-chosen string keys to Entity values, backed by an
 * ObjectRecord. put and remove validate their arguments and wrap the resulting ObjectRecord in a
 * new instance. EMPTY and the public constructor start from ObjectRecord.ZERO. Lookups return
 * either the bare Entity or an Entry pair, and getAll and getAllValues copy the contents into
 * arrays. Equality walks this map and probes the other through tryGetEntry; the hash mixes keys
 * and values and is cached after first use.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl.intf.types.erschema;
using genrap.odl.intf.types.expr;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;


namespace  genrap.odl.intf.types.erschema
{
	
	/// <summary> File generated from the ER::EntityDefs map type definition.</summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityDefs : ImmObject
	{
		/// <summary>
		/// Used only when the mixed hash comes out as zero.
		/// </summary>
		private const int TYPE_HASH = 509970353;

		/// <summary> Defines long hand generated entity (ERViewExpandedWithLongHand entity) for each of following entities: EntityDef Entity Schema Definition</summary>
		public static readonly EntityDefs EMPTY = new EntityDefs();
		
		private readonly ObjectRecord map;
		
		// transient for performance reasons
		
		[NonSerialized]
		private int hash;
		
		/// <summary>
		/// hash starts at zero, which GetHashCode reads as not yet computed.
		/// </summary>
		private EntityDefs(ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		
		public EntityDefs():this(ObjectRecord.ZERO)
		{
		}
		
		public virtual bool eq(EntityDefs obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// With equal sizes, finding every key of this map in obj with an equal Entity decides
			// equality; a missing key or a different value returns false at once.
			if (map.size() != obj.map.size())
				return false;
			{
				Iterator it = map.iterator();
				while (it.hasNext())
				{
					ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
					// tryGetEntry returns null for an absent key, which keeps a missing key apart
					// from the comparison of values.
					EntityDefs.Entry entry1 = obj.tryGetEntry(entry.key);
					if (entry1 == null)
						return false;
					if (!eqElem(castElem(entry.value), entry1.value))
						return false;
				}
			}
			return true;
		}
		
		private static bool eqElem(Entity o1, Entity o2)
		{
			return o1 == null ? o2 == null : (o2 != null && o1.eq(o2));
		}
		
		public  override bool Equals(object obj)
		{
			return obj is EntityDefs && eq((EntityDefs) obj);
		}
		
		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}
		
		private static Entity castElem(object obj)
		{
			return (Entity) obj;
		}
		
		/// <summary> Result; null if not found.
		/// 
		/// </summary>
		public virtual Entity tryGet(string key)
		{
			return (Entity) map.get(key);
		}
		
		/// <summary> Result; null if not found.
		/// 
		/// </summary>
		public virtual EntityDefs.Entry tryGetEntry(string key)
		{
			// hasKey is checked first so that an absent key yields null rather than an Entry
			// holding a null value.
			if (hasKey(key))
			return new EntityDefs.Entry(key, castElem(map.get(key)))
			;
			return null;
		}
		
		public virtual EntityDefs.Entry[] getAll()
		{
			// The array is sized from map.size() and filled in the record's iteration order.
			EntityDefs.Entry[] result = new EntityDefs.Entry[map.size()];
			int i = 0;
			{
				Iterator it = map.iterator();
				while (it.hasNext())
				{
					ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
					result[i++] = new EntityDefs.Entry(entry.key, castElem(entry.value));
				}
			}
			return result;
		}
		
		public virtual Entity[] getAllValues()
		{
			Entity[] result = new Entity[map.size()];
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
		
		/// <summary> Adds a key-element pair to this collection overriding one if already existing.
		/// 
		/// </summary>
		public virtual EntityDefs put(string key, Entity elem)
		{
			// The key is supplied by the caller rather than taken from the Entity; both must be
			// non-null.
			SchemaException.ensure(elem != null && key != null);
			return new EntityDefs(map.put(key, elem));
		}
		
		/// <summary> Removes element under the given key. Key cannot be the null reference.
		/// 
		/// </summary>
		public virtual EntityDefs remove(string key)
		{
			SchemaException.ensure(key != null);
			return new EntityDefs(map.removeKey(key));
		}
		
		public virtual int size()
		{
			return map.size();
		}

        public override string ToString()
		{
			EntityDefs.Entry[] entries = getAll();

			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < (entries.Length); i++)
			{
				// Each entry is formatted here as key = value instead of relying on
				// Entry.ToString, which delegates to ObjectImpl.jloToString.
				sb.append((new StringBuffer()).append(entries[i].key).append(" = ").append(entries[i].value).ToString());
				if (i < (size() - 1))
					sb.append(", ");
			}
			sb.append("]");
			return sb.ToString();
		}

        public override int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts at 1, so an empty map hashes to 1, not TYPE_HASH.
				int result = 1;
				{
					Iterator it = map.iterator();
					while (it.hasNext())
					{
						ObjectRecord.Entry _entry = (ObjectRecord.Entry) it.next();
						string key = _entry.key;
						object value = _entry.value;
						// Each entry contributes valueHash | ~keyHash, XORed in so iteration order
						// does not matter. For example, a key hashing to 0 gives ~0, all bits set,
						// so that entry contributes -1 whatever its value.
						result ^= (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value))
								 | ~com.ms.vjsharp.lang.StringImpl.hashCode(key);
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
		
		/// <summary>
		/// Immutable key/value pair returned by tryGetEntry and getAll; it is built from the map
		/// contents and holds no link back to the map.
		/// </summary>
		[JavaFlags(57)]
		public sealed class Entry
		{
			public readonly string key;
			
			public readonly Entity value;
			
			public Entry(string key, Entity value)
			{
				this.key = key;
				this.value = value;
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public  override string ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
	
	
	
}
