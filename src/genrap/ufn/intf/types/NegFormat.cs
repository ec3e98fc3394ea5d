/*
 * Closed two-case enumeration for how negatives are shown: minus or parenthesis. The private
 * constructor runs only for the two static constants, so the factories always hand back one of
 * these shared instances.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufn.intf.types {
    public class NegFormat : ImmObject {
        private readonly int variant;

        private const int TYPE_HASH = -283688569;

        private static readonly NegFormat CONST_MINUS = new NegFormat(0);
        private static readonly NegFormat CONST_PARENTHESIS = new NegFormat(1);

        private NegFormat(int variant) {
            this.variant = variant;
        }

        public static NegFormat createMinus() {
            return CONST_MINUS;
        }

        public static NegFormat createParenthesis() {
            return CONST_PARENTHESIS;
        }

        public virtual void match() {
            if (isMinus()) {
            } else if(isParenthesis()) {
            } else {
                // Each known variant falls into an empty branch, so this throws only when the
                // variant is neither 0 nor 1.
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual bool isMinus() {
            return this.variant == 0;
        }

        public virtual bool isParenthesis() {
            return this.variant == 1;
        }

        public override String ToString() {
            if (isMinus()) {
                return "minus";
            }
            if (isParenthesis()) {
                return "parenthesis";
            }
            throw SchemaException.err();
        }

        #region Standard value object implementation - Equals, ToString, GetHashCode

        public virtual bool eq(NegFormat obj) {
            if (obj == null) {
                return false;
            }
            return this.variant == obj.variant;
        }

        public override bool Equals(Object obj) {
            return obj is NegFormat && eq((NegFormat)obj);
        }

        public override int GetHashCode() {
            // Because + binds tighter than ^, this is (variant*(variant-79)+1601) ^ TYPE_HASH.
            // Minus gives 1601 ^ TYPE_HASH, and parenthesis gives (1*-78+1601) = 1523 ^ TYPE_HASH.
            return this.variant * (this.variant + 3 - 82) + 1601 ^ TYPE_HASH;
        }

        #endregion

    }
}
