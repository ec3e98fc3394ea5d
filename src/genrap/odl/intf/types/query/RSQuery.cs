/*
 * Holds a query as three required parts (parameters, value parameters and a root node) in an
 * immutable value object. Instances come only from create or from the setters. Each of these
 * checks its argument with SchemaException.ensure and builds a fresh object instead of changing
 * this one. Equality compares the three parts one by one through their own eq methods. GetHashCode
 * combines their hashes once and caches the result.
 */
namespace genrap.odl.intf.types.query {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using ocean.common;
    using java.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQuery : ImmObject {
        
        /// <summary>
        /// Starting value of the hash mix, and the value stored instead when the mix comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = -2079498489;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed. It is the only field that changes after
        /// construction, and a new instance from a setter starts again at 0.
        /// </summary>
        private int hash;
        
        private readonly RSQueryParams @params;
        
        private readonly RSQueryValueParams valueParams;
        
        private readonly RSQueryNode root;
        
        /// <summary>
        /// Private, so every instance passes through the non-null checks in create or a setter.
        /// </summary>
        private RSQuery(RSQueryParams @params, RSQueryValueParams valueParams, RSQueryNode root) {
            this.hash = 0;
            this.@params = @params;
            this.valueParams = valueParams;
            this.root = root;
        }
        
        public static RSQuery create(RSQueryParams @params, RSQueryValueParams valueParams, RSQueryNode root) {
            SchemaException.ensure((@params != null));
            SchemaException.ensure((valueParams != null));
            SchemaException.ensure((root != null));
            return new RSQuery(@params, valueParams, root);
        }
        
        public virtual RSQueryParams getParams() {
            return this.@params;
        }
        
        public virtual RSQueryValueParams getValueParams() {
            return this.valueParams;
        }
        
        public virtual RSQueryNode getRoot() {
            return this.root;
        }
        
        /// <summary>
        /// Returns a copy with params replaced and leaves this instance unchanged, so callers must
        /// keep the returned object.
        /// </summary>
        public virtual RSQuery setParams(RSQueryParams @params) {
            SchemaException.ensure((@params != null));
            return new RSQuery(@params, this.valueParams, this.root);
        }
        
        public virtual RSQuery setValueParams(RSQueryValueParams valueParams) {
            SchemaException.ensure((valueParams != null));
            return new RSQuery(this.@params, valueParams, this.root);
        }
        
        public virtual RSQuery setRoot(RSQueryNode root) {
            SchemaException.ensure((root != null));
            return new RSQuery(this.@params, this.valueParams, root);
        }
        
        public override bool Equals(object obj) {
            return ((obj is RSQuery) 
                        && this.eq(((RSQuery)(obj))));
        }
        
        public virtual bool eq(RSQuery obj) {
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            // Short-circuits: valueParams and root are compared only if params already matched.
            return (eqParams(this, obj) 
                        && (eqValueParams(this, obj) 
                        && eqRoot(this, obj)));
        }
        
        private static bool eqParams(RSQuery o1, RSQuery o2) {
            RSQueryParams f1 = o1.getParams();
            RSQueryParams f2 = o2.getParams();
            // Two missing fields count as equal, and one missing field counts as unequal.
            if ((f1 == null)) {
                return (f2 == null);
            }
            return ((f2 != null) && f1.eq(f2));
        }
        
        private static bool eqValueParams(RSQuery o1, RSQuery o2) {
            RSQueryValueParams f1 = o1.getValueParams();
            RSQueryValueParams f2 = o2.getValueParams();
            if ((f1 == null)) {
                return (f2 == null);
            }
            return ((f2 != null) && f1.eq(f2));
        }
        
        private static bool eqRoot(RSQuery o1, RSQuery o2) {
            RSQueryNode f1 = o1.getRoot();
            RSQueryNode f2 = o2.getRoot();
            if ((f1 == null)) {
                return (f2 == null);
            }
            return ((f2 != null) && f1.eq(f2));
        }
        
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("params=");
            // The cast to object selects the object overload of append, which writes the part's
            // string form.
            buf.append(((object)(this.getParams())));
            buf.append(", ");
            buf.append("valueParams=");
            buf.append(((object)(this.getValueParams())));
            buf.append(", ");
            buf.append("root=");
            buf.append(((object)(this.getRoot())));
            buf.append("}");
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            // Runs on the first call only. h starts at TYPE_HASH, then each part's hash plus its
            // own constant is XORed in. If the final h is 0, TYPE_HASH is stored instead, because
            // a stored 0 would force recomputation on every call.
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                h = (h ^ (this.@params.GetHashCode() + 1975075542));
                h = (h ^ (this.valueParams.GetHashCode() + -2031687929));
                h = (h ^ (this.root.GetHashCode() + -605692366));
                this.hash = ((h != 0)? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // Calls ObjectImpl.clone before the shallow copy, and the copy shares the three parts
            // with this instance.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
