/*
 * Immutable pairing of an AggregationWithRefExpr with an integer position, built through create
 * and changed only by copying. The setters return new instances with one field replaced, so a held
 * reference never changes. Equality compares both fields, passing the expression comparison to its
 * own eq. The hash is computed lazily and cached in a mutable field.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using com.ms.vjsharp.lang;
using genrap.odl.intf.types.expr;
using genrap.reportschema;
using genrap.reportschema.clipboard;
using java.util;
using java.text;

namespace genrap.manip.impl.types
{
    public class AggregationExprWithPos : ImmObject
    {
        /// <summary>
        /// Private, so instances come only from create and the setters, both of which reject a null
        /// expression. hash starts at 0, meaning not yet computed.
        /// </summary>
        private AggregationExprWithPos(AggregationWithRefExpr aggregExpr, int ix)
        {
            this.hash = 0;
            this.aggregExpr = aggregExpr;
            this.ix = ix;
        }

        public static AggregationExprWithPos create(AggregationWithRefExpr aggregExpr, int ix)
        {
            SchemaException.ensure(aggregExpr != null);
            SchemaException.ensure(true);
            return new AggregationExprWithPos(aggregExpr, ix);
        }

        public virtual AggregationWithRefExpr getAggregExpr()
        {
            return aggregExpr;
        }

        public virtual int getIx()
        {
            return ix;
        }

        /// <summary>
        /// Returns a copy that keeps ix, and the receiver is left unchanged.
        /// </summary>
        public virtual AggregationExprWithPos setAggregExpr(AggregationWithRefExpr aggregExpr)
        {
            SchemaException.ensure(aggregExpr != null);
            return new AggregationExprWithPos(aggregExpr, ix);
        }

        public virtual AggregationExprWithPos setIx(int ix)
        {
            SchemaException.ensure(true);
            return new AggregationExprWithPos(aggregExpr, ix);
        }

        public override bool Equals(Object obj)
        {
            return (obj is AggregationExprWithPos) && eq((AggregationExprWithPos)obj);
        }

        /// <summary>
        /// Reference identity short-circuits before the field-by-field comparison.
        /// </summary>
        public virtual bool eq(AggregationExprWithPos obj)
        {
            if (obj == null) return false;
            if (this == obj) return true;
            return
                eqAggregExpr(this, obj)
                && eqIx(this, obj);
        }

        private static bool eqAggregExpr(AggregationExprWithPos o1, AggregationExprWithPos o2)
        {
            AggregationWithRefExpr a1 = o1.getAggregExpr();
            AggregationWithRefExpr a2 = o2.getAggregExpr();
            if (a1 == null) return a2 == null;
            return a2 != null && a1.eq(a2);
        }

        private static bool eqIx(AggregationExprWithPos o1, AggregationExprWithPos o2)
        {
            int a1 = o1.getIx();
            int a2 = o2.getIx();
            return a1 == a2;
        }

        public override String ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();

            sb.append("{");
            sb.append("aggregExpr=");
            sb.append(getAggregExpr());
            sb.append(", ");
            sb.append("ix=");
            sb.append(getIx());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            // A zero hash marks the cache as empty. Because the expression and ix are readonly,
            // the value computed once stays valid.
            if (hash == 0)
            {
                int h = AggregationExprWithPos.TYPE_HASH;

                h = h ^ (aggregExpr.GetHashCode() + -959761960);
                h = h ^ (ix + -1345880449);

                // A computed result of 0 is replaced by TYPE_HASH, so the cache is not recomputed
                // on every call.
                hash = h != 0 ? h : TYPE_HASH;
            }

            return hash;
        }

        private const int TYPE_HASH = 141961175;

        private int hash;

        private readonly AggregationWithRefExpr aggregExpr;

        private readonly int ix;
    }
}
