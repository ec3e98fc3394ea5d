/*
 * Keeps an immutable map from string keys to UFUserDefExprIndexElem values, and each element is
 * stored under the key its own getKey reports. put and remove do not change the receiver: they
 * return a new index around the record that ObjectRecord.put or removeKey yields. create hands out
 * the shared EMPTY instance. tryGet, hasKey and getAll serve lookups, and eq reuses tryGet to
 * match entries by key. Equality and the cached hash both ignore iteration order, so two indexes
 * built in different orders from the same key and element pairs compare and hash alike.
 */
using System;
using schema.runtime;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
namespace genrap.ufscomp.types {
	public class UFUserDefExprIndex : schema.runtime.datatypes.ImmObject {
		//{{{ Constants .................................
		public static readonly UFUserDefExprIndex EMPTY = new UFUserDefExprIndex();
		private const int TYPE_HASH = -1696418444;
		//}}} Constants .................................
		//{{{ Variables .................................
		private readonly ObjectRecord map;
		/// <summary>
		/// Zero means the hash has not been computed yet; see GetHashCode.
		/// </summary>
		private int hash;
		//}}} Variables .................................
		//{{{ Constructors ..............................
		private UFUserDefExprIndex(ObjectRecord map) {
			hash = 0;
			this.map = map;
		}
		private UFUserDefExprIndex() : this(ObjectRecord.ZERO) {
		}
		//}}} Constructors ..............................
		//{{{ Factory methods ...........................
		public static UFUserDefExprIndex create() {
			return EMPTY;
		}
		//}}} Factory methods ...........................
		//{{{ Eq ........................................
		public virtual bool eq(UFUserDefExprIndex obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			// Indexes of different sizes are never equal. With equal sizes the loop only has to
			// check one direction: if every key of this index finds an equal element in obj, then
			// no key of obj is left over.
			if (map.size() != obj.map.size()) return false;

			java.util.Iterator iter = map.iterator();
			while (iter.hasNext()) {
				Object value_Renamed = ((ObjectRecord.Entry)iter.next()).value;
				UFUserDefExprIndexElem objElem = castElem(value_Renamed);
				// Looks the element up in obj by this element's own key; a null result counts as a
				// missing key.
				UFUserDefExprIndexElem elem1 = obj.tryGet(getKey(objElem));
				if (elem1 == null) return false;
				if (!eqElem(objElem, elem1)) return false;
			}
			return true;
		}
		private static bool eqElem(UFUserDefExprIndexElem o1, UFUserDefExprIndexElem o2) {
			// Two nulls count as equal; otherwise the element's eq decides, and it checks both key
			// and value.
			return o1 == null ? o2 == null : o1.eq(o2);
		}
		//}}} Eq ........................................
		//{{{ Equals ....................................
		public override bool Equals(Object obj) {
			return (obj is UFUserDefExprIndex) && eq(((UFUserDefExprIndex)obj));
		}
		//}}} Equals ....................................
		//{{{ Has key ...................................
		public virtual bool hasKey(System.String key) {
			return map.hasField(key);
		}
		//}}} Has key ...................................
		//{{{ Get .......................................
		private static UFUserDefExprIndexElem castElem(Object obj) {
			return (UFUserDefExprIndexElem)obj;
		}
		public virtual UFUserDefExprIndexElem tryGet(System.String key) {
			// The cast throws if the record holds a non-element under this key. ObjectRecord.get
			// decides what an absent key returns, and eq treats null as absent.
			return (UFUserDefExprIndexElem)map.get(key);
		}
		public virtual UFUserDefExprIndexElem[] getAll() {
			// The array is sized from map.size() and filled in the order map.iterator yields the
			// entries.
			UFUserDefExprIndexElem[] result = new UFUserDefExprIndexElem[map.size()];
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
		public virtual UFUserDefExprIndex put(UFUserDefExprIndexElem elem) {
			// Both the element and its key must be non-null, because the key becomes the record
			// field.
			SchemaException.ensure(elem != null && getKey(elem) != null);
			// ObjectRecord.put decides what happens to an entry already filed under the same key.
			return new UFUserDefExprIndex(map.put(getKey(elem), elem));
		}
		private System.String getKey(UFUserDefExprIndexElem elem) {
			return elem.getKey();
		}
		//}}} Add .......................................
		//{{{ Remove ....................................
		public virtual UFUserDefExprIndex remove(System.String key) {
			// ObjectRecord.removeKey decides the outcome for a key that is not present.
			SchemaException.ensure(key != null);
			return new UFUserDefExprIndex(map.removeKey(key));
		}
		//}}} Remove ....................................
		//{{{ toString ..................................
		public override System.String ToString() {
			UFUserDefExprIndexElem[] origEls = getAll();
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
				// An empty index XORs nothing and ends at 0, as can an index whose element hashes
				// cancel out; either stores TYPE_HASH instead, which keeps 0 free to mean not
				// computed.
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
