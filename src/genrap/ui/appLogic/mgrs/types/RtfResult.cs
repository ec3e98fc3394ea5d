/*
 * Represents the outcome of an RTF operation as an immutable value that is either OK, with no
 * data, or an error carrying a message string. OK is a single shared instance, while each error is
 * a new object. asError checks the variant before handing back the message. Equality compares
 * variant and message, and the hash is computed once and cached.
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
    /// Ast: RtfResult
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RtfResult : ImmObject {
        private const int TYPE_HASH = 0x35623381;
        private int hash;
        /// <summary>
        /// Returned by every createOK call; error values are not shared.
        /// </summary>
        private static readonly RtfResult CONST_OK = new RtfResult(0);
        private readonly int variant;
        private readonly Object value;

        private RtfResult(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private RtfResult(int variant, Object value) {
            this.hash = 0;
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }

        public static RtfResult createOK() {
            return RtfResult.CONST_OK;
        }

        /// <summary>
        /// The two-argument constructor refuses a null message, so an error always carries a
        /// string.
        /// </summary>
        public static RtfResult createError(String value) {
            return new RtfResult(1, value);
        }

        public virtual bool isOK() {
            return (this.variant == 0);
        }

        public virtual bool isError() {
            return (this.variant == 1);
        }

        public virtual String asError() {
            SchemaException.ensure(this.isError());
            return ((String) this.value);
        }

        public virtual void match() {
            if (this.isOK()) {
                return;
            } else if (this.isError()) {
                return;
            } else {
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack() {
            if (this.isOK()) {
                return;
            } else if (this.isError()) {
                // Reads the message only so its variant check and cast run; the value is
                // discarded.
                this.asError();
                return;
            } else {
                throw Err.errM(this);
            }
        }

        public override string ToString() {
            if (this.isOK()) {
                return "OK";
            } else if (this.isError()) {
                // Formats as error(<message>); for example, the message disk full prints as
                // error(disk full).
                return new java.lang.StringBuffer().append(((Object) "error(")).append(this.asError()).append(((Object) ")")).ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(RtfResult obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (this.variant == obj.variant) {
                // Two errors are equal when their messages are equal by string Equals. Two OK
                // values both hold null and are equal.
                return ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value)));
            }
            return false;
        }

        public override bool Equals(object obj) {
            return ((obj is RtfResult) && this.eq(((RtfResult) obj)));
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    // For an error the payload is a string, so its hash comes from
                    // StringImpl.hashCode and is XORed into the variant seed 1523. OK gives 1601 ^
                    // TYPE_HASH.
                    h = (h ^ ((this.value is string) ? StringImpl.hashCode((string) this.value) : ObjectImpl.hashCode(this.value)));
                } else {
                    h = (h ^ TYPE_HASH);
                }
                // 0 is never cached, so a zero result is swapped for TYPE_HASH.
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
