/*
 * Represents the outcome of an association step as an immutable tagged value, either a result
 * carrying an AssocUfnResult or cancel. The tag in variant picks the case, and value holds the
 * payload, which only the result case sets. Cancel is one shared instance made by the static
 * constructor, while createResult and mkResult allocate a new result on each call. Equality
 * compares the tag and then the payload, and the hash is computed on first use and cached.
 */
using StringBuffer = java.lang.StringBuffer;
#pragma warning disable 109
#pragma warning disable 108

namespace genrap.ui.appLogic.mgrs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AssocUfnOption : schema.runtime.datatypes.ImmObject {
        
        private const int TYPE_HASH = - 518566307;
        
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash;
        
        private static readonly genrap.ui.appLogic.mgrs.types.AssocUfnOption CONST_CANCEL;
        
        /// <summary>
        /// Tag values are 0 for result and 1 for cancel.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Null for cancel, and a non-null AssocUfnResult for result.
        /// </summary>
        private readonly object value;
        
        private AssocUfnOption(int variant) {
            hash = 0;
            this.variant = variant;
            value = null;
        }
        
        /// <summary>
        /// A null payload fails SchemaException.ensure, so createResult(null) does not produce a
        /// result case.
        /// </summary>
        private AssocUfnOption(int variant, object value) {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }
        
        public static genrap.ui.appLogic.mgrs.types.AssocUfnOption createResult(genrap.ui.appLogic.mgrs.types.AssocUfnResult value) {
            return new genrap.ui.appLogic.mgrs.types.AssocUfnOption(0, value);
        }
        
        public static genrap.ui.appLogic.mgrs.types.AssocUfnOption createCancel() {
            return genrap.ui.appLogic.mgrs.types.AssocUfnOption.CONST_CANCEL;
        }
        
        /// <summary>
        /// Combines a UfnWithPath and an AssocResult into an AssocUfnResult through its create
        /// method, then wraps it as a new result.
        /// </summary>
        public static genrap.ui.appLogic.mgrs.types.AssocUfnOption mkResult(genrap.ui.appLogic.mgrs.types.UfnWithPath ufn, genrap.ui.appLogic.mgrs.types.AssocResult associated) {
            return genrap.ui.appLogic.mgrs.types.AssocUfnOption.createResult(genrap.ui.appLogic.mgrs.types.AssocUfnResult.create(ufn, associated));
        }
        
        public virtual bool isResult() {
            return variant == 0;
        }
        
        /// <summary>
        /// Fails the ensure check unless the tag is 0, so callers should test isResult first.
        /// </summary>
        public virtual genrap.ui.appLogic.mgrs.types.AssocUfnResult asResult() {
            schema.runtime.err.SchemaException.ensure(this.isResult());
            return ((genrap.ui.appLogic.mgrs.types.AssocUfnResult)(value));
        }
        
        public virtual bool isCancel() {
            return variant == 1;
        }
        
        /// <summary>
        /// Throws the error built by ocean.common.Err.errM for a tag other than 0 or 1.
        /// </summary>
        public virtual void match() {
            if (!this.isResult() && !this.isCancel()) {
                throw ocean.common.Err.errM(this);
            }
        }
        
        /// <summary>
        /// For the result case it also unpacks through asResult, which checks the tag again and
        /// casts the payload.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isResult()) {
                this.asResult();
            }
            else {
                if (!this.isCancel()) {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        public override string ToString() {
            if (this.isResult()) {
                return new StringBuffer().append("result(").append(((object)(this.asResult()))).append(")")
                        .ToString();
            }
            if (this.isCancel()) {
                return "cancel";
            }
            // Reached only for an unknown tag.
            throw schema.runtime.err.SchemaException.err();
        }
        
        public virtual bool eq(genrap.ui.appLogic.mgrs.types.AssocUfnOption obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // A result never equals cancel, so payloads are never looked at in that case.
            if (variant != obj.variant) {
                return false;
            }
            if (value == null) {
                return obj.value == null;
            }
            // Two results are equal when their AssocUfnResult payloads are equal by Equals, even
            // if the payloads are different objects.
            return (obj.value != null) && value.Equals(obj.value);
        }
        
        public override bool Equals(object obj) {
            return (obj is genrap.ui.appLogic.mgrs.types.AssocUfnOption) 
                        && eq(((genrap.ui.appLogic.mgrs.types.AssocUfnOption)(obj)));
        }
        
        public override int GetHashCode() {
            if (hash == 0) {
                // The tag term is 1601 for result and 1*(-78)+1601 = 1523 for cancel.
                int h = ((variant * (variant - 79)) 
                            + 1601);
                if (value == null) {
                    // Only cancel reaches this branch, because result payloads are never null.
                    h ^= genrap.ui.appLogic.mgrs.types.AssocUfnOption.TYPE_HASH;
                }
                else {
                    h ^= (value is string) ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value);
                }
                // Zero is replaced by TYPE_HASH so that zero still means not computed.
                hash = ((h == 0) ? genrap.ui.appLogic.mgrs.types.AssocUfnOption.TYPE_HASH : h);
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs before the base shallow copy, and the copy shares the payload
            // reference.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        /// <summary>
        /// Builds the shared cancel instance once, so createCancel always returns the same object.
        /// </summary>
        static AssocUfnOption() {
            genrap.ui.appLogic.mgrs.types.AssocUfnOption.CONST_CANCEL = new genrap.ui.appLogic.mgrs.types.AssocUfnOption(1);
        }
    }
}
