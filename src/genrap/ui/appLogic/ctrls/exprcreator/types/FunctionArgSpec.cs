/*
 * Holds an immutable description of one function argument: an integer spec, a description text and
 * the FunctionSpec it belongs to. Objects are built through create or the set methods; each set
 * method returns a new instance and leaves the receiver as it was. Equality is by value through
 * eq. The hash is computed from the same three fields and cached on first use.
 */
namespace genrap.ui.appLogic.ctrls.exprcreator.types {
    
    
    public class FunctionArgSpec : schema.runtime.datatypes.ImmObject {
        
        /// <summary>
        /// Starting value for the hash mix, and the fallback value when the mix yields zero.
        /// </summary>
        private const int TYPE_HASH = 257565721;
        
        /// <summary>
        /// Zero means the hash has not been computed yet.
        /// </summary>
        private int hash;
        
        private readonly int spec;
        
        private readonly string desc;
        
        private readonly FunctionSpec func;
        
        /// <summary>
        /// Private, so every instance is built through create or a set method and gets their
        /// checks.
        /// </summary>
        private FunctionArgSpec(int spec, string desc, FunctionSpec func) {
            this.hash = 0;
            this.spec = spec;
            this.desc = desc;
            this.func = func;
        }
        
        /// <summary>
        /// The first check always passes because an int cannot be null; desc and func must be
        /// non-null.
        /// </summary>
        public static FunctionArgSpec create(int spec, string desc, FunctionSpec func) {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(desc != null);
            schema.runtime.err.SchemaException.ensure(func != null);
            return new FunctionArgSpec(spec, desc, func);
        }
        
        public virtual int getSpec() {
            return this.spec;
        }
        
        public virtual string getDesc() {
            return this.desc;
        }
        
        public virtual FunctionSpec getFunc() {
            return this.func;
        }
        
        /// <summary>
        /// Any int is accepted for spec, so only the other fields are guarded elsewhere. The result
        /// shares desc and func with this instance.
        /// </summary>
        public virtual FunctionArgSpec setSpec(int spec) {
            schema.runtime.err.SchemaException.ensure(true);
            return new FunctionArgSpec(spec, this.desc, this.func);
        }
        
        public virtual FunctionArgSpec setDesc(string desc) {
            schema.runtime.err.SchemaException.ensure(desc != null);
            return new FunctionArgSpec(this.spec, desc, this.func);
        }
        
        public virtual FunctionArgSpec setFunc(FunctionSpec func) {
            schema.runtime.err.SchemaException.ensure(func != null);
            return new FunctionArgSpec(this.spec, this.desc, func);
        }
        
        public override bool Equals(object obj) {
            return ((obj is FunctionArgSpec) 
                        && this.eq(((FunctionArgSpec)(obj))));
        }
        
        /// <summary>
        /// Compares spec first as a plain int, then desc by string equality, then func through
        /// FunctionSpec.eq, stopping at the first difference.
        /// </summary>
        public virtual bool eq(FunctionArgSpec obj) {
            if ((obj == null)) {
                return false;
            }
            if ((this == obj)) {
                return true;
            }
            return ((FunctionArgSpec.eqSpec(this, obj) 
                        && FunctionArgSpec.eqDesc(this, obj)) 
                        && FunctionArgSpec.eqFunc(this, obj));
        }
        
        private static bool eqSpec(FunctionArgSpec o1, FunctionArgSpec o2) {
            int v0 = o1.getSpec();
            int v1 = o2.getSpec();
            return (v0 == v1);
        }
        
        private static bool eqDesc(FunctionArgSpec o1, FunctionArgSpec o2) {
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
        /// Two nulls count as equal and one null as unequal; func is non-null for objects built
        /// through create or setFunc.
        /// </summary>
        private static bool eqFunc(FunctionArgSpec o1, FunctionArgSpec o2) {
            FunctionSpec v0 = ((FunctionSpec)(o1.getFunc()));
            FunctionSpec v1 = ((FunctionSpec)(o2.getFunc()));
            if ((v0 == null)) {
                return (v1 == null);
            }
            else {
                return ((v1 != null) 
                            && v0.eq(v1));
            }
        }
        
        public override string ToString() {
            java.lang.StringBuffer v0 = new java.lang.StringBuffer();
            v0.append("{");
            v0.append("spec=");
            v0.append(this.getSpec());
            v0.append(", ");
            v0.append("desc=");
            v0.append(this.getDesc());
            v0.append(", ");
            v0.append("func=");
            v0.append(((object)(this.getFunc())));
            v0.append("}");
            return v0.ToString();
        }
        
        /// <summary>
        /// The spec value is added to its offset directly rather than hashed. For example, spec 5
        /// contributes 5 + -605661941 = -605661936 to the XOR. If the final value is zero,
        /// TYPE_HASH is cached instead, so the zero sentinel still means not yet computed.
        /// </summary>
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int v0 = FunctionArgSpec.TYPE_HASH;
                v0 = (v0 ^ (this.spec + -605661941));
                v0 = (v0 
                            ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.desc) + -606118943));
                v0 = (v0 
                            ^ (this.func.GetHashCode() + -606044140));
                this.hash = ((v0 == 0) 
                            ? FunctionArgSpec.TYPE_HASH : v0);
            }
            return this.hash;
        }
        
        /// <summary>
        /// Calls ObjectImpl.clone and ignores its result, then returns a shallow copy that shares
        /// all fields and the cached hash.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(((object)(this)));
            return base.MemberwiseClone();
        }
    }
}
