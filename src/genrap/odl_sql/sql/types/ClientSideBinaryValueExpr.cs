/*
 * Represents an immutable expression node that pairs two SqlExpr operands with a
 * ClientSideBinaryExprKind. Instances come only from create, which rejects null parts, and each
 * set method returns a new object instead of changing this one, so apart from the cached hash an
 * instance never changes after construction. Equality compares all three parts through their own
 * eq methods. The hash code is computed on first request and then kept in a per-instance field.
 * ClientSideSqlExpr carries these objects as its binary-expression variant.
 */
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.odl_sql.sql.types
{
    public class ClientSideBinaryValueExpr : ImmObject
    {
        /// <summary>
        /// Seed for the hash mix, and also the fallback value stored when the mixed hash comes out
        /// as 0.
        /// </summary>
        private const int TYPE_HASH = -605317181;
        /// <summary>
        /// Lazily filled cache of GetHashCode, where 0 means not computed yet; it is the only field
        /// written after construction.
        /// </summary>
        private int hash;
        private readonly SqlExpr e1;//not null
        private readonly SqlExpr e2;//not null
        private readonly ClientSideBinaryExprKind kind;//not null

        /// <summary>
        /// Private so that every instance goes through create or a set method, both of which check
        /// their arguments for null first.
        /// </summary>
        private ClientSideBinaryValueExpr(SqlExpr e1, SqlExpr e2, ClientSideBinaryExprKind kind)
        {
            this.hash = 0;
            this.e1 = e1;
            this.e2 = e2;
            this.kind = kind;
        }

        public static ClientSideBinaryValueExpr create(SqlExpr e1, SqlExpr e2, ClientSideBinaryExprKind kind)
        {
            SchemaException.ensure(e1 != null);
            SchemaException.ensure(e2 != null);
            SchemaException.ensure(kind != null);

            return new ClientSideBinaryValueExpr(e1, e2, kind);
        }

        public virtual SqlExpr getE1()
        {
            return e1;
        }

        public virtual SqlExpr getE2()
        {
            return e2;
        }

        public virtual ClientSideBinaryExprKind getKind()
        {
            return kind;
        }

        /// <summary>
        /// Copy-on-write: builds a new object with the replaced operand and carries over the other
        /// two fields. The new object starts with an empty hash cache, so its hash is recomputed
        /// rather than copied.
        /// </summary>
        public virtual ClientSideBinaryValueExpr setE1(SqlExpr e1)
        {
            SchemaException.ensure(e1 != null);

            return new ClientSideBinaryValueExpr(e1, this.e2, this.kind);
        }

        public virtual ClientSideBinaryValueExpr setE2(SqlExpr e2)
        {
            SchemaException.ensure(e2 != null);

            return new ClientSideBinaryValueExpr(this.e1, e2, this.kind);
        }

        public virtual ClientSideBinaryValueExpr setKind(ClientSideBinaryExprKind kind)
        {
            SchemaException.ensure(kind != null);

            return new ClientSideBinaryValueExpr(this.e1, this.e2, kind);
        }

        public override bool Equals(object obj)
        {
            return obj is ClientSideBinaryValueExpr && eq((ClientSideBinaryValueExpr)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true at once. Otherwise all three parts
        /// must match; they are checked left to right, stopping at the first mismatch.
        /// </summary>
        public virtual bool eq(ClientSideBinaryValueExpr obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            return eqE1(this, obj)
                && eqE2(this, obj)
                && eqKind(this, obj);
        }

        /// <summary>
        /// Two null operands count as equal and a null against a non-null as unequal; otherwise
        /// SqlExpr.eq decides. The helpers for e2 and kind repeat the same shape.
        /// </summary>
        private static bool eqE1(ClientSideBinaryValueExpr o1, ClientSideBinaryValueExpr o2)
        {
            SqlExpr thisField = o1.getE1();
            SqlExpr objField = o2.getE1();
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

        private static bool eqE2(ClientSideBinaryValueExpr o1, ClientSideBinaryValueExpr o2)
        {
            SqlExpr thisField = o1.getE2();
            SqlExpr objField = o2.getE2();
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

        private static bool eqKind(ClientSideBinaryValueExpr o1, ClientSideBinaryValueExpr o2)
        {
            ClientSideBinaryExprKind thisField = o1.getKind();
            ClientSideBinaryExprKind objField = o2.getKind();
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
        /// Produces text such as {e1=..., e2=..., kind=...}, with each part rendered through its
        /// own string form.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("e1=");
            sb.append((object)getE1());
            sb.append(", ");
            sb.append("e2=");
            sb.append((object)getE2());
            sb.append(", ");
            sb.append("kind=");
            sb.append((object)getKind());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // Computes only on the first call; every later call returns the cached value.
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // Each field gets its own added offset before the XOR, and the offsets for e1 and
                // e2 are one apart, so the two operands are not folded in identically. The fields
                // cannot be null here because create and the set methods refuse null.
                h = h ^ (((e1).GetHashCode()) + -1345880644);
                h = h ^ (((e2).GetHashCode()) + -1345880643);
                h = h ^ (((kind).GetHashCode()) + -605906716);
                // A result of 0 would look uncomputed and be redone on every call, so it is
                // replaced with TYPE_HASH.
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
