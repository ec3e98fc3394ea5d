/*
 * Identifies a query parameter by a name string together with an RSQueryParamType, as an immutable
 * value. create and the setters refuse null for either field and return new keys. Two keys are
 * equal only when their names match under StringImpl.equals and their types match under
 * RSQueryParamType.eq. The hash is built from the same two fields and cached, so keys with equal
 * content hash alike.
 */
namespace genrap.odl.intf.types.query {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryParamKey : ImmObject {
        
        private const int TYPE_HASH = -473304391;
        
        private int hash;
        
        private readonly string name;
        
        /// <summary>
        /// Part of the key's identity: the same name with a different type gives a different key.
        /// </summary>
        private readonly RSQueryParamType type;
        
        private RSQueryParamKey(string name, RSQueryParamType type) {
            this.hash = 0;
            this.name = name;
            this.type = type;
        }
        
        public static RSQueryParamKey create(string name, RSQueryParamType type) {
            SchemaException.ensure((name != null));
            SchemaException.ensure((type != null));
            return new RSQueryParamKey(name, type);
        }
        
        public virtual string getName() {
            return this.name;
        }
        
        public virtual RSQueryParamType getType() {
            return this.type;
        }
        
        /// <summary>
        /// Returns a new key with the given name and the old type, and does not change this key.
        /// </summary>
        public virtual RSQueryParamKey setName(string name) {
            SchemaException.ensure((name != null));
            return new RSQueryParamKey(name, this.type);
        }
        
        public virtual RSQueryParamKey setType(RSQueryParamType type) {
            SchemaException.ensure((type != null));
            return new RSQueryParamKey(this.name, type);
        }
        
        public override bool Equals(object obj) {
            return ((obj is RSQueryParamKey) 
                        && this.eq(((RSQueryParamKey)(obj))));
        }
        
        public virtual bool eq(RSQueryParamKey obj) {
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            // Names are compared before types, and a name mismatch ends the comparison.
            return (eqName(this, obj) 
                        && eqType(this, obj));
        }
        
        private static bool eqName(RSQueryParamKey o1, RSQueryParamKey o2) {
            string f1 = o1.getName();
            string f2 = o2.getName();
            if ((f1 == null)) {
                return (f2 == null);
            }
            // Compares string content through StringImpl, not references.
            return ((f2 != null) && StringImpl.equals(f1, f2));
        }
        
        private static bool eqType(RSQueryParamKey o1, RSQueryParamKey o2) {
            RSQueryParamType f1 = o1.getType();
            RSQueryParamType f2 = o2.getType();
            if ((f1 == null)) {
                return (f2 == null);
            }
            return ((f2 != null) && f1.eq(f2));
        }
        
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("name=");
            // The name is appended as plain text, so it appears unquoted inside {name=...,
            // type=...}.
            buf.append(this.getName());
            buf.append(", ");
            buf.append("type=");
            buf.append(((object)(this.getType())));
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // StringImpl.hashCode of the name pairs with the StringImpl.equals used in eqName,
                // so equal names give equal hashes.
                h = (h ^ (StringImpl.hashCode(this.name) + -605825061));
                h = (h ^ (this.type.GetHashCode() + -605623158));
                // Stores TYPE_HASH in place of a zero mix, since 0 is the not-yet-computed marker.
                this.hash = ((h != 0)? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
