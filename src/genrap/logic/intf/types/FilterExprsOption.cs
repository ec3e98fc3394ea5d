/*
 * Immutable optional FilterExpr, modelled as a two-case tagged union: tag 0 is none with no
 * payload, and tag 1 is filter holding a FilterExpr. createNone hands out one shared instance,
 * while createFilter and mkFilter build new ones. mkFilter also goes through FilterExpr.create, so
 * both of its parts must be non-null. Readers test isNone or isFilter and unwrap with asFilter,
 * which checks the tag first. Equality and hashing combine the tag with the payload.
 */
namespace genrap.logic.intf.types {
				//UWAGA ! KLASA JAVA
    public class FilterExprsOption : schema.runtime.datatypes.ImmObject {
        private const  int TYPE_HASH = 1879567483;
        private        int hash;
        /// <summary>
        /// Shared none value; every call to createNone returns this same object, so comparing two
        /// of them hits the reference shortcut in eq.
        /// </summary>
        private static readonly FilterExprsOption CONST_NONE = new FilterExprsOption(0);

        private readonly int variant;
        
        private readonly System.Object value;

        /// <summary>
        /// Serves only the payload-free none case, so this constructor has no null check.
        /// </summary>
        private FilterExprsOption(int variant) {
            
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private FilterExprsOption(int variant, System.Object value) {
            
            this.hash = 0;
            // Filter payloads must be non-null; none is the only case that holds a null value.
            schema.runtime.err.SchemaException.ensure((value == null ? 0 : 1) != 0);

            this.variant = variant;
            this.value = value;
        }

        public static FilterExprsOption createNone() {
            return CONST_NONE;
        }

        public static FilterExprsOption createFilter(FilterExpr value) {
            return new FilterExprsOption(1, value);
        }

        public static FilterExprsOption mkFilter(BasicFilterExprs basic, genrap.odl.intf.types.expr.ValueExprs extended) {
            return createFilter(FilterExpr.create(basic, extended));
        }

        public virtual bool isNone() {
            return (this.variant == 0 ? 1 : 0) != 0;
        }

        public virtual bool isFilter() {
            return (this.variant == 1 ? 1 : 0) != 0;
        }

        public virtual FilterExpr asFilter() {
            schema.runtime.err.SchemaException.ensure(this.isFilter());
            return (FilterExpr)this.value;
        }

        public virtual void match() {
            if (this.isNone()) {
            }
            else if (this.isFilter()) {
            }
            else
                    throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// None has nothing to unpack; the filter branch runs asFilter for its tag check and cast.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isNone()) {
            }
            else if (this.isFilter())
                this.asFilter();
            else
                    throw ocean.common.Err.errM(this);
        }

        public override string ToString() {
            if (this.isNone())
                return "none";
            else if (this.isFilter())
                return new java.lang.StringBuffer().append("filter(").append(this.asFilter()).append(")").ToString();
            else
                throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(FilterExprsOption obj) {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            // Two none values match because both payloads are null; two filters match when their
            // FilterExpr payloads are Equal.
            return (this.variant == obj.variant && (this.value == null ? obj.value == null : this.value.Equals(obj.value)) ? 1 : 0) != 0;
        }

        public override bool Equals(object obj) {
            return (obj is FilterExprsOption && this.eq((FilterExprsOption)obj) ? 1 : 0) != 0;
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // For none the seed is 1601 and, since there is no payload, the else branch XORs
                // in TYPE_HASH; for filter the seed is 1523, which is then XORed with the
                // FilterExpr's hash.
                int h_ = (this.variant * (this.variant - 79) + 1601);
                if (this.value != null) {
                    int dh_ = h_;
                    System.Object v_ = this.value;
                    h_ = dh_ ^ (v_ is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)v_) : v_.GetHashCode());
                    }
                else {
                    h_ ^= TYPE_HASH;
                }

                // A computed 0 becomes TYPE_HASH so that the cache check at the top still works.
                this.hash = h_ != 0 ? h_ : TYPE_HASH;
            }

            return this.hash;
        }
    }
}
