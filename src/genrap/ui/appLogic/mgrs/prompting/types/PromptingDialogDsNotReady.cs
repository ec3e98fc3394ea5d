/*
 * Represents a not-ready reason as an immutable value with two variants, not connected (0) and
 * retrieving (1). The factories hand out two shared static instances. Every query reads only the
 * variant number: the is-methods compare it, ToString names it, and equality and hashing use
 * nothing else.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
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
    public class PromptingDialogDsNotReady : ImmObject {
        
        private const int TYPE_HASH = -808298587;
        
        /// <summary>
        /// createNotConnected and createRetrieving always return these same objects, but eq
        /// compares by variant and not by reference.
        /// </summary>
        private static readonly PromptingDialogDsNotReady CONST_NOTCONNECTED = new PromptingDialogDsNotReady(0);

        private static readonly PromptingDialogDsNotReady CONST_RETRIEVING = new PromptingDialogDsNotReady(1);
        
        private readonly int variant;

        private PromptingDialogDsNotReady(int variant) {
            this.variant = variant;
        }

        public static PromptingDialogDsNotReady createNotConnected() {
            return CONST_NOTCONNECTED;
        }

        public static PromptingDialogDsNotReady createRetrieving() {
            return CONST_RETRIEVING;
        }

        /// <summary>
        /// Exhaustive pattern-match over all variants.
        /// <br />
        /// Invokes a branch depending on the type of this object.
        /// <br />
        /// If there is no branch for this variant, does nothing.
        /// <br /> </summary>
        public virtual void match() {
            if (isNotConnected()) {
                return;
            }
            if (isRetrieving()) {
                return;
            }
            throw Err.errM(this);
        }

        public virtual bool isNotConnected() {
            return variant == 0;
        }

        public virtual bool isRetrieving() {
            return variant == 1;
        }
        
        public override string ToString() {
            if (isNotConnected()) {
                return "notConnected";
            }
            if (isRetrieving()) {
                return "retrieving";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Null yields false; otherwise equality holds exactly when the variant numbers match, so a
        /// MemberwiseClone copy equals the shared constant it came from.
        /// </summary>
        public virtual bool eq(PromptingDialogDsNotReady obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }
        
        public override bool Equals(object obj) {
            return obj is PromptingDialogDsNotReady && eq(((PromptingDialogDsNotReady) obj));
        }
        
        public override int GetHashCode() {
            // Addition binds tighter than XOR, so this is (variant*(variant-79)+1601) XOR
            // TYPE_HASH: variant 0 gives 1601 and variant 1 gives 1*(-78)+1601 = 1523 before the
            // XOR, which keeps the two hashes distinct.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
