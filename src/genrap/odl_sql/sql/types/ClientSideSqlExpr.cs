/*
 * Wraps one of five kinds of client-side expression in a single tagged value: a plain SqlExpr, an
 * empty value expression, a unary, a binary or a multi-operand expression. The integer variant, 0
 * to 4, records which kind is held, and value holds the payload as an object, so each as method
 * checks the tag before casting. The create methods pair each tag with its payload type, and the
 * mk helpers first build the payload through that payload's own create method. Equality needs the
 * same tag and equal payloads, and the hash mixes the tag with the payload's hash once and caches
 * it.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;
using java.lang;
using com.ms.vjsharp.lang;

namespace genrap.odl_sql.sql.types
{
    public class ClientSideSqlExpr : ImmObject
    {
        private const int TYPE_HASH = -2102597983;
        /// <summary>
        /// Lazily computed hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Which kind of payload value holds: 0 SqlExpr, 1 ClientSideEmptyValueExpr, 2
        /// ClientSideUnaryValueExpr, 3 ClientSideBinaryValueExpr, 4 ClientSideMultiValueExpr. Only
        /// the create methods set it, and each sets the tag that matches its argument type.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Rejects a null payload, so every instance holds a value whichever factory built it.
        /// </summary>
        private ClientSideSqlExpr(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ClientSideSqlExpr createSqlExpr(SqlExpr value)
        {
            return new ClientSideSqlExpr(0, value);
        }

        public static ClientSideSqlExpr createEmpty(ClientSideEmptyValueExpr value)
        {
            return new ClientSideSqlExpr(1, value);
        }

        public static ClientSideSqlExpr createUnary(ClientSideUnaryValueExpr value)
        {
            return new ClientSideSqlExpr(2, value);
        }

        public static ClientSideSqlExpr createBinaryExpr(ClientSideBinaryValueExpr value)
        {
            return new ClientSideSqlExpr(3, value);
        }

        public static ClientSideSqlExpr createMultiExpr(ClientSideMultiValueExpr value)
        {
            return new ClientSideSqlExpr(4, value);
        }

        /// <summary>
        /// Builds the unary payload, with that payload's own null checks, and wraps it with tag 2
        /// in one call. mkBinaryExpr and mkMultiExpr do the same for tags 3 and 4.
        /// </summary>
        public static ClientSideSqlExpr mkUnary(SqlExpr expr, ClientSideUnaryExprKind kind)
        {
            return createUnary(ClientSideUnaryValueExpr.create(expr, kind));
        }

        public static ClientSideSqlExpr mkBinaryExpr(SqlExpr e1, SqlExpr e2, ClientSideBinaryExprKind kind)
        {
            return createBinaryExpr(ClientSideBinaryValueExpr.create(e1, e2, kind));
        }

        public static ClientSideSqlExpr mkMultiExpr(SqlExprs exprs, ClientSideMultiExprKind kind)
        {
            return createMultiExpr(ClientSideMultiValueExpr.create(exprs, kind));
        }

        public virtual bool isSqlExpr()
        {
            return variant == 0;
        }

        /// <summary>
        /// Fails through SchemaException.ensure when the tag is not 0, so callers test isSqlExpr
        /// first. The other as methods follow the same rule for their tags.
        /// </summary>
        public virtual SqlExpr asSqlExpr()
        {
            SchemaException.ensure(isSqlExpr());

            return (SqlExpr)value;
        }

        public virtual bool isEmpty()
        {
            return variant == 1;
        }

        public virtual ClientSideEmptyValueExpr asEmpty()
        {
            SchemaException.ensure(isEmpty());

            return (ClientSideEmptyValueExpr)value;
        }

        public virtual bool isUnary()
        {
            return variant == 2;
        }

        public virtual ClientSideUnaryValueExpr asUnary()
        {
            SchemaException.ensure(isUnary());

            return (ClientSideUnaryValueExpr)value;
        }

        public virtual bool isBinaryExpr()
        {
            return variant == 3;
        }

        public virtual ClientSideBinaryValueExpr asBinaryExpr()
        {
            SchemaException.ensure(isBinaryExpr());

            return (ClientSideBinaryValueExpr)value;
        }

        public virtual bool isMultiExpr()
        {
            return variant == 4;
        }

        public virtual ClientSideMultiValueExpr asMultiExpr()
        {
            SchemaException.ensure(isMultiExpr());

            return (ClientSideMultiValueExpr)value;
        }

        public virtual void match()
        {
            if (isSqlExpr())
            {
            }
            else if (isEmpty())
            {
            }
            else if (isUnary())
            {
            }
            else if (isBinaryExpr())
            {
            }
            else if (isMultiExpr())
            {
            }

            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// For a known tag, calls the matching as accessor, which checks the tag and casts value to
        /// that kind's type. An unknown tag throws the Err.errM error.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isSqlExpr())
            {
                asSqlExpr();
            }
            else if (isEmpty())
            {
                asEmpty();
            }
            else if (isUnary())
            {
                asUnary();
            }
            else if (isBinaryExpr())
            {
                asBinaryExpr();
            }
            else if (isMultiExpr())
            {
                asMultiExpr();
            }

            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Prefixes the payload's own text with the kind name, for example binaryExpr({e1=...,
        /// e2=..., kind=...}) for tag 3.
        /// </summary>
        public override string ToString()
        {
            if (isSqlExpr())
            {
                return new StringBuffer().append("sqlExpr(").append((object)asSqlExpr()).append(")").ToString();
            }
            if (isEmpty())
            {
                return new StringBuffer().append("empty(").append((object)asEmpty()).append(")").ToString();
            }
            if (isUnary())
            {
                return new StringBuffer().append("unary(").append((object)asUnary()).append(")").ToString();
            }
            if (isBinaryExpr())
            {
                return new StringBuffer().append("binaryExpr(").append((object)asBinaryExpr()).append(")").ToString();
            }
            if (isMultiExpr())
            {
                return new StringBuffer().append("multiExpr(").append((object)asMultiExpr()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(ClientSideSqlExpr obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // Tags must match first, so two wrappers holding different kinds are never equal. The
            // payloads are then compared with their Equals overrides.
            return variant == obj.variant
                && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)));
        }

        public override bool Equals(object obj)
        {
            return obj is ClientSideSqlExpr && eq((ClientSideSqlExpr)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Seeds from the tag, for example 3*(3-79)+1601 = 1373 for a binary expression,
                // and then XORs in the payload's hash.
                int h = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    // Strings are hashed through StringImpl.hashCode and everything else through
                    // ObjectImpl.hashCode.
                    h = h ^ ((value is string) ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value));
                }
                else
                {
                    h = h ^ TYPE_HASH;
                }
                // A zero result is replaced with TYPE_HASH so the cached value is never mistaken
                // for the not-computed marker.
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
