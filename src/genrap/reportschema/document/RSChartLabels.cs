/*
 * Wraps a single non-null Expr as an immutable chart labels value; setExpr returns a new wrapper,
 * and equality defers to Expr.eq.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.reportschema.document
{
    public class RSChartLabels : schema.runtime.datatypes.ImmObject
    {
        private const int TYPE_HASH = 167616636;
        private int hash;
        /// <summary>
        /// The expression is the only state besides the cached hash.
        /// </summary>
        private readonly Expr expr;
        private RSChartLabels(Expr expr)
        {
            hash = 0;
            this.expr = expr;
        }
        public static RSChartLabels create(Expr expr)
        {
            SchemaException.ensure(expr != null);
            return new RSChartLabels(expr);
        }
        public virtual Expr getExpr()
        {
            return expr;
        }
        /// <summary>
        /// Because expr is the only field, this has the same effect as calling create with the new
        /// expression.
        /// </summary>
        public virtual RSChartLabels setExpr(Expr expr)
        {
            SchemaException.ensure(expr != null);
            return new RSChartLabels(expr);
        }
        public override bool Equals(object obj)
        {
            return obj is RSChartLabels && eq((RSChartLabels)obj);
        }
        public virtual bool eq(RSChartLabels obj)
        {
            if (obj == null)
            {
                return false;
            }
            if ((object)this == (object)obj)
            {
                return true;
            }
            return eqExpr(this, obj);
        }
        private static bool eqExpr(RSChartLabels o1, RSChartLabels o2)
        {
            Expr expr1 = o1.getExpr();
            Expr expr2 = o2.getExpr();
            // Two null expressions are equal, and one null against a non-null one is not.
            return (expr1 == null) ? expr2 == null : (expr2 != null && expr1.eq(expr2));
        }
        public override string ToString()
        {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("expr=");
            sb.append((object)getExpr());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int hash1 = TYPE_HASH;
                // The hash depends only on the expression's GetHashCode plus a fixed offset, XORed
                // with TYPE_HASH.
                hash1 ^= expr.GetHashCode() + -606070971;
                // A zero result is swapped for TYPE_HASH, so the cache check above does not keep
                // recomputing.
                hash = (hash1 != 0) ? hash1 : TYPE_HASH;
            }
            return hash;
        }
    }
}
