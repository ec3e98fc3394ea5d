/*
 * Wraps an RTFComplexOptions value as an immutable dialog state. Instances come from create or
 * setOptions, which both reject null and return a new object, so a held state is never changed in
 * place. Equality delegates to the options' own eq. The hash code is computed on first request and
 * then cached in a field.
 */
namespace genrap.ui.appLogic.mgrs.types {
    using System;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using genrap.ui.appLogic;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// Packet: genrap.ui.appLogic.mgrs
    /// Ast: RTFOptionsDialogState
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RTFOptionsDialogState : ImmObject {
        private const int TYPE_HASH = -1886664689;
        /// <summary>
        /// Cached hash code. A value of 0 means it has not been computed yet, which is why
        /// GetHashCode never stores 0 itself.
        /// </summary>
        private int hash;
        private readonly RTFComplexOptions options;

        private RTFOptionsDialogState(RTFComplexOptions options) {
            this.hash = 0;
            this.options = options;
        }

        public static RTFOptionsDialogState create(RTFComplexOptions options) {
            SchemaException.ensure(!(options == null));
            return new RTFOptionsDialogState(options);
        }

        public virtual RTFComplexOptions getOptions() {
            return this.options;
        }

        /// <summary>
        /// Leaves this instance unchanged and returns a fresh state, so callers must keep the
        /// returned value; the new object starts with an empty hash cache.
        /// </summary>
        public virtual RTFOptionsDialogState setOptions(RTFComplexOptions options) {
            SchemaException.ensure(!(options == null));
            return new RTFOptionsDialogState(options);
        }

        public override bool Equals(object obj) {
            return ((obj is RTFOptionsDialogState) && this.eq(((RTFOptionsDialogState) obj)));
        }

        public virtual bool eq(RTFOptionsDialogState obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return RTFOptionsDialogState.eqOptions(this, obj);
        }

        private static bool eqOptions(RTFOptionsDialogState o1, RTFOptionsDialogState o2) {
            RTFComplexOptions opt_1 = o1.getOptions();
            RTFComplexOptions opt_2 = o2.getOptions();
            // Two nulls count as equal and a single null as unequal; otherwise the options' eq
            // decides. The factories never let options be null, so the last branch is the one
            // taken in practice.
            return (((opt_1 == null) ? (opt_2 == null) : ((opt_2 != null) && opt_1.eq(opt_2))));
        }

        public override string ToString() {
            java.lang.StringBuffer buf = new java.lang.StringBuffer();
            buf.append(((Object) "{"));
            buf.append(((Object) "options="));
            buf.append(this.getOptions());
            buf.append(((Object) "}"));
            return buf.ToString();
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                // Mixes the type constant with the options' hash plus a fixed offset. If the
                // result is 0, TYPE_HASH is stored instead, so the zero check above keeps meaning
                // "not yet computed".
                h = (h ^ (this.options.GetHashCode() + 0x2641674e));
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
