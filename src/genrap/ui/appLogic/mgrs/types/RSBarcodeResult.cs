/*
 * Immutable two-case result: variant 0 holds a BarcodeDesc, and variant 1 is a bare error with no
 * payload. Every error comes from one shared CONST_ERROR instance. Each result is a new instance
 * whose value must be non-null. Callers test the case with isResult or isError and read the
 * descriptor with asResult; equality and the cached hash follow the variant and the payload.
 */
using System;
using genrap.reportschema.document;
using genrap.ui.appLogic.mgrs.types;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.ui.appLogic.mgrs.types {
    public class RSBarcodeResult : ImmObject {
        
        private const int TYPE_HASH = 2142229500;
        
        private int hash;
        
        /// <summary>
        /// Shared error instance returned by every createError call, so any two errors are the same
        /// object.
        /// </summary>
        private static readonly RSBarcodeResult CONST_ERROR = new RSBarcodeResult(1);
        
        private readonly int variant;
        
        private readonly object value;
        
        /// <summary>
        /// Payload-free constructor, used only for the error case; value stays null.
        /// </summary>
        private RSBarcodeResult(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Payload constructor; a null descriptor is rejected, so a result always has a value.
        /// </summary>
        private RSBarcodeResult(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        public static RSBarcodeResult createResult(BarcodeDesc value) {
            return new RSBarcodeResult(0, value);
        }
        
        public static RSBarcodeResult createError() {
            return CONST_ERROR;
        }
        
        public virtual bool isResult() {
            return (this.variant == 0);
        }
        
        /// <summary>
        /// Valid only on a result; on the error instance the ensure check fails.
        /// </summary>
        public virtual BarcodeDesc asResult() {
            SchemaException.ensure(this.isResult());
            return ((BarcodeDesc)(this.value));
        }
        
        public virtual bool isError() {
            return (this.variant == 1);
        }
        
        public virtual void match() {
            if (this.isResult()) {
            }
            else {
                if (this.isError()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Unpacks the descriptor for a result; the error case has nothing to read.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isResult()) {
                this.asResult();
            }
            else {
                if (this.isError()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// result(...) uses the descriptor's own ToString; the error prints as plain error.
        /// </summary>
        public override string ToString() {
            if (this.isResult()) {
                return ((("result(" + this.asResult()) 
                            + ")"));
            }
            if (this.isError()) {
                return "error";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Two errors match because both values are null; two results match when their descriptors
        /// are equal under Equals.
        /// </summary>
        public virtual bool eq(RSBarcodeResult obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((this.variant == obj.variant) 
                        && ((this.value == null) 
                            ? (obj.value == null) : ((obj.value != null) 
                                && this.value.Equals(obj.value))));
        }
        
        public override bool Equals(object obj) {
            return (((obj is RSBarcodeResult) 
                        && this.eq(((RSBarcodeResult)(obj)))));
        }
        
        /// <summary>
        /// For a result, 1601 is XORed with the descriptor hash. For the error, value is null, so
        /// 1523 is XORed with TYPE_HASH instead. A 0 outcome is stored as TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = ((this.variant * (this.variant - 79)) + 1601);
                if ((this.value != null)) {
                    object val = this.value;
                    tmp = (tmp ^ val.GetHashCode());
                }
                else {
                    tmp = (tmp ^ TYPE_HASH);
                }
                this.hash = ((tmp == 0) 
                            ? TYPE_HASH : tmp);
            }
            return this.hash;
        }
    }
}
