/*
 * Holds a comparison between two SQL expressions as an immutable value: a left expression, a right
 * expression and the CmpKind operator relating them. create and the three setters refuse null, and
 * each setter returns a new predicate with one part replaced. Equality compares all three parts in
 * order. The hash mixes all three parts and is cached on first use.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types {
    public class CmpPredicate : ImmObject {
        private const int TYPE_HASH = 1880664881;
        private int hash;
        private readonly SqlExpr expr1;
        private readonly SqlExpr expr2;
        private readonly CmpKind cmpKind;

        /// <summary>
        /// Stores the arguments without checks, because create and the setters validate them first.
        /// </summary>
        private CmpPredicate(SqlExpr expr1, SqlExpr expr2, CmpKind cmpKind) {
            this.expr1 = expr1;
            this.expr2 = expr2;
            this.cmpKind = cmpKind;
        }

        public static CmpPredicate create(SqlExpr expr1, SqlExpr expr2, CmpKind cmpKind) {
            SchemaException.ensure(expr1 != null);
            SchemaException.ensure(expr2 != null);
            SchemaException.ensure(cmpKind != null);
            return new CmpPredicate(expr1, expr2, cmpKind);
        }

        public virtual SqlExpr getExpr1() {
            return expr1;
        }

        public virtual SqlExpr getExpr2() {
            return expr2;
        }

        public virtual CmpKind getCmpKind() {
            return cmpKind;
        }

        /// <summary>
        /// Returns a copy with the new left expression, while expr2 and cmpKind carry over
        /// unchanged.
        /// </summary>
        public virtual CmpPredicate setExpr1(SqlExpr expr1) {
            SchemaException.ensure(expr1 != null);
            return new CmpPredicate(expr1, expr2, cmpKind);
        }

        public virtual CmpPredicate setExpr2(SqlExpr expr2) {
            SchemaException.ensure(expr2 != null);
            return new CmpPredicate(expr1, expr2, cmpKind);
        }

        public virtual CmpPredicate setCmpKind(CmpKind cmpKind) {
            SchemaException.ensure(cmpKind != null);
            return new CmpPredicate(expr1, expr2, cmpKind);
        }

        public override bool Equals(object obj) {
            return obj is CmpPredicate && eq((CmpPredicate)obj);
        }

        public virtual bool eq(CmpPredicate obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Operands are compared position by position. A predicate and its copy with expr1 and
            // expr2 swapped are therefore not equal.
            return eqExpr1(this, obj) && eqExpr2(this, obj) && eqCmpKind(this, obj);
        }

        private static bool eqExpr1(CmpPredicate o1, CmpPredicate o2) {
            SqlExpr f1 = o1.getExpr1();
            SqlExpr f2 = o2.getExpr1();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }

        private static bool eqExpr2(CmpPredicate o1, CmpPredicate o2) {
            SqlExpr f1 = o1.getExpr2();
            SqlExpr f2 = o2.getExpr2();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }

        private static bool eqCmpKind(CmpPredicate o1, CmpPredicate o2) {
            CmpKind f1 = o1.getCmpKind();
            CmpKind f2 = o2.getCmpKind();
            // Two nulls count as equal; otherwise both must be present and CmpKind.eq decides.
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }

        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append('{');
            sb.Append("expr1=");
            sb.Append(getExpr1().ToString());
            sb.Append(", ");
            sb.Append("expr2=");
            sb.Append(getExpr2().ToString());
            sb.Append(", ");
            sb.Append("cmpKind=");
            sb.Append(getCmpKind().ToString());
            sb.Append('}');
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int temp = TYPE_HASH;
                // The offsets for the two operands differ by one, so swapping expr1 and expr2
                // usually yields a different hash. This matches eq, which treats the swapped
                // predicate as distinct.
                temp ^= expr1.GetHashCode() + -1608330868;
                temp ^= expr2.GetHashCode() + -1608330867;
                temp ^= cmpKind.GetHashCode() + -1508770134;
                // A computed zero is replaced by TYPE_HASH so it is not mistaken for an empty
                // cache.
                hash = temp == 0 ? TYPE_HASH : temp;
            }
            return hash;
        }
    }
}
