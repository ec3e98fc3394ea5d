/*
 * Holds an XPath name test as one of three variants: 0 is the wildcard with no payload, 1 wraps an
 * XPathQName and 2 wraps a String. Both constructors are private, so instances come only from the
 * static factories. Callers check the variant with an is-method before calling the matching
 * as-method, which fails through SchemaException.ensure otherwise.
 */
using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.odl.intf.types.erschema
{
	public class XPathNameTest: schema.runtime.datatypes.ImmObject
	{
		const int TYPE_HASH = 769218938;
		int hash;
		/// <summary>
		/// Single shared wildcard returned by createAll, so eq matches wildcards by reference.
		/// </summary>
		static readonly XPathNameTest CONST_ALL = new XPathNameTest(0);
		readonly int variant;
		readonly Object value;
		private XPathNameTest(int variant) {
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private XPathNameTest(int variant, Object value) {
            hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static XPathNameTest createAll() {
			return (CONST_ALL);
		}
		public static XPathNameTest createQName(XPathQName value) {
			return (new XPathNameTest(1, value));
		}
		public static XPathNameTest createNcName(String value) {
			return (new XPathNameTest(2, value));
		}
		public static XPathNameTest mkQName(String namespaceOrNull, String name) {
			return createQName(XPathQName.create(namespaceOrNull, name));
		}
		public virtual bool isAll() { return (this.variant == 0); }
		public virtual bool isQName() { return (this.variant == 1); }
		public virtual XPathQName asQName() { 
			SchemaException.ensure(isQName());
			return (XPathQName)this.value;
		}
		public virtual bool isNcName() { return (this.variant == 2); }
		public virtual String asNcName() { 
			SchemaException.ensure(isNcName());
			return (value).ToString();
		}
		public virtual void match() {
			if (isAll()) { } else 
			if (isQName()) { } else 
			if (isNcName()) { } else 
				throw Err.errM(this);
		}
		public virtual void matchUnpack() {
			if (isAll()) { } else 
			if (isQName()) { asQName(); } else 
			if (isNcName()) { asNcName(); } else 
				throw Err.errM(this);
		}
		public override String ToString() {
			if (isAll()) {
				return ("all");
			} else if (isQName()) {
				return ("qName(" + asQName() + ")");
			} else if (isNcName()) {
				return ("ncName(" + asNcName() + ")");
			} else
				throw SchemaException.err();
		}
		public virtual bool eq(XPathNameTest obj) {
			if (obj==null) return false;
			if (this==obj) return true;
			return (
				this.variant == obj.variant &&
				(this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)));
		}
		public override bool Equals(Object obj) { return ((obj is XPathNameTest) && eq((XPathNameTest)obj)); }
		public override int GetHashCode() {
			if (hash == 0) {
				// Seeds per variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, 2 gives
				// 2*(-77)+1601 = 1447; the wildcard then XORs in TYPE_HASH in place of a payload
				// hash.
				int h = this.variant * (variant - 79) + 1601;
				if (this.value != null)
					h ^= this.value.GetHashCode();
				else
					h ^= TYPE_HASH;
				// Zero means not yet computed, so a computed zero is stored as TYPE_HASH to keep
				// the cache effective.
				this.hash = (h==0) ? TYPE_HASH : h;
			}
			return this.hash;
		}
		public virtual Object MemberwiseClone() { return (base.MemberwiseClone()); }	}
}
