/*
 * Immutable value pairing an entity name with a UFEntityElems. It is the element type that
 * ExcludesForEntitiesDict keys by entity name. create and the set methods reject null through
 * SchemaException.ensure and always build a new object. Equality and the cached hash both cover
 * both fields.
 */
namespace genrap.melvoro.impl.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExcludesForEntity : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Starting value for the hash mix, and the value stored when the mix comes out as 0.
        /// </summary>
        private const int TYPE_HASH = -1577785325;
        
        /// <summary>
        /// Cached hash; 0 marks it as not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Key under which ExcludesForEntitiesDict stores this value, so changing it through
        /// setEntityName gives an element that belongs under a different key.
        /// </summary>
        private readonly string entityName;
        
        private readonly genrap.ufn.intf.types.UFEntityElems elems;
        
        private ExcludesForEntity(string entityName, genrap.ufn.intf.types.UFEntityElems elems) {
            this.hash = 0;
            this.entityName = entityName;
            this.elems = elems;
        }
        
        /// <summary>
        /// Neither argument may be null; each is checked with ensure before construction.
        /// </summary>
        public static ExcludesForEntity create(string entityName, genrap.ufn.intf.types.UFEntityElems elems) {
            schema.runtime.err.SchemaException.ensure(((bool)((entityName != null) ? (true) : (false))));
            schema.runtime.err.SchemaException.ensure(((bool)((elems != null) ? (true) : (false))));
            return new ExcludesForEntity(entityName, elems);
        }
        
        public virtual string getEntityName() {
            return this.entityName;
        }
        
        public virtual genrap.ufn.intf.types.UFEntityElems getElems() {
            return this.elems;
        }
        
        public virtual ExcludesForEntity setEntityName(string entityName) {
            schema.runtime.err.SchemaException.ensure(((bool)((entityName != null) ? (true) : (false))));
            return new ExcludesForEntity(entityName, this.elems);
        }
        
        /// <summary>
        /// Returns a copy holding the new elems and the same entity name.
        /// </summary>
        public virtual ExcludesForEntity setElems(genrap.ufn.intf.types.UFEntityElems elems) {
            schema.runtime.err.SchemaException.ensure(((bool)((elems != null) ? (true) : (false))));
            return new ExcludesForEntity(this.entityName, elems);
        }
        
        /// <summary>
        /// Only another ExcludesForEntity can be equal; null and other types return false before eq
        /// is reached.
        /// </summary>
        public override bool Equals(object obj) {
            return ((bool)(((obj is ExcludesForEntity) && this.eq(((ExcludesForEntity)(obj)))) ? true : false));
        }
        
        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise the names must match
        /// and the elems must satisfy UFEntityElems.eq.
        /// </summary>
        public virtual bool eq(ExcludesForEntity obj) {
            if ((obj == null)) {
                return false;
            }
            if (((object)(this) == (object)(obj))) {
                return true;
            }
            return ((bool)(((eqEntityName(this, obj) && eqElems(this, obj))) ? true : false));
        }
        
        private static bool eqEntityName(ExcludesForEntity o1, ExcludesForEntity o2) {
            string v1 = o1.getEntityName();
            string v2 = o2.getEntityName();
            // Two null names match and a single null does not; non-null names are compared by
            // content through StringImpl.equals.
            return ((bool)(((v1 == null) ? ((v2 == null) ? (true) : (false)) : ((v2 != null) && com.ms.vjsharp.lang.StringImpl.equals(v1, ((object)(v2))))) ? true : false));
        }
        
        private static bool eqElems(ExcludesForEntity o1, ExcludesForEntity o2) {
            genrap.ufn.intf.types.UFEntityElems v1 = o1.getElems();
            genrap.ufn.intf.types.UFEntityElems v2 = o2.getElems();
            // The elems comparison uses the same null rules and delegates to UFEntityElems.eq.
            return ((bool)(((v1 == null) ? ((v2 == null) ? (true) : (false)) : ((v2 != null) && v1.eq(v2))) ? true : false));
        }
        
        /// <summary>
        /// Text takes the form {entityName=..., elems=...}, with elems rendered by its own
        /// ToString.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer str = new java.lang.StringBuffer();
            str.append("{");
            str.append("entityName=");
            str.append(this.getEntityName());
            str.append(", ");
            str.append("elems=");
            str.append(((object)(this.getElems())));
            str.append("}");
            return str.ToString();
        }
        
        /// <summary>
        /// Mixes TYPE_HASH with the name hash plus one constant and the elems hash plus another,
        /// using XOR. elems is read without a null check, which the ensure calls make possible. A
        /// zero result is swapped for TYPE_HASH so the cache is never left at 0 after computing.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int b = TYPE_HASH;
                b = (b ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.entityName) + 717310558));
                b = (b ^ (this.elems.GetHashCode() + -1608699020));
                this.hash = ((int)((b != 0) ? (b) : (TYPE_HASH)));
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone is called first, and CloneNotSupportedException is declared. The
            // base shallow copy then shares entityName and elems and keeps any cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
