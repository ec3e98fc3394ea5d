/*
 * Models two nullary value expressions, e and pi, as a class with one shared instance each, handed
 * out by the create methods. A private integer tag (0 for e, 1 for pi) drives the is methods,
 * match, ToString, equality and the hash. Any other tag makes match and ToString fail.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.odl_sql.sql.types
{
    public class ClientSideEmptyValueExpr : ImmObject
    {

        private const int TYPE_HASH = -2060288837;
        private readonly int variant;
        /// <summary>
        /// The create methods return these constants, so every call for e gives the same reference,
        /// and likewise for pi.
        /// </summary>
        private static readonly ClientSideEmptyValueExpr CONST_E = new ClientSideEmptyValueExpr(0);
        private static readonly ClientSideEmptyValueExpr CONST_PI = new ClientSideEmptyValueExpr(1);

        private ClientSideEmptyValueExpr(int variant)
        {
            this.variant = variant;
        }

        public static ClientSideEmptyValueExpr createE()
        {
            return CONST_E;
        }

        public static ClientSideEmptyValueExpr createPi()
        {
            return CONST_PI;
        }

        public virtual void match()
        {
            if (isE())
            {
            }
            else if (isPi())
            {
            }

            else
            {
                throw Err.errM(this);
            }
        }

        public virtual bool isE()
        {
            return variant == 0;
        }

        public virtual bool isPi()
        {
            return variant == 1;
        }

        public override string ToString()
        {
            if (isE())
            {
                return "e";
            }
            if (isPi())
            {
                return "pi";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(ClientSideEmptyValueExpr obj)
        {
            if (obj == null)
            {
                return false;
            }

            return variant == obj.variant;
        }

        public override bool Equals(object obj)
        {
            return obj is ClientSideEmptyValueExpr && eq((ClientSideEmptyValueExpr)obj);
        }

        public override int GetHashCode()
        {
            // Uses the same tag formula as the other enumerations here. Before the XOR with
            // TYPE_HASH, e gives 0*(0-79)+1601 = 1601 and pi gives 1*(1-79)+1601 = 1523.
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }

        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
