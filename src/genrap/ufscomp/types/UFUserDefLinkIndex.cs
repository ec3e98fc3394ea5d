/*
 * Keeps an immutable map from string keys to UFUserDefLinkIndexElem values, and each element is
 * stored under the key its own getKey reports. put and remove return a new index around the record
 * that ObjectRecord.put or removeKey yields and leave the receiver unchanged. create returns the
 * shared EMPTY instance. tryGet, hasKey and getAll serve lookups, and eq reuses tryGet to pair up
 * entries by key. Both equality and the cached hash ignore iteration order, so indexes built in
 * different orders from the same pairs compare and hash alike.
 */
using System;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.ufscomp.types {
	public class UFUserDefLinkIndex : schema.runtime.datatypes.ImmObject {
		//{{{ Constants .................................
		public static readonly UFUserDefLinkIndex EMPTY = new UFUserDefLinkIndex();
		private const int TYPE_HASH = 483506831;
		//}}} Constants .................................
		//{{{ Variables .................................
		private readonly ObjectRecord map;
		/// <summary>
		/// Zero means the hash has not been computed yet; see GetHashCode.
		/// </summary>
		private int hash;
		//}}} Variables .................................
		//{{{ Constructors ..............................
		private UFUserDefLinkIndex(ObjectRecord map) {
			hash = 0;
			this.map = map;
		}
		private UFUserDefLinkIndex() : this(ObjectRecord.ZERO) {
		}
		//}}} Constructors ..............................
		//{{{ Factory methods ...........................
		public static UFUserDefLinkIndex create() {
			return EMPTY;
		}
		//}}} Factory methods ...........................
		//{{{ Eq ........................................
		public virtual bool eq(UFUserDefLinkIndex obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			// Different sizes rule out equality. Equal sizes let the loop check one direction
			// only: once every key here finds an equal element in obj, obj cannot hold an extra
			// key.
			if (map.size() != obj.map.size()) return false;

			java.util.Iterator iter = map.iterator();
			while (iter.hasNext()) {
				Object value_Renamed = ((ObjectRecord.Entry)iter.next()).value;
				UFUserDefLinkIndexElem objElem = castElem(value_Renamed);
				// Finds the matching element in obj by this element's own key; null counts as a
				// missing key.
				UFUserDefLinkIndexElem elem1 = obj.tryGet(getKey(objElem));
				if (elem1 == null) return false;
				if (!eqElem(objElem, elem1)) return false;
			}
			return true;
		}
		private static bool eqElem(UFUserDefLinkIndexElem o1, UFUserDefLinkIndexElem o2) {
			// Two nulls count as equal; otherwise the element's eq decides, and it compares both
			// key and value.
			return o1 == null ? o2 == null : o1.eq(o2);
		}
		//}}} Eq ........................................
		//{{{ Equals ....................................
		public override bool Equals(Object obj) {
			return (obj is UFUserDefLinkIndex) && eq(((UFUserDefLinkIndex)obj));
		}
		//}}} Equals ....................................
		//{{{ Has key ...................................
		public virtual bool hasKey(System.String key) {
			return map.hasField(key);
		}
		//}}} Has key ...................................
		//{{{ Get .......................................
		private static UFUserDefLinkIndexElem castElem(Object obj) {
			return (UFUserDefLinkIndexElem)obj;
		}
		public virtual UFUserDefLinkIndexElem tryGet(System.String key) {
			// The cast throws if the record holds a non-element under this key. ObjectRecord.get
			// decides what an absent key returns, and eq treats null as absent.
			return (UFUserDefLinkIndexElem)map.get(key);
		}
		public virtual UFUserDefLinkIndexElem[] getAll() {
			// The array is sized from map.size() and filled in the order map.iterator yields the
			// entries.
			UFUserDefLinkIndexElem[] result = new UFUserDefLinkIndexElem[map.size()];
			int i = 0;
			java.util.Iterator iter = map.iterator();
			while (iter.hasNext()) {
				Object obj = ((ObjectRecord.Entry)iter.next()).value;
				result[i++] = castElem(obj);
			}
			return result;
		}
		//}}} Get .......................................
		//{{{ Count .....................................
		public virtual int size() {
			return map.size();
		}
		//}}} Count .....................................
		//{{{ Add .......................................
		public virtual UFUserDefLinkIndex put(UFUserDefLinkIndexElem elem) {
			// Both the element and its key must be non-null, because the key becomes the record
			// field.
			SchemaException.ensure(elem != null && getKey(elem) != null);
			// ObjectRecord.put decides what happens to an entry already filed under the same key.
			return new UFUserDefLinkIndex(map.put(getKey(elem), elem));
		}
		private System.String getKey(UFUserDefLinkIndexElem elem) {
			return elem.getKey();
		}
		//}}} Add .......................................
		//{{{ Remove ....................................
		public virtual UFUserDefLinkIndex remove(System.String key) {
			// ObjectRecord.removeKey decides the outcome for a key that is not present.
			SchemaException.ensure(key != null);
			return new UFUserDefLinkIndex(map.removeKey(key));
		}
		//}}} Remove ....................................
		//{{{ toString ..................................
		public override System.String ToString() {
			UFUserDefLinkIndexElem[] origEls = getAll();
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("[");
			// Example: entries x and y give "[x, y]", and an empty index gives "[]".
			for (int i = 0; i < origEls.Length; i++) {
				sb.Append(origEls[i]);
				if (i < size() - 1) {
					sb.Append(", ");
				}
			}
			sb.Append("]");
			return sb.ToString();
		}
		//}}} toString ..................................
		//{{{ hashCode ..................................
		public override int GetHashCode() {
			if (hash == 0) {
				// Starts from hash, which is 0 inside this branch, and XORs in each element's
				// hash, so the order of entries does not affect the result.
				int result = hash;
				java.util.Iterator iter = map.iterator();
				while (iter.hasNext()) {
					Object obj = ((ObjectRecord.Entry)iter.next()).value;
					result = result ^ obj.GetHashCode();
				}
				// An empty index XORs nothing and ends at 0, as can one whose element hashes
				// cancel out; both store TYPE_HASH, which keeps 0 reserved for not computed.
				hash = result == 0 ? TYPE_HASH : result;
			}
			return hash;
		}
		//}}} hashCode ..................................
		//{{{ clone .....................................
		public virtual Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
		//}}} clone .....................................
	}
}
