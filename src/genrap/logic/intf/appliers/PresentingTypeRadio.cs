/*
 * Represents the same select-or-filter choice as a payload-free value, with one shared instance
 * per case. Both factories return those singletons, eq and Equals compare only m_variant, and the
 * hash is recomputed on every call since there is no cache field.
 */
namespace genrap.logic.intf.appliers {
    using genrap;

    public class PresentingTypeRadio : schema.runtime.datatypes.ImmObject {
        private static readonly genrap.logic.intf.appliers.PresentingTypeRadio CONST_SELECT = new PresentingTypeRadio(0);
        private static readonly genrap.logic.intf.appliers.PresentingTypeRadio CONST_FILTER = new PresentingTypeRadio(1);
        /// <summary>
        /// 0 for select and 1 for filter; the two static instances are the only places the private
        /// constructor is called.
        /// </summary>
        private readonly int m_variant;

        private PresentingTypeRadio(int variant) {
            this.m_variant = variant;
        }

        public static genrap.logic.intf.appliers.PresentingTypeRadio createSelect() {
            return CONST_SELECT;
        }

        public static genrap.logic.intf.appliers.PresentingTypeRadio createFilter() {
            return CONST_FILTER;
        }

        /// <summary>
        /// Throws via Err.errM for a variant that is neither case.
        /// </summary>
        public virtual void match() {
            if ((isSelect())) {
                return;
            } else if ((isFilter())) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        public virtual bool isSelect() {
            return (m_variant == 0);
        }

        public virtual bool isFilter() {
            return (m_variant == 1);
        }

        public override string ToString() {
            if ((isSelect())) {
                return "select";
            } else if ((isFilter())) {
                return "filter";
            }
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Compares variants only; because each case has a single instance, this matches reference
        /// equality.
        /// </summary>
        public virtual bool eq(genrap.logic.intf.appliers.PresentingTypeRadio obj) {
            if (((obj == null))) {
                return false;
            }
            return ((this.m_variant == obj.m_variant));
        }

        public override bool Equals(object obj) {
            return (((obj is genrap.logic.intf.appliers.PresentingTypeRadio)) 
                        && eq((genrap.logic.intf.appliers.PresentingTypeRadio)obj));
        }

        const int TYPE_HASH = -1957540038;

        public override int GetHashCode() {
            // Select yields 1601 ^ TYPE_HASH and filter yields 1523 ^ TYPE_HASH, from
            // v*(v-79)+1601.
            return (((m_variant * (m_variant - 79)) 
                            + 1601) ^ TYPE_HASH);
        }

    }

}
