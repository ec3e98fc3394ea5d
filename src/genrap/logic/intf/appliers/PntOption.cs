/*
 * Wraps an optional Pnt and, unlike the neighbouring appliers, allows null in both create and
 * setPnt. tryGetPnt may therefore return null, two empty options compare equal, and ToString and
 * GetHashCode both have explicit null branches.
 */
namespace genrap.logic.intf.appliers {
    using genrap;

    public class PntOption : schema.runtime.datatypes.ImmObject {
        private int m_hash;
        private readonly genrap.logic.intf.types.Pnt m_pnt;

        private PntOption(genrap.logic.intf.types.Pnt pnt) {
            this.m_hash = 0;
            this.m_pnt = pnt;
        }

        /// <summary>
        /// No ensure check: a null argument produces an empty option.
        /// </summary>
        public static genrap.logic.intf.appliers.PntOption create(genrap.logic.intf.types.Pnt pntOrNull) {
            return new genrap.logic.intf.appliers.PntOption(pntOrNull);
        }

        public virtual genrap.logic.intf.types.Pnt tryGetPnt() {
            return m_pnt;
        }

        /// <summary>
        /// Ignores the current value entirely and returns a new option holding only the given point
        /// or null.
        /// </summary>
        public virtual genrap.logic.intf.appliers.PntOption setPnt(genrap.logic.intf.types.Pnt pntOrNull) {
            return new genrap.logic.intf.appliers.PntOption(pntOrNull);
        }

        public override bool Equals(object obj) {
            return (((obj is genrap.logic.intf.appliers.PntOption)) 
                        && eq((genrap.logic.intf.appliers.PntOption)obj));
        }

        public virtual bool eq(genrap.logic.intf.appliers.PntOption obj) {
            if (obj == null) {
                return false;
            } else if (((object)this == (object)obj)) {
                return true;
            }
            return eqPnt(this, obj);
        }

        /// <summary>
        /// Both empty is equal, one empty is not, and two points are compared with Pnt.eq.
        /// </summary>
        private static bool eqPnt(genrap.logic.intf.appliers.PntOption o1, genrap.logic.intf.appliers.PntOption o2) {
            var v1 = o1.tryGetPnt();
            var v2 = o2.tryGetPnt();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("pnt=");
            // The ?? turns a missing point into the text null, giving {pnt=null} rather than
            // {pnt=}.
            sb.Append((object)tryGetPnt() ?? "null");
            sb.Append("}");
            return sb.ToString();
        }

        const int TYPE_HASH = 2108048939;

        public override int GetHashCode() {
            if (m_hash == 0) {
                int r = TYPE_HASH;
                // An empty option hashes the offset alone, so every empty option gets the same r:
                // TYPE_HASH XOR 1227385574.
                r ^= (m_pnt != null ? m_pnt.GetHashCode() + 1227385574 : 1227385574);
                // Stores TYPE_HASH when r is 0 so the cached value is never the uncomputed marker.
                m_hash = (r != 0 ? r : TYPE_HASH);
            }
            return m_hash;
        }

    }

}
