/*
 * Holds either a FormatExpr (variant 0, expr) or an IterRef (variant 1, baseRef) as an immutable
 * tagged value with a required payload. The create* factories set the variant and the is* tests
 * read it. The as* accessors recheck the variant before casting, so reading the wrong case fails
 * instead of returning a mistyped object. Equality and the cached hash use both the variant and
 * the payload.
 */
namespace genrap.reportschema
{

	using ImmObject = schema.runtime.datatypes.ImmObject;
	using SchemaException = schema.runtime.err.SchemaException;

	using FormatExpr = document.FormatExpr;
	using IterRef = document.IterRef;

    public class ExprHolder : ImmObject
    {
        /// <summary>
        /// The class name hash. Hashing of a constructor based class uses a different method than a
        /// value class, such that both an object with no value and a constructor of this class will not
        /// share the same hash.
        /// </summary>
        private const int TYPE_HASH = -636140511;
        /// <summary>
        /// Hash cache field.
        /// </summary>
        private int hash;

        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Null payloads are rejected, so both variants always carry a value.
        /// </summary>
        private ExprHolder(int variant, object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static ExprHolder createExpr(FormatExpr value)
        {
            return new ExprHolder(0, value);
        }

        public static ExprHolder createBaseRef(IterRef value)
        {
            return new ExprHolder(1, value);
        }

        public virtual bool isExpr()
        {
            return this.variant == 0;
        }

        /// <summary>
        /// Fails through SchemaException.ensure when the holder is a baseRef.
        /// </summary>
        public virtual FormatExpr asExpr()
        {
            SchemaException.ensure(isExpr());
            return (FormatExpr)this.value;
        }

        public virtual bool isBaseRef()
        {
            return this.variant == 1;
        }

        /// <summary>
        /// Fails through SchemaException.ensure when the holder is an expr.
        /// </summary>
        public virtual IterRef asBaseRef()
        {
            SchemaException.ensure(isBaseRef());
            return (IterRef)this.value;
        }

        /// <summary>
        /// Only validates that the variant is 0 or 1; the throwing branch needs a variant that no
        /// factory here creates.
        /// </summary>
        public virtual void match()
        {
            if (isExpr())
            {
                //unpacked: expr(exprValue)
            }
            else if (isBaseRef())
            {
                //unpacked: baseRef(baseRef)
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Also calls the matching as* accessor, which rechecks the variant and casts the payload;
        /// the value is discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (isExpr())
            {
                //unpacked: expr(exprValue)
                this.asExpr();
            }
            else if (isBaseRef())
            {
                //unpacked: baseRef(baseRef)
                this.asBaseRef();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Gives expr(...) or baseRef(...) wrapped around the payload's own text.
        /// </summary>
        public override string ToString()
        {
            if (this.isExpr())
            {
                return new java.lang.StringBuffer().append("expr(").append(this.asExpr()).append(")").ToString();
            }
            if (this.isBaseRef())
            {
                return new java.lang.StringBuffer().append("baseRef(").append(this.asBaseRef()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(ExprHolder obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // Variants must match, and then the payloads are compared with their own Equals, so an
            // expr and a baseRef are never equal.
            return this.variant == obj.variant && ((this.value == null) ? obj.value == null : (obj.value != null && this.value.Equals(obj.value)));
        }

        public override bool Equals(object obj)
        {
            return (obj is ExprHolder) && this.eq((ExprHolder)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Base hash from the variant: 0 gives 1601 and 1 gives 1523. The non-null
                // payload's hash is then XORed in.
                int hash = (this.variant * (this.variant - 79) + 1601);
                if (this.value != null)
                {
                    hash ^= ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode((string)this.value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value));
                }
                else
                {
                    hash ^= TYPE_HASH;
                }
                // A zero result is replaced by TYPE_HASH, so the cache field's zero marker is
                // never stored.
                this.hash = (hash != 0) ? hash : TYPE_HASH;
            }
            return this.hash;
        }

        public new virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    } // class ExprHolder

}
