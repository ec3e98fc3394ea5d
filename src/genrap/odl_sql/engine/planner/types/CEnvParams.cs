/*
 * Holds a map from string keys to CoreTblRef values, backed by an ObjectRecord. Reads go through
 * hasKey, tryGet, tryGetEntry and the two snapshot arrays. put and remove return a new CEnvParams
 * wrapping the record that map.put or map.removeKey returns, and this instance's readonly field
 * stays as it was. Equality compares entries by key lookup, and hashing folds entries together
 * with XOR, so neither result depends on iteration order.
 */
using System;
using System.Text;
using ocean.common;

using schema.runtime;
using schema.runtime.datatypes;

namespace genrap.odl_sql.engine.planner.types {
	public class CEnvParams: ImmObject {
		/// <summary>
		/// One key/value pair as handed out by tryGetEntry and getAll; both fields are fixed at
		/// construction.
		/// </summary>
		public sealed class Entry {
			public readonly String key;
			public readonly CoreTblRef value;
			public Entry(String key, CoreTblRef value) {
				this.key = key;
				this.value = value;
			}
		}
		public static readonly CEnvParams EMPTY = new CEnvParams();
		const int TYPE_HASH = 2023424976;
		readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		/// <summary>
		/// Cached hash; zero means not yet computed, which is why GetHashCode never stores zero.
		/// </summary>
		int hash;
		CEnvParams(schema.runtime.@internal.datatypes.ObjectRecord map) {
			this.map = map;
		}
		public CEnvParams(): this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
		}
		public virtual bool eq(CEnvParams obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// The sizes must match, and then every key of this map must be found in obj with an
			// equal value; a key missing from obj ends the check with false.
			if (!(map.size() == obj.map.size())) {
				return false;
			}
			java.util.Iterator mapIter = map.iterator();
			while (mapIter.hasNext()) {
				schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) mapIter.next();
				Entry e = obj.tryGetEntry(entry.key);
				if (e == null) {
					return false;
				}
				if (!eqElem(castElem(entry.value), e.value)) {
					return false;
				}
			}
			return true;
		}
		private static bool eqElem(CoreTblRef o1, CoreTblRef o2) {
			// Two nulls count as equal, a null against a non-null counts as unequal, and otherwise
			// CoreTblRef.eq decides.
			return (o1 == null) ? (o2 == null) : (o2 != null) && o1.eq(o2);
		}
		public override bool Equals(object obj) {
			return ((obj is CEnvParams) && eq((CEnvParams) obj));
		}
		public virtual bool hasKey(String key) {
			return map.hasField(key);
		}
		private static CoreTblRef castElem(object obj) {
			return (CoreTblRef) obj;
		}
		public virtual CoreTblRef tryGet(String key) {
			return (CoreTblRef) map.get(key);
		}
		/// <summary>
		/// Checks hasKey first and returns null when the key is absent; otherwise wraps the stored
		/// value together with its key.
		/// </summary>
		public virtual Entry tryGetEntry(String key) {
			if (hasKey(key)) {
				return new Entry(key, castElem(map.get(key)));
			}
			else {
				return null;
			}
		}
		/// <summary>
		/// The array is sized from map.size() and filled in the record's iteration order.
		/// </summary>
		public virtual Entry[] getAll() {
			Entry[] arr = new Entry[map.size()];
			int fillix = 0;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext()) {
				schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
				arr[fillix++] = new Entry(entry.key, castElem(entry.value));
			}
			return arr;
		}
		public virtual CoreTblRef[] getAllValues() {
			CoreTblRef[] arr = new CoreTblRef[map.size()];
			int fillix = 0;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext()) {
				Object val = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next()).value;
				arr[fillix++] = castElem(val);
			}
			return arr;
		}
		public virtual CEnvParams put(String key, CoreTblRef elem) {
			// Both key and value must be non-null, so no entry added here has a null key or value.
			schema.runtime.err.SchemaException.ensure(
				(elem != null) && 
				(key != null));
			return new CEnvParams(map.put(key, elem));
		}
		public virtual CEnvParams remove(String key) {
			schema.runtime.err.SchemaException.ensure(key != null);
			return new CEnvParams(map.removeKey(key));
		}
		public virtual int size() {
			return map.size();
		}
		public override String ToString() {
			Entry[] arr = getAll();
			StringBuilder buf = new StringBuilder();
			buf.Append("[");
			for (int ix = 0; ix<arr.Length; ix++) {
				buf.Append(arr[ix].key+" = "+arr[ix].value);
				// The separator goes after every pair except the last, e.g. "[a = x, b = y]".
				if (ix <size()-1) {
					buf.Append(", ");
				}
			}
			buf.Append("]");
			return buf.ToString();
		}
		public override int GetHashCode() {
			if (hash == 0) {
				// This local shadows the field; only the final assignment below writes the cache.
				int hash = 1;
				java.util.Iterator iter = map.iterator();
				while (iter.hasNext()) {
					schema.runtime.@internal.datatypes.ObjectRecord.Entry entry = (schema.runtime.@internal.datatypes.ObjectRecord.Entry) iter.next();
					int result1 = entry.key.GetHashCode();
					Object obj = entry.value;
					int result2 = (obj is String)? ((String) obj).GetHashCode(): obj.GetHashCode();
					// Each entry XORs in valueHash | ~keyHash, since ^ binds tighter than |; e.g.
					// key hash 5 and value hash 2 give ~5 = -6, -6 | 2 = -6, and 1 ^ -6 = -5.
					hash ^= (result2 | result1 ^ -1);
				}
				// A computed zero is swapped for TYPE_HASH so the zero check above still means not
				// yet computed.
				this.hash = (hash != 0)? hash: TYPE_HASH;
			}
			return this.hash;
		}

	}
}
