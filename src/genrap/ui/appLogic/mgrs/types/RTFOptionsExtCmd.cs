/*
 * Represents one of five commands from the RTF options dialog as an immutable tagged value, where
 * an int variant selects the command and an optional payload object carries its data. Variants 0
 * (close dialog) and 2 (browse file path) carry nothing and are shared singletons. Variant 1
 * carries an RTFComplexOptions, and variants 3 and 4 carry a boxed boolean. Callers test a command
 * with an is* method and then read its payload with the matching as* method, which checks the
 * variant first.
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
    /// Ast: RTFOptionsExtCmd
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class RTFOptionsExtCmd : ImmObject {
        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private const int TYPE_HASH = 0x4dae03b3;
        private int hash;
        /// <summary>
        /// Payload-less variants are created once and reused, so their factories always return the
        /// same instance.
        /// </summary>
        private static readonly RTFOptionsExtCmd CONST_CLOSEDIALOGEXTCMD = new RTFOptionsExtCmd(0);
        private static readonly RTFOptionsExtCmd CONST_BROWSEFILEPATHEXTCMD = new RTFOptionsExtCmd(2);
        /// <summary>
        /// 0 is close dialog, 1 create result, 2 browse file path, 3 set WMF and 4 set high-res.
        /// Each is* method compares against one of these numbers.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Null exactly for variants 0 and 2. The two-argument constructor rejects null, so
        /// variants 1, 3 and 4 always hold a payload.
        /// </summary>
        private readonly Object value;

        private RTFOptionsExtCmd(int variant) {
            this.hash = 0;
            this.variant = variant;
            this.value = null;
        }

        private RTFOptionsExtCmd(int variant, Object value) {
            this.hash = 0;
            SchemaException.ensure(!(value == null));
            this.variant = variant;
            this.value = value;
        }

        public static RTFOptionsExtCmd createCloseDialogExtCmd() {
            return RTFOptionsExtCmd.CONST_CLOSEDIALOGEXTCMD;
        }

        public static RTFOptionsExtCmd createCreateResultExtCmd(RTFComplexOptions value) {
            return new RTFOptionsExtCmd(1, value);
        }

        public static RTFOptionsExtCmd createBrowseFilePathExtCmd() {
            return RTFOptionsExtCmd.CONST_BROWSEFILEPATHEXTCMD;
        }

        public static RTFOptionsExtCmd createSetWmfExtCmd(bool value) {
            // The flag is boxed as a java.lang.Boolean so it fits the shared object payload;
            // asSetWmfExtCmd unboxes it again.
            return new RTFOptionsExtCmd(3, new java.lang.Boolean(value));
        }

        public static RTFOptionsExtCmd createSetHighResExtCmd(bool value) {
            return new RTFOptionsExtCmd(4, new java.lang.Boolean(value));
        }

        /// <summary>
        /// Builds the options from the three values and wraps them as a create-result command.
        /// </summary>
        public static RTFOptionsExtCmd mkCreateResultExtCmd(String fileName, bool highResPic, bool wmf) {
            return RTFOptionsExtCmd.createCreateResultExtCmd(RTFComplexOptions.create(fileName, highResPic, wmf));
        }

        public virtual bool isCloseDialogExtCmd() {
            return (this.variant == 0);
        }

        public virtual bool isCreateResultExtCmd() {
            return (this.variant == 1);
        }

        public virtual RTFComplexOptions asCreateResultExtCmd() {
            // Calling an as* method on the wrong variant fails this check instead of returning a
            // mis-cast payload.
            SchemaException.ensure(this.isCreateResultExtCmd());
            return ((RTFComplexOptions) this.value);
        }

        public virtual bool isBrowseFilePathExtCmd() {
            return (this.variant == 2);
        }

        public virtual bool isSetWmfExtCmd() {
            return (this.variant == 3);
        }

        public virtual bool asSetWmfExtCmd() {
            SchemaException.ensure(this.isSetWmfExtCmd());
            return ((java.lang.Boolean) this.value).booleanValue();
        }

        public virtual bool isSetHighResExtCmd() {
            return (this.variant == 4);
        }

        public virtual bool asSetHighResExtCmd() {
            SchemaException.ensure(this.isSetHighResExtCmd());
            return ((java.lang.Boolean) this.value).booleanValue();
        }

        /// <summary>
        /// Only checks that the variant is one of the five known ones; any other value reaches
        /// Err.errM and throws.
        /// </summary>
        public virtual void match() {
            if (this.isCloseDialogExtCmd()) {
                return;
            } else if (this.isCreateResultExtCmd()) {
                return;
            } else if (this.isBrowseFilePathExtCmd()) {
                return;
            } else if (this.isSetWmfExtCmd()) {
                return;
            } else if (this.isSetHighResExtCmd()) {
                return;
            } else {
                throw Err.errM(this);
            }
        }

        /// <summary>
        /// Unlike match, this also calls the payload accessor for each variant that has a payload,
        /// so that accessor's variant check and cast run.
        /// </summary>
        public virtual void matchUnpack() {
            if (this.isCloseDialogExtCmd()) {
                return;
            } else if (this.isCreateResultExtCmd()) {
                this.asCreateResultExtCmd();
                return;
            } else if (this.isBrowseFilePathExtCmd()) {
                return;
            } else if (this.isSetWmfExtCmd()) {
                this.asSetWmfExtCmd();
                return;
            } else if (this.isSetHighResExtCmd()) {
                this.asSetHighResExtCmd();
                return;
            } else {
                throw Err.errM(this);
            }
        }

        public override string ToString() {
            if (this.isCloseDialogExtCmd()) {
                return "closeDialogExtCmd";
            } else if (this.isCreateResultExtCmd()) {
                return new java.lang.StringBuffer().append(((Object) "createResultExtCmd(")).append(this.asCreateResultExtCmd()).append(((Object) ")")).ToString();
            } else if (this.isBrowseFilePathExtCmd()) {
                return "browseFilePathExtCmd";
            } else if (this.isSetWmfExtCmd()) {
                return new java.lang.StringBuffer().append(((Object) "setWmfExtCmd(")).append(this.asSetWmfExtCmd()).append(((Object) ")")).ToString();
            } else if (this.isSetHighResExtCmd()) {
                return new java.lang.StringBuffer().append(((Object) "setHighResExtCmd(")).append(this.asSetHighResExtCmd()).append(((Object) ")")).ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(RTFOptionsExtCmd obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            if (this.variant == obj.variant) {
                // For variants 0 and 2 both values are null, so the commands compare equal.
                // Otherwise payloads are compared with Equals; for example, two setWmfExtCmd(true)
                // values built separately are equal.
                return ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value)));
            }
            return false;
        }

        public override bool Equals(object obj) {
            return ((obj is RTFOptionsExtCmd) && this.eq(((RTFOptionsExtCmd) obj)));
        }

        public override int GetHashCode() {
            if (this.hash == 0) {
                // The seed depends only on the variant: variant 1 gives 1*(1-79)+1601 = 1523 and
                // variant 3 gives 1373. The payload's hash is then XORed in; payload-less variants
                // XOR in TYPE_HASH instead.
                int h = this.variant * (this.variant - 79) + 1601;
                if (this.value != null) {
                    h = (h ^ ((this.value is string) ? StringImpl.hashCode((string) this.value) : ObjectImpl.hashCode(this.value)));
                } else {
                    h = (h ^ TYPE_HASH);
                }
                // A computed 0 is replaced by TYPE_HASH so the zero test above keeps meaning "not
                // yet computed".
                this.hash = ((h == 0) ? TYPE_HASH : h);
            }
            return this.hash;
        }
    }
}
