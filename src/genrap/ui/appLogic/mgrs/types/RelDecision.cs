/*
 * Immutable pair of a string key and a chooseNewElem flag. create and setKey reject a null key,
 * and each setter returns a new instance that carries the other field over. Equality compares both
 * fields, and the hash mixes the key hash and the flag once and caches the result. RelDecisions
 * indexes these decisions by their key.
 */
using genrap.ui.appLogic.mgrs.types;
using schema.runtime.datatypes;
namespace genrap.ui.appLogic.mgrs.types {
    public class RelDecision : ImmObject {
        
        private const int TYPE_HASH = -995341451;
        
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly string key;
        
        private readonly bool chooseNewElem;
        
        private RelDecision(string key, bool chooseNewElem) {
            this.hash = 0;
            this.key = key;
            this.chooseNewElem = chooseNewElem;
        }
        
        public static RelDecision create(string key, bool chooseNewElem) {
            schema.runtime.err.SchemaException.ensure((key != null));
            schema.runtime.err.SchemaException.ensure(true);
            return new RelDecision(key, chooseNewElem);
        }
        
        public virtual string getKey() {
            return this.key;
        }
        
        public virtual bool getChooseNewElem() {
            return this.chooseNewElem;
        }
        
        /// <summary>
        /// Returns a copy with the new key and the old flag.
        /// </summary>
        public virtual RelDecision setKey(string key) {
            schema.runtime.err.SchemaException.ensure((key != null));
            return new RelDecision(key, this.chooseNewElem);
        }
        
        public virtual RelDecision setChooseNewElem(bool chooseNewElem) {
            schema.runtime.err.SchemaException.ensure(true);
            return new RelDecision(this.key, chooseNewElem);
        }
        
        public override bool Equals(object obj) {
            return (((obj is RelDecision) 
                        && this.eq(((RelDecision)(obj)))));
        }
        
        public virtual bool eq(RelDecision obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (((RelDecision.eqKey(this, obj) && RelDecision.eqChooseNewElem(this, obj)) 
                        && true));
        }
        
        /// <summary>
        /// Both getters return string, so == here compares the text, not the references.
        /// </summary>
        private static bool eqKey(RelDecision o1, RelDecision o2) {
            return (o1.getKey() == o2.getKey());
        }
        
        private static bool eqChooseNewElem(RelDecision o1, RelDecision o2) {
            return (o1.getChooseNewElem() == o2.getChooseNewElem());
        }
        
        /// <summary>
        /// For key "k" and true, this prints {key=k, chooseNewElem=true}.
        /// </summary>
        public override string ToString() {
            string sb = "";
            sb = (sb + "{");
            sb = (sb + "key=");
            sb = (sb + this.getKey());
            sb = (sb + ", ");
            sb = (sb + "chooseNewElem=");
            sb = (sb + (this.getChooseNewElem() ? "true" : "false"));
            sb = (sb + "}");
            return sb;
        }
        
        /// <summary>
        /// Adds a constant to the key hash before XORing it in, then XORs a constant chosen by the
        /// flag. The key is non-null here because create and setKey require it.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = -995341451;
                tmp = (tmp ^ (this.key.GetHashCode() + 1227380495));
                tmp = (tmp ^ (this.chooseNewElem 
                            ? -1896488984 : 1896488983));
                this.hash = ((tmp == 0) 
                            ? TYPE_HASH : tmp);
            }
            return this.hash;
        }
    }
}
