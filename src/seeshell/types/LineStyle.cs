/*
 * Closed set of four line styles. Each style is a single shared instance held in a static field,
 * and the factory methods return those instances. The is* tests, match, ToString, eq and
 * GetHashCode all work only from the integer variant. Equality compares variants, not references.
 * The hash has no cache field and is recomputed from the variant on every call.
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
    /// Enumeration with four fixed members; the private constructor means only the four shared
    /// instances below ever exist.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class LineStyle : ImmObject {
        private const int TYPE_HASH = 196834813;
        /// <summary>
        /// Static fields are initialised in declaration order on first use of the class. Each
        /// create method therefore returns the same reference on every call.
        /// </summary>
        private static readonly seeshell.types.LineStyle CONST_SOLID = new seeshell.types.LineStyle(0);
        private static readonly seeshell.types.LineStyle CONST_DOTTED = new seeshell.types.LineStyle(1);
        private static readonly seeshell.types.LineStyle CONST_DASHED = new seeshell.types.LineStyle(2);
        private static readonly seeshell.types.LineStyle CONST_DOTDASH = new seeshell.types.LineStyle(3);
        /// <summary>
        /// Set only by the private constructor, and only to 0, 1, 2 or 3 through the four constants
        /// above.
        /// </summary>
        private readonly int variant;

        private LineStyle(int variant1) {
            this.variant = variant1;
        }

        public static seeshell.types.LineStyle createSolid() {
            return CONST_SOLID;
        }

        public static seeshell.types.LineStyle createDotted() {
            return CONST_DOTTED;
        }

        public static seeshell.types.LineStyle createDashed() {
            return CONST_DASHED;
        }

        public static seeshell.types.LineStyle createDotdash() {
            return CONST_DOTDASH;
        }

        /// <summary>
        /// Walks every variant in order and throws through Err.errM when none matches.
        /// </summary>
        public virtual void match() {
            // The empty branches make match return normally for any of the four styles.
            if (this.isSolid()) {
            }
            else {
                if (this.isDotted()) {
                }
                else {
                    if (this.isDashed()) {
                    }
                    else {
                        if (this.isDotdash()) {
                        }
                        else {
                            throw Err.errM(this);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Variant 0 is solid, 1 is dotted, 2 is dashed, 3 is dotdash. Changing a number changes
        /// both equality and hash.
        /// </summary>
        public virtual bool isSolid() {
            return (this.variant == 0 ? true : false);
        }

        public virtual bool isDotted() {
            return (this.variant == 1 ? true : false);
        }

        public virtual bool isDashed() {
            return (this.variant == 2 ? true : false);
        }

        public virtual bool isDotdash() {
            return (this.variant == 3 ? true : false);
        }

        public override string ToString() {
            if (this.isSolid()) {
                return ("solid");
            }
            if (this.isDotted()) {
                return ("dotted");
            }
            if (this.isDashed()) {
                return ("dashed");
            }
            if (this.isDotdash()) {
                return ("dotdash");
            }
            // Only reached if variant falls outside 0 to 3.
            throw SchemaException.err();
        }

        /// <summary>
        /// No identity shortcut is needed, since comparing variants gives the same result for the
        /// shared instances and for copies.
        /// </summary>
        public virtual bool eq(seeshell.types.LineStyle obj) {
            if (obj == null) {
                return false;
            }
            if (this.variant == obj.variant) {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// Gives false for null and for non-LineStyle objects without calling eq.
        /// </summary>
        public override bool Equals(Object obj) {
            return (((obj is seeshell.types.LineStyle)) && this.eq(((seeshell.types.LineStyle)obj)) ? true : false);
        }

        public override int GetHashCode() {
            // Worked example: variant 3 gives 3*(3-79)+1601 = 1373, which is then XORed with
            // TYPE_HASH.
            int hashValue = this.variant * (this.variant - 79) + 1601;
            // The seeds for variants 0 to 3 are 1601, 1523, 1447 and 1373. They all differ, so XOR
            // with the one shared constant keeps the four hashes distinct.
            hashValue = hashValue ^ TYPE_HASH;
            return (hashValue);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            // The copy is a separate object with the same variant. It is not one of the shared
            // constants, but eq and GetHashCode still treat it as equal to its source.
            Object obj = this;
            Object obj2 = ObjectImpl.clone(obj);
            return (base.MemberwiseClone());
        }
    };
};
