/*
 * Holds an immutable function description with a name, a description text, a kind and a result
 * type. FunctionDict files these specs under their name, and FunctionArgSpec points back to one.
 * All four fields are checked for null in create and in the matching set method, and each set
 * method returns a new spec. eq compares all four fields by value, and GetHashCode mixes the same
 * four and caches the result.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types {
    
    
    public class FunctionSpec : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Starting value for the hash mix, and the fallback when the mix gives zero.
        /// </summary>
        private const int TYPE_HASH = -46889005;
        
        /// <summary>
        /// Cached hash; zero means not yet computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Serves as the FunctionDict key, so it must be non-null before a spec can be put into a
        /// dictionary.
        /// </summary>
        private readonly string name;
        
        private readonly string desc;
        
        private readonly FunctionSpecKind kind;
        
        private readonly ArgType result;
        
        /// <summary>
        /// Private, so every spec passes the null checks in create or a set method before it
        /// exists.
        /// </summary>
        private FunctionSpec(string name, string desc, FunctionSpecKind kind, ArgType result) {
            this.hash = 0;
            this.name = name;
            this.desc = desc;
            this.kind = kind;
            this.result = result;
        }
        
        /// <summary>
        /// All four arguments must be non-null. GetHashCode calls kind and result without checks
        /// and relies on this.
        /// </summary>
        public static FunctionSpec create(string name, string desc, FunctionSpecKind kind, ArgType result) {
            schema.runtime.err.SchemaException.ensure(name != null);
            schema.runtime.err.SchemaException.ensure(desc != null);
            schema.runtime.err.SchemaException.ensure(kind != null);
            schema.runtime.err.SchemaException.ensure(result != null);
            return new FunctionSpec(name, desc, kind, result);
        }
        
        public virtual string getName() {
            return this.name;
        }
        
        public virtual string getDesc() {
            return this.desc;
        }
        
        public virtual FunctionSpecKind getKind() {
            return this.kind;
        }
        
        public virtual ArgType getResult() {
            return this.result;
        }
        
        /// <summary>
        /// Returns a new spec with the new name. A FunctionDict entry added earlier was keyed by
        /// the name the spec had when it was put there.
        /// </summary>
        public virtual FunctionSpec setName(string name) {
            schema.runtime.err.SchemaException.ensure(name != null);
            return new FunctionSpec(name, this.desc, this.kind, this.result);
        }
        
        public virtual FunctionSpec setDesc(string desc) {
            schema.runtime.err.SchemaException.ensure(desc != null);
            return new FunctionSpec(this.name, desc, this.kind, this.result);
        }
        
        public virtual FunctionSpec setKind(FunctionSpecKind kind) {
            schema.runtime.err.SchemaException.ensure(kind != null);
            return new FunctionSpec(this.name, this.desc, kind, this.result);
        }
        
        public virtual FunctionSpec setResult(ArgType result) {
            schema.runtime.err.SchemaException.ensure(result != null);
            return new FunctionSpec(this.name, this.desc, this.kind, result);
        }
        
        public override bool Equals(object obj) {
            return ((obj is FunctionSpec) 
                        && this.eq(((FunctionSpec)(obj))));
        }
        
        /// <summary>
        /// Checks name, then desc by string equality, then kind and result through their own eq,
        /// stopping at the first difference. The reference check lets an object equal itself
        /// without comparing fields.
        /// </summary>
        public virtual bool eq(FunctionSpec obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return (((FunctionSpec.eqName(this, obj) 
                        && FunctionSpec.eqDesc(this, obj)) 
                        && FunctionSpec.eqKind(this, obj)) 
                        && FunctionSpec.eqResult(this, obj));
        }
        
        private static bool eqName(FunctionSpec o1, FunctionSpec o2) {
            string v0 = o1.getName();
            string v1 = o2.getName();
            if ((v0 == null)) {
                return (v1 == null);
            }
            else {
                return ((v1 != null) 
                            && v0.Equals(((string)(v1))));
            }
        }
        
        private static bool eqDesc(FunctionSpec o1, FunctionSpec o2) {
            string v0 = o1.getDesc();
            string v1 = o2.getDesc();
            if ((v0 == null)) {
                return (v1 == null);
            }
            else {
                return ((v1 != null) 
                            && v0.Equals(((string)(v1))));
            }
        }
        
        /// <summary>
        /// Two nulls count as equal and one null as unequal. kind is non-null for specs built
        /// through create or setKind, so only the eq branch is reached for them.
        /// </summary>
        private static bool eqKind(FunctionSpec o1, FunctionSpec o2) {
            FunctionSpecKind v0 = ((FunctionSpecKind)(o1.getKind()));
            FunctionSpecKind v1 = ((FunctionSpecKind)(o2.getKind()));
            if ((v0 == null)) {
                return (v1 == null);
            }
            else {
                return ((v1 != null) 
                            && v0.eq(v1));
            }
        }
        
        private static bool eqResult(FunctionSpec o1, FunctionSpec o2) {
            ArgType v0 = ((ArgType)(o1.getResult()));
            ArgType v1 = ((ArgType)(o2.getResult()));
            if ((v0 == null)) {
                return (v1 == null);
            }
            else {
                return ((v1 != null) 
                            && v0.eq(v1));
            }
        }
        
        /// <summary>
        /// Produces {name=..., desc=..., kind=..., result=...}, using the string forms of kind and
        /// result.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer v0 = new java.lang.StringBuffer();
            v0.append("{");
            v0.append("name=");
            v0.append(this.getName());
            v0.append(", ");
            v0.append("desc=");
            v0.append(this.getDesc());
            v0.append(", ");
            v0.append("kind=");
            v0.append(((object)(this.getKind())));
            v0.append(", ");
            v0.append("result=");
            v0.append(((object)(this.getResult())));
            v0.append("}");
            return v0.ToString();
        }
        
        /// <summary>
        /// Starting from TYPE_HASH, XORs in the hash of name, desc, kind and result, each plus its
        /// own offset, so equal specs hash alike. If the XOR chain ends at zero, TYPE_HASH is
        /// cached instead so the zero marker keeps meaning not computed.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int v0 = FunctionSpec.TYPE_HASH;
                v0 = (v0 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061));
                v0 = (v0 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.desc) + -606118943));
                v0 = (v0 
                            ^ (this.kind.GetHashCode() + -605906716));
                v0 = (v0 
                            ^ (this.result.GetHashCode() + 2036076909));
                this.hash = ((v0 == 0) 
                            ? FunctionSpec.TYPE_HASH : v0);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone and ignores its result, then returns a shallow copy that shares
        /// all four fields and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }
    }
}
