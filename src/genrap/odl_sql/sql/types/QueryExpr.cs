/*
 * Represents a query expression as a two-way tagged union: tag 0 holds a QuerySpec for a plain
 * select, and tag 1 holds a UnionSpec. mkSelect and mkUnion build the payload record from its
 * parts and pass it to createSelect or createUnion. Readers test isSelect or isUnion before
 * calling the matching as accessor, which checks the tag again. Equality, hashing and ToString use
 * the same tag-and-payload scheme as Predicate.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using genrap.odl_sql.sql.types;
using java.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace genrap.odl_sql.sql.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class QueryExpr : ImmObject
    {
        private const int TYPE_HASH = 196657853;
        /// <summary>
        /// Cached hash, where zero means not yet computed.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// 0 for select and 1 for union. It decides which cast the as accessors perform.
        /// </summary>
        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Private, so only the factories choose tags. A null payload is refused through
        /// SchemaException.ensure.
        /// </summary>
        private QueryExpr(int variant, object value)
        {
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }

        public static QueryExpr createSelect(QuerySpec value)
        {
            return new QueryExpr(0, value);
        }

        public static QueryExpr createUnion(UnionSpec value)
        {
            return new QueryExpr(1, value);
        }

        /// <summary>
        /// The OrNull arguments may be null. QuerySpec.create itself requires multi and selectList.
        /// </summary>
        public static QueryExpr mkSelect(MultiKind multi, Integer limitOrNull, SelectList selectList, FromClause fromOrNull, Predicate whereOrNull, GroupByClause groupByOrNull)
        {
            return createSelect(QuerySpec.create(multi, limitOrNull, selectList, fromOrNull, whereOrNull, groupByOrNull));
        }

        public static QueryExpr mkUnion(MultiKind multi, UnionQueries queries)
        {
            return createUnion(UnionSpec.create(multi, queries));
        }

        public virtual bool isSelect()
        {
            return variant == 0;
        }

        public virtual QuerySpec asSelect()
        {
            SchemaException.ensure(this.isSelect());
            return (QuerySpec)value;
        }

        public virtual bool isUnion()
        {
            return variant == 1;
        }

        /// <summary>
        /// Fails through SchemaException.ensure when the tag is not 1, before any cast is
        /// attempted.
        /// </summary>
        public virtual UnionSpec asUnion()
        {
            SchemaException.ensure(this.isUnion());
            return (UnionSpec)value;
        }

        /// <summary>
        /// Returns for tag 0 or 1 and throws Err.errM(this) for any other tag.
        /// </summary>
        public virtual void match()
        {
            if (this.isSelect())
            {
                return;
            }
            else
            {
                if (this.isUnion())
                {
                    return;
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Like match, but it also runs the tag-checked accessor for the matching branch. The
        /// unpacked values are not returned.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isSelect())
            {
                QuerySpec x0 = this.asSelect();
            }
            else
            {
                if (this.isUnion())
                {
                    UnionSpec x1 = this.asUnion();
                }
                else
                {
                    throw Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Renders select(...) or union(...) around the payload's text. Any other tag throws
        /// SchemaException.err().
        /// </summary>
        public override string ToString()
        {
            if (this.isSelect())
            {
                return new StringBuffer().append("select(").append(this.asSelect()).append(")").ToString();
            }
            else
            {
                if (this.isUnion())
                {
                    return new StringBuffer().append("union(").append(this.asUnion()).append(")").ToString();
                }
                else
                {
                    throw SchemaException.err();
                }
            }
        }

        /// <summary>
        /// Equal when the tags match and the payloads are equal by Equals, so a select and a union
        /// never compare equal. Reference identity returns true at once, and null gives false.
        /// </summary>
        public virtual bool eq(QueryExpr obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            if (variant != obj.variant || !(value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
            {
                return false;
            }

            return true;
        }

        public override bool Equals(object obj)
        {
            return obj is QueryExpr && this.eq((QueryExpr)obj);
        }

        /// <summary>
        /// Computed once. The tag term variant * (variant - 79) + 1601 gives 1601 for select and
        /// 1523 for union, and it is XORed with the payload's hash. A zero result maps to
        /// TYPE_HASH.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int code = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    code = code ^ (value is string ? StringImpl.hashCode((string)value) : ObjectImpl.hashCode(value));
                }
                else
                {
                    code = code ^ TYPE_HASH;
                }

                hash = code == 0 ? TYPE_HASH : code;
            }

            return hash;
        }

        /// <summary>
        /// Calls ObjectImpl.clone(this), then returns object.MemberwiseClone's shallow copy, which
        /// shares the payload and the cached hash.
        /// </summary>
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
