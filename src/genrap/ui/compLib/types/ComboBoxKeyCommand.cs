/*
 * Represents one of six fixed combo box key commands as an integer variant from 0 to 5. Each
 * variant has exactly one shared instance, created statically and returned by the matching createX
 * method, so outside code can build no other value. The isX tests, ToString, match, equality and
 * hashing all branch on or compare this variant number.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace genrap.ui.compLib.types
{
    public class ComboBoxKeyCommand : ImmObject
    {
        const int TYPE_HASH = 820824393;
        /// <summary>
        /// These are the only instances the class creates; the private constructor keeps variant
        /// within 0 to 5.
        /// </summary>
        static readonly ComboBoxKeyCommand CONST_SELECTPREVIOUS = new ComboBoxKeyCommand(0);
        static readonly ComboBoxKeyCommand CONST_SELECTNEXT = new ComboBoxKeyCommand(1);
        static readonly ComboBoxKeyCommand CONST_HOMEPASSTHROUGH = new ComboBoxKeyCommand(2);
        static readonly ComboBoxKeyCommand CONST_ENDPASSTHROUGH = new ComboBoxKeyCommand(3);
        static readonly ComboBoxKeyCommand CONST_PAGEUPPASSTHROUGH = new ComboBoxKeyCommand(4);
        static readonly ComboBoxKeyCommand CONST_PAGEDOWNPASSTHROUGH = new ComboBoxKeyCommand(5);
        /// <summary>
        /// Selects the command. Each isX method tests one fixed value, from 0 for selectPrevious
        /// through 5 for pageDownPassThrough.
        /// </summary>
        readonly int variant;
        ComboBoxKeyCommand(int variant) { this.variant = variant; }
        public static ComboBoxKeyCommand createSelectPrevious() { return CONST_SELECTPREVIOUS; }
        public static ComboBoxKeyCommand createSelectNext() { return CONST_SELECTNEXT; }
        public static ComboBoxKeyCommand createHomePassThrough() { return CONST_HOMEPASSTHROUGH; }
        public static ComboBoxKeyCommand createEndPassThrough() { return CONST_ENDPASSTHROUGH; }
        public static ComboBoxKeyCommand createPageUpPassThrough() { return CONST_PAGEUPPASSTHROUGH; }
        public static ComboBoxKeyCommand createPageDownPassThrough() { return CONST_PAGEDOWNPASSTHROUGH; }
        /// <summary>
        /// Checks the variants in order and does nothing for a known one. The final throw, raised
        /// through ocean.common.Err.errM, is reached only when variant lies outside 0 to 5.
        /// </summary>
        public void match()
        {
            if (isSelectPrevious()) { }
            else if (isSelectNext()) { }
            else if (isHomePassThrough()) { }
            else if (isEndPassThrough()) { }
            else if (isPageUpPassThrough()) { }
            else if (isPageDownPassThrough()) { }
            else throw ocean.common.Err.errM(this);
        }
        public bool isSelectPrevious() { return variant == 0; }
        public bool isSelectNext() { return variant == 1; }
        public bool isHomePassThrough() { return variant == 2; }
        public bool isEndPassThrough() { return variant == 3; }
        public bool isPageUpPassThrough() { return variant == 4; }
        public bool isPageDownPassThrough() { return variant == 5; }
        /// <summary>
        /// Returns the lower-camel name of the variant, so variant 3 gives "endPassThrough". A
        /// variant outside 0 to 5 throws the exception from SchemaException.err() instead of
        /// returning a string.
        /// </summary>
        public override String ToString()
        {
            if (isSelectPrevious()) return "selectPrevious";
            else if (isSelectNext()) return "selectNext";
            else if (isHomePassThrough()) return "homePassThrough";
            else if (isEndPassThrough()) return "endPassThrough";
            else if (isPageUpPassThrough()) return "pageUpPassThrough";
            else if (isPageDownPassThrough()) return "pageDownPassThrough";
            else throw SchemaException.err();
        }
        /// <summary>
        /// Compares variant numbers rather than references, so a copy made through MemberwiseClone
        /// still equals its source; null gives false.
        /// </summary>
        public bool eq(ComboBoxKeyCommand obj)
        {
            if (obj == null) return false;
            return variant == obj.variant;
        }
        public override bool Equals(Object obj) { return obj is ComboBoxKeyCommand && eq((ComboBoxKeyCommand)obj); }
        /// <summary>
        /// Depends on variant alone, consistent with eq. Variant 1 gives 1 × (1 − 79) + 1601 =
        /// 1523, and variant 5 gives 5 × (−74) + 1601 = 1231, each then XORed with TYPE_HASH. For
        /// variants 0 through 5, the values before the XOR are 1601, 1523, 1447, 1373, 1301 and
        /// 1231, all distinct.
        /// </summary>
        public override int GetHashCode()
        {
            return (variant * (variant - 79) + 1601) ^ TYPE_HASH;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227077)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
