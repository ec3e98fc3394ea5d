/*
 * Represents a tagged value with two variants: blank (variant 0, no payload) and content (variant
 * 1, carrying an InitReportContent). Blank is a single shared instance returned by createBlank,
 * while createContent and mkContent make content instances. Callers test with isBlank or isContent
 * before calling asContent, which fails through SchemaException.ensure on a blank value. match and
 * matchUnpack only walk the variants and throw through Err.errM for any other variant number.
 */
namespace genrap.reportschema.document {
    public class InitReportType : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = 1845073886;
        private int hash;
        /// <summary>
        /// Shared blank instance; its hash is computed once and kept in it after the first call.
        /// </summary>
        private static readonly genrap.reportschema.document.InitReportType CONST_BLANK = new genrap.reportschema.document.InitReportType(0);
        private readonly int variant;
        private readonly System.Object value;
        private InitReportType(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        /// <summary>
        /// Used for the payload variant; the null check here is what makes createContent(null)
        /// fail.
        /// </summary>
        private InitReportType(int variant, System.Object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static genrap.reportschema.document.InitReportType createBlank() {
            return genrap.reportschema.document.InitReportType.CONST_BLANK;
        }
        public static genrap.reportschema.document.InitReportType createContent(genrap.reportschema.document.InitReportContent value) {
            return new genrap.reportschema.document.InitReportType(1, value);
        }
        /// <summary>
        /// Builds the InitReportContent from its three parts with InitReportContent.create, then
        /// wraps it as content in one step.
        /// </summary>
        public static genrap.reportschema.document.InitReportType mkContent(System.String entity, genrap.reportschema.document.StringArray attrs, genrap.reportschema.document.InitReportContentType contentType) {
            return genrap.reportschema.document.InitReportType.createContent(genrap.reportschema.document.InitReportContent.create(entity, attrs, contentType));
        }
        public virtual bool isBlank() {
            return variant == 0;
        }
        public virtual bool isContent() {
            return variant == 1;
        }
        public virtual genrap.reportschema.document.InitReportContent asContent() {
            schema.runtime.err.SchemaException.ensure(isContent());
            return ((genrap.reportschema.document.InitReportContent)value);
        }
        public virtual void match() {
            if (isBlank()) {
            }
            else if (isContent()) {
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Dispatches like match, but also calls asContent for the content variant, which re-checks
        /// the variant before the cast.
        /// </summary>
        public virtual void matchUnpack() {
            if (isBlank()) {
            }
            else if (isContent()) {
                asContent();
            }
            else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Gives "blank", or content(...) with the payload's own text inside the parentheses.
        /// </summary>
        public override System.String ToString() {
            if (isBlank()) {
                return "blank";
            }
            if (isContent()) {
                return new System.Text.StringBuilder().Append("content").Append("(").Append(asContent()).Append(")").ToString();
            }
            throw schema.runtime.err.SchemaException.err();
        }
        public virtual bool eq(genrap.reportschema.document.InitReportType obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Same variant and payloads equal by Equals; two blanks match because both payloads
            // are null.
            if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) {
                return true;
            }
            return false;
        }
        public override bool Equals(System.Object obj) {
            return obj is genrap.reportschema.document.InitReportType && this.eq(((genrap.reportschema.document.InitReportType)obj));
        }
        public override int GetHashCode() {
            if (hash == 0) {
                // The per-variant base is variant*(variant-79)+1601, so blank gets 1601 and
                // content gets 1*(-78)+1601 = 1523. Blank then XORs in the type constant, while
                // content XORs in its payload's hash. A result of 0 is replaced by the type
                // constant, which keeps the cache non-zero.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    h ^= ((value is System.String) ? ((System.String)value).GetHashCode() : ((System.Object)value).GetHashCode());
                }
                else {
                    h ^= 1845073886;
                }
                hash = h != 0 ? h : 1845073886;
            }
            return hash;
        }
        /// <summary>
        /// Runs ObjectImpl.clone, then returns a shallow copy that shares the payload reference.
        /// </summary>
        public new virtual System.Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
