/*
 * Implements an immutable dictionary from string keys to RelCompact values, stored in an
 * ObjectRecord. It offers lookups, array snapshots, put and remove returning new instances, value
 * equality and a cached hash. Constr builds one from EMPTY through the generic ArrayConstr
 * interface. Each element is an EntryConstrImpl that first opens a RelCompact builder through
 * entryConstr, then in done(key) disposes it and puts the result under key. ArrayTraverserImpl
 * walks an instance with one shared iterator, and each of its next calls creates an
 * EntryTraverserImpl that consumes one map entry.
 */
using System;
using System.ComponentModel;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.fileformat.types.erschema
{
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RelsCompact : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Key/value pair returned by tryGetEntry and getAll. A fresh one is built on each call
		/// rather than read from the map.
		/// </summary>
		[JavaFlags(57)]
		public sealed class Entry
		{
			public readonly System.String key;
			public readonly RelCompact value;
			public Entry(System.String key, RelCompact value)
			{
				this.key = key;
				this.value = value;
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
		}
		
		/// <summary>
		/// Accumulates entries into constructed, starting from EMPTY and replacing it with the
		/// result of put as each entry finishes. dispose is only allowed after ArrayConstrImpl.done
		/// has set isDone.
		/// </summary>
		[JavaFlags(41)]
		public class Constr
		{
			
			[JavaFlags(2)]
			public Constr()
			{
				constructed = RelsCompact.EMPTY;
				isDone = false;
			}
			
			
			private RelsCompact constructed;
			
			private bool isDone;
			
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ArrayConstrImpl(this));
			}
			
			/// <summary>
			/// May be called more than once after done, and each call returns the same constructed
			/// instance.
			/// </summary>
			public virtual RelsCompact dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}

            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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

            
			[JavaFlags(32)]
			[Inner]
			[JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			public class ArrayConstrImpl : ArrayConstr
			{
				
				/// <summary>
				/// The RelCompact builder of the entry being built. It is held here rather than in
				/// EntryConstrImpl and is shared by all entries, so entries must be finished one at
				/// a time: a second entry's entryConstr before the first entry's done replaces this
				/// builder.
				/// </summary>
				private RelCompact.Constr nextValOrNull;

				[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private RelsCompact.Constr constr;
				
				
				/// <summary>
				/// Each element gets its own EntryConstrImpl. No count is kept, so any number of
				/// entries may be added, including none.
				/// </summary>
				public virtual UntypedConstr nextElemConstr()
				{
					return new UntypedConstr(new EntryConstrImpl(this));
				}
				
				/// <summary>
				/// Only marks the builder finished. Entries already completed by done(key) are in
				/// constructed, and nothing more is added here.
				/// </summary>
				public virtual void  done()
				{
					SchemaException.ensure(!constr.isDone);
					constr.isDone = true;
				}
				public ArrayConstrImpl(RelsCompact.Constr outer) : base()
				{
					constr = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
					nextValOrNull = null;
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
				
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
				
				
				[Inner]
				[JavaFlags(32)]
				[JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
				public class EntryConstrImpl : DictExtKeyElemConstr
				{
					
					private bool isDone;

					[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
					[JavaFlags(32770)]
					private RelsCompact.Constr.ArrayConstrImpl arrayConstr;
					
					
					/// <summary>
					/// Opens the value builder for this entry. It must be called, and the value
					/// filled in, before done(key), which disposes that builder.
					/// </summary>
					public virtual UntypedConstr entryConstr()
					{
						SchemaException.ensure(!isDone);
						arrayConstr.nextValOrNull = RelCompact.constructor();
						return arrayConstr.nextValOrNull.asUntyped();
					}
					
					/// <summary>
					/// Disposes the value builder, stores the result under key with put, and
					/// replaces constructed with the dictionary put returns; put rejects a null
					/// key. After this the entry accepts no further calls.
					/// </summary>
					public virtual void  done(System.String key)
					{
						SchemaException.ensure(!isDone);
						arrayConstr.constr.constructed = arrayConstr.constr.constructed.put(key, arrayConstr.nextValOrNull.dispose());
						this.isDone = true;
					}
					public EntryConstrImpl(RelsCompact.Constr.ArrayConstrImpl outer) : base()
					{
						arrayConstr = outer;
						if (outer == null)
						{
							ObjectImpl.getClass(outer);
						}
						isDone = false;
					}
					
					[JavaFlags(4227073)]
					public override System.String ToString()
					{
						return ObjectImpl.jloToString(this);
					}
					
					[JavaFlags(4227077)]
					[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
					public virtual System.Object MemberwiseClone()
					{
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}
				}
			}
		}
		
		[JavaFlags(32)]
		[Inner]
		[JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class ArrayTraverserImpl : ArrayTraverser
		{
			
			/// <summary>
			/// Single iterator over the map, created together with the traverser. Each
			/// EntryTraverserImpl built by next advances it by one, so callers check hasNext before
			/// each next.
			/// </summary>
			private java.util.Iterator iter;

			[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			[JavaFlags(32770)]
			private RelsCompact rels;
			
			
			/// <summary>
			/// Creating the EntryTraverserImpl is what moves the iterator forward, and the returned
			/// traverser keeps the entry it read.
			/// </summary>
			public virtual SchemaTraverser next()
			{
				return new SchemaTraverser(new EntryTraverserImpl(this));
			}
			
			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
			
			public ArrayTraverserImpl(RelsCompact outer):base()
			{
				rels = outer;
				if (outer == null)
				{
					ObjectImpl.getClass(outer);
				}
				iter = rels.map.iterator();
			}
			
			[JavaFlags(4227073)]
			public override System.String ToString()
			{
				return ObjectImpl.jloToString(this);
			}
			
			[JavaFlags(4227077)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual System.Object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			
			
			[JavaFlags(32)]
			[Inner]
			[JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
			public class EntryTraverserImpl : DictExtKeyElemTraverser
			{
				
				/// <summary>
				/// The map entry taken from the outer iterator at construction. getKey and getEntry
				/// read from it later, so later next calls do not change what this traverser
				/// reports.
				/// </summary>
				private ObjectRecord.Entry entry;

				[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
				[JavaFlags(32770)]
				private RelsCompact.ArrayTraverserImpl arrayTraverser;
				
				
				public virtual SchemaTraverser getEntry()
				{
					RelCompact e = RelsCompact.castElem(entry.value);
					return e.traverser();
				}
				
				public virtual System.String getKey()
				{
					return entry.key;
				}
				public EntryTraverserImpl(RelsCompact.ArrayTraverserImpl outer) : base()
				{
					arrayTraverser = outer;
					if (outer == null)
					{
						ObjectImpl.getClass(outer);
					}
					entry = (ObjectRecord.Entry) arrayTraverser.iter.next();
				}
				
				[JavaFlags(4227073)]
				public override System.String ToString()
				{
					return ObjectImpl.jloToString(this);
				}
				
				[JavaFlags(4227077)]
				[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual System.Object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}
			}
		}
		/// <summary>
		/// Shared empty dictionary backed by ObjectRecord.ZERO, from which every builder starts.
		/// </summary>
		public static readonly RelsCompact EMPTY = new RelsCompact();

		private const System.Int32 TYPE_HASH = (-450841943);
		
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RelsCompact));
		
		public const System.String TYPE_NAME = "RelsCompact";

		private readonly ObjectRecord map;

		/// <summary>
		/// A value of 0 means not yet computed, so GetHashCode never stores 0.
		/// </summary>
		private System.Int32 hash;

		private RelsCompact(ObjectRecord map):base()
		{
			this.hash = 0;
			this.map = map;
		}
		
		public RelsCompact():this(ObjectRecord.ZERO)
		{
		}
		
		/// <summary>
		/// Compares sizes first, then looks up each of this map's keys in obj and compares the
		/// values with eqElem. With equal sizes, finding every key means both maps have the same
		/// key set. For example, {a, b} against {a, c} returns false once b is not found.
		/// </summary>
		public virtual System.Boolean eq(RelsCompact obj)
		{
			System.Boolean result;
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else if (map.size() != obj.map.size())
			{
				result = false;
			}
			else
			{
				java.util.Iterator thisI = map.iterator();
				while (thisI.hasNext())
				{
					ObjectRecord.Entry thisE = (ObjectRecord.Entry) thisI.next();
					RelsCompact.Entry that = obj.tryGetEntry((System.String) thisE.key);
					if (that == null)
					{
						return false;
					}
					if (!RelsCompact.eqElem(RelsCompact.castElem(thisE.value), that.value))
					{
						return false;
					}
				}
				return true;
			}
			return System.Convert.ToBoolean(result);
		}
		
		/// <summary>
		/// Null-tolerant value comparison: both null counts as equal and one null does not,
		/// otherwise RelCompact.eq decides.
		/// </summary>
		private static System.Boolean eqElem(RelCompact o1, RelCompact o2)
		{
			System.Boolean result;
			if (o1 == null)
			{
				if (o2 != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else if (o2 == null || !o1.eq(o2))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return System.Convert.ToBoolean(result);
		}
		
		public override System.Boolean Equals(System.Object obj)
		{
			System.Boolean result;
			if (!(obj is RelsCompact) || !eq((RelsCompact) obj))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return System.Convert.ToBoolean(result);
		}
		
		public virtual System.Boolean hasKey(System.String key)
		{
			return map.hasField(key);
		}
		
		private static RelCompact castElem(System.Object obj)
		{
			return (RelCompact) obj;
		}
		
		public virtual RelCompact tryGet(System.String key)
		{
			return (RelCompact) map.get(key);
		}
		
		/// <summary>
		/// Returns null when the key is absent. Otherwise it returns a new Entry with the key and
		/// its value, checking hasKey first so a missing key never reaches map.get.
		/// </summary>
		public virtual RelsCompact.Entry tryGetEntry(System.String key)
		{
			if (hasKey(key))
			{
				return new RelsCompact.Entry(key, RelsCompact.castElem(map.get(key)));
			}
			return null;
		}
		
		/// <summary>
		/// Copies entries into an array sized from map.size(), in the map's iteration order. For
		/// example, a map with keys a and b gives a two-element array. A negative reported size
		/// throws before allocation.
		/// </summary>
		public virtual RelsCompact.Entry[] getAll()
		{
			System.Int32 len = map.size();
			if (len < 0)
				throw new java.lang.NegativeArraySizeException();
			RelsCompact.Entry[] res = new RelsCompact.Entry[len];
			System.Int32 resI = 0;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) iter.next();
				res[resI++] = new RelsCompact.Entry((System.String) entry.key, RelsCompact.castElem(entry.value));
			}
			return res;
		}
		
		/// <summary>
		/// Same walk as getAll, but it keeps only the values, cast to RelCompact.
		/// </summary>
		public virtual RelCompact[] getAllValues()
		{
			System.Int32 len = map.size();
			if (len < 0)
				throw new java.lang.NegativeArraySizeException();
			RelCompact[] res = new RelCompact[len];
			System.Int32 resI = 0;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext())
			{
				System.Object val = ((ObjectRecord.Entry) iter.next()).value;
				res[resI++] = RelsCompact.castElem(val);
			}
			return res;
		}
		
		/// <summary>
		/// Rejects a null key or value, then wraps what ObjectRecord.put returns in a new
		/// RelsCompact whose hash starts uncomputed.
		/// </summary>
		public virtual RelsCompact put(System.String key, RelCompact elem)
		{
			SchemaException.ensure(!(elem == null || key == null));
			return new RelsCompact(map.put(key, elem));
		}
		
		/// <summary>
		/// Rejects a null key and wraps the result of removeKey in a new RelsCompact.
		/// </summary>
		public virtual RelsCompact remove(System.String key)
		{
			SchemaException.ensure(!(key == null));
			return new RelsCompact(map.removeKey(key));
		}
		
		public virtual System.Int32 size()
		{
			return map.size();
		}
		
		/// <summary>
		/// Formats as [key = value, ...]: entries a and b give "[a = x, b = y]", and an empty map
		/// gives "[]". The separator is skipped after index size() - 1.
		/// </summary>
		public override System.String ToString()
		{
			RelsCompact.Entry[] entries = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (System.Int32 k = 0; k < entries.Length; k++)
			{
				sb.Append(entries[k].key + " = " + entries[k].value);
				if (k < this.size() - 1)
					sb.Append(", ");
			}
			sb.Append("]");
			return sb.ToString();
		}
		
		/// <summary>
		/// Computed once and cached. Starting from 1, each entry XORs in valH | ~keyH, because ^
		/// binds tighter than | and keyH ^ -1 flips every bit. XOR makes the result independent of
		/// iteration order. Example: keyH 0 gives ~keyH = -1, so the term is -1 whatever valH is,
		/// and res becomes 1 ^ -1 = -2. An empty map keeps 1, and a result of 0 is replaced by
		/// TYPE_HASH.
		/// </summary>
		public override System.Int32 GetHashCode()
		{
			if (hash == 0)
			{
				System.Int32 res = 1;
				java.util.Iterator thisI = map.iterator();
				while (thisI.hasNext())
				{
					ObjectRecord.Entry thisE = (ObjectRecord.Entry) thisI.next();
					System.Int32 keyH = StringImpl.hashCode((System.String) thisE.key);
					System.Object val = thisE.value;
					// String values are hashed with StringImpl.hashCode like the keys, and other
					// values go through ObjectImpl.hashCode.
					System.Int32 valH = !(val is System.String) ? ObjectImpl.hashCode(val) : StringImpl.hashCode((System.String) val);
					res ^= (valH | keyH ^ - 1);
				}
				hash = res != 0?res:RelsCompact.TYPE_HASH;
			}
			return hash;
		}
		
		/// <summary>
		/// Returns a fresh traverser with its own iterator, so separate traversals of one instance
		/// do not share position.
		/// </summary>
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ArrayTraverserImpl(this));
		}
		
		[JavaFlags(25)]
		public static RelsCompact.Constr constructor()
		{
			return new RelsCompact.Constr();
		}
		
		[JavaFlags(4227077)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
