/*
 * Represents a query node made of two required parts, its QueryVars and its QueryIters, as an
 * immutable value. Nodes are built through create or a setter, each of which rejects null, and the
 * setters return new nodes. eq compares vars and then iters through their own eq methods.
 * GetHashCode mixes both hashes once and caches the result.
 */
namespace genrap.odl.intf.types.query {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryNode : ImmObject {
        
        private const int TYPE_HASH = -254958167;
        
        /// <summary>
        /// Cached hash, where 0 means not yet computed. Each node built by a setter computes its
        /// own.
        /// </summary>
        private int hash;
        
        private readonly QueryVars vars;
        
        private readonly QueryIters iters;
        
        /// <summary>
        /// Private, so no node can skip the null checks in create and the setters.
        /// </summary>
        private RSQueryNode(QueryVars vars, QueryIters iters) {
            this.hash = 0;
            this.vars = vars;
            this.iters = iters;
        }
        
        public static RSQueryNode create(QueryVars vars, QueryIters iters) {
            SchemaException.ensure((vars != null));
            SchemaException.ensure((iters != null));
            return new RSQueryNode(vars, iters);
        }
        
        public virtual QueryVars getVars() {
            return this.vars;
        }
        
        public virtual QueryIters getIters() {
            return this.iters;
        }
        
        /// <summary>
        /// Keeps iters and replaces vars in a new node, leaving this node unchanged.
        /// </summary>
        public virtual RSQueryNode setVars(QueryVars vars) {
            SchemaException.ensure((vars != null));
            return new RSQueryNode(vars, this.iters);
        }
        
        public virtual RSQueryNode setIters(QueryIters iters) {
            SchemaException.ensure((iters != null));
            return new RSQueryNode(this.vars, iters);
        }
        
        public override bool Equals(object obj) {
            return ((obj is RSQueryNode) 
                        && this.eq(((RSQueryNode)(obj))));
        }
        
        public virtual bool eq(RSQueryNode obj) {
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            // iters are compared only when vars already match.
            return (eqVars(this, obj) 
                        && eqIters(this, obj));
        }
        
        private static bool eqVars(RSQueryNode o1, RSQueryNode o2) {
            QueryVars f1 = o1.getVars();
            QueryVars f2 = o2.getVars();
            // Both missing counts as equal, and one missing counts as unequal.
            if ((f1 == null)) {
                return (f2 == null);
            }
            return ((f2 != null) && f1.eq(f2));
        }
        
        private static bool eqIters(RSQueryNode o1, RSQueryNode o2) {
            QueryIters f1 = o1.getIters();
            QueryIters f2 = o2.getIters();
            if ((f1 == null)) {
                return (f2 == null);
            }
            return ((f2 != null) && f1.eq(f2));
        }
        
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("vars=");
            buf.append(((object)(this.getVars())));
            buf.append(", ");
            buf.append("iters=");
            buf.append(((object)(this.getIters())));
            buf.append("}");
            // The output looks like {vars=..., iters=...}, with each part in its own string form.
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // h starts at TYPE_HASH. The hash of vars plus one constant is XORed in, and then
                // the hash of iters plus another constant.
                h = (h ^ (this.vars.GetHashCode() + -605586564));
                h = (h ^ (this.iters.GetHashCode() + -1604766453));
                // A zero result is stored as TYPE_HASH, so that 0 keeps meaning not yet computed.
                this.hash = ((h != 0)? h : TYPE_HASH);
            }
            return this.hash;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
