/*
 * Represents one SQL predicate as an immutable tagged union. A private integer variant from 0 to 7
 * selects which kind of payload the single object field holds, and only the static create and mk
 * factories set that pairing. Callers test the kind with an is method, then read the payload
 * through the matching as method, which checks the tag again before casting. The mk helpers build
 * the payload record first and pass it to the matching create factory, so nested predicates are
 * built bottom-up. Equality, hashing and ToString all dispatch on the same tag.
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
    public class Predicate : ImmObject
    {
        /// <summary>
        /// Fallback hash, used when the computed code comes out as zero, so the cached field never
        /// stays at its not-yet-computed value.
        /// </summary>
        private const int TYPE_HASH = 655935895;
        /// <summary>
        /// Cached hash code, where zero means not computed yet. GetHashCode fills it lazily and
        /// never resets it, which works because variant and value are readonly.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// Tag from 0 to 7 naming the kind: 0 expression, 1 negation, 2 conjunction, 3 alternative,
        /// 4 comparison, 5 null check, 6 membership, 7 exists. The as accessors cast value
        /// according to this tag.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload whose runtime type must match variant. Tags 2 and 3 both hold a PredicateList,
        /// so only the tag tells a conjunction from an alternative.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Private, so every instance comes from a factory that pairs a tag with its payload type.
        /// A null payload is refused through SchemaException.ensure.
        /// </summary>
        private Predicate(int variant, object value)
        {
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }

        public static Predicate createExpr(SqlExpr value)
        {
            return new Predicate(0, value);
        }

        public static Predicate createNegation(Predicate value)
        {
            return new Predicate(1, value);
        }

        /// <summary>
        /// Conjunction and the alternative factory below both store a PredicateList. No size check
        /// is made, so an empty list is accepted.
        /// </summary>
        public static Predicate createConjunction(PredicateList value)
        {
            return new Predicate(2, value);
        }

        public static Predicate createAlternative(PredicateList value)
        {
            return new Predicate(3, value);
        }

        public static Predicate createComparision(CmpPredicate value)
        {
            return new Predicate(4, value);
        }

        public static Predicate createCheckNull(CheckNullPredicate value)
        {
            return new Predicate(5, value);
        }

        public static Predicate createBelongsTo(InPredicate value)
        {
            return new Predicate(6, value);
        }

        public static Predicate createExists(RestrictedSelectStmt value)
        {
            return new Predicate(7, value);
        }

        /// <summary>
        /// Convenience form: builds the CmpPredicate from the two operands and the kind, then wraps
        /// it with tag 4. Argument checks are left to CmpPredicate.create.
        /// </summary>
        public static Predicate mkComparision(SqlExpr expr1, SqlExpr expr2, CmpKind cmpKind)
        {
            return createComparision(CmpPredicate.create(expr1, expr2, cmpKind));
        }

        public static Predicate mkCheckNull(SqlExpr expr, bool not)
        {
            return createCheckNull(CheckNullPredicate.create(expr, not));
        }

        /// <summary>
        /// Wraps an InPredicate built from the tested expression, the target set and the not flag
        /// under tag 6.
        /// </summary>
        public static Predicate mkBelongsTo(SqlExpr expr, SqlExprs targetSet, bool not)
        {
            return createBelongsTo(InPredicate.create(expr, targetSet, not));
        }

        /// <summary>
        /// Wraps the query in a RestrictedSelectStmt, whose create refuses a null query, and tags
        /// it 7.
        /// </summary>
        public static Predicate mkExists(QueryExpr queryExpr)
        {
            return createExists(RestrictedSelectStmt.create(queryExpr));
        }

        public virtual bool isExpr()
        {
            return variant == 0;
        }

        /// <summary>
        /// Checks the tag before the cast, so calling the wrong accessor fails in
        /// SchemaException.ensure rather than with an invalid cast. Every as method below follows
        /// the same pattern.
        /// </summary>
        public virtual SqlExpr asExpr()
        {
            SchemaException.ensure(this.isExpr());
            return (SqlExpr)value;
        }

        public virtual bool isNegation()
        {
            return variant == 1;
        }

        public virtual Predicate asNegation()
        {
            SchemaException.ensure(this.isNegation());
            return (Predicate)value;
        }

        public virtual bool isConjunction()
        {
            return variant == 2;
        }

        public virtual PredicateList asConjunction()
        {
            SchemaException.ensure(this.isConjunction());
            return (PredicateList)value;
        }

        public virtual bool isAlternative()
        {
            return variant == 3;
        }

        public virtual PredicateList asAlternative()
        {
            SchemaException.ensure(this.isAlternative());
            return (PredicateList)value;
        }

        public virtual bool isComparision()
        {
            return variant == 4;
        }

        public virtual CmpPredicate asComparision()
        {
            SchemaException.ensure(this.isComparision());
            return (CmpPredicate)value;
        }

        public virtual bool isCheckNull()
        {
            return variant == 5;
        }

        public virtual CheckNullPredicate asCheckNull()
        {
            SchemaException.ensure(this.isCheckNull());
            return (CheckNullPredicate)value;
        }

        public virtual bool isBelongsTo()
        {
            return variant == 6;
        }

        public virtual InPredicate asBelongsTo()
        {
            SchemaException.ensure(this.isBelongsTo());
            return (InPredicate)value;
        }

        public virtual bool isExists()
        {
            return variant == 7;
        }

        public virtual RestrictedSelectStmt asExists()
        {
            SchemaException.ensure(this.isExists());
            return (RestrictedSelectStmt)value;
        }

        /// <summary>
        /// Tests the tags in order from 0 to 7 and returns on the first match. A tag outside that
        /// range falls through to throw Err.errM(this). Nothing is returned, so the call only
        /// confirms that the tag is one of the known kinds.
        /// </summary>
        public virtual void match()
        {
            if (this.isExpr())
            {
                return;
            }
            else
            {
                if (this.isNegation())
                {
                    return;
                }
                else
                {
                    if (this.isConjunction())
                    {
                        return;
                    }
                    else
                    {
                        if (this.isAlternative())
                        {
                            return;
                        }
                        else
                        {
                            if (this.isComparision())
                            {
                                return;
                            }
                            else
                            {
                                if (this.isCheckNull())
                                {
                                    return;
                                }
                                else
                                {
                                    if (this.isBelongsTo())
                                    {
                                        return;
                                    }
                                    else
                                    {
                                        if (this.isExists())
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            throw Err.errM(this);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same dispatch as match, but each branch also calls the matching as accessor, so that
        /// branch's tag check and payload cast run. The unpacked locals are not returned.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isExpr())
            {
                SqlExpr x0 = this.asExpr();
            }
            else
            {
                if (this.isNegation())
                {
                    Predicate x1 = this.asNegation();
                }
                else
                {
                    if (this.isConjunction())
                    {
                        PredicateList x2 = this.asConjunction();
                    }
                    else
                    {
                        if (this.isAlternative())
                        {
                            PredicateList x3 = this.asAlternative();
                        }
                        else
                        {
                            if (this.isComparision())
                            {
                                CmpPredicate x4 = this.asComparision();
                            }
                            else
                            {
                                if (this.isCheckNull())
                                {
                                    CheckNullPredicate x5 = this.asCheckNull();
                                }
                                else
                                {
                                    if (this.isBelongsTo())
                                    {
                                        InPredicate x6 = this.asBelongsTo();
                                    }
                                    else
                                    {
                                        if (this.isExists())
                                        {
                                            RestrictedSelectStmt x7 = this.asExists();
                                        }
                                        else
                                        {
                                            throw Err.errM(this);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the kind name with the payload's own text in parentheses, recursing through
        /// nested predicates. For example, a negation of an expression prints as
        /// negation(expr(...)), with the inner text coming from SqlExpr. An unknown tag throws
        /// SchemaException.err() here rather than Err.errM.
        /// </summary>
        public override string ToString()
        {
            if (this.isExpr())
            {
                return new StringBuffer().append("expr(").append(this.asExpr()).append(")").ToString();
            }
            else
            {
                if (this.isNegation())
                {
                    return new StringBuffer().append("negation(").append(this.asNegation()).append(")").ToString();
                }
                else
                {
                    if (this.isConjunction())
                    {
                        return new StringBuffer().append("conjunction(").append(this.asConjunction()).append(")").ToString();
                    }
                    else
                    {
                        if (this.isAlternative())
                        {
                            return new StringBuffer().append("alternative(").append(this.asAlternative()).append(")").ToString();
                        }
                        else
                        {
                            if (this.isComparision())
                            {
                                return new StringBuffer().append("comparision(").append(this.asComparision()).append(")").ToString();
                            }
                            else
                            {
                                if (this.isCheckNull())
                                {
                                    return new StringBuffer().append("checkNull(").append(this.asCheckNull()).append(")").ToString();
                                }
                                else
                                {
                                    if (this.isBelongsTo())
                                    {
                                        return new StringBuffer().append("belongsTo(").append(this.asBelongsTo()).append(")").ToString();
                                    }
                                    else
                                    {
                                        if (this.isExists())
                                        {
                                            return new StringBuffer().append("exists(").append(this.asExists()).append(")").ToString();
                                        }
                                        else
                                        {
                                            throw SchemaException.err();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Structural equality: the tags must match and the payloads must be equal by their Equals,
        /// which for nested predicates leads back into eq. Reference identity returns true at once,
        /// and null gives false.
        /// </summary>
        public virtual bool eq(Predicate obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // Two predicates with equal payloads but different tags count as unequal here, for
            // example a conjunction and an alternative over the same list.
            if (variant != obj.variant || !(value == null ? obj.value == null : obj.value != null && value.Equals(obj.value)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Any non-Predicate argument, including null, gives false before eq is reached.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Predicate && this.eq((Predicate)obj);
        }

        /// <summary>
        /// Computed once and cached in hash. The tag contributes variant * (variant - 79) + 1601:
        /// 1601 for tag 0, and 1 * (-78) + 1601 = 1523 for tag 1. That is XORed with the payload's
        /// hash. A zero result is replaced by TYPE_HASH, so the cache check sees the value as set.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int code = variant * (variant - 79) + 1601;
                if (value != null)
                {
                    // Strings are hashed through StringImpl.hashCode and all other payloads
                    // through ObjectImpl.hashCode. Equal payloads under equal tags therefore give
                    // equal hashes, provided each payload's Equals and hash agree.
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
        /// Calls ObjectImpl.clone(this) and discards its result, then returns the shallow copy made
        /// by object.MemberwiseClone. The copy shares the payload and the cached hash.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
