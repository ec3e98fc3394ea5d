/*
 * Represents an optional data source choice as a tagged value with two cases: none, or ds carrying
 * a DataSource. The variant field holds the case tag and value holds the payload, which is null
 * only for none. The payload constructor rejects null, so createDs(null) fails. Callers test the
 * case with isNone or isDs before calling asDs, which checks the tag itself. Equality, ToString
 * and the cached hash all branch on the tag.
 */
using System;
using schema.runtime.err;
using ocean.common;
using schema.runtime.datatypes;


namespace genrap.ui.appLogic.mgrs.types {
    public partial class SelectedDSOption: schema.runtime.datatypes.ImmObject {

        private const int VARIANT_NONE = 0;
        private const int VARIANT_DS = 1;

        private readonly int variant;
        private readonly object value;
                    
        // ------------- constructor & factories ----------------
        SelectedDSOption(int variant) {
            this.variant = variant;
            this.value = null;
        }
         SelectedDSOption(int variant, object value) {
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }
        /// <summary>
        /// One shared none instance, so createNone always returns the same object and eq on two
        /// nones succeeds at the reference check.
        /// </summary>
        private static readonly SelectedDSOption CONST_NONE = new SelectedDSOption(VARIANT_NONE);
        public static SelectedDSOption createNone() {
            return CONST_NONE;
        }
            
        public static SelectedDSOption createDs(genrap.odl.intf.types.server.DataSource value) {
            return new SelectedDSOption(VARIANT_DS, value);
        }
        // ------------- variants support methods ----------------
        public virtual bool isNone() {
            return (this.variant == VARIANT_NONE);
        }
        public virtual bool isDs() {
            return (this.variant == VARIANT_DS);
        }
        public virtual genrap.odl.intf.types.server.DataSource asDs() {
            // On none this throws through SchemaException.ensure instead of handing back the null
            // payload.
            SchemaException.ensure(isDs());
            return (genrap.odl.intf.types.server.DataSource) this.value;
        }
        /// <summary>
        /// Returns for both known tags. The throw is reached only if variant holds a tag that the
        /// factories shown here never produce.
        /// </summary>
        public virtual void match() {
            if (isNone()) {
                return;
            } else if (isDs()) {
                return;
            }
            throw Err.errM(this);
        }
        /// <summary>
        /// Works like match, but for ds it also calls asDs, so both the tag check and the
        /// DataSource cast run. The returned value is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (isNone()) {
                return;
            }
            if (isDs()) {
                asDs();
            } else {
                throw Err.errM(this);
            }
            return;
        }
        // ------------- toString() ----------------
        public override string ToString() {
            if (isNone()) {
                return "none";
            } else if (isDs()) {
                return new java.lang.StringBuffer().append("ds(").append((object) asDs()).append(")").ToString();
            }
            throw SchemaException.err();
        }
        // ------------- equality methods ----------------
        public virtual bool eq(SelectedDSOption obj) {
            if (obj == null) {
                return false;
            } else if (((object) this == (object) obj)) {
                return true;
            }
            // Requires the same tag and equal payloads. The payload is compared with its own
            // Equals, and two nones match because both values are null.
            return ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : (((obj.value != null) && this.value.Equals(obj.value)))));
        }
        public override bool Equals(object obj) {
            return ((obj is SelectedDSOption) && this.eq(((SelectedDSOption) obj)));
        }
        // ------------- hash code generator ----------------
        private int hash;

        public override int GetHashCode() {
            if (this.hash == 0) {
                // The seed depends on the tag: variant 0 gives 0*(-79)+1601 = 1601, and variant 1
                // gives 1*(-78)+1601 = 1523. After that, ds XORs in the payload hash and none XORs
                // in TYPE_HASH.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    // Only a string payload takes the StringImpl path; a DataSource goes through
                    // ObjectImpl.hashCode.
                    h ^= ((!(this.value is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value) : com.ms.vjsharp.lang.StringImpl.hashCode((string) this.value));
                } else {
                    h ^= TYPE_HASH;
                }
                // A zero result becomes TYPE_HASH, so a computed hash is never zero and later
                // calls skip the computation.
                this.hash = h == 0 ? TYPE_HASH : h;
            }
            return this.hash;
        }

        private const int TYPE_HASH = 30146975;

        // ------------- (shallow) object cloning ----------------
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone((object) this);
            return base.MemberwiseClone();
        }
    }
}
