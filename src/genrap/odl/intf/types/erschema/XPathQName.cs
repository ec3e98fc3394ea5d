/*
 * Immutable qualified name with an optional namespace and a required name, made through create;
 * setName and setNamespace return new instances. Equality compares both strings by value, treating
 * two null namespaces as equal, and the cached hash covers the same two fields.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.odl.intf.types.erschema
{
	public class XPathQName: schema.runtime.datatypes.ImmObject
	{
		const int TYPE_HASH = 1498991615;
		int hash;
		readonly String namespace_;
		readonly String name;
		private XPathQName(String namespace_, String name) {
            hash = 0;
			this.namespace_ = namespace_; 
			this.name = name;
		}
		public static XPathQName create(String namespaceOrNull, String name) {
			// Only the name is checked; namespaceOrNull may stay null.
			SchemaException.ensure(name != null);
			return new XPathQName(namespaceOrNull, name);
		}
		public virtual String tryGetNamespace() { return this.namespace_; }
		public virtual String getName() { return this.name; }
		/// <summary>
		/// No check here, since a null namespace is allowed.
		/// </summary>
		public virtual XPathQName setNamespace(String namespaceOrNull) {
			return new XPathQName(namespaceOrNull, this.name);
		}
		public virtual XPathQName setName(String name) {
			SchemaException.ensure(name != null);
			return new XPathQName(this.namespace_, name);
		}
		public override bool Equals(Object obj) { return ((obj is XPathQName) && eq((XPathQName)obj)); }
		public virtual bool eq(XPathQName obj) {
			if (obj==null) return false;
			if (this==obj) return true;
			return (
				eqNamespace(this, obj) &&
				eqName(this, obj));
		}
		private static bool eqNamespace(XPathQName o1, XPathQName o2) { 
			String v1 = o1.tryGetNamespace();
			String v2 = o2.tryGetNamespace();
			// A null namespace equals only another null namespace; otherwise the strings are
			// compared by value.
			if (v1 == null) { return v2 == null;} else if (v2 == null) { return false; }
			return v1 == v2 || v1.Equals(v2);
		}
		private static bool eqName(XPathQName o1, XPathQName o2) { 
			String v1 = o1.getName();
			String v2 = o2.getName();
			if (v1 == null) { return v2 == null;} else if (v2 == null) { return false; }
			return v1 == v2 || v1.Equals(v2);
		}
		public override String ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("namespace=");
			// A missing namespace prints as the text null, for example {namespace=null,
			// name=item}.
			sb.Append(tryGetNamespace() ?? "null");
			sb.Append(", ");
			sb.Append("name=");
			sb.Append(getName());
			sb.Append("}");
			return (sb).ToString();
		}
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// A null namespace contributes the bare constant 2015939083, so it hashes like a
				// namespace whose hash code is zero.
				h ^= (namespace_ != null ? namespace_.GetHashCode() + 2015939083 : 2015939083);
				h ^= name.GetHashCode() + -605825061;
				hash = (h==0) ? TYPE_HASH : h;
			}
			return hash;
		}
		public virtual Object MemberwiseClone() { return (base.MemberwiseClone()); }	}
}
