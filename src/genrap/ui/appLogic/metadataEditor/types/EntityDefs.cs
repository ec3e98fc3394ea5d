/*
 * Keeps an immutable set of Entity values in an ObjectRecord, each keyed by its entity name. The
 * shared EMPTY instance wraps ObjectRecord.ZERO, and create returns it. put and remove build a new
 * EntityDefs around the record returned by the corresponding ObjectRecord call. Equality requires
 * equal sizes, and each stored entity must be found under its own name in the other and be equal
 * by Entity.eq. getAll, ToString and GetHashCode all walk the record's iterator. The hash is
 * cached after its first computation.
 */
namespace genrap.ui.appLogic.metadataEditor.types {
    using com.ms.vjsharp.lang;
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using schema.runtime.@internal.datatypes;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntityDefs : ImmObject {
        
        /// <summary>
        /// Shared empty instance, created once by the static constructor and returned by create.
        /// </summary>
        public static readonly EntityDefs EMPTY;
        
        private const int TYPE_HASH = 509970353;
        
        private readonly ObjectRecord map;
        
        private int hash;
        
        static EntityDefs() {
            EMPTY = new EntityDefs();
        }
        
        private EntityDefs(ObjectRecord map) {
            this.hash = 0;
            this.map = map;
        }
        
        private EntityDefs() : 
                this(ObjectRecord.ZERO) {
        }
        
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static EntityDefs create() {
            return EntityDefs.EMPTY;
        }

        public virtual bool eq(EntityDefs obj) {
            EntityDefs thiz = this;
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // A cheap size check runs first. After it, each local entry only needs a matching,
            // equal entry in the other.
            if ((this.map.size() != obj.map.size())) {
                return false;
            }
            java.util.Iterator it = this.map.iterator();
            for (; it.hasNext(); ) {
                object objObj = ((ObjectRecord.Entry)(it.next())).value;
                Entity elem = castElem(objObj);
                // Finds the counterpart by entity name, the same key put uses. A null result means
                // the name is absent from the other.
                Entity elem2 = obj.tryGet(thiz.getKey(elem));
                if ((elem2 == null)) {
                    return false;
                }
                if (!EntityDefs.eqElem(elem, elem2)) {
                    return false;
                }
            }
            return true;
        }
        
        private static bool eqElem(Entity o1, Entity o2) {
            // Two nulls count as equal and one null does not. Otherwise Entity.eq compares name,
            // attributes and flag.
            int condVal = o1 == null ? (o2 != null ? 0 : 1) : ((o2 != null) && o1.eq(o2) ? 1 : 0);
            return condVal != 0;
        }
        
        public override bool Equals(object obj) {
            int condVal = obj is EntityDefs && this.eq(((EntityDefs)(obj))) ? 1 : 0;
            return condVal != 0;
        }
        
        public virtual bool hasKey(string key) {
            return this.map.hasField(key);
        }
        
        private static Entity castElem(object obj) {
            return ((Entity)(obj));
        }
        
        /// <summary>
        /// Casts the record's value for the key to Entity. eq relies on a null result to detect a
        /// missing name.
        /// </summary>
        public virtual Entity tryGet(string key) {
            return ((Entity)(this.map.get(key)));
        }
        
        public virtual Entity[] getAll() {
            int l = this.map.size();
            // Protects the array allocation from a negative size value.
            if ((l < 0)) {
                throw new NegativeArraySizeException();
            }
            // Sized from size() and filled in iterator order, one slot per stored entity.
            Entity[] arr = new Entity [l];
            int i = 0;
            java.util.Iterator it = this.map.iterator();
            for (; it.hasNext(); ) {
                object objObj = ((ObjectRecord.Entry)(it.next())).value;
                arr[i++] = EntityDefs.castElem(objObj);
            }
            return arr;
        }
        
        public virtual int size() {
            return this.map.size();
        }
        
        public virtual EntityDefs put(Entity elem) {
            EntityDefs thiz = this;
            // The entity must be non-null and have a non-null name, because the name is the key it
            // is stored under.
            int condVal = elem == null ? 0 : ((thiz.getKey(elem) != null) ? 1 : 0);
            SchemaException.ensure(condVal != 0);
            return new EntityDefs(this.map.put(thiz.getKey(elem), elem));
        }
        
        private string getKey(Entity elem) {
            return elem.getEntityName();
        }
        
        /// <summary>
        /// A null key is rejected through ensure before removeKey is called.
        /// </summary>
        public virtual EntityDefs remove(string key) {
            int condVal = key == null ? 0 : 1;
            SchemaException.ensure(condVal != 0);
            return new EntityDefs(this.map.removeKey(key));
        }
        
        public override string ToString() {
            Entity[] arr = this.getAll();
            StringBuffer sb = new StringBuffer();
            sb.append("[");
            for (int i = 0; (i < arr.Length); i++) {
                sb.append(arr[i]);
                // Adds ", " after every element except the last. For two entities the output has
                // the shape [{...}, {...}].
                if ((i < (this.size() - 1))) {
                    sb.append(", ");
                }
            }
            sb.append("]");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // XOR of the stored entities' hashes, starting from zero. The order in which the
                // record iterates does not change the result.
                int h = this.hash;
                java.util.Iterator it = this.map.iterator();
                for (; it.hasNext(); ) {
                    object objObj = ((ObjectRecord.Entry)(it.next())).value;
                    h = (h ^ ((objObj is string) ? StringImpl.hashCode(((string)(objObj))) : ObjectImpl.hashCode(objObj)));
                }
                // A zero total, for example with no entries, is stored as TYPE_HASH so the cache
                // counts as filled.
                this.hash = (h != 0) ? h : EntityDefs.TYPE_HASH;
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
