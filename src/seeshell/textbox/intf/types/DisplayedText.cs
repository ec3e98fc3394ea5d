/*
 * Holds an immutable text string paired with a start index. A null string is refused at creation
 * and in setText, while the index is left unchecked. Setters return new instances, eq compares
 * both fields, and the hash is computed once and cached. ToString shows both fields, for example
 * {text=abc, startIndex=2}.
 */
namespace seeshell.textbox.intf.types {
    using ocean.common;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DisplayedText : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH =  -510816882 ;
        /// <summary>
        /// Cached hash, zero until the first GetHashCode call.
        /// </summary>
        private int hash;
        private readonly string text;
        private readonly int startIndex;
        private  DisplayedText ( string text, int startIndex )  {
            hash = 0;
            this.text = text;
            this.startIndex = startIndex;
        }
        /// <summary>
        /// Ensures text is non-null; the second check always passes, so startIndex may be any int,
        /// including a negative one.
        /// </summary>
        public static DisplayedText create ( string text, int startIndex )  {
            int hasText;
            if ( text == null ) {
                hasText = 0;
            }
            else {
                hasText = 1;
            }
            SchemaException.ensure(1 == hasText);
            SchemaException.ensure(true);
            return new DisplayedText(text, startIndex);
        }
        public virtual string getText ( )  {
            return text;
        }
        public virtual int getStartIndex ( )  {
            return startIndex;
        }
        /// <summary>
        /// Applies the same non-null rule as create and keeps the current startIndex.
        /// </summary>
        public virtual DisplayedText setText ( string text )  {
            int hasText;
            if ( text == null ) {
                hasText = 0;
            }
            else {
                hasText = 1;
            }
            SchemaException.ensure(1 == hasText);
            return new DisplayedText(text, startIndex);
        }
        /// <summary>
        /// Keeps the current text, which is already non-null.
        /// </summary>
        public virtual DisplayedText setStartIndex ( int startIndex )  {
            SchemaException.ensure(true);
            return new DisplayedText(text, startIndex);
        }
        public override bool Equals ( object obj )  {
            int result;
            if ( ! (obj is seeshell.textbox.intf.types.DisplayedText) || ! eq((seeshell.textbox.intf.types.DisplayedText)obj)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        /// <summary>
        /// Reference equality short-circuits; otherwise text must match by string content and
        /// startIndex by value.
        /// </summary>
        public virtual bool eq ( DisplayedText obj )  {
            if ( obj == null ) {
                return false;
            }
            if ( this == obj ) {
                return true;
            }
            int result;
            if ( ! eqText(this, obj) || ! eqStartIndex(this, obj)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        /// <summary>
        /// Two nulls count as equal and one null as unequal; two non-null strings are compared with
        /// StringImpl.equals.
        /// </summary>
        private static bool eqText ( DisplayedText o1, DisplayedText o2 )  {
            string first = o1.getText();
            string second = o2.getText();
            int result;
            if ( first == null ) {
                if ( second != null) {
                    result = 0;
                }
                else {
                    result = 1;
                }
            }
            else if ( second == null || ! com.ms.vjsharp.lang.StringImpl.equals(first, (object)second)) {
                result = 0;
            }
            else {
                result = 1;
            }
            return 1 == result;
        }
        private static bool eqStartIndex ( DisplayedText o1, DisplayedText o2 )  {
            int first = o1.getStartIndex();
            int second = o2.getStartIndex();
            return (first == second);
        }
        public override string ToString ( )  {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("{");
            builder.Append("text=");
            builder.Append(getText());
            builder.Append(", ");
            builder.Append("startIndex=");
            builder.Append(getStartIndex());
            builder.Append("}");
            return builder.ToString();
        }
        public override int GetHashCode ( )  {
            if ( hash == 0) {
                int code = -510816882;
                // The constant is added to the text's hash before the XOR, since + binds tighter
                // than ^. Text is non-null here because create and setText reject null.
                code = code ^ com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
                // The start index is offset by its own constant and XORed in the same way, so
                // equal text at different start indices usually hashes differently.
                code = code ^ startIndex + 606864096;
                // A zero result is replaced by the type constant so the cached value is never
                // mistaken for uncomputed.
                hash = ( code != 0) ? code : -510816882;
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
