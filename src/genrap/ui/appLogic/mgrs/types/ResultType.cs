/*
 * Two-value enumeration, select or filter, stored as an integer variant on two shared instances.
 * The constructor is private, so createSelect and createFilter always return the same two objects.
 * The predicates, ToString, equality and the hash all read only the variant.
 */
using genrap.ui.appLogic.mgrs.types;
using schema.runtime.datatypes;
namespace genrap.ui.appLogic.mgrs.types {
    public class ResultType : ImmObject {
        
        private const int TYPE_HASH = 1421627671;
        
        /// <summary>
        /// Variant 0 is select and variant 1 is filter.
        /// </summary>
        private static readonly ResultType CONST_SELECT = new ResultType(0);
        
        private static readonly ResultType CONST_FILTER = new ResultType(1);
        
        private readonly int variant;
        
        private ResultType(int variant) {
            this.variant = variant;
        }
        
        public static ResultType createSelect() {
            return ResultType.CONST_SELECT;
        }
        
        public static ResultType createFilter() {
            return ResultType.CONST_FILTER;
        }
        
        /// <summary>
        /// Only confirms that the variant is 0 or 1; any other value throws.
        /// </summary>
        public virtual void match() {
            if (this.isSelect()) {
            }
            else {
                if (this.isFilter()) {
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }
        
        public virtual bool isSelect() {
            return (this.variant == 0);
        }
        
        public virtual bool isFilter() {
            return (this.variant == 1);
        }
        
        public override string ToString() {
            if (this.isSelect()) {
                return "select";
            }
            if (this.isFilter()) {
                return "filter";
            }
            throw schema.runtime.err.SchemaException.err();
        }
        
        /// <summary>
        /// Compares only the variant, so any two select values are equal.
        /// </summary>
        public virtual bool eq(ResultType obj) {
            if ((obj == null)) {
                return false;
            }
            return (this.variant == obj.variant);
        }
        
        public override bool Equals(object obj) {
            return (((obj is ResultType) 
                        && this.eq(((ResultType)(obj)))));
        }
        
        /// <summary>
        /// Computed on each call rather than cached: 1601 XOR TYPE_HASH for select, and 1523 XOR
        /// TYPE_HASH for filter.
        /// </summary>
        public override int GetHashCode() {
            return (((this.variant * (this.variant - 79)) + 1601) 
                        ^ TYPE_HASH);
        }
    }
}
