/*
 * Immutable pair of CoreTblRef values, left and right. It has null-checked creation, copy-on-write
 * setters, field-wise equality and a cached hash. Neither field can be null for an instance made
 * by create or a setter, so GetHashCode calls their GetHashCode without checks.
 */
namespace genrap.odl_sql.engine.planner.types {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityEqCExpr : schema.runtime.datatypes.ImmObject {
        // constants
        private const int TYPE_HASH = -1870028247;

        // attributes
        private int hash;
        private readonly CoreTblRef left;
        private readonly CoreTblRef right;

        // methods
        private EntityEqCExpr(CoreTblRef left, CoreTblRef right) {
            this.hash = 0;
            this.left = left;
            this.right = right;
        }

        /// <summary>
        /// Both sides are required; a null for either one fails the ensure check.
        /// </summary>
        public static EntityEqCExpr create(CoreTblRef left, CoreTblRef right) {
            schema.runtime.err.SchemaException.ensure(left != null);
            schema.runtime.err.SchemaException.ensure(right != null);
            return new EntityEqCExpr(left, right);
        }

        public virtual CoreTblRef getLeft() {
            return this.left;
        }

        public virtual CoreTblRef getRight() {
            return this.right;
        }

        /// <summary>
        /// Returns a new pair with left replaced. The new object starts with hash 0 and computes
        /// its own hash.
        /// </summary>
        public virtual EntityEqCExpr setLeft(CoreTblRef left) {
            schema.runtime.err.SchemaException.ensure(left != null);
            return new EntityEqCExpr(left, this.right);
        }

        public virtual EntityEqCExpr setRight(CoreTblRef right) {
            schema.runtime.err.SchemaException.ensure(right != null);
            return new EntityEqCExpr(this.left, right);
        }

        public override bool Equals(object obj) {
            return obj is EntityEqCExpr && eq((EntityEqCExpr)obj);
        }

        public virtual bool eq(EntityEqCExpr obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // Left is compared first, and right only if left matches. Sides are matched position
            // by position, so (a, b) equals (b, a) only if a equals b.
            return eqLeft(this, obj) && eqRight(this, obj);
        }

        private static bool eqLeft(EntityEqCExpr o1, EntityEqCExpr o2) {
            CoreTblRef a = o1.getLeft();
            CoreTblRef b = o2.getLeft();
            return a == null ? b == null : (b != null && a.eq(b));
        }

        private static bool eqRight(EntityEqCExpr o1, EntityEqCExpr o2) {
            CoreTblRef a = o1.getRight();
            CoreTblRef b = o2.getRight();
            return a == null ? b == null : (b != null && a.eq(b));
        }

        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append("{");
            buf.append("left=");
            buf.append((object)getLeft());
            buf.append(", ");
            buf.append("right=");
            buf.append((object)getRight());
            // Produces {left=..., right=...}, with each side appended through StringBuffer.append.
            buf.append("}");
            return buf.ToString();
        }

        public override int GetHashCode() {
            int h = hash;
            if (h == 0) {
                // Because + binds tighter than ^, this is TYPE_HASH ^ (leftHash - 605881001) ^
                // (rightHash - 1596780852), so each side gets its own offset.
                h = (TYPE_HASH ^
                        left.GetHashCode() + -605881001) ^ right.GetHashCode() + -1596780852;
                // A computed 0 is stored as TYPE_HASH, so the zero marker keeps meaning "not yet
                // computed".
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
