/*
 * Models a colour as a two-case tagged value: a payload-free transparent case that is one shared
 * instance, and a colour case that carries a non-null string. The variant integer selects the
 * case, and value holds the string or null. asColor verifies the case before returning the string.
 * Equality compares the variant and the string, and the hash is derived from the two and cached
 * after the first call.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.reportschema.@base {

    public class Color : ImmObject {
        private const System.Int32 TYPE_HASH = 65290051;
        private const int VAR_createTransparent = 0;
        private const int VAR_createColor = 1;
        /// <summary>
        /// 0 means the hash has not been computed; a computed 0 is stored as TYPE_HASH instead.
        /// </summary>
        private int hash;
        /// <summary>
        /// createTransparent hands out this one object each time.
        /// </summary>
        private static readonly genrap.reportschema.@base.Color CONST_TRANSPARENT = new genrap.reportschema.@base.Color(VAR_createTransparent);
        private readonly int variant;
        private readonly object value;
        private Color(int variant) {
            hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Rejects a null payload, so createColor(null) throws through ensure.
        /// </summary>
        private Color(int variant, object value) {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static genrap.reportschema.@base.Color createTransparent() {
            return CONST_TRANSPARENT;
        }
        /// <summary>
        /// The string is stored exactly as given; no format or range is checked here.
        /// </summary>
        public static genrap.reportschema.@base.Color createColor(string value) {
            return new genrap.reportschema.@base.Color(VAR_createColor, value);
        }
        public virtual bool isTransparent() {
            return variant == VAR_createTransparent;
        }
        public virtual bool isColor() {
            return variant == VAR_createColor;
        }
        /// <summary>
        /// Throws through ensure for the transparent case; test isColor first.
        /// </summary>
        public virtual string asColor() {
            SchemaException.ensure(this.isColor());
            return (string)value;
        }
        /// <summary>
        /// Only confirms the variant is one of the two cases; anything else throws.
        /// </summary>
        public virtual void match() {
            switch (variant) {
                case VAR_createTransparent:

                    break;
                case VAR_createColor:

                    break;
                default:
                    throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Like match, but also reads the colour string through asColor for the colour case.
        /// </summary>
        public virtual void matchUnpack() {
            switch (variant) {
                case VAR_createTransparent:

                    break;
                case VAR_createColor:
                    asColor();
                    break;
                default:
                    throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Prints "transparent", or "color(" followed by the string and ")", for example
        /// "color(x)".
        /// </summary>
        public override string ToString() {
            switch (variant) {
                case VAR_createTransparent:
                    return "transparent";
                case VAR_createColor:
                    return "color(" + asColor() + ")";
                default:
                    throw SchemaException.err();
            }
        }
        public virtual bool eq(genrap.reportschema.@base.Color obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // For two colour values this is an ordinal string comparison; for two transparent
            // values both payloads are null and compare equal.
            return variant == obj.variant
                && (value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }
        public override bool Equals(object obj) {
            return (obj is genrap.reportschema.@base.Color) && eq((genrap.reportschema.@base.Color)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The seed is 1601 for transparent and 1*(1-79)+1601 = 1523 for colour. The colour
                // string's hash, or TYPE_HASH when there is no string, is XORed into it.
                int result = variant * (variant - 79) + 1601;
                if (value != null) {
                    result ^= (value is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)value) : value.GetHashCode());
                } else {
                    result ^= TYPE_HASH;
                }
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
    }
}
