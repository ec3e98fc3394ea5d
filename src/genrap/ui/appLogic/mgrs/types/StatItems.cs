/*
 * Keeps an immutable collection of StatItem values, each stored in an ObjectRecord under the
 * item's own key. put and remove return new collections and leave the receiver unchanged. Lookups
 * go through that key. Equality checks sizes and looks items up by key, and the hash XORs item
 * hashes together, so neither depends on iteration order.
 */
namespace genrap.ui.appLogic.mgrs.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class StatItems : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Shared empty collection, which create returns instead of building a new one.
        /// </summary>
        public static readonly StatItems EMPTY = new StatItems();
        
        private const int TYPE_HASH = -106830420;
        
        private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed.
        /// </summary>
        private int hash;
        
        private StatItems(schema.runtime.@internal.datatypes.ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }
        
        private StatItems() : 
                this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static StatItems create() {
            return StatItems.EMPTY;
        }
        
        /// <summary>
        /// After the null, reference and size checks, each item in this is looked up in obj by its
        /// key and compared with eq; a null lookup result or a differing item returns false. With
        /// equal sizes, finding every item of this equal in obj makes the two collections equal.
        /// </summary>
        public virtual bool eq(StatItems obj) {
            if (obj == null) {
                return false;
            }
            if (((object)(this)) == ((object)(obj))) {
                return true;
            }
            if (this.map.size() != obj.map.size()) {
                return false;
            }
            for (java.util.Iterator it = this.map.iterator(); it.hasNext(); ) {
                object v1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
                StatItem x1 = StatItems.castElem(v1);
                StatItem x2 = obj.tryGet(this.getKey(x1));
                if (x2 == null) {
                    return false;
                }
                if (!StatItems.eqElem(x1, x2)) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqElem(StatItem o1, StatItem o2) {
            if ((o1 == null) 
                        && (o2 == null)) {
                return true;
            }
            if ((o1 != null) 
                        && (o2 != null) 
                        && o1.eq(o2)) {
                return true;
            }
            return false;
        }
        
        public override bool Equals(object obj) {
            return ((obj is StatItems) 
                        && this.eq(((StatItems)(obj))));
        }
        
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        private static StatItem castElem(object obj) {
            return ((StatItem)(obj));
        }
        
        /// <summary>
        /// Returns whatever the record holds under key, cast to StatItem; eq treats a null result
        /// as a missing key.
        /// </summary>
        public virtual StatItem tryGet(string key) {
            return ((StatItem)(this.map.get(key)));
        }
        
        /// <summary>
        /// Copies the stored items into a new array of exactly size() entries, in the record's
        /// iteration order.
        /// </summary>
        public virtual StatItem[] getAll() {
            int size = this.map.size();
            StatItem[] res = new StatItem[size];
            int ix = 0;
            for (java.util.Iterator it = this.map.iterator(); it.hasNext(); ) {
                object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
                res[ix++] = StatItems.castElem(v);
            }
            return res;
        }
        
        public virtual int size() {
            return this.map.size();
        }
        
        /// <summary>
        /// The item is stored under its own key, which is also the key that hasKey, tryGet and
        /// remove take; null items and null keys are rejected.
        /// </summary>
        public virtual StatItems put(StatItem elem) {
            schema.runtime.err.SchemaException.ensure(((elem != null) 
                            && (this.getKey(elem) != null)));
            return new StatItems(this.map.put(this.getKey(elem), elem));
        }
        
        private string getKey(StatItem elem) {
            return elem.getKey();
        }
        
        public virtual StatItems remove(string key) {
            schema.runtime.err.SchemaException.ensure((key != null));
            return new StatItems(this.map.removeKey(key));
        }
        
        /// <summary>
        /// Formats as [item, item] in the order getAll returns.
        /// </summary>
        public override string ToString() {
            StatItem[] data = this.getAll();
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("[");
            for (int i = 0; (i < data.Length); i++) {
                sb.append(data[i]);
                if ((i < (this.size() - 1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        /// <summary>
        /// XORs together the hash of each stored item, taking the string branch only for string
        /// values, so the result does not depend on iteration order. An empty collection, or any
        /// zero result, stores TYPE_HASH.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int r = this.hash;
                for (java.util.Iterator it = this.map.iterator(); it.hasNext(); ) {
                    object v1 = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
                    r = r ^
                        ((v1 is string) 
                            ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(v1))) 
                            : com.ms.vjsharp.lang.ObjectImpl.hashCode(v1));
                }
                this.hash = (r != 0) ? r : TYPE_HASH;
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
