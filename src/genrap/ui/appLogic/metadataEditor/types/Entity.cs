/*
 * Describes one entity as an immutable triple: a required name, a required RecAttrType of
 * attributes, and a flag marking it as a return entity. create and the three setters enforce the
 * non-null rules and always build a new instance. Equality compares the name by string content,
 * the attributes by their eq and the flag by value. The hash is computed once and cached.
 * EntityDefs keys its entities by the name from getEntityName, so a renamed copy needs putting
 * back under its new key.
 */
namespace genrap.ui.appLogic.metadataEditor.types {
    using com.ms.vjsharp.lang;
    using java.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Entity : ImmObject {
        
        private const int TYPE_HASH = 2080559107;
        
        /// <summary>
        /// Cached hash. Zero means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly string entityName;
        
        private readonly RecAttrType attr;
        
        private readonly bool isReturnEntity;
        
        private Entity(string entityName, RecAttrType attr, bool isReturnEntity) {
            this.hash = 0;
            this.entityName = entityName;
            this.attr = attr;
            this.isReturnEntity = isReturnEntity;
        }
        
        /// <summary>
        /// The name and attr must be non-null. The boolean has no restriction, so its ensure(true)
        /// always passes.
        /// </summary>
        public static Entity create(string entityName, RecAttrType attr, bool isReturnEntity) {
            int condVal = entityName == null ? 0 : 1;
            SchemaException.ensure(condVal != 0);
            int condVal0 = attr == null ? 0 : 1;
            SchemaException.ensure(condVal0 != 0);
            SchemaException.ensure(true);
            return new Entity(entityName, attr, isReturnEntity);
        }
        
        public virtual string getEntityName() {
            return this.entityName;
        }
        
        public virtual RecAttrType getAttr() {
            return this.attr;
        }
        
        public virtual bool getIsReturnEntity() {
            return this.isReturnEntity;
        }
        
        /// <summary>
        /// Only the name changes. The same attr object and flag are carried into the new instance.
        /// </summary>
        public virtual Entity setEntityName(string entityName) {
            int condVal = entityName == null ? 0 : 1;
            SchemaException.ensure(condVal != 0);
            return new Entity(entityName, this.attr, this.isReturnEntity);
        }
        
        public virtual Entity setAttr(RecAttrType attr) {
            int condVal = attr == null ? 0 : 1;
            SchemaException.ensure(condVal != 0);
            return new Entity(this.entityName, attr, this.isReturnEntity);
        }
        
        /// <summary>
        /// Any flag value is accepted. The result is a copy with only the flag replaced.
        /// </summary>
        public virtual Entity setIsReturnEntity(bool isReturnEntity) {
            SchemaException.ensure(true);
            return new Entity(this.entityName, this.attr, isReturnEntity);
        }
        
        public override bool Equals(object obj) {
            int condVal = obj is Entity && this.eq(((Entity)(obj))) ? 1 : 0;
            return condVal != 0;
        }

        public virtual bool eq(Entity obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            // All three fields must agree. Evaluation stops at the first mismatch, checking the
            // name, then attr, then the flag.
            int condVal = eqEntityName(this, obj) 
                        && (eqAttr(this, obj) 
                            && eqIsReturnEntity(this, obj)) ? 1 : 0;
            return condVal != 0;
        }
        
        private static bool eqEntityName(Entity o1, Entity o2) {
            string e1 = o1.getEntityName();
            string e2 = o2.getEntityName();
            // Names compare by content through StringImpl.equals, not by reference.
            int condVal = e1 == null ? (e2 != null ? 0 : 1) : ((e2 != null) && StringImpl.equals(e1, e2) ? 1 : 0);
            return condVal != 0;
        }
        
        private static bool eqAttr(Entity o1, Entity o2) {
            RecAttrType e1 = o1.getAttr();
            RecAttrType e2 = o2.getAttr();
            int condVal = e1 == null ? (e2 != null ? 0 : 1) : ((e2 != null) && e1.eq(e2) ? 1 : 0);
            return condVal != 0;
        }
        
        private static bool eqIsReturnEntity(Entity o1, Entity o2) {
            bool e1 = o1.getIsReturnEntity();
            bool e2 = o2.getIsReturnEntity();
            return (e1 == e2 ? 1 : 0) != 0;
        }
        
        public override string ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("entityName=");
            sb.append(this.getEntityName());
            sb.append(", ");
            sb.append("attr=");
            sb.append(this.getAttr());
            sb.append(", ");
            sb.append("isReturnEntity=");
            // The flag is appended as a boolean, so the output has the shape {entityName=...,
            // attr=..., isReturnEntity=true}.
            sb.append(this.getIsReturnEntity());
            sb.append("}");
            return sb.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = Entity.TYPE_HASH;
                // Each field's hash is shifted by its own fixed offset and XOR-ed into the
                // TYPE_HASH seed. The readonly fields keep the cached value valid.
                h = (h ^ (StringImpl.hashCode(this.entityName) + 717310558));
                h = (h ^ (this.attr.GetHashCode() + -606193855));
                // The flag contributes one of two different constants, so changing only the flag
                // changes the hash.
                h = (h ^ (!this.isReturnEntity ? 2016324402 : -2016324403));
                // A zero result is replaced by TYPE_HASH, because zero is the marker for "not yet
                // computed".
                this.hash = (h != 0) ? h : Entity.TYPE_HASH;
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
