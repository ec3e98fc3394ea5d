/*
 * Bundles an expression holder, two query environments (env and folioEnv) and an expression
 * dictionary into one immutable value. create and each setter reject null, and a setter returns a
 * new instance that takes the other three references from the receiver. Equality hands each field
 * to that component's own eq method and stops at the first mismatch, in the order expr, env,
 * folioEnv, exprs. The hash is built from the components' GetHashCode results and cached after the
 * first call.
 */
using java.lang;
using genrap.odl.intf.types.query;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprWithEnvs : ImmObject {
        const int TYPE_HASH = -1871604671;

        /// <summary>
        /// Cached hash; zero means it has not been computed yet.
        /// </summary>
        int hash;

        readonly ExprHolder expr;

        readonly QueryEnv env;

        readonly QueryEnv folioEnv;

        readonly ExprDict exprs;

        ExprWithEnvs(ExprHolder expr, QueryEnv env, QueryEnv folioEnv, ExprDict exprs) {
            this.hash = 0;
            this.expr = expr;
            this.env = env;
            this.folioEnv = folioEnv;
            this.exprs = exprs;
        }

        /// <summary>
        /// All four arguments must be non-null. GetHashCode depends on this, because it calls
        /// GetHashCode on each field without a null check.
        /// </summary>
        public static ExprWithEnvs create(ExprHolder expr, QueryEnv env, QueryEnv folioEnv, ExprDict exprs) {
            SchemaException.ensure(expr != null);
            SchemaException.ensure(env != null);
            SchemaException.ensure(folioEnv != null);
            SchemaException.ensure(exprs != null);
            return new ExprWithEnvs(expr, env, folioEnv, exprs);
        }

        public virtual ExprHolder getExpr() {
            return this.expr;
        }

        public virtual QueryEnv getEnv() {
            return this.env;
        }

        public virtual QueryEnv getFolioEnv() {
            return this.folioEnv;
        }

        public virtual ExprDict getExprs() {
            return this.exprs;
        }

        /// <summary>
        /// Returns a new instance holding the given holder; the env, folioEnv and exprs references
        /// are reused from the receiver, which itself stays unchanged.
        /// </summary>
        public virtual ExprWithEnvs setExpr(ExprHolder expr) {
            SchemaException.ensure(expr != null);
            return new ExprWithEnvs(expr, this.env, this.folioEnv, this.exprs);
        }

        public virtual ExprWithEnvs setEnv(QueryEnv env) {
            SchemaException.ensure(env != null);
            return new ExprWithEnvs(this.expr, env, this.folioEnv, this.exprs);
        }

        public virtual ExprWithEnvs setFolioEnv(QueryEnv folioEnv) {
            SchemaException.ensure(folioEnv != null);
            return new ExprWithEnvs(this.expr, this.env, folioEnv, this.exprs);
        }

        public virtual ExprWithEnvs setExprs(ExprDict exprs) {
            SchemaException.ensure(exprs != null);
            return new ExprWithEnvs(this.expr, this.env, this.folioEnv, exprs);
        }

        public override bool Equals(object obj) {
            return obj is ExprWithEnvs && this.eq((ExprWithEnvs) obj);
        }

        /// <summary>
        /// Compares components by value through each type's eq rather than by reference. A null
        /// argument yields false, and the same instance yields true without any field being
        /// checked.
        /// </summary>
        public virtual bool eq(ExprWithEnvs obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqExpr(this, obj) && eqEnv(this, obj) && eqFolioEnv(this, obj) && eqExprs(this, obj);
        }

        /// <summary>
        /// Null on both sides counts as equal. Through create and the setters the fields are never
        /// null, so in practice ExprHolder.eq decides.
        /// </summary>
        static bool eqExpr(ExprWithEnvs o1, ExprWithEnvs o2) {
            ExprHolder expr1 = o1.getExpr();
            ExprHolder expr2 = o2.getExpr();
            return (expr1 == null) ? (expr2 == null) : expr1.eq(expr2);
        }

        static bool eqEnv(ExprWithEnvs o1, ExprWithEnvs o2) {
            QueryEnv env1 = o1.getEnv();
            QueryEnv env2 = o2.getEnv();
            return (env1 == null) ? (env2 == null) : env1.eq(env2);
        }

        static bool eqFolioEnv(ExprWithEnvs o1, ExprWithEnvs o2) {
            QueryEnv folioEnv1 = o1.getFolioEnv();
            QueryEnv folioEnv2 = o2.getFolioEnv();
            return (folioEnv1 == null) ? (folioEnv2 == null) : folioEnv1.eq(folioEnv2);
        }

        static bool eqExprs(ExprWithEnvs o1, ExprWithEnvs o2) {
            ExprDict exprs1 = o1.getExprs();
            ExprDict exprs2 = o2.getExprs();
            return (exprs1 == null) ? (exprs2 == null) : exprs1.eq(exprs2);
        }

        /// <summary>
        /// Renders as {expr=..., env=..., folioEnv=..., exprs=...}, using each component's own
        /// string form.
        /// </summary>
        public override string ToString() {
            StringBuffer b = new StringBuffer();
            b.append("{");
            b.append("expr=");
            b.append(this.getExpr());
            b.append(", ");
            b.append("env=");
            b.append(this.getEnv());
            b.append(", ");
            b.append("folioEnv=");
            b.append(this.getFolioEnv());
            b.append(", ");
            b.append("exprs=");
            b.append(this.getExprs());
            b.append("}");
            return b.ToString();
        }

        /// <summary>
        /// Each component hash gets its own constant offset before the XOR. As a result, equal
        /// components in different slots, such as env and folioEnv holding the same environment, do
        /// not cancel each other out. A zero result is replaced by TYPE_HASH so the cache check
        /// keeps working.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= this.expr.GetHashCode() + -606070971;
                h ^= this.env.GetHashCode() + 1227375005;
                h ^= this.folioEnv.GetHashCode() + -1200401324;
                h ^= this.exprs.GetHashCode() + -1608330802;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
