/*
 * Makes a FilterTreeNode optional as an immutable two-case value: tag 0 is filter, wrapping a
 * non-null FilterTreeNode, and tag 1 is none with no payload. This tag order is the reverse of
 * FilterExprOpKindOption, where none is 0, so tag numbers mean different things in the two types.
 * createNone returns one shared instance, and createFilter builds a fresh one each time. Callers
 * check isFilter before asFilter, which otherwise fails through SchemaException.ensure.
 */
namespace genrap.ui.appLogic.filter.types {
    /// <summary>
    /// Immutable implementation of variant <c>FilterTreeNodeOption</c> which has enumerated options.
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FilterTreeNodeOption : schema.runtime.datatypes.ImmObject {

        /// <summary>
        /// XORed into GetHashCode for the null payload of none, and stored when the mixed hash is
        /// 0.
        /// </summary>
        private const int TYPE_HASH = 6247693;

        private int hash;

        /// <summary>
        /// Shared none instance, with tag 1 and a null payload.
        /// </summary>
        private static readonly genrap.ui.appLogic.filter.types.FilterTreeNodeOption CONST_NONE = new genrap.ui.appLogic.filter.types.FilterTreeNodeOption(1);
        
        private readonly int variant;

        private readonly object value;

        private FilterTreeNodeOption(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private FilterTreeNodeOption(int variant, object value) {
            this.hash = 0;
            // A filter must wrap a node; the ensure rejects null.
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }

        public static genrap.ui.appLogic.filter.types.FilterTreeNodeOption createFilter(genrap.ui.appLogic.filter.types.FilterTreeNode value) {
            return new genrap.ui.appLogic.filter.types.FilterTreeNodeOption(0, value);
        }

        public static genrap.ui.appLogic.filter.types.FilterTreeNodeOption createNone() {
            return CONST_NONE;
        }

        public virtual bool isFilter() {
            return (this.variant == 0);
        }

        /// <summary>
        /// Fails unless the tag is 0, so a none value must be detected first with isNone or
        /// isFilter.
        /// </summary>
        public virtual genrap.ui.appLogic.filter.types.FilterTreeNode asFilter() {
            schema.runtime.err.SchemaException.ensure(this.isFilter());
            return ((genrap.ui.appLogic.filter.types.FilterTreeNode)(this.value));
        }

        public virtual bool isNone() {
            return (this.variant == 1);
        }

        /// <summary>
        /// Returns normally for filter and none, and throws the Err.errM error for any other tag.
        /// </summary>
        public virtual void match() {
            if (this.isFilter()) {
            }
            else {
                if (this.isNone()) {
                    return;
                }
                
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// For filter, it also runs asFilter, whose tag check and cast confirm that the payload is
        /// a FilterTreeNode; the result is discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isFilter()) {
                this.asFilter();
            }
            else {
                if (this.isNone()) {
                    return;
                }
                
                throw ocean.common.Err.errM(this);
            }
        }

        /// <summary>
        /// For example, a filter wrapping the entity node prints as "filter(entity)", and none
        /// prints as "none".
        /// </summary>
        public override string ToString() {
            if (this.isFilter()) {
                return new java.lang.StringBuffer().append("filter(").append(this.asFilter()).append(")").ToString();
            }
            
            if (this.isNone()) {
                return "none";
            }
            
            throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Two none values are equal through their shared tag and null payloads. Two filter values
        /// are equal when the wrapped nodes are equal under FilterTreeNode's Equals.
        /// </summary>
        public new virtual bool eq(genrap.ui.appLogic.filter.types.FilterTreeNodeOption obj) {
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
            return ((obj is genrap.ui.appLogic.filter.types.FilterTreeNodeOption) 
                        && eq(((genrap.ui.appLogic.filter.types.FilterTreeNodeOption)(obj))));
        }

        public override int GetHashCode() {
            if ((this.hash == 0)) {
                // For none, the tag term is 1*(1-79)+1601 = 1523, XORed with TYPE_HASH. For
                // filter, it is 0*(0-79)+1601 = 1601, XORed with the wrapped node's hash.
                int local = (((this.variant * (this.variant - 79)) + 1601) 
                            ^ ((this.value == null) ? TYPE_HASH : ((this.value is string) ? com.ms.vjsharp.lang.StringImpl.hashCode(((string)(this.value))) : com.ms.vjsharp.lang.ObjectImpl.hashCode(this.value))));
                // Stores TYPE_HASH instead of 0, so the cached value is always nonzero.
                this.hash = ((local == 0) ? TYPE_HASH : local);
            }
            
            return this.hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // The copy returned is base.MemberwiseClone's shallow one, sharing the wrapped node;
            // the result of ObjectImpl.clone is not used.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
