/*
 * Holds one operator choice for a filter expression as an immutable tagged value. An integer tag
 * from 0 to 4 selects the payload type: StringOpKind, DateOpKind or NumberOpKind, or
 * BooleanOpKind, which both the boolean case and the exist case use. Instances come only from the
 * five create methods, which fix the tag and require a non-null payload. Callers test the case
 * with an is method before reading the payload with the matching as method, which fails through
 * SchemaException.ensure on a wrong tag. eq, GetHashCode and ToString all branch on the same tag,
 * so a new case needs a factory, an is/as pair and a branch in each of them.
 */
namespace genrap.ui.appLogic.filter.types {
    /// <summary>
    /// Immutable implementation of variant (tagged union, sum type) <c>FilterExprOpKind</c>
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FilterExprOpKind : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// Used in GetHashCode for a null payload, and stored instead when the mixed hash comes out
        /// as 0.
        /// </summary>
        private const int TYPE_HASH = 583365922;

        /// <summary>
        /// Cached hash, filled lazily by GetHashCode, where 0 means not yet computed. It is not
        /// readonly because it is written after construction.
        /// </summary>
        private int hash;

        /// <summary>
        /// Case tag: 0 stringOp, 1 dateOp, 2 numberOp, 3 booleanOp, 4 existOp.
        /// </summary>
        private readonly int variant;

        /// <summary>
        /// Payload for the tag, typed by whichever factory set the tag; the as methods cast it
        /// back.
        /// </summary>
        private readonly object value;

        private FilterExprOpKind(int variant, object value) {
            this.hash = 0;
            // Every instance of this type carries a payload, so the null-payload branches in eq
            // and GetHashCode are not taken here.
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }

        public static genrap.ui.appLogic.filter.types.FilterExprOpKind createStringOp(genrap.ui.appLogic.filter.types.StringOpKind value) {
            return new genrap.ui.appLogic.filter.types.FilterExprOpKind(0, value);
        }

        public static genrap.ui.appLogic.filter.types.FilterExprOpKind createDateOp(genrap.ui.appLogic.filter.types.DateOpKind value) {
            return new genrap.ui.appLogic.filter.types.FilterExprOpKind(1, value);
        }

        public static genrap.ui.appLogic.filter.types.FilterExprOpKind createNumberOp(genrap.ui.appLogic.filter.types.NumberOpKind value) {
            return new genrap.ui.appLogic.filter.types.FilterExprOpKind(2, value);
        }

        public static genrap.ui.appLogic.filter.types.FilterExprOpKind createBooleanOp(genrap.ui.appLogic.filter.types.BooleanOpKind value) {
            return new genrap.ui.appLogic.filter.types.FilterExprOpKind(3, value);
        }

        /// <summary>
        /// Takes the same payload type as createBooleanOp, so only the tag (4 rather than 3)
        /// separates them, and eq treats booleanOp(x) and existOp(x) as different.
        /// </summary>
        public static genrap.ui.appLogic.filter.types.FilterExprOpKind createExistOp(genrap.ui.appLogic.filter.types.BooleanOpKind value) {
            return new genrap.ui.appLogic.filter.types.FilterExprOpKind(4, value);
        }

        public virtual bool isStringOp() {
            return (this.variant == 0);
        }

        /// <summary>
        /// The payload is read only after ensure confirms tag 0, so a wrong case fails instead of
        /// producing a wrongly typed value; the other as methods guard the same way.
        /// </summary>
        public virtual genrap.ui.appLogic.filter.types.StringOpKind asStringOp() {
            schema.runtime.err.SchemaException.ensure(this.isStringOp());
            return ((genrap.ui.appLogic.filter.types.StringOpKind)(this.value));
        }

        public virtual bool isDateOp() {
            return (this.variant == 1);
        }

        public virtual genrap.ui.appLogic.filter.types.DateOpKind asDateOp() {
            schema.runtime.err.SchemaException.ensure(this.isDateOp());
            return ((genrap.ui.appLogic.filter.types.DateOpKind)(this.value));
        }

        public virtual bool isNumberOp() {
            return (this.variant == 2);
        }

        public virtual genrap.ui.appLogic.filter.types.NumberOpKind asNumberOp() {
            schema.runtime.err.SchemaException.ensure(this.isNumberOp());
            return ((genrap.ui.appLogic.filter.types.NumberOpKind)(this.value));
        }

        public virtual bool isBooleanOp() {
            return (this.variant == 3);
        }

        public virtual genrap.ui.appLogic.filter.types.BooleanOpKind asBooleanOp() {
            schema.runtime.err.SchemaException.ensure(this.isBooleanOp());
            return ((genrap.ui.appLogic.filter.types.BooleanOpKind)(this.value));
        }

        public virtual bool isExistOp() {
            return (this.variant == 4);
        }

        public virtual genrap.ui.appLogic.filter.types.BooleanOpKind asExistOp() {
            schema.runtime.err.SchemaException.ensure(this.isExistOp());
            return ((genrap.ui.appLogic.filter.types.BooleanOpKind)(this.value));
        }

        /// <summary>
        /// Returns normally for each of the five tags: stringOp falls through the empty block and
        /// the others return early. Any other tag value reaches the error built by Err.errM.
        /// </summary>
        public virtual void match() {
            if (this.isStringOp()) {
            }
            else {
                if (this.isDateOp()) {
                    return;
                }
                
                if (this.isNumberOp()) {
                    return;
                }
                
                if (this.isBooleanOp()) {
                    return;
                }
                
                if (this.isExistOp()) {
                    return;
                }
                
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// Unlike match, it also calls the as method for the current tag, which rechecks the tag
        /// and casts the payload. The result is discarded, so this only checks that the tag and the
        /// payload agree.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isStringOp()) {
                this.asStringOp();
            }
            else {
                if (this.isDateOp()) {
                    this.asDateOp();
                }
                else {
                    if (this.isNumberOp()) {
                        this.asNumberOp();
                    }
                    else {
                        if (this.isBooleanOp()) {
                            this.asBooleanOp();
                        }
                        else {
                            if (this.isExistOp()) {
                                this.asExistOp();
                            }
                            else {
                                throw ocean.common.Err.errM(this);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints the case name with the payload in parentheses; for example, a dateOp whose
        /// payload prints as X gives "dateOp(X)". An unknown tag throws SchemaException.err().
        /// </summary>
        public override string ToString() {
            if (this.isStringOp()) {
                return new java.lang.StringBuffer().append("stringOp(").append(this.asStringOp()).append(")").ToString();
            }
            
            if (this.isDateOp()) {
                return new java.lang.StringBuffer().append("dateOp(").append(this.asDateOp()).append(")").ToString();
            }
            
            if (this.isNumberOp()) {
                return new java.lang.StringBuffer().append("numberOp(").append(this.asNumberOp()).append(")").ToString();
            }
            
            if (this.isBooleanOp()) {
                return new java.lang.StringBuffer().append("booleanOp(").append(this.asBooleanOp()).append(")").ToString();
            }
            
            if (this.isExistOp()) {
                return new java.lang.StringBuffer().append("existOp(").append(this.asExistOp()).append(")").ToString();
            }
            
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise the tags must match and
        /// the payloads must be equal by Equals, so two separately created numberOp values with
        /// equal payloads are equal.
        /// </summary>
        public new virtual bool eq(genrap.ui.appLogic.filter.types.FilterExprOpKind obj) {
            if ((obj == null)) {
                return false;
            }
            
            if ((this == obj)) {
                return true;
            }
            
            if (((this.variant == obj.variant) 
                        && ((this.value == null) ? (obj.value == null) : ((obj.value != null) 
                        && this.value.Equals(obj.value))))) {
                return true;
            }
            else {
                return false;
            }
        }

        /// <summary>
        /// Anything that is not a FilterExprOpKind, null included, is unequal before eq runs.
        /// </summary>
        public override bool Equals(object obj) {
            return ((obj is genrap.ui.appLogic.filter.types.FilterExprOpKind) 
                        && eq(((genrap.ui.appLogic.filter.types.FilterExprOpKind)(obj))));
        }

        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // The tag term is variant*(variant-79)+1601, which gives 1601, 1523, 1447, 1373
                // and 1301 for tags 0 to 4; for example, tag 2 gives 2*(-77)+1601 = 1447. This
                // term is XORed with the payload's hash, taken from StringImpl.hashCode for
                // strings and from ObjectImpl.hashCode otherwise.
                int local = (((this.variant * (this.variant - 79)) + 1601) 
                            ^ ((this.value == null) ? TYPE_HASH : ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(this.value))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value))));
                // A result of 0 is replaced by TYPE_HASH, so the cache never holds 0 and later
                // calls reuse it.
                this.hash = ((local == 0) ? TYPE_HASH : local);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            // The return value of ObjectImpl.clone(this) is not used. The object returned is
            // base.MemberwiseClone's shallow copy, which shares the payload and carries over the
            // cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
