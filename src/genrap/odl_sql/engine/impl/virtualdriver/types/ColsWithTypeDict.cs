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
	/// Immutable map of columns keyed by their name; putting a column with a name already present
	/// replaces it in place.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColsWithTypeDict : ImmObject {
		public static readonly ColsWithTypeDict EMPTY = new ColsWithTypeDict(ObjectRecord.ZERO);
		private const int TYPE_HASH = -444513367;
		private readonly ObjectRecord map;
		private int hash;

		private ColsWithTypeDict(ObjectRecord map) {
			hash = 0;
			this.map = map;
		}

		/// <summary>
		/// Private, so new instances come only from create, put and remove; create always hands out
		/// the shared EMPTY.
		/// </summary>
		private ColsWithTypeDict() : this(ObjectRecord.ZERO) {
		}

		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static ColsWithTypeDict create() {
			return EMPTY;
		}

		/*
		 * Takes O(n*k*log k + n*log k + n*log n) time, where
		 * n = size of the input map that is being iterated
		 * 
		 * k = size of this object
		 */
		public virtual bool eq(ColsWithTypeDict obj) {
			// Keys come from each column's name, so only values are walked and looked up in obj by
			// that name.
			ColsWithTypeDict thiz = this;
			if (obj == null) return false;
			if ((object)thiz == (object)obj) return true;
			if (map.size() != obj.map.size()) return false;
			Iterator tableThisIter = map.iterator();
			while (tableThisIter.hasNext()) {
				object thisValue = ((ObjectRecord.Entry)tableThisIter.next()).value;
				ColWithType thisElem = castElem(thisValue);
				ColWithType objElem = obj.tryGet(thiz.getKey(thisElem));
				// Missing name in obj means unequal; equal sizes plus every name found make the
				// key sets match.
				if (objElem == null) return false;
				if (!eqElem(thisElem, objElem)) return false;
			}
			return true;
		}

		private static bool eqElem(ColWithType o1, ColWithType o2) {
			return o1 == null
				? o2 == null
				: (o2 != null && o1.eq(o2));
		}

		public override bool Equals(object obj) {
			return obj is ColsWithTypeDict && eq((ColsWithTypeDict)obj);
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
		 * Cast given obj to ColWithType
		 * <p>
		 * Fails if the given object is not an instance of ColWithType.
		 * <p>
		 * given obj not null
		 */
		private static ColWithType castElem(object obj) {
			return ((ColWithType)obj);
		}

		/*
		 * Returns the value associated with the key or null iff key not found.
		 * <p/>
		 * given key not null.
		 */
		public virtual ColWithType tryGet(string key) {
			return (ColWithType)map.get(key);
		}

		/*
		 * Returns an array of values in this map
		 * in the order the values were added.
		 * <p/>
		 * Returned object is non-null and its size is {@link #size()}.
		 * <p/>
		 * Returned values are non-null.
		 */
		public virtual ColWithType[] getAll() {
			int len = map.size();
			ColWithType[] ret = new ColWithType[len];
			int i = 0;
			Iterator iter = map.iterator();
			while (iter.hasNext()) {
				object value = ((ObjectRecord.Entry)iter.next()).value;
				ret[i++] = castElem(value);
			}
			return ret;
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

		/*
		 * Instantiates a new map that contains all the mappings
		 * that existed in this map when the method was called
		 * <p>
		 * and, additionally, a mapping of the
		 * given value's name and the given value.
		 * <p>
		 * If this map already contained a mapping of the
		 * same key, then the old value associated with it
		 * <p>
		 * is replaced by the given value in the new map
		 * <p>
		 * and the existing index order of the key's enty is maintained.
		 * <p>
		 * Given value not null and valid {@link ColWithType} instance.
		 * <p>
		 * Returned object is non-null.
		 */
		public virtual ColsWithTypeDict put(ColWithType elem) {
			ColsWithTypeDict thiz = this;
			// A column without a name is refused, since the name is the key.
			SchemaException.ensure(elem != null && thiz.getKey(elem) != null);
			return new ColsWithTypeDict(map.put(thiz.getKey(elem), elem));
		}

		private string getKey(ColWithType elem) {
			return elem.getName();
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
		public virtual ColsWithTypeDict remove(string key) {
			SchemaException.ensure(key != null);
			return new ColsWithTypeDict(map.removeKey(key));
		}

		public override string ToString() {
			ColWithType[] values = getAll();
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < values.Length; i++) {
				buf.append(values[i]);
				if (i < (this.size() - 1))
					buf.append(", ");
			}
			buf.append("]");
			return buf.ToString();
		}

		/*
		 * Returns the same value regardless of the order that
		 * <p>
		 * the values were {@link #put}ted to this object.
		 */
		public override int GetHashCode() {
			// 0 marks "not computed"; a zero result is stored as TYPE_HASH so it is not recomputed
			// each call.
			if (hash == 0) {
				// Starts from hash, which is 0 here, so an empty map hashes to TYPE_HASH.
				int hashCode = hash;
				Iterator iter = map.iterator();
				while (iter.hasNext()) {
					object value = ((ObjectRecord.Entry)iter.next()).value;
					int valueHash = ((value is string) ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value));
					// Only values are hashed; the key is the value's name, so it adds nothing. XOR
					// keeps the result order-free.
					hashCode ^= valueHash;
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
	}
}
