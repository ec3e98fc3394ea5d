/*
 * Immutable collection of RelDecision values, keyed by each decision's own key and backed by an
 * ObjectRecord. EMPTY is the starting point and is returned by create. put and remove return a new
 * RelDecisions that wraps the record returned by the map's put or removeKey. Lookups go through
 * hasKey and tryGet, and getAll copies the values out in iteration order. Equality and the cached
 * hash depend on the contents, not on their order.
 */
using genrap.ui.appLogic.mgrs.types;
using schema.runtime.datatypes;
namespace genrap.ui.appLogic.mgrs.types {
    public class RelDecisions : ImmObject {
        
        /// <summary>
        /// Shared empty collection wrapping ObjectRecord.ZERO; create returns this same instance.
        /// </summary>
        public static readonly RelDecisions EMPTY = new RelDecisions();
        
        private const int TYPE_HASH = -790813794;
        
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        /// <summary>
        /// Cached hash; 0 means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private RelDecisions(schema.runtime.@internal.datatypes.ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }
        
        private RelDecisions() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        
        public static RelDecisions create() {
            return RelDecisions.EMPTY;
        }
        
        /// <summary>
        /// The sizes must match first. Then each decision here needs a decision under the same key
        /// in obj that is eq to it, which makes the result independent of iteration order.
        /// </summary>
        public virtual bool eq(RelDecisions obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            if ((this.map.size() 
                        != obj.map.size())) {
                return false;
            }
            java.util.Iterator iter = this.map.iterator();
            while (iter.hasNext()) {
                object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value;
                RelDecision elem1 = RelDecisions.castElem(value);
                // Looks up the key taken from this side's element; a null lookup ends the
                // comparison as unequal.
                RelDecision elem2 = obj.tryGet(this.getKey(elem1));
                if ((elem2 == null)) {
                    return false;
                }
                if ((RelDecisions.eqElem(elem1, elem2) == false)) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqElem(RelDecision o1, RelDecision o2) {
            return (((o1 == null) 
                        ? (o2 == null) : ((o2 != null) 
                            && o1.eq(o2))));
        }
        
        public override bool Equals(object obj) {
            return (((obj is RelDecisions) 
                        && this.eq(((RelDecisions)(obj)))));
        }
        
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        private static RelDecision castElem(object obj) {
            return ((RelDecision)(obj));
        }
        
        /// <summary>
        /// Casts whatever the record stores under key; eq treats a null result as a missing key.
        /// </summary>
        public virtual RelDecision tryGet(string key) {
            return ((RelDecision)(this.map.get(key)));
        }
        
        /// <summary>
        /// Allocates an array of size() entries and fills it in the record's iteration order.
        /// </summary>
        public virtual RelDecision[] getAll() {
            int sz = this.map.size();
            RelDecision[] arr = new RelDecision[sz];
            int i = 0;
            java.util.Iterator iter = this.map.iterator();
            while (iter.hasNext()) {
                object value = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value;
                arr[i++] = RelDecisions.castElem(value);
            }
            return arr;
        }
        
        public virtual int size() {
            return this.map.size();
        }
        
        /// <summary>
        /// Rejects a null decision or one with a null key, then stores the decision under its own
        /// key.
        /// </summary>
        public virtual RelDecisions put(RelDecision elem) {
            schema.runtime.err.SchemaException.ensure(((elem != null) 
                            && (this.getKey(elem) != null)));
            return new RelDecisions(this.map.put(this.getKey(elem), elem));
        }
        
        private string getKey(RelDecision elem) {
            return elem.getKey();
        }
        
        /// <summary>
        /// Rejects a null key and returns a new collection wrapping the record that removeKey
        /// returns.
        /// </summary>
        public virtual RelDecisions remove(string key) {
            schema.runtime.err.SchemaException.ensure((key != null));
            return new RelDecisions(this.map.removeKey(key));
        }
        
        /// <summary>
        /// Lists the decisions in getAll order, separated by commas; two decisions print as [{...},
        /// {...}] and an empty collection prints as [].
        /// </summary>
        public override string ToString() {
            RelDecision[] arr = this.getAll();
            string sb = "";
            sb = (sb + "[");
            for (int i = 0; (i < arr.Length); i = (i + 1)) {
                sb = (sb + arr[i]);
                if ((i < (this.size() - 1))) {
                    sb = (sb + ", ");
                }
            }
            sb = (sb + "]");
            return sb;
        }
        
        /// <summary>
        /// XORs the hashes of every stored decision, so the result does not depend on iteration
        /// order. An empty collection, or one whose hashes cancel out, caches TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int tmp = 0;
                tmp = (tmp ^ this.hash);
                java.util.Iterator iter = this.map.iterator();
                while (iter.hasNext()) {
                    object elem = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(iter.next())).value;
                    tmp = (tmp ^ elem.GetHashCode());
                }
                this.hash = ((tmp == 0) 
                            ? TYPE_HASH : tmp);
            }
            return this.hash;
        }
    }
}
