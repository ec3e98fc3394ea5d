/*
 * Two-valued type with the cases e and pi. Each case is a single shared instance, so the factories
 * never allocate.
 */
namespace genrap.odl_sql.engine.planner.types {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EmptyExpr : schema.runtime.datatypes.ImmObject {
        // constants
        private const int TYPE_HASH = 583558338;
        // value constants
        private static readonly EmptyExpr CONST_E = new EmptyExpr(0);
        private static readonly EmptyExpr CONST_PI = new EmptyExpr(1);

        // attributes
        private readonly int variant;

        // methods
        private EmptyExpr(int variant) {
            // There is no hash cache here, because the hash depends only on variant and is cheap
            // to recompute.
            this.variant = variant;
        }

        public static EmptyExpr createE() {
            return CONST_E;
        }

        public static EmptyExpr createPi() {
            return CONST_PI;
        }

        public virtual void match() {
            if (isE()) {
            } else if (isPi()) {
            } else {
                throw ocean.common.Err.errM((object)this);
            }
        }

        public virtual bool isE() {
            return variant == 0;
        }

        public virtual bool isPi() {
            return variant == 1;
        }

        public override string ToString() {
            if (isE()) {
                return "e";
            }
            if (isPi()) {
                return "pi";
            }
            // Reached only for a tag other than 0 or 1, which neither factory produces.
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Compares only the tags, since neither case carries a payload.
        /// </summary>
        public virtual bool eq(EmptyExpr obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return obj is EmptyExpr && eq((EmptyExpr)obj);
        }

        public override int GetHashCode() {
            // Because + binds tighter than ^, this is (1601 for e, 1523 for pi) XOR TYPE_HASH.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
