/*
 * Finds, for a color written as one leading character and six hex digits such as "#FF8000", the
 * palette index of the closest entry in a fixed list of HSSF colors. The input is split into red,
 * green and blue. Each candidate's RGB triplet is compared to it by the sum of absolute
 * differences, and the index of the smallest sum is returned.
 */
using org.apache.poi.hssf.util;
using System;
using ocean.common;

namespace genrap.ui.host.converter.xls
{
    public class XlsColorHelper
    {
        /// <summary>
        /// Candidate colors in search order. When two entries are equally close, the one listed
        /// first wins, so reordering this list can change results.
        /// </summary>
        private static readonly HSSFColor[] colorTab = { 
            new HSSFColor.AQUA(),
            new HSSFColor.BLACK(),
            new HSSFColor.BLUE(),
            new HSSFColor.BLUE_GREY(),
            new HSSFColor.BRIGHT_GREEN(),
            new HSSFColor.BROWN(),
            new HSSFColor.CORAL(),
            new HSSFColor.CORNFLOWER_BLUE(),
            new HSSFColor.DARK_BLUE(),
            new HSSFColor.DARK_GREEN(),
            new HSSFColor.DARK_RED(),
            new HSSFColor.DARK_TEAL(),
            new HSSFColor.DARK_YELLOW(),
            new HSSFColor.GOLD(),
            new HSSFColor.GREEN(),
            new HSSFColor.GREY_25_PERCENT(),
            new HSSFColor.GREY_40_PERCENT(),
            new HSSFColor.GREY_50_PERCENT(),
            new HSSFColor.GREY_80_PERCENT(),
            new HSSFColor.INDIGO(),
            new HSSFColor.LAVENDER(),
            new HSSFColor.LEMON_CHIFFON(),
            new HSSFColor.LIGHT_BLUE(),
            new HSSFColor.LIGHT_CORNFLOWER_BLUE(),
            new HSSFColor.LIGHT_GREEN(),
            new HSSFColor.LIGHT_ORANGE(),
            new HSSFColor.LIGHT_TURQUOISE(),
            new HSSFColor.LIGHT_YELLOW(),
            new HSSFColor.LIME(),
            new HSSFColor.MAROON(),
            new HSSFColor.OLIVE_GREEN(),
            new HSSFColor.ORANGE(),
            new HSSFColor.ORCHID(),
            new HSSFColor.PALE_BLUE(),
            new HSSFColor.PINK(),
            new HSSFColor.PLUM(),
            new HSSFColor.RED(),
            new HSSFColor.ROSE(),
            new HSSFColor.ROYAL_BLUE(),
            new HSSFColor.SEA_GREEN(),
            new HSSFColor.SKY_BLUE(),
            new HSSFColor.TAN(),
            new HSSFColor.TEAL(),
            new HSSFColor.TURQUOISE(),
            new HSSFColor.VIOLET(),
            new HSSFColor.WHITE(),
            new HSSFColor.YELLOW()
        };
        /// <summary>
        /// Characters 1-2, 3-4 and 5-6 are read as hex bytes, so the first character is skipped
        /// whatever it is. A string shorter than seven characters makes Substring throw, and
        /// non-hex characters make Convert throw.
        /// </summary>
        public static short getNearestIndex(string brireRellor)
        {
            short R = Convert.ToInt16(brireRellor.Substring(1, 2), 16);
            short G = Convert.ToInt16(brireRellor.Substring(3, 2), 16);
            short B = Convert.ToInt16(brireRellor.Substring(5, 2), 16);
            short nearestIndex = 0;
            // With components in 0..255 no distance can exceed 765, so the first color always
            // replaces this start value. The initial index 0 could only survive if the table were
            // empty.
            int distance = 1000;
            for (int i = 0; i < colorTab.Length; i++)
            {
                HSSFColor c = colorTab[i];
                if (c == null)
                    throw Err.err();
                short[] t = c.getTriplet();
                if (t == null)
                    throw Err.err();
                // Example: input "#FF8000" (255, 128, 0) against the triplet (255, 153, 0) gives 0
                // + 25 + 0 = 25.
                int d = Math.Abs(t[0] - R) + Math.Abs(t[1] - G) + Math.Abs(t[2] - B);
                // The strict comparison keeps the earlier entry on ties.
                if (d < distance)
                {
                    nearestIndex = c.getIndex();
                    distance = d;
                }
            }
            return nearestIndex;
        }
    }
}
