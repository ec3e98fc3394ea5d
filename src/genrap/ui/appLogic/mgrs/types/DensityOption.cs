/*
 * Represents an optional Length value. Variant 0 is the single shared none instance with a null
 * payload. Variant 1 wraps a non-null Length handed to createValue. Callers test with isNone or
 * isValue and read the payload only through asValue, which fails outside the value case. eq,
 * Equals and the cached GetHashCode all combine the variant with the payload, so two value
 * instances match when their Lengths are Equal.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DensityOption : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -1958614179;
        private int hash;

        /// <summary>
        /// The one none instance that every createNone call returns.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.types.DensityOption CONST_NONE;

        static DensityOption() {
            CONST_NONE=new genrap.ui.appLogic.mgrs.types.DensityOption(0);
        }

        private readonly int variant;
        /// <summary>
        /// Stored as object. It is null exactly when variant is 0, and asValue casts it back to
        /// Length.
        /// </summary>
        private readonly System.Object value;

        private DensityOption(int variant) {
            this.variant=variant;
            value=null;
        }

        /// <summary>
        /// Constructor for payload cases. The ensure keeps a value variant from carrying null, and
        /// GetHashCode branches on that null to separate none from value.
        /// </summary>
        private DensityOption(int variant, System.Object value) {
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant=variant;
            this.value=value;
        }

        public static genrap.ui.appLogic.mgrs.types.DensityOption createNone() {
            return CONST_NONE;
        }

        public static genrap.ui.appLogic.mgrs.types.DensityOption createValue(genrap.reportschema.@base.Length value) {
            return new genrap.ui.appLogic.mgrs.types.DensityOption(1, value);
        }

        public virtual bool isNone() {
            return variant == 0;
        }

        public virtual bool isValue() {
            return variant == 1;
        }

        /// <summary>
        /// Precondition is isValue(). Calling this on none fails the ensure rather than returning
        /// null.
        /// </summary>
        public virtual genrap.reportschema.@base.Length asValue() {
            schema.runtime.err.SchemaException.ensure(isValue());
            return (genrap.reportschema.@base.Length)value;
        }

        public virtual void match() {
            if(isNone()) {
                return;
            }
            if(isValue()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Same check as match, except that the value case also runs asValue's ensure and cast. The
        /// unpacked Length is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if(isNone()) {
                return;
            }
            if(isValue()) {
                asValue();
                return;
            }
            throw ocean.common.Err.errM(this);
        }        

        public override String ToString() {
            if(isNone()) {
                return "none";
            }
            if(isValue()) {
                    // For example, a Length whose ToString gives 2cm renders as value(2cm).
                    return new java.lang.StringBuffer().append("value(").append(asValue()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.DensityOption obj) {
            if(obj==null) {
                return false;
            }            

            if(this==obj) {
                return true;
            }

            // Two nones are equal through the null branch. Two value instances are equal when
            // their Length payloads are Equal.
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && 
                    value.Equals(obj.value));
        }

        public override bool Equals(Object obj) {
            return obj is DensityOption && eq((DensityOption)obj);
        }

        public override int GetHashCode() {
            if ( hash == 0 ) {
                // Variant part: none gives 0*(0-79)+1601 = 1601, and value gives 1*(1-79)+1601 =
                // 1523.
                int h = variant*(variant-79)+1601;
                // none XORs in TYPE_HASH. value XORs in the payload's hash from the J# runtime
                // helpers, with a string payload taking the string helper.
                if ( value != null ) {
                    System.Object a = value;
                    h ^= a is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)a) : com.ms.vjsharp.lang.ObjectImpl.hashCode(a);
                }
                else {
                    h ^= TYPE_HASH;
                }
                // 0 marks an uncomputed hash, so a computed 0 is stored as TYPE_HASH instead.
                hash = h == 0 ? TYPE_HASH : h;
            }            
            return hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new Object MemberwiseClone() {
            // Public shallow copy: the J# clone helper is called first with its result dropped,
            // then base.MemberwiseClone supplies the copy with the same variant and payload
            // reference.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
