/*
 * Two-valued choice for how a stratification range is set, auto or value, stored as an integer
 * variant. Only the two shared constants exist, reached through createAuto and createValue, so
 * callers compare kinds with eq or the is methods rather than by building new ones.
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
    public class StratificationKind : ImmObject
    {
        private const int TYPE_HASH = 1150704526;
        /// <summary>
        /// Shared instances; the private constructor is called only here, so variant is always 0 or
        /// 1.
        /// </summary>
        private static readonly StratificationKind CONST_AUTO = new StratificationKind(0);
        private static readonly StratificationKind CONST_VALUE = new StratificationKind(1);

        private readonly int variant;

        private StratificationKind(int variant)
        {
            this.variant = variant;
        }

        public static StratificationKind createAuto()
        {
            return CONST_AUTO;
        }

        public static StratificationKind createValue()
        {
            return CONST_VALUE;
        }

        /// <summary>
        /// Checks that the variant is one of the two known cases and returns without a result; the
        /// throw is reached only for a variant other than 0 or 1.
        /// </summary>
        public virtual void match()
        {
            if (isAuto())
            {
                return;
            }
            else if (isValue())
            {
                return;
            }
            throw Err.errM(this);
        }

        public virtual bool isAuto()
        {
            return variant == 0;
        }

        public virtual bool isValue()
        {
            return variant == 1;
        }

        public override System.String ToString()
        {
            if (isAuto())
            {
                return "auto";
            }
            else if (isValue())
            {
                return "value";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares variants rather than references, so a clone still equals its source.
        /// </summary>
        public virtual bool eq(StratificationKind obj)
        {
            if (obj == null) return false;
            return this.variant == obj.variant;
        }

        public override bool Equals(System.Object obj)
        {
            return obj is StratificationKind && this.eq((StratificationKind)obj);
        }

        /// <summary>
        /// Addition binds before XOR: auto gives 0*(0-79)+1601 = 1601 ^ TYPE_HASH, and value gives
        /// 1*(1-79)+1601 = 1523 ^ TYPE_HASH.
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
