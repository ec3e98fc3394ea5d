/*
 * Holds a string-keyed dictionary of Entity values and connects it to the schema runtime's generic
 * build and walk steps. Lookups, equality and hashing read the wrapped ObjectRecord directly. put
 * and remove return a new EntityDefs and leave the receiver's readonly map field as it was.
 * Building runs through Constr: ArrayConstrImpl hands out one DictExtKeyElemConstrImpl per entry,
 * which fills an Entity constructor and then adds the result under its key to the Constr's running
 * dictionary. Walking runs the other way, with ArrayTraverserImpl sharing one iterator among
 * per-entry key/value traversers.
 */
namespace genrap.fileformatold.types.erschema {
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using java.lang;
	using java.math;
	using java.util;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.accessors.constructors;
	using schema.runtime.accessors.traversers;
	using schema.runtime.types;

	public class EntityDefs : ImmObject {

		/// <summary>
		/// Constr starts every build from this instance and adds entries with put, which returns a
		/// new instance each time.
		/// </summary>
		public static readonly EntityDefs EMPTY = new EntityDefs();

		private const int TYPE_HASH = 509970353;

		public static readonly Schema SCHEMA = new Schema(typeof(EntityDefs));

		public const String TYPE_NAME = "EntityDefs";

		private readonly ObjectRecord map;

		/// <summary>
		/// Lazily computed hash; 0 means not yet computed, which is why GetHashCode maps a real
		/// result of 0 to TYPE_HASH.
		/// </summary>
		private int hash;

		private EntityDefs(ObjectRecord map) {
			hash = 0;
			this.map = map;
		}

		public EntityDefs()
			: this(ObjectRecord.ZERO) {
		}

		/// <summary>
		/// Note that this function compares objects using <code>eq</code>,
		/// not <code>equals</code>, which means that it behaves as expected
		/// when comparing arrays.
		/// </summary>
		public virtual bool eq(EntityDefs obj) {
			if (obj == null) {
				return false;
			}

			if (this == obj) {
				return true;
			}

			// Sizes are compared first because the loop below only looks up this map's keys in
			// obj, so on its own it would accept an obj holding extra keys.
			if (map.size() != obj.map.size()) {
				return false;
			}

			Iterator iter1 = map.iterator();

			while (iter1.hasNext()) {
				ObjectRecord.Entry entry1 = (ObjectRecord.Entry) iter1.next();
				String key = entry1.key;

				Entry entry2 = obj.tryGetEntry(key);

				if (entry2 == null) {
					return false;
				}

				if (!eqElem(castElem(entry1.value), entry2.value)) {
					return false;
				}
			}

			return true;
		}
		/// <summary>
		/// Two nulls are equal and a single null is not; otherwise Entity.eq decides.
		/// </summary>
		private static bool eqElem(Entity o1, Entity o2) {
			return ((o1 == null) ? (o2 == null) : (o2 != null && o1.eq(o2)));
		}
		public override bool Equals(Object obj) {
			return (obj is EntityDefs && eq((EntityDefs) obj));
		}

		public virtual bool hasKey(String key) {
			return map.hasField(key);
		}

		private static Entity castElem(Object obj) {
			return (Entity) obj;
		}

		public virtual Entity tryGet(String key) {
			return (Entity) map.get(key);
		}

		/// <summary>
		/// hasKey is checked first so a missing key gives null rather than an Entry; the value is
		/// then read again with map.get.
		/// </summary>
		public virtual EntityDefs.Entry tryGetEntry(String key) {
			if (hasKey(key)) {
				return new Entry(key, castElem(map.get(key)));
			} else {
				return null;
			}
		}

		/// <summary>
		/// Copies the entries into an array in the map's iteration order; ToString builds its
		/// output from this array.
		/// </summary>
		public virtual EntityDefs.Entry[] getAll() {
			EntityDefs.Entry[] results;
			Iterator iter;
			ObjectRecord.Entry entry;
			int i;
			int size;

			size = map.size();

			results = new EntityDefs.Entry[size];

			i = 0;
			iter = map.iterator();

			while (iter.hasNext()) {
				entry = (ObjectRecord.Entry) iter.next();
				results[i++] = new Entry(entry.key, castElem(entry.value));
			}

			return results;
		}

		public virtual Entity[] getAllValues() {
			Entity[] results;
			Iterator iter;
			Object obj;
			int i;
			int size;

			size = map.size();

			results = new Entity[size];

			i = 0;
			iter = map.iterator();

			while (iter.hasNext()) {
				obj = ((ObjectRecord.Entry) iter.next()).value;				
				results[i++] = castElem(obj);
			}

			return results;
		}

		/// <summary>
		/// Rejects null keys and values, then wraps the record returned by map.put in a new
		/// EntityDefs.
		/// </summary>
		public virtual EntityDefs put(String key, Entity elem) {
			SchemaException.ensure(elem != null && key != null);
			return new EntityDefs(map.put(key, elem));
		}

		public virtual EntityDefs remove(String key) {
			SchemaException.ensure(key != null);
			return new EntityDefs(map.removeKey(key));
		}

		public virtual int size() {
			return map.size();
		}

		public override String ToString() {
			Entry[] all = getAll();
			StringBuffer buf = new StringBuffer();

			buf.append("[");
			for (int i = 0; i < all.Length; ++i) {
				buf.append((all[i].key + " = " + all[i].value));

				// The separator is skipped after the last entry, so two entries print as [a = x, b
				// = y].
				if (i < size() - 1) {
					buf.append(", ");
				}
			}
			buf.append("]");

			return buf.ToString();
		}

		/// <summary>
		/// XOR combines the entries, so the result does not depend on iteration order. Each entry
		/// contributes valHash | ~keyHash: for a key hashing to 0, ~0 is -1, so the entry
		/// contributes -1 whatever its value and res goes from 1 to -2.
		/// </summary>
		public override int GetHashCode() {
			if (hash == 0) {
				int res = 1;

				Iterator iter = map.iterator();

				while (iter.hasNext()) {
					ObjectRecord.Entry entry = (ObjectRecord.Entry) iter.next();
					String key = entry.key;
					Object valObj = entry.value;

					int valHash;

					if (valObj is String) {
						valHash = StringImpl.hashCode((String) valObj);
					} else {
						valHash = ObjectImpl.hashCode(valObj);
					}

					res ^= valHash | ~StringImpl.hashCode(key);
				}

				// A zero result is replaced by TYPE_HASH so that 0 keeps meaning "not yet
				// computed" and the hash is not recomputed on every call.
				hash = (res == 0) ? EntityDefs.TYPE_HASH : res;
			}

			return hash;
		}

		public virtual SchemaTraverser traverser() {
			return new SchemaTraverser(new ArrayTraverserImpl(this));
		}

		public sealed class Entry {
			
			public readonly String key;
			public readonly Entity value;

			public Entry(String key, Entity value) {
				this.key = key;
				this.value = value;
			}
		}

		public static Constr constructor() {
			return new Constr();
		}

		/// <summary>
		/// Collects entries into constructed through the nested implementations; dispose only
		/// succeeds after ArrayConstrImpl.done has set isDone.
		/// </summary>
		public class Constr {
			private EntityDefs constructed;

			private bool isDone;

			public Constr() {
				constructed = EntityDefs.EMPTY;
				isDone = false;
			}		

			public virtual UntypedConstr asUntyped() {
				return new UntypedConstr(new ArrayConstrImpl(this));
			}

			public virtual EntityDefs dispose() {
				SchemaException.ensure(isDone);
				return constructed;
			}

			public class ArrayConstrImpl : ArrayConstr {
				/// <summary>
				/// Entity constructor for the entry being built; entryConstr sets it and the
				/// element constructor's done(key) reads it.
				/// </summary>
				private Entity.Constr nextValOrNull;

				private EntityDefs.Constr constr;

				public virtual UntypedConstr nextElemConstr() {
					return new UntypedConstr(new DictExtKeyElemConstrImpl(this));
				}

				public virtual void done() {
					SchemaException.ensure(constr.isDone == false);
					constr.isDone = true;
				}

				public ArrayConstrImpl(EntityDefs.Constr constr) {
					this.constr = constr;
					if (constr == null) {
						ObjectImpl.getClass((Object) constr);
					}
					nextValOrNull = null;
				}

				/// <summary>
				/// One instance per entry. entryConstr must come before done(key), which disposes
				/// the Entity constructor and puts the result under key into the owning Constr.
				/// isDone rejects both calls once the entry has been added.
				/// </summary>
				public class DictExtKeyElemConstrImpl : DictExtKeyElemConstr {
					private bool isDone;

					private EntityDefs.Constr.ArrayConstrImpl arrayConstr;

					public virtual UntypedConstr entryConstr() {
						SchemaException.ensure(isDone == false);
						arrayConstr.nextValOrNull = Entity.constructor();
						return arrayConstr.nextValOrNull.asUntyped();
					}

					public virtual void done(String key) {
						SchemaException.ensure(isDone == false);
						arrayConstr.constr.constructed = arrayConstr.constr.constructed.put(key, arrayConstr.nextValOrNull.dispose());
						isDone = true;
					}

					public DictExtKeyElemConstrImpl(EntityDefs.Constr.ArrayConstrImpl arrayConstr) {
						this.arrayConstr = arrayConstr;
						if (arrayConstr == null) {
							ObjectImpl.getClass((Object) arrayConstr);
						}
						isDone = false;
					}
				}
			}
		}

		/// <summary>
		/// Each call to next builds an element traverser whose constructor advances the shared
		/// iterator. Callers therefore check hasNext before each next, and each element traverser
		/// keeps the entry it took.
		/// </summary>
		public class ArrayTraverserImpl : ArrayTraverser {
			private Iterator iter;

			private EntityDefs defs;

			public virtual SchemaTraverser next() {
				return new SchemaTraverser(new DictExtKeyElemTraverserImpl(this));
			}

			public virtual bool hasNext() {
				return iter.hasNext();
			}

			public ArrayTraverserImpl(EntityDefs defs) {
				this.defs = defs;
				if (defs == null) {
					ObjectImpl.getClass((Object) defs);
				}
				iter = this.defs.map.iterator();
			}

			public class DictExtKeyElemTraverserImpl : DictExtKeyElemTraverser {
				private ObjectRecord.Entry entry;

				private EntityDefs.ArrayTraverserImpl arrayTraverser;

				public virtual SchemaTraverser getEntry() {
					Entity e;
					e = EntityDefs.castElem(entry.value);
					return e.traverser();
				}

				public virtual String getKey() {
					return entry.key;
				}

				public DictExtKeyElemTraverserImpl(EntityDefs.ArrayTraverserImpl arrayTraverser) {
					this.arrayTraverser = arrayTraverser;
					if (arrayTraverser == null) {
						ObjectImpl.getClass((Object) arrayTraverser);
					}
					entry = (ObjectRecord.Entry) this.arrayTraverser.iter.next();
				}
			}
		}
	}
}
