/*
 * Models an orientation as one of two immutable shared values, vertical or horizontal, returned by
 * the static factories. Tests, text form, equality and the hash all depend only on the variant
 * number 0 or 1, and match and ToString throw when it is anything else.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using ocean.common;

namespace seeshell.types {

    /// <summary>
    /// Enumeration with two fixed members, vertical (0) and horizontal (1), each shared as a single
    /// instance.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Orientation : ImmObject {
        /// <summary>
        /// XORed into the base hash so that vertical and horizontal differ from the other
        /// enumerations here that share the variant formula.
        /// </summary>
        private const int TYPE_HASH = 228367792;
        /// <summary>
        /// Built once at class initialization; the factories return these same references on every
        /// call.
        /// </summary>
        private static readonly seeshell.types.Orientation CONST_VERTICAL = new seeshell.types.Orientation(0);
        private static readonly seeshell.types.Orientation CONST_HORIZONTAL = new seeshell.types.Orientation(1);
        private readonly int variant;

        /// <summary>
        /// Private, so these two constants are the only Orientation objects this class builds.
        /// </summary>
        private Orientation(int variant1) {
            this.variant = variant1;
        }

        public static seeshell.types.Orientation createVertical() {
            return CONST_VERTICAL;
        }

        public static seeshell.types.Orientation createHorizontal() {
            return CONST_HORIZONTAL;
        }

        public virtual void match() {
            if (this.isVertical()) {
            }
            else {
                if (this.isHorizontal()) {
                }
                else {
                    // Only reached for a variant other than 0 or 1.
                    throw Err.errM(this);
                }
            }
        }

        public virtual bool isVertical() {
            return (this.variant == 0 ? true : false);
        }

        public virtual bool isHorizontal() {
            return (this.variant == 1 ? true : false);
        }

        /// <summary>
        /// Tests vertical first, then horizontal, the same order as match.
        /// </summary>
        public override string ToString() {
            if (this.isVertical()) {
                return ("vertical");
            }
            if (this.isHorizontal()) {
                return ("horizontal");
            }
            throw SchemaException.err();
        }

        public virtual bool eq(seeshell.types.Orientation obj) {
            if (obj == null) {
                return false;
            }
            // Equality compares only the variant number.
            if (this.variant == obj.variant) {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// A null or non-Orientation argument gives false before eq is reached.
        /// </summary>
        public override bool Equals(Object obj) {
            return (((obj is seeshell.types.Orientation)) && this.eq(((seeshell.types.Orientation)obj)) ? true : false);
        }

        public override int GetHashCode() {
            // Worked example: vertical gives 1601 and horizontal gives 1523, each XORed with
            // TYPE_HASH.
            int hashValue = this.variant * (this.variant - 79) + 1601;
            // XOR with one fixed constant keeps 1601 and 1523 distinct.
            hashValue = hashValue ^ TYPE_HASH;
            return (hashValue);
        }

        [JavaFlags(4227077)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            Object obj = this;
            Object obj2 = ObjectImpl.clone(obj);
            return (base.MemberwiseClone());
        }
    };
};
