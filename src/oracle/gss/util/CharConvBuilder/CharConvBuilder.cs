/*
 * Builds zero-padded hexadecimal names for character converters from numeric charset ids.
 */
namespace oracle.gss.util.CharConvBuilder {
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using java.lang;

    public class CharConvBuilder
    {
        public static string HEXPREFIX;
        public static string CHARCONVSUPERCLASS;
        public static string CONVERTERDIR;

        [JavaFlags(8)]
        static CharConvBuilder() {
            HEXPREFIX = "0000";
            CHARCONVSUPERCLASS = "CharacterConverter";
            CONVERTERDIR = "/oracle/sql/converter_xcharset/";
        }

        /// <summary>
        /// Pads the lower-case hex of id to four digits and adds the "CharacterConverter" prefix;
        /// for example, 31 gives "1f" and then "CharacterConverter001f". An id needing more than
        /// four hex digits, including any negative id, makes the Substring length negative, so
        /// Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public static string formatCharConvClassName(int id) {
            string hex = java.lang.Integer.toHexString(id);
            string padded = CharConvBuilder.HEXPREFIX.Substring(0, CharConvBuilder.HEXPREFIX.Length - hex.Length) + hex;
            return CharConvBuilder.CHARCONVSUPERCLASS + padded;
        }

        /// <summary>
        /// Applies the same padding without the prefix; for example, 4096 gives "1000".
        /// </summary>
        [JavaFlags(8)]
        internal static string formatCharsetId(int id) {
            string hex = java.lang.Integer.toHexString(id);
            return CharConvBuilder.HEXPREFIX.Substring(0, CharConvBuilder.HEXPREFIX.Length - hex.Length) + hex;
        }

        public CharConvBuilder() {
        }

        [JavaFlags(0x408000)]
        public override string ToString() {
            return ObjectImpl.jloToString(this);
        }

        [JavaFlags(0x408004)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
