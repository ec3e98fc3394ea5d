/*
 * Immutable pair of a text string and an InFdSel caret, both required to be non-null by create,
 * setText and setCaret. The setters return new instances that copy the field left untouched, so an
 * existing value never changes. Equality compares text by string content and caret through
 * InFdSel.eq. The hash code is computed once and cached in the hash field.
 */
namespace seeshell.textbox.intf.types
{

    using schema.runtime.err;
    using java.lang;
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using schema.runtime.datatypes;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InputFieldContent : ImmObject
    {
        private const int TYPE_HASH = -722040087;
        /// <summary>
        /// Cached hash code, where 0 means not yet computed; that is why GetHashCode never stores
        /// 0.
        /// </summary>
        private int hash;
        private readonly string text;
        private readonly InFdSel caret;

        /// <summary>
        /// Performs no checks; create and the setters enforce non-null arguments before calling it.
        /// </summary>
        private InputFieldContent(string text, InFdSel caret)
        {
            this.hash = 0;
            this.text = text;
            this.caret = caret;
        }

        public static InputFieldContent create(string text, InFdSel caret)
        {
            SchemaException.ensure(text != null);
            SchemaException.ensure(caret != null);
            return new InputFieldContent(text, caret);
        }

        public virtual string getText()
        {
            return text;
        }

        public virtual InFdSel getCaret()
        {
            return caret;
        }

        public virtual InputFieldContent setText(string text)
        {
            SchemaException.ensure(text != null);
            // Keeps the current caret as it is; nothing adjusts it to the new text's length.
            return new InputFieldContent(text, caret);
        }

        public virtual InputFieldContent setCaret(InFdSel caret)
        {
            SchemaException.ensure(caret != null);
            return new InputFieldContent(text, caret);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is InputFieldContent))
            {
                return false;
            }
            else
            {
                return eq((InputFieldContent)obj);
            }
        }

        public virtual bool eq(InputFieldContent obj)
        {
            // A null argument yields false instead of an error, and identical references
            // short-circuit to true.
            return (obj != null && (this == obj || eqText(this, obj) && eqCaret(this, obj)));
        }

        /// <summary>
        /// Treats two null texts as equal and a single null as unequal, even though create and
        /// setText never let a null through.
        /// </summary>
        private static bool eqText(InputFieldContent o1, InputFieldContent o2)
        {
            string x1 = o1.getText();
            string x2 = o2.getText();
            if (x1 == null)
            {
                if (x2 != null)
                {
                    return false;
                }
            }
            else if (x2 == null || !StringImpl.equals(x1, x2))
            {
                return false;
            }
            return true;
        }

        private static bool eqCaret(InputFieldContent o1, InputFieldContent o2)
        {
            InFdSel x1 = o1.getCaret();
            InFdSel x2 = o2.getCaret();
            if (x1 == null)
            {
                if (x2 != null)
                {
                    return false;
                }
            }
            else if (x2 == null || !x1.eq(x2))
            {
                return false;
            }
            return true;
        }

        public override string ToString()
        {
            // Produces {text=<text>, caret=<caret>}, using the caret's own string form.
            StringBuffer sbuf = new StringBuffer();
            sbuf.append("{");
            sbuf.append("text=");
            sbuf.append(getText());
            sbuf.append(", ");
            sbuf.append("caret=");
            sbuf.append(getCaret());
            sbuf.append("}");
            return sbuf.ToString();
        }

        public override int GetHashCode()
        {
            // Computed on the first call: start from TYPE_HASH, then XOR in the offset string hash
            // and the offset caret hash. If the result comes out 0, TYPE_HASH is stored instead,
            // so the cache reads as filled and is not recomputed on later calls.
            if (hash == 0)
            {
                int h = TYPE_HASH;
                h ^= StringImpl.hashCode(text) + -605642115;
                h ^= caret.GetHashCode() + -1610861517;
                hash = (h != 0 ? h : TYPE_HASH);
            }
            return hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }


}
