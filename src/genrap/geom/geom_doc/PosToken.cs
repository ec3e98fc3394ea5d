/*
 * Pairs a long x with a non-null Token in an immutable record. Both create and setToken refuse a
 * null token, while x accepts any long. The set methods return new instances, eq compares x first
 * and then the tokens through Token.eq, and ToString prints {x=..., token=...}.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.geom.geom_doc
{
    public class PosToken : ImmObject /* schema.runtime.datatypes.ImmObject */
    {
        private const int TYPE_HASH = 792907813;

        //--
        private int hash;

        private readonly long x;

        private readonly Token token;

        /// <summary>
        /// The constructor is private and unchecked. Its only callers are create and the setters,
        /// which either check the token or pass on the receiver's already checked one.
        /// </summary>
        private PosToken(long x, Token token)
        {
            this.hash = 0;
            this.x = x;
            this.token = token;
        }

        public static PosToken create(long x, Token token)
        {
            SchemaException.ensure(true);
            SchemaException.ensure((token != null ? 1 : 0) != 0);
            return new PosToken(x, token);
        }

        public virtual long getX()
        {
            return this.x;
        }

        public virtual Token getToken()
        {
            return this.token;
        }

        /// <summary>
        /// Keeps the same Token reference. For example, p.setX(40) returns a token with x=40 and
        /// p's token, while p still reports its old x.
        /// </summary>
        public virtual PosToken setX(long x)
        {
            SchemaException.ensure(true);
            return new PosToken(x, this.token);
        }

        public virtual PosToken setToken(Token token)
        {
            SchemaException.ensure((token != null ? 1 : 0) != 0);
            return new PosToken(this.x, token);
        }

        public override Boolean Equals(object obj)
        {
            return obj is PosToken && this.eq((PosToken)obj);
        }

        public virtual bool eq(PosToken obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (object.ReferenceEquals(this, obj))
            {
                return true;
            }
            // The long comparison runs first, so Token.eq is reached only when both x values
            // match.
            return eqX(this, obj) && eqToken(this, obj);
        }

        private static bool eqX(PosToken o1, PosToken o2)
        {
            long x1 = o1.getX();
            long x2 = o2.getX();
            return (x1 == x2 ? 1 : 0) != 0;
        }

        private static bool eqToken(PosToken o1, PosToken o2)
        {
            Token token1 = o1.getToken();
            Token token2 = o2.getToken();
            // Two nulls count as equal, one null as unequal, and otherwise Token.eq decides. The
            // create and setToken checks keep both sides non-null for constructed instances.
            return token1 != null ? token2 != null && token1.eq(token2) : token2 == null;
        }

        public override String ToString()
        {
            global::java.lang.StringBuffer sb = new global::java.lang.StringBuffer();
            sb.append("{");
            sb.append("x=");
            sb.append(this.getX());
            sb.append(", ");
            sb.append("token=");
            sb.append(this.getToken());
            sb.append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Shallow copy from base.MemberwiseClone: the clone shares the original's Token object.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
