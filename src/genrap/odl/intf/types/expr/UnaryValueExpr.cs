/*
 * Holds one operand expression and the unary operator kind applied to it as an immutable value.
 * Instances come only from create or the two setters. Each of these checks its argument is
 * non-null with SchemaException.ensure and then builds a new object, so the fields are never null
 * and existing instances never change. Equality compares the operand and the kind through their eq
 * methods, and the hash code is computed lazily once and cached in the hash field.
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

    /// <summary>
    /// Immutable unary expression: one operand expression and the UnaryExprKind applied to it.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UnaryValueExpr : ImmObject
    {
        private const int TYPE_HASH = 1939224247;
        /// <summary>
        /// Cache for GetHashCode; zero means the hash has not been computed yet.
        /// </summary>
        private int hash;
        private readonly ValueExpr expr;
        private readonly UnaryExprKind kind;
        private UnaryValueExpr(ValueExpr expr, UnaryExprKind kind)
        {
            this.hash = 0;
            this.expr = expr;
            this.kind = kind;
        }
        public static UnaryValueExpr create(ValueExpr expr, UnaryExprKind kind)
        {
            {
                SchemaException.ensure(expr != null);
            }
            ;
            {
                SchemaException.ensure(kind != null);
            }
            ;
            return new UnaryValueExpr(expr, kind);
        }
        public virtual ValueExpr getExpr()
        {
            return expr;
        }
        public virtual UnaryExprKind getKind()
        {
            return kind;
        }
        /// <summary>
        /// Returns a new instance with the replaced operand and the current kind, leaving this
        /// object unchanged; callers must use the returned value.
        /// </summary>
        public virtual UnaryValueExpr setExpr(ValueExpr expr)
        {
            {
                SchemaException.ensure(expr != null);
            }
            ;
            return new UnaryValueExpr(expr, kind);
        }
        public virtual UnaryValueExpr setKind(UnaryExprKind kind)
        {
            {
                SchemaException.ensure(kind != null);
            }
            ;
            return new UnaryValueExpr(expr, kind);
        }
        public override bool Equals(Object obj)
        {
            return obj is UnaryValueExpr && this.eq((UnaryValueExpr)obj);
        }
        public virtual bool eq(UnaryValueExpr obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Reference identity short-circuits to true; otherwise the operand is compared first
            // and the kind only if the operands match.
            return eqExpr(this, obj) && eqKind(this, obj);
        }
        private static bool eqExpr(UnaryValueExpr o1, UnaryValueExpr o2)
        {
            ValueExpr v1 = o1.getExpr();
            ValueExpr v2 = o2.getExpr();
            // Two nulls count as equal and one null as unequal; since create and the setters
            // reject null, the result in practice comes from v1.eq(v2).
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        private static bool eqKind(UnaryValueExpr o1, UnaryValueExpr o2)
        {
            UnaryExprKind v1 = o1.getKind();
            UnaryExprKind v2 = o2.getKind();
            return v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        }
        public override String ToString()
        {
            java.lang.StringBuffer v = new java.lang.StringBuffer();
            v.append("{");
            v.append("expr=");
            v.append((Object)this.getExpr());
            v.append(", ");
            v.append("kind=");
            v.append((Object)this.getKind());
            v.append("}");
            return v.ToString();
        }
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int v = TYPE_HASH;
                // Each field's hash is shifted by its own fixed constant and XORed into the
                // TYPE_HASH seed.
                v ^= this.expr.GetHashCode() + -1160096052;
                v ^= this.kind.GetHashCode() + -1159931797;
                // A computed zero is replaced by TYPE_HASH so that zero keeps meaning "not
                // computed" and the work is not redone on every call.
                this.hash = v == 0 ? TYPE_HASH : v;
            }
            return this.hash;
        }
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // The copy handed back is the one from base.MemberwiseClone, a shallow copy sharing
            // expr and kind; the result of ObjectImpl.clone is not used.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
