/*
 * Holds one of two constant expressions, e and pi, each as a shared immutable instance handed out
 * by createE and createPi. Equality and hashing use only the variant, and ToString gives "e" or
 * "pi".
 */
namespace genrap.odl.intf.types.expr
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EmptyValueExpr : ImmObject
    {
        private const int TYPE_HASH = 73968729;

        private const int VARIANT_E = 0;
        private const int VARIANT_PI = 1;

        /// <summary>
        /// The only two instances; the constructor is private, so every EmptyValueExpr is one of
        /// these.
        /// </summary>
        private static readonly EmptyValueExpr CONST_E
            = new EmptyValueExpr(EmptyValueExpr.VARIANT_E);
        private static readonly EmptyValueExpr CONST_PI
            = new EmptyValueExpr(EmptyValueExpr.VARIANT_PI);

        public static EmptyValueExpr createE()
        {
            return CONST_E;
        }

        public static EmptyValueExpr createPi()
        {
            return CONST_PI;
        }

        private readonly int variant;

        private EmptyValueExpr(int variant)
        {
            this.variant = variant;
        }

        /// <summary>
        /// Returns for e or pi and throws through Err.errM for any other variant.
        /// </summary>
        public virtual void match()
        {
            if (this.isE())
            {
                return;
            }
            if (this.isPi())
            {
                return;
            }
            throw Err.errM(this);
        }

        public virtual bool isE()
        {
            return this.variant == VARIANT_E;
        }

        public virtual bool isPi()
        {
            return this.variant == VARIANT_PI;
        }

        public override String ToString()
        {
            if (this.isE())
            {
                return "e";
            }
            if (this.isPi())
            {
                return "pi";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(EmptyValueExpr obj)
        {
            if (obj == null)
            {
                return false;
            }
            return this.variant == obj.variant;
        }

        public override bool Equals(Object obj)
        {
            return obj is EmptyValueExpr && this.eq((EmptyValueExpr)obj);
        }

        public override int GetHashCode()
        {
            // Evaluated as (variant * (variant - 79) + 1601) ^ TYPE_HASH; pi (1) gives 1 * -78 +
            // 1601 = 1523 before the XOR.
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
