/*
 * Keeps an immutable map from string keys to SQLTable values on top of an ObjectRecord. put and
 * remove return a new SQLTables over the record that the underlying call returns, so callers must
 * keep the returned object; the receiver is left as it was. Lookups either cast the stored value
 * directly (tryGet) or wrap the key and value in an Entry. Equality, ToString and the hash all
 * walk the record's iterator.
 */
namespace genrap.validator.types {
	using genrap.validator.types;
	using java.lang;
	using java.util;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	
	public class SQLTables : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty instance built on ObjectRecord.ZERO, the same as new SQLTables().
		/// </summary>
		public static readonly genrap.validator.types.SQLTables EMPTY = new genrap.validator.types.SQLTables();
		private const int TYPE_HASH = 967111091;
		
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Lazily filled hash cache; zero means not yet computed.
		/// </summary>
		private int hash;
		
		private SQLTables(schema.runtime.@internal.datatypes.ObjectRecord map) {
			this.hash = 0;
			this.map = map;
		}
		
		public SQLTables()
			: this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
		}
		
		public virtual bool eq(genrap.validator.types.SQLTables obj) {
			if (obj == null) {
				return false;
			} else if (this == obj) {
				return true;
			} else {
				// Equal sizes, plus every key of this map being found in obj with an equal table,
				// means obj has no extra keys, so lookups in one direction are enough.
				if (this.map.size() != obj.map.size()) {
					return false;
				}
				{
					Iterator iter = this.map.iterator();
					while (iter.hasNext()) {
						schema.runtime.@internal.datatypes.ObjectRecord.Entry e1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next());
						// A missing key yields a null Entry, which ends the comparison as unequal.
						SQLTables.Entry e2 = obj.tryGetEntry(e1.key);
						if (e2 == null) {
							return false;
						}
						if (!SQLTables.eqElem(castElem(e1.value), e2.value)) {
							return false;
						}
					}
				}
				return true;
			}
		}
		
		/// <summary>
		/// Null-tolerant comparison: two null tables match, a single null does not, and otherwise
		/// SQLTable.eq decides.
		/// </summary>
		private static bool eqElem(SQLTable o1, SQLTable o2) {
			if (o1 == null) {
				if (o2 != null) {
					return false;
				}
			} else if (o2 == null || !o1.eq(o2)) {
				return false;
			}
			return true;
		}
		
		public override bool Equals(object obj) {
			return (obj is SQLTables && eq((SQLTables) obj)) ? true : false;
		}
		
		public virtual bool hasKey(string key) {
			return this.map.hasField(key);
		}
		
		private static genrap.validator.types.SQLTable castElem(object obj) {
			return ((genrap.validator.types.SQLTable) obj);
		}
		
		public virtual genrap.validator.types.SQLTable tryGet(string key) {
			// Casts whatever the record returns for the key; use hasKey or tryGetEntry to tell a
			// missing key apart.
			return (genrap.validator.types.SQLTable) this.map.get(key);
		}
		
		public virtual genrap.validator.types.SQLTables.Entry tryGetEntry(string key) {
			if (this.hasKey(key)) {
				// For an absent key this returns null, not an Entry holding a null value.
				return new SQLTables.Entry(key, castElem(this.map.get(key)));
			} else {
				return null;
			}
		}
		
		public virtual genrap.validator.types.SQLTables.Entry[] getAll() {
			// The array is sized from size() and filled in iterator order, so its order is
			// whatever the record iterates.
			genrap.validator.types.SQLTables.Entry[] result = new SQLTables.Entry[this.map.size()];
			int i = 0;
			{
				Iterator iter = this.map.iterator();
				while (iter.hasNext()) {
					schema.runtime.@internal.datatypes.ObjectRecord.Entry e = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next());
					result[i++] = new SQLTables.Entry(e.key, castElem(e.value));
				}
			}
			return result;
		}
		
		public virtual genrap.validator.types.SQLTable[] getAllValues() {
			genrap.validator.types.SQLTable[] result = new SQLTable[this.map.size()];
			int i = 0;
			{
				Iterator iter = this.map.iterator();
				while (iter.hasNext()) {
					object obj = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
					result[i++] = castElem(obj);
				}
			}
			return result;
		}

        public virtual genrap.validator.types.SQLTables put(string key, genrap.validator.types.SQLTable elem) {
            // Both the key and the table must be non-null; a failed check throws through
            // SchemaException.ensure.
            schema.runtime.err.SchemaException.ensure(elem != null && key != null);
			return new SQLTables(this.map.put(key, elem));
		}
		
		public virtual genrap.validator.types.SQLTables remove(string key) {
			schema.runtime.err.SchemaException.ensure(key != null);
			return new SQLTables(this.map.removeKey(key));
		}
		
		public virtual int size() {
			return this.map.size();
		}
		
		public override string ToString() {
			SQLTables.Entry[] l = this.getAll();
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("[");
			for (int i = 0; i < l.Length; i++) {
				sb.append(new java.lang.StringBuffer().append(l[i].key).append(" = ").append(l[i].value).ToString());
				// No separator follows the last entry, so two entries render as "[a = ..., b =
				// ...]".
				if (i < this.size() - 1) {
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				int sum = 1;
				{
					Iterator iter = this.map.iterator();
					while (iter.hasNext()) {
						schema.runtime.@internal.datatypes.ObjectRecord.Entry e = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next());
						int ksum = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
						object eobj = e.value;
						int esum = ((eobj is string)) ? com.ms.vjsharp.lang.StringImpl.hashCode((string) eobj) : com.ms.vjsharp.lang.ObjectImpl.hashCode(eobj);
						// ksum ^ -1 is the bitwise complement of the key hash, OR-ed with the
						// value hash. Results are combined with XOR, so the outcome does not
						// depend on iteration order. Example: a key hash of 0 gives a complement
						// of -1, so that entry flips every bit of sum whatever its value hash.
						sum = sum ^ (esum | (ksum ^ - 1));
					}
				}
				// Zero is remapped to TYPE_HASH so the cache is not mistaken for empty.
				this.hash = (sum != 0 ? sum : SQLTables.TYPE_HASH);
			}
			return this.hash;
		}
		
		/// <summary>
		/// Immutable key/table pair returned by tryGetEntry and getAll; value is the stored
		/// SQLTable reference itself, not a copy.
		/// </summary>
		public sealed class Entry {
			public readonly string key;
			public readonly genrap.validator.types.SQLTable value;
			
			public Entry(string key, genrap.validator.types.SQLTable value) {
				this.key = key;
				this.value = value;
			}
		}
	}
}
