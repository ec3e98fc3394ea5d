/*
 * Represents a value that is either a page number or none, as a tagged union. Variant 0 carries a
 * boxed Integer and variant 1 carries no value. createNone returns one shared instance, while
 * createNumber boxes its argument into a new object each time. asNumber checks the tag before
 * unboxing, the match methods throw through Err.errM on any other tag, and equality and the cached
 * hash use both tag and payload.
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
    public class FirstDirtyPageNr : ImmObject {
        int hash;

        const int TYPE_HASH = 624786037;

        /// <summary>
        /// Shared none instance: variant 1 with a null value.
        /// </summary>
        static readonly FirstDirtyPageNr CONST_NONE = new FirstDirtyPageNr(1);

        readonly int variant;

        readonly object value;

        FirstDirtyPageNr(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Payload constructor; it demands a non-null value, so only the none variant has a null
        /// value.
        /// </summary>
        FirstDirtyPageNr(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static FirstDirtyPageNr createNumber(int value) {
            return new FirstDirtyPageNr(0, new Integer(value));
        }

        public static FirstDirtyPageNr createNone() {
            return CONST_NONE;
        }

        public virtual bool isNumber() {
            return this.variant == 0;
        }

        /// <summary>
        /// Fails through SchemaException.ensure unless the tag is 0, then unboxes the stored
        /// Integer.
        /// </summary>
        public virtual int asNumber() {
            SchemaException.ensure(this.isNumber());
            return ((Integer) value).intValue();
        }

        public virtual bool isNone() {
            return this.variant == 1;
        }

        public virtual void match() {
            if (this.isNumber()) {
            } else if (this.isNone()) {
            } else {
                throw Err.errM(this);
            }
            return ;
        }

        /// <summary>
        /// For a number it calls asNumber, which also confirms the tag; none has nothing to unpack.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isNumber()) {
                this.asNumber();
            } else if (this.isNone()) {
            } else {
                throw Err.errM(this);
            }
            return ;
        }

        public override string ToString() {
            if (this.isNumber()) {
                return new StringBuffer().append("number(").append(this.asNumber()).append(")").ToString();
            }
            if (this.isNone()) {
                return "none";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(FirstDirtyPageNr obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Calling createNumber(5) twice gives distinct objects that are still equal, because
            // their boxed Integers compare equal. None values are the shared instance and also
            // match through the null branch.
            return this.variant == obj.variant && ((this.value == null) ? (obj.value == null) : this.value.Equals(obj.value));
        }

        public override bool Equals(object obj) {
            return obj is FirstDirtyPageNr && this.eq((FirstDirtyPageNr) obj);
        }

        /// <summary>
        /// The tag part is variant*(variant-79)+1601, which gives 1601 for a number and
        /// 1*(-78)+1601 = 1523 for none. A number then XORs in its payload hash, and none XORs in
        /// TYPE_HASH. A zero result is stored as TYPE_HASH so the cache stays valid.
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
