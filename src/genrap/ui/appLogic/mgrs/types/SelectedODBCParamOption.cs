/*
 * Wraps an optional ODBC parameter selection as a tagged value with two cases: none, and param
 * holding an ODBCParameter. Only the static factories build instances. createNone hands out one
 * shared instance, and createParam passes through a constructor that refuses a null parameter.
 * Consumers branch with isNone or isParam and read the parameter through asParam, which checks the
 * tag first. Equality, hashing and ToString all follow the same layout: the tag first, then the
 * payload.
 */
using System;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;


namespace genrap.ui.appLogic.mgrs.types {
    public partial class SelectedODBCParamOption: schema.runtime.datatypes.ImmObject {

        private const int VARIANT_NONE = 0;
        private const int VARIANT_PARAM = 1;

        /// <summary>
        /// The case tag is one of the two VARIANT constants whenever the factories build the
        /// instance. The payload is null only for none.
        /// </summary>
        private readonly int variant;
        private readonly object value;
                    
        // ------------- constructor & factories ----------------
        SelectedODBCParamOption(int variant) {
            this.variant = variant;
            this.value = null;
        }
         SelectedODBCParamOption(int variant, object value) {
            // Guards the payload, so the param case cannot carry null, and asParam has a parameter
            // to return.
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }
        private static readonly SelectedODBCParamOption CONST_NONE = new SelectedODBCParamOption(VARIANT_NONE);
        public static SelectedODBCParamOption createNone() {
            return CONST_NONE;
        }
            
        public static SelectedODBCParamOption createParam(genrap.odl.intf.types.server.ODBCParameter value) {
            return new SelectedODBCParamOption(VARIANT_PARAM, value);
        }
        // ------------- variants support methods ----------------
        public virtual bool isNone() {
            return (this.variant == VARIANT_NONE);
        }
        public virtual bool isParam() {
            return (this.variant == VARIANT_PARAM);
        }
        public virtual genrap.odl.intf.types.server.ODBCParameter asParam() {
            // Calling asParam on none fails here instead of returning null.
            SchemaException.ensure(isParam());
            return (genrap.odl.intf.types.server.ODBCParameter) this.value;
        }
        public virtual void match() {
            if (isNone()) {
                return;
            } else if (isParam()) {
                return;
            }
            throw Err.errM(this);
        }
        /// <summary>
        /// Unpacks the param payload through asParam so its cast runs, then discards the result.
        /// None needs no unpacking.
        /// </summary>
        public virtual void matchUnpack() {
            if (isNone()) {
                return;
            }
            if (isParam()) {
                asParam();
            } else {
                throw Err.errM(this);
            }
            return;
        }
        // ------------- toString() ----------------
        public override string ToString() {
            if (isNone()) {
                return "none";
            } else if (isParam()) {
                // Produces param(...) with the parameter's own text inside the parentheses, or
                // plain none for the empty case.
                return new java.lang.StringBuffer().append("param(").append((object) asParam()).append(")").ToString();
            }
            throw SchemaException.err();
        }
        // ------------- equality methods ----------------
        public virtual bool eq(SelectedODBCParamOption obj) {
            if (obj == null) {
                return false;
            } else if (((object) this == (object) obj)) {
                return true;
            }
            // The tags must match first. Payloads are then compared through the stored object's
            // Equals, so two params holding distinct parameters that are Equals-equal count as
            // equal.
            return ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : (((obj.value != null) && this.value.Equals(obj.value)))));
        }
        public override bool Equals(object obj) {
            return ((obj is SelectedODBCParamOption) && this.eq(((SelectedODBCParamOption) obj)));
        }
        // ------------- hash code generator ----------------
        private int hash;

        public override int GetHashCode() {
            if (this.hash == 0) {
                // The seed comes from the tag: none (0) gives 1601 and param (1) gives 1523. The
                // sibling option types here use the same formula; only TYPE_HASH differs between
                // them.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    h ^= ((!(this.value is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value));
                } else {
                    h ^= TYPE_HASH;
                }
                // Replacing zero with TYPE_HASH keeps the cached value non-zero, so the hash is
                // computed only once.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        private const int TYPE_HASH = 661201041;

        // ------------- (shallow) object cloning ----------------
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
