/*
 * Represents an immutable binary expression: a left operand e1, a right operand e2 and the
 * BinaryExprKind naming the operation, all required to be non-null. create and the setters check
 * their arguments and return a new object, leaving the receiver's parts unchanged. Equality is
 * field-wise and order-sensitive. The hash is computed once and cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;
namespace genrap.odl.intf.types.expr
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BinaryValueExpr : ImmObject
    {
        /// <summary>
        /// Starting value of the hash mix, and the stored value when the mix is zero.
        /// </summary>
        private const int TYPE_HASH = 1132157925;
        private int hash;
        private readonly ValueExpr e1;
        private readonly ValueExpr e2;
        private readonly BinaryExprKind kind;
        private BinaryValueExpr(ValueExpr e1, ValueExpr e2, BinaryExprKind kind)
        {
            this.hash = 0;
            this.e1 = e1;
            this.e2 = e2;
            this.kind = kind;
        }
        /// <summary>
        /// Validates all three parts before building; a null operand or kind is rejected by
        /// SchemaException.ensure.
        /// </summary>
        public static BinaryValueExpr create(ValueExpr e1, ValueExpr e2, BinaryExprKind kind)
        {
            {
                SchemaException.ensure(e1 != null);
            }
            ;
            {
                SchemaException.ensure(e2 != null);
            }
            ;
            {
                SchemaException.ensure(kind != null);
            }
            ;
            return new BinaryValueExpr(e1, e2, kind);
        }
        public virtual ValueExpr getE1()
        {
            return e1;
        }
        public virtual ValueExpr getE2()
        {
            return e2;
        }
        public virtual BinaryExprKind getKind()
        {
            return kind;
        }
        /// <summary>
        /// Replaces only the left operand. setE2 and setKind likewise carry the two untouched
        /// fields into the new instance.
        /// </summary>
        public virtual BinaryValueExpr setE1(ValueExpr e1)
        {
            {
                SchemaException.ensure(e1 != null);
            }
            ;
            return new BinaryValueExpr(e1, e2, kind);
        }
        public virtual BinaryValueExpr setE2(ValueExpr e2)
        {
            {
                SchemaException.ensure(e2 != null);
            }
            ;
            return new BinaryValueExpr(e1, e2, kind);
        }
        public virtual BinaryValueExpr setKind(BinaryExprKind kind)
        {
            {
                SchemaException.ensure(kind != null);
            }
            ;
            return new BinaryValueExpr(e1, e2, kind);
        }
        public override bool Equals(Object obj)
        {
            return obj is BinaryValueExpr && this.eq((BinaryValueExpr)obj);
        }
        public virtual bool eq(BinaryValueExpr obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Operand order matters: a sub of a and b differs from a sub of b and a unless the two
            // operands are themselves eq. Comparison stops at the first mismatching part.
            return eqE1(this, obj) && eqE2(this, obj) && eqKind(this, obj);
        }
        private static bool eqE1(BinaryValueExpr o1, BinaryValueExpr o2)
        {
            ValueExpr v1 = o1.getE1();
            ValueExpr v2 = o2.getE1();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqE2(BinaryValueExpr o1, BinaryValueExpr o2)
        {
            ValueExpr v1 = o1.getE2();
            ValueExpr v2 = o2.getE2();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqKind(BinaryValueExpr o1, BinaryValueExpr o2)
        {
            BinaryExprKind v1 = o1.getKind();
            BinaryExprKind v2 = o2.getKind();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        /// <summary>
        /// Prints nested structure such as {e1=..., e2=..., kind=sub}, since each operand renders
        /// itself.
        /// </summary>
        public override String ToString()
        {
            StringBuffer v = new StringBuffer();
            v.append("{");
            v.append("e1=");
            v.append(this.getE1());
            v.append(", ");
            v.append("e2=");
            v.append(this.getE2());
            v.append(", ");
            v.append("kind=");
            v.append(this.getKind());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                // The offsets for e1 and e2 differ by one, so swapping the operands usually
                // changes the hash instead of cancelling out under XOR.
                v ^= this.e1.GetHashCode() + -1345880644;
                v ^= this.e2.GetHashCode() + -1345880643;
                v ^= this.kind.GetHashCode() + -605906716;
                // Zero is reserved for not computed, so a zero mix is replaced by TYPE_HASH.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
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
