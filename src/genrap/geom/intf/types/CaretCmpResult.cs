/*
 * Represents the three-way outcome of a caret comparison as one of three shared instances: less,
 * equal or greater, with int variants 0, 1 and 2. The create methods return the same static
 * instance on every call, and eq compares variants rather than references. match and ToString test
 * the variants in the same order.
 */
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using ocean.common;
using schema.runtime.err;

namespace genrap.geom.intf.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CaretCmpResult : ImmObject {
		
		private const int TYPE_HASH = 411332832;
		
		private static readonly CaretCmpResult CONST_LESS = new CaretCmpResult(0);
		
		private static readonly CaretCmpResult CONST_EQUAL = new CaretCmpResult(1);
		
		private static readonly CaretCmpResult CONST_GREATER = new CaretCmpResult(2);
		
		private readonly int variant;

        private CaretCmpResult(int variant) {
			this.variant = variant;
		}

        public static CaretCmpResult createLess() {
			return CaretCmpResult.CONST_LESS;
		}

        public static CaretCmpResult createEqual() {
			return CaretCmpResult.CONST_EQUAL;
		}

        public static CaretCmpResult createGreater() {
			return CaretCmpResult.CONST_GREATER;
		}

        /// <summary>
        /// Returns for each of the three variants. The final throw through Err.errM is reached only
        /// for a variant outside 0 to 2, which the private constructor and the three constants
        /// never produce.
        /// </summary>
        public virtual void match() {
			if (this.isLess()) {
				return;
			}
			if (this.isEqual()) {
				return;
			}
			if (this.isGreater()) {
				return;
			}
			throw Err.errM(this);
		}

        public virtual bool isLess() {
			return (this.variant == 0);
		}

        public virtual bool isEqual() {
			return (this.variant == 1);
		}

        public virtual bool isGreater() {
			return (this.variant == 2);
		}

        public override string ToString() {
			if (this.isLess()) {
				return "less";
			}
			if (this.isEqual()) {
				return "equal";
			}
			if (this.isGreater()) {
				return "greater";
			}
			throw SchemaException.err();
		}

        /// <summary>
        /// Compares variants, so equality holds even between distinct instances with the same
        /// variant; null gives false.
        /// </summary>
        public virtual bool eq(CaretCmpResult obj) {
			if ((obj == null)) {
				return false;
			}
			return (this.variant == obj.variant);
		}

        public override bool Equals(object obj) {
			return ((obj is CaretCmpResult) && this.eq((CaretCmpResult) obj));
		}

        /// <summary>
        /// Addition binds tighter than XOR, so this is (variant times (variant minus 79) plus 1601)
        /// XOR TYPE_HASH. Less gives 1601, equal gives 1523 and greater gives 1447 before the XOR,
        /// so the three hashes differ.
        /// </summary>
        public override int GetHashCode() {
			return ((this.variant * (this.variant - 79)) + 1601 ^ TYPE_HASH);
		}

	}
}
