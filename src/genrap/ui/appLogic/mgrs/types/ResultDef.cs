/*
 * Immutable wrapper around one required SPResultDef. create and setResult reject null and return
 * new instances. Equality defers to SPResultDef.eq, and the hash is based on the wrapped value,
 * computed once and cached.
 */
using genrap.odl.intf.types.erschema;
using genrap.ui.appLogic.mgrs.types;
using schema.runtime.datatypes;
namespace genrap.ui.appLogic.mgrs.types {
    public class ResultDef : ImmObject {
        
        private const int TYPE_HASH = 184390280;
        
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly SPResultDef result;
        
        private ResultDef(SPResultDef result) {
            this.hash = 0;
            this.result = result;
        }
        
        public static ResultDef create(SPResultDef result) {
            schema.runtime.err.SchemaException.ensure((result != null));
            return new ResultDef(result);
        }
        
        public virtual SPResultDef getResult() {
            return this.result;
        }
        
        /// <summary>
        /// Builds a fresh instance; nothing is carried over from this one, since result is its only
        /// field.
        /// </summary>
        public virtual ResultDef setResult(SPResultDef result) {
            schema.runtime.err.SchemaException.ensure((result != null));
            return new ResultDef(result);
        }
        
        public override bool Equals(object obj) {
            return (((obj is ResultDef) 
                        && this.eq(((ResultDef)(obj)))));
        }
        
        public virtual bool eq(ResultDef obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return eqResult(this, obj);
        }
        
        /// <summary>
        /// Two nulls are equal and a single null is not; otherwise SPResultDef.eq decides.
        /// </summary>
        private static bool eqResult(ResultDef o1, ResultDef o2) {
            return (((o1.getResult() == null) 
                        ? (o2.getResult() == null) : ((o2.getResult() != null) 
                            && o1.getResult().eq(o2.getResult()))));
        }
        
        /// <summary>
        /// Prints {result=...} using the wrapped value's ToString.
        /// </summary>
        public override string ToString() {
            string sb = "";
            sb = (sb + "{");
            sb = (sb + "result=");
            sb = (sb + this.getResult());
            sb = (sb + "}");
            return sb;
        }
        
        /// <summary>
        /// Offsets the wrapped hash by a constant and XORs it with the type constant; result is
        /// non-null because create and setResult require it.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = 184390280;
                tmp = (tmp ^ (this.result.GetHashCode() + 2036076909));
                this.hash = ((tmp == 0) 
                            ? TYPE_HASH : tmp);
            }
            return this.hash;
        }
    }
}
