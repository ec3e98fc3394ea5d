/*
 * Models one of six comparison operators as an immutable value, which serves as the payload of the
 * cmp variant of BinaryExprKind. The factories hand out shared instances numbered 0 to 5 in the
 * order eq, neq, gt, lt, geq, leq. The is* tests, match and ToString all dispatch on that number
 * in the same order. Equality and hashing also read only the variant, so any two instances with
 * the same number behave alike.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace genrap.odl.intf.types.expr
{
    /// <summary>
    /// Closed set of six comparison operators. Each is a shared singleton selected by its variant
    /// number.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CmpExprKind : ImmObject
    {
        /// <summary>
        /// XORed into every hash of this type, so changing it changes every CmpExprKind hash value.
        /// </summary>
        private const int TYPE_HASH = 1781943919;
        /// <summary>
        /// The constructor is private, so these six objects are the only instances that the
        /// factories return.
        /// </summary>
        private static readonly CmpExprKind CONST_EQ = new CmpExprKind(0);
        private static readonly CmpExprKind CONST_NEQ = new CmpExprKind(1);
        private static readonly CmpExprKind CONST_GT = new CmpExprKind(2);
        private static readonly CmpExprKind CONST_LT = new CmpExprKind(3);
        private static readonly CmpExprKind CONST_GEQ = new CmpExprKind(4);
        private static readonly CmpExprKind CONST_LEQ = new CmpExprKind(5);
        /// <summary>
        /// The only state of an instance: equality, hashing and the text form are all derived from
        /// it alone.
        /// </summary>
        private readonly int variant;
        private CmpExprKind(int variant)
        {
            this.variant = variant;
        }
        /// <summary>
        /// Each factory returns the same shared instance on every call, so two results for one
        /// operator are the same reference.
        /// </summary>
        public static CmpExprKind createEq()
        {
            return CONST_EQ;
        }
        public static CmpExprKind createNeq()
        {
            return CONST_NEQ;
        }
        public static CmpExprKind createGt()
        {
            return CONST_GT;
        }
        public static CmpExprKind createLt()
        {
            return CONST_LT;
        }
        public static CmpExprKind createGeq()
        {
            return CONST_GEQ;
        }
        public static CmpExprKind createLeq()
        {
            return CONST_LEQ;
        }
        /// <summary>
        /// Exhaustive dispatch skeleton. Any variant outside 0 to 5 reaches Err.errM.
        /// </summary>
        public virtual void match()
        {
            // Each variant number satisfies at most one test, so the order of the branches does
            // not change which one runs.
            if (this.isEq())
            {
            }
            else if (this.isNeq())
            {
            }
            else if (this.isGt())
            {
            }
            else if (this.isLt())
            {
            }
            else if (this.isGeq())
            {
            }
            else if (this.isLeq())
            {
            }
            else
            {
                throw Err.errM(this);
            }
        }
        public virtual bool isEq()
        {
            return this.variant == 0;
        }
        public virtual bool isNeq()
        {
            return this.variant == 1;
        }
        public virtual bool isGt()
        {
            return this.variant == 2;
        }
        public virtual bool isLt()
        {
            return this.variant == 3;
        }
        public virtual bool isGeq()
        {
            return this.variant == 4;
        }
        public virtual bool isLeq()
        {
            return this.variant == 5;
        }
        public override String ToString()
        {
            if (this.isEq())
            {
                return "eq";
            }
            else if (this.isNeq())
            {
                return "neq";
            }
            else if (this.isGt())
            {
                return "gt";
            }
            else if (this.isLt())
            {
                return "lt";
            }
            else if (this.isGeq())
            {
                return "geq";
            }
            else if (this.isLeq())
            {
                return "leq";
            }
            else
            {
                // Reached only for a variant outside 0 to 5, which none of the factories produce.
                throw SchemaException.err();
            }
        }
        /// <summary>
        /// Only the variant is compared, so equality holds even between distinct instances with the
        /// same variant.
        /// </summary>
        public virtual bool eq(CmpExprKind obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A null argument gives false instead of throwing, and no reference check is needed
            // because comparing two ints is already cheap.
            return this.variant == obj.variant;
        }
        public override bool Equals(Object obj)
        {
            // Null or an object of another type fails the type test and gives false without
            // calling eq.
            return obj is CmpExprKind && this.eq((CmpExprKind)obj);
        }
        /// <summary>
        /// Not cached: the value is cheap to compute. For example, eq (variant 0) gives 1601 ^
        /// TYPE_HASH. The multiplication binds tighter than ^, so the XOR applies last.
        /// </summary>
        public override int GetHashCode()
        {
            // For example, gt (variant 2) gives 2*(2-79)+1601 = 1447, which is then XORed with
            // TYPE_HASH. Equal variants always give equal hashes, in line with eq.
            return this.variant * (this.variant - 79) + 1601 ^ TYPE_HASH;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
