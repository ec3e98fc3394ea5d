/*
 * Immutable value pairing a property name with an ElemsWithPropertyDict of its owners, and the
 * element type held by PropertyOwnersIndexWithNames. Values are built by create or by the set
 * methods, each rejecting null through SchemaException.ensure. Equality compares the name by
 * content and the owners through ElemsWithPropertyDict.eq, and the hash covers the same two
 * fields.
 */
namespace genrap.melvoro.impl.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PropertyOwner : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Seed for the hash mix, and the replacement used when the mix comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -235097666;
        
        /// <summary>
        /// Cached hash; zero means it has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly string propertyName;
        
        /// <summary>
        /// Dictionary of owning elements; its own eq and GetHashCode decide equality and hashing
        /// for this field.
        /// </summary>
        private readonly ElemsWithPropertyDict owners;
        
        private PropertyOwner(string propertyName, ElemsWithPropertyDict owners) {
            this.hash = 0;
            this.propertyName = propertyName;
            this.owners = owners;
        }
        
        /// <summary>
        /// Both arguments go through ensure, so a null name or null owners fails here instead of
        /// later in GetHashCode.
        /// </summary>
        public static PropertyOwner create(string propertyName, ElemsWithPropertyDict owners) {
            schema.runtime.err.SchemaException.ensure(((bool)((propertyName != null) ? (true) : (false))));
            schema.runtime.err.SchemaException.ensure(((bool)((owners != null) ? (true) : (false))));
            return new PropertyOwner(propertyName, owners);
        }
        
        public virtual string getPropertyName() {
            return this.propertyName;
        }
        
        public virtual ElemsWithPropertyDict getOwners() {
            return this.owners;
        }
        
        /// <summary>
        /// Returns a new instance with the given name and the current owners.
        /// </summary>
        public virtual PropertyOwner setPropertyName(string propertyName) {
            schema.runtime.err.SchemaException.ensure(((bool)((propertyName != null) ? (true) : (false))));
            return new PropertyOwner(propertyName, this.owners);
        }
        
        /// <summary>
        /// Returns a new instance that keeps the name and replaces the owners.
        /// </summary>
        public virtual PropertyOwner setOwners(ElemsWithPropertyDict owners) {
            schema.runtime.err.SchemaException.ensure(((bool)((owners != null) ? (true) : (false))));
            return new PropertyOwner(this.propertyName, owners);
        }
        
        /// <summary>
        /// Type test first: null and non-PropertyOwner objects are unequal without calling eq.
        /// </summary>
        public override bool Equals(object obj) {
            return ((bool)(((obj is PropertyOwner) && this.eq(((PropertyOwner)(obj)))) ? true : false));
        }
        
        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise the names must match, and
        /// only then are the owner dictionaries compared.
        /// </summary>
        public virtual bool eq(PropertyOwner obj) {
            if ((obj == null)) {
                return false;
            }
            if (((object)(this) == (object)(obj))) {
                return true;
            }
            return ((bool)(((eqPropertyName(this, obj) && eqOwners(this, obj))) ? true : false));
        }
        
        private static bool eqPropertyName(PropertyOwner o1, PropertyOwner o2) {
            string v1 = o1.getPropertyName();
            string v2 = o2.getPropertyName();
            // Two null names match and a single null does not; otherwise content equality through
            // StringImpl.equals decides.
            return ((bool)(((v1 == null) ? ((v2 == null) ? (true) : (false)) : ((v2 != null) && com.ms.vjsharp.lang.StringImpl.equals(v1, ((object)(v2))))) ? true : false));
        }
        
        private static bool eqOwners(PropertyOwner o1, PropertyOwner o2) {
            ElemsWithPropertyDict v1 = o1.getOwners();
            ElemsWithPropertyDict v2 = o2.getOwners();
            // The owner dictionaries are compared with ElemsWithPropertyDict.eq, treating nulls
            // the same way as the names.
            return ((bool)(((v1 == null) ? ((v2 == null) ? (true) : (false)) : ((v2 != null) && v1.eq(v2))) ? true : false));
        }
        
        /// <summary>
        /// Produces {propertyName=..., owners=...}, where owners prints through its own ToString.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer str = new java.lang.StringBuffer();
            str.append("{");
            str.append("propertyName=");
            str.append(this.getPropertyName());
            str.append(", ");
            str.append("owners=");
            str.append(((object)(this.getOwners())));
            str.append("}");
            return str.ToString();
        }
        
        /// <summary>
        /// XORs the name hash plus a constant and the owners hash plus another constant into
        /// TYPE_HASH. A result of 0 is replaced by TYPE_HASH, so once computed the cache stays
        /// non-zero and is reused.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int b = TYPE_HASH;
                b = (b ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.propertyName) + 702277456));
                b = (b ^ (this.owners.GetHashCode() + 1966648688));
                this.hash = ((int)((b != 0) ? (b) : (TYPE_HASH)));
            }
            return this.hash;
        }
        
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // ObjectImpl.clone runs before the base shallow copy, as declared with
            // CloneNotSupportedException. The copy shares the name and the owners dictionary.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
