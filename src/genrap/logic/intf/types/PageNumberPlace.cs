/*
 * Models where a page number goes as one of two fixed values, header (variant 0) or footer
 * (variant 1), and each create method returns its own shared static instance. The predicates,
 * ToString and match all branch on variant, and equality compares variant alone.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types {

	public class PageNumberPlace : ImmObject {
		private const int TYPE_HASH = 938856719;
		private static readonly PageNumberPlace CONST_HEADER = new PageNumberPlace(0);
		private static readonly PageNumberPlace CONST_FOOTER = new PageNumberPlace(1);
		private readonly int variant;

		private PageNumberPlace(int variant) {
			this.variant = variant;
		}

		public static PageNumberPlace createHeader() {
			return PageNumberPlace.CONST_HEADER;
		}

		public static PageNumberPlace createFooter() {
			return PageNumberPlace.CONST_FOOTER;
		}

		public virtual void match() {
			if (this.isHeader()) {
			} else if (this.isFooter()) {
			} else {
				throw Err.errM(this);
			}
		}

		public virtual bool isHeader() {
			bool a;
			if (variant == 0) {
				a = true;
			} else {
				a = false;
			}
			return a;
		}

		public virtual bool isFooter() {
			return variant == 1;
		}

		public override string ToString() {
			if (this.isHeader()) {
				return "header";
			} else if (this.isFooter()) {
				return "footer";
			} else {
				throw SchemaException.err();
			}
		}

		public virtual bool eq(PageNumberPlace obj) {
			if (obj == null) {
				return false;
			}
			return variant == obj.variant;
		}

		public override bool Equals(Object obj) {
			return obj is PageNumberPlace && eq((PageNumberPlace)obj);
		}

		public override int GetHashCode() {
			// This is the same formula as PageNumberAlign: variant 0 gives 1601 and variant 1
			// gives 1523 before the XOR with this type's TYPE_HASH.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
	}
}
