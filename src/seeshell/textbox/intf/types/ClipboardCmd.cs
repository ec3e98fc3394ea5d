/*
 * Represents an immutable choice among copy, cut and paste. Each case is one shared instance built
 * once in a static field, so the factories never allocate. Equality and hashing use only the
 * integer tag, and ToString gives the lower-case name of the case.
 */
namespace seeshell.textbox.intf.types {
    using ocean.common;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ClipboardCmd : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH =  1141608420 ;
        private static readonly ClipboardCmd CONST_COPY = new ClipboardCmd(0);
        private static readonly ClipboardCmd CONST_CUT = new ClipboardCmd(1);
        private static readonly ClipboardCmd CONST_PASTE = new ClipboardCmd(2);
        /// <summary>
        /// Tag values: 0 copy, 1 cut, 2 paste.
        /// </summary>
        private readonly int variant;
        private  ClipboardCmd ( int variant )  {
            this.variant = variant;
        }
        public static ClipboardCmd createCopy ( )  {
            return CONST_COPY;
        }
        public static ClipboardCmd createCut ( )  {
            return CONST_CUT;
        }
        public static ClipboardCmd createPaste ( )  {
            return CONST_PASTE;
        }
        /// <summary>
        /// Accepts the three known tags and throws Err.errM for any other.
        /// </summary>
        public virtual void match ( )  {
            if ( isCopy() ) {
            }
            else if ( isCut() ) {
            }
            else if ( isPaste() ) {
            }
            else {
                throw Err.errM((object)this);
            }
        }
        public virtual bool isCopy ( )  {
            int result;
            if ( variant != 0) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        public virtual bool isCut ( )  {
            return ( variant == 1 ) ? true : false;
        }
        public virtual bool isPaste ( )  {
            return ( variant == 2 ) ? true : false;
        }
        public override string ToString ( )  {
            if ( isCopy() ) {
                return "copy";
            }
            if ( isCut() ) {
                return "cut";
            }
            if ( isPaste() ) {
                return "paste";
            }
            // Any tag other than 0, 1 or 2 ends here.
            throw SchemaException.err();
        }
        /// <summary>
        /// A null argument compares unequal; otherwise only the tags are compared.
        /// </summary>
        public virtual bool eq ( ClipboardCmd obj )  {
            if ( obj == null ) {
                return false;
            }
            return (variant == obj.variant);
        }
        public override bool Equals ( object obj )  {
            int result;
            // The type test rejects null and objects of other types before eq is called.
            if ( ! (obj is seeshell.textbox.intf.types.ClipboardCmd) || ! eq((seeshell.textbox.intf.types.ClipboardCmd)obj)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        public override int GetHashCode ( )  {
            // Addition binds tighter than XOR, so copy hashes to 1601 ^ 1141608420, cut to 1523 ^
            // 1141608420 and paste to 1447 ^ 1141608420. The value is recomputed on each call
            // rather than cached.
            return variant * (variant - 79) + 1601 ^ 1141608420;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone ( ) /* throws java.lang.CloneNotSupportedException */ {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
