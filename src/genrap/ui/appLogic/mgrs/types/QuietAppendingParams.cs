/*
 * Immutable wrapper around a single flag, addOnlyNew. create builds an instance, and setAddOnlyNew
 * returns a new instance instead of changing this one. Equality compares the flag, and the hash is
 * derived from it once and cached.
 */
using genrap.ui.appLogic.mgrs.types;
using schema.runtime.datatypes;
namespace genrap.ui.appLogic.mgrs.types {
    public class QuietAppendingParams : ImmObject {
        
        private const int TYPE_HASH = -1498992262;
        
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly bool addOnlyNew;
        
        private QuietAppendingParams(bool addOnlyNew) {
            this.hash = 0;
            this.addOnlyNew = addOnlyNew;
        }
        
        public static QuietAppendingParams create(bool addOnlyNew) {
            schema.runtime.err.SchemaException.ensure(true);
            return new QuietAppendingParams(addOnlyNew);
        }
        
        public virtual bool getAddOnlyNew() {
            return this.addOnlyNew;
        }
        
        /// <summary>
        /// Ignores the current value and returns a fresh instance holding the given flag.
        /// </summary>
        public virtual QuietAppendingParams setAddOnlyNew(bool addOnlyNew) {
            schema.runtime.err.SchemaException.ensure(true);
            return new QuietAppendingParams(addOnlyNew);
        }
        
        public override bool Equals(object obj) {
            return (((obj is QuietAppendingParams) 
                        && this.eq(((QuietAppendingParams)(obj)))));
        }
        
        public virtual bool eq(QuietAppendingParams obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return eqAddOnlyNew(this, obj);
        }
        
        private static bool eqAddOnlyNew(QuietAppendingParams o1, QuietAppendingParams o2) {
            return (o1.getAddOnlyNew() == o2.getAddOnlyNew());
        }
        
        /// <summary>
        /// Prints {addOnlyNew=true} or {addOnlyNew=false}.
        /// </summary>
        public override string ToString() {
            string sb = "";
            sb = (sb + "{");
            sb = (sb + "addOnlyNew=");
            sb = (sb + (this.getAddOnlyNew() ? "true" : "false"));
            sb = (sb + "}");
            return sb;
        }
        
        /// <summary>
        /// XORs the type constant with one of two fixed values chosen by the flag, so true and
        /// false give different hashes. A 0 result is replaced by TYPE_HASH so the cache check
        /// still works.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = -1498992262;
                tmp = (tmp ^ (this.addOnlyNew 
                            ? -1499898941 : 1499898940));
                this.hash = ((tmp == 0) 
                            ? TYPE_HASH : tmp);
            }
            return this.hash;
        }
    }
}
