/*
 * Immutable pair of a flag and a non-null XPathSteps list, built through create and changed only
 * through the set-methods, which return new instances. Equality compares the flag and then the
 * steps through XPathSteps.eq, and the hash mixes the same two fields and caches the result.
 */
using System;
using System.Text;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.odl.intf.types.erschema
{
	public class XPathPath: schema.runtime.datatypes.ImmObject
	{
		const int TYPE_HASH = 1156722274;
		int hash;
		readonly bool isAllPrefixed;
		readonly XPathSteps steps;
		private XPathPath(bool isAllPrefixed, XPathSteps steps) {
            hash = 0;
			this.isAllPrefixed = isAllPrefixed; 
			this.steps = steps;
		}
		public static XPathPath create(bool isAllPrefixed, XPathSteps steps) {
			SchemaException.ensure(true);
			// steps must be non-null because GetHashCode calls steps.GetHashCode without a null
			// check; setSteps keeps the same rule.
			SchemaException.ensure(steps != null);
			return new XPathPath(isAllPrefixed, steps);
		}
		public virtual bool getIsAllPrefixed() { return this.isAllPrefixed; }
		public virtual XPathSteps getSteps() { return this.steps; }
		public virtual XPathPath setIsAllPrefixed(bool isAllPrefixed) {
			SchemaException.ensure(true);
			return new XPathPath(isAllPrefixed, this.steps);
		}
		public virtual XPathPath setSteps(XPathSteps steps) {
			SchemaException.ensure(steps != null);
			return new XPathPath(this.isAllPrefixed, steps);
		}
		public override bool Equals(Object obj) { return ((obj is XPathPath) && eq((XPathPath)obj)); }
		public virtual bool eq(XPathPath obj) {
			if (obj==null) return false;
			if (this==obj) return true;
			return (
				eqIsAllPrefixed(this, obj) &&
				eqSteps(this, obj));
		}
		private static bool eqIsAllPrefixed(XPathPath o1, XPathPath o2) { 
			bool v1 = o1.getIsAllPrefixed();
			bool v2 = o2.getIsAllPrefixed();
			return (v1 == v2); 
		}
		private static bool eqSteps(XPathPath o1, XPathPath o2) { 
			XPathSteps v1 = o1.getSteps();
			XPathSteps v2 = o2.getSteps();
			if (v1 == null) { return v2 == null;} else if (v2 == null) { return false; }
			// Reference equality is tried first as a shortcut before XPathSteps.eq.
			return v1 == v2 || v1.eq(v2);
		}
		public override String ToString() {
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("isAllPrefixed=");
			sb.Append(getIsAllPrefixed() ? "true" : "false");
			sb.Append(", ");
			sb.Append("steps=");
			// Appends the steps through their own ToString, giving for example
			// {isAllPrefixed=true, steps=[a, b]}.
			sb.Append(getSteps());
			sb.Append("}");
			return (sb).ToString();
		}
		public override int GetHashCode() {
			if (hash == 0) {
				int h = TYPE_HASH;
				// The two flag constants are bitwise complements (~1193326439 = -1193326440), so a
				// true and a false path with the same steps differ in every bit of the final hash.
				h ^= ((!isAllPrefixed) ? 1193326439 : -1193326440);
				h ^= steps.GetHashCode() + -1595531305;
				// A computed zero is stored as TYPE_HASH so that zero keeps meaning not yet
				// computed.
				hash = (h==0) ? TYPE_HASH : h;
			}
			return hash;
		}
		public virtual Object MemberwiseClone() { return (base.MemberwiseClone()); }	}
}
