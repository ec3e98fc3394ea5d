/*
 * Provides an immutable map from string keys to UFEntityName values, backed by an ObjectRecord.
 * EMPTY and the public constructor start from ObjectRecord.ZERO. put and remove check their
 * arguments and wrap the record returned by the edit in a new dictionary. Lookups go through
 * hasKey, tryGet and tryGetEntry, while getAll and getAllValues copy the contents into new arrays
 * in the record's iteration order. Equality and the cached hash both ignore that order.
 */
using System;

using ocean.common;

using schema.runtime.err;

using schema.runtime.datatypes;

using schema.runtime.@internal.datatypes;

using schema.runtime;

namespace genrap.ufn.intf.types  {
	public class UFEntityDict:ImmObject {
		
		public static readonly UFEntityDict EMPTY = new UFEntityDict();
		
		const int TYPE_HASH = 1659527082;
		
		/// <summary>
		/// Key and value pair handed out by tryGetEntry and getAll; a new one is built on each call
		/// rather than stored in the map.
		/// </summary>
		public sealed class Entry {
			public readonly String key;
			public readonly UFEntityName value;
			public Entry(String key, UFEntityName value) {
				this.key = key;
				this.value = value;
			}

			public Object MemberwiseClone() /* throws CloneNotSupportedException */ {
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}

			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override System.String ToString() {
				return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			}
		}
		
		readonly ObjectRecord map;
		int hash;
		
		UFEntityDict(ObjectRecord map) {
			this.hash=0;
			this.map = map;
		}
		
		public UFEntityDict() : this(ObjectRecord.ZERO) {}

		public virtual bool eq(UFEntityDict obj) {
			if (obj == null) return false;
			if ((Object)this == (Object)obj) return true;
			// If the sizes match and every key of this map is found in the other with an equal
			// value, both hold the same pairs, whatever order each iterates in.
			if (map.size() != obj.map.size()) return false;
			var it = map.iterator();
			while (it.hasNext()) {
				var entry = (ObjectRecord.Entry)it.next();
				var otherEntry = obj.tryGetEntry(entry.key);
				if (otherEntry == null) return false;
				if (!eqElem(castElem(entry.value), otherEntry.value))
					return false;
			}
			return true;
		}
		
		// #region equality functions
		
		static bool eqElem(UFEntityName o1, UFEntityName o2) {
			return (o1==null ? o2==null : o2!=null && o1.eq(o2));
		}
		
		// #endregion
		
		public override bool Equals(Object obj) {
			return (obj is UFEntityDict) && this.eq((UFEntityDict)obj);
		}

		public virtual bool hasKey(String key) { 
			return map.hasField(key); 
		}

		static UFEntityName castElem(Object obj) { 
			return (UFEntityName)obj;
		}

		public virtual UFEntityName tryGet(String key) { 
			return (UFEntityName)(Object)map.get(key); 
		}
		
		/// <summary>
		/// Checks hasKey first, so an absent key yields null rather than an entry with a null
		/// value.
		/// </summary>
		public virtual Entry tryGetEntry(String key) { 
			if (hasKey(key))
				return new Entry(key, castElem((object)map.get(key))); 
			else
				return null;
		}

		public virtual Entry[] getAll() {
			var n = map.size();
			// The array is sized from size() before iterating, and one slot is filled per stored
			// pair.
			var arr = new Entry[n]; {
				var i = 0;
				var mapIt = map.iterator();
				while (mapIt.hasNext()) {
					var entry = (ObjectRecord.Entry)mapIt.next();
					arr[i++] = new Entry(entry.key, castElem((object)entry.value));
				}
			}
			return arr;
		}

		public virtual UFEntityName[] getAllValues() {
			var n = map.size();
			var arr = new UFEntityName[n]; {
				var i = 0;
				var mapIt = map.iterator();
				while (mapIt.hasNext()) {
					Object value = ((ObjectRecord.Entry)mapIt.next()).value;
					arr[i++] = castElem(value);
				}
			}
			return arr;
		}

		public virtual UFEntityDict put(String key, UFEntityName elem) {
			SchemaException.ensure(elem != null && key != null);
			return new UFEntityDict(map.put(key, elem));
		}

		public virtual UFEntityDict remove(String key) { 
			SchemaException.ensure(key != null);
			return new UFEntityDict(map.removeKey(key));
		}

		public virtual int size() { 
			return map.size(); 
		}
		
		public override String ToString() {
			var arr = getAll();
			var buf = new System.Text.StringBuilder();
			buf.Append("[");
			for (var i = 0; i < arr.Length; i++) {
				buf.Append(arr[i].key.ToString() + " = " + arr[i].value);
				// No separator follows the last pair; an empty dictionary prints as [].
				if (i < size()-1) buf.Append(", ");
			}
			buf.Append("]");
			return buf.ToString();
		}
		
		public override int GetHashCode() {
			if (hash == 0) {
				var h = 1;
				var it = map.iterator();
				while (it.hasNext()) {
					var e = (ObjectRecord.Entry)it.next();
					var khash = com.ms.vjsharp.lang.StringImpl.hashCode(e.key);
					var evalue = e.value;
					var ehash = evalue is String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)evalue) : com.ms.vjsharp.lang.ObjectImpl.hashCode(evalue);
					// Since ^ binds tighter than |, each pair contributes ehash | ~khash.
					// Combining the pairs with XOR makes the result independent of iteration
					// order, in line with eq.
					h = h ^ (ehash | khash ^ -1);
				}
				// A zero result is swapped for TYPE_HASH so that zero keeps meaning not yet
				// computed.
				hash = h==0 ? TYPE_HASH : h;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
	}
}
