/*
 * Holds an immutable pair of a type string and a FunctionTypes value. Instances are made only
 * through create or the set methods, which reject null and return new objects. Equality compares
 * both fields by value. The hash mixes both fields and is cached on first use.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types {
    
    
    public class FunctionNode : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Starting value for the hash mix, and the fallback when the mix gives zero.
        /// </summary>
        private const int TYPE_HASH = -47038950;
        
        /// <summary>
        /// Zero means the hash has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly string type;
        
        private readonly FunctionTypes types;
        
        private FunctionNode(string type, FunctionTypes types) {
            this.hash = 0;
            this.type = type;
            this.types = types;
        }
        
        /// <summary>
        /// Both arguments must be non-null; GetHashCode later calls types.GetHashCode without a
        /// check.
        /// </summary>
        public static FunctionNode create(string type, FunctionTypes types) {
            schema.runtime.err.SchemaException.ensure(type != null);
            schema.runtime.err.SchemaException.ensure(types != null);
            return new FunctionNode(type, types);
        }
        
        public virtual string getType() {
            return this.type;
        }
        
        public virtual FunctionTypes getTypes() {
            return this.types;
        }
        
        /// <summary>
        /// Returns a new node sharing types with this one. Its hash cache starts empty.
        /// </summary>
        public virtual FunctionNode setType(string type) {
            schema.runtime.err.SchemaException.ensure(type != null);
            return new FunctionNode(type, this.types);
        }
        
        public virtual FunctionNode setTypes(FunctionTypes types) {
            schema.runtime.err.SchemaException.ensure(types != null);
            return new FunctionNode(this.type, types);
        }
        
        public override bool Equals(object obj) {
            return ((obj is FunctionNode) 
                        && this.eq(((FunctionNode)(obj))));
        }
        
        /// <summary>
        /// Compares type by string equality first, then types through FunctionTypes.eq. The
        /// reference check lets an object equal itself without comparing fields.
        /// </summary>
        public virtual bool eq(FunctionNode obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (FunctionNode.eqType(this, obj) 
                        && FunctionNode.eqTypes(this, obj));
        }
        
        private static bool eqType(FunctionNode o1, FunctionNode o2) {
            string v0 = o1.getType();
            string v1 = o2.getType();
            if ((v0 == null)) {
                return (v1 == null);
            }
            else {
                return ((v1 != null) 
                            && v0.Equals(((string)(v1))));
            }
        }
        
        /// <summary>
        /// Two nulls count as equal and one null as unequal; types is non-null for nodes built
        /// through create or setTypes.
        /// </summary>
        private static bool eqTypes(FunctionNode o1, FunctionNode o2) {
            FunctionTypes v0 = ((FunctionTypes)(o1.getTypes()));
            FunctionTypes v1 = ((FunctionTypes)(o2.getTypes()));
            if ((v0 == null)) {
                return (v1 == null);
            }
            else {
                return ((v1 != null) 
                            && v0.eq(v1));
            }
        }
        
        /// <summary>
        /// Produces {type=..., types=...}, using the string form of the FunctionTypes value.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer v0 = new java.lang.StringBuffer();
            v0.append("{");
            v0.append("type=");
            v0.append(this.getType());
            v0.append(", ");
            v0.append("types=");
            v0.append(((object)(this.getTypes())));
            v0.append("}");
            return v0.ToString();
        }
        
        /// <summary>
        /// XORs each field's hash plus its own offset into TYPE_HASH. A zero result is swapped for
        /// TYPE_HASH, so a computed hash never looks like the empty-cache marker.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int v0 = FunctionNode.TYPE_HASH;
                v0 = (v0 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.type) + -605623158));
                v0 = (v0 
                            ^ (this.types.GetHashCode() + -1594448599));
                this.hash = ((v0 == 0) 
                            ? FunctionNode.TYPE_HASH : v0);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone and ignores its result, then returns a shallow copy that shares
        /// both fields and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }
    }
}
