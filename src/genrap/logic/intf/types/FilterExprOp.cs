/*
 * Immutable tagged union holding exactly one of four operator values, selected by an int tag: 0
 * for StringExprOp, 1 for DateExprOp, 2 for NumberExprOp and 3 for BooleanExprOp. Callers build a
 * value with a createXxx factory, or with mkStringOp, which first builds the StringExprOp. They
 * test the case with isXxx and read the payload with the matching asXxx, which checks the tag
 * through SchemaException.ensure before casting. Equality requires the same tag and equal
 * payloads, and the hash is cached after its first computation.
 */
namespace genrap.logic.intf.types {
				//UWAGA ! KLASA JAVA
    public class FilterExprOp : schema.runtime.datatypes.ImmObject {
        private const  int TYPE_HASH = 1900653678;
        private        int hash;

        /// <summary>
        /// Case tag; the factories below set only the values 0 to 3.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload stored as object; its runtime type always matches the tag chosen by the factory,
        /// which is what makes the casts in the asXxx methods valid.
        /// </summary>
        private readonly System.Object value;

        private FilterExprOp(int variant, System.Object value) {
            
            this.hash = 0;
            // Every factory passes through this check, so no case can hold a null payload.
            schema.runtime.err.SchemaException.ensure((value == null ? 0 : 1) != 0);

            this.variant = variant;
            this.value = value;
        }

        public static FilterExprOp createStringOp(StringExprOp value) {
            return new FilterExprOp(0, value);
        }

        public static FilterExprOp createDateOp(DateExprOp value) {
            return new FilterExprOp(1, value);
        }

        public static FilterExprOp createNumberOp(NumberExprOp value) {
            return new FilterExprOp(2, value);
        }

        public static FilterExprOp createBooleanOp(BooleanExprOp value) {
            return new FilterExprOp(3, value);
        }

        /// <summary>
        /// Builds the StringExprOp from the expression and operator, then wraps it under tag 0.
        /// </summary>
        public static FilterExprOp mkStringOp(genrap.odl.intf.types.expr.ValueExpr value, StringFilterOperator @operator) {
            return createStringOp(StringExprOp.create(value, @operator));
        }

        public virtual bool isStringOp() {
            return (this.variant == 0 ? 1 : 0) != 0;
        }

        public virtual StringExprOp asStringOp() {
            // The tag is checked before the cast, so asking for a case the value does not hold is
            // reported through SchemaException.ensure.
            schema.runtime.err.SchemaException.ensure(this.isStringOp());
            return (StringExprOp)this.value;
        }

        public virtual bool isDateOp() {
            return (this.variant == 1 ? 1 : 0) != 0;
        }

        public virtual DateExprOp asDateOp() {
            schema.runtime.err.SchemaException.ensure(this.isDateOp());
            return (DateExprOp)this.value;
        }

        public virtual bool isNumberOp() {
            return (this.variant == 2 ? 1 : 0) != 0;
        }

        public virtual NumberExprOp asNumberOp() {
            schema.runtime.err.SchemaException.ensure(this.isNumberOp());
            return (NumberExprOp)this.value;
        }

        public virtual bool isBooleanOp() {
            return (this.variant == 3 ? 1 : 0) != 0;
        }

        public virtual BooleanExprOp asBooleanOp() {
            schema.runtime.err.SchemaException.ensure(this.isBooleanOp());
            return (BooleanExprOp)this.value;
        }

        /// <summary>
        /// Tests the four cases in tag order with empty branches; a tag outside 0 to 3 reaches
        /// ocean.common.Err.errM(this).
        /// </summary>
        public virtual void match() {
            if (this.isStringOp()) {
            }
            else if (this.isDateOp()) {
            }
            else if (this.isNumberOp()) {
            }
            else if (this.isBooleanOp()) {
            }
            else
                    throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Same dispatch as match, but each branch also calls the matching asXxx, so the tag guard
        /// and the cast run for the case that is held.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isStringOp())
                this.asStringOp();
            else if (this.isDateOp())
                this.asDateOp();
            else if (this.isNumberOp())
                this.asNumberOp();
            else if (this.isBooleanOp())
                this.asBooleanOp();
            else
                    throw ocean.common.Err.errM(this);
        }

        public override string ToString() {
            // Renders as caseName(payload); for example, a tag-1 value prints as "dateOp("
            // followed by the DateExprOp's own text and ")".
            if (this.isStringOp())
                return new java.lang.StringBuffer().append("stringOp(").append(this.asStringOp()).append(")").ToString();
            else if (this.isDateOp())
                return new java.lang.StringBuffer().append("dateOp(").append(this.asDateOp()).append(")").ToString();
            else if (this.isNumberOp())
                return new java.lang.StringBuffer().append("numberOp(").append(this.asNumberOp()).append(")").ToString();
            else if (this.isBooleanOp())
                return new java.lang.StringBuffer().append("booleanOp(").append(this.asBooleanOp()).append(")").ToString();
            else
                throw schema.runtime.err.SchemaException.err();
        }

        public virtual bool eq(FilterExprOp obj) {
            if (obj == null)
                return false;

            if (this == obj)
                return true;

            // Tags are compared first; payloads are then compared with Equals rather than eq, so
            // the payload types' Equals overrides decide the result.
            return (this.variant == obj.variant && (this.value == null ? obj.value == null : this.value.Equals(obj.value)) ? 1 : 0) != 0;
        }

        public override bool Equals(object obj) {
            return (obj is FilterExprOp && this.eq((FilterExprOp)obj) ? 1 : 0) != 0;
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // The seed depends only on the tag: tag 0 gives 1601, tag 1 gives 1*(1-79)+1601 =
                // 1523, tag 2 gives 1447 and tag 3 gives 1373. Equal payloads held under different
                // tags therefore start from different seeds.
                int h_ = (this.variant * (this.variant - 79) + 1601);
                if (this.value != null) {
                    int dh_ = h_;
                    System.Object v_ = this.value;
                    // A string payload would use the Java-compatible StringImpl.hashCode; any
                    // other payload uses its own GetHashCode.
                    h_ = dh_ ^ (v_ is System.String ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)v_) : v_.GetHashCode());
                    }
                else {
                    // Null-payload branch, which mixes in TYPE_HASH instead of a payload hash.
                    h_ ^= TYPE_HASH;
                }

                // Because 0 means "not cached", a computed 0 is stored as TYPE_HASH.
                this.hash = h_ != 0 ? h_ : TYPE_HASH;
            }

            return this.hash;
        }
    }
}
