/*
 * Closed three-case enumeration of digit styles: european, arabicIndic and easternArabicIndic,
 * held as variants 0, 1 and 2. Only the three static singletons are ever constructed, and the
 * create methods return them. Any two values of the same style are therefore the same object.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ufn.intf.types {
    public class NumberFormat : ImmObject {
        private readonly int variant;

        private const int TYPE_HASH = 843036864;

        private static readonly NumberFormat CONST_EUROPEAN = new NumberFormat(0);
        private static readonly NumberFormat CONST_ARABICINDIC = new NumberFormat(1);
        private static readonly NumberFormat CONST_EASTERNARABICINDIC = new NumberFormat(2);

        private NumberFormat(int variant) {
            this.variant = variant;
        }

        public static NumberFormat createEuropean() {
            return CONST_EUROPEAN;
        }

        public static NumberFormat createArabicIndic() {
            return CONST_ARABICINDIC;
        }

        public static NumberFormat createEasternArabicIndic() {
            return CONST_EASTERNARABICINDIC;
        }

        /// <summary>
        /// The known variants each hit an empty branch; only an unknown variant reaches the throw.
        /// </summary>
        public virtual void match() {
            if (isEuropean()) {
            } else if(isArabicIndic()) {
            } else if(isEasternArabicIndic()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual bool isEuropean() {
            return this.variant == 0;
        }

        public virtual bool isArabicIndic() {
            return this.variant == 1;
        }

        public virtual bool isEasternArabicIndic() {
            return this.variant == 2;
        }

        public override String ToString() {
            if (isEuropean()) {
                return "european";
            }
            if (isArabicIndic()) {
                return "arabicIndic";
            }
            if (isEasternArabicIndic()) {
                return "easternArabicIndic";
            }
            // This is reached only for a variant outside 0..2.
            throw SchemaException.err();
        }

        #region Standard value object implementation - Equals, ToString, GetHashCode

        /// <summary>
        /// Compares variant numbers, which agrees with reference equality given the singletons.
        /// </summary>
        public virtual bool eq(NumberFormat obj) {
            if (obj == null) {
                return false;
            }
            return this.variant == obj.variant;
        }

        public override bool Equals(Object obj) {
            return obj is NumberFormat && eq((NumberFormat)obj);
        }

        public override int GetHashCode() {
            // Parsed as (variant*(variant-79)+1601) ^ TYPE_HASH. The quadratic gives 1601, 1523
            // and 1447 for variants 0, 1 and 2, so each style XORs a different number into
            // TYPE_HASH.
            return this.variant * (this.variant + 3 - 82) + 1601 ^ TYPE_HASH;
        }

        #endregion

    }
}
