/*
 * Represents two fixed condition errors as an immutable value with exactly two shared instances,
 * one per variant. Factories return those instances, the is tests and match branch on the variant
 * number, and equality and hashing depend on the variant alone.
 */
using System;
using com.ms.vjsharp.cor;
using ocean.common;
using com.ms.vjsharp.lang;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    /// <summary>
    /// Enumeration-like immutable value: variant 0 invalidExpression, 1 notBooleanType, each a
    /// shared instance.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptSetCondError : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The same number is written as a literal in GetHashCode rather than read from this
        /// constant.
        /// </summary>
        private const int TYPE_HASH = 2122841448;
        private static readonly PromptSetCondError CONST_INVALIDEXPRESSION = new PromptSetCondError(0);
        private static readonly PromptSetCondError CONST_NOTBOOLEANTYPE = new PromptSetCondError(1);
        private readonly int variant;
        /// <summary>
        /// Private, so the two static instances below are the only objects of this type created
        /// here.
        /// </summary>
        private PromptSetCondError(int variant)
        {
            this.variant = variant;
        }
        public static PromptSetCondError createInvalidExpression()
        {
            return PromptSetCondError.CONST_INVALIDEXPRESSION;
        }
        public static PromptSetCondError createNotBooleanType()
        {
            return PromptSetCondError.CONST_NOTBOOLEANTYPE;
        }
        /// <summary>
        /// Verifies the variant is known; throws otherwise.
        /// </summary>
        public virtual void match()
        {
            if (this.isInvalidExpression())
            {
            }
            else
            {
                if (this.isNotBooleanType())
                {
                    return;
                }
                // Reached only for a variant other than 0 or 1, which the factories here do not
                // produce.
                throw Err.errM(this);
            }
        }
        public virtual bool isInvalidExpression()
        {
            return this.variant == 0;
        }
        public virtual bool isNotBooleanType()
        {
            return this.variant == 1;
        }
        public override String ToString()
        {
            if (this.isInvalidExpression())
            {
                return "invalidExpression";
            }
            if (this.isNotBooleanType())
            {
                return "notBooleanType";
            }
            // Like the throw in match, reached only for a variant other than 0 or 1.
            throw SchemaException.err();
        }
        /// <summary>
        /// Compares only the variant, because neither variant carries a value.
        /// </summary>
        public virtual bool eq(PromptSetCondError obj)
        {
            return obj != null && (this.variant == obj.variant);
        }
        public override bool Equals(System.Object obj)
        {
            // A null argument or an object of another type fails the is test, so the result is
            // false.
            return obj is PromptSetCondError && this.eq((PromptSetCondError)obj);
        }
        /// <summary>
        /// Computed on every call with no cache: variant 0 gives 1601 ^ 2122841448, and variant 1
        /// gives 1523 ^ 2122841448.
        /// </summary>
        public override int GetHashCode()
        {
            // Multiplication and addition bind tighter than ^, so the mask is applied to the whole
            // base value.
            return this.variant * (this.variant - 79) + 1601 ^ 2122841448;
        }
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // The copy has the same variant, so it equals the original even though it is a
            // different reference.
            return base.MemberwiseClone();
        }
    }
}
