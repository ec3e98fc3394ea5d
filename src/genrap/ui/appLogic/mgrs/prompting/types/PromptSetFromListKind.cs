/*
 * Models a three-way choice of none, static or dynamic as an immutable value. The constructor is
 * private, and each of the three factories always returns the same shared constant, while eq still
 * compares by variant number rather than by reference. isNone, isStatic and isDynamic test the
 * variant, and ToString gives the lowercase name.
 */
using System;
using com.ms.vjsharp.cor;

namespace genrap.ui.appLogic.mgrs.prompting.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptSetFromListKind : schema.runtime.datatypes.ImmObject
    {
        private static readonly int TYPE_HASH = -1866868102;
        /// <summary>
        /// 0 for none, 1 for static and 2 for dynamic; the code shown creates no other value.
        /// </summary>
        private readonly int variant;

        private PromptSetFromListKind(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Shared instances handed out by the create factories; they are built once when the class
        /// is initialized.
        /// </summary>
        private static readonly types.PromptSetFromListKind CONST_NONE = new PromptSetFromListKind(0);
        private static readonly types.PromptSetFromListKind CONST_STATIC = new PromptSetFromListKind(1);
        private static readonly types.PromptSetFromListKind CONST_DYNAMIC = new PromptSetFromListKind(2);

        public static types.PromptSetFromListKind createNone()
        {
            return CONST_NONE;
        }

        public static types.PromptSetFromListKind createStatic()
        {
            return CONST_STATIC;
        }

        public static types.PromptSetFromListKind createDynamic()
        {
            return CONST_DYNAMIC;
        }

        public virtual void match()
        {
            if (isNone())
            {
            }
            else if (isStatic())
            {
            }
            else if (isDynamic())
            {
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        public virtual Boolean isNone()
        {
            return this.variant == 0;
        }

        public virtual Boolean isStatic()
        {
            return this.variant == 1;
        }

        public virtual Boolean isDynamic()
        {
            return this.variant == 2;
        }

        public override System.String ToString()
        {
            if (isNone())
            {
                return "none";
            }
            if (isStatic())
            {
                return "static";
            }
            if (isDynamic())
            {
                return "dynamic";
            }
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual Boolean eq(types.PromptSetFromListKind obj)
        {
            // Null compares unequal; otherwise the variant alone decides.
            return obj != null && this.variant == obj.variant;
        }

        public override Boolean Equals(Object obj)
        {
            return obj is types.PromptSetFromListKind && eq((types.PromptSetFromListKind)obj);
        }

        public override int GetHashCode()
        {
            // Because + binds tighter than ^, the tag term is computed first and then XORed with
            // TYPE_HASH. None gives 1601 ^ TYPE_HASH, static gives 1523 ^ TYPE_HASH, and dynamic
            // gives 2*(2-79)+1601 = 1447, then ^ TYPE_HASH. There is no hash field, so the value
            // is recomputed on every call.
            int hashCode = this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
            return hashCode;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
