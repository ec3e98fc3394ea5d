/*
 * Immutable value holding a BasicFilterExprs and a ValueExprs, both required. Instances come only
 * from create or from the two setters. Each of these checks its argument with
 * SchemaException.ensure before the private constructor runs, so a built object holds two non-null
 * parts. Setters leave the receiver as it is and return a fresh copy with one part replaced.
 * Equality compares both parts with their own eq methods, and the hash is computed on first
 * request and then cached.
 */
namespace genrap.logic.intf.types {
				//UWAGA ! KLASA JAVA
    public class FilterExpr : schema.runtime.datatypes.ImmObject {
        private const  int TYPE_HASH = 439966125;
        /// <summary>
        /// Cached hash, where 0 means "not yet computed"; for that reason GetHashCode never stores
        /// 0 here.
        /// </summary>
        private        int hash;
        private readonly BasicFilterExprs basic;

        private readonly genrap.odl.intf.types.expr.ValueExprs extended;

        private FilterExpr(BasicFilterExprs basic, genrap.odl.intf.types.expr.ValueExprs extended) {
            
            this.hash = 0;
            this.basic = basic;
            this.extended = extended;
        }
        
        /// <summary>
        /// Public entry point for building a value: each argument goes through ensure first, so a
        /// null part is rejected at this point rather than surfacing later in GetHashCode.
        /// </summary>
        public static FilterExpr create(BasicFilterExprs basic, genrap.odl.intf.types.expr.ValueExprs extended) {
            schema.runtime.err.SchemaException.ensure((basic == null ? 0 : 1) != 0);
            
            schema.runtime.err.SchemaException.ensure((extended == null ? 0 : 1) != 0);

            return new FilterExpr(basic, extended);
        }

        public virtual BasicFilterExprs getBasic() {
            
            return this.basic;
        }

        public virtual genrap.odl.intf.types.expr.ValueExprs getExtended() {
            
            return this.extended;
        }

        /// <summary>
        /// Returns a new instance; the receiver keeps its old basic part, so callers must use the
        /// returned object.
        /// </summary>
        public virtual FilterExpr setBasic(BasicFilterExprs basic) {
            schema.runtime.err.SchemaException.ensure((basic == null ? 0 : 1) != 0);

            return new FilterExpr(basic, this.extended);
        }

        public virtual FilterExpr setExtended(genrap.odl.intf.types.expr.ValueExprs extended) {
            schema.runtime.err.SchemaException.ensure((extended == null ? 0 : 1) != 0);

            return new FilterExpr(this.basic, extended);
        }

        public override bool Equals(object obj) {
            return (obj is FilterExpr && this.eq((FilterExpr)obj) ? 1 : 0) != 0;
        }

        public virtual bool eq(FilterExpr obj) {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            // Both parts must match; eqExtended is not evaluated when the basic parts already
            // differ.
            return (eqBasic(this, obj)     &&
                    eqExtended(this, obj)
                    ? 1
                    : 0) != 0;
        }

        private static bool eqBasic(FilterExpr o1, FilterExpr o2) {
            BasicFilterExprs v1 = o1.getBasic();
            
            BasicFilterExprs v2 = o2.getBasic();
            // Null on both sides counts as equal; otherwise BasicFilterExprs.eq decides.
            if (v1 == null ? v2 != null : !v1.eq(v2))
                return false;

            return true;
        }

        private static bool eqExtended(FilterExpr o1, FilterExpr o2) {
            genrap.odl.intf.types.expr.ValueExprs v1 = o1.getExtended();
            
            genrap.odl.intf.types.expr.ValueExprs v2 = o2.getExtended();
            if (v1 == null ? v2 != null : !v1.eq(v2))
                return false;

            return true;
        }

        public override string ToString() {
            // Produces text of the form "{basic=..., extended=...}", with each part rendered by
            // its own ToString.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");

            sb.append("basic=");
            sb.append((object)this.getBasic());
            sb.append(", ");

            sb.append("extended=");
            sb.append((object)this.getExtended());

            sb.append("}");

            return sb.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // Starts from the type constant and XORs in each part's hash plus a fixed per-part
                // offset; no null check is needed because every construction path ensures both
                // parts.
                int h_ = TYPE_HASH;
                h_ ^= this.basic.GetHashCode() + -1611783970;
                h_ ^= this.extended.GetHashCode() + 974693001;
                // A computed 0 is replaced by TYPE_HASH so the cache test above never mistakes a
                // real hash for a missing one.
                this.hash = h_ != 0 ? h_ : TYPE_HASH;
            }

            return this.hash;
        }
    }
}
