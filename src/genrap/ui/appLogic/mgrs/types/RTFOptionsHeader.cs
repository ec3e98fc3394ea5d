/*
 * Represents the header state of the RTF options dialog as one of two payload-less variants:
 * normal (0) or a blank-file-path error (1). Each variant is a single shared instance. Equality
 * and hashing depend only on the variant number.
 */
namespace genrap.ui.appLogic.mgrs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.ui.appLogic;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// Packet: genrap.ui.appLogic.mgrs
    /// Ast: RTFOptionsHeader
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RTFOptionsHeader : ImmObject {
        private const int TYPE_HASH = 0x51b8a6e7;
        /// <summary>
        /// The factories return these instances, so a header is tested with isNormal or
        /// isErrBlankFilePath rather than by reference.
        /// </summary>
        private static readonly RTFOptionsHeader CONST_NORMAL = new RTFOptionsHeader(0);
        private static readonly RTFOptionsHeader CONST_ERRBLANKFILEPATH = new RTFOptionsHeader(1);
        private readonly int variant;

        private RTFOptionsHeader(int variant) {
            this.variant = variant;
        }

        public static RTFOptionsHeader createNormal() {
            return RTFOptionsHeader.CONST_NORMAL;
        }

        public static RTFOptionsHeader createErrBlankFilePath() {
            return RTFOptionsHeader.CONST_ERRBLANKFILEPATH;
        }

        public virtual void match() {
            if (this.isNormal()) {
                return;
            } else if (this.isErrBlankFilePath()) {
                return;
            } else {
                // Reached only by a variant other than 0 or 1.
                throw Err.errM(this);
            }
        }

        public virtual bool isNormal() {
            return (this.variant == 0);
        }

        public virtual bool isErrBlankFilePath() {
            return (this.variant == 1);
        }

        public override string ToString() {
            if (this.isNormal()) {
                return "normal";
            } else if (this.isErrBlankFilePath()) {
                return "errBlankFilePath";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(RTFOptionsHeader obj) {
            if (obj == null) {
                return false;
            }
            // There is no payload, so matching variant numbers are enough for equality.
            return (this.variant == obj.variant);
        }

        public override bool Equals(object obj) {
            return ((obj is RTFOptionsHeader) && this.eq(((RTFOptionsHeader) obj)));
        }

        public override int GetHashCode() {
            // Computed on each call without caching. Variant 0 gives 1601 ^ TYPE_HASH and variant
            // 1 gives 1523 ^ TYPE_HASH, since 1*(1-79)+1601 = 1523.
            return ((this.variant * (this.variant - 79)) + 1601) ^ TYPE_HASH;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
