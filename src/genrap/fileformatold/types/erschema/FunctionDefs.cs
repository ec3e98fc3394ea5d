/*
 * Implements an immutable dictionary from string keys to Function values, kept in an ObjectRecord,
 * with a traverser that walks its entries and a builder that fills it entry by entry. put and
 * remove never change the current instance; each returns a new FunctionDefs that wraps the record
 * produced by the map call. Equality checks sizes first and then looks up each key of one map in
 * the other, comparing values through Function.eq, and the hash is computed once and cached.
 * Building starts from EMPTY: for each entry, a nested Function builder is opened, completed and
 * then stored under a key given at the end, and done marks the whole map as finished.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.types;
using schema.runtime.@internal.datatypes;

namespace genrap.fileformatold.types.erschema
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FunctionDefs : ImmObject
	{
		/// <summary>
		/// Shared starting value for every builder; it is safe to share because no operation
		/// changes an existing instance.
		/// </summary>
		public static readonly FunctionDefs EMPTY = new FunctionDefs();
		private const int TYPE_HASH = -47346394;
		public static readonly Schema SCHEMA = new Schema(typeof(FunctionDefs));
		public const System.String TYPE_NAME = "FunctionDefs";
		[JavaFlags(57)]
		public sealed class Entry
		{
			public readonly System.String key;
			public readonly Function value;
			public Entry(System.String key, Function value) : base()
			{
				this.key = key;
				this.value = value;
			}
			[JavaFlags(4227077)]
			public System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		private readonly ObjectRecord map;
		/// <summary>
		/// Lazily computed hash, where 0 means not yet computed.
		/// </summary>
		private int hash;
		private FunctionDefs(ObjectRecord map) : base()
		{
			hash = 0;
			this.map = map;
		}
		public FunctionDefs() : this(ObjectRecord.ZERO)
		{
		}
		/// <summary>
		/// Returns false as soon as the sizes differ. It then requires every key of this map to be
		/// present in obj with a value that matches through eqElem, where two nulls count as equal.
		/// </summary>
		public virtual System.Boolean eq(FunctionDefs obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == (System.Object)obj)
			{
				return true;
			}
			if (map.size() != obj.map.size())
			{
				return false;
			}
			
			java.util.Iterator i_ = map.iterator();
			while (i_.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry)i_.next();
				FunctionDefs.Entry objEntry = obj.tryGetEntry(entry.key);
				if (objEntry == null)
				{
					return false;
				}
				if (!eqElem(castElem(entry.value), objEntry.value))
				{
					return false;
				}
			}
			return true;
		}
		private static System.Boolean eqElem(Function o1, Function o2)
		{
			if (o1 == null ? o2 != null : (o2 == null || !o1.eq(o2)))
			{
				return false;
			}
			return true;
		}
		public override System.Boolean Equals(System.Object obj)
		{
			return (obj is FunctionDefs && eq((FunctionDefs)obj)) ? true : false;
		}
		public virtual System.Boolean hasKey(System.String key)
		{
			return map.hasField(key);
		}
		private static Function castElem(System.Object obj)
		{
			return (Function)obj;
		}
		public virtual Function tryGet(System.String key)
		{
			return (Function)map.get(key);
		}
		/// <summary>
		/// Checks hasKey first, so a missing key yields null instead of an Entry.
		/// </summary>
		public virtual FunctionDefs.Entry tryGetEntry(System.String key)
		{
			if (hasKey(key))
			{
				return new FunctionDefs.Entry(key, castElem(map.get(key)));
			}
			return null;
		}
		/// <summary>
		/// Both array methods size the array from map.size() and fill it in the record's iteration
		/// order.
		/// </summary>
		public virtual FunctionDefs.Entry[] getAll()
		{
			FunctionDefs.Entry[] array = new FunctionDefs.Entry[map.size()];
			System.Int32 i = 0;
			
			java.util.Iterator i_ = map.iterator();
			while (i_.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry)i_.next();
				array[i++] = new FunctionDefs.Entry(entry.key, castElem(entry.value));
			}
			return array;
		}
		public virtual Function[] getAllValues()
		{
			Function[] array = new Function[map.size()];
			System.Int32 i = 0;
			
			java.util.Iterator i_ = map.iterator();
			while (i_.hasNext())
			{
				System.Object val_Renamed = (System.Object)(((ObjectRecord.Entry)i_.next()).value);
				array[i++] = castElem(val_Renamed);
			}
			return array;
		}
		/// <summary>
		/// Null keys and null values are rejected before the record is touched.
		/// </summary>
		public virtual FunctionDefs put(System.String key, Function elem)
		{
			SchemaException.ensure(elem != null && key != null);
			return new FunctionDefs(map.put(key, elem));
		}
		public virtual FunctionDefs remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new FunctionDefs(map.removeKey(key));
		}
		public virtual System.Int32 size()
		{
			return map.size();
		}
		/// <summary>
		/// Two entries produce "[a = v1, b = v2]"; the separator is added after every entry except
		/// the last.
		/// </summary>
		public override System.String ToString()
		{
			FunctionDefs.Entry[] entries = getAll();
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (System.Int32 i = 0; i < entries.Length; i++)
			{
				buf.Append((System.String) (new System.Text.StringBuilder().Append(entries[i].key).Append(" = ").Append(entries[i].value)).ToString());
				if (i < size() - 1)
				{
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}
		/// <summary>
		/// Each entry contributes h1 | (keyHash ^ -1), because ^ binds tighter than |, and that
		/// term is XORed into h. XOR makes the result independent of iteration order. A computed 0
		/// is replaced by TYPE_HASH so the cache marker is never stored.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 h = 1;
				
				java.util.Iterator i_ = map.iterator();
				while (i_.hasNext())
				{
					ObjectRecord.Entry entry = (ObjectRecord.Entry)i_.next();
					System.Int32 keyHash = StringImpl.hashCode(entry.key);
					System.Object value = entry.value;
					System.Int32 h1 = value is System.String ? StringImpl.hashCode((System.String)value) : ObjectImpl.hashCode(value);
					h ^= h1 | keyHash ^ -1;
				}
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemsTraverser(this));
		}
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class ElemsTraverser : ArrayTraverser
		{
			/// <summary>
			/// A single iterator shared by all EntryTraversers created from this traverser; each
			/// one advances it.
			/// </summary>
			private java.util.Iterator @iter = null;
			[EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private FunctionDefs defs;
			/// <summary>
			/// Each call consumes one entry from the iterator, so callers must check hasNext first.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				return new SchemaTraverser(new EntryTraverser(this));
			}
			public virtual System.Boolean hasNext()
			{
				return @iter.hasNext();
			}
			public ElemsTraverser(FunctionDefs defs)
			{
				this.defs = defs;
				this.iter = defs.map.iterator();
			}
			[JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
			public class EntryTraverser : DictExtKeyElemTraverser
			{
				private ObjectRecord.Entry entry;
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private FunctionDefs.ElemsTraverser owner;
				public virtual SchemaTraverser getEntry()
				{
					Function val_Renamed = castElem(entry.value);
					return val_Renamed.traverser();
				}
				public virtual System.String getKey()
				{
					return entry.key;
				}
				public EntryTraverser(FunctionDefs.ElemsTraverser owner)
				{
					this.owner = owner;
					// The entry is read once, here, so getKey and getEntry keep returning that
					// entry even after later next() calls.
					this.entry = (ObjectRecord.Entry)this.owner.@iter.next();
				}
				[JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}
		
		[JavaFlags(25)]
		public static FunctionDefs.Constr constructor()
		{
			return new FunctionDefs.Constr();
		}
		
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Starts at EMPTY and is replaced by a larger FunctionDefs each time an entry
			/// finishes.
			/// </summary>
			private FunctionDefs constructed;
			private System.Boolean isDone;
			[JavaFlags(2)]
			public Constr() : base()
			{
				constructed = FunctionDefs.EMPTY;
				isDone = false;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemsConstr(this));
			}
			/// <summary>
			/// Valid only after ElemsConstr.done; it returns whatever map has been built up to
			/// then.
			/// </summary>
			public virtual FunctionDefs dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}
			[JavaFlags(4227077)]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ElemsConstr : ArrayConstr
			{
				/// <summary>
				/// One slot shared by all entries; each entryConstr call overwrites it, so an entry
				/// must be finished with done(key) before the next entry's builder is opened.
				/// </summary>
				private Function.Constr nextValOrNull = null;
				[EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private FunctionDefs.Constr owner;
				public virtual UntypedConstr nextElemConstr()
				{
					return new UntypedConstr(new EntryConstr(this));
				}
				/// <summary>
				/// XOR with true negates isDone, so done may be called only once; it does not check
				/// whether an entry is still open.
				/// </summary>
				public virtual void done()
				{
					System.Boolean c_ = true;
					SchemaException.ensure(owner.isDone ^ c_);
					owner.isDone = true;
				}
				public ElemsConstr(FunctionDefs.Constr owner)
				{
					this.owner = owner;
				}
				
				[JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
				public class EntryConstr : DictExtKeyElemConstr
				{
					private System.Boolean isDone = false;
					[EditorBrowsable(EditorBrowsableState.Never)]
					[JavaFlags(32770)]
					private FunctionDefs.Constr.ElemsConstr owner;
					/// <summary>
					/// Fails once this entry is done, so each EntryConstr opens its Function
					/// builder before finishing and cannot open a new one afterwards.
					/// </summary>
					public virtual UntypedConstr entryConstr()
					{
						System.Boolean c_ = true;
						SchemaException.ensure(isDone ^ c_);
						owner.nextValOrNull = Function.constructor();
						return owner.nextValOrNull.asUntyped();
					}
					/// <summary>
					/// Disposing the nested builder requires that the Function's own builder has
					/// been completed. The result is then stored under key, and the stored map is
					/// swapped for the one that put returns.
					/// </summary>
					public virtual void done(System.String key)
					{
						System.Boolean c_ = true;
						SchemaException.ensure(isDone ^ c_);
						this.owner.owner.constructed = this.owner.owner.constructed.put(key, owner.nextValOrNull.dispose());
						isDone = true;
					}
					public EntryConstr(FunctionDefs.Constr.ElemsConstr owner)
					{
						this.owner = owner;
						isDone = false;
					}
					[JavaFlags(4227077)]
					public virtual System.Object MemberwiseClone()
					{
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
					
					[JavaFlags(4227073)]
					public override System.String ToString()
					{
						return ObjectImpl.jloToString(this);
					}
				}
				[JavaFlags(4227077)]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
	}
}
