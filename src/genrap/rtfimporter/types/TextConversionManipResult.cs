/*
 * Immutable result of a text conversion step: a changed flag, the TextConversionState to continue
 * with, and a unicodeChar string. create and the three set methods are the only ways to get an
 * instance, and each set method returns a new object with one field swapped while the other two
 * carry over by reference. eq compares the flag, then the state through TextConversionState.eq,
 * then the string by content; GetHashCode folds the same three fields into a cached int.
 */
namespace genrap.rtfimporter.types
{
    
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;
    using java.util;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class TextConversionManipResult : ImmObject
    {
        /// <summary>
        /// Lazily filled hash cache; zero marks it as not yet computed.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = -1637120709;
        private readonly bool changed;
        private readonly TextConversionState state;
        private readonly string unicodeChar;
        
        private TextConversionManipResult(bool changed, TextConversionState state, string unicodeChar)
        {
            this.hash = 0;
            this.changed = changed;
            this.state = state;
            this.unicodeChar = unicodeChar;
        }

        /// <summary>
        /// state and unicodeChar must be non-null, checked through SchemaException.ensure; changed
        /// may be either value.
        /// </summary>
        public static TextConversionManipResult create(bool changed, TextConversionState state, string unicodeChar)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(state != null);
            // Because unicodeChar is required here and in setUnicodeChar, GetHashCode can hash it
            // without a null test.
            SchemaException.ensure(unicodeChar != null);
            return new TextConversionManipResult(changed, state, unicodeChar);
        }

        public virtual bool getChanged()
        {
            return this.changed;
        }

        public virtual TextConversionState getState()
        {
            return this.state;
        }

        public virtual string getUnicodeChar()
        {
            return this.unicodeChar;
        }

        public virtual TextConversionManipResult setChanged(bool changed)
        {
            SchemaException.ensure(true);
            return new TextConversionManipResult(changed, this.state, this.unicodeChar);
        }

        public virtual TextConversionManipResult setState(TextConversionState state)
        {
            SchemaException.ensure(state != null);
            return new TextConversionManipResult(this.changed, state, this.unicodeChar);
        }

        public virtual TextConversionManipResult setUnicodeChar(string unicodeChar)
        {
            SchemaException.ensure(unicodeChar != null);
            return new TextConversionManipResult(this.changed, this.state, unicodeChar);
        }

        public override bool Equals(object obj)
        {
            return obj is TextConversionManipResult && this.eq((TextConversionManipResult) obj);
        }

        public virtual bool eq(TextConversionManipResult obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // Short-circuits at the first differing field, testing the bool before the nested
            // state comparison.
            return TextConversionManipResult.eqChanged(this, obj) && TextConversionManipResult.eqState(this, obj) && TextConversionManipResult.eqUnicodeChar(this, obj);
        }

        private static bool eqChanged(TextConversionManipResult o1, TextConversionManipResult o2)
        {
            bool v1 = o1.getChanged();
            bool v2 = o2.getChanged();
            return v1 == v2;
        }

        private static bool eqState(TextConversionManipResult o1, TextConversionManipResult o2)
        {
            TextConversionState v1 = o1.getState();
            TextConversionState v2 = o2.getState();
            return v1 == null? v2 == null: (v2 != null && v1.eq(v2));
        }

        private static bool eqUnicodeChar(TextConversionManipResult o1, TextConversionManipResult o2)
        {
            string v1 = o1.getUnicodeChar();
            string v2 = o2.getUnicodeChar();
            // Strings compare by content through StringImpl.equals, so two results built from
            // different string objects holding the same characters are equal.
            return v1 == null? v2 == null: (v2 != null && StringImpl.equals(v1, v2));
        }

        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("changed=");
            sb.append(this.getChanged());
            sb.append(", ");
            sb.append("state=");
            sb.append((object) this.getState());
            sb.append(", ");
            sb.append("unicodeChar=");
            // unicodeChar is appended as raw text without quotes, so a result holding "a" prints
            // as unicodeChar=a.
            sb.append(this.getUnicodeChar());
            sb.append("}");
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TextConversionManipResult.TYPE_HASH;
                // The two constants are bitwise complements (~1664728219 is -1664728220), so
                // flipping changed flips every bit of this term.
                h ^= !this.changed? 1664728219: -1664728220;
                // Each field is offset by its own constant before the XOR, so the same value in a
                // different field contributes different bits.
                h ^= this.state.GetHashCode() + -1595535039;
                h ^= StringImpl.hashCode(this.unicodeChar) + -2107845501;
                // Zero is swapped for TYPE_HASH so the cache check at the top stays meaningful.
                this.hash = h != 0? h: TextConversionManipResult.TYPE_HASH;
            }

            return this.hash;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227077)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // The copy is shallow: it shares state and unicodeChar with this instance.
            return base.MemberwiseClone();
        }
    }
}
