/*
 * Tags the kind of an undoable command, with report commands as the only case defined here. It
 * stores an integer tag and a non-null payload, and createReportCmd is the one factory, setting
 * tag 0 with a ReportCmd payload. match, matchUnpack and ToString throw when the tag is not the
 * report-command case, and asReportCmd checks the tag before casting the payload.
 */
namespace genrap.logic.intf.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UndoCmdKind : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -188587446;
        private int hash;
        private readonly int variant;
        private readonly object value;
        /// <summary>
        /// Rejects a null payload, so createReportCmd(null) fails through SchemaException.ensure.
        /// </summary>
        private UndoCmdKind(int variant, object value) {
            hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static UndoCmdKind createReportCmd(ReportCmd value) {
            return new UndoCmdKind(0, value);
        }
        public virtual bool isReportCmd() {
            return variant == 0;
        }
        public virtual ReportCmd asReportCmd() {
            schema.runtime.err.SchemaException.ensure(isReportCmd());
            return (ReportCmd)value;
        }
        public virtual void match() {
            if (!isReportCmd()) {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// For tag 0 it runs asReportCmd, which re-checks the tag and casts, and then discards the
        /// value. Any other tag throws Err.errM.
        /// </summary>
        public virtual void matchUnpack() {
            if (isReportCmd()) {
                asReportCmd();
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        public override string ToString() {
            if (isReportCmd()) {
                return new java.lang.StringBuffer().append("reportCmd(").append((object)asReportCmd()).append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(UndoCmdKind obj) {
            if (obj == null) {
                return false;
            }
            if (ReferenceEquals(this, obj)) {
                return true;
            }
            // Different tags never compare equal. With equal tags, the payloads are compared with
            // Equals.
            if (variant != obj.variant) {
                return false;
            }
            if (value == null) {
                return obj.value == null;
            }
            return obj.value != null && value.Equals(obj.value);
        }
        public override bool Equals(object obj) {
            return obj is UndoCmdKind && eq((UndoCmdKind)obj);
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // For tag 0 the seed is 0*(0-79)+1601 = 1601, and the payload's hash is then XORed
                // into it.
                int result = variant * (variant - 79) + 1601;
                if (value != null) {
                    result ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : com.ms.vjsharp.lang.ObjectImpl.hashCode(value);
                } else {
                    result ^= TYPE_HASH;
                }
                // Zero is swapped for TYPE_HASH, so the cached hash never equals the not-computed
                // marker.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
