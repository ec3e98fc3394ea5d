/*
 * An immutable map from string keys to ChangedAttributes values, built the same way as
 * ChangedAttributes but with one level of nesting: each value is itself a map of strings.
 * Equality, ToString and traversal all descend into the nested maps, so two instances compare
 * equal only when every inner map matches too. Construction delegates each entry's value to a
 * ChangedAttributes.Constr, and traversal hands each value's own traverser back to the caller, so
 * a full build or walk covers both levels in a single protocol.
 */
namespace genrap.fileformat.types.erschema
{
	using System.Linq;
	using System.Text;
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.util;
	public class ChangedEntities : schema.runtime.datatypes.ImmObject
	{
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		/// <summary>
		/// Starting point of every Constr; wraps ObjectRecord.ZERO.
		/// </summary>
		public static readonly ChangedEntities EMPTY = new ChangedEntities(schema.runtime.@internal.datatypes.ObjectRecord.ZERO);
		/// <summary>
		/// Used instead of a computed hash of 0, which the lazy cache treats as "not computed".
		/// </summary>
		private const int TYPE_HASH = -1362570635;
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ChangedEntities));
		public const string TYPE_NAME = "ChangedEntities";
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		private int hash;
		private ChangedEntities(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}
		
		public ChangedEntities() : 
				this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		
		/// <summary>
		/// Compares sizes, then checks each key of this map against obj, comparing the inner maps
		/// with ChangedAttributes.eq instead of by reference.
		/// </summary>
		public virtual bool eq(ChangedEntities obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (((object) this) == ((object) obj))
			{
				return true;
			}
			else if (map.size() != obj.map.size())
			{
				return false;
			}
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next();
				ChangedEntities.Entry e2 = obj.tryGetEntry(e.key);
				if (e2 == null)
				{
					return false;
				}
				else if (!ChangedEntities.eqElem(ChangedEntities.castElem(e.value), e2.value))
				{
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Null only equals null; otherwise equality is the inner maps' eq, which compares key by
		/// key.
		/// </summary>
		private static bool eqElem(ChangedAttributes o1, ChangedAttributes o2)
		{
			return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
		}
		
		public override bool Equals(object obj)
		{
			return (obj is ChangedEntities) && eq(((ChangedEntities) obj));
		}
		
		public virtual bool hasKey(string key)
		{
			return map.hasField(key);
		}
		
		/// <summary>
		/// Throws InvalidCastException if a stored value is not a ChangedAttributes.
		/// </summary>
		private static ChangedAttributes castElem(object obj)
		{
			ChangedAttributes t;
			t = ((ChangedAttributes) obj);
			return t;
		}
		
		public virtual ChangedAttributes tryGet(string key)
		{
			return ChangedEntities.castElem(map.get(key));
		}
		
		/// <summary>
		/// Null signals an absent key, which eq treats as inequality.
		/// </summary>
		public virtual ChangedEntities.Entry tryGetEntry(string key)
		{
			if (hasKey(key))
			{
				return new ChangedEntities.Entry(key, ChangedEntities.castElem(map.get(key)));
			}
			return null;
		}
		
		/// <summary>
		/// Filled in the record's iteration order; the array length comes from size().
		/// </summary>
		public virtual ChangedEntities.Entry[] getAll()
		{
			ChangedEntities.Entry[] result;
			result = new ChangedEntities.Entry[map.size()];
			int i;
			i = 0;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next();
				result[i++] = new ChangedEntities.Entry(e.key, ChangedEntities.castElem(e.value));
			}
			return result;
		}
		
		public virtual ChangedAttributes[] getAllValues()
		{
			ChangedAttributes[] result;
			result = new ChangedAttributes[map.size()];
			int i;
			i = 0;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				object o = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
				result[i++] = ChangedEntities.castElem(o);
			}
			return result;
		}
		
		/// <summary>
		/// Rejects a null key or inner map through ensure, so maps added here are never null.
		/// </summary>
		public virtual ChangedEntities put(string key, ChangedAttributes elem)
		{
			schema.runtime.err.SchemaException.ensure((elem != null) && (key != null));
			return new ChangedEntities(map.put(key, elem));
		}
		
		public virtual ChangedEntities remove(string key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new ChangedEntities(map.removeKey(key));
		}
		
		public virtual int size()
		{
			return map.size();
		}
		
		/// <summary>
		/// Values are concatenated through ChangedAttributes.ToString, giving nested brackets such
		/// as "[e = [a = x, b = y]]".
		/// </summary>
		public override string ToString()
		{
			ChangedEntities.Entry[] arr = getAll();
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			result.Append("[");
			for (int i = 0; i < arr.Length; i++)
			{
				result.Append(arr[i].key + " = " + arr[i].value);
				if (i < (size() - 1))
				{
					result.Append(", ");
				}
			}
			result.Append("]");
			return result.ToString();
		}
		
		/// <summary>
		/// Values here are ChangedAttributes rather than strings, so each value hash comes from
		/// ObjectImpl.hashCode; the XOR mix keeps the result independent of entry order.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = 1;
				Iterator it = map.iterator();
				while (it.hasNext())
				{
					schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next();
					int keyHash = StringImpl.hashCode(entry.key);
					object value = entry.value;
					int valHash = value is string ? StringImpl.hashCode((string) value) : ObjectImpl.hashCode(value);
					h ^= valHash | (keyHash ^ -1);
				}
				// A zero result is replaced so the cached value stays distinguishable from the
				// "not computed" marker.
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}
		
		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new EntriesTraverser(this));
		}
		
		public static ChangedEntities.Constr constructor()
		{
			return new ChangedEntities.Constr();
		}
		
		public sealed class Entry
		{
			public object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			public readonly string key;
			public readonly ChangedAttributes value;
			
			public Entry(string key, ChangedAttributes value)
			{
				this.key = key;
				this.value = value;
			}
			
			override public string ToString()
			{
				return ObjectImpl.jloToString(((object) this));
			}
		}
		
		
		/// <summary>
		/// Holds the growing map and the isDone flag; dispose succeeds only after the entries
		/// constructor has called done.
		/// </summary>
		public class Constr
		{
			
			private ChangedEntities constructed;
			private bool isDone;
			public Constr()
			{
				this.constructed = ChangedEntities.EMPTY;
				this.isDone = false;
			}
			
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new EntriesConstr(this));
			}
			
			public virtual ChangedEntities dispose()
			{
				schema.runtime.err.SchemaException.ensure(this.isDone);
				return this.constructed;
			}
			
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			override public string ToString()
			{
				return ObjectImpl.jloToString(((object) this));
			}
			
			
			[InnerAttribute()]
			public class EntriesConstr : schema.runtime.accessors.constructors.ArrayConstr
			{
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				/// <summary>
				/// Nested constructor for the inner map of the entry in progress; all EntryConstr
				/// objects of this parent share it, so entries must be completed one at a time.
				/// </summary>
				private ChangedAttributes.Constr nextValOrNull;
				[EditorBrowsable(EditorBrowsableState.Never)]
				private ChangedEntities.Constr owner;
				
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					return new schema.runtime.accessors.constructors.UntypedConstr(new EntryConstr(this));
				}
				
				/// <summary>
				/// Marks the whole build finished; calling it twice fails through ensure.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!owner.isDone);
					owner.isDone = true;
				}
				
				
				public EntriesConstr(ChangedEntities.Constr a)
				{
					owner = a;
					this.nextValOrNull = null;
				}
				
				override public string ToString()
				{
					return ObjectImpl.jloToString(((object) this));
				}
				
				[InnerAttribute()]
				public class EntryConstr : schema.runtime.accessors.constructors.DictExtKeyElemConstr
				{
					public virtual object MemberwiseClone()
					{
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					
					private bool isDone;
					[EditorBrowsable(EditorBrowsableState.Never)]
					private ChangedEntities.Constr.EntriesConstr parent;
					
					/// <summary>
					/// Starts a new ChangedAttributes build for this entry's value and returns its
					/// untyped entries constructor, which the caller fills and finishes before
					/// done(key).
					/// </summary>
					public virtual schema.runtime.accessors.constructors.UntypedConstr entryConstr()
					{
						schema.runtime.err.SchemaException.ensure(!isDone);
						parent.nextValOrNull = ChangedAttributes.constructor();
						return parent.nextValOrNull.asUntyped();
					}
					
					public virtual void done(string key)
					{
						schema.runtime.err.SchemaException.ensure(!isDone);
						// Disposing the nested builder fails unless its own entries constructor
						// was finished with done, so the inner map must be complete before its key
						// is set.
						parent.owner.constructed = parent.owner.constructed.put(key, (ChangedAttributes) parent.nextValOrNull.dispose());
						isDone = true;
					}
					
					public EntryConstr(ChangedEntities.Constr.EntriesConstr a)
					{
						parent = a;
						this.isDone = false;
					}
					
					override public string ToString()
					{
						return ObjectImpl.jloToString(((object) this));
					}
				}
				
			}
			
		}
		
		
		[InnerAttribute()]
		public class EntriesTraverser : schema.runtime.accessors.traversers.ArrayTraverser
		{
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			/// <summary>
			/// Shared iterator over this map's record; each EntryTraverser advances it by exactly
			/// one entry.
			/// </summary>
			private Iterator iter;
			[EditorBrowsable(EditorBrowsableState.Never)]
			private ChangedEntities owner;
			
			/// <summary>
			/// Each call consumes one entry, so it must be guarded by hasNext.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
			{
				return new schema.runtime.accessors.traversers.SchemaTraverser(new EntryTraverser(this));
			}
			
			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
			
			
			public EntriesTraverser(ChangedEntities a)
			{
				owner = a;
				iter = owner.map.iterator();
			}
			
			override public string ToString()
			{
				return ObjectImpl.jloToString(((object) this));
			}
			
			
			
			[InnerAttribute()]
			public class EntryTraverser : schema.runtime.accessors.traversers.DictExtKeyElemTraverser
			{
				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				private schema.runtime.@internal.datatypes.ObjectRecord.Entry entry;
				[EditorBrowsable(EditorBrowsableState.Never)]
				private ChangedEntities.EntriesTraverser parent;
				
				/// <summary>
				/// Returns the inner map's own traverser, so the caller walks the nested entries
				/// through the same protocol.
				/// </summary>
				public virtual schema.runtime.accessors.traversers.SchemaTraverser getEntry()
				{
					ChangedAttributes entryVal = ChangedEntities.castElem(entry.value);
					return entryVal.traverser();
				}
				
				public virtual string getKey()
				{
					return entry.key;
				}
				
				public EntryTraverser(ChangedEntities.EntriesTraverser a)
				{
					parent = a;
					// The entry is fixed when this object is created, not when getKey or getEntry
					// is called.
					entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) parent.iter.next();
				}
				
				override public string ToString()
				{
					return ObjectImpl.jloToString(((object) this));
				}
			}
			
		}
		
	}
}
