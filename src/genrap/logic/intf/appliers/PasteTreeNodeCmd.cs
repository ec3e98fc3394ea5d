/*
 * Carries an immutable pair of report paths, a source and a target, for a tree node paste. create,
 * setFrom and setTo each reject a null path through SchemaException.ensure and then build a fresh
 * object, so existing instances never change. eq checks from before to, each through the path
 * type's own eq. GetHashCode mixes both paths into a value computed lazily and kept in m_hash.
 */
namespace genrap.logic.intf.appliers {
    using genrap;

    public class PasteTreeNodeCmd : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Zero marks the hash as not computed yet; GetHashCode substitutes TYPE_HASH for a zero
        /// result so the marker stays unambiguous.
        /// </summary>
        private int m_hash;
        private readonly genrap.reportschema.document.ReposedReportPath m_from;
        private readonly genrap.reportschema.document.ReposedReportPath m_to;

        /// <summary>
        /// Stores its arguments without checks; validation happens in create and the setters before
        /// this is reached.
        /// </summary>
        private PasteTreeNodeCmd(genrap.reportschema.document.ReposedReportPath from,
                                genrap.reportschema.document.ReposedReportPath to) {
            this.m_hash = 0;
            this.m_from = from;
            this.m_to = to;
        }

        public static genrap.logic.intf.appliers.PasteTreeNodeCmd create(genrap.reportschema.document.ReposedReportPath from,
                                                                        genrap.reportschema.document.ReposedReportPath to) {
            schema.runtime.err.SchemaException.ensure(from != null);
            schema.runtime.err.SchemaException.ensure(to != null);
            return new genrap.logic.intf.appliers.PasteTreeNodeCmd(from, to);
        }

        public virtual genrap.reportschema.document.ReposedReportPath getFrom() {
            return m_from;
        }

        public virtual genrap.reportschema.document.ReposedReportPath getTo() {
            return m_to;
        }

        /// <summary>
        /// Keeps the current target and replaces only the source in a new instance, whose hash
        /// cache starts at 0 again.
        /// </summary>
        public virtual genrap.logic.intf.appliers.PasteTreeNodeCmd setFrom(genrap.reportschema.document.ReposedReportPath from) {
            schema.runtime.err.SchemaException.ensure(from != null);
            return new genrap.logic.intf.appliers.PasteTreeNodeCmd(from, m_to);
        }

        public virtual genrap.logic.intf.appliers.PasteTreeNodeCmd setTo(genrap.reportschema.document.ReposedReportPath to) {
            schema.runtime.err.SchemaException.ensure(to != null);
            return new genrap.logic.intf.appliers.PasteTreeNodeCmd(m_from, to);
        }

        public override bool Equals(object obj) {
            return (((obj is genrap.logic.intf.appliers.PasteTreeNodeCmd)) 
                        && eq((genrap.logic.intf.appliers.PasteTreeNodeCmd)obj));
        }

        /// <summary>
        /// Returns false for null and true at once for the same reference; otherwise both from and
        /// to must match, with from checked first.
        /// </summary>
        public virtual bool eq(genrap.logic.intf.appliers.PasteTreeNodeCmd obj) {
            if (obj == null) {
                return false;
            } else if (((object)this == (object)obj)) {
                return true;
            } else if (!eqFrom(this, obj)) {
                return false;
            } else if (!eqTo(this, obj)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null on both sides is equal and null on one side is not; two non-null paths are compared
        /// with their eq rather than Equals.
        /// </summary>
        private static bool eqFrom(genrap.logic.intf.appliers.PasteTreeNodeCmd o1, genrap.logic.intf.appliers.PasteTreeNodeCmd o2) {
            var v1 = o1.getFrom();
            var v2 = o2.getFrom();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        private static bool eqTo(genrap.logic.intf.appliers.PasteTreeNodeCmd o1, genrap.logic.intf.appliers.PasteTreeNodeCmd o2) {
            var v1 = o1.getTo();
            var v2 = o2.getTo();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Produces text of the form {from=..., to=...} using each path's ToString.
        /// </summary>
        public override string ToString() {
            var sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("from=");
            sb.Append(getFrom());
            sb.Append(", ");
            sb.Append("to=");
            sb.Append(getTo());
            sb.Append("}");
            return sb.ToString();
        }

        const int TYPE_HASH = 480574951;

        /// <summary>
        /// Computed only while m_hash is 0: starts from TYPE_HASH and XORs in each path hash plus a
        /// constant specific to that field.
        /// </summary>
        public override int GetHashCode() {
            if (m_hash == 0) {
                int r = TYPE_HASH;
                r ^= m_from.GetHashCode() + -606046982;
                r ^= m_to.GetHashCode() + -1345880117;
                // A zero r would look the same as the uncomputed state, so TYPE_HASH is stored in
                // its place.
                m_hash = (r != 0 ? r : TYPE_HASH);
            }
            return m_hash;
        }

    }

}
