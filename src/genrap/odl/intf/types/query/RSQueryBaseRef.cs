/*
 * Wraps one required OrderedForExpr as an immutable reference. create and setExpr refuse null and
 * return a new instance. Equality delegates to OrderedForExpr.eq, and the hash mixes the
 * expression's hash into TYPE_HASH and caches it.
 */
namespace genrap.odl.intf.types.query {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.lang;
    
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RSQueryBaseRef : ImmObject {
        
        private const int TYPE_HASH = -108589317;
        
        private int hash;
        
        /// <summary>
        /// The only content of the reference, so equality and the hash depend on nothing else.
        /// </summary>
        private readonly OrderedForExpr expr;
        
        private RSQueryBaseRef(OrderedForExpr expr) {
            this.hash = 0;
            this.expr = expr;
        }
        
        public static RSQueryBaseRef create(OrderedForExpr expr) {
            SchemaException.ensure((expr != null));
            return new RSQueryBaseRef(expr);
        }
        
        public virtual OrderedForExpr getExpr() {
            return this.expr;
        }
        
        /// <summary>
        /// Since expr is the only field, this returns the same result as create(expr).
        /// </summary>
        public virtual RSQueryBaseRef setExpr(OrderedForExpr expr) {
            SchemaException.ensure((expr != null));
            return new RSQueryBaseRef(expr);
        }
        
        public override bool Equals(object obj) {
            return ((obj is RSQueryBaseRef) 
                        && this.eq(((RSQueryBaseRef)(obj))));
        }
        
        public virtual bool eq(RSQueryBaseRef obj) {
            if ((obj == null)) {
                return false;
            }
            if (((object)this == (object)obj)) {
                return true;
            }
            // With a single field, equality is exactly the expressions' eq.
            return eqExpr(this, obj);
        }
        
        private static bool eqExpr(RSQueryBaseRef o1, RSQueryBaseRef o2) {
            OrderedForExpr f1 = o1.getExpr();
            OrderedForExpr f2 = o2.getExpr();
            if ((f1 == null)) {
                return (f2 == null);
            }
            return ((f2 != null) && f1.eq(f2));
        }
        
        public override string ToString() {
            StringBuffer buf = new StringBuffer();
            buf.append("{");
            buf.append("expr=");
            buf.append(((object)(this.getExpr())));
            buf.append("}");
            // Prints as {expr=...} using the expression's own string form.
            return buf.ToString();
        }
        
        public override int GetHashCode() {
            if ((this.hash == 0)) {
                int h = TYPE_HASH;
                // XORs the expression's hash plus a constant into TYPE_HASH. A zero result is
                // replaced with TYPE_HASH so the cache is not recomputed.
                h = (h ^ (this.expr.GetHashCode() + -606070971));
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
