/*
 * Immutable string-keyed map of EntityTail values, backed by an ObjectRecord, with value equality,
 * a cached hash and schema hooks for building and walking it. put and remove do not change the
 * readonly map field; they wrap the record returned by the ObjectRecord call in a new instance.
 * Constr collects entries through ElemsConstr and one EntryConstr per entry, and each EntryConstr
 * adds its entry to the map being built. dispose returns that map only after done has been called.
 * ElemsTraverser walks the same record's iterator, and each EntryTraverser takes one entry when it
 * is created.
 */
namespace genrap.fileformat.types.clipboard
{
	using System;
	using java.util;
	using schema.runtime;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.types;

	using StringBuffer = java.lang.StringBuffer;
	using Iterator = java.util.Iterator;
	public class EntityTails : ImmObject
	{
		/// <summary>
		/// Shared instance over ObjectRecord.ZERO; Constr starts building from it.
		/// </summary>
		public static readonly EntityTails EMPTY = new EntityTails();
		private const int TYPE_HASH = -1356128288;
		public static readonly Schema SCHEMA = null;
		public const System.String TYPE_NAME = "EntityTails";
		private readonly ObjectRecord map;
		/// <summary>
		/// Cached hash code; 0 means it has not been computed yet (see GetHashCode).
		/// </summary>
		private int hash;
		private EntityTails(ObjectRecord map)
		{
			this.map = map;
		}
		public EntityTails() : this(ObjectRecord.ZERO)
		{
		}
		/// <summary>
		/// Because sizes are compared first, it is enough to look up only this map's keys in obj:
		/// equal sizes plus every key found with an equal value means the maps are equal.
		/// </summary>
		public virtual bool eq(EntityTails obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				return true;
			}
			else if (map.size() != obj.map.size())
			{
				return false;
			}
			else
			{
				for (Iterator i = map.iterator(); i.hasNext(); )
				{
					ObjectRecord.Entry e = (ObjectRecord.Entry) i.next();
					Entry e2 = obj.tryGetEntry(e.key);
					if (e2 == null)
					{
						return false;
					}
					else if (!eqElem(castElem(e.value), e2.value))
					{
						return false;
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Null-aware: two nulls are equal, but a null and a non-null value are not.
		/// </summary>
		private static bool eqElem(EntityTail o1, EntityTail o2)
		{
			return (o1 == null) ? (o2 == null) : ((o2 != null) && o1.eq(o2));
		}

		public override bool Equals(System.Object obj)
		{
			return obj is EntityTails && eq((EntityTails) obj);
		}
		public virtual bool hasKey(System.String key)
		{
			return map.hasField(key);
		}
		private static EntityTail castElem(System.Object obj)
		{
			return (EntityTail) obj;
		}
		public virtual EntityTail tryGet(System.String key)
		{
			System.Object val2 = map.get(key);
			return (EntityTail) val2;
		}
		public virtual Entry tryGetEntry(System.String key)
		{
			// Checks hasKey first, so a missing key gives null rather than an Entry.
			return hasKey(key) ? new Entry(key, castElem(map.get(key))) : null;
		}
		public virtual Entry[] getAll()
		{
			Entry[] ret = new Entry[map.size()];
			int i_ret = 0;
			for (Iterator i_entries = map.iterator(); i_entries.hasNext(); )
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) i_entries.next();
				ret[i_ret++] = new Entry(entry.key, castElem(entry.value));
			}
			return ret;
		}
		public virtual EntityTail[] getAllValues()
		{
			EntityTail[] ret = new EntityTail[map.size()];
			int i_ret = 0;
			for (Iterator i_map_values = map.iterator(); i_map_values.hasNext(); )
			{
				System.Object val2 = ((ObjectRecord.Entry) i_map_values.next()).value;
				ret[i_ret++] = castElem(val2);
			}
			return ret;
		}
		public virtual EntityTails put(System.String key, EntityTail elem)
		{
			// Both key and value must be non-null, or SchemaException.ensure fails.
			SchemaException.ensure((elem != null) && (key != null));
			return new EntityTails(map.put(key, elem));
		}
		public virtual EntityTails remove(System.String key)
		{
			SchemaException.ensure(key != null);
			return new EntityTails(map.removeKey(key));
		}
		public virtual int size()
		{
			return map.size();
		}
		public override System.String ToString()
		{
			Entry[] elems = getAll();
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			{
				for (int __elems2 = 0; __elems2 < elems.Length; ++__elems2)
				{
					Entry elem = elems[__elems2];
					{
						sb.append(elem.key + " = " + elem.value);
						// A separator goes after every element except the last; size() equals
						// elems.Length here, so two entries print as "[a = x, b = y]".
						if (__elems2 < size() - 1)
						{
							sb.append(", ");
						}
					}
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// XORs one term per entry, so the result does not depend on iteration order. Each
				// term is valHash OR the bitwise complement of keyHash (keyHash ^ -1). An empty
				// map leaves the result at 1.
				int result = 1;
				for (Iterator i_map = map.iterator(); i_map.hasNext(); )
				{
					ObjectRecord.Entry i = (ObjectRecord.Entry) i_map.next();
					int keyHash = i.key.GetHashCode();
					System.Object val2 = i.value;
					int valHash = !(val2 is System.String) ? val2.GetHashCode() : ((System.String) val2).GetHashCode();
					result ^= valHash | keyHash ^ -1;
				}
				// A computed 0 is replaced by TYPE_HASH so that 0 keeps meaning "not computed".
				hash = result != 0 ? result : TYPE_HASH;
			}
			return hash;
		}
		public virtual SchemaTraverser traverser()
		{
			return new SchemaTraverser(new ElemsTraverser(this));
		}
		public static Constr constructor()
		{
			return new Constr();
		}
		/// <summary>
		/// Builder that starts at EMPTY and is filled through ElemsConstr; dispose hands out the
		/// map only once done has been called.
		/// </summary>
		public class Constr
		{
			private EntityTails constructed;
			private bool isDone;
			public Constr()
			{
				constructed = EMPTY;
				isDone = false;
			}
			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr(new ElemsConstr(this));
			}
			public virtual EntityTails dispose()
			{
				SchemaException.ensure(isDone);
				return constructed;
			}
			public class ElemsConstr : ArrayConstr
			{
				private EntityTail.Constr nextValOrNull;
				
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private EntityTails.Constr owner;
				public virtual UntypedConstr nextElemConstr()
				{
					return new UntypedConstr(new EntryConstr(this));
				}
				public virtual void  done()
				{
					bool shouldTrue = true;
					// isDone ^ true is the same as !isDone, so done may be called only once per
					// Constr.
					SchemaException.ensure(owner.isDone ^ shouldTrue);
					owner.isDone = true;
				}
				public ElemsConstr(EntityTails.Constr owner)
				{
					this.owner = owner;
					nextValOrNull = default(EntityTail.Constr);
				}
				/// <summary>
				/// Builds one entry. entryConstr creates the EntityTail constructor and keeps it in
				/// the owner's nextValOrNull; done(key) disposes it and puts the result under key,
				/// so entryConstr must come first. isDone makes each EntryConstr single-use.
				/// </summary>
				public class EntryConstr : DictExtKeyElemConstr
				{
					private bool isDone;
					
					[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
					private EntityTails.Constr.ElemsConstr owner;
					public virtual UntypedConstr entryConstr()
					{
						bool shouldTrue = true;
						SchemaException.ensure(isDone ^ shouldTrue);
						// The constructor is stored on the shared ElemsConstr, so a later
						// entryConstr call replaces any value constructor that has not been
						// finished yet.
						owner.nextValOrNull = EntityTail.constructor();
						return (owner.nextValOrNull.asUntyped());
					}
					public virtual void  done(System.String key)
					{
						bool shouldTrue = true;
						SchemaException.ensure(isDone ^ shouldTrue);
						owner.owner.constructed = owner.owner.constructed.put(key, (owner.nextValOrNull.dispose()));
						isDone = true;
					}
					public EntryConstr(EntityTails.Constr.ElemsConstr owner)
					{
						this.owner = owner;
						isDone = false;
					}
				}
			}
		}

		public class ElemsTraverser : ArrayTraverser
		{
			
			[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
			private EntityTails owner;
			/// <summary>
			/// One iterator over the map, created in the constructor and advanced by each
			/// EntryTraverser.
			/// </summary>
			private Iterator iter;
			public virtual SchemaTraverser next()
			{
				return new SchemaTraverser(new EntryTraverser(this));
			}
			public virtual bool hasNext()
			{
				return iter.hasNext();
			}
			public ElemsTraverser(EntityTails owner)
			{
				this.owner = owner;
				iter = owner.map.iterator();
			}
			public class EntryTraverser : DictExtKeyElemTraverser
			{
				private ObjectRecord.Entry entry;
				
				[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
				private EntityTails.ElemsTraverser owner;
				public virtual SchemaTraverser getEntry()
				{
					EntityTail elem = castElem(entry.value);
					return elem.traverser();
				}
				public virtual System.String getKey()
				{
					return entry.key;
				}
				public EntryTraverser(EntityTails.ElemsTraverser owner)
				{
					this.owner = owner;
					// Each EntryTraverser takes the next entry when it is constructed, so next()
					// should only be called after hasNext() returns true.
					entry = (ObjectRecord.Entry) owner.iter.next();
				}
			}
		}

		/// <summary>
		/// Immutable key/value pair returned by getAll and tryGetEntry.
		/// </summary>
		public sealed class Entry
		{
			public readonly System.String key;
			public readonly EntityTail value;
			public Entry(System.String key, EntityTail value)
			{
				this.key = key;
				this.value = value;
			}
		}
	}
}
