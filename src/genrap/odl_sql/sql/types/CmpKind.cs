/*
 * Represents the six comparison operators as immutable tagged values numbered 0 to 5. Each factory
 * returns a shared instance, so callers receive the same object for the same operator. The isX
 * tests compare only the tag, and match, ToString, eq and GetHashCode all go by that tag alone.
 */
using schema.runtime.datatypes;
using schema.runtime.err;

namespace genrap.odl_sql.sql.types {
    public class CmpKind : ImmObject {
        private const int TYPE_HASH = -1735412262;
        /// <summary>
        /// One instance per operator: createEq and the other factories return these and never
        /// allocate new objects.
        /// </summary>
        private static readonly CmpKind CONST_EQ = new CmpKind(0);
        private static readonly CmpKind CONST_NEQ = new CmpKind(1);
        private static readonly CmpKind CONST_GT = new CmpKind(2);
        private static readonly CmpKind CONST_LT = new CmpKind(3);
        private static readonly CmpKind CONST_GEQ = new CmpKind(4);
        private static readonly CmpKind CONST_LEQ = new CmpKind(5);

        private readonly int variant;

        private CmpKind(int variant) {
            this.variant = variant;
        }

        public static CmpKind createEq() {
            return CONST_EQ;
        }

        public static CmpKind createNeq() {
            return CONST_NEQ;
        }

        public static CmpKind createGt() {
            return CONST_GT;
        }

        public static CmpKind createLt() {
            return CONST_LT;
        }

        public static CmpKind createGeq() {
            return CONST_GEQ;
        }

        public static CmpKind createLeq() {
            return CONST_LEQ;
        }

        /// <summary>
        /// Exhaustive walk over the six tags in order; any other tag throws Err.errM.
        /// </summary>
        public virtual void match() {
            if (isEq()) {
                return;
            }
            if (isNeq()) {
                return;
            }
            if (isGt()) {
                return;
            }
            if (isLt()) {
                return;
            }
            if (isGeq()) {
                return;
            }
            if (isLeq()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        public virtual bool isEq() {
            return variant == 0;
        }

        public virtual bool isNeq() {
            return variant == 1;
        }

        public virtual bool isGt() {
            return variant == 2;
        }

        public virtual bool isLt() {
            return variant == 3;
        }

        public virtual bool isGeq() {
            return variant == 4;
        }

        public virtual bool isLeq() {
            return variant == 5;
        }

        /// <summary>
        /// Returns the short operator name; for example, tag 4 gives "geq". An unknown tag throws
        /// SchemaException.err().
        /// </summary>
        public override string ToString() {
            if (isEq()) {
                return "eq";
            }
            if (isNeq()) {
                return "neq";
            }
            if (isGt()) {
                return "gt";
            }
            if (isLt()) {
                return "lt";
            }
            if (isGeq()) {
                return "geq";
            }
            if (isLeq()) {
                return "leq";
            }
            throw SchemaException.err();
        }

        /// <summary>
        /// Compares tags only, since this type carries no payload. A null argument yields false.
        /// </summary>
        public virtual bool eq(CmpKind obj) {
            if (obj == null) {
                return false;
            }
            return variant == obj.variant;
        }

        public override bool Equals(object obj) {
            return obj is CmpKind && eq((CmpKind)obj);
        }

        public override int GetHashCode() {
            // Not cached, because the formula on the tag is cheap. + binds tighter than ^, so this
            // computes (variant × (variant − 79) + 1601) xor TYPE_HASH. Tag 2, for example, gives
            // 2 × (−77) + 1601 = 1447 before the xor, and the six tags all give distinct values.
            return variant * (variant - 79) + 1601 ^ TYPE_HASH;
        }
    }
}
