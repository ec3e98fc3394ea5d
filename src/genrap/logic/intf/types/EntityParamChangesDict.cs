/*
 * Keeps EntityParamChanges records in an immutable map keyed by each record's name and backed by
 * an ObjectRecord. Callers start from create, which hands out the shared EMPTY instance, and then
 * grow or shrink it with put and remove. Each of these wraps the ObjectRecord returned by the map
 * call in a new dictionary instead of reassigning this one's map. Equality looks up entries by key
 * rather than by position, and the hash combines entries with XOR, so neither depends on the order
 * in which records were added.
 */
namespace genrap.logic.intf.types
{
	using System;
	
	/// <summary>An immutable ordered map</summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityParamChangesDict: schema.runtime.datatypes.ImmObject
	{
		/// <summary>Empty map</summary>
		public static readonly EntityParamChangesDict EMPTY;
		/// <summary>
		/// Maps each record's name to the record. The field is readonly, so every change yields a
		/// new dictionary.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		private int hash;
		private const int TYPE_HASH = - 185197457;
		
		private EntityParamChangesDict(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		
		private EntityParamChangesDict() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		
		/// <summary>Factory method.</summary>
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static EntityParamChangesDict create()
		{
			// Every call returns the same shared instance, so reference comparisons between empty
			// dictionaries obtained here succeed.
			return EMPTY;
		}
		
		/// <summary>Test for equality</summary>
		public virtual bool eq(EntityParamChangesDict obj)
		{
			EntityParamChangesDict self = this;
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Equal sizes plus every key of this map being found in obj means both maps hold the
			// same key set, so no reverse pass over obj is needed.
			if (this.map.size() != obj.map.size())
			{
				return false;
			}
			for (java.util.Iterator i = this.map.iterator(); i.hasNext(); )
			{
				System.Object valElem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) i.next()).value;
				EntityParamChanges val1 = castElem(valElem);
				// The lookup uses the element's name, the key put stored it under. A name missing
				// from obj ends the comparison with false.
				EntityParamChanges val2 = obj.tryGet(self.getKey(val1));
				if (val2 == null)
				{
					return false;
				}
				if (!eqElem(val1, val2))
				{
					return false;
				}
			}
			return true;
		}
		
		private static bool eqElem(EntityParamChanges o1, EntityParamChanges o2)
		{
			return o1 == null?o2 == null:(o2 != null && o1.eq(o2));
		}
		
		public override bool Equals(System.Object obj)
		{
			return obj is EntityParamChangesDict && eq((EntityParamChangesDict) obj);
		}
		
		/// <summary>Tests whether the map contains a key.</summary>
		public virtual bool hasKey(System.String key)
		{
			return this.map.hasField(key);
		}
		
		private static EntityParamChanges castElem(System.Object obj)
		{
			return (EntityParamChanges) obj;
		}
		
		/// <summary>Returns the element in the map with a given key, or null if absent from the map.</summary>
		public virtual EntityParamChanges tryGet(System.String key)
		{
			return (EntityParamChanges) this.map.get(key);
		}
		
		/// <summary>Extracts all map elements</summary>
		public virtual EntityParamChanges[] getAll()
		{
			int size = this.map.size();
			EntityParamChanges[] array = new EntityParamChanges[size];
			int index = 0;
			for (java.util.Iterator i = this.map.iterator(); i.hasNext(); )
			{
				System.Object valElem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) i.next()).value;
				// The array is sized from size() up front and filled in iteration order, and
				// ToString prints in that same order.
				array[index++] = castElem(valElem);
			}
			return array;
		}
		
		/// <summary>Returns the number of elements in the map</summary>
		public virtual int size()
		{
			return this.map.size();
		}
		
		/// <summary>Puts an element in a new map, possibly replacing another one.</summary>
		public virtual EntityParamChangesDict put(EntityParamChanges elem)
		{
			EntityParamChangesDict self = this;
			// Both the element and its name must be non-null because the name becomes the map key.
			// A record whose name is already a key takes that entry's place, while a renamed
			// record is added beside its old entry.
			schema.runtime.err.SchemaException.ensure(elem != null && self.getKey(elem) != null);
			return new EntityParamChangesDict(this.map.put(self.getKey(elem), elem));
		}
		
		/// <summary>Returns key</summary>
		private System.String getKey(EntityParamChanges elem)
		{
			return elem.getName();
		}
		
		/// <summary>Removes an element from a new map, if the map contains a key.</summary>
		public virtual EntityParamChangesDict remove(System.String key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new EntityParamChangesDict(this.map.removeKey(key));
		}
		
		/// <summary>Human readable type representation</summary>
		public override System.String ToString()
		{
			EntityParamChanges[] elems = this.getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < elems.Length; ++i)
			{
				sb.Append(elems[i]);
				// The separator goes after every element but the last. For three elements, i = 0
				// and 1 get ", " and i = 2 does not, which gives [a, b, c].
				if (i < this.size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		/// <summary>Hash code method for use by hash tables. Consistent with equals.</summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// this.hash is 0 inside this branch, so h starts at 0 rather than at TYPE_HASH as
				// in the element types.
				int h = this.hash;
				for (java.util.Iterator i = this.map.iterator(); i.hasNext(); )
				{
					// This variable holds the entry's value, the EntityParamChanges record, so
					// each record's own hash is what gets folded in.
					System.Object key = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) i.next()).value;
					h ^= key is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String) key) : com.ms.vjsharp.lang.ObjectImpl.hashCode(key);
				}
				// An empty map leaves h at 0 and gets TYPE_HASH. Two records with the same hash X
				// cancel each other, since X ^ X = 0, so a map holding only those two also ends up
				// with TYPE_HASH.
				this.hash = (h == 0) ? TYPE_HASH : h;
			}
			return hash;
		}
		
		/// <summary>Disable cloning</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
		
		static EntityParamChangesDict()
		{
			EMPTY = new EntityParamChangesDict();
		}
	}
}
