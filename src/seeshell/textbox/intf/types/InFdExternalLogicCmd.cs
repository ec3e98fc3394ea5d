/*
 * Represents an immutable command in one of three cases: set content with an InputFieldContent,
 * accept with a string, or clip with a ClipboardExtCmd. Each case stores its payload in a single
 * object field behind an integer tag and requires that payload to be non-null. Callers test the
 * case with isSetContent, isAccept or isClip, then read it with the matching as method, which
 * fails its check on the wrong case. Equality compares tag and payload, and the hash is cached
 * after the first computation.
 */
namespace seeshell.textbox.intf.types {
    using System;
    using ocean.common;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InFdExternalLogicCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH =  208614634 ;
        /// <summary>
        /// Cached hash, zero until first computed.
        /// </summary>
        private int hash;
        /// <summary>
        /// Tag values: 0 set content, 1 accept, 2 clip.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        /// <summary>
        /// Every factory passes through here, so a null payload is rejected for all three cases.
        /// </summary>
        private  InFdExternalLogicCmd ( int variant, object value )  {
            hash = 0;
            int hasValue;
            if ( value == null ) {
                hasValue = 0;
            }
            else {
                hasValue = 1;
            }
            SchemaException.ensure(1 == hasValue);
            this.variant = variant;
            this.value = value;
        }
        public static InFdExternalLogicCmd createSetContent ( seeshell.textbox.intf.types.InputFieldContent value )  {
            return new InFdExternalLogicCmd(0, value);
        }
        public static InFdExternalLogicCmd createAccept ( string value )  {
            return new InFdExternalLogicCmd(1, value);
        }
        public static InFdExternalLogicCmd createClip ( seeshell.types.ClipboardExtCmd value )  {
            return new InFdExternalLogicCmd(2, value);
        }
        /// <summary>
        /// Convenience factory that first builds the InputFieldContent from text and caret, then
        /// wraps it as a set-content command.
        /// </summary>
        public static InFdExternalLogicCmd mkSetContent ( string text, InFdSel caret )  {
            return createSetContent(InputFieldContent.create(text, caret));
        }
        public virtual bool isSetContent ( )  {
            int result;
            if ( variant != 0) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        public virtual seeshell.textbox.intf.types.InputFieldContent asSetContent ( )  {
            SchemaException.ensure(isSetContent());
            return (seeshell.textbox.intf.types.InputFieldContent)value;
        }
        public virtual bool isAccept ( )  {
            return ( variant == 1 ) ? true : false;
        }
        public virtual string asAccept ( )  {
            SchemaException.ensure(isAccept());
            // After confirming the accept case, returns the payload as a string through
            // VerifierFix.genCastToString.
            return com.ms.vjsharp.lang.VerifierFix.genCastToString(value);
        }
        public virtual bool isClip ( )  {
            return ( variant == 2 ) ? true : false;
        }
        public virtual seeshell.types.ClipboardExtCmd asClip ( )  {
            SchemaException.ensure(isClip());
            return (seeshell.types.ClipboardExtCmd)value;
        }
        public virtual void match ( )  {
            if ( isSetContent() ) {
            }
            else if ( isAccept() ) {
            }
            else if ( isClip() ) {
            }
            else {
                throw Err.errM((object)this);
            }
        }
        /// <summary>
        /// Like match, but it also calls the matching as method to run its check and cast; the
        /// returned value is not kept.
        /// </summary>
        public virtual void matchUnpack ( )  {
            if ( isSetContent() ) {
                asSetContent();
            }
            else if ( isAccept() ) {
                asAccept();
            }
            else if ( isClip() ) {
                asClip();
            }
            else {
                throw Err.errM((object)this);
            }
        }
        /// <summary>
        /// Produces setContent(...), accept(...) or clip(...) with the payload's own text inside;
        /// for example, an accept of "ok" prints as accept(ok).
        /// </summary>
        public override string ToString ( )  {
            if ( isSetContent() ) {
                return new System.Text.StringBuilder("setContent(").Append(asSetContent()).Append(")").ToString();
            }
            if ( isAccept() ) {
                return new System.Text.StringBuilder("accept(").Append(asAccept()).Append(")").ToString();
            }
            if ( isClip() ) {
                return new System.Text.StringBuilder("clip(").Append(asClip()).Append(")").ToString();
            }
            // Reached only for a tag outside 0 to 2.
            throw SchemaException.err();
        }
        /// <summary>
        /// Equal when the tags match and the payloads match by Equals, so two separate accept("a")
        /// instances are equal.
        /// </summary>
        public virtual bool eq ( InFdExternalLogicCmd obj )  {
            if ( obj == null ) {
                return false;
            }
            if ( this == obj ) {
                return true;
            }
            int result = 0;
            if ( variant == obj.variant ) {
                int sameValue;
                if ( value == null ) {
                    if ( obj.value != null ) {
                        sameValue = 0;
                    }
                    else {
                        sameValue = 1;
                    }
                }
                else if ( obj.value == null || ! value.Equals(obj.value)) {
                    sameValue = 0;
                }
                else {
                    sameValue = 1;
                }
                result = sameValue;
            }
            return ( 0 != result) ? true : false;
        }
        public override bool Equals ( object obj )  {
            int result;
            if ( ! (obj is seeshell.textbox.intf.types.InFdExternalLogicCmd) || ! eq((seeshell.textbox.intf.types.InFdExternalLogicCmd)obj)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        public override int GetHashCode ( )  {
            if ( hash == 0) {
                // The tag seeds the hash as variant*(variant-79)+1601, giving 1601, 1523 and 1447
                // for tags 0, 1 and 2.
                int code = variant * (variant - 79) + 1601;
                if ( value != null ) {
                    int previous = code;
                    object val = value;
                    // String payloads use StringImpl.hashCode and other payloads use
                    // ObjectImpl.hashCode, and the result is XORed with the tag seed.
                    code = previous ^ ((! (val is string)) ? com.ms.vjsharp.lang.ObjectImpl.hashCode(val) : com.ms.vjsharp.lang.StringImpl.hashCode((string)val));
                }
                else {
                    code = code ^ 208614634;
                }
                // A zero result is replaced by the type constant so the cache cannot be left at
                // zero.
                hash = ( code != 0) ? code : 208614634;
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        public virtual object MemberwiseClone ( ) /* throws java.lang.CloneNotSupportedException */ {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
