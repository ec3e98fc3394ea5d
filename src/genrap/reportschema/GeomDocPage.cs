/*
 * Describes a document page position as a tagged union. Variant 0 is the first page and has no
 * payload; variant 1 is a page after a page break and carries a boxed int. createFirst returns one
 * shared instance, and createAfterPBreak boxes its argument into a new one. asAfterPBreak checks
 * the tag before unboxing, the match methods throw through Err.errM on any other tag, and equality
 * and hashing use both tag and payload.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GeomDocPage : ImmObject {
        int hash;

        const int TYPE_HASH = 18745579;

        /// <summary>
        /// Shared instance for the first page: variant 0 with a null value.
        /// </summary>
        static readonly GeomDocPage CONST_FIRST = new GeomDocPage(0);

        readonly int variant;

        readonly object value;

        GeomDocPage(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Used by createAfterPBreak for variant 1; the payload must be non-null.
        /// </summary>
        GeomDocPage(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static GeomDocPage createFirst() {
            return CONST_FIRST;
        }

        public static GeomDocPage createAfterPBreak(int value) {
            return new GeomDocPage(1, new Integer(value));
        }

        public virtual bool isFirst() {
            return this.variant == 0;
        }

        public virtual bool isAfterPBreak() {
            return this.variant == 1;
        }

        /// <summary>
        /// Fails through SchemaException.ensure unless the tag is 1, then unboxes the stored
        /// Integer.
        /// </summary>
        public virtual int asAfterPBreak() {
            SchemaException.ensure(this.isAfterPBreak());
            return ((Integer) value).intValue();
        }

        public virtual void match() {
            if (this.isFirst()) {
            } else if (this.isAfterPBreak()) {
            } else {
                throw Err.errM(this);
            }
            return ;
        }

        /// <summary>
        /// First has nothing to unpack; afterPBreak reads its number through the checked accessor.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isFirst()) {
            } else if (this.isAfterPBreak()) {
                this.asAfterPBreak();
            } else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Produces "first" or afterPBreak(n); for example, createAfterPBreak(3) prints as
        /// afterPBreak(3).
        /// </summary>
        public override string ToString() {
            if (this.isFirst()) {
                return "first";
            }
            if (this.isAfterPBreak()) {
                return new StringBuffer().append("afterPBreak(").append(this.asAfterPBreak()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(GeomDocPage obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Calling createAfterPBreak(2) twice gives distinct objects that compare equal through
            // Integer.Equals. First values match through the null branch.
            return this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : this.value.Equals(obj.value));
        }

        public override bool Equals(object obj) {
            return obj is GeomDocPage && this.eq((GeomDocPage) obj);
        }

        /// <summary>
        /// The tag part is 1601 for first and 1523 for afterPBreak. First has no payload, so it
        /// XORs in TYPE_HASH, while afterPBreak XORs in the Integer's hash. A zero outcome is
        /// stored as TYPE_HASH.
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
