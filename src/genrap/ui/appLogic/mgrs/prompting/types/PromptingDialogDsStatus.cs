using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types {
    /// <summary>
    /// Status of data support.
    /// <br />
    /// Invariant: Is not None.
    /// <br />
    /// PLSE:equality.
    /// <br />
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingDialogDsStatus : ImmObject {
        
        private const int TYPE_HASH = 1943035463;
        
        /// <summary>
        /// Shared instance for the ready case, which carries no value.
        /// </summary>
        private static readonly PromptingDialogDsStatus CONST_READY = new PromptingDialogDsStatus(0);
        
        private readonly int variant;
        
        private readonly object value;
        
        /// <summary>
        /// Lazily cached hash; 0 means not yet computed.
        /// </summary>
        private int hash;

        private PromptingDialogDsStatus(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private PromptingDialogDsStatus(int variant, object value) {
            this.hash = 0;
            // Only the not-ready case carries a value, and it must be present.
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }

        public static PromptingDialogDsStatus createReady() {
            return CONST_READY;
        }

        /// <summary>
        /// Each call builds a new object, so compare with Equals rather than by reference.
        /// </summary>
        public static PromptingDialogDsStatus createNotReady(PromptingDialogDsNotReady value) {
            return new PromptingDialogDsStatus(1, value);
        }

        public virtual bool isReady() {
            return variant == 0;
        }

        public virtual bool isNotReady() {
            return variant == 1;
        }

        /// <summary>
        /// Precondition: isNotReady. 
        /// <br /> </summary>
        public virtual PromptingDialogDsNotReady asNotReady() {
            SchemaException.ensure(this.isNotReady());
            return ((PromptingDialogDsNotReady) (value));
        }

        /// <summary>
        /// Exhaustive pattern-match over all variants.
        /// <br />
        /// Invokes a branch depending on the type of this object.
        /// <br />
        /// If there is no branch for this variant, does nothing.
        /// <br /> </summary>
        public virtual void match() {
            if (isReady()) {
                return;
            }
            if (isNotReady()) {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Exhaustive pattern-match over all variants of this ADT,
        /// <pre>
        /// with unpack of the case values into individual CASE-tree branches. The values are in the parameter notation.
        /// </pre>
        /// <br />
        /// Invokes a branch depending on the type of this object.
        /// <br />
        /// If there is no branch for this variant, does nothing.
        /// <br /> </summary>
        public virtual void matchUnpack() {
            if (isReady()) {
                return;
            }
            if (isNotReady()) {
                PromptingDialogDsNotReady notReady = this.asNotReady();
                return;
            }
            throw Err.errM(this);
        }
        
        public override string ToString() {
            if (isReady()) {
                return "ready";
            }
            if (isNotReady()) {
                return new StringBuffer().append("notReady(").append(asNotReady()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(PromptingDialogDsStatus obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Two values are equal when they have the same variant and their values are both null
            // or equal.
            return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
        }
        
        public override bool Equals(object obj) {
            return obj is PromptingDialogDsStatus && eq(((PromptingDialogDsStatus) obj));
        }
        
        public override int GetHashCode() {
            int hash = this.hash;
            if (hash == 0) {
                // Variant 0 gives 1601 and variant 1 gives 1523 before the value is mixed in.
                hash = variant * (variant - 79) + 1601;
                if (value != null) {
                    // Strings are hashed with the Java string hash so results match the Java side.
                    hash ^= (!(value is string)) ? ObjectImpl.hashCode(value) : StringImpl.hashCode(((string) (value)));
                } else {
                    hash ^= TYPE_HASH;
                }
                // A computed 0 is replaced by TYPE_HASH, so 0 stays free as the not-yet-computed
                // marker and the hash is not recomputed on every call.
                this.hash = hash == 0 ? TYPE_HASH : hash;
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
