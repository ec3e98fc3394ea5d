/*
 * Represents a two-case choice: select, which carries an RSStyleModifier, or filter, which carries
 * nothing. m_variant holds the case (0 for select, 1 for filter) and m_value holds the payload, so
 * callers test with isSelect or isFilter before reading asSelect. Filter is a single shared
 * instance, while each createSelect call builds a new object. Equality compares case and payload,
 * and the hash is cached after first use.
 */
namespace genrap.logic.intf.appliers {
    using System;
    using genrap;

    public class PresentingType : schema.runtime.datatypes.ImmObject {
        private int m_hash;
        /// <summary>
        /// Shared filter value returned by every createFilter call, so all filter instances are the
        /// same object.
        /// </summary>
        private static readonly genrap.logic.intf.appliers.PresentingType CONST_FILTER = new PresentingType(1);
        private readonly int m_variant;
        private readonly object m_value;

        private PresentingType(int variant) {
            this.m_hash = 0;
            this.m_variant = variant;
            this.m_value = null;
        }

        /// <summary>
        /// Payload constructor: it rejects a null value, so createSelect(null) fails here rather
        /// than producing a select without a modifier.
        /// </summary>
        private PresentingType(int variant,
                              object value) {
            this.m_hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.m_variant = variant;
            this.m_value = value;
        }

        public static genrap.logic.intf.appliers.PresentingType createSelect(genrap.reportschema.document.RSStyleModifier value) {
            return new genrap.logic.intf.appliers.PresentingType(
                            0, 
                            ((object)value));
        }

        public static genrap.logic.intf.appliers.PresentingType createFilter() {
            return CONST_FILTER;
        }

        public virtual bool isSelect() {
            return (m_variant == 0);
        }

        /// <summary>
        /// Throws through SchemaException.ensure unless this is the select case, then casts the
        /// stored payload back.
        /// </summary>
        public virtual genrap.reportschema.document.RSStyleModifier asSelect() {
            schema.runtime.err.SchemaException.ensure(isSelect());
            return ((genrap.reportschema.document.RSStyleModifier)m_value);
        }

        public virtual bool isFilter() {
            return (m_variant == 1);
        }

        /// <summary>
        /// Returns for either known case and throws via Err.errM for any other variant.
        /// </summary>
        public virtual void match() {
            if ((isSelect())) {
                return;
            } else if ((isFilter())) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        public virtual void matchUnpack() {
            if ((isSelect())) {
                // Called only for its check; the returned modifier is discarded.
                asSelect();
                return;
            } else if ((isFilter())) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        public override string ToString() {
            if ((isSelect())) {
                return ("select(" + asSelect() + ")");
            } else if ((isFilter())) {
                return "filter";
            }
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Equal when it is the same reference, or when the variants match and the payloads are
        /// either both null (filter) or both non-null and equal by Equals.
        /// </summary>
        public virtual bool eq(genrap.logic.intf.appliers.PresentingType obj) {
            if (((obj == null))) {
                return false;
            }
            return ((((object)this == (object)obj))) 
                        || ((((this.m_variant == obj.m_variant)) 
                                    && (((this.m_value == null) 
                                                && (obj.m_value == null)) 
                                                || ((this.m_value != null) 
                                                    && (obj.m_value != null) 
                                                    && this.m_value.Equals(obj.m_value)))));
        }

        public override bool Equals(object obj) {
            return (((obj is genrap.logic.intf.appliers.PresentingType)) 
                        && eq((genrap.logic.intf.appliers.PresentingType)obj));
        }

        const int TYPE_HASH = 1406858561;

        public override int GetHashCode() {
            if (m_hash == 0) {
                // The base comes from the variant: select gives 0*(0-79)+1601 = 1601, and filter
                // gives 1*(1-79)+1601 = 1523.
                int r = ((m_variant * (m_variant - 79)) 
                                + 1601);
                if (m_value != null) {
                    // A select mixes in the modifier's hash; a filter has no payload and mixes in
                    // TYPE_HASH instead.
                    r = (r ^ ((m_value is string) 
                                ? ((string)m_value).GetHashCode()
                                : m_value.GetHashCode()));
                } else {
                    r = (r ^ TYPE_HASH);
                }
                // Substitutes TYPE_HASH for a zero result, keeping 0 as the marker for an
                // uncomputed hash.
                m_hash = (r != 0 ? r : TYPE_HASH);
            }
            return m_hash;
        }

    }

}
