/*
 * An immutable value that places a text at integer coordinates with a font and a letterwise flag.
 * Instances come only from create or from the setters, which return a modified copy instead of
 * changing the receiver. Equality compares all five fields, using SSFont.eq for the font. The hash
 * is computed on first request and cached in the only non-readonly field.
 */
namespace seeshell.types{
    using System;
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class DrawText : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = unchecked((int)(-762246991));
        /// <summary>
        /// Cached hash, where 0 means not yet computed; GetHashCode never stores 0, so a computed
        /// value is never recomputed.
        /// </summary>
        private int hash;
        private readonly int x;
        private readonly int y;
        private readonly string text;
        private readonly SSFont font;
        private readonly bool letterwise;
        /// <summary>
        /// Private, so every instance passes through create or a setter, and each starts with hash
        /// 0.
        /// </summary>
        private DrawText(int x,int y,string text,SSFont font,bool letterwise){
            this.hash = 0;
            this.x = x;
            this.y = y;
            this.text = text;
            this.font = font;
            this.letterwise = letterwise;
        }
        /// <summary>
        /// Text and font must be non-null, and those checks go to SchemaException.ensure before the
        /// object is built.
        /// </summary>
        public static DrawText create(int x,int y,string text,SSFont font,bool letterwise){
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(!(text == (string)null));
            schema.runtime.err.SchemaException.ensure(!(font == (SSFont)null));
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawText(x, y, text, font, letterwise);
        }
        public virtual int getX(){
            return x;
        }
        public virtual int getY(){
            return y;
        }
        public virtual string getText(){
            return text;
        }
        public virtual SSFont getFont(){
            return font;
        }
        public virtual bool getLetterwise(){
            return letterwise;
        }
        /// <summary>
        /// Each setter copies the other four fields into a new instance, so callers must use the
        /// return value; for example, d.setX(5) leaves d unchanged.
        /// </summary>
        public virtual DrawText setX(int x){
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawText(x, y, text, font, letterwise);
        }
        public virtual DrawText setY(int y){
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawText(x, y, text, font, letterwise);
        }
        /// <summary>
        /// Only text and font are checked on replacement, because the copied fields already passed
        /// these checks when the receiver was built.
        /// </summary>
        public virtual DrawText setText(string text){
            schema.runtime.err.SchemaException.ensure(!(text == (string)null));
            return new DrawText(x, y, text, font, letterwise);
        }
        public virtual DrawText setFont(SSFont font){
            schema.runtime.err.SchemaException.ensure(!(font == (SSFont)null));
            return new DrawText(x, y, text, font, letterwise);
        }
        public virtual DrawText setLetterwise(bool letterwise){
            schema.runtime.err.SchemaException.ensure(true);
            return new DrawText(x, y, text, font, letterwise);
        }
        /// <summary>
        /// A null or non-DrawText argument fails the is test and yields false without calling eq.
        /// </summary>
        public override bool Equals(Object obj){
            return (obj is DrawText) && eq((DrawText)obj);
        }
        public virtual bool eq(DrawText obj){
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Identity has already returned true, so fields are compared in this order and the &&
            // stops at the first mismatch.
            return eqX(this, obj) && eqY(this, obj) && eqText(this, obj) && eqFont(this, obj) && eqLetterwise(this, obj);
        }
        private static bool eqX(DrawText o1,DrawText o2){
            {int v1 = o1.getX();
            int v2 = o2.getX();
            return (v1 == v2);
            }
        }
        private static bool eqY(DrawText o1,DrawText o2){
            {int v1 = o1.getY();
            int v2 = o2.getY();
            return (v1 == v2);
            }
        }
        private static bool eqText(DrawText o1,DrawText o2){
            {string v1 = o1.getText();
            string v2 = o2.getText();
            // Texts are compared by content with string.Equals, and the null branches make the
            // check tolerate null on either side.
            return v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
            }
        }
        private static bool eqFont(DrawText o1,DrawText o2){
            {SSFont v1 = o1.getFont();
            SSFont v2 = o2.getFont();
            // Fonts match by SSFont.eq, not by reference, so two distinct but equal fonts count as
            // equal.
            return v1 == null ? v2 == null : (v2 != null && v1.eq(v2));
            }
        }
        private static bool eqLetterwise(DrawText o1,DrawText o2){
            {bool v1 = o1.getLetterwise();
            bool v2 = o2.getLetterwise();
            return (v1 == v2);
            }
        }
        public override string ToString(){
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("{");
            sb.Append("x=");
            sb.Append(this.getX());
            sb.Append(", ");
            sb.Append("y=");
            sb.Append(this.getY());
            sb.Append(", ");
            sb.Append("text=");
            sb.Append(this.getText());
            sb.Append(", ");
            sb.Append("font=");
            // The cast selects the Append(object) overload, which writes the font's string form.
            sb.Append((System.Object)(this.getFont()));
            sb.Append(", ");
            sb.Append("letterwise=");
            sb.Append(this.getLetterwise() ? "true" : "false");
            sb.Append("}");
            return (sb.ToString());
        }
        public override int GetHashCode(){
            // Each field is offset by its own constant and XORed into TYPE_HASH; letterwise
            // contributes one of two fixed constants, chosen by the flag.
            if (hash == 0) {
                int hashCode = TYPE_HASH;
                hashCode ^= this.x + unchecked((int)(-874699480));
                hashCode ^= this.y + unchecked((int)(-874699479));
                hashCode ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.text) + unchecked((int)(-605642115));
                hashCode ^= this.font.GetHashCode() + unchecked((int)(-606049889));
                hashCode ^= (!this.letterwise ? unchecked((int)(833129701)) : unchecked((int)(-833129702)));
                // A result of exactly 0 is replaced by TYPE_HASH, so that 0 stays reserved as the
                // not-computed marker.
                this.hash = hashCode != 0 ? hashCode : TYPE_HASH;
            }
            return (this.hash);
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone(){
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
