/*
 * Immutable two-case value that either points nowhere or holds an RSChartElemPlace. The case is
 * kept as an int tag (0 for none, 1 for chartElemPlace) next to an untyped value slot. The none
 * case is a shared instance with a null value, while the place case requires a non-null value.
 * Callers test the case with isNone or isChartElemPlace before calling asChartElemPlace, which
 * checks the tag through SchemaException.ensure before casting.
 */
using System;

using genrap.reportschema.document;

using ocean.common;

using schema.runtime;
using schema.runtime.err;

using schema.runtime.@internal;

using schema.runtime.datatypes;


namespace genrap.reportschema.selAndPtrs {

    public class RSChartElemPtr : ImmObject {

        private const int TYPE_HASH  = -698507262;
        private int hash;

        /// <summary>
        /// Shared instance returned by every createNone call. All none pointers are the same
        /// object, so eq matches them through its reference check.
        /// </summary>
        private static readonly RSChartElemPtr CONST_NONE = new RSChartElemPtr(0);

        private readonly int variant;
        private readonly Object value;

        private RSChartElemPtr(int variant) {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private RSChartElemPtr(int variant, Object value) {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static RSChartElemPtr createNone() {
            return CONST_NONE;
        }

        public static RSChartElemPtr createChartElemPlace(RSChartElemPlace value) {
            return new RSChartElemPtr(1, value);
        }

        /// <summary>
        /// Shortcut that builds the place through RSChartElemPlace.create, so its null checks
        /// apply, and then wraps it in the chartElemPlace case.
        /// </summary>
        public static RSChartElemPtr mkChartElemPlace(RSContentElemPtr chartPtr, ChartElemPtr chartElemPtr) {
            return createChartElemPlace(RSChartElemPlace.create(chartPtr, chartElemPtr));
        }

        public virtual bool isNone() {
            return (variant == 0);
        }

        public virtual bool isChartElemPlace() {
            return (variant == 1);
        }

        public virtual RSChartElemPlace asChartElemPlace() {
            SchemaException.ensure(isChartElemPlace());
            return ((RSChartElemPlace)value);
        }

        /// <summary>
        /// Walks only the two known tags. Any other tag throws the error built by Err.errM.
        /// </summary>
        public virtual void match() {
            if (isNone()) {
            } else if (isChartElemPlace()) {
            } else {
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack() {
            if (isNone()) {
            } else if (isChartElemPlace()) {
                RSChartElemPlace f0 = asChartElemPlace();
            } else {
                throw Err.errM(this);
            }
        }

        public override String ToString() {
            if (isNone()) {
                return "none";
            } else if (isChartElemPlace()) {
                return "chartElemPlace(" + asChartElemPlace() + ")";
            } else throw SchemaException.err();
        }

        public virtual bool eq(RSChartElemPtr obj) {
            if (obj == null) return false;
            if (this == (object)obj) return true;
            // Requires the same tag. The none case matches when both values are null; the place
            // case matches through RSChartElemPlace.Equals.
            return ((variant == obj.variant && (value == null? (obj.value == null): (obj.value != null && value.Equals(obj.value))))? true: false);
        }

        public override bool Equals(Object obj) {
            return (obj is RSChartElemPtr && eq((RSChartElemPtr)obj));
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // The seed depends on the tag: tag 0 gives 0*(0-79)+1601 = 1601, and tag 1 gives
                // 1*(1-79)+1601 = 1523. The two cases therefore start from different values before
                // the value hash, or TYPE_HASH for none, is XORed in.
                int code = variant * (variant-79) + 1601;
                if (value != null) {
                    code ^= (value.GetHashCode());
                } else {
                    code ^= TYPE_HASH;
                }
                hash = code != 0 ? code : TYPE_HASH;
            }
            return hash;
        }
    }
}
