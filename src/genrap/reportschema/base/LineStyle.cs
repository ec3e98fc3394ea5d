/*
 * Models a line style as a five-case enumeration without payload. The private constructor runs
 * only for the five shared constants, so variant always lies between 0 and 4. Each factory returns
 * its constant, and the is methods test the variant. match, ToString and eq all switch on or
 * compare that one integer, and the hash is computed from it on every call without caching.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.reportschema.@base {

    public class LineStyle : ImmObject {
        /// <summary>
        /// Mixed into every hash code so that line styles hash apart from other types that share
        /// the same variant seed.
        /// </summary>
        private const System.Int32 TYPE_HASH = 196834813;
        private const int VAR_createNone = 0;
        private const int VAR_createSolid = 1;
        private const int VAR_createDotted = 2;
        private const int VAR_createDashed = 3;
        private const int VAR_createDotdash = 4;
        /// <summary>
        /// One instance per case; the factories return these, so each case has a single shared
        /// instance.
        /// </summary>
        private static readonly genrap.reportschema.@base.LineStyle CONST_NONE = new genrap.reportschema.@base.LineStyle(VAR_createNone);
        private static readonly genrap.reportschema.@base.LineStyle CONST_SOLID = new genrap.reportschema.@base.LineStyle(VAR_createSolid);
        private static readonly genrap.reportschema.@base.LineStyle CONST_DOTTED = new genrap.reportschema.@base.LineStyle(VAR_createDotted);
        private static readonly genrap.reportschema.@base.LineStyle CONST_DASHED = new genrap.reportschema.@base.LineStyle(VAR_createDashed);
        private static readonly genrap.reportschema.@base.LineStyle CONST_DOTDASH = new genrap.reportschema.@base.LineStyle(VAR_createDotdash);
        private readonly int variant;
        /// <summary>
        /// Private and called only by the five constants above, which fixes the set of possible
        /// variants.
        /// </summary>
        private LineStyle(int variant) {
            this.variant = variant;
        }
        public static genrap.reportschema.@base.LineStyle createNone() {
            return CONST_NONE;
        }
        public static genrap.reportschema.@base.LineStyle createSolid() {
            return CONST_SOLID;
        }
        public static genrap.reportschema.@base.LineStyle createDotted() {
            return CONST_DOTTED;
        }
        public static genrap.reportschema.@base.LineStyle createDashed() {
            return CONST_DASHED;
        }
        public static genrap.reportschema.@base.LineStyle createDotdash() {
            return CONST_DOTDASH;
        }
        /// <summary>
        /// Accepts exactly the five known variants and does nothing for them. The throwing default
        /// cannot be reached because of the constructor rule.
        /// </summary>
        public virtual void match() {
            switch (variant) {
                case VAR_createNone:

                    break;
                case VAR_createSolid:

                    break;
                case VAR_createDotted:

                    break;
                case VAR_createDashed:

                    break;
                case VAR_createDotdash:

                    break;
                default:
                    throw ocean.common.Err.errM(this);
            }
        }
        public virtual bool isNone() {
            return variant == VAR_createNone;
        }
        public virtual bool isSolid() {
            return variant == VAR_createSolid;
        }
        public virtual bool isDotted() {
            return variant == VAR_createDotted;
        }
        public virtual bool isDashed() {
            return variant == VAR_createDashed;
        }
        public virtual bool isDotdash() {
            return variant == VAR_createDotdash;
        }
        /// <summary>
        /// Maps each case to its lower-case name, for example createDotdash() prints "dotdash".
        /// </summary>
        public override string ToString() {
            switch (variant) {
                case VAR_createNone:
                    return "none";
                case VAR_createSolid:
                    return "solid";
                case VAR_createDotted:
                    return "dotted";
                case VAR_createDashed:
                    return "dashed";
                case VAR_createDotdash:
                    return "dotdash";
                default:
                    throw SchemaException.err();
            }
        }
        /// <summary>
        /// No reference check is needed: equal variants mean the same case, and null gives false.
        /// </summary>
        public virtual bool eq(genrap.reportschema.@base.LineStyle obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }
        public override bool Equals(object obj) {
            return (obj is genrap.reportschema.@base.LineStyle) && eq((genrap.reportschema.@base.LineStyle)obj);
        }
        /// <summary>
        /// + binds tighter than ^, so this is (variant*(variant-79)+1601) ^ TYPE_HASH. For solid,
        /// variant 1, that is 1523 ^ TYPE_HASH; for none, variant 0, it is 1601 ^ TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
    }
}
