/*
 * Models a filter-tree aggregation node as a tagged value: a variant code picks fun, exist or
 * count, and one payload object carries an AggregationFilterExp for fun or a ForExprFilterExpr for
 * the other two. Each public factory goes through the payload constructor, which rejects null, and
 * the as methods check the variant before casting the payload back. match, matchUnpack and
 * ToString dispatch on the code and fail on any other. eq and GetHashCode combine the code with
 * the payload, so exist and count over the same expression remain different nodes.
 */
namespace genrap.ui.appLogic.filter.types
{
    using System;

    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;

    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;

    /// <summary>
    /// Immutable aggregation node of the filter tree: an aggregate function over a field, or an exists or
    /// count test over an iteration.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AggregationNode : ImmObject
    {
        private const int TYPE_HASH = -762429468;

        /// <summary>
        /// Variant codes; exist and count share the payload type, so this code alone tells them
        /// apart.
        /// </summary>
        private const int VARIANT_FUN = 0;
        private const int VARIANT_EXIST = 1;
        private const int VARIANT_COUNT = 2;


        public static AggregationNode createFun(genrap.logic.intf.types.AggregationFilterExp value)
        {
            return new AggregationNode(AggregationNode.VARIANT_FUN, value);
        }

        public static AggregationNode createExist(genrap.logic.intf.types.ForExprFilterExpr value)
        {
            return new AggregationNode(AggregationNode.VARIANT_EXIST, value);
        }

        public static AggregationNode createCount(genrap.logic.intf.types.ForExprFilterExpr value)
        {
            return new AggregationNode(AggregationNode.VARIANT_COUNT, value);
        }

        /// <summary>
        /// Cached hash, with 0 meaning not yet computed.
        /// </summary>
        private int hash;
        private readonly int variant;
        /// <summary>
        /// Null only for the variants without a payload; the as methods cast it to the type chosen
        /// by variant.
        /// </summary>
        private readonly Object value;

        private AggregationNode(int variant)
        {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Every factory lands here; ensure fails on a null payload, so nodes built through the
        /// factories always carry one.
        /// </summary>
        private AggregationNode(int variant, Object value)
        {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public virtual bool isFun()
        {
            return this.variant == VARIANT_FUN;
        }

        /// <summary>
        /// Throws through SchemaException.ensure when called on another variant, such as asFun on a
        /// createExist node, instead of casting the wrong payload.
        /// </summary>
        public virtual genrap.logic.intf.types.AggregationFilterExp asFun()
        {
            SchemaException.ensure(this.isFun());
            return (genrap.logic.intf.types.AggregationFilterExp)this.value;
        }

        public virtual bool isExist()
        {
            return this.variant == VARIANT_EXIST;
        }

        public virtual genrap.logic.intf.types.ForExprFilterExpr asExist()
        {
            SchemaException.ensure(this.isExist());
            return (genrap.logic.intf.types.ForExprFilterExpr)this.value;
        }

        public virtual bool isCount()
        {
            return this.variant == VARIANT_COUNT;
        }

        public virtual genrap.logic.intf.types.ForExprFilterExpr asCount()
        {
            SchemaException.ensure(this.isCount());
            return (genrap.logic.intf.types.ForExprFilterExpr)this.value;
        }

        public virtual void match()
        {
            if (this.isFun())
            {
                return;
            }
            if (this.isExist())
            {
                return;
            }
            if (this.isCount())
            {
                return;
            }
            throw Err.errM(this);
        }

        /// <summary>
        /// Like match, but each branch also goes through its as method, so the variant check and
        /// the payload cast are both exercised.
        /// </summary>
        public virtual void matchUnpack()
        {
            if (this.isFun())
            {
                this.asFun();
            }
            else if (this.isExist())
            {
                this.asExist();
            }
            else if (this.isCount())
            {
                this.asCount();
            }
            else
            {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Prints the variant name around the payload's own string, such as exist(...) for a
        /// createExist node.
        /// </summary>
        public override String ToString()
        {
            if (this.isFun())
            {
                return new java.lang.StringBuffer().append("fun(").append((Object)this.asFun()).append(")").ToString();
            }
            if (this.isExist())
            {
                return new java.lang.StringBuffer().append("exist(").append((Object)this.asExist()).append(")").ToString();
            }
            if (this.isCount())
            {
                return new java.lang.StringBuffer().append("count(").append((Object)this.asCount()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(AggregationNode obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            // The variant must match and the payloads must be equal by Equals; createExist(e) and
            // createCount(e) with the same e differ on the code.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }

        public override bool Equals(Object obj)
        {
            return obj is AggregationNode && this.eq((AggregationNode)obj);
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // Spreads the code before mixing: fun gives 1601, exist 1*(1-79)+1601 = 1523, and
                // count 2*(2-79)+1601 = 1447, which is then XORed with the payload's hash.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                {
                    h ^= !(this.value is String) ? ObjectImpl.hashCode(this.value) : StringImpl.hashCode((String)this.value);
                }
                else
                {
                    h ^= TYPE_HASH;
                }
                // A 0 result would read as uncomputed, so TYPE_HASH is kept instead.
                this.hash = h != 0 ? h : TYPE_HASH;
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
