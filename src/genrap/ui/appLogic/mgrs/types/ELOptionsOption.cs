/*
 * Represents an optional ELOptions value. Variant 0 is a single shared none instance with a null
 * payload. Variant 1 wraps a non-null ELOptions passed to createElOptions. Callers test with
 * isNone or isElOptions and unwrap only through asElOptions, which fails in the none case. eq and
 * Equals compare the variant and then the payload by its Equals. GetHashCode combines the same
 * parts and caches the result in the hash field.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ELOptionsOption : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 619494220;
        /// <summary>
        /// Cached hash where 0 means not yet computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// The single none instance that createNone always returns.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.types.ELOptionsOption CONST_NONE;

        static ELOptionsOption() {
            CONST_NONE=new genrap.ui.appLogic.mgrs.types.ELOptionsOption(0);
        }

        private readonly int variant;
        /// <summary>
        /// Stored as object. It is null exactly when variant is 0, and asElOptions casts it back to
        /// ELOptions.
        /// </summary>
        private readonly System.Object value;

        private ELOptionsOption(int variant) {
            this.variant=variant;
            value=null;
        }

        /// <summary>
        /// Payload constructor. Rejecting null here keeps the elOptions case distinguishable from
        /// none in eq and in GetHashCode's null branch.
        /// </summary>
        private ELOptionsOption(int variant, System.Object value) {
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant=variant;
            this.value=value;
        }

        public static genrap.ui.appLogic.mgrs.types.ELOptionsOption createNone() {
            return CONST_NONE;
        }

        public static genrap.ui.appLogic.mgrs.types.ELOptionsOption createElOptions(genrap.logic.intf.types.ELOptions value) {
            return new genrap.ui.appLogic.mgrs.types.ELOptionsOption(1, value);
        }

        public virtual bool isNone() {
            return variant == 0;
        }

        public virtual bool isElOptions() {
            return variant == 1;
        }

        /// <summary>
        /// Precondition is isElOptions(). Calling this on none fails the ensure instead of yielding
        /// null.
        /// </summary>
        public virtual genrap.logic.intf.types.ELOptions asElOptions() {
            schema.runtime.err.SchemaException.ensure(isElOptions());
            return (genrap.logic.intf.types.ELOptions)value;
        }

        public virtual void match() {
            if(isNone()) {
                return;
            }
            if(isElOptions()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Performs match's case check and, in the elOptions case, also runs asElOptions' check and
        /// cast. The unpacked value is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if(isNone()) {
                return;
            }
            if(isElOptions()) {
                asElOptions();
                return;
            }
            throw ocean.common.Err.errM(this);
        }        

        public override String ToString() {
            if(isNone()) {
                return "none";
            }
            if(isElOptions()) {
                    // For example, a wrapped value renders as elOptions(<ELOptions text>), using
                    // the payload's ToString.
                    return new java.lang.StringBuffer().append("elOptions(").append(asElOptions()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.ELOptionsOption obj) {
            if(obj==null) {
                return false;
            }            

            if(this==obj) {
                return true;
            }

            // Two nones match through the null branch. Two elOptions cases match when their
            // payloads are Equal by the payload's own Equals.
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && 
                    value.Equals(obj.value));
        }

        public override bool Equals(Object obj) {
            return obj is ELOptionsOption && eq((ELOptionsOption)obj);
        }

        public override int GetHashCode() {
            if ( hash == 0 ) {
                // The variant term is 1601 for none and 1*(1-79)+1601 = 1523 for elOptions.
                int h = variant*(variant-79)+1601;
                // The elOptions case XORs in the payload hash from the J# runtime helpers, with a
                // string payload taking the string helper. The none case XORs in TYPE_HASH.
                if ( value != null ) {
                    System.Object a = value;
                    h ^= a is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)a) : com.ms.vjsharp.lang.ObjectImpl.hashCode(a);
                }
                else {
                    h ^= TYPE_HASH;
                }
                // 0 is the uncomputed marker, so a computed 0 is stored as TYPE_HASH.
                hash = h == 0 ? TYPE_HASH : h;
            }            
            return hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new Object MemberwiseClone() {
            // Public shallow copy: the J# clone helper is called with its result dropped, then
            // base.MemberwiseClone copies the variant, the payload reference and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
