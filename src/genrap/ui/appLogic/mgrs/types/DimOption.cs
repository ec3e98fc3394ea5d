/*
 * Represents an optional Dim. Variant 0 is a single shared none instance with a null payload.
 * Variant 1 wraps a non-null Dim, built either from an existing Dim through createDim or from
 * width and height through mkDim. Callers test with isNone or isDim and unwrap only with asDim,
 * which fails for none. Equality and the cached hash combine the variant with the payload, so two
 * dim options are equal when their Dims are equal by Dim.Equals, which compares width and height.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DimOption : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 280990461;
        /// <summary>
        /// Cached hash where 0 means not yet computed.
        /// </summary>
        private int hash;

        /// <summary>
        /// Shared none instance returned by every createNone call.
        /// </summary>
        private static readonly genrap.ui.appLogic.mgrs.types.DimOption CONST_NONE;

        static DimOption() {
            CONST_NONE=new genrap.ui.appLogic.mgrs.types.DimOption(0);
        }

        private readonly int variant;
        /// <summary>
        /// Stored as object. It is null exactly in the none case, and asDim casts it back to Dim.
        /// </summary>
        private readonly System.Object value;

        private DimOption(int variant) {
            this.variant=variant;
            value=null;
        }

        /// <summary>
        /// Payload constructor. The ensure rejects a null Dim, which keeps the none and dim cases
        /// apart in eq and GetHashCode.
        /// </summary>
        private DimOption(int variant, System.Object value) {
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant=variant;
            this.value=value;
        }

        public static genrap.ui.appLogic.mgrs.types.DimOption createNone() {
            return CONST_NONE;
        }

        public static genrap.ui.appLogic.mgrs.types.DimOption createDim(genrap.ui.appLogic.mgrs.types.Dim value) {
            return new genrap.ui.appLogic.mgrs.types.DimOption(1, value);
        }

        /// <summary>
        /// Builds the Dim and wraps it in one step. A null width or height fails inside Dim.create
        /// before any DimOption is made.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.DimOption mkDim(genrap.reportschema.@base.Length width,
                                                                    genrap.reportschema.@base.Length height) {
            return genrap.ui.appLogic.mgrs.types.DimOption.createDim(genrap.ui.appLogic.mgrs.types.Dim.create(width, height));
        }

        public virtual bool isNone() {
            return variant == 0;
        }

        public virtual bool isDim() {
            return variant == 1;
        }

        /// <summary>
        /// Precondition is isDim(). On none the ensure fails rather than returning null.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.Dim asDim() {
            schema.runtime.err.SchemaException.ensure(isDim());
            return (genrap.ui.appLogic.mgrs.types.Dim)value;
        }

        public virtual void match() {
            if(isNone()) {
                return;
            }
            if(isDim()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Checks the case like match and, for dim, also runs asDim's check and cast. The unpacked
        /// Dim is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if(isNone()) {
                return;
            }
            if(isDim()) {
                asDim();
                return;
            }
            throw ocean.common.Err.errM(this);
        }        

        public override String ToString() {
            if(isNone()) {
                return "none";
            }
            if(isDim()) {
                    // For example, a dim case renders as dim({width=..., height=...}), nesting
                    // Dim.ToString.
                    return new java.lang.StringBuffer().append("dim(").append(asDim()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(genrap.ui.appLogic.mgrs.types.DimOption obj) {
            if(obj==null) {
                return false;
            }            

            if(this==obj) {
                return true;
            }

            // Two nones match through the null branch. value.Equals dispatches to Dim.Equals,
            // which compares width and height.
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && 
                    value.Equals(obj.value));
        }

        public override bool Equals(Object obj) {
            return obj is DimOption && eq((DimOption)obj);
        }

        public override int GetHashCode() {
            if ( hash == 0 ) {
                // none starts at 1601 and dim at 1*(1-79)+1601 = 1523.
                int h = variant*(variant-79)+1601;
                // The dim case XORs in the payload's hash from the J# helper. The none case XORs
                // in TYPE_HASH instead.
                if ( value != null ) {
                    System.Object a = value;
                    h ^= a is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)a) : com.ms.vjsharp.lang.ObjectImpl.hashCode(a);
                }
                else {
                    h ^= TYPE_HASH;
                }
                // A computed 0 would look uncomputed, so TYPE_HASH is stored in its place.
                hash = h == 0 ? TYPE_HASH : h;
            }            
            return hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual new Object MemberwiseClone() {
            // Public shallow copy: the J# clone helper is called and its result dropped, then
            // base.MemberwiseClone copies the variant, the Dim reference and the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
