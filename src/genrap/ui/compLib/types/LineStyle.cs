/*
 * Represents an immutable line style with four cases: solid, dotted, dashed and dotdash. Each case
 * is one shared instance held in a private static field. The create factories return that instance
 * instead of allocating, so each style exists exactly once and compares by its variant alone.
 */
using java.lang;
namespace genrap.ui.compLib.types {
    using System;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using ocean.common;

    [com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
    public class LineStyle : ImmObject {
        private const int TYPE_HASH = 196834813;
        /// <summary>
        /// Case tag from 0 to 3, in the order solid, dotted, dashed, dotdash.
        /// </summary>
        private readonly int variant;

        private LineStyle(int variant) {
            this.variant = variant;
        }

        public static genrap.ui.compLib.types.LineStyle createSolid() {
            // Returns the shared instance, so repeated calls give the same object.
            return CONST_SOLID;
        }

        public static genrap.ui.compLib.types.LineStyle createDotted() {
            return CONST_DOTTED;
        }

        public static genrap.ui.compLib.types.LineStyle createDashed() {
            return CONST_DASHED;
        }

        public static genrap.ui.compLib.types.LineStyle createDotdash() {
            return CONST_DOTDASH;
        }

        /// <summary>
        /// Only checks that the variant is one of the four cases; any other variant is reported
        /// through Err.errM with this style.
        /// </summary>
        public virtual void match() {
            if (isSolid()) {
            } else if (isDotted()) {
            } else if (isDashed()) {
            } else if (isDotdash()) {
            } else {
                throw Err.errM(this);
            }
        }

        public virtual bool isSolid() {
            return variant == 0;
        }

        public virtual bool isDotted() {
            return variant == 1;
        }

        public virtual bool isDashed() {
            return variant == 2;
        }

        public virtual bool isDotdash() {
            return variant == 3;
        }

        /// <summary>
        /// Yields the lowercase case name; for example, createDashed().ToString() is dashed.
        /// </summary>
        public override System.String ToString() {
            if (isSolid()) {
                return "solid";
            } else if (isDotted()) {
                return "dotted";
            } else if (isDashed()) {
                return "dashed";
            } else if (isDotdash()) {
                return "dotdash";
            } else {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(genrap.ui.compLib.types.LineStyle obj) {
            // A style has no payload, so equality depends on the variant alone.
            return obj != null && (variant == obj.variant);
        }

        public override bool Equals(System.Object obj) {
            return obj is LineStyle && this.eq((LineStyle)obj);
        }

        /// <summary>
        /// Not cached, because it is a cheap calculation: solid XORs TYPE_HASH with 0*(0-79)+1601 =
        /// 1601, and dotdash XORs it with 3*(3-79)+1601 = 1373.
        /// </summary>
        public override int GetHashCode() {
            int hashVal = TYPE_HASH;
            hashVal ^= variant * (variant - 79) + 1601;
            return hashVal;
        }

        /// <summary>
        /// One readonly instance per case, handed out by the create methods.
        /// </summary>
        private static readonly genrap.ui.compLib.types.LineStyle CONST_SOLID =
            new genrap.ui.compLib.types.LineStyle(0);

        private static readonly genrap.ui.compLib.types.LineStyle CONST_DOTTED =
            new genrap.ui.compLib.types.LineStyle(1);

        private static readonly genrap.ui.compLib.types.LineStyle CONST_DASHED =
            new genrap.ui.compLib.types.LineStyle(2);

        private static readonly genrap.ui.compLib.types.LineStyle CONST_DOTDASH =
            new genrap.ui.compLib.types.LineStyle(3);
    }
}
