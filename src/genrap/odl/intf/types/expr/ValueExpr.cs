/*
 * Represents one node of a query value expression as an immutable tagged union: an int tag taken
 * from the VARIANT constants plus one payload object whose type is fixed by that tag. Nodes are
 * built with the create methods, or with the mk helpers that first build a payload such as
 * UnaryValueExpr and then wrap it. They are read back by testing with an is method and then
 * calling the matching as method. Equality needs equal tags and equal payloads. GetHashCode mixes
 * a tag-derived seed with the payload hash and caches the result.
 */
namespace genrap.odl.intf.types.expr
{
    using System;
    using genrap.odl.intf.types.datatypes;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable tagged union over the query expression kinds (constants, operators, attributes, references,
    /// aggregations); the payload type is fixed by the variant.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ValueExpr : ImmObject
    {
        private const int TYPE_HASH = 1237827302;

        /// <summary>
        /// Tags for the fifteen variants, one per create method; each tag also seeds GetHashCode,
        /// so renumbering them changes every hash.
        /// </summary>
        private const int VARIANT_CONSTVAL = 0;
        private const int VARIANT_EMPTY = 1;
        private const int VARIANT_PARENTHESES = 2;
        private const int VARIANT_VALUEPARAM = 3;
        private const int VARIANT_UNARY = 4;
        private const int VARIANT_BINARYEXPR = 5;
        private const int VARIANT_MULTIEXPR = 6;
        private const int VARIANT_ATTRIBUTE = 7;
        private const int VARIANT_VALUEREF = 8;
        private const int VARIANT_EXPRREF = 9;
        private const int VARIANT_ERROR = 10;
        private const int VARIANT_SPECIALSQL = 11;
        private const int VARIANT_AGGREGATIONWITHREF = 12;
        private const int VARIANT_EXISTSWITHREF = 13;
        private const int VARIANT_COUNTWITHREF = 14;


        /// <summary>
        /// Each create method stores its argument as the payload under a fixed tag; the
        /// two-argument constructor rejects a null payload, so a null argument fails at creation
        /// rather than at use.
        /// </summary>
        public static ValueExpr createConstVal(TypedValue value)
        {
            return new ValueExpr(ValueExpr.VARIANT_CONSTVAL, value);
        }

        /// <summary>
        /// Even the empty variant carries a payload object, so it must pass the non-null check, and
        /// asEmpty returns that EmptyValueExpr.
        /// </summary>
        public static ValueExpr createEmpty(EmptyValueExpr value)
        {
            return new ValueExpr(ValueExpr.VARIANT_EMPTY, value);
        }

        public static ValueExpr createParentheses(ValueExpr value)
        {
            return new ValueExpr(ValueExpr.VARIANT_PARENTHESES, value);
        }

        /// <summary>
        /// The value-param, expr-ref and special-SQL variants all carry a String, so only the tag
        /// tells them apart, both in eq and in the as methods.
        /// </summary>
        public static ValueExpr createValueParam(String value)
        {
            return new ValueExpr(ValueExpr.VARIANT_VALUEPARAM, value);
        }

        public static ValueExpr createUnary(UnaryValueExpr value)
        {
            return new ValueExpr(ValueExpr.VARIANT_UNARY, value);
        }

        public static ValueExpr createBinaryExpr(BinaryValueExpr value)
        {
            return new ValueExpr(ValueExpr.VARIANT_BINARYEXPR, value);
        }

        public static ValueExpr createMultiExpr(MultiValueExpr value)
        {
            return new ValueExpr(ValueExpr.VARIANT_MULTIEXPR, value);
        }

        public static ValueExpr createAttribute(AttrValueExpr value)
        {
            return new ValueExpr(ValueExpr.VARIANT_ATTRIBUTE, value);
        }

        public static ValueExpr createValueRef(LocalEnvRef value)
        {
            return new ValueExpr(ValueExpr.VARIANT_VALUEREF, value);
        }

        public static ValueExpr createExprRef(String value)
        {
            return new ValueExpr(ValueExpr.VARIANT_EXPRREF, value);
        }

        /// <summary>
        /// An error node keeps its DataErrorInfo as the payload, so eq, ToString and GetHashCode
        /// treat it like any other variant.
        /// </summary>
        public static ValueExpr createError(DataErrorInfo value)
        {
            return new ValueExpr(ValueExpr.VARIANT_ERROR, value);
        }

        public static ValueExpr createSpecialSql(String value)
        {
            return new ValueExpr(ValueExpr.VARIANT_SPECIALSQL, value);
        }

        public static ValueExpr createAggregationWithRef(AggregationWithRefExpr value)
        {
            return new ValueExpr(ValueExpr.VARIANT_AGGREGATIONWITHREF, value);
        }

        /// <summary>
        /// The exists and count variants share the ForExprVal payload type and differ only by their
        /// tag.
        /// </summary>
        public static ValueExpr createExistsWithRef(ForExprVal value)
        {
            return new ValueExpr(ValueExpr.VARIANT_EXISTSWITHREF, value);
        }

        public static ValueExpr createCountWithRef(ForExprVal value)
        {
            return new ValueExpr(ValueExpr.VARIANT_COUNTWITHREF, value);
        }

        /// <summary>
        /// Zero means not computed yet; GetHashCode stores a nonzero value so the cache is filled
        /// only once.
        /// </summary>
        private int hash;
        /// <summary>
        /// One of the VARIANT constants; it selects which is/as pair applies and how value must be
        /// cast.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null only for the variants without a payload; the as methods cast it to the type chosen
        /// by variant.
        /// </summary>
        private readonly Object value;

        /// <summary>
        /// Payload-free constructor; it leaves value null, a case that eq and GetHashCode handle
        /// separately.
        /// </summary>
        private ValueExpr(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private ValueExpr(int variant, Object value)
        {
            this.hash = 0;
            // Checked before assignment, so every instance built through this constructor has a
            // non-null payload.
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <summary>
        /// Builds the UnaryValueExpr payload and wraps it; UnaryValueExpr.create rejects a null
        /// operand or kind before the wrapper is made.
        /// </summary>
        public static ValueExpr mkUnary(ValueExpr expr, UnaryExprKind kind)
        {
            return ValueExpr.createUnary(UnaryValueExpr.create(expr, kind));
        }

        public static ValueExpr mkBinaryExpr(ValueExpr e1, ValueExpr e2, BinaryExprKind kind)
        {
            return ValueExpr.createBinaryExpr(BinaryValueExpr.create(e1, e2, kind));
        }

        /// <summary>
        /// Builds a MultiValueExpr from the expression list and operator kind, then wraps it in the
        /// multi-expr variant.
        /// </summary>
        public static ValueExpr mkMultiExpr(ValueExprs exprs, MultiExprKind kind)
        {
            return ValueExpr.createMultiExpr(MultiValueExpr.create(exprs, kind));
        }

        /// <summary>
        /// Builds an AttrValueExpr from the environment reference, attribute reference and link
        /// path, then wraps it as the attribute variant.
        /// </summary>
        public static ValueExpr mkAttribute(EnvRef envRef, AttrRef attrRef, LinkPath linkPath)
        {
            return ValueExpr.createAttribute(AttrValueExpr.create(envRef, attrRef, linkPath));
        }

        /// <summary>
        /// Wraps a LocalEnvRef built from the two indices in the value-ref variant.
        /// </summary>
        public static ValueExpr mkValueRef(int stackIx, int itemIx)
        {
            return ValueExpr.createValueRef(LocalEnvRef.create(stackIx, itemIx));
        }

        /// <summary>
        /// Builds the AggregationWithRefExpr from the iteration, expression and aggregate function,
        /// then wraps it.
        /// </summary>
        public static ValueExpr mkAggregationWithRef(ForExprVal iter, ValueExpr expr, AggrFunction aggrFunc)
        {
            return ValueExpr.createAggregationWithRef(AggregationWithRefExpr.create(iter, expr, aggrFunc));
        }

        /// <summary>
        /// The is methods only compare the tag and never touch the payload.
        /// </summary>
        public virtual bool isConstVal()
        {
            return this.variant == VARIANT_CONSTVAL;
        }

        /// <summary>
        /// Each as method first checks through SchemaException.ensure that the tag matches and only
        /// then casts value. Asking for the wrong variant therefore fails at the check, not with a
        /// cast error; for example, asConstVal on a createValueParam result fails the ensure.
        /// </summary>
        public virtual TypedValue asConstVal()
        {
            SchemaException.ensure(this.isConstVal());
            return (TypedValue)this.value;
        }

        public virtual bool isEmpty()
        {
            return this.variant == VARIANT_EMPTY;
        }

        public virtual EmptyValueExpr asEmpty()
        {
            SchemaException.ensure(this.isEmpty());
            return (EmptyValueExpr)this.value;
        }

        public virtual bool isParentheses()
        {
            return this.variant == VARIANT_PARENTHESES;
        }

        /// <summary>
        /// Returns the inner expression without the parentheses wrapper; the result is itself a
        /// ValueExpr and may again be parenthesized.
        /// </summary>
        public virtual ValueExpr asParentheses()
        {
            SchemaException.ensure(this.isParentheses());
            return (ValueExpr)this.value;
        }

        public virtual bool isValueParam()
        {
            return this.variant == VARIANT_VALUEPARAM;
        }

        public virtual String asValueParam()
        {
            SchemaException.ensure(this.isValueParam());
            return (String)this.value;
        }

        public virtual bool isUnary()
        {
            return this.variant == VARIANT_UNARY;
        }

        public virtual UnaryValueExpr asUnary()
        {
            SchemaException.ensure(this.isUnary());
            return (UnaryValueExpr)this.value;
        }

        public virtual bool isBinaryExpr()
        {
            return this.variant == VARIANT_BINARYEXPR;
        }

        public virtual BinaryValueExpr asBinaryExpr()
        {
            SchemaException.ensure(this.isBinaryExpr());
            return (BinaryValueExpr)this.value;
        }

        public virtual bool isMultiExpr()
        {
            return this.variant == VARIANT_MULTIEXPR;
        }

        public virtual MultiValueExpr asMultiExpr()
        {
            SchemaException.ensure(this.isMultiExpr());
            return (MultiValueExpr)this.value;
        }

        public virtual bool isAttribute()
        {
            return this.variant == VARIANT_ATTRIBUTE;
        }

        public virtual AttrValueExpr asAttribute()
        {
            SchemaException.ensure(this.isAttribute());
            return (AttrValueExpr)this.value;
        }

        public virtual bool isValueRef()
        {
            return this.variant == VARIANT_VALUEREF;
        }

        public virtual LocalEnvRef asValueRef()
        {
            SchemaException.ensure(this.isValueRef());
            return (LocalEnvRef)this.value;
        }

        public virtual bool isExprRef()
        {
            return this.variant == VARIANT_EXPRREF;
        }

        public virtual String asExprRef()
        {
            SchemaException.ensure(this.isExprRef());
            return (String)this.value;
        }

        public virtual bool isError()
        {
            return this.variant == VARIANT_ERROR;
        }

        public virtual DataErrorInfo asError()
        {
            SchemaException.ensure(this.isError());
            return (DataErrorInfo)this.value;
        }

        public virtual bool isSpecialSql()
        {
            return this.variant == VARIANT_SPECIALSQL;
        }

        public virtual String asSpecialSql()
        {
            SchemaException.ensure(this.isSpecialSql());
            return (String)this.value;
        }

        public virtual bool isAggregationWithRef()
        {
            return this.variant == VARIANT_AGGREGATIONWITHREF;
        }

        public virtual AggregationWithRefExpr asAggregationWithRef()
        {
            SchemaException.ensure(this.isAggregationWithRef());
            return (AggregationWithRefExpr)this.value;
        }

        public virtual bool isExistsWithRef()
        {
            return this.variant == VARIANT_EXISTSWITHREF;
        }

        public virtual ForExprVal asExistsWithRef()
        {
            SchemaException.ensure(this.isExistsWithRef());
            return (ForExprVal)this.value;
        }

        public virtual bool isCountWithRef()
        {
            return this.variant == VARIANT_COUNTWITHREF;
        }

        public virtual ForExprVal asCountWithRef()
        {
            SchemaException.ensure(this.isCountWithRef());
            return (ForExprVal)this.value;
        }

        /// <summary>
        /// Tests the tag against every variant in declaration order and returns on the first match;
        /// the throw through Err.errM is reached only when variant holds none of the fifteen
        /// constants.
        /// </summary>
        public virtual void match()
        {
            if (this.isConstVal())
            {
                return;
            }
            if (this.isEmpty())
            {
                return;
            }
            if (this.isParentheses())
            {
                return;
            }
            if (this.isValueParam())
            {
                return;
            }
            if (this.isUnary())
            {
                return;
            }
            if (this.isBinaryExpr())
            {
                return;
            }
            if (this.isMultiExpr())
            {
                return;
            }
            if (this.isAttribute())
            {
                return;
            }
            if (this.isValueRef())
            {
                return;
            }
            if (this.isExprRef())
            {
                return;
            }
            if (this.isError())
            {
                return;
            }
            if (this.isSpecialSql())
            {
                return;
            }
            if (this.isAggregationWithRef())
            {
                return;
            }
            if (this.isExistsWithRef())
            {
                return;
            }
            if (this.isCountWithRef())
            {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Uses the same dispatch as match, but each branch also calls the matching as method,
        /// which re-checks the tag and casts the payload; the returned values are discarded.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isConstVal())
            {
                this.asConstVal();
            }
            else if (this.isEmpty())
            {
                this.asEmpty();
            }
            else if (this.isParentheses())
            {
                this.asParentheses();
            }
            else if (this.isValueParam())
            {
                this.asValueParam();
            }
            else if (this.isUnary())
            {
                this.asUnary();
            }
            else if (this.isBinaryExpr())
            {
                this.asBinaryExpr();
            }
            else if (this.isMultiExpr())
            {
                this.asMultiExpr();
            }
            else if (this.isAttribute())
            {
                this.asAttribute();
            }
            else if (this.isValueRef())
            {
                this.asValueRef();
            }
            else if (this.isExprRef())
            {
                this.asExprRef();
            }
            else if (this.isError())
            {
                this.asError();
            }
            else if (this.isSpecialSql())
            {
                this.asSpecialSql();
            }
            else if (this.isAggregationWithRef())
            {
                this.asAggregationWithRef();
            }
            else if (this.isExistsWithRef())
            {
                this.asExistsWithRef();
            }
            else if (this.isCountWithRef())
            {
                this.asCountWithRef();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Renders the variant name followed by the payload in parentheses; for example,
        /// createValueParam("p") gives valueParam(p).
        /// </summary>
        public override String ToString()
        {
            if (this.isConstVal())
            {
                return new java.lang.StringBuffer().append("constVal(").append((Object)this.asConstVal()).append(")").ToString();
            }
            if (this.isEmpty())
            {
                return new java.lang.StringBuffer().append("empty(").append((Object)this.asEmpty()).append(")").ToString();
            }
            if (this.isParentheses())
            {
                return new java.lang.StringBuffer().append("parentheses(").append((Object)this.asParentheses()).append(")").ToString();
            }
            if (this.isValueParam())
            {
                return new java.lang.StringBuffer().append("valueParam(").append((Object)this.asValueParam()).append(")").ToString();
            }
            if (this.isUnary())
            {
                return new java.lang.StringBuffer().append("unary(").append((Object)this.asUnary()).append(")").ToString();
            }
            if (this.isBinaryExpr())
            {
                return new java.lang.StringBuffer().append("binaryExpr(").append((Object)this.asBinaryExpr()).append(")").ToString();
            }
            if (this.isMultiExpr())
            {
                return new java.lang.StringBuffer().append("multiExpr(").append((Object)this.asMultiExpr()).append(")").ToString();
            }
            if (this.isAttribute())
            {
                return new java.lang.StringBuffer().append("attribute(").append((Object)this.asAttribute()).append(")").ToString();
            }
            if (this.isValueRef())
            {
                return new java.lang.StringBuffer().append("valueRef(").append((Object)this.asValueRef()).append(")").ToString();
            }
            if (this.isExprRef())
            {
                return new java.lang.StringBuffer().append("exprRef(").append((Object)this.asExprRef()).append(")").ToString();
            }
            if (this.isError())
            {
                return new java.lang.StringBuffer().append("error(").append((Object)this.asError()).append(")").ToString();
            }
            if (this.isSpecialSql())
            {
                return new java.lang.StringBuffer().append("specialSql(").append((Object)this.asSpecialSql()).append(")").ToString();
            }
            if (this.isAggregationWithRef())
            {
                return new java.lang.StringBuffer().append("aggregationWithRef(").append((Object)this.asAggregationWithRef()).append(")").ToString();
            }
            if (this.isExistsWithRef())
            {
                return new java.lang.StringBuffer().append("existsWithRef(").append((Object)this.asExistsWithRef()).append(")").ToString();
            }
            if (this.isCountWithRef())
            {
                return new java.lang.StringBuffer().append("countWithRef(").append((Object)this.asCountWithRef()).append(")").ToString();
            }
            // Reached only for a tag outside the fifteen variants.
            throw SchemaException.err();
        }

        /// <summary>
        /// Nodes are equal when the tags match and the payloads are equal by their own Equals. For
        /// example, createExprRef("a") and createSpecialSql("a") carry the same string but are
        /// unequal because their tags are 9 and 11.
        /// </summary>
        public virtual bool eq(ValueExpr obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // A null payload on one side matches only a null payload on the other, which covers
            // instances from the payload-free constructor.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        {
            return obj is ValueExpr && this.eq((ValueExpr)obj);
        }

        public override int GetHashCode()
        {
            // variant and value are readonly, so a hash computed once stays valid for the object's
            // lifetime.
            if (this.hash == 0)
            {
                // The seed is variant*(variant-79)+1601, which decreases as variant grows over
                // 0..14, so each tag gets a different seed: 0 gives 1601, 4 gives 4*(-75)+1601 =
                // 1301, and 14 gives 14*(-65)+1601 = 691.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    // String payloads go through StringImpl.hashCode and all other payloads
                    // through ObjectImpl.hashCode; the result is XORed into the seed.
                    h ^= !(this.value is String) ? ObjectImpl.hashCode(this.value) : StringImpl.hashCode((String)this.value);
                }
                else
                {
                    // A payload-free instance mixes in TYPE_HASH instead of a payload hash.
                    h ^= TYPE_HASH;
                }
                // Zero is replaced by TYPE_HASH so the zero-means-uncomputed cache marker stays
                // valid and the hash is not recomputed.
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            // Returns the shallow copy from base.MemberwiseClone, which shares the payload object;
            // the ObjectImpl.clone result is not used.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
