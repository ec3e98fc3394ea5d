/*
 * Holds an immutable map from string keys to ChangedAttributes values on top of an ObjectRecord,
 * where put and remove return new ChangedEntities instances instead of changing the receiver.
 * Reads go through tryGet, tryGetEntry, getAll and getAllValues. Generic walking goes through
 * traverser, whose MapTraverser hands out one EntryTraverser per entry from a single shared
 * iterator. Building goes through constructor: Constr starts from EMPTY, its MapConstr yields an
 * EntryConstr per entry, and each entry's value is built by a nested ChangedAttributes
 * constructor; the map's done must run before dispose. Equality compares sizes and per-key values,
 * and the hash is computed once and cached.
 */
using System;
using System.ComponentModel;
using java.lang;
using java.util;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
namespace genrap.fileformatold.types.erschema
{
	using cor = com.ms.vjsharp.cor;
	
	/// <summary>
	/// <em class="bean">Immutable</em>&emsp;record change information
	/// </summary>
	[cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ChangedEntities:
		schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Walks the owner's entries in the map's iteration order; the iterator field is the only
		/// cursor and is never reset, so one MapTraverser is walked once.
		/// </summary>
		[cor.InnerAttribute, cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), cor.JavaFlags(0x20)]
		public class MapTraverser:
			schema.runtime.accessors.traversers.ArrayTraverser
		{
			/// <summary>
			/// Must run after owner is assigned because it reads owner.map, which is why the
			/// constructor sets owner first.
			/// </summary>
			private void  InitBlock()
			{
				iter = owner.map.iterator();
			}
			private Iterator iter;
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never),cor.JavaFlags(0x8002)]
			
			private genrap.fileformatold.types.erschema.ChangedEntities owner;
			
			
			/// <summary>
			/// Each call builds an EntryTraverser whose constructor advances iter by one entry, so
			/// every call must be guarded by hasNext.
			/// </summary>
			public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
			{
				return new schema.runtime.accessors.traversers.SchemaTraverser((schema.runtime.accessors.traversers.DictExtKeyElemTraverser) new MapTraverser.EntryTraverser(this));
			}
			
			
			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
			
			public MapTraverser(genrap.fileformatold.types.erschema.ChangedEntities a)
			{
				owner = a;
				InitBlock();
			}
			
			[cor.JavaFlags(0x408005), cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			/// <summary>
			/// Captures its entry once at construction, so getKey and getEntry keep describing the
			/// same entry after the parent's iterator moves on.
			/// </summary>
			[cor.InnerAttribute, cor.JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;"), cor.JavaFlags(0x20)]
			
			public class EntryTraverser:
				schema.runtime.accessors.traversers.DictExtKeyElemTraverser
			{
				
				private schema.runtime.@internal.datatypes.ObjectRecord.Entry entry;
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), cor.JavaFlags(0x8002)]
				private genrap.fileformatold.types.erschema.ChangedEntities.MapTraverser parent;
				
				
				/// <summary>
				/// Casts the stored value to ChangedAttributes and delegates to its traverser, so
				/// entry values are walked as nested records.
				/// </summary>
				public virtual schema.runtime.accessors.traversers.SchemaTraverser getEntry()
				{
					ChangedAttributes a = genrap.fileformatold.types.erschema.ChangedEntities.castElem(this.entry.value);
					return a.traverser();
				}
				
				public virtual System.String getKey()
				{
					return this.entry.key;
				}
				
				public EntryTraverser(genrap.fileformatold.types.erschema.ChangedEntities.MapTraverser a)
				{
					parent = a;
					// Consumes the next entry from the parent's shared iterator; this is the only
					// place where that iterator advances.
					entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) parent.iter.next();
				}
				
				[cor.JavaFlags(0x408005), cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[cor.JavaFlags(0x408001)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
			}
		}
		
		
		/// <summary>
		/// Read-only key/value pair built fresh by tryGetEntry and getAll for each call, not a live
		/// view into the map.
		/// </summary>
		[cor.JavaFlags(0x39)]
		public sealed class Entry
		{
			public readonly System.String key;
			
			
			[cor.JavaFlags(0x408005), cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			public readonly ChangedAttributes value;
			
			
			public Entry(System.String key, ChangedAttributes value)
			{
				this.key = key;
				this.value = value;
			}
		}
		
		/// <summary>
		/// Accumulates entries by replacing constructed with the result of each put, keeping only
		/// the latest map. Call order: asUntyped, then for each entry nextElemConstr, entryConstr,
		/// fill the value, done(key); then the map's done; then dispose.
		/// </summary>
		[cor.JavaFlags(0x29)]
		public class Constr
		{
			private void  InitBlock()
			{
				// Starting from EMPTY means a map finished with no entries yields an empty record.
				constructed = ChangedEntities.EMPTY;
			}
			private ChangedEntities constructed;
			private bool isDone;
			
			/// <summary>
			/// Creates a <code>Constr</code> that will construct a record.
			/// </summary>
			[cor.JavaFlags(0x2)]
			public Constr()
			{
				InitBlock();
				isDone = false;
			}
			
			/// <summary>
			/// Creates an <code>UntypedConstr</code> backed by this constructor.
			/// </summary>
			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				// Each call wraps a new MapConstr around this same Constr, so all of them share
				// constructed and isDone.
				return new schema.runtime.accessors.constructors.UntypedConstr((schema.runtime.accessors.constructors.ArrayConstr) new Constr.MapConstr(this));
			}
			
			/// <summary>
			/// Returns the constructed record.  The constructor must be done.Make
			/// sure to call dispose after it is done.
			/// </summary>
			/// <returns>the constructed record.
			/// </returns>
			public virtual ChangedEntities dispose()
			{
				// Throws through SchemaException.ensure unless MapConstr.done has already run.
				SchemaException.ensure(isDone);
				return constructed;
			}
			
			[cor.JavaFlags(0x408005), cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[cor.JavaFlags(0x408001)]
			public override System.String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
			[cor.InnerAttribute, cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;"), cor.JavaFlags(0x20)]
			
			public class MapConstr:
				schema.runtime.accessors.constructors.ArrayConstr
			{
				
				/// <summary>
				/// Holds the ChangedAttributes constructor of the entry in progress; EntryConstr
				/// sets it in entryConstr and reads it in done(key), so only one entry can be in
				/// progress at a time.
				/// </summary>
				private ChangedAttributes.Constr nextValOrNull;
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), cor.JavaFlags(0x8002)]
				private Constr owner;
				
				public virtual UntypedConstr nextElemConstr()
				{
					return new UntypedConstr((schema.runtime.accessors.constructors.DictExtKeyElemConstr) new Constr.MapConstr.EntryConstr(this));
				}
				
				
				public virtual void  done()
				{
					// XOR with true negates, so this requires that the map is not finished yet; a
					// second done call fails the check.
					bool a = true;
					SchemaException.ensure(owner.isDone ^ a);
					owner.isDone = true;
				}
				
				public MapConstr(genrap.fileformatold.types.erschema.ChangedEntities.Constr a)
				{
					owner = a;
					nextValOrNull = null;
				}
				
				[cor.JavaFlags(0x408005), cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[cor.JavaFlags(0x408001)]
				public override System.String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				}
				[cor.InnerAttribute, cor.JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;"), cor.JavaFlags(0x20)]
				
				public class EntryConstr:
					schema.runtime.accessors.constructors.DictExtKeyElemConstr
				{
					
					private bool isDone;
					[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never), cor.JavaFlags(0x8002)]
					private ChangedEntities.Constr.MapConstr parent;
					
					public virtual UntypedConstr entryConstr()
					{
						bool a = true;
						SchemaException.ensure(isDone ^ a);
						// Replaces any earlier value constructor on the MapConstr, so done(key)
						// finishes the most recently created one.
						parent.nextValOrNull = ChangedAttributes.constructor();
						return parent.nextValOrNull.asUntyped();
					}
					
					
					public virtual void  done(System.String key)
					{
						bool a = true;
						SchemaException.ensure(isDone ^ a);
						// Finishes the value constructor and stores the result under key; put
						// rejects a null key or a null value, so either fails here.
						parent.owner.constructed = parent.owner.constructed.put(key, parent.nextValOrNull.dispose());
						// After this, further entryConstr or done calls on this EntryConstr fail
						// their ensure checks.
						isDone = true;
					}
					
					public EntryConstr(genrap.fileformatold.types.erschema.ChangedEntities.Constr.MapConstr a)
					{
						parent = a;
						isDone = false;
					}
					
					[cor.JavaFlags(0x408005), cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					public virtual System.Object MemberwiseClone()
					{
						com.ms.vjsharp.lang.ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					
					[cor.JavaFlags(0x408001)]
					public override System.String ToString()
					{
						return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
					}
				}
			}
		}
		
		/// <summary>
		/// Shared empty instance backed by ObjectRecord.ZERO; no method changes it, because put and
		/// remove return new instances.
		/// </summary>
		public static readonly ChangedEntities EMPTY = new ChangedEntities();
		
		private const int TYPE_HASH = - 1362570635;
		
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(ChangedEntities));
		
		public const System.String TYPE_NAME = "ChangedEntities";
		
		/// <summary>
		/// Backing store; readonly, so a different map always means a new ChangedEntities.
		/// </summary>
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Lazily cached result of GetHashCode; 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private ChangedEntities(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}
		
		public ChangedEntities():this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}
		
		/// <summary>
		/// With equal sizes and every key of this present in obj with an equal value, the key sets
		/// match, so the loop only needs to walk this map.
		/// </summary>
		public virtual bool eq(ChangedEntities obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			if (map.size() != obj.map.size())
				return false;
			
			Iterator i = map.iterator();
			while (i.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) i.next();
				ChangedEntities.Entry oe = obj.tryGetEntry(e.key);
				if (oe == null)
					return false; // e in 'this', but not in obj
				if (!eqElem(castElem(e.value), oe.value))
					return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Two nulls count as equal and exactly one null as unequal; otherwise ChangedAttributes.eq
		/// decides.
		/// </summary>
		private static bool eqElem(ChangedAttributes o1, ChangedAttributes o2)
		{
			return(o1 == null)?(o2 == null?true:false):(o2 == null?false:(o1.eq(o2) != false?true:false));
		}
		public override bool Equals(System.Object obj)
		{
			return(obj is ChangedEntities && eq((ChangedEntities) obj))?true:false;
		}
		
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		private static ChangedAttributes castElem(System.Object obj)
		{
			return (ChangedAttributes) obj;
		}
		public virtual ChangedAttributes tryGet(System.String key)
		{
			return (ChangedAttributes) map.get(key);
		}
		/// <summary>
		/// Returns null for a missing key rather than an Entry holding a null value, so callers can
		/// tell absence apart.
		/// </summary>
		public virtual ChangedEntities.Entry tryGetEntry(System.String key)
		{
			if (!hasKey(key))
				return null;
			else
				return new ChangedEntities.Entry(key, castElem(map.get(key)));
		}
		/// <summary>
		/// Allocates size() slots and fills them in iteration order, relying on the iterator
		/// yielding exactly size() entries.
		/// </summary>
		public virtual ChangedEntities.Entry[] getAll()
		{
			int count = size();
			ChangedEntities.Entry[] oe = (count >= 0)?(new ChangedEntities.Entry[count]): throw new NegativeArraySizeException();
			int i = 0;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next();
				oe[i++] = new ChangedEntities.Entry(e.key, castElem(e.value));
			}
			return oe;
		}
		public virtual ChangedAttributes[] getAllValues()
		{
			int count = size();
			ChangedAttributes[] oj = (count >= 0)?(new ChangedAttributes[count]): throw new NegativeArraySizeException();
			int i = 0;
			Iterator it = map.iterator();
			while (it.hasNext())
			{
				System.Object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) it.next()).value;
				oj[i++] = castElem(obj);
			}
			return oj;
		}
		/// <summary>
		/// Rejects a null key or element before anything is stored, then wraps the map returned by
		/// map.put in a new instance.
		/// </summary>
		public virtual ChangedEntities put(System.String key, ChangedAttributes elem)
		{
			SchemaException.ensure(!(elem == null || key == null));
			return new ChangedEntities(map.put(key, elem));
		}
		/// <summary>
		/// Only the key is checked for null; the result wraps the map returned by removeKey.
		/// </summary>
		public virtual ChangedEntities remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new ChangedEntities(map.removeKey(key));
		}
		public virtual int size()
		{
			return map.size();
		}
		/// <summary>
		/// Produces "[k1 = v1, k2 = v2]" using each value's own ToString, with no separator after
		/// the last entry; an empty map gives "[]".
		/// </summary>
		public override System.String ToString()
		{
			ChangedEntities.Entry[] args = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			sb.Append("[");
			for (int i = 0; i < args.Length; i++)
			{
				sb.Append(args[i].key + " = " + args[i].value);
				if (i < size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
				
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int res = 1;
				Iterator i = map.iterator();
				while (i.hasNext())
				{
					schema.runtime.@internal.datatypes.ObjectRecord.Entry e = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) i.next();
					int keyHashCode = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
					System.Object value = e.value;
					int valueHashCode = value is System.String?com.ms.vjsharp.lang.StringImpl.hashCode((System.String) value):com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
					// Because ^ binds before |, each entry contributes valueHashCode |
					// ~keyHashCode, and XOR-combining the entries makes the result independent of
					// iteration order.
					res ^= (valueHashCode | keyHashCode ^ - 1);
				}
				// A result of 0 would look uncomputed and be recalculated on every call, so it is
				// replaced by TYPE_HASH.
				hash = res != 0?res:TYPE_HASH;
			}
			return hash;
		}
		/// <summary>
		/// Each call gets its own MapTraverser and therefore its own iterator position.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser((ArrayTraverser) new MapTraverser(this));
		}
		
		[cor.JavaFlags(0x19)]
		public static ChangedEntities.Constr constructor()
		{
			return new ChangedEntities.Constr();
		}
		
		[cor.JavaFlags(0x408005), cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
