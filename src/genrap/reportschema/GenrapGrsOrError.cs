/*
 * Holds either a successful GenrapGrs result or a ValidationErrors value, tagged by variant 0 or
 * 1. Both factory methods go through one constructor that refuses a null payload. Callers test
 * with isGrs or isError before calling asGrs or asError, which fail through SchemaException.ensure
 * on the wrong tag. Equality compares tag and payload, and the hash is cached on first use.
 */
using System;
using java.lang;
using genrap.reportschema.fileFormat;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GenrapGrsOrError : ImmObject {
        const int TYPE_HASH = -543264338;

        int hash;

        readonly int variant;

        readonly object value;

        /// <summary>
        /// Variant 0 means grs and 1 means error; the payload must be non-null for both.
        /// </summary>
        GenrapGrsOrError(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static GenrapGrsOrError createGrs(GenrapGrs value) {
            return new GenrapGrsOrError(0, value);
        }

        public static GenrapGrsOrError createError(ValidationErrors value) {
            return new GenrapGrsOrError(1, value);
        }

        public virtual bool isGrs() {
            return this.variant == 0;
        }

        /// <summary>
        /// Throws unless the tag is 0, so callers check isGrs first.
        /// </summary>
        public virtual GenrapGrs asGrs() {
            SchemaException.ensure(this.isGrs());
            return (GenrapGrs) value;
        }

        public virtual bool isError() {
            return this.variant == 1;
        }

        public virtual ValidationErrors asError() {
            SchemaException.ensure(this.isError());
            return (ValidationErrors) value;
        }

        public virtual void match() {
            if (this.isGrs()) {
            } else if (this.isError()) {
            } else {
                throw Err.errM(this);
            }
            return ;
        }

        /// <summary>
        /// Reads the payload of whichever case is present through its checked accessor; any other
        /// tag throws through Err.errM.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isGrs()) {
                this.asGrs();
            } else if (this.isError()) {
                this.asError();
            } else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Formats as grs(...) or error(...) around the payload's own string form.
        /// </summary>
        public override string ToString() {
            if (this.isGrs()) {
                return new StringBuffer().append("grs(").append(this.asGrs()).append(")").ToString();
            }
            if (this.isError()) {
                return new StringBuffer().append("error(").append(this.asError()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(GenrapGrsOrError obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // The tag is compared first, so a grs value never equals an error value; when the tags
            // match, the payloads decide through their Equals.
            return this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : this.value.Equals(obj.value));
        }

        public override bool Equals(object obj) {
            return obj is GenrapGrsOrError && this.eq((GenrapGrsOrError) obj);
        }

        /// <summary>
        /// The tag part is 1601 for grs and 1523 for error, and it is XORed with the payload's
        /// hash. A zero result is cached as TYPE_HASH so the zero check keeps meaning "not
        /// computed".
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    h ^= (this.value is string) ? StringImpl.hashCode((string) this.value) : ObjectImpl.hashCode(this.value);
                } else {
                    h ^= TYPE_HASH;
                }
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
