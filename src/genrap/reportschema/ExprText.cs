/*
 * Holds an immutable pair of an id string and a text string, both required to be non-null.
 * Instances come only from create or from the two setters, each of which checks its argument and
 * builds a fresh object instead of changing the receiver. Equality compares both strings by value.
 * The hash code is computed on first request and then cached in a field.
 */
using System;
using java.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.reportschema {
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ExprText : ImmObject {
        const int TYPE_HASH = -1859529502;

        /// <summary>
        /// Cached hash; zero means it has not been computed yet.
        /// </summary>
        int hash;

        readonly string id;

        readonly string text;

        ExprText(string id, string text) {
            this.hash = 0;
            this.id = id;
            this.text = text;
        }

        /// <summary>
        /// Rejects a null id or text through SchemaException.ensure before building, so every
        /// instance carries two non-null strings.
        /// </summary>
        public static ExprText create(string id, string text) {
            SchemaException.ensure(id != null);
            SchemaException.ensure(text != null);
            return new ExprText(id, text);
        }

        public virtual string getId() {
            return this.id;
        }

        public virtual string getText() {
            return this.text;
        }

        /// <summary>
        /// Returns a new instance with the given id and the current text; the receiver keeps its
        /// old id.
        /// </summary>
        public virtual ExprText setId(string id) {
            SchemaException.ensure(id != null);
            return new ExprText(id, this.text);
        }

        public virtual ExprText setText(string text) {
            SchemaException.ensure(text != null);
            return new ExprText(this.id, text);
        }

        public override bool Equals(object obj) {
            return obj is ExprText && this.eq((ExprText) obj);
        }

        /// <summary>
        /// Checks for the same instance first, then compares id and text by value; a null argument
        /// gives false rather than an exception.
        /// </summary>
        public virtual bool eq(ExprText obj) {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            return eqId(this, obj) && eqText(this, obj);
        }

        static bool eqId(ExprText o1, ExprText o2) {
            string id1 = o1.getId();
            string id2 = o2.getId();
            return (id1 == null) ? (id2 == null) : id1.Equals((object) id2);
        }

        static bool eqText(ExprText o1, ExprText o2) {
            string text1 = o1.getText();
            string text2 = o2.getText();
            return (text1 == null) ? (text2 == null) : text1.Equals((object) text2);
        }

        public override string ToString() {
            StringBuffer b = new StringBuffer();
            b.append("{");
            b.append("id=");
            b.append(this.getId());
            b.append(", ");
            b.append("text=");
            b.append(this.getText());
            b.append("}");
            return b.ToString();
        }

        /// <summary>
        /// Starts from TYPE_HASH and XORs in each string's hash plus its own fixed offset, so
        /// swapping id and text usually changes the result. If the mix comes out as 0, TYPE_HASH is
        /// stored instead, because a stored 0 would read as "not computed" and force a recompute on
        /// every call.
        /// </summary>
        public override int GetHashCode() {
            if (this.hash == 0) {
                int h = TYPE_HASH;
                h ^= StringImpl.hashCode(this.id) + -1345880469;
                h ^= StringImpl.hashCode(this.text) + -605642115;
                this.hash = h != 0 ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(0x408005)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
