/*
 * Wraps an ObjectRecord that maps string keys to Entity values, and offers lookup, copy-out, put
 * and remove, equality, hashing and two streaming accessors. Building goes through Constr.
 * asUntyped yields an EntriesConstr, and each of its nextElemConstr calls yields an EntryConstr.
 * That EntryConstr's entryConstr builds one Entity, and its done(key) stores the result in the
 * Constr's accumulated value. EntriesConstr.done then marks the build finished so that dispose may
 * return it. Reading goes the other way through traverser, whose EntriesTraverser walks the
 * record's iterator and hands out one EntryTraverser per entry.
 */
using System;
using System.ComponentModel;
using genrap.fileformat.types.erschema;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.types;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

namespace genrap.fileformat.types.erschema
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class EntityDefs : ImmObject
{
	/// <summary>
	/// The public parameterless constructor starts from ObjectRecord.ZERO, the same starting record
	/// that EMPTY is built from.
	/// </summary>
	public EntityDefs() : this(ObjectRecord.ZERO)
	{
	}

	/// <summary>
	/// Key/value pair handed out by tryGetEntry and getAll; both fields are readonly, so a returned
	/// pair cannot be repointed.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(57)]
	public sealed class Entry
	{
		public Entry(string key, Entity value)
		{
			this.key = key;
			this.value = value;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((Object) this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString((Object) this);
		}

		public readonly string key;
		public readonly Entity value;
	}

	/// <summary>
	/// Accumulates entries into constructed, starting from EMPTY and replacing it with the result
	/// of each put; isDone gates dispose so a half-built value is not returned.
	/// </summary>
	[com.ms.vjsharp.cor.JavaFlags(41)]
	public class Constr
	{
		[com.ms.vjsharp.cor.JavaFlags(2)]
		public Constr()
		{
			this.constructed = EntityDefs.EMPTY;
			this.isDone = false;
		}

		/// <summary>
		/// Each call makes a new EntriesConstr over this same Constr, so every one of them adds to
		/// the one constructed value.
		/// </summary>
		public virtual UntypedConstr asUntyped()
		{
			return new UntypedConstr((ArrayConstr) new EntriesConstr(this));
		}

		/// <summary>
		/// Fails through SchemaException.ensure until EntriesConstr.done has set isDone.
		/// </summary>
		public virtual EntityDefs dispose()
		{
			schema.runtime.err.SchemaException.ensure(this.isDone);
			return this.constructed;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((Object) this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString((Object) this);
		}

		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;")]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class EntriesConstr : ArrayConstr
		{
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((Object) this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((Object) this);
			}

			[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private Constr owner;

			public EntriesConstr(Constr a)
			{
				owner = a;
				if (a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass((Object) a);
				}
				this.nextValOrNull = null;
			}

			/// <summary>
			/// Hands out one EntryConstr per element. The caller must finish that entry with
			/// done(key) before starting the next, because the pending Entity constructor lives in
			/// the shared nextValOrNull field.
			/// </summary>
			public virtual UntypedConstr nextElemConstr()
			{
				return new UntypedConstr((DictExtKeyElemConstr) new EntryConstr(this));
			}

			/// <summary>
			/// XOR with true negates isDone, so this requires the build to be unfinished; a second
			/// done call fails.
			/// </summary>
			public virtual void done()
			{
				bool ok = true;
				schema.runtime.err.SchemaException.ensure(this.owner.isDone ^ ok);
				this.owner.isDone = true;
			}

			[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;")]
			[com.ms.vjsharp.cor.JavaFlags(32)]
			[com.ms.vjsharp.cor.InnerAttribute]
			public class EntryConstr : DictExtKeyElemConstr
			{
				[com.ms.vjsharp.cor.JavaFlags(4227077)]
				[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
				public virtual Object MemberwiseClone()
				{
					com.ms.vjsharp.lang.ObjectImpl.clone((Object) this);
					return base.MemberwiseClone();
				}

				[com.ms.vjsharp.cor.JavaFlags(4227073)]
				public override String ToString()
				{
					return com.ms.vjsharp.lang.ObjectImpl.jloToString((Object) this);
				}

				[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
				[com.ms.vjsharp.cor.JavaFlags(32770)]
				private EntriesConstr owner;

				public EntryConstr(EntriesConstr a)
				{
					owner = a;
					if (a == null)
					{
						com.ms.vjsharp.lang.ObjectImpl.getClass((Object) a);
					}
					this.isDone = false;
				}

				/// <summary>
				/// Requires this entry to be unfinished, then creates a fresh Entity constructor
				/// and parks it in the owner's nextValOrNull for done(key) to collect.
				/// </summary>
				public virtual UntypedConstr entryConstr()
				{
					bool ok = true;
					schema.runtime.err.SchemaException.ensure(this.isDone ^ ok);
					this.owner.nextValOrNull = genrap.fileformat.types.erschema.Entity.constructor();
					return this.owner.nextValOrNull.asUntyped();
				}

				/// <summary>
				/// Must follow entryConstr, because it disposes owner.nextValOrNull, which is null
				/// until entryConstr runs. The built Entity is put under key into the Constr's
				/// constructed value, and a second call on the same EntryConstr fails the isDone
				/// check.
				/// </summary>
				public virtual void done(String key)
				{
					bool ok = true;
					schema.runtime.err.SchemaException.ensure(this.isDone ^ ok);
					this.owner.owner.constructed = this.owner.owner.constructed.put(key, this.owner.nextValOrNull.dispose());
					this.isDone = true;
				}

				private bool isDone;
			}

			/// <summary>
			/// Pending Entity constructor for the entry currently being built; each entryConstr
			/// call overwrites it.
			/// </summary>
			private Entity.Constr nextValOrNull;
		}

		private EntityDefs constructed;

		private bool isDone;
	}

	/// <summary>
	/// Walks the record's entries in iterator order; call hasNext before each next, because next
	/// advances the iterator.
	/// </summary>
	[com.ms.vjsharp.cor.InnerAttribute]
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;")]
	[com.ms.vjsharp.cor.JavaFlags(32)]
	public class EntriesTraverser : schema.runtime.accessors.traversers.ArrayTraverser
	{
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone((Object) this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString((Object) this);
		}

		private java.util.Iterator iter;

		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
		[com.ms.vjsharp.cor.JavaFlags(32770)]
		private EntityDefs owner;

		public EntriesTraverser(EntityDefs a)
		{
			owner = a;
			if (a == null)
			{
				com.ms.vjsharp.lang.ObjectImpl.getClass((Object) a);
			}
			// The iterator is taken once here, so a traverser can make only one pass over the
			// entries.
			this.iter = owner.map.iterator();
		}

		public virtual SchemaTraverser next()
		{
			// The EntryTraverser constructor pulls the next entry from iter, so each next call
			// consumes exactly one entry.
			return new SchemaTraverser((DictExtKeyElemTraverser) new EntryTraverser(this));
		}

		public virtual bool hasNext()
		{
			return this.iter.hasNext();
		}

		[com.ms.vjsharp.cor.InnerAttribute]
		[com.ms.vjsharp.cor.JavaFlags(32)]
		[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;")]
		public class EntryTraverser : DictExtKeyElemTraverser
		{
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual Object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone((Object) this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override String ToString()
			{
				return com.ms.vjsharp.lang.ObjectImpl.jloToString((Object) this);
			}

			[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
			[com.ms.vjsharp.cor.JavaFlags(32770)]
			private EntriesTraverser owner;

			public EntryTraverser(EntriesTraverser a)
			{
				owner = a;
				if (a == null)
				{
					com.ms.vjsharp.lang.ObjectImpl.getClass((Object) a);
				}
				this.entry = (ObjectRecord.Entry) owner.iter.next();
			}

			public virtual SchemaTraverser getEntry()
			{
				// Casts the stored object to Entity and returns that entity's own traverser for
				// the value side.
				Entity value = castElem(this.entry.value);
				return value.traverser();
			}

			public virtual String getKey()
			{
				return this.entry.key;
			}

			private ObjectRecord.Entry entry;
		}
	}

	[com.ms.vjsharp.cor.JavaFlags(25)]
	public static Constr constructor()
	{
		return new Constr();
	}

	[com.ms.vjsharp.cor.JavaFlags(4227077)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone((Object) this);
		return base.MemberwiseClone();
	}

	/// <summary>
	/// Shared empty value used as the starting point of every Constr.
	/// </summary>
	public static readonly EntityDefs EMPTY = new EntityDefs();

	/// <summary>
	/// A hash of 0 marks the hash as not yet computed; GetHashCode fills it in on first use.
	/// </summary>
	private EntityDefs(ObjectRecord map)
	{
		this.hash = 0;
		this.map = map;
	}

	/// <summary>
	/// Sizes are compared first. With equal sizes, finding each of this map's keys in obj with an
	/// equal value means both hold the same pairs. Values are compared with Entity.eq through
	/// eqElem, where two nulls count as equal.
	/// </summary>
	public virtual bool eq(EntityDefs obj)
	{
		if (obj == null)
		{
			return false;
		}
		if ((Object) this == (Object) obj)
		{
			return true;
		}
		if (this.map.size() != obj.map.size())
		{
			return false;
		}
		java.util.Iterator it = this.map.iterator();
		while (it.hasNext())
		{
			ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
			Entry objEntry = obj.tryGetEntry(entry.key);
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

	private static bool eqElem(Entity o1, Entity o2)
	{
		if (o1 == null)
		{
			if (o2 != null)
			{
				return false;
			}
		}
		else if (o2 == null || !o1.eq(o2))
		{
			return false;
		}
		return true;
	}

	public override bool Equals(object obj)
	{
		// Any object that is not an EntityDefs, including null, is unequal.
		return obj is EntityDefs && eq((EntityDefs) obj);
	}

	public virtual bool hasKey(String key)
	{
		return this.map.hasField(key);
	}

	private static Entity castElem(object obj)
	{
		return (Entity) obj;
	}

	public virtual Entity tryGet(String key)
	{
		return (Entity) this.map.get(key);
	}

	/// <summary>
	/// Checks hasKey first and returns null for an absent key instead of an Entry.
	/// </summary>
	public virtual Entry tryGetEntry(String key)
	{
		if (hasKey(key))
		{
			return new Entry(key, castElem(this.map.get(key)));
		}
		return null;
	}

	/// <summary>
	/// Copies the pairs into a new array sized to map.size and filled in iterator order; a negative
	/// size is reported as NegativeArraySizeException.
	/// </summary>
	public virtual Entry[] getAll()
	{
		int count = this.map.size();
		if (count < 0)
		{
			throw new java.lang.NegativeArraySizeException();
		}
		Entry[] result = new Entry[count];
		int i = 0;
		java.util.Iterator it = this.map.iterator();
		while (it.hasNext())
		{
			ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
			result[i++] = new Entry(entry.key, castElem(entry.value));
		}
		return result;
	}

	public virtual Entity[] getAllValues()
	{
		int count = this.map.size();
		if (count < 0)
		{
			throw new java.lang.NegativeArraySizeException();
		}
		Entity[] all = new Entity[count];
		int i = 0;
		java.util.Iterator it = this.map.iterator();
		while (it.hasNext())
		{
			Object elem = ((ObjectRecord.Entry) it.next()).value;
			all[i++] = castElem(elem);
		}
		return all;
	}

	/// <summary>
	/// Both key and elem must be non-null or SchemaException.ensure fails; the result is a new
	/// EntityDefs around the record that map.put returns.
	/// </summary>
	public virtual EntityDefs put(String key, Entity elem)
	{
		bool ok = elem != null && key != null;
		schema.runtime.err.SchemaException.ensure(ok);
		return new EntityDefs(this.map.put(key, (object) elem));
	}

	/// <summary>
	/// key must be non-null; the result is a new EntityDefs around the record that map.removeKey
	/// returns.
	/// </summary>
	public virtual EntityDefs remove(String key)
	{
		bool ok = key != null;
		schema.runtime.err.SchemaException.ensure(ok);
		return new EntityDefs(this.map.removeKey(key));
	}

	public virtual int size()
	{
		return this.map.size();
	}

	/// <summary>
	/// Formats as [k1 = v1, k2 = v2], with a separator after every pair except the last.
	/// </summary>
	public override String ToString()
	{
		Entry[] elems = getAll();
		java.lang.StringBuffer buffer = new java.lang.StringBuffer();
		buffer.append("[");
		for (int i = 0; i < elems.Length; i++)
		{
			buffer.append(new java.lang.StringBuffer().append(elems[i].key).append(" = ").append((Object) elems[i].value).ToString());
			if (i < size() - 1)
			{
				buffer.append(", ");
			}
		}
		buffer.append("]");
		return buffer.ToString();
	}

	/// <summary>
	/// Computed once and cached in hash. Each entry contributes valHash | ~keyHash, and the
	/// contributions are XORed together, so iteration order does not change the result. String
	/// values hash through StringImpl and others through ObjectImpl. Example: one entry with
	/// keyHash -1 and valHash 1 gives ~keyHash 0 and term 1, so newHash is 1 ^ 1 = 0. TYPE_HASH is
	/// stored instead, keeping 0 reserved for not computed.
	/// </summary>
	public override int GetHashCode()
	{
		if (this.hash == 0)
		{
			int newHash = 1;
			java.util.Iterator it = this.map.iterator();
			while (it.hasNext())
			{
				ObjectRecord.Entry entry = (ObjectRecord.Entry) it.next();
				int keyHash = StringImpl.hashCode(entry.key);
				Object valObj = entry.value;
				int valHash = valObj is String ? StringImpl.hashCode((String) valObj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(valObj);
				newHash ^= valHash | ~keyHash;
			}
			this.hash = newHash != 0 ? newHash : TYPE_HASH;
		}
		return this.hash;
	}

	public virtual SchemaTraverser traverser()
	{
		return new SchemaTraverser((ArrayTraverser) new EntriesTraverser(this));
	}

	public static readonly Schema SCHEMA = new Schema(typeof(EntityDefs));

	public const String TYPE_NAME = "EntityDefs";

	/// <summary>
	/// Backing record of key-to-Entity pairs; it is readonly, so an EntityDefs never switches to
	/// another record.
	/// </summary>
	private readonly ObjectRecord map;

	private const int TYPE_HASH = 509970353;

	private int hash;
}
}
