/*
 * Tagged union with four cases, told apart by the integer variant: all (0, no payload), where (1,
 * a CExpr), param (2, a ParamIdents) and link (3, a DbTableLink). The static factories are the
 * only way to create values. Each is method tests the tag, and each as method fails an ensure
 * check when the tag does not match, then casts the payload. Equality and hashing combine the tag
 * with the payload, and the hash is cached in the only mutable field.
 */
namespace genrap.odl_sql.engine.planner.types {

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DbTableKind : schema.runtime.datatypes.ImmObject {
        // constants
        private const int TYPE_HASH = 298073476;
        // value constants
        private static readonly DbTableKind CONST_ALL = new DbTableKind(0);

        // attributes
        private int hash;
        private readonly int variant;
        /// <summary>
        /// This field holds the payload for variants 1 to 3 and is null only for variant 0.
        /// </summary>
        private readonly object value;

        // methods
        private DbTableKind(int variant) {
            this.hash = 0;
            this.variant = variant;
            // setting null fields
            this.value = null;
        }

        private DbTableKind(int variant, object value) {
            this.hash = 0;
            // Payload cases reject null, so createWhere, createParam and createLink fail their
            // ensure check on a null argument.
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static DbTableKind createAll() {
            return CONST_ALL;
        }

        public static DbTableKind createWhere(CExpr value) {
            return new DbTableKind(1, (object)value);
        }

        public static DbTableKind createParam(ParamIdents value) {
            return new DbTableKind(2, (object)value);
        }

        public static DbTableKind createLink(DbTableLink value) {
            return new DbTableKind(3, (object)value);
        }

        /// <summary>
        /// Builds a DbTableLink from the three arguments and wraps it as the link case.
        /// </summary>
        public static DbTableKind mkLink(int core, string tbl, genrap.odl.intf.types.expr.RelLink link) {
            return createLink(DbTableLink.create(core, tbl, link));
        }

        public virtual bool isAll() {
            return variant == 0;
        }

        public virtual bool isWhere() {
            return variant == 1;
        }

        /// <summary>
        /// The ensure check fires when the tag is not where. After it passes, the cast holds
        /// because only createWhere produces tag 1, and it stores a CExpr.
        /// </summary>
        public virtual CExpr asWhere() {
            schema.runtime.err.SchemaException.ensure(isWhere());
            return (CExpr)value;
        }

        public virtual bool isParam() {
            return variant == 2;
        }

        public virtual ParamIdents asParam() {
            schema.runtime.err.SchemaException.ensure(isParam());
            return (ParamIdents)value;
        }

        public virtual bool isLink() {
            return variant == 3;
        }

        public virtual DbTableLink asLink() {
            schema.runtime.err.SchemaException.ensure(isLink());
            return (DbTableLink)value;
        }

        /// <summary>
        /// Only checks the tag: it passes for variants 0 to 3 and throws Err.errM with this object
        /// for anything else.
        /// </summary>
        public virtual void match() {
            if (isAll()) {
            } else if (isWhere()) {
            } else if (isParam()) {
            } else if (isLink()) {
            } else {
                throw ocean.common.Err.errM((object)this);
            }
        }

        /// <summary>
        /// Like match, but it also calls the matching as method, which rechecks the tag and casts
        /// the payload.
        /// </summary>
        public virtual void matchUnpack() {
            if (isAll()) {
            } else if (isWhere()) {
                asWhere();
            } else if (isParam()) {
                asParam();
            } else if (isLink()) {
                asLink();
            } else {
                throw ocean.common.Err.errM((object)this);
            }
        }

        public override string ToString() {
            if (isAll()) {
                return "all";
            }
            if (isWhere()) {
                return new java.lang.StringBuffer().append("where(").append((object)asWhere())
                        .append(")")
                        .ToString();
            }
            if (isParam()) {
                return new java.lang.StringBuffer().append("param(").append((object)asParam()).append(")")
                        .ToString();
            }
            if (isLink()) {
                return new java.lang.StringBuffer().append("link(").append((object)asLink()).append(")")
                        .ToString();
            }
            // Reached only for a tag outside 0 to 3, which no factory produces.
            throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(DbTableKind obj) {
            if (obj == null) {
                return false;
            }
            if ((object)this == (object)obj) {
                return true;
            }
            // The tags must match first, and then the payloads are compared with Equals. Two all
            // values both have null payloads and so compare equal.
            return variant == obj.variant
                    && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj
                        .value)));
        }

        public override bool Equals(object obj) {
            return obj is DbTableKind && eq((DbTableKind)obj);
        }

        public override int GetHashCode() {
            int h = hash;
            if (h == 0) {
                // Mixes the tag into the hash: variant 0 gives 1601, 1 gives 1523, 2 gives 1447
                // and 3 gives 1373, before the payload hash is XORed in.
                h = variant * (variant - 79) + 1601;
                if (value != null) {
                    object tmp_val = value;
                    // A string payload is hashed with StringImpl.hashCode, and any other payload
                    // with ObjectImpl.hashCode.
                    h ^= tmp_val is string
                            ? com.ms.vjsharp.lang.StringImpl.hashCode((string)tmp_val)
                            : com.ms.vjsharp.lang.ObjectImpl.hashCode(tmp_val);
                } else {
                    // Only the all case takes this branch, giving 1601 ^ TYPE_HASH.
                    h ^= TYPE_HASH;
                }
                // A computed 0 is stored as TYPE_HASH so that it is not mistaken for the
                // uncomputed marker.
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
