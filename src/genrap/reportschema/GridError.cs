/*
 * Names one of two grid error kinds, size or borders, tagged by variant 0 or 1, and the factories
 * hand out one shared instance per kind. There is no payload, so equality is just a tag comparison
 * and the hash is worked out from the tag on each call.
 */
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GridError : ImmObject {
        const int TYPE_HASH = -1034579390;

        static readonly GridError CONST_SIZE = new GridError(0);

        static readonly GridError CONST_BORDERS = new GridError(1);

        readonly int variant;

        /// <summary>
        /// Private; the factory methods return only the two static instances built with this
        /// constructor.
        /// </summary>
        GridError(int variant) {
            this.variant = variant;
        }

        public static GridError createSize() {
            return CONST_SIZE;
        }

        public static GridError createBorders() {
            return CONST_BORDERS;
        }

        /// <summary>
        /// Only checks that the tag is one of the two known kinds, and throws through Err.errM
        /// otherwise.
        /// </summary>
        public virtual void match() {
            if (this.isSize()) {
            } else if (this.isBorders()) {
            } else {
                throw Err.errM(this);
            }
            return ;
        }

        public virtual bool isSize() {
            return this.variant == 0;
        }

        public virtual bool isBorders() {
            return this.variant == 1;
        }

        public override string ToString() {
            if (this.isSize()) {
                return "size";
            }
            if (this.isBorders()) {
                return "borders";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Skips the same-instance test; any two instances with the same tag are equal.
        /// </summary>
        public virtual bool eq(GridError obj) {
            if (obj == null) {
                return false;
            }
            return this.variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return obj is GridError && this.eq((GridError) obj);
        }

        /// <summary>
        /// Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) ^ TYPE_HASH,
        /// which is 1601 or 1523 XORed with the constant. Nothing is cached; the value is
        /// recomputed from the tag each time.
        /// </summary>
        public override int GetHashCode() {
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
