/*
 * Holds an immutable pair of entity definitions and relationship SQL mappings, and neither part
 * may be null. Instances come from create or from the two setters. Each of these checks its
 * argument with SchemaException.ensure and returns a fresh object, leaving the current one
 * untouched. Equality compares both parts through their own eq methods. The hash is computed on
 * first request and then cached in the hash field.
 */
namespace genrap.ui.appLogic.metadataEditor.types {
    using com.ms.vjsharp.lang;
    using java.lang;
    using genrap.odl.intf.types.erschema;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class EntitiesData : ImmObject {
        
        private const int TYPE_HASH = 96745259;
        
        /// <summary>
        /// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode
        /// replaces a zero result instead of storing it.
        /// </summary>
        private int hash;
        
        private readonly EntityDefs entitiesDefs;
        
        private readonly RelsSQLMapping rels;
        
        private EntitiesData(EntityDefs entitiesDefs, RelsSQLMapping rels) {
            this.hash = 0;
            this.entitiesDefs = entitiesDefs;
            this.rels = rels;
        }
        
        /// <summary>
        /// Each null argument fails SchemaException.ensure before the constructor runs, so every
        /// instance built here has both fields set.
        /// </summary>
        public static EntitiesData create(EntityDefs entitiesDefs, RelsSQLMapping rels) {
            int condVal = entitiesDefs == null ? 0 : 1;
            SchemaException.ensure(condVal != 0);
            int condVal0 = rels == null ? 0 : 1;
            SchemaException.ensure(condVal0 != 0);
            return new EntitiesData(entitiesDefs, rels);
        }
        
        public virtual EntityDefs getEntitiesDefs() {
            return this.entitiesDefs;
        }
        
        public virtual RelsSQLMapping getRels() {
            return this.rels;
        }
        
        /// <summary>
        /// Builds a new instance that carries over the current rels reference. Holders of this
        /// object keep seeing the old definitions.
        /// </summary>
        public virtual EntitiesData setEntitiesDefs(EntityDefs entitiesDefs) {
            int condVal = entitiesDefs == null ? 0 : 1;
            SchemaException.ensure(condVal != 0);
            return new EntitiesData(entitiesDefs, this.rels);
        }
        
        public virtual EntitiesData setRels(RelsSQLMapping rels) {
            int condVal = rels == null ? 0 : 1;
            SchemaException.ensure(condVal != 0);
            return new EntitiesData(this.entitiesDefs, rels);
        }
        
        public override bool Equals(object obj) {
            // True only for another EntitiesData whose two parts match through eq. Any other
            // object, or null, gives false.
            int condVal = obj is EntitiesData && this.eq(((EntitiesData)(obj))) ? 1 : 0;
            return condVal != 0;
        }

        public virtual bool eq(EntitiesData obj) {
            if ((obj == null)) {
                return false;
            }
            // The identity shortcut skips both part comparisons when the same instance is passed
            // in.
            if ((this == obj)) {
                return true;
            }
            int condVal = eqEntitiesDefs(this, obj) && eqRels(this, obj) ? 1 : 0;
            return condVal != 0;
        }
        
        private static bool eqEntitiesDefs(EntitiesData o1, EntitiesData o2) {
            EntityDefs e1 = o1.getEntitiesDefs();
            EntityDefs e2 = o2.getEntitiesDefs();
            // Two null parts count as equal, and exactly one null part makes them unequal.
            // Otherwise the part's own eq decides.
            int condVal = e1 == null ? (e2 != null ? 0 : 1) : ((e2 != null) && e1.eq(e2) ? 1 : 0);
            return condVal != 0;
        }
        
        private static bool eqRels(EntitiesData o1, EntitiesData o2) {
            RelsSQLMapping e1 = o1.getRels();
            RelsSQLMapping e2 = o2.getRels();
            int condVal = e1 == null ? (e2 != null ? 0 : 1) : ((e2 != null) && e1.eq(e2) ? 1 : 0);
            return condVal != 0;
        }
        
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("entitiesDefs=");
            sb.append(this.getEntitiesDefs());
            sb.append(", ");
            sb.append("rels=");
            sb.append(this.getRels());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            // The fields are readonly, so a value computed once stays valid. Each part's hash is
            // offset by its own constant and XOR-ed into the TYPE_HASH seed.
            if ((this.hash == 0)) {
                int h = EntitiesData.TYPE_HASH;
                h = (h ^ (this.entitiesDefs.GetHashCode() + 1499397567));
                h = (h ^ (this.rels.GetHashCode() + -605702070));
                // A zero result is swapped for TYPE_HASH, so the cache check above does not
                // recompute it on every call.
                this.hash = (h != 0) ? h : EntitiesData.TYPE_HASH;
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
