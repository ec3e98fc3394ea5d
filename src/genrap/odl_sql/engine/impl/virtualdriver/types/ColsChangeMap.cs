namespace genrap.odl_sql.engine.impl.virtualdriver.types {
	using com.ms.vjsharp.lang;
	using genrap.odl.intf.types.datatypes;
	using java.lang;
	using java.util;
	using ocean.common;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;
	using System;
	/// <summary>
	/// Maps column-name => StringMap
	/// <p>
	/// Not null.
	/// <p>
	/// Immutable.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColsChangeMap : ImmObject {
		/// <summary>
		/// Immutable map from column name to StringMap; every change returns a new instance and
		/// keeps entry order.
		/// </summary>
		public static readonly ColsChangeMap EMPTY = new ColsChangeMap(ObjectRecord.ZERO);
		private const int TYPE_HASH = 502922681;
		private readonly ObjectRecord map;
		private int hash;

		private ColsChangeMap(ObjectRecord map) {
			hash = 0;
			this.map = map;
		}

		public ColsChangeMap() : this(ObjectRecord.ZERO) {
		}

		/*
		 * Takes O(U + n*k + n*log n) time, where
		 * U = A unit of time taken by eq() between objects of the
		 *     key type, plus an execution of Map.containsKey()
		 * 
		 * n = size of the input map that is being iterated
		 * 
		 * k = a unit of time taken by eq() between objects of the
		 *     value type
		 */
		public virtual bool eq(ColsChangeMap obj) {
			// Equal sizes plus every key of this found in obj with an equal value means the key
			// sets match; order of entries does not count.
			if (obj == null) return false;
			if ((object)this == (object)obj) return true;
			if (map.size() != obj.map.size()) return false;
			Iterator tableThisIter = map.iterator();
			while (tableThisIter.hasNext()) {
				ObjectRecord.Entry thisEntry = (ObjectRecord.Entry)tableThisIter.next();
				Entry objEntry = obj.tryGetEntry(thisEntry.key);
				if (objEntry == null) return false;
				// Throws a cast error if a stored value is not a StringMap; put only stores
				// StringMaps.
				if (!eqElem(castElem(thisEntry.value), objEntry.value)) return false;
			}
			return true;
		}

		private static bool eqElem(StringMap o1, StringMap o2) {
			return o1 == null
				? o2 == null
				: (o2 != null && o1.eq(o2));
		}

		public override bool Equals(object obj) {
			return obj is ColsChangeMap && eq((ColsChangeMap)obj);
		}

		/*
		 * Returns true iff this object's map contains given key.
		 * <p/>
		 * given key not null.
		 */
		public virtual bool hasKey(string key) {
			return map.hasField(key);
		}

		/*
		 * Cast given obj to StringMap
		 * <p>
		 * Fails if the given object is not an instance of StringMap.
		 * <p>
		 * given obj not null
		 */
		private static StringMap castElem(object obj) {
			return ((StringMap)obj);
		}

		/*
		 * Returns the value associated with the key or null iff key not found.
		 * <p/>
		 * given key not null.
		 */
		public virtual StringMap tryGet(string key) {
			return (StringMap)map.get(key);
		}

		/*
		 * Returns a key-value pair associated with the key or null iff key not found.
		 * <p/>
		 * given key not null.
		 */
		public virtual Entry tryGetEntry(string key) {
			// Checks hasKey first, so a key missing from the map gives null, never an Entry
			// holding null.
			return hasKey(key) ? new Entry(key, castElem(map.get(key))) : null;
		}

		/*
		 * Returns an array of key-value mappings in this map
		 * in the order the entries were added.
		 * <p/>
		 * Returned object is non-null and its size is {@link #size()}.
		 * <p/>
		 * Returned entries are non-null.
		 */
		public virtual Entry[] getAll() {
			// Array is sized from size() beforehand, so the iterator must yield exactly that many
			// entries.
			int len = map.size();
			Entry[] ret = new Entry[len];
			int i = 0;
			Iterator iter = map.iterator();
			while (iter.hasNext()) {
				ObjectRecord.Entry mapEntry = (ObjectRecord.Entry)iter.next();
				ret[i++] = new Entry(mapEntry.key, castElem(mapEntry.value));
			}
			return ret;
		}

		/*
		 * Returns a new array containing all of the values in this map.
		 * The length of the returned array is {@link #size()}.
		 * <p>
		 * Returned array is non-null.
		 * <p>
		 * Returned array entires are non-null and valid {@link StringMap}s.
		 */
		public virtual StringMap[] getAllValues() {
			int len = map.size();
			StringMap[] ret = new StringMap[len];
			int i = 0;
			Iterator iter = map.iterator();
			while (iter.hasNext()) {
				object value = ((ObjectRecord.Entry)iter.next()).value;
				ret[i++] = castElem(value);
			}
			return ret;
		}

		/*
		 * Instantiates a new map that contains all the mappings
		 * that existed in this map when the method was called
		 * <p>
		 * and, additionally, a mapping of the
		 * given key and the given value.
		 * <p>
		 * If this map already contained a mapping of the
		 * given key, then the old value associated with it
		 * <p>
		 * is replaced by the given value in the new map
		 * <p>
		 * and the existing index order of the given key's enty is maintained.
		 * <p>
		 * Given key not null.
		 * <p>
		 * Given value not null and valid {@link StringMap} instance.
		 * <p>
		 * Returned object is non-null.
		 */
		public virtual ColsChangeMap put(string key, StringMap elem) {
			// Rejects a null key or value, so a stored value is never null and tryGet returning
			// null always means "absent".
			SchemaException.ensure(elem != null && key != null);
			return new ColsChangeMap(map.put(key, elem));
		}

		/*
		 * Instantiates a new map that contains all the mappings
		 * that existed in this map when the method was called
		 * <p>
		 * except a possible mapping of the given key.
		 * <p>
		 * If that mapping existed, it is removed from the new instance.
		 * <p>
		 * given key not null.
		 * <p>
		 * Returned object is non-null.
		 */
		public virtual ColsChangeMap remove(string key) {
			SchemaException.ensure(key != null);
			return new ColsChangeMap(map.removeKey(key));
		}

		/*
		 * Returns the number of key-value mappings in this map.
		 * <p>
		 * Range of results is [0, Integer.MAX_VALUE].
		 * <p/>
		 * Once initialized, the result of this method will
		 * stay the same for the lifetime of this object instance.
		 */
		public virtual int size() {
			return map.size();
		}

		/// <summary>
		/// Entries print in insertion order, so two equal maps can print differently.
		/// </summary>
		public override string ToString() {
			Entry[] entries = getAll();
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < entries.Length; i++) {
				buf.append(entries[i].key + " = " + entries[i].value);
				if (i < (this.size() - 1))
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}

		/*
		 * Returns the same value regardless of the order that
		 * <p>
		 * the key-value mappings were {@link #put}ted to this object.
		 */
		public override int GetHashCode() {
			// 0 marks "not computed"; a result of 0 is stored as TYPE_HASH so the cache still
			// takes effect.
			if (hash == 0) {
				int hashCode = 1;
				Iterator iter = map.iterator();
				while (iter.hasNext()) {
					ObjectRecord.Entry kv = ((ObjectRecord.Entry)iter.next());
					int keyHash = StringImpl.hashCode(kv.key);
					object value = kv.value;
					int valueHash = ((value is string) ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value));
					// XOR is order-free, which keeps the hash equal for maps with the same entries
					// in another order.
					hashCode ^= valueHash | (keyHash ^ -1);
				}
				hash = hashCode != 0 ? hashCode : TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/*
		 * Immutable. Not null.
		 */
		[com.ms.vjsharp.cor.JavaFlags(57)]
		public sealed class Entry {
			public readonly string key;
			public readonly StringMap value;
			public Entry(string key, StringMap value) {
				this.key = key;
				this.value = value;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			[com.ms.vjsharp.cor.JavaFlags(4227077)]
			public object MemberwiseClone() {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override string ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
	}
}
