/*
 * Holds an immutable pair of clipboard data to paste and a selected remapper array, both required
 * to be non-null by every factory and setter. Instances come only from create or the set methods,
 * each of which runs SchemaException.ensure before calling the private constructor, so changing a
 * field always means a new object. Equality compares the two fields in order through their own eq
 * methods. The hash is computed on first request and cached in m_hash.
 */
namespace genrap.logic.intf.appliers {
    using genrap;

    public class PasteCmd : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int m_hash;
        private readonly genrap.convertschema.ClipboardDataToPaste m_data;
        private readonly genrap.reportschema.SelectedRemapperArray m_selectedRemapper;

        /// <summary>
        /// Does no checks itself; create and the setters validate arguments before reaching it.
        /// </summary>
        private PasteCmd(genrap.convertschema.ClipboardDataToPaste data,
                        genrap.reportschema.SelectedRemapperArray selectedRemapper) {
            this.m_hash = 0;
            this.m_data = data;
            this.m_selectedRemapper = selectedRemapper;
        }

        public static genrap.logic.intf.appliers.PasteCmd create(genrap.convertschema.ClipboardDataToPaste data,
                                                                genrap.reportschema.SelectedRemapperArray selectedRemapper) {
            schema.runtime.err.SchemaException.ensure(data != null);
            schema.runtime.err.SchemaException.ensure(selectedRemapper != null);
            return new genrap.logic.intf.appliers.PasteCmd(data, selectedRemapper);
        }

        public virtual genrap.convertschema.ClipboardDataToPaste getData() {
            return m_data;
        }

        public virtual genrap.reportschema.SelectedRemapperArray getSelectedRemapper() {
            return m_selectedRemapper;
        }

        /// <summary>
        /// Returns a new command that keeps the current remapper; this instance is left unchanged
        /// and the copy starts with an uncomputed hash.
        /// </summary>
        public virtual genrap.logic.intf.appliers.PasteCmd setData(genrap.convertschema.ClipboardDataToPaste data) {
            schema.runtime.err.SchemaException.ensure(data != null);
            return new genrap.logic.intf.appliers.PasteCmd(data, m_selectedRemapper);
        }

        public virtual genrap.logic.intf.appliers.PasteCmd setSelectedRemapper(genrap.reportschema.SelectedRemapperArray selectedRemapper) {
            schema.runtime.err.SchemaException.ensure(selectedRemapper != null);
            return new genrap.logic.intf.appliers.PasteCmd(m_data, selectedRemapper);
        }

        public override bool Equals(object obj) {
            return (((obj is genrap.logic.intf.appliers.PasteCmd)) 
                        && eq((genrap.logic.intf.appliers.PasteCmd)obj));
        }

        /// <summary>
        /// Checks null, then reference identity as a shortcut, then data before remapper, stopping
        /// at the first field that differs.
        /// </summary>
        public virtual bool eq(genrap.logic.intf.appliers.PasteCmd obj) {
            if (obj == null) {
                return false;
            } else if (((object)this == (object)obj)) {
                return true;
            } else if (!eqData(this, obj)) {
                return false;
            } else if (!eqSelectedRemapper(this, obj)) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Two nulls count as equal and a single null as different; otherwise the comparison is
        /// delegated to the data type's eq.
        /// </summary>
        private static bool eqData(genrap.logic.intf.appliers.PasteCmd o1, genrap.logic.intf.appliers.PasteCmd o2) {
            var v1 = o1.getData();
            var v2 = o2.getData();
            if (v1 == null) {
                if (v2 != null) {
                    return false;
                }
            } else if (v2 == null || !v1.eq(v2)) {
                return false;
            }
            return true;
        }

        private static bool eqSelectedRemapper(genrap.logic.intf.appliers.PasteCmd o1, genrap.logic.intf.appliers.PasteCmd o2) {
            var v1 = o1.getSelectedRemapper();
            var v2 = o2.getSelectedRemapper();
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
            sb.Append("data=");
            // StringBuilder.Append(object) writes nothing for a null, so a null field would show
            // as an empty value here.
            sb.Append(getData());
            sb.Append(", ");
            sb.Append("selectedRemapper=");
            sb.Append(getSelectedRemapper());
            sb.Append("}");
            return sb.ToString();
        }

        const int TYPE_HASH = 1281974727;

        /// <summary>
        /// XORs TYPE_HASH with each field hash offset by its own constant, and only when the cache
        /// still holds 0.
        /// </summary>
        public override int GetHashCode() {
            if (m_hash == 0) {
                int r = TYPE_HASH;
                r ^= m_data.GetHashCode() + -606122758;
                r ^= m_selectedRemapper.GetHashCode() + -1025275073;
                // Keeps m_hash nonzero: an r of 0 stores TYPE_HASH, and any other r is stored as
                // is, so the 0 check does not recompute on every later call.
                m_hash = (r != 0 ? r : TYPE_HASH);
            }
            return m_hash;
        }

    }

}
