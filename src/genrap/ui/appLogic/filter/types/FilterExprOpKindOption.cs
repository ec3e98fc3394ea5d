/*
 * Makes a FilterExprOpKind optional as an immutable two-case value: tag 0 is none with no payload,
 * and tag 1 is op, which holds a non-null FilterExprOpKind. createNone returns one shared
 * instance, while createOp builds a new one on each call. Callers check isOp before asOp, which
 * otherwise fails through SchemaException.ensure. Equality and hashing follow the tag and, for op,
 * the wrapped value's own Equals and hash.
 */
namespace genrap.ui.appLogic.filter.types {
    /// <summary>
    /// Immutable implementation of variant <c>FilterExprOpKindOption</c> which has enumerated options.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FilterExprOpKindOption : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// XORed into GetHashCode for the null payload of none, and stored when the mixed hash is
        /// 0.
        /// </summary>
        private const int TYPE_HASH = 131926071;

        private int hash;

        /// <summary>
        /// Shared none instance. It is the only object built by the one-argument constructor, which
        /// leaves value null.
        /// </summary>
        private static readonly genrap.ui.appLogic.filter.types.FilterExprOpKindOption CONST_NONE = new genrap.ui.appLogic.filter.types.FilterExprOpKindOption(0);

        private readonly int variant;

        private readonly object value;

        private FilterExprOpKindOption(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// The ensure rejects null, so an op always wraps an actual FilterExprOpKind.
        /// </summary>
        private FilterExprOpKindOption(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }

        public static genrap.ui.appLogic.filter.types.FilterExprOpKindOption createNone() {
            return CONST_NONE;
        }

        public static genrap.ui.appLogic.filter.types.FilterExprOpKindOption createOp(genrap.ui.appLogic.filter.types.FilterExprOpKind value) {
            return new genrap.ui.appLogic.filter.types.FilterExprOpKindOption(1, value);
        }

        public virtual bool isNone() {
            return (this.variant == 0);
        }

        public virtual bool isOp() {
            return (this.variant == 1);
        }

        /// <summary>
        /// Fails unless the tag is 1, so check isOp first when the value may be none.
        /// </summary>
        public virtual genrap.ui.appLogic.filter.types.FilterExprOpKind asOp() {
            schema.runtime.err.SchemaException.ensure(this.isOp());
            return ((genrap.ui.appLogic.filter.types.FilterExprOpKind)(this.value));
        }

        /// <summary>
        /// Returns normally for both none and op, and throws the Err.errM error for any other tag.
        /// </summary>
        public virtual void match() {
            if (this.isNone()) {
            }
            else {
                if (this.isOp()) {
                    return;
                }
                
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// For op, it also reads the payload through asOp, whose cast checks that the payload is a
        /// FilterExprOpKind; none has nothing to unpack.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isNone()) {
            }
            else {
                if (this.isOp()) {
                    this.asOp();
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }

        /// <summary>
        /// Gives "none", or "op(" + the wrapped value + ")"; for example, it gives "op(dateOp(X))"
        /// when the wrapped kind prints as dateOp(X).
        /// </summary>
        public override string ToString() {
            if (this.isNone()) {
                return "none";
            }
            else {
                if (this.isOp()) {
                    return new java.lang.StringBuffer().append("op(").append(this.asOp()).append(")").ToString();
                }
                else {
                    throw schema.runtime.err.SchemaException.err();
                }
            }
        }

        /// <summary>
        /// Two none values are equal because both have tag 0 and null payloads. Two op values are
        /// equal when their wrapped FilterExprOpKind values are equal.
        /// </summary>
        public new virtual bool eq(genrap.ui.appLogic.filter.types.FilterExprOpKindOption obj) {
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

        public override bool Equals(object obj) {
            return ((obj is genrap.ui.appLogic.filter.types.FilterExprOpKindOption) 
                        && eq(((genrap.ui.appLogic.filter.types.FilterExprOpKindOption)(obj))));
        }

        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // For none, the result is 1601 XOR TYPE_HASH, since tag 0 gives 0*(0-79)+1601 =
                // 1601 and the payload is null. For op, the tag term is 1*(1-79)+1601 = 1523,
                // XORed with the wrapped kind's hash.
                int local = (((this.variant * (this.variant - 79)) + 1601) 
                            ^ ((this.value == null) ? TYPE_HASH : ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(this.value))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value))));
                this.hash = ((local == 0) ? TYPE_HASH : local);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Only the shallow base.MemberwiseClone copy is returned, and it shares the wrapped
            // kind; the result of ObjectImpl.clone is not used.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
