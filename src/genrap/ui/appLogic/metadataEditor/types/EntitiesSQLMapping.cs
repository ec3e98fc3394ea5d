/*
 * Keeps an immutable set of EntitySQLMapping values in an ObjectRecord, each keyed by its entity
 * name. put and remove wrap whatever record the matching ObjectRecord call returns in a new
 * instance. create hands out the shared EMPTY instance, which wraps ObjectRecord.ZERO. Two
 * instances are equal when they have the same size and every element here finds an equal element
 * under the same key in the other. getAll and ToString walk the record's iterator. GetHashCode
 * caches an XOR over the stored values, which does not depend on iteration order.
 */
namespace genrap.ui.appLogic.metadataEditor.types {
    using com.ms.vjsharp.lang;
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntitiesSQLMapping : ImmObject {
        
        /// <summary>
        /// One shared empty instance, built once in the static constructor. create returns it
        /// instead of allocating a new one.
        /// </summary>
        public static readonly EntitiesSQLMapping EMPTY;
        
        private const int TYPE_HASH = 1458230753;
        
        private readonly ObjectRecord map;
        
        private int hash;
        
        static EntitiesSQLMapping() {
            EMPTY = new EntitiesSQLMapping();
        }
        
        private EntitiesSQLMapping(ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }
        
        private EntitiesSQLMapping() : 
                this(ObjectRecord.ZERO) {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static EntitiesSQLMapping create() {
            return EntitiesSQLMapping.EMPTY;
        }

        public virtual bool eq(EntitiesSQLMapping obj) {
            EntitiesSQLMapping thiz = this;
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // The sizes are compared first. Once the sizes match, every key here must then be
            // found in the other with an equal value.
            if ((this.map.size() != obj.map.size())) {
                return false;
            }
            java.util.Iterator it = this.map.iterator();
            for (; it.hasNext(); ) {
                object objObj = ((ObjectRecord.Entry)(it.next())).value;
                EntitySQLMapping elem = castElem(objObj);
                // Looks up the counterpart by the element's entity name, the same key that put
                // stores it under. A null result is treated as a missing key.
                EntitySQLMapping elem2 = obj.tryGet(thiz.getKey(elem));
                if ((elem2 == null)) {
                    return false;
                }
                if (!EntitiesSQLMapping.eqElem(elem, elem2)) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqElem(EntitySQLMapping o1, EntitySQLMapping o2) {
            int condVal = o1 == null ? (o2 != null ? 0 : 1) : ((o2 != null) && o1.eq(o2) ? 1 : 0);
            return condVal != 0;
        }
        
        public override bool Equals(object obj) {
            int condVal = obj is EntitiesSQLMapping && this.eq(((EntitiesSQLMapping)(obj))) ? 1 : 0;
            return condVal != 0;
        }
        
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        private static EntitySQLMapping castElem(object obj) {
            return ((EntitySQLMapping)(obj));
        }
        
        /// <summary>
        /// Casts whatever the record holds for the key to EntitySQLMapping.
        /// </summary>
        public virtual EntitySQLMapping tryGet(string key) {
            return ((EntitySQLMapping)(this.map.get(key)));
        }
        
        public virtual EntitySQLMapping[] getAll() {
            int l = this.map.size();
            // Guards the array allocation against a negative size reported by the record.
            if ((l < 0)) {
                throw new NegativeArraySizeException();
            }
            // The array has exactly size() slots and is filled in the iterator's order, one slot
            // per entry.
            EntitySQLMapping[] arr = new EntitySQLMapping [l];
            int i = 0;
            java.util.Iterator it = this.map.iterator();
            for (; it.hasNext(); ) {
                object objObj = ((ObjectRecord.Entry)(it.next())).value;
                arr[i++] = EntitiesSQLMapping.castElem(objObj);
            }
            return arr;
        }
        
        public virtual int size() {
            return this.map.size();
        }
        
        public virtual EntitiesSQLMapping put(EntitySQLMapping elem) {
            EntitiesSQLMapping thiz = this;
            // Both the element and its entity name must be non-null, because the name becomes the
            // record key.
            int condVal = elem == null ? 0 : ((thiz.getKey(elem) != null) ? 1 : 0);
            SchemaException.ensure(condVal != 0);
            return new EntitiesSQLMapping(this.map.put(thiz.getKey(elem), elem));
        }
        
        private string getKey(EntitySQLMapping elem) {
            return elem.getEntityName();
        }
        
        /// <summary>
        /// A null key fails ensure. The result wraps the record returned by removeKey.
        /// </summary>
        public virtual EntitiesSQLMapping remove(string key) {
            int condVal = key == null ? 0 : 1;
            SchemaException.ensure(condVal != 0);
            return new EntitiesSQLMapping(this.map.removeKey(key));
        }
        
        public override string ToString() {
            EntitySQLMapping[] arr = this.getAll();
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; (i < arr.Length); i++) {
                sb.append(arr[i]);
                // A separator follows every element except the last. With three elements, commas
                // come after indexes 0 and 1 only.
                if ((i < (this.size() - 1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // Starts at zero, the cache value at this point, and XORs in each value's hash.
                // Strings are hashed through StringImpl and everything else through ObjectImpl.
                // Because XOR does not depend on order, any iteration order gives the same result.
                int h = this.hash;
                java.util.Iterator it = this.map.iterator();
                for (; it.hasNext(); ) {
                    object objObj = ((ObjectRecord.Entry)(it.next())).value;
                    h = (h ^ ((objObj is string) ? StringImpl.hashCode(((string)(objObj))) : ObjectImpl.hashCode(objObj)));
                }
                // When the XOR comes out zero, as it does with no entries, TYPE_HASH is stored
                // instead, so the cache still counts as filled.
                this.hash = (h != 0) ? h : EntitiesSQLMapping.TYPE_HASH;
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
