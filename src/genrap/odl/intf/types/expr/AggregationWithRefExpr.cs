/*
 * Immutable node combining three required parts: a ForExprVal, a ValueExpr and an AggrFunction.
 * create and the three setX methods reject a null part with SchemaException.ensure and return a
 * new node that keeps the other parts, so the receiver never changes. eq compares the parts in
 * order through their own eq methods, and ToString prints them as iter, expr and aggrFunc.
 * GetHashCode folds the three part hashes into a value cached in hash.
 */
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;

namespace genrap.odl.intf.types.expr
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class AggregationWithRefExpr : ImmObject
    {
        private const int TYPE_HASH = 1650191712;
        /// <summary>
        /// Cached hash; 0 marks it as not yet computed.
        /// </summary>
        private int hash;

        private readonly ForExprVal iter;

        private readonly ValueExpr expr;

        private readonly AggrFunction aggrFunc;

        /// <summary>
        /// Private so that every instance passes the null checks in create or a setter.
        /// </summary>
        private AggregationWithRefExpr(ForExprVal iter, ValueExpr expr, AggrFunction aggrFunc) 
        {
            this.hash = 0;
            this.iter = iter;
            this.expr = expr;
            this.aggrFunc = aggrFunc;
        }

        public static AggregationWithRefExpr create(ForExprVal iter, ValueExpr expr, AggrFunction aggrFunc)
        {
            schema.runtime.err.SchemaException.ensure(iter != null);
            schema.runtime.err.SchemaException.ensure(expr != null);
            schema.runtime.err.SchemaException.ensure(aggrFunc != null);
            return new AggregationWithRefExpr(iter, expr, aggrFunc);
        }

        public virtual ForExprVal getIter()
        {
            return iter;
        }

        public virtual ValueExpr getExpr()
        {
            return expr;
        }

        public virtual AggrFunction getAggrFunc()
        {
            return aggrFunc;
        }

        /// <summary>
        /// Returns a new node; the old node is unchanged, so callers must use the returned value.
        /// </summary>
        public virtual AggregationWithRefExpr setIter(ForExprVal iter)
        {
            schema.runtime.err.SchemaException.ensure(iter != null);
            return new AggregationWithRefExpr(iter, expr, aggrFunc);
        }

        public virtual AggregationWithRefExpr setExpr(ValueExpr expr)
        {
            schema.runtime.err.SchemaException.ensure(expr != null);
            return new AggregationWithRefExpr(iter, expr, aggrFunc);
        }

        public virtual AggregationWithRefExpr setAggrFunc(AggrFunction aggrFunc)
        {
            schema.runtime.err.SchemaException.ensure(aggrFunc != null);
            return new AggregationWithRefExpr(iter, expr, aggrFunc);
        }
    
        public override bool Equals( System.Object obj)
        {
            return obj is AggregationWithRefExpr && eq((AggregationWithRefExpr) obj);
        }

        /// <summary>
        /// The identity test skips the part comparisons when both references are the same node;
        /// otherwise all three parts must match, checked with short-circuit &amp;&amp;.
        /// </summary>
        public virtual bool eq(AggregationWithRefExpr obj)
        {
            if (obj == null)
                return false;
            if (this == obj)
                return true;
            return eqIter(this, obj) && eqExpr(this, obj) && eqAggrFunc(this, obj);
        }

        /// <summary>
        /// Null matches only null; a non-null part is compared with its own eq.
        /// </summary>
        private static bool eqIter(AggregationWithRefExpr o1, AggregationWithRefExpr o2)
        {
            ForExprVal f1 = o1.getIter();
            ForExprVal f2 = o2.getIter();
            if (f1 == null)
                return f2 == null;
            return f2 != null && f1.eq(f2);
        }

        private static bool eqExpr(AggregationWithRefExpr o1, AggregationWithRefExpr o2)
        {
            ValueExpr f1 = o1.getExpr();
            ValueExpr f2 = o2.getExpr();
            if (f1 == null)
                return f2 == null;
            return f2 != null && f1.eq(f2);
        }

        /// <summary>
        /// AggrFunction.eq compares tags, so two different references to the same function kind
        /// count as equal.
        /// </summary>
        private static bool eqAggrFunc(AggregationWithRefExpr o1, AggregationWithRefExpr o2)
        {
            AggrFunction f1 = o1.getAggrFunc();
            AggrFunction f2 = o2.getAggrFunc();
            if (f1 == null)
                return f2 == null;
            return f2 != null && f1.eq(f2);
        }

        /// <summary>
        /// Output looks like {iter=..., expr=..., aggrFunc=sum}, the last part using AggrFunction's
        /// name text.
        /// </summary>
        public override System.String ToString()
        {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("iter=");
            buf.append((object) getIter());
            buf.append(", ");
            buf.append("expr=");
            buf.append((object) getExpr());
            buf.append(", ");
            buf.append("aggrFunc=");
            buf.append((object) getAggrFunc());
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // XORs each part's hash, shifted by a fixed per-part offset, into the type
                // constant.
                int code = TYPE_HASH;
                code = code ^ (iter.GetHashCode() + -605955992);
                code = code ^ (expr.GetHashCode() + -606070971);
                code = code ^ (aggrFunc.GetHashCode() + 29377349);
                // A result of 0 becomes TYPE_HASH, so the cache never holds the not-computed
                // marker.
                this.hash = code != 0 ? code : TYPE_HASH;
            }
            return this.hash;
        }

		/// <summary>
		/// Shallow copy that shares the parts and the cached hash.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227077)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}
