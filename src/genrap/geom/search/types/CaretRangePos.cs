/*
 * Three-valued immutable enumeration of where a caret lies relative to a range: before, inside or
 * after. Each value is a shared instance built once in the static constructor and returned by the
 * create methods. All behaviour dispatches on the private variant code. Equality compares only
 * variant codes, so two objects with the same code count as equal even if they are distinct
 * instances.
 */
using System;

using SchemaException = schema.runtime.err.SchemaException;

namespace genrap.geom.search.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CaretRangePos : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// XORed into every hash this type produces, on top of the per-variant term.
        /// </summary>
        private const int TYPE_HASH = 1197106266;

        private static readonly CaretRangePos CONST_BEFORE;

        private static readonly CaretRangePos CONST_INSIDE;

        private static readonly CaretRangePos CONST_AFTER;

        /// <summary>
        /// Variant code: 0 before, 1 inside, 2 after. It is set only through the private
        /// constructor, which only the static constructor calls.
        /// </summary>
        private readonly int variant;

        private CaretRangePos(int variant) : 
                base() {
            this.variant = variant;
        }

        /// <summary>
        /// Builds the three shared instances that the create methods return; this class constructs
        /// no other instances.
        /// </summary>
        static CaretRangePos() {
            CONST_BEFORE = new genrap.geom.search.types.CaretRangePos(0);
            CONST_INSIDE = new genrap.geom.search.types.CaretRangePos(1);
            CONST_AFTER = new genrap.geom.search.types.CaretRangePos(2);
        }

        public static CaretRangePos createBefore() {
            return CONST_BEFORE;
        }

        public static CaretRangePos createInside() {
            return CONST_INSIDE;
        }

        public static CaretRangePos createAfter() {
            return CONST_AFTER;
        }

        /// <summary>
        /// Tests each variant in turn and does nothing for a known one. It reaches
        /// ocean.common.Err.errM only if the variant is outside the three codes used above.
        /// </summary>
        public virtual void match() {
            if (isBefore()) {; } else if (isInside()) {; } else if (isAfter()) {; } else {
                throw ocean.common.Err.errM(this);
            }
;
        }

        public virtual bool isBefore() {
            return ((variant == 0? 1 : 0) != 0);
        }

        public virtual bool isInside() {
            return ((variant == 1? 1 : 0) != 0);
        }

        public virtual bool isAfter() {
            return ((variant == 2? 1 : 0) != 0);
        }

        /// <summary>
        /// The fallback SchemaException.err() branch is taken only for a variant other than 0, 1 or
        /// 2.
        /// </summary>
        public override String ToString() {
            if (isBefore()) {
                return "before";
            }
            else if (isInside()) {
                return "inside";
            }
            else if (isAfter()) {
                return "after";
            }
            else {
                throw schema.runtime.err.SchemaException.err();
            }
;
        }

        /// <summary>
        /// A null argument gives false rather than an exception; otherwise only the variant codes
        /// are compared.
        /// </summary>
        public virtual bool eq(CaretRangePos obj) {
            if (((Object)obj) == null) {
                return false;
            }
            return ((variant == obj.variant? 1 : 0) != 0);
        }

        public override bool Equals(Object obj) {
            return (((obj is CaretRangePos) && this.eq(((CaretRangePos)obj)))? 1 : 0) != 0;
        }

        /// <summary>
        /// Not cached; computed on each call. Variant 0 gives 0*(0-79)+1601 = 1601, variant 1 gives
        /// 1*(-78)+1601 = 1523, and variant 2 gives 2*(-77)+1601 = 1447. Each result is then XORed
        /// with TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            return ((((variant*(variant - 79)) + 1601)^TYPE_HASH));
        }


    } //end of class CaretRangePos
} //end of namespace genrap.geom.search.types
