/*
 * Holds an immutable mapping from string keys to FieldAttrType values on top of an ObjectRecord.
 * put and remove return new instances and leave the receiver unchanged. Equality compares entry by
 * entry, and the hash is computed once and then cached in a field. Reading goes through
 * EntriesTraverser, which hands out one EntryTraverser per entry from a single shared iterator, so
 * hasNext must be checked before each next. Building goes the other way through Constr: asUntyped,
 * then for each entry nextElemConstr, entryConstr, the value's own building and done(key), and
 * finally ElemsConstr.done before dispose.
 */
namespace genrap.fileformatold.types.erschema
{
	//----------------------------------------
	//    Actual class : RecAttrType
	//----------------------------------------

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RecAttrType : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance over ObjectRecord.ZERO; Constr starts its accumulation from it.
		/// </summary>
		public static readonly RecAttrType EMPTY = new RecAttrType();
		public static readonly schema.runtime.types.Schema SCHEMA = new schema.runtime.types.Schema(typeof(RecAttrType));
		public const System.String TYPE_NAME = "RecAttrType";
		/// <summary>
		/// Substituted when the computed hash is 0, so that 0 in the hash field can keep meaning
		/// "not yet computed".
		/// </summary>
		private const int TYPE_HASH = -1919831717;

		readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Filled lazily by GetHashCode; 0 means not computed yet.
		/// </summary>
		int hash;

		private RecAttrType(schema.runtime.@internal.datatypes.ObjectRecord map)
		{
			hash = 0;
			this.map = map;
		}

		public RecAttrType()
				: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO)
		{
		}

		/// <summary>
		/// Returns false for null and true for the same reference. Otherwise the sizes must match,
		/// and each entry of this must have its key present in obj with a value that eqElem
		/// accepts.
		/// </summary>
		public virtual bool eq(RecAttrType obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			if (map.size() != obj.map.size())
			{
				return false;
			}
			for (java.util.Iterator iter = map.iterator(); iter.hasNext(); )
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next();
				RecAttrType.Entry o = obj.tryGetEntry(entry.key);
				if (o == null)
				{
					return false;
				}
				if (!eqElem(castElem(entry.value), o.value))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Null-safe comparison: two nulls are equal, and one null against a value is not.
		/// </summary>
		private static bool eqElem(FieldAttrType o1, FieldAttrType o2)
		{
			return ((o1 == null) ? (o2 == null) : (o2 != null && o1.eq(o2)));
		}

		public override bool Equals(System.Object obj)
		{
			return (obj is RecAttrType && eq((RecAttrType)obj));
		}

		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}

		private static FieldAttrType castElem(System.Object obj)
		{
			return (FieldAttrType)obj;
		}

		public virtual FieldAttrType tryGet(System.String key)
		{
			return (FieldAttrType)map.get(key);
		}

		/// <summary>
		/// Returns null when the key is absent, which is how eq detects a key missing from the
		/// other map.
		/// </summary>
		public virtual RecAttrType.Entry tryGetEntry(System.String key)
		{
			return (hasKey(key) ? new RecAttrType.Entry(key, castElem(map.get(key))) : null);
		}

		/// <summary>
		/// Entries come out in the iteration order of the underlying ObjectRecord; the array is
		/// sized from size() and filled in one pass.
		/// </summary>
		public virtual RecAttrType.Entry[] getAll()
		{
			RecAttrType.Entry[] entriesO = new RecAttrType.Entry[map.size()];
			int i = 0;
			for (java.util.Iterator iter = map.iterator(); iter.hasNext(); )
			{
				schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next();
				entriesO[i++] = new RecAttrType.Entry(entry.key, castElem(entry.value));
			}
			return entriesO;
		}

		public virtual FieldAttrType[] getAllValues()
		{
			FieldAttrType[] valsO = new FieldAttrType[map.size()];
			int i = 0;
			for (java.util.Iterator iter = map.iterator(); iter.hasNext(); )
			{
				System.Object valO = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next()).value;
				valsO[i++] = castElem(valO);
			}
			return valsO;
		}

		/// <summary>
		/// A null key or null element fails SchemaException.ensure before anything is stored. The
		/// result wraps the record returned by map.put, and this instance's readonly map field
		/// stays as it was.
		/// </summary>
		public virtual RecAttrType put(System.String key, FieldAttrType elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null && key != null);
			return new RecAttrType(map.put(key, elem));
		}

		/// <summary>
		/// A null key fails; otherwise the result is a new instance over the record returned by
		/// removeKey.
		/// </summary>
		public virtual RecAttrType remove(System.String key)
		{
			schema.runtime.err.SchemaException.ensure(key != null);
			return new RecAttrType(map.removeKey(key));
		}

		public virtual int size()
		{
			return map.size();
		}

		public override System.String ToString()
		{
			RecAttrType.Entry[] entriesO = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			for (int i = 0; i < entriesO.Length; i++)
			{
				sb.Append((System.String)((System.Object)(entriesO[i].key + " = " + entriesO[i].value)));
				// The separator goes after every entry but the last, which gives "[a = x, b = y]",
				// and "[]" for an empty map.
				if (i < size() - 1)
				{
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int x = 1;
				for (java.util.Iterator iter = map.iterator(); iter.hasNext(); )
				{

					schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)iter.next();

					int keyResult = com.ms.vjsharp.lang.StringImpl.hashCode(entry.key);

					System.Object valO = entry.value;
					int valResult = ((valO is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)valO) : com.ms.vjsharp.lang.ObjectImpl.hashCode(valO));
					// By C# precedence this is x ^= valResult | (~keyResult). Because each entry's
					// term is combined with XOR, the result does not depend on iteration order.
					// Example: a key hash of 0 gives ~0 = -1, so the term is -1 and x goes from 1
					// to -2.
					x ^= valResult | keyResult ^ -1;
				}
				// A computed 0 is replaced by TYPE_HASH so the cache check above does not rerun
				// the loop on every call.
				hash = (x == 0 ? TYPE_HASH : x);
			}
			return hash;
		}

		public virtual schema.runtime.accessors.traversers.SchemaTraverser traverser()
		{
			return new schema.runtime.accessors.traversers.SchemaTraverser(new RecAttrType.EntriesTraverser(this));
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static RecAttrType.Constr constructor()
		{
			return new RecAttrType.Constr();
		}

		/// <summary>
		/// Walks the entries with one iterator taken from the owner's map at construction. Each
		/// next() call consumes one entry, so callers check hasNext first.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
		public class EntriesTraverser: schema.runtime.accessors.traversers.ArrayTraverser
		{
			public EntriesTraverser(RecAttrType a) 
			{
				this.owner = a;
				this.iter = this.owner.map.iterator();
			}

			public virtual schema.runtime.accessors.traversers.SchemaTraverser next()
			{
				return new schema.runtime.accessors.traversers.SchemaTraverser(new RecAttrType.EntriesTraverser.EntryTraverser(this));
			}

			public virtual bool hasNext()
			{
				return this.iter.hasNext();
			}

			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private RecAttrType owner;

			private java.util.Iterator iter;

			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class EntryTraverser: schema.runtime.accessors.traversers.DictExtKeyElemTraverser
			{
				public EntryTraverser(EntriesTraverser a) 
				{
					this.owner = a;
					// Advancing the shared iterator here is what moves EntriesTraverser forward;
					// creating this object consumes exactly one entry.
					this.entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry)(this.owner.iter.next());
				}

				/// <summary>
				/// Delegates to the entry value's own traverser.
				/// </summary>
				public virtual schema.runtime.accessors.traversers.SchemaTraverser getEntry()
				{
					FieldAttrType valO = RecAttrType.castElem(this.entry.value);
					return valO.traverser();
				}

				public virtual System.String getKey()
				{
					return this.entry.key;
				}

				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private EntriesTraverser owner;

				private schema.runtime.@internal.datatypes.ObjectRecord.Entry entry;
			}
		}

		/// <summary>
		/// Key/value pair handed out by tryGetEntry and getAll.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(57)]
		public sealed class Entry
		{
			public Entry(System.String key, FieldAttrType value)
			{
				this.key = key;
				this.value = value;
			}
			public readonly System.String key;
			public readonly FieldAttrType value;
		}

		/// <summary>
		/// Builds a RecAttrType one entry at a time. constructed starts as EMPTY and grows through
		/// put, and dispose succeeds only after ElemsConstr.done has set isDone.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(41)]
		public class Constr
		{
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class ElemsConstr: schema.runtime.accessors.constructors.ArrayConstr
			{
				public virtual schema.runtime.accessors.constructors.UntypedConstr nextElemConstr()
				{
					return new schema.runtime.accessors.constructors.UntypedConstr(new RecAttrType.Constr.ElemsConstr.EntryConstr(this));
				}

				/// <summary>
				/// Ends the element list; a second call fails the ensure.
				/// </summary>
				public virtual void done()
				{
					schema.runtime.err.SchemaException.ensure(!this.owner.isDone);
					this.owner.isDone = true;
				}

				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private RecAttrType.Constr owner;

				public ElemsConstr(RecAttrType.Constr a) 
				{
					this.owner = a;
					this.nextValOrNull = null;
				}


				/// <summary>
				/// Value constructor for the entry currently being built. All EntryConstr objects
				/// of this ElemsConstr share it, so an entry must finish before the next entry's
				/// entryConstr replaces it.
				/// </summary>
				private FieldAttrType.Constr nextValOrNull;

				[com.ms.vjsharp.cor.JavaFlags(32)]
				[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
				[com.ms.vjsharp.cor.InnerAttribute]
				public class EntryConstr: schema.runtime.accessors.constructors.DictExtKeyElemConstr
				{
					/// <summary>
					/// Starts this entry's value and must come before done(key); it fails once this
					/// entry is done.
					/// </summary>
					public virtual schema.runtime.accessors.constructors.UntypedConstr entryConstr()
					{
						schema.runtime.err.SchemaException.ensure(!this.isDone);
						this.owner.nextValOrNull = FieldAttrType.constructor();
						return this.owner.nextValOrNull.asUntyped();
					}

					/// <summary>
					/// Disposes the value constructor set up by entryConstr and puts the result
					/// under key into the owner's accumulated record; a second call on the same
					/// entry fails the ensure.
					/// </summary>
					public virtual void done(System.String key)
					{
						schema.runtime.err.SchemaException.ensure(!this.isDone);
						this.owner.owner.constructed = this.owner.owner.constructed.put(key, this.owner.nextValOrNull.dispose());
						this.isDone = true;
					}

					[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
					[com.ms.vjsharp.cor.JavaFlags(32770)]
					private RecAttrType.Constr.ElemsConstr owner;

					public EntryConstr(RecAttrType.Constr.ElemsConstr a) 
					{
						this.owner = a;
						this.isDone = false;
					}


					private bool isDone;
				}
			}

			public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped()
			{
				return new schema.runtime.accessors.constructors.UntypedConstr(new RecAttrType.Constr.ElemsConstr(this));
			}

			public virtual RecAttrType dispose()
			{
				schema.runtime.err.SchemaException.ensure(isDone);
				return constructed;
			}

			[com.ms.vjsharp.cor.JavaFlags(2)]
			public Constr()
			{
				this.constructed = RecAttrType.EMPTY;
				this.isDone = false;
			}

			private RecAttrType constructed;

			private bool isDone;
		}
	}
}
