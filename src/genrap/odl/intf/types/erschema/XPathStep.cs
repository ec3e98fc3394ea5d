/*
 * Holds one XPath step as either variant 0, which has no payload, or variant 1, wrapping an
 * XPathNameTest. The constructors are private, so instances come only from the two factories, and
 * variant 0 is one shared instance. asNameTest fails through SchemaException.ensure unless
 * isNameTest is true.
 */
using System;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
namespace genrap.odl.intf.types.erschema
{
	public class XPathStep: schema.runtime.datatypes.ImmObject
	{
		const int TYPE_HASH = 1156829449;
		int hash;
		static readonly XPathStep CONST_THISSTEP = new XPathStep(0);
		readonly int variant;
		readonly Object value;
		private XPathStep(int variant) {
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private XPathStep(int variant, Object value) {
            hash = 0;
			// Payload variants must carry a value; a null payload belongs only to variant 0.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static XPathStep createThisStep() {
			return (CONST_THISSTEP);
		}
		public static XPathStep createNameTest(XPathNameTest value) {
			return (new XPathStep(1, value));
		}
		public virtual bool isThisStep() { return (this.variant == 0); }
		public virtual bool isNameTest() { return (this.variant == 1); }
		public virtual XPathNameTest asNameTest() { 
			SchemaException.ensure(isNameTest());
			return (XPathNameTest)this.value;
		}
		public virtual void match() {
			if (isThisStep()) { } else 
			if (isNameTest()) { } else 
				throw Err.errM(this);
		}
		public virtual void matchUnpack() {
			if (isThisStep()) { } else 
			if (isNameTest()) { asNameTest(); } else 
				throw Err.errM(this);
		}
		public override String ToString() {
			if (isThisStep()) {
				return ("thisStep");
			} else if (isNameTest()) {
				return ("nameTest(" + asNameTest() + ")");
			} else
				throw SchemaException.err();
		}
		public virtual bool eq(XPathStep obj) {
			if (obj==null) return false;
			if (this==obj) return true;
			return (
				this.variant == obj.variant &&
				(this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value)));
		}
		public override bool Equals(Object obj) { return ((obj is XPathStep) && eq((XPathStep)obj)); }
		public override int GetHashCode() {
			if (hash == 0) {
				// Seeds: variant 0 gives 1601, which is then XORed with TYPE_HASH; variant 1 gives
				// 1*(-78)+1601 = 1523, XORed with the name test's hash.
				int h = this.variant * (variant - 79) + 1601;
				if (this.value != null)
					h ^= this.value.GetHashCode();
				else
					h ^= TYPE_HASH;
				this.hash = (h==0) ? TYPE_HASH : h;
			}
			return this.hash;
		}
		public virtual Object MemberwiseClone() { return (base.MemberwiseClone()); }	}
}
