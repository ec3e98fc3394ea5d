/*
 * Models page-number alignment as a closed set of three values, left, center and right, held in a
 * private int variant of 0, 1 or 2. The constructor is private and the create methods return
 * shared static instances, so callers get one of the three singletons. Equality still compares
 * variant rather than references.
 */
using System;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.logic.intf.types {

	public class PageNumberAlign : ImmObject {
		private const int TYPE_HASH = 925011725;
		private static readonly PageNumberAlign CONST_LEFT = new PageNumberAlign(0);
		private static readonly PageNumberAlign CONST_CENTER = new PageNumberAlign(1);
		private static readonly PageNumberAlign CONST_RIGHT = new PageNumberAlign(2);
		private readonly int variant;

		private PageNumberAlign(int variant) {
			this.variant = variant;
		}

		public static PageNumberAlign createLeft() {
			return PageNumberAlign.CONST_LEFT;
		}

		public static PageNumberAlign createCenter() {
			return PageNumberAlign.CONST_CENTER;
		}

		public static PageNumberAlign createRight() {
			return PageNumberAlign.CONST_RIGHT;
		}

		/// <summary>
		/// Only checks completeness: each known variant falls through an empty branch, and any
		/// other value reaches Err.errM.
		/// </summary>
		public virtual void match() {
			if (this.isLeft()) {
			} else if (this.isCenter()) {
			} else if (this.isRight()) {
			} else {
				throw Err.errM(this);
			}
		}

		public virtual bool isLeft() {
			bool a;
			if (variant == 0) {
				a = true;
			} else {
				a = false;
			}
			return a;
		}

		public virtual bool isCenter() {
			return variant == 1;
		}

		public virtual bool isRight() {
			return variant == 2;
		}

		public override string ToString() {
			if (this.isLeft()) {
				return "left";
			} else if (this.isCenter()) {
				return "center";
			} else if (this.isRight()) {
				return "right";
			} else {
				throw SchemaException.err();
			}
		}

		public virtual bool eq(PageNumberAlign obj) {
			if (obj == null) {
				return false;
			}
			return variant == obj.variant;
		}

		public override bool Equals(Object obj) {
			return obj is PageNumberAlign && eq((PageNumberAlign)obj);
		}

		public override int GetHashCode() {
			// Because + binds tighter than ^, this is (variant*(variant-79)+1601) ^ TYPE_HASH;
			// variants 0, 1 and 2 give 1601, 1523 and 1447 before the XOR, so each variant gets a
			// distinct hash.
			return variant * (variant - 79) + 1601 ^ TYPE_HASH;
		}
	}
}
