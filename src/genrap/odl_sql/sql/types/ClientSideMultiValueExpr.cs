/*
 * Represents an immutable expression node that applies one ClientSideMultiExprKind to a list of
 * operands held as SqlExprs. create and the two set methods refuse null parts, and the set methods
 * build a new object instead of changing this one. Equality compares the list and the kind through
 * their own eq methods. The hash is mixed from both on first use and then cached.
 * ClientSideSqlExpr carries these objects as its multi-expression variant.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.odl_sql.sql.types
{
    public class ClientSideMultiValueExpr : ImmObject
    {
        private const int TYPE_HASH = -1529129393;
        /// <summary>
        /// Cached hash, 0 until GetHashCode first runs; it is the only field written after
        /// construction.
        /// </summary>
        private int hash;
        private readonly SqlExprs exprs;//not null
        private readonly ClientSideMultiExprKind kind;//not null

        private ClientSideMultiValueExpr(SqlExprs exprs, ClientSideMultiExprKind kind)
        {
            this.hash = 0;
            this.exprs = exprs;
            this.kind = kind;
        }

        public static ClientSideMultiValueExpr create(SqlExprs exprs, ClientSideMultiExprKind kind)
        {
            SchemaException.ensure(exprs != null);
            SchemaException.ensure(kind != null);

            return new ClientSideMultiValueExpr(exprs, kind);
        }

        public virtual SqlExprs getExprs()
        {
            return exprs;
        }

        public virtual ClientSideMultiExprKind getKind()
        {
            return kind;
        }

        /// <summary>
        /// Returns a copy with the new operand list and the same kind. The original keeps its list,
        /// and the copy computes its own hash.
        /// </summary>
        public virtual ClientSideMultiValueExpr setExprs(SqlExprs exprs)
        {
            SchemaException.ensure(exprs != null);

            return new ClientSideMultiValueExpr(exprs, this.kind);
        }

        public virtual ClientSideMultiValueExpr setKind(ClientSideMultiExprKind kind)
        {
            SchemaException.ensure(kind != null);

            return new ClientSideMultiValueExpr(this.exprs, kind);
        }

        public override bool Equals(object obj)
        {
            return obj is ClientSideMultiValueExpr && eq((ClientSideMultiValueExpr)obj);
        }

        /// <summary>
        /// Short-cuts on null and on the same reference, then requires both the operand list and
        /// the kind to match.
        /// </summary>
        public virtual bool eq(ClientSideMultiValueExpr obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            return eqExprs(this, obj)
                && eqKind(this, obj);
        }

        /// <summary>
        /// Null on both sides counts as equal and null on one side as unequal; otherwise
        /// SqlExprs.eq decides. eqKind follows the same pattern.
        /// </summary>
        private static bool eqExprs(ClientSideMultiValueExpr o1, ClientSideMultiValueExpr o2)
        {
            SqlExprs thisField = o1.getExprs();
            SqlExprs objField = o2.getExprs();
            if (thisField == null)
            {
                if (objField != null)
                {
                    return false;
                }
            }
            else
            {
                if ((objField == null) || !thisField.eq(objField))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool eqKind(ClientSideMultiValueExpr o1, ClientSideMultiValueExpr o2)
        {
            ClientSideMultiExprKind thisField = o1.getKind();
            ClientSideMultiExprKind objField = o2.getKind();
            if (thisField == null)
            {
                if (objField != null)
                {
                    return false;
                }
            }
            else
            {
                if ((objField == null) || !thisField.eq(objField))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Renders as {exprs=..., kind=...}, using each part's own string form.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("exprs=");
            sb.append((object)getExprs());
            sb.append(", ");
            sb.append("kind=");
            sb.append((object)getKind());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// XORs each field's hash, shifted by its own offset, into TYPE_HASH. A final 0 is swapped
        /// for TYPE_HASH, so the cache never stores the uncomputed marker and the work is not
        /// repeated.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                h = h ^ (((exprs).GetHashCode()) + -1608330802);
                h = h ^ (((kind).GetHashCode()) + -605906716);
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
            return this.hash;
        }

        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
