/*
 * Pairs an SQL expression with the unary kind applied to it on the client side, as an immutable
 * value. create and the setters refuse null for either field. Each setter returns a new copy with
 * one field replaced and leaves the original untouched. Equality and hashing combine both fields,
 * and the hash is cached after first use.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types {
    public class ClientSideUnaryValueExpr : ImmObject {
        private const int TYPE_HASH = -195033319;
        private int hash;
        private readonly SqlExpr expr;
        private readonly ClientSideUnaryExprKind kind;

        /// <summary>
        /// Performs no checks of its own, because create and the setters validate their arguments
        /// before calling it.
        /// </summary>
        private ClientSideUnaryValueExpr(SqlExpr expr, ClientSideUnaryExprKind kind) {
            this.expr = expr;
            this.kind = kind;
        }

        public static ClientSideUnaryValueExpr create(SqlExpr expr, ClientSideUnaryExprKind kind) {
            SchemaException.ensure(expr != null);
            SchemaException.ensure(kind != null);
            return new ClientSideUnaryValueExpr(expr, kind);
        }

        public virtual SqlExpr getExpr() {
            return expr;
        }

        public virtual ClientSideUnaryExprKind getKind() {
            return kind;
        }

        /// <summary>
        /// Returns a copy that carries the new expression and keeps the existing kind.
        /// </summary>
        public virtual ClientSideUnaryValueExpr setExpr(SqlExpr expr) {
            SchemaException.ensure(expr != null);
            return new ClientSideUnaryValueExpr(expr, kind);
        }

        public virtual ClientSideUnaryValueExpr setKind(ClientSideUnaryExprKind kind) {
            SchemaException.ensure(kind != null);
            return new ClientSideUnaryValueExpr(expr, kind);
        }

        public override bool Equals(object obj) {
            return obj is ClientSideUnaryValueExpr && eq((ClientSideUnaryValueExpr)obj);
        }

        public virtual bool eq(ClientSideUnaryValueExpr obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Both fields must be equal: the expression is compared with SqlExpr.eq and the kind
            // with ClientSideUnaryExprKind.eq.
            return eqExpr(this, obj) && eqKind(this, obj);
        }

        private static bool eqExpr(ClientSideUnaryValueExpr o1, ClientSideUnaryValueExpr o2) {
            SqlExpr f1 = o1.getExpr();
            SqlExpr f2 = o2.getExpr();
            // Two nulls count as equal; otherwise both values must be present and eq must agree.
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }

        private static bool eqKind(ClientSideUnaryValueExpr o1, ClientSideUnaryValueExpr o2) {
            ClientSideUnaryExprKind f1 = o1.getKind();
            ClientSideUnaryExprKind f2 = o2.getKind();
            return f1 == null ? f2 == null : f2 != null && f1.eq(f2);
        }

        public override string ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append('{');
            sb.Append("expr=");
            sb.Append(getExpr().ToString());
            sb.Append(", ");
            sb.Append("kind=");
            sb.Append(getKind().ToString());
            sb.Append('}');
            return sb.ToString();
        }

        /// <summary>
        /// Zero marks an empty cache, so a computed zero is stored as TYPE_HASH instead.
        /// </summary>
        public override int GetHashCode() {
            if (hash == 0) {
                int temp = TYPE_HASH;
                // Each field's hash is shifted by its own constant before the xor, so the two
                // fields contribute differently.
                temp ^= expr.GetHashCode() + -606070971;
                temp ^= kind.GetHashCode() + -605906716;
                hash = temp == 0 ? TYPE_HASH : temp;
            }
            return hash;
        }
    }
}
