/*
 * Represents a two-valued choice, before or after, as an immutable enumeration backed by an
 * integer variant. The constructor is private and only two shared instances are made, so
 * createBefore and createAfter always hand back the same objects. Equality compares the variant.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using com.ms.vjsharp.cor;

namespace genrap.reportschema.document
{
    [JavaInterfaces(new string[] { "1;schema/runtime/datatypes/ImmObject;" })]
    public class CurrencyPos : ImmObject
    {
        private const int TYPE_HASH = -2040484765;

        private readonly int variant;

        private CurrencyPos(int variant)
        {
            this.variant = variant;
        }

        // Operations

        private static readonly CurrencyPos CONST_BEFORE = new CurrencyPos(0);
        public static CurrencyPos createBefore()
        {
            return CONST_BEFORE;
        }

        private static readonly CurrencyPos CONST_AFTER = new CurrencyPos(1);
        public static CurrencyPos createAfter()
        {
            return CONST_AFTER;
        }

        // Throws through Err.errM when the variant is neither 0 nor 1.
        public virtual void match()
        {
            if (isBefore())
            {
            }
            else if (isAfter())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }

        public virtual bool isBefore()
        {
            return variant == 0;
        }

        public virtual bool isAfter()
        {
            return variant == 1;
        }

        public override String ToString()
        {
            if (isBefore())
            {
                return "before";
            }
            else if (isAfter())
            {
                return "after";
            }
            else
            {
                throw SchemaException.err();
            }
        }

        public virtual bool eq(CurrencyPos obj)
        {
            if (obj == null)
            {
                return false;
            }
            return variant == obj.variant;
        }

        public override bool Equals(Object obj)
        {
            return obj is CurrencyPos && eq((CurrencyPos)obj);
        }

        public override int GetHashCode()
        {
            // Since * binds before + and + before ^, variant 0 gives (0 + 0x641) ^ TYPE_HASH, and
            // variant 1 gives (1 * -78 + 0x641), that is 1523, XORed with TYPE_HASH.
            return variant * (variant - 0x4f) + 0x641 ^ TYPE_HASH;
        }
    }
}
