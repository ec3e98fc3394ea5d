/*
 * Holds a single required text value as an immutable object, built through create and replaced
 * through setText, each of which rejects null. Equality and hashing both depend only on the text.
 * The hash is computed once and cached.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
//'Cell' input type file
namespace ZennoRio.types {
    public class Cell : ImmObject {
        const int TYPE_HASH = 2096514;
        int hash = 0;
        /// <summary>
        /// The following proprties are guaranteed to be non-null:
        /// <ul>
        /// <li>text</li>
        /// </ul>
        /// </summary>
        readonly String text;
        Cell(String text) {
            this.text = text;
        }
        /// <summary>
        /// Operator `mk` constructor.
        /// </summary>
        public static Cell create(String text) {
            SchemaException.ensure(text != null);
            return new Cell(text);
        }
        public virtual String getText() { return text; }
        /// <summary>
        /// Returns a value in which the text field is
        /// updated with the provided parameter value.
        /// </summary>
        public virtual Cell setText(String text) {
            SchemaException.ensure(text != null);
            // Builds a new Cell instead of changing this one, so existing references keep the old
            // text.
            return new Cell(text);
        }
        public override bool Equals(Object obj) {
            return (obj is Cell) && eq((Cell)obj);
        }
        public virtual bool eq(Cell obj) {
            if (obj == null) return false;
            if (this == (Object)obj) return true;
            return
                eqText(this, obj);
        }
        /// <summary>
        /// Compares the two texts with StringImpl.equals; the null branches matter only if a null
        /// text got in, which create and setText prevent.
        /// </summary>
        static bool eqText(Cell o1, Cell o2) {
            String v1 = o1.getText();
            String v2 = o2.getText();
            return
                v1 == null ? v2 == null : (v2 != null && StringImpl.equals(v1, v2));
        }
        /// <summary>
        /// Renders as {text=...}.
        /// </summary>
        public override String ToString() {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("text");
            sb.append("=");
            sb.append(getText());
            sb.append("}");
            return sb.ToString();
        }
        public override int GetHashCode() {
            // Caches the first computed value; a zero result is stored as TYPE_HASH so that zero
            // can keep meaning not yet computed.
            if (hash == 0) {
                int r = TYPE_HASH;
                r = r ^ (StringImpl.hashCode(this.text) + -605642115);
                hash = r == 0 ? TYPE_HASH : r;
            }
            return hash;
        }
        [JavaFlags(4227077)]
        public new virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
