/*
 * Represents a command value with four variants: closeDialog and browseImageFilePath carry no
 * data, createResult carries a BackgroundStyle, and checkImageFilePathCorrect carries a string.
 * The two data-free variants are shared instances, while the two carrying data are built on each
 * call through a constructor that checks the payload is not null. Callers test the case with an
 * is-method and then read the payload with the matching as-method, which checks the variant
 * through ensure. match and matchUnpack walk the same four cases. Equality and the lazily cached
 * hash both combine the variant with the payload.
 */
using genrap.reportschema.document;

namespace genrap.ui.appLogic.mgrs.backgrounds.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class BackgroundStyleExtCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -2058962372;
    
        /// <summary>
        /// Cached hash code, 0 until first computed.
        /// </summary>
        private int hash;
        
        /// <summary>
        /// Variants 0 and 3 carry no payload, so one shared instance each is enough; variants 1 and
        /// 2 are created anew by their create methods.
        /// </summary>
        private static readonly BackgroundStyleExtCmd CONST_CLOSEDIALOGEXTCMD = new BackgroundStyleExtCmd(0);
        
        private static readonly BackgroundStyleExtCmd CONST_BROWSEIMAGEFILEPATHEXTCMD = new BackgroundStyleExtCmd(3);
        
        private readonly int variant;
        
        /// <summary>
        /// Payload: a BackgroundStyle for variant 1, a string for variant 2, null for variants 0
        /// and 3.
        /// </summary>
        private readonly object value;
        
        private BackgroundStyleExtCmd(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }
        
        /// <summary>
        /// Used only by the two payload variants; the ensure call checks the payload is not null,
        /// so a null value is left for variants 0 and 3.
        /// </summary>
        private BackgroundStyleExtCmd(int variant, object value) {
            this.hash = 0;
            schema.runtime.err.SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        
        public static BackgroundStyleExtCmd createCloseDialogExtCmd() {
            return CONST_CLOSEDIALOGEXTCMD;
        }
        
        public static BackgroundStyleExtCmd createCreateResultExtCmd(BackgroundStyle value) {
            return new BackgroundStyleExtCmd(1, value);
        }
        
        public static BackgroundStyleExtCmd createCheckImageFilePathCorrectExtCmd(string value) {
            return new BackgroundStyleExtCmd(2, value);
        }
        
        public static BackgroundStyleExtCmd createBrowseImageFilePathExtCmd() {
            return CONST_BROWSEIMAGEFILEPATHEXTCMD;
        }
        
        public virtual bool isCloseDialogExtCmd() {
            return variant == 0;
        }
        
        public virtual bool isCreateResultExtCmd() {
            return variant == 1;
        }
        
        /// <summary>
        /// The ensure check on the variant runs before the cast to BackgroundStyle.
        /// </summary>
        public virtual BackgroundStyle asCreateResultExtCmd() {
            schema.runtime.err.SchemaException.ensure(isCreateResultExtCmd());
            return (BackgroundStyle)value;
        }
        
        public virtual bool isCheckImageFilePathCorrectExtCmd() {
            return variant == 2;
        }
        
        /// <summary>
        /// Converts the payload with VerifierFix.genCastToString, checks through ensure that this
        /// is variant 2, and then returns the converted string.
        /// </summary>
        public virtual string asCheckImageFilePathCorrectExtCmd() {
            string result =
             com.ms.vjsharp.lang.VerifierFix.genCastToString(
                                                               value);
            schema.runtime.err.SchemaException.ensure(
                                isCheckImageFilePathCorrectExtCmd());
            return result;
        }
        
        public virtual bool isBrowseImageFilePathExtCmd() {
            return variant == 3;
        }
        
        public virtual void match() {
            if (isCloseDialogExtCmd()) {
            } else if (isCreateResultExtCmd()) {
            } else if (isCheckImageFilePathCorrectExtCmd()) {
            } else if (!isBrowseImageFilePathExtCmd()) {
                throw ocean.common.Err.errM((object)this);
            }
        }
        
        /// <summary>
        /// Follows the same cases as match, but for each payload variant it also calls the
        /// accessor, so that variant's ensure check and conversion run; the extracted values are
        /// discarded.
        /// </summary>
        public virtual void matchUnpack() {
            if (isCloseDialogExtCmd()) {
            } else if (isCreateResultExtCmd()) {
                asCreateResultExtCmd();
            } else if (isCheckImageFilePathCorrectExtCmd()) {
                asCheckImageFilePathCorrectExtCmd();
            } else if (!isBrowseImageFilePathExtCmd()) {
                throw ocean.common.Err.errM((object)this);
            }
        }
        
        /// <summary>
        /// Data-free variants print their bare names; payload variants wrap the payload's text, as
        /// in checkImageFilePathCorrectExtCmd(somePath).
        /// </summary>
        public  override string ToString() {
            if (isCloseDialogExtCmd()) {
                return "closeDialogExtCmd";
            } else if (isCreateResultExtCmd()) {
                java.lang.StringBuffer text = new java.lang.StringBuffer();
                text.append("createResultExtCmd(");
                text.append((object)this.asCreateResultExtCmd());
                text.append(")");
                return text.ToString();
            } else if (isCheckImageFilePathCorrectExtCmd()) {
                java.lang.StringBuffer text = new java.lang.StringBuffer();
                text.append("checkImageFilePathCorrectExtCmd(");
                text.append(this.asCheckImageFilePathCorrectExtCmd());
                text.append(")");
                return text.ToString();
            } else if (isBrowseImageFilePathExtCmd()) {
                return "browseImageFilePathExtCmd";
            } else {
                throw schema.runtime.err.SchemaException.err();
            };
        }
        
        public virtual bool eq(BackgroundStyleExtCmd obj) {
            if (obj == null) {
                return false;
            } else if ((object)this == (object)obj) {
                return true;
            } else {
                // The variants must match and the payloads are compared with Equals, with a null
                // on either side handled first; for variants 0 and 3 both values are null, so the
                // variant alone decides.
                return this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
            };
        }
        
        public  override bool Equals(object obj) {
            return obj is BackgroundStyleExtCmd && eq((BackgroundStyleExtCmd)obj);
        }
        
        public  override int GetHashCode() {
            if (hash == 0) {
                // Base value from the variant: 1601 for variant 0, 1523 for 1, 1447 for 2 and 1373
                // for 3.
                int result = variant * (variant - 79) + 1601;
                if (value != null) {
                    object hashedValue = value;
                    // A string payload is hashed through StringImpl.hashCode and any other payload
                    // through ObjectImpl.hashCode, and the result is XORed into the base.
                    result ^= !(hashedValue is string) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(
                                                           hashedValue) : com.ms.vjsharp.lang.StringImpl.hashCode(
                                                                              (string)hashedValue);
                } else {
                    // Data-free variants mix in TYPE_HASH instead; for example, closeDialog gives
                    // 1601 ^ TYPE_HASH.
                    result ^= TYPE_HASH;
                }
                // A result of 0 is replaced by TYPE_HASH so the cache test above can keep treating
                // 0 as not yet computed.
                hash = result != 0 ? result : TYPE_HASH;
            }
            return hash;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public  virtual object MemberwiseClone() {
            // Runs ObjectImpl.clone first, then returns a shallow copy that shares the payload
            // reference and keeps the cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
