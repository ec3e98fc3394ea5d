/*
 * Gives the direction of a search as one of two shared, immutable values with no payload: forwards
 * (0) or backwards (1). Equality and hashing use only the variant number, and match throws for any
 * other number.
 */
namespace genrap.ui.appLogic.mgrs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.ui.appLogic;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// Packet: genrap.ui.appLogic.mgrs
    /// Ast: SearchDirection
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SearchDirection : ImmObject {
        private const int TYPE_HASH = 0x1bbe5697;
        /// <summary>
        /// Each factory returns one of these two instances.
        /// </summary>
        private static readonly SearchDirection CONST_FORWARDS = new SearchDirection(0);
        private static readonly SearchDirection CONST_BACKWARDS = new SearchDirection(1);
        private readonly int variant;

        private SearchDirection(int variant) {
            this.variant = variant;
        }

        public static SearchDirection createForwards() {
            return SearchDirection.CONST_FORWARDS;
        }

        public static SearchDirection createBackwards() {
            return SearchDirection.CONST_BACKWARDS;
        }

        public virtual void match() {
            if (this.isForwards()) {
                return;
            } else if (this.isBackwards()) {
                return;
            } else {
                // Only a variant other than 0 or 1 gets here.
                throw Err.errM(this);
            }
        }

        public virtual bool isForwards() {
            return (this.variant == 0);
        }

        public virtual bool isBackwards() {
            return (this.variant == 1);
        }

        /// <summary>
        /// Names the variant in lowercase; an unknown variant throws instead of returning text.
        /// </summary>
        public override string ToString() {
            if (this.isForwards()) {
                return "forwards";
            } else if (this.isBackwards()) {
                return "backwards";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(SearchDirection obj) {
            if (obj == null) {
                return false;
            }
            // Without a payload the variant alone decides; a null argument is unequal.
            return (this.variant == obj.variant);
        }

        public override bool Equals(object obj) {
            return ((obj is SearchDirection) && this.eq(((SearchDirection) obj)));
        }

        public override int GetHashCode() {
            // Computed on every call. Forwards hashes to 1601 ^ TYPE_HASH and backwards to 1523 ^
            // TYPE_HASH, since 0*(0-79)+1601 = 1601 and 1*(1-79)+1601 = 1523.
            return ((this.variant * (this.variant - 79)) + 1601) ^ TYPE_HASH;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
