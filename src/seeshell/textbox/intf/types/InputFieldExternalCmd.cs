/*
 * Tagged union of commands an input field hands outward: accept with a string, cancel with no
 * payload, and redraw, set blinking cursor, set focus, set content and clipboard, each with its
 * own payload type. The integer variant selects the case and value holds the payload. The factory
 * methods fix both, and each isX/asX pair checks the tag before casting value back. match and
 * matchUnpack test the seven cases in the same order and throw the error from Err.errM for any
 * other tag. Equality compares tag and payload, and the hash is cached the same way as in
 * InputFieldContent.
 */
namespace seeshell.textbox.intf.types {
    using schema.runtime.err;
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InputFieldExternalCmd : ImmObject {
        private const int TYPE_HASH = -502027297;
        private int hash;
        /// <summary>
        /// Single shared cancel instance. It is built with the one-argument constructor, so its
        /// value is null, and createCancel returns this same reference every time.
        /// </summary>
        private static readonly InputFieldExternalCmd CONST_CANCEL = new InputFieldExternalCmd(1);

        /// <summary>
        /// Case tag: 0 accept, 1 cancel, 2 redraw, 3 blinking cursor, 4 focus, 5 content, 6
        /// clipboard.
        /// </summary>
        private readonly int variant;
        /// <summary>
        /// Payload for the current case; null only for cancel.
        /// </summary>
        private readonly object value;

        private InputFieldExternalCmd(int variant) {
            this.hash = 0;
            this.variant = variant;
            value = null;
        }

        /// <summary>
        /// Every payload-carrying factory uses this constructor, so passing null to createAccept,
        /// createRedraw and the others fails this check.
        /// </summary>
        private InputFieldExternalCmd(int variant, object value) {
            this.hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static InputFieldExternalCmd createAccept(string value) {
            return new InputFieldExternalCmd(0, value);
        }

        public static InputFieldExternalCmd createCancel() {
            return CONST_CANCEL;
        }


        public static InputFieldExternalCmd createRedraw(seeshell.types.SSDrawCmds value) {
            return new InputFieldExternalCmd(2, value);
        }


        public static InputFieldExternalCmd createSetBlinkingCursor(seeshell.types.BlinkingCursor value) {
            return new InputFieldExternalCmd(3, value);
        }


        public static InputFieldExternalCmd createSetFocus(seeshell.types.ChangeFocus value) {
            return new InputFieldExternalCmd(4, value);
        }


        public static InputFieldExternalCmd createSetContent(InputFieldContent value) {
            return new InputFieldExternalCmd(5, value);
        }


        public static InputFieldExternalCmd createClip(seeshell.types.ClipboardExtCmd value) {
            return new InputFieldExternalCmd(6, value);
        }


        /// <summary>
        /// Builds the InputFieldContent first, so a null text or caret fails in
        /// InputFieldContent.create before any command exists.
        /// </summary>
        public static InputFieldExternalCmd mkSetContent(string text, InFdSel caret) {
            return createSetContent(InputFieldContent.create(text, caret));
        }

        public virtual bool isAccept() {
            return variant == 0;
        }

        /// <summary>
        /// Calling it on any other case fails the check instead of returning a value of the wrong
        /// type; the same guard comes first in every asX accessor.
        /// </summary>
        public virtual string asAccept() {
            SchemaException.ensure(isAccept());
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
        }

        public virtual bool isCancel() {
            return variant == 1;
        }

        public virtual bool isRedraw() {
            return variant == 2;
        }

        public virtual seeshell.types.SSDrawCmds asRedraw() {
            SchemaException.ensure(isRedraw());
            return (seeshell.types.SSDrawCmds)value;
        }

        public virtual bool isSetBlinkingCursor() {
            return variant == 3;
        }

        public virtual seeshell.types.BlinkingCursor asSetBlinkingCursor() {
            SchemaException.ensure(isSetBlinkingCursor());
            return (seeshell.types.BlinkingCursor)value;
        }

        public virtual bool isSetFocus() {
            return variant == 4;
        }

        public virtual seeshell.types.ChangeFocus asSetFocus() {
            SchemaException.ensure(isSetFocus());
            return (seeshell.types.ChangeFocus)value;
        }

        public virtual bool isSetContent() {
            return variant == 5;
        }

        public virtual InputFieldContent asSetContent() {
            SchemaException.ensure(isSetContent());
            return (InputFieldContent)value;
        }

        public virtual bool isClip() {
            return variant == 6;
        }

        public virtual seeshell.types.ClipboardExtCmd asClip() {
            SchemaException.ensure(isClip());
            return (seeshell.types.ClipboardExtCmd)value;
        }

        /// <summary>
        /// Tests the cases in tag order and returns on the first match. Getting past all seven
        /// means the tag lies outside 0 to 6, and the error is thrown.
        /// </summary>
        public virtual void match() {
            if (isAccept()) {
                return;
            }
            if (isCancel()) {
                return;
            }
            if (isRedraw()) {
                return;
            }
            if (isSetBlinkingCursor()) {
                return;
            }
            if (isSetFocus()) {
                return;
            }
            if (isSetContent()) {
                return;
            }
            if (isClip()) {
                return;
            }
            throw ocean.common.Err.errM(this);
        }

        /// <summary>
        /// Works like match, but calls the matching case's accessor, so its tag check and cast both
        /// run; the accessor's result is discarded. Cancel has no payload and simply returns.
        /// </summary>
        public virtual void matchUnpack() {
            if (isAccept()) {
                asAccept();
            }
            else {
                if (isCancel()) {
                    return;
                }
                if (isRedraw()) {
                    asRedraw();
                }
                else if (isSetBlinkingCursor()) {
                    asSetBlinkingCursor();
                }
                else if (isSetFocus()) {
                    asSetFocus();
                }
                else if (isSetContent()) {
                    asSetContent();
                }
                else if (isClip()) {
                    asClip();
                }
                else {
                    throw ocean.common.Err.errM(this);
                }
            }
        }

        public override string ToString() {
            if (isAccept()) {
                // Formats the case name with the payload in parentheses, so an accept of "ok"
                // prints accept(ok); cancel prints just cancel.
                return new java.lang.StringBuffer().append("accept(").append(asAccept()).append(")").ToString();
            }
            if (isCancel()) {
                return "cancel";
            }
            if (isRedraw()) {
                return new java.lang.StringBuffer().append("redraw(").append(asRedraw()).append(")").ToString();
            }
            if (isSetBlinkingCursor()) {
                return new java.lang.StringBuffer().append("setBlinkingCursor(").append(asSetBlinkingCursor()).append(")").ToString();
            }
            if (isSetFocus()) {
                return new java.lang.StringBuffer().append("setFocus(").append(asSetFocus()).append(")").ToString();
            }
            if (isSetContent()) {
                return new java.lang.StringBuffer().append("setContent(").append(asSetContent()).append(")").ToString();
            }
            if (isClip()) {
                return new java.lang.StringBuffer().append("clip(").append(asClip()).append(")").ToString();
            }
            throw SchemaException.err();
        }

        public virtual bool eq(InputFieldExternalCmd obj) {
            // Equal when the tags match and the payloads are either both null or equal by Equals.
            // The same reference short-circuits to true, and a null argument yields false.
            return obj != null && (this == obj || (variant == obj.variant && (value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))));
        }

        public override bool Equals(object obj) {
            if (!(obj is InputFieldExternalCmd)) {
                return false;
            }
            else {
                return eq((InputFieldExternalCmd)obj);
            }
        }

        public override int GetHashCode() {
            if (hash == 0) {
                // Seeds the hash from the tag: variant 0 gives 0*(0-79)+1601 = 1601, and variant 1
                // gives 1*(1-79)+1601 = 1523. A payload's hash is then XORed in, with string
                // hashing used for the accept text. Cancel has no payload and XORs in TYPE_HASH
                // instead. A result of 0 is replaced by TYPE_HASH, so the cache stays
                // distinguishable from not computed.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    int prev = h;
                    object val = value;
                    h = prev ^ ((val is string) ? StringImpl.hashCode((string)val) : ObjectImpl.hashCode(val));
                }
                else {
                    h ^= TYPE_HASH;
                }
                hash = (h != 0 ? h : TYPE_HASH);
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
