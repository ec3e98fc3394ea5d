/*
 * Two-valued choice between the userpwd and trusted authentication modes, stored as an integer
 * variant. Only the two shared constants exist, reached through createUserpwd and createTrusted;
 * isUserpwd and isTrusted test the variant, and ToString gives the lowercase case name.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using ocean.common;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SupportedAuthentication : ImmObject
    {
        private const int TYPE_HASH = -1678994778;
        /// <summary>
        /// The private constructor is called only here, so variant is always 0 or 1.
        /// </summary>
        private static readonly SupportedAuthentication CONST_USERPWD = new SupportedAuthentication(0);
        private static readonly SupportedAuthentication CONST_TRUSTED = new SupportedAuthentication(1);

        private readonly int variant;

        private SupportedAuthentication(int variant)
        {
            this.variant = variant;
        }

        public static SupportedAuthentication createUserpwd()
        {
            return CONST_USERPWD;
        }

        public static SupportedAuthentication createTrusted()
        {
            return CONST_TRUSTED;
        }

        /// <summary>
        /// Checks that the variant is one of the two known cases and returns without a result; any
        /// other variant throws through Err.errM.
        /// </summary>
        public virtual void match()
        {
            if (isUserpwd())
            {
                return;
            }
            else if (isTrusted())
            {
                return;
            }
            throw Err.errM(this);
        }

        public virtual bool isUserpwd()
        {
            return variant == 0;
        }

        public virtual bool isTrusted()
        {
            return variant == 1;
        }

        public override System.String ToString()
        {
            if (isUserpwd())
            {
                return "userpwd";
            }
            else if (isTrusted())
            {
                return "trusted";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares variants rather than references, so a clone still equals its source.
        /// </summary>
        public virtual bool eq(SupportedAuthentication obj)
        {
            if (obj == null) return false;
            return this.variant == obj.variant;
        }

        public override bool Equals(System.Object obj)
        {
            return obj is SupportedAuthentication && this.eq((SupportedAuthentication)obj);
        }

        /// <summary>
        /// Same formula as StratificationKind: userpwd gives 1601 ^ TYPE_HASH and trusted gives
        /// 1523 ^ TYPE_HASH, and the different TYPE_HASH keeps the two types apart.
        /// </summary>
        public override int GetHashCode()
        {
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
