/*
 * Holds a required PntOption, adding a non-null layer around a value that may itself be empty.
 * Both create and setPnt demand a non-null option, so emptiness is expressed inside the wrapped
 * PntOption rather than by a null field. Equality and hashing forward to the wrapped option, and
 * the hash is cached after the first call.
 */
namespace genrap.logic.intf.appliers {
    using genrap;

    public class PntOptionWrap : schema.runtime.datatypes.ImmObject {
        private int m_hash;
        private readonly genrap.logic.intf.appliers.PntOption m_pnt;

        private PntOptionWrap(genrap.logic.intf.appliers.PntOption pnt) {
            this.m_hash = 0;
            this.m_pnt = pnt;
        }

        /// <summary>
        /// Fails through SchemaException.ensure on a null option; an empty point is expressed as
        /// PntOption.create(null) instead.
        /// </summary>
        public static genrap.logic.intf.appliers.PntOptionWrap create(genrap.logic.intf.appliers.PntOption pnt) {
            schema.runtime.err.SchemaException.ensure(pnt != null);
            return new genrap.logic.intf.appliers.PntOptionWrap(pnt);
        }

        public virtual genrap.logic.intf.appliers.PntOption getPnt() {
            return m_pnt;
        }

        /// <summary>
        /// Since the only field is replaced, this behaves like create with the same check.
        /// </summary>
        public virtual genrap.logic.intf.appliers.PntOptionWrap setPnt(genrap.logic.intf.appliers.PntOption pnt) {
            schema.runtime.err.SchemaException.ensure(pnt != null);
            return new genrap.logic.intf.appliers.PntOptionWrap(pnt);
        }

        public override bool Equals(object obj) {
            return (((obj is genrap.logic.intf.appliers.PntOptionWrap)) 
                        && eq((genrap.logic.intf.appliers.PntOptionWrap)obj));
        }

        public virtual bool eq(genrap.logic.intf.appliers.PntOptionWrap obj) {
            if (obj == null) {
                return false;
            } else if (((object)this == (object)obj)) {
                return true;
            }
            return eqPnt(this, obj);
        }

        /// <summary>
        /// The null branches treat two nulls as equal; otherwise PntOption.eq decides, which in
        /// turn compares the inner points.
        /// </summary>
        private static bool eqPnt(genrap.logic.intf.appliers.PntOptionWrap o1, genrap.logic.intf.appliers.PntOptionWrap o2) {
            var v1 = o1.getPnt();
            var v2 = o2.getPnt();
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
            // Nests the option's own text, giving {pnt={pnt=null}} for an empty option.
            sb.Append(getPnt());
            sb.Append("}");
            return sb.ToString();
        }

        const int TYPE_HASH = 396000533;

        /// <summary>
        /// XORs this type's TYPE_HASH with the option hash plus the same offset PntOption applies
        /// to its point; a zero result is replaced by TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if (m_hash == 0) {
                int r = TYPE_HASH;
                r ^= m_pnt.GetHashCode() + 1227385574;
                m_hash = (r != 0 ? r : TYPE_HASH);
            }
            return m_hash;
        }

    }

}
