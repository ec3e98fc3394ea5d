/*
 * Holds one of two alternatives, told apart by an integer tag. Variant 0 carries a tnsname string
 * and variant 1 carries an OracleClientDetailedDescriptor with address and database. The create
 * and mk factories fix the tag, the is methods test it, and the as methods cast the stored value
 * after an ensure check on the tag, so callers test first. Equality, hashing and the text form all
 * branch on the tag.
 */
using genrap.config;
using java.lang;
using ocean.common;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;

namespace  genrap.config {
    
    public class OracleClientDescriptor : ImmObject {
        /// <summary>
        /// XORed into the hash only when value is null, and also stored when the mix comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -323234984;
        /*transient*/ private int hash;
        /*final*/ private readonly int variant;
        /*final*/ private readonly object value;
        
        /// <summary>
        /// Passes a null value to SchemaException.ensure before anything is stored.
        /// </summary>
        private OracleClientDescriptor(int variant, object value) {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static OracleClientDescriptor createTnsname(string value) {
            return new OracleClientDescriptor(0, value);
        }
        
        public static OracleClientDescriptor createDetailed(OracleClientDetailedDescriptor value) {
            return new OracleClientDescriptor(1, value);
        }
        
        /// <summary>
        /// Shortcut that builds the detailed descriptor, including that type's null checks, and
        /// wraps it as variant 1.
        /// </summary>
        public static OracleClientDescriptor mkDetailed(string address, string database) {
            return createDetailed(OracleClientDetailedDescriptor.create(address, database));
        }
        
        public virtual bool isTnsname() {
            return variant == 0;
        }
        
        public virtual string asTnsname() {
            SchemaException.ensure(isTnsname());
            return (string) this.value;
        }
        
        public virtual bool isDetailed() {
            return variant == 1;
        }
        
        public virtual OracleClientDetailedDescriptor asDetailed() {
            SchemaException.ensure(isDetailed());
            return (OracleClientDetailedDescriptor) this.value;
        }
        
        /// <summary>
        /// Checks that the tag is a known case; any tag other than 0 or 1 raises Err.errM.
        /// </summary>
        public virtual void match() {
            if (isTnsname()) {
            } else {
                if (isDetailed()) {
                    {
                    }
                } else {
                    throw Err.errM(this);
                }
            }
        }
        
        /// <summary>
        /// Reads the case's value into a local and discards it; only an unknown tag has an effect,
        /// through Err.errM.
        /// </summary>
        public virtual void matchUnpack() {
            if (isTnsname()) {
                string tnsname = this.asTnsname();
            } else if (isDetailed()) {
                OracleClientDetailedDescriptor detailed = this.asDetailed();
            } else {
                throw Err.errM(this);
            }
        }
        
        public override string ToString() {
            if (isTnsname()) {
                // Nests the inner text, for example tnsname(x) or detailed({address=a,
                // database=b}).
                return "tnsname(" + asTnsname() + ")";
            } else if (isDetailed()) {
                return "detailed(" + asDetailed() + ")";
            } else {
                throw SchemaException.err();
            }
        }
        
        public virtual bool eq(OracleClientDescriptor obj) {
            if (obj == null) {
                return false;
            }
            if ((object) this == (object) obj) {
                return true;
            }
            // Requires the same tag, then compares values: String.Equals for a tnsname, and for
            // detailed the descriptor's Equals, which calls its eq.
            return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
        }
        
        public override bool Equals(object obj) {
            return obj is OracleClientDescriptor && this.eq((OracleClientDescriptor) obj);
        }
        
        public override int GetHashCode() {
            if (hash == 0) {
                // The seed depends on the tag: 1601 for variant 0 and 1*(1-79)+1601 = 1523 for
                // variant 1, so the two cases start from different values before the inner hash is
                // mixed in.
                int result = variant * (variant - 79) + 1601;
                if (value != null) {
                    result = result ^ (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value));
                } else {
                    result = result ^ TYPE_HASH;
                }
                // Zero is stored as TYPE_HASH so the cache check above does not recompute.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
