/*
 * Holds an immutable map from string keys to DataType values, backed by an ObjectRecord, and gives
 * the schema runtime equality, hashing, a printable form, a traverser and a builder for it. put
 * and remove never change the receiver; they return a new instance wrapping the ObjectRecord
 * result. Constr starts from EMPTY and adds one entry per EntryConstr, taking the value from a
 * DataType constructor and the key when the entry is closed. ArrayTraverserNonEmpty walks the same
 * map in iterator order and hands out an EntryTraverser per entry, each exposing its key and its
 * value's traverser.
 */
namespace genrap.fileformatold.types.query
{
	using System.ComponentModel;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using java.util;
	using genrap.fileformatold.types.datatypes;
	using schema.runtime;
	using schema.runtime.types;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.err;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSQueryValueParams : ImmObject
	{
		/// <summary>
		/// Shared instance over ObjectRecord.ZERO; every Constr starts from it.
		/// </summary>
		public static readonly RSQueryValueParams EMPTY = new RSQueryValueParams();
		private const int TYPE_HASH = -1939714864;
		public static readonly Schema SCHEMA = new Schema(typeof(RSQueryValueParams));
		public const string TYPE_NAME = "RSQueryValueParams";
		private readonly ObjectRecord map;
		/// <summary>
		/// Cached hash code; zero means not yet computed.
		/// </summary>
		private int hash;
		private RSQueryValueParams(ObjectRecord map)
		{
			this.hash = 0;
			this.map = map;
		}

		public RSQueryValueParams() : this(ObjectRecord.ZERO)
		{
		}

		public virtual bool eq(RSQueryValueParams obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// A size mismatch ends the comparison early. Otherwise each entry of this must have
			// its key present in obj with an eqElem-equal value.
			if (this.map.size() != obj.map.size())
			{
				return false;
			}
			Iterator a = this.map.iterator();
			while (a.hasNext())
			{
				ObjectRecord.Entry b = (ObjectRecord.Entry) a.next();
				// tryGetEntry returns null for a missing key, which ends the comparison with
				// false.
				Entry c = obj.tryGetEntry((string) b.key);
				if (c == null)
				{
					return false;
				}
				if (!RSQueryValueParams.eqElem(RSQueryValueParams.castElem(b.value), c.value))
				{
					return false;
				}
			}
            return true;
        }

		private static bool eqElem(DataType o1, DataType o2)
		{
			// Null-aware comparison that defers to DataType.eq when both sides are set.
			return o1 == null ? o2 == null : o2 != null && o1.eq(o2);
		}

		public override bool Equals(object obj)
		{
			return obj is RSQueryValueParams && this.eq((RSQueryValueParams) obj);
		}

		public virtual bool hasKey(string key)
		{
			return this.map.hasField((string) key);
		}

		private static DataType castElem(object obj)
		{
			return (DataType) obj;
		}

		public virtual DataType tryGet(string key)
		{
			return (DataType) this.map.get((string) key);
		}

		public virtual Entry tryGetEntry(string key)
		{
			// Gives null when the key is absent rather than an Entry, so a null result means the
			// key is missing.
			return this.hasKey(key) ? new Entry((string) key, RSQueryValueParams.castElem(this.map.get((string) key))) : null;
		}

		public virtual Entry[] getAll()
		{
			// The array is sized from map.size() and filled in the map's iteration order, which is
			// the same order the traverser yields entries.
			Entry[] a = new Entry[this.map.size()];
			int b = 0;
			Iterator c = this.map.iterator();
			while (c.hasNext())
			{
				ObjectRecord.Entry d = (ObjectRecord.Entry) c.next();
				a[b++] = new Entry((string) d.key, RSQueryValueParams.castElem(d.value));
			}
			return a;
		}

		public virtual DataType[] getAllValues()
		{
			DataType[] a = new DataType[this.map.size()];
			int b = 0;
			Iterator c = this.map.iterator();
			while (c.hasNext())
			{
				object d = ((ObjectRecord.Entry) c.next()).value;
				a[b++] = RSQueryValueParams.castElem(d);
			}
			return a;
		}

		public virtual RSQueryValueParams put(string key, DataType elem)
		{
			// Null keys and values are rejected before the new map is built.
			SchemaException.ensure(elem != null && key != null);
			return new RSQueryValueParams(this.map.put((string) key, elem));
		}

		public virtual RSQueryValueParams remove(string key)
		{
			SchemaException.ensure(key != null);
			return new RSQueryValueParams(this.map.removeKey((string) key));
		}

		public virtual int size()
		{
			return this.map.size();
		}

		public override string ToString()
		{
			Entry[] a = this.getAll();
			StringBuffer b = new StringBuffer();
			b.append("[");
			// Builds a form like [a = x, b = y]. The comma goes after every entry but the last,
			// because c < size() - 1 fails only for the final index.
			for (int c = 0; c < a.Length; c++)
			{
				b.append(new StringBuffer().append(a[c].key).append(" = ").append((object) a[c].value).ToString());
				if (c < this.size() - 1)
				{
					b.append(", ");
				}
			}
			b.append("]");
			return b.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// Each entry contributes h | ~g and is combined by XOR, so the result does not
				// depend on the order the map iterates in. Here ^ -1 flips every bit of the key
				// hash, and ^ binds tighter than |.
				int a = 1;
				Iterator b = this.map.iterator();
				while (b.hasNext())
				{
					ObjectRecord.Entry c = (ObjectRecord.Entry) b.next();
					int g = StringImpl.hashCode((string) c.key);
					object i = c.value;
					// String values are hashed with StringImpl.hashCode, anything else with
					// ObjectImpl.hashCode.
					int h = !(i is string) ? ObjectImpl.hashCode(i) : StringImpl.hashCode((string) i);
					a ^= h | g ^ -1;
				}
				// A result of 0 is stored as TYPE_HASH so the zero sentinel does not make every
				// later call recompute.
				this.hash = a == 0 ? RSQueryValueParams.TYPE_HASH : a;
			}
			return this.hash;
		}

		public virtual SchemaTraverser traverser()
		{
			// Used for empty maps too; in that case the traverser's hasNext is false from the
			// start.
			return new SchemaTraverser((ArrayTraverser) new ArrayTraverserNonEmpty(this));
		}

		[JavaFlags(25)]
		public static Constr constructor()
		{
			return new Constr();
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[JavaFlags(57)]
		public sealed class Entry
		{
			public readonly string key;
			public readonly DataType value;
			public Entry(string key, DataType value)
			{
				this.key = key;
				this.value = value;
			}

			public object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}
		}

		[JavaFlags(41)]
		public class Constr
		{
			/// <summary>
			/// Map built so far; each closed entry replaces it with the result of put.
			/// </summary>
			private RSQueryValueParams constructed;
			private bool isDone;
			[JavaFlags(2)]
			public Constr()
			{
				this.constructed = RSQueryValueParams.EMPTY;
				this.isDone = false;
			}

			public virtual UntypedConstr asUntyped()
			{
				return new UntypedConstr((ArrayConstr) new ElemsConstr(this));
			}

			public virtual RSQueryValueParams dispose()
			{
				SchemaException.ensure(this.isDone);
				return this.constructed;
			}

			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/ArrayConstr;"), InnerAttribute]
			public class ElemsConstr : ArrayConstr
			{
				/// <summary>
				/// Value constructor of the entry currently being built. It is shared by every
				/// EntryConstr of this ElemsConstr, so entries must be built one after another,
				/// each closed before the next calls entryConstr.
				/// </summary>
				private DataType.Constr nextValOrNull;
				[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
				private Constr _enclosing;
				public virtual UntypedConstr nextElemConstr()
				{
					return new UntypedConstr((DictExtKeyElemConstr) new EntryConstr(this));
				}

				public virtual void done()
				{
					bool a = true;
					// Only the first done call is accepted; it marks the Constr complete so
					// dispose can return the map. An entry whose done was not called by then is
					// not in the map, because put happens only in EntryConstr.done.
					SchemaException.ensure(this._enclosing.isDone ^ a);
					this._enclosing.isDone = true;
				}

				public ElemsConstr(Constr _enclosing)
				{
					this._enclosing = _enclosing;
					this.nextValOrNull = null;
				}

				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}

				[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/constructors/DictExtKeyElemConstr;"), InnerAttribute]
				public class EntryConstr : DictExtKeyElemConstr
				{
					private bool isDone;
					[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
					private ElemsConstr _enclosing;
					public virtual UntypedConstr entryConstr()
					{
						bool a = true;
						// Opens the value constructor for this entry; rejected once the entry has
						// been closed by done.
						SchemaException.ensure(this.isDone ^ a);
						this._enclosing.nextValOrNull = DataType.constructor();
						return this._enclosing.nextValOrNull.asUntyped();
					}

					public virtual void done(string key)
					{
						bool a = true;
						SchemaException.ensure(this.isDone ^ a);
						// Disposes the value constructor opened by entryConstr and stores the
						// result under key in the enclosing Constr's map. So entryConstr must come
						// first, and the key is supplied only once the value is complete.
						this._enclosing._enclosing.constructed = this._enclosing._enclosing.constructed.put((string) key, this._enclosing.nextValOrNull.dispose());
						this.isDone = true;
					}

					public EntryConstr(ElemsConstr _enclosing)
					{
						this._enclosing = _enclosing;
						this.isDone = false;
					}

					public virtual object MemberwiseClone()
					{
						ObjectImpl.clone(this);
						return base.MemberwiseClone();
					}

					public override string ToString()
					{
						return ObjectImpl.jloToString(this);
					}
				}
			}
		}

		[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/ArrayTraverser;"), InnerAttribute]
		public class ArrayTraverserNonEmpty : ArrayTraverser
		{
			/// <summary>
			/// Created from map.iterator() when the traverser is built; each EntryTraverser
			/// advances it.
			/// </summary>
			private Iterator iter;
			[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
			private RSQueryValueParams _enclosing;
			public virtual SchemaTraverser next()
			{
				// Each call consumes one map entry, because the EntryTraverser constructor calls
				// iter.next(), so callers check hasNext first.
				return new SchemaTraverser((DictExtKeyElemTraverser) new EntryTraverser(this));
			}

			public virtual bool hasNext()
			{
				return this.iter.hasNext();
			}

			public ArrayTraverserNonEmpty(RSQueryValueParams _enclosing)
			{
				this._enclosing = _enclosing;
				this.iter = this._enclosing.map.iterator();
			}

			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			public override string ToString()
			{
				return ObjectImpl.jloToString(this);
			}

			[JavaFlags(32), JavaInterfaces("1;schema/runtime/accessors/traversers/DictExtKeyElemTraverser;"), InnerAttribute]
			public class EntryTraverser : DictExtKeyElemTraverser
			{
				/// <summary>
				/// Entry taken from the iterator at construction, so getKey and getEntry always
				/// describe the same pair.
				/// </summary>
				private ObjectRecord.Entry entry;
				[EditorBrowsable(EditorBrowsableState.Never), JavaFlags(32770)]
				private ArrayTraverserNonEmpty _enclosing;
				public virtual SchemaTraverser getEntry()
				{
					DataType a = RSQueryValueParams.castElem(this.entry.value);
					// The value's traversal is delegated to the DataType's own traverser.
					return a.traverser();
				}

				public virtual string getKey()
				{
					return (string) this.entry.key;
				}

				public EntryTraverser(ArrayTraverserNonEmpty _enclosing)
				{
					this._enclosing = _enclosing;
					this.entry = (ObjectRecord.Entry) this._enclosing.iter.next();
				}

				public virtual object MemberwiseClone()
				{
					ObjectImpl.clone(this);
					return base.MemberwiseClone();
				}

				public override string ToString()
				{
					return ObjectImpl.jloToString(this);
				}
			}
		}
	}
}
