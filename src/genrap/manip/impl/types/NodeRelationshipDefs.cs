/*
 * Holds an immutable string-keyed map of NodeRelationship values on top of an ObjectRecord.
 * Lookups read the record directly, while getAll and getAllValues copy its entries into arrays in
 * iterator order. put and remove never change the receiver. Instead they return a new instance
 * wrapping the record that the ObjectRecord call produced. Equality compares the maps entry by
 * entry through NodeRelationship.eq, and the hash is computed once and then cached in a field.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.@internal;
using ocean.common;
using java.lang;
using java.util;


namespace genrap.manip.impl.types
{
	public class NodeRelationshipDefs : ImmObject {
		public static readonly NodeRelationshipDefs EMPTY = new NodeRelationshipDefs();
		/// <summary>
		/// The static constructor runs after the field initializer above, so EMPTY ends up as the
		/// instance built here over ObjectRecord.ZERO.
		/// </summary>
		static NodeRelationshipDefs() {
			EMPTY = new NodeRelationshipDefs(ObjectRecord.ZERO);
		}
		
		/// <summary>
		/// Key and value pair that tryGetEntry and getAll build fresh on each call.
		/// </summary>
		public sealed class Entry {
			public readonly System.String key;
			public readonly genrap.manip.impl.types.NodeRelationship value;
			
			public Entry(System.String key,genrap.manip.impl.types.NodeRelationship value) {
				this.key = key;
				this.value = value;
			}
		}
		private const int TYPE_HASH = -899420760;
		readonly ObjectRecord map;
		
		/// <summary>
		/// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0.
		/// </summary>
		int hash;
		
		NodeRelationshipDefs(ObjectRecord map) {
			this.hash = 0;
			this.map = map;
		}
		
		public NodeRelationshipDefs() : this(ObjectRecord.ZERO) {
		}
		
		public virtual bool eq(NodeRelationshipDefs obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Once sizes are equal, finding every key of this map in obj with an equal value means
			// both hold the same entries, so no reverse pass is needed.
			if (this.map.size() != obj.map.size()) {
				return false;
			}
			Iterator it = this.map.iterator();
			while (it.hasNext()) {
				ObjectRecord.Entry entry1 = (ObjectRecord.Entry)it.next();
				NodeRelationshipDefs.Entry entry2 = obj.tryGetEntry(entry1.key);
				if (entry2 == null) {
					return false;
				}
				if (!eqElem(this.castElem(entry1.value),entry2.value)) {
					return false;
				}
			}
			return true;
		}
		
		/// <summary>
		/// Null-aware comparison: two nulls are equal and a single null is not; otherwise
		/// NodeRelationship.eq decides.
		/// </summary>
		static bool eqElem(genrap.manip.impl.types.NodeRelationship o1,genrap.manip.impl.types.NodeRelationship o2) {
			return o1 != null ? o2 != null && o1.eq(o2):o2 == null;
		}
		
		public override bool Equals(System.Object obj) {
			if (obj is NodeRelationshipDefs) {
				if (this.eq(((NodeRelationshipDefs)obj))) {
					return true;
				}
			}
			return false;
		}
		
		public virtual bool hasKey(System.String key) {
			return this.map.hasField(key);
		}
		
		genrap.manip.impl.types.NodeRelationship castElem(System.Object obj) {
			return (genrap.manip.impl.types.NodeRelationship)obj;
		}
		
		public virtual genrap.manip.impl.types.NodeRelationship tryGet(System.String key) {
			return ((genrap.manip.impl.types.NodeRelationship)this.map.get(key));
		}
		
		public virtual NodeRelationshipDefs.Entry tryGetEntry(System.String key) {
			// Returns null for an absent key instead of building an Entry.
			if (this.hasKey(key)) {
				return new NodeRelationshipDefs.Entry(key, this.castElem(this.map.get(key)));
			}
			return null;
		}
		
		public virtual NodeRelationshipDefs.Entry[] getAll() {
			// The array is sized from the map and filled in iterator order.
			NodeRelationshipDefs.Entry[] arr = new NodeRelationshipDefs.Entry[this.map.size()];
			int index = 0;
			Iterator it = this.map.iterator();
			while (it.hasNext()) {
				ObjectRecord.Entry entry1 = (ObjectRecord.Entry)it.next();
				arr[index++] = new NodeRelationshipDefs.Entry(entry1.key, this.castElem(entry1.value));
			}
			return arr;
		}
		
		public virtual genrap.manip.impl.types.NodeRelationship[] getAllValues() {
			genrap.manip.impl.types.NodeRelationship[] arr = new genrap.manip.impl.types.NodeRelationship[this.map.size()];
			int index = 0;
			Iterator it = this.map.iterator();
			while (it.hasNext()) {
				System.Object elem1 = ((ObjectRecord.Entry)it.next()).value;
				arr[index++] = this.castElem(elem1);
			}
			return arr;
		}
		
		public virtual NodeRelationshipDefs put(System.String key,genrap.manip.impl.types.NodeRelationship elem) {
			// A null key or value is refused before anything is built; the receiver stays
			// unchanged and the caller receives a new instance.
			SchemaException.ensure(elem != null && key != null);
			return new NodeRelationshipDefs(this.map.put(key, elem));
		}
		
		public virtual NodeRelationshipDefs remove(System.String key) {
			SchemaException.ensure(key != null);
			return new NodeRelationshipDefs(this.map.removeKey(key));
		}
		
		public virtual int size() {
			return this.map.size();
		}
		
		public override System.String ToString() {
			NodeRelationshipDefs.Entry[] all = this.getAll();
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			// For entries a to x and b to y this yields "[a = x, b = y]"; the separator is skipped
			// after the last entry.
			for (int i = 0; i < all.Length; i++) {
				sb.append(all[i].key + " = " + all[i].value);
				if (i < this.size() - 1) {
					sb.append(", ");
				}
			}
			sb.append("]");
			return sb.ToString();
		}
		
		public override int GetHashCode() {
			if (this.hash == 0) {
				int hsh = 1;
				Iterator it = this.map.iterator();
				while (it.hasNext()) {
					ObjectRecord.Entry entry1 = (ObjectRecord.Entry)it.next();
					int keyHash = com.ms.vjsharp.lang.StringImpl.hashCode(entry1.key);
					global::System.Object value = entry1.value;
					int valHash = value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
					// Each entry contributes valHash OR the inverted keyHash, and XOR folds these
					// in, so the result does not depend on iteration order.
					hsh ^= valHash | ~keyHash;
				}
				// A zero result is replaced by TYPE_HASH so a stored hash is never mistaken for
				// "not yet computed".
				this.hash = hsh != 0 ? hsh : TYPE_HASH;
			}
			return this.hash;
		}
	}
}
