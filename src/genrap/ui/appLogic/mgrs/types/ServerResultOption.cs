/*
 * Makes a ServerResult optional: the value case wraps one ServerResult, and the none case carries
 * nothing. Unlike the other option types here, value takes tag 0 and none takes tag 1. createValue
 * goes through a constructor that refuses null, and createNone returns one shared instance. An
 * option holding a ServerResult that is itself none is therefore distinct from the option's own
 * none.
 */
using System;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;


namespace genrap.ui.appLogic.mgrs.types {
    public partial class ServerResultOption: schema.runtime.datatypes.ImmObject {

        private const int VARIANT_VALUE = 0;
        private const int VARIANT_NONE = 1;

        private readonly int variant;
        private readonly object value;
                    
        // ------------- constructor & factories ----------------
        ServerResultOption(int variant) {
            this.variant = variant;
            this.value = null;
        }
         ServerResultOption(int variant, object value) {
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }
        /// <summary>
        /// Fails on a null result through the payload constructor.
        /// </summary>
        public static ServerResultOption createValue(ServerResult value) {
            return new ServerResultOption(VARIANT_VALUE, value);
        }
        private static readonly ServerResultOption CONST_NONE = new ServerResultOption(VARIANT_NONE);
        public static ServerResultOption createNone() {
            return CONST_NONE;
        }
            
        // ------------- variants support methods ----------------
        public virtual bool isValue() {
            return (this.variant == VARIANT_VALUE);
        }
        /// <summary>
        /// Throws on none instead of returning the null payload.
        /// </summary>
        public virtual ServerResult asValue() {
            SchemaException.ensure(isValue());
            return (ServerResult) this.value;
        }
        public virtual bool isNone() {
            return (this.variant == VARIANT_NONE);
        }
        public virtual void match() {
            if (isValue()) {
                return;
            } else if (isNone()) {
                return;
            }
            throw Err.errM(this);
        }
        /// <summary>
        /// For value, calls asValue so the tag check and the cast both run. None passes through
        /// untouched.
        /// </summary>
        public virtual void matchUnpack() {
            if (isValue()) {
                asValue();
            } else if (isNone()) {
            } else {
                throw Err.errM(this);
            }
            return;
        }
        // ------------- toString() ----------------
        public override string ToString() {
            // Formats nested values too; for example, a wrapped connect prints as
            // value(connect({server=..., retrieveMetaData=...})).
            if (isValue()) {
                return new java.lang.StringBuffer().append("value(").append((object) asValue()).append(")").ToString();
            } else if (isNone()) {
                return "none";
            }
            throw SchemaException.err();
        }
        // ------------- equality methods ----------------
        public virtual bool eq(ServerResultOption obj) {
            if (obj == null) {
                return false;
            } else if (((object) this == (object) obj)) {
                return true;
            }
            // Tag first, then the wrapped ServerResult through its Equals, which compares that
            // result's own tag and payload in the same way.
            return ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : (((obj.value != null) && this.value.Equals(obj.value)))));
        }
        public override bool Equals(object obj) {
            return ((obj is ServerResultOption) && this.eq(((ServerResultOption) obj)));
        }
        // ------------- hash code generator ----------------
        private int hash;

        public override int GetHashCode() {
            if (this.hash == 0) {
                // Here value (0) seeds 1601 and none (1) seeds 1523, before the payload hash or
                // TYPE_HASH is XORed in.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    h ^= ((!(this.value is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value));
                } else {
                    h ^= TYPE_HASH;
                }
                // Keeps the cached hash non-zero, so the zero test above means "not yet computed".
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        private const int TYPE_HASH = -852924939;

        // ------------- (shallow) object cloning ----------------
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
