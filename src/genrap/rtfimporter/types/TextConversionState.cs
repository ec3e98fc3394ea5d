/*
 * Immutable bundle of three ints, uc, ignoreNextChars and charsetIndex, that serves as a text
 * conversion state. create accepts any int for all three fields, negatives included. Each set
 * method returns a new state with one field replaced, equality is a field-by-field int comparison,
 * and the hash is an XOR of the three offset fields cached in hash.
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
    public class TextConversionState : ImmObject
    {
        /// <summary>
        /// Hash cache; zero means GetHashCode has not run yet.
        /// </summary>
        private int hash;
        private const int TYPE_HASH = -129112050;
        private readonly int uc;
        private readonly int ignoreNextChars;
        private readonly int charsetIndex;
        
        private TextConversionState(int uc, int ignoreNextChars, int charsetIndex)
        {
            this.hash = 0;
            this.uc = uc;
            this.ignoreNextChars = ignoreNextChars;
            this.charsetIndex = charsetIndex;
        }

        /// <summary>
        /// Every check passes the constant true, so no argument value is ruled out.
        /// </summary>
        public static TextConversionState create(int uc, int ignoreNextChars, int charsetIndex)
        {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            return new TextConversionState(uc, ignoreNextChars, charsetIndex);
        }

        public virtual int getUc()
        {
            return this.uc;
        }

        public virtual int getIgnoreNextChars()
        {
            return this.ignoreNextChars;
        }

        public virtual int getCharsetIndex()
        {
            return this.charsetIndex;
        }

        public virtual TextConversionState setUc(int uc)
        {
            SchemaException.ensure(true);
            return new TextConversionState(uc, this.ignoreNextChars, this.charsetIndex);
        }

        /// <summary>
        /// The original keeps its ignoreNextChars, so callers must keep the returned state to see
        /// the new count.
        /// </summary>
        public virtual TextConversionState setIgnoreNextChars(int ignoreNextChars)
        {
            SchemaException.ensure(true);
            return new TextConversionState(this.uc, ignoreNextChars, this.charsetIndex);
        }

        public virtual TextConversionState setCharsetIndex(int charsetIndex)
        {
            SchemaException.ensure(true);
            return new TextConversionState(this.uc, this.ignoreNextChars, charsetIndex);
        }

        public override bool Equals(object obj)
        {
            return obj is TextConversionState && this.eq((TextConversionState) obj);
        }

        public virtual bool eq(TextConversionState obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (this == obj)
            {
                return true;
            }

            // All three ints must match, compared in the order uc, ignoreNextChars, charsetIndex
            // with short-circuit.
            return TextConversionState.eqUc(this, obj) && TextConversionState.eqIgnoreNextChars(this, obj) && TextConversionState.eqCharsetIndex(this, obj);
        }

        private static bool eqUc(TextConversionState o1, TextConversionState o2)
        {
            int v1 = o1.getUc();
            int v2 = o2.getUc();
            return v1 == v2;
        }

        private static bool eqIgnoreNextChars(TextConversionState o1, TextConversionState o2)
        {
            int v1 = o1.getIgnoreNextChars();
            int v2 = o2.getIgnoreNextChars();
            return v1 == v2;
        }

        private static bool eqCharsetIndex(TextConversionState o1, TextConversionState o2)
        {
            int v1 = o1.getCharsetIndex();
            int v2 = o2.getCharsetIndex();
            return v1 == v2;
        }

        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("uc=");
            sb.append(this.getUc());
            sb.append(", ");
            sb.append("ignoreNextChars=");
            sb.append(this.getIgnoreNextChars());
            sb.append(", ");
            sb.append("charsetIndex=");
            sb.append(this.getCharsetIndex());
            sb.append("}");
            // For example uc=1, ignoreNextChars=0, charsetIndex=2 prints as {uc=1,
            // ignoreNextChars=0, charsetIndex=2}.
            return sb.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TextConversionState.TYPE_HASH;
                // Each field is added to its own constant before the XOR, so moving values between
                // fields, say uc=1, charsetIndex=2 versus uc=2, charsetIndex=1, generally changes
                // the hash; in C#'s default unchecked context a large field value wraps rather
                // than throwing.
                h ^= this.uc + -1345880098;
                h ^= this.ignoreNextChars + -508167256;
                h ^= this.charsetIndex + -1116351434;
                // A zero result is replaced by TYPE_HASH so a cached value is never mistaken for
                // an empty cache.
                this.hash = h != 0? h: TextConversionState.TYPE_HASH;
            }

            return this.hash;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // Shallow copy via base.MemberwiseClone, including the cached hash.
            return base.MemberwiseClone();
        }
    }
}
