/*
 * Splits a string into runs of characters that share a property value. A caller passes a
 * HasProperty callback that maps each character to an int, and divide reports where the run
 * starting at a given index ends.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

namespace genrap.geom.layout.typeset
{
    public class StringDivider
    {
        /// <summary>
        /// Callback that maps a character to an int; characters that map to equal values belong to
        /// the same run.
        /// </summary>
        [JavaFlags(1545)]
        [JavaInterface]
        public interface HasProperty
        {
            int hasProperty(char ch);
        }

        /// <summary>
        /// Returns the exclusive end of the run that starts at index, so the result is always at
        /// least index + 1. Index must be a valid position in a, since the first character is read
        /// before the loop checks the length. For example, if digits map to 1 and other characters
        /// to 0, then "ab12" with index 0 returns 2.
        /// </summary>
        public static int divide(string a, int index, StringDivider.HasProperty prop)
        {
            StringDivider.HasProperty hasProperty = prop;
            string a2 = a;
            int num;
            index = (num = index) + 1;
            int num2;
            // The first character's value is the reference value, and the loop stops at the first
            // character that differs or at the end of the string.
            for (num2 = hasProperty.hasProperty(StringImpl.charAt(a2, num)); index < StringImpl.length(a) && prop.hasProperty(StringImpl.charAt(a, index)) == num2; index++)
            {
            }
            int result = index;
            return result;
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
