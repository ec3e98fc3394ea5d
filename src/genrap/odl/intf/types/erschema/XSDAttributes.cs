/*
 * Immutable map of XSDAttribute values keyed by attribute name, stored in an ObjectRecord. create
 * returns the shared EMPTY instance, and put and remove return new maps built from the record
 * call's result. Two maps are equal when their sizes match and each attribute here has an equal
 * attribute under the same name in the other. The hash XORs the element hashes, so it does not
 * depend on iteration order.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.odl.intf.types.erschema
{
	public class XSDAttributes: schema.runtime.datatypes.ImmObject
	{
		public static readonly XSDAttributes EMPTY = new XSDAttributes();
		const int TYPE_HASH = -1755194656;
		readonly ObjectRecord map;
		int hash;
		private XSDAttributes(ObjectRecord map) {
			hash = 0;
			this.map = map;
		}
		private XSDAttributes(): this(ObjectRecord.ZERO) { }
		public static XSDAttributes create() {
			return EMPTY;
		}
		public virtual bool eq(XSDAttributes obj) {
			XSDAttributes self = this;
			if (obj==null) return false;
			if (this==obj) return true;
			// Sizes are compared first so that the loop only needs to look up this map's entries
			// in obj.
			if (map.size() != obj.map.size()) return false;
			java.util.Iterator e = map.iterator();
			while (e.hasNext()) {
				Object elemB = ((ObjectRecord.Entry)e.next()).value;
				XSDAttribute elemA = castElem(elemB);
				// The lookup key is the attribute's name, so a name missing from obj ends the
				// comparison with false.
				XSDAttribute matchingElemB = obj.tryGet(self.getKey(elemA));
				if (matchingElemB == null) return false;
				if (!eqElem(elemA, matchingElemB)) return false;
			}
			return true;
		}
		private static bool eqElem(XSDAttribute o1, XSDAttribute o2) {
			if (o1 == null) return o2 == null;
			if (o2 == null) return false;
			return o1.eq(o2);
		}
		public override bool Equals(Object obj) { return ((obj is XSDAttributes) && eq((XSDAttributes)obj)); }
		public virtual bool hasKey(String key) { 
			return map.hasField(key);
		}
		static XSDAttribute castElem(Object obj) {
			return (XSDAttribute)obj;
		}
		public virtual XSDAttribute tryGet(String key) { 
			return (XSDAttribute)map.get(key);
		}
		public virtual XSDAttribute[] getAll() { 
			XSDAttribute[] arr = new XSDAttribute[map.size()];
			int i = 0;
			java.util.Iterator it = map.iterator();
			while (it.hasNext()) {
				Object el = ((ObjectRecord.Entry)it.next()).value;
				arr[i++] = castElem(el);
			}
			return arr;
		}
		public virtual int size() { return map.size(); }
		public virtual XSDAttributes put(XSDAttribute elem) {
			XSDAttributes self = this;
			// The element must have a non-null name because the name is the map key.
			SchemaException.ensure(elem != null && self.getKey(elem) != null);
			return new XSDAttributes(this.map.put(self.getKey(elem), elem));
		}
		String getKey(XSDAttribute elem) {
			return elem.getName();
		}
		public virtual XSDAttributes remove(String key) {
			SchemaException.ensure(key != null);
			return new XSDAttributes(this.map.removeKey(key));
		}
		public override String ToString() {
			XSDAttribute[] arr = getAll();
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			for (int i = 0; i < arr.Length; i++) {
				sb.Append(arr[i]);
				// The separator test uses size(), which equals arr.Length because getAll sizes the
				// array from map.size().
				if (i < size() - 1) { sb.Append(", "); }
			}
			sb.Append("]");
			return (sb).ToString();
		}
		public override int GetHashCode() {
			if (hash == 0) {
				// hash is zero inside this branch, so h starts at zero; an empty map thus ends
				// with h = 0 and is stored as TYPE_HASH.
				int h = hash;
				java.util.Iterator it = map.iterator();
				while (it.hasNext()) {
					Object el = ((ObjectRecord.Entry)it.next()).value;
					h ^= el.GetHashCode();
				}
				hash = (h==0) ? TYPE_HASH : h;
			}
			return hash;
		}
		public virtual Object MemberwiseClone() { return (base.MemberwiseClone()); }	}
}
