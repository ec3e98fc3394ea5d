/*
 * Immutable attribute description pairing a name string with an XMLType, both required non-null by
 * create and by the two set-methods, which return new instances. Equality compares names by value
 * and types through XMLType.eq, and the hash is computed from the same fields and cached.
 * XSDAttributes uses the name as its map key.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.odl.intf.types.erschema
{
	public class XSDAttribute: schema.runtime.datatypes.ImmObject
	{
		const int TYPE_HASH = 1190306803;
		int hash;
		readonly String name;
		readonly XMLType xmlType;
		private XSDAttribute(String name, XMLType xmlType) {
            hash = 0;
			this.name = name; 
			this.xmlType = xmlType;
		}
		public static XSDAttribute create(String name, XMLType xmlType) {
			SchemaException.ensure(name != null);
			SchemaException.ensure(xmlType != null);
			return new XSDAttribute(name, xmlType);
		}
		public virtual String getName() { return this.name; }
		public virtual XMLType getXmlType() { return this.xmlType; }
		public virtual XSDAttribute setName(String name) {
			SchemaException.ensure(name != null);
			return new XSDAttribute(name, this.xmlType);
		}
		public virtual XSDAttribute setXmlType(XMLType xmlType) {
			SchemaException.ensure(xmlType != null);
			return new XSDAttribute(this.name, xmlType);
		}
		public override bool Equals(Object obj) { return ((obj is XSDAttribute) && eq((XSDAttribute)obj)); }
		public virtual bool eq(XSDAttribute obj) {
			if (obj==null) return false;
			if (this==obj) return true;
			return (
				eqName(this, obj) &&
				eqXmlType(this, obj));
		}
		private static bool eqName(XSDAttribute o1, XSDAttribute o2) { 
			String v1 = o1.getName();
			String v2 = o2.getName();
			if (v1 == null) { return v2 == null;} else if (v2 == null) { return false; }
			return v1 == v2 || v1.Equals(v2);
		}
		private static bool eqXmlType(XSDAttribute o1, XSDAttribute o2) { 
			XMLType v1 = o1.getXmlType();
			XMLType v2 = o2.getXmlType();
			if (v1 == null) { return v2 == null;} else if (v2 == null) { return false; }
			// Uses XMLType.eq rather than Equals, with reference equality as a shortcut.
			return v1 == v2 || v1.eq(v2);
		}
		public override String ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("name=");
			sb.Append(getName());
			sb.Append(", ");
			sb.Append("xmlType=");
			sb.Append(getXmlType());
			sb.Append("}");
			return (sb).ToString();
		}
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// Both fields are dereferenced without checks; create and the setters reject null,
				// so they are never null here.
				h ^= name.GetHashCode() + -605825061;
				h ^= xmlType.GetHashCode() + -54472543;
				// A computed zero becomes TYPE_HASH, since zero in hash means not yet computed.
				hash = (h==0) ? TYPE_HASH : h;
			}
			return hash;
		}
		public virtual Object MemberwiseClone() { return (base.MemberwiseClone()); }	}
}
