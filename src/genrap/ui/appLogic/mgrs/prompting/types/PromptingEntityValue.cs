/*
 * Holds an entity's primary key combination together with its display text as an immutable value.
 * Both parts are checked non-null on create and by each setter, and each setter returns a copy
 * with one field replaced. Equality compares the key with its eq method and the text by content,
 * and the hash is computed once and then cached.
 */
using System.Runtime.CompilerServices;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using schema.runtime.err;


namespace genrap.ui.appLogic.mgrs.prompting.types {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class PromptingEntityValue : schema.runtime.datatypes.ImmObject {
        private const int TYPE_HASH = -615927664;

        /// <summary>
        /// Cached hash code, where zero means it has not been computed yet.
        /// </summary>
        private int hash;
        private readonly PrimaryKeyCombination value;
        private readonly string text;

        private PromptingEntityValue(PrimaryKeyCombination value, string text) {
            
            hash = 0;
            
            this.value = value;
            this.text = text;
            return;
        }

        public static PromptingEntityValue create(PrimaryKeyCombination value, string text) {
            SchemaException.ensure(value != null);
            SchemaException.ensure(text != null);
            return new PromptingEntityValue(value, text);
        }

        public virtual PrimaryKeyCombination getValue() {
            return value;
        }

        public virtual string getText() {
            return text;
        }

        /// <summary>
        /// Returns a new instance that keeps the current text; the receiver itself is left
        /// unchanged.
        /// </summary>
        public virtual PromptingEntityValue setValue(PrimaryKeyCombination value) {
            SchemaException.ensure(value != null);
            return new PromptingEntityValue(value, text);
        }

        public virtual PromptingEntityValue setText(string text) {
            SchemaException.ensure(text != null);
            return new PromptingEntityValue(value, text);
        }

        public override bool Equals(object obj) {
            return obj is PromptingEntityValue && eq((PromptingEntityValue)obj);
        }

        public virtual bool eq(PromptingEntityValue obj) {
            if (obj == null) {
                return false;
            }
            // Returns early on identity; otherwise both the key and the text must match.
            return (this == obj) || (eqValue(this, obj) && eqText(this, obj));
        }

        private static bool eqValue(PromptingEntityValue o1, PromptingEntityValue o2) {
            return (o1.getValue() == null) ? o2.getValue() == null : ((o2.getValue() != null) && o1.getValue().eq(o2.getValue()));
        }

        private static bool eqText(PromptingEntityValue o1, PromptingEntityValue o2) {
            return (o1.getText() == null) ? o2.getText() == null : (o2.getText() != null && StringImpl.equals(o1.getText(), o2.getText()));
        }

        /// <summary>
        /// Renders as {value=..., text=...}, using the key's own string form.
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("value=");
            sb.append(this.getValue());
            sb.append(", ");
            sb.append("text=");
            sb.append(this.getText());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int h = TYPE_HASH;

                // Each field's hash gets its own offset before it is XORed into TYPE_HASH, and a
                // zero result is replaced by TYPE_HASH so the cache stays meaningful.
                h ^= value.GetHashCode() + -1593319903;
                h ^= StringImpl.hashCode(text) + -605642115;

                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }
    }
}
