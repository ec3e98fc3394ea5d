/*
 * Names a paper format from a width and a height. It uses the height-to-width ratio in hundredths
 * and the height cut down to tens, and it returns "Plain" when nothing matches.
 */
using com.ms.vjsharp.lang;
using genrap.renderschema;
using System;
using com.ms.vjsharp.util;

namespace genrap.psgenerator.utils
{
    public class PaperSizeUtil
    {
        private PaperSizeUtil()
        {
        }

        public static String findMatchingPaperFormat(double width, double height)
        {
            // For example, 595 by 842 gives a ratio of 141 or 142 and intHeight 84, which maps to
            // "A4". 612 by 792 gives 129 and 79, which maps to "Letter".
            int paperIntRatio = Utilities.doubleToInt(height*100/width);
            int intHeight = Utilities.doubleToInt(height)/10;
            if (paperIntRatio/10 == 14)
            {
                // at 12500 (ISO 12500) A4 has ratio 1,4 
                if (intHeight == 119)
                    return "A3";
                if (intHeight == 84)
                    return "A4";
                if (intHeight == 59)
                    return "A5";
                if (intHeight == 103)
                    return "B4";
                if (intHeight == 72)
                    return "B5";
            }

            // at 12500 (Annex A.3) letter has ratio 1,29 
            if (paperIntRatio == 129 && intHeight == 79)
                return "Letter";

            // Landscape sizes also land here, because their ratio is below 100; 842 by 595 gives a
            // ratio of 70.
            return "Plain";
        }
    }
}
