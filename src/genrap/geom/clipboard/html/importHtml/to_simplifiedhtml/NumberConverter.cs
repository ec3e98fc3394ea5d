/*
 * Formats positive list numbers as lowercase letters or as Roman numerals, and falls back to the
 * plain decimal string when a number is outside the range of the chosen form. convertToAlpha works
 * by arithmetic alone. convertToRoman splits the number into decimal digits with getDecimalTokens.
 * appendDigit then turns each digit into one and five symbols of its power of ten, which appendOne
 * and appendFive look up by that power in the StringResources ONES and FIVES lists.
 */
namespace genrap.geom.clipboard.html.importHtml.to_simplifiedhtml
{
    using System;

    public class NumberConverter
    {
        private const int CONVERT_TO_ALPHA_MIN = 1;

        /// <summary>
        /// Equal to int.MaxValue, so in convertToAlpha only the lower bound can reject a number.
        /// </summary>
        private const int CONVERT_TO_ALPHA_MAX = int.MaxValue;

        private const int CONVERT_TO_ROMAN_MIN = 1;

        /// <summary>
        /// Capping at 3999 keeps the thousands digit at 3 or less, so a ONES entry is needed up to
        /// weight 3 and a FIVES entry only up to weight 2.
        /// </summary>
        private const int CONVERT_TO_ROMAN_MAX = 3999;

        private const int ALFA_COUNT = 26;

        /// <summary>
        /// Character code of 'a'; adding offsets 0 to 25 gives 'a' through 'z'.
        /// </summary>
        private const int ALFA_BASE = 97;

        static public String convertToAlpha(int number)
        {
            String result_Renamed;
            if (number < CONVERT_TO_ALPHA_MIN || number > CONVERT_TO_ALPHA_MAX)
                result_Renamed = "" + number;
            else
            {
                var sb = new System.Text.StringBuilder();
                // Bijective base 26: subtracting one before each modulo and division makes 26 map
                // to 'z' instead of carrying. For example, 28 gives remainder 1 ('b'), then 27/26
                // = 1 gives 'a', so the result is "ab"; 26 gives "z" and 27 gives "aa".
                while (number > 0)
                {
                    int i = (number - CONVERT_TO_ALPHA_MIN)%ALFA_COUNT;
                    var c = (char)(ALFA_BASE + i);
                    // Digits come out least significant first, so each one is inserted at the
                    // front.
                    sb.Insert(0, c);
                    number = (number - CONVERT_TO_ALPHA_MIN)/ALFA_COUNT;
                }
                result_Renamed = sb.ToString();
            }
            return result_Renamed;
        }

        static public String convertToRoman(int number)
        {
            String result_Renamed;
            if (number < CONVERT_TO_ROMAN_MIN || number > CONVERT_TO_ROMAN_MAX)
                result_Renamed = "" + number;
            else
            {
                var romanString = new System.Text.StringBuilder();
                int[] decimalDigits = getDecimalTokens(number);
                // Digits are taken most significant first, and the weight counts positions from
                // the right; for example, 1994 gives digits 1, 9, 9, 4 with weights 3, 2, 1, 0.
                for (int i = 0; i < decimalDigits.Length; i++)
                    appendDigit(romanString, decimalDigits[i], decimalDigits.Length - i - 1);
                result_Renamed = romanString.ToString();
            }
            return result_Renamed;
        }

        private static int[] getDecimalTokens(int number)
        {
            // The digit count comes from the decimal text; the caller only passes 1 to 3999, so
            // there is never a minus sign to count.
            int digitsCount = ("" + number).Length;
            var result = new int[digitsCount];
            for (int i = 0; i < result.Length; i++)
            {
                // Fills from the right end, so result[0] ends up holding the most significant
                // digit.
                result[result.Length - i - 1] = number%10;
                number /= 10;
            }
            return result;
        }

        private static void appendDigit(System.Text.StringBuilder buffer, int digit, int weight)
        {
            switch (digit)
            {
                case 0:
                    break;
                case 1:
                    appendOne(buffer, weight);
                    break;
                case 2:
                    appendOne(buffer, weight);
                    appendOne(buffer, weight);
                    break;
                case 3:
                    appendOne(buffer, weight);
                    appendOne(buffer, weight);
                    appendOne(buffer, weight);
                    break;
                // Subtractive form: the one symbol of this weight goes before the five symbol.
                case 4:
                    appendOne(buffer, weight);
                    appendFive(buffer, weight);
                    break;
                case 5:
                    appendFive(buffer, weight);
                    break;
                case 6:
                    appendFive(buffer, weight);
                    appendOne(buffer, weight);
                    break;
                case 7:
                    appendFive(buffer, weight);
                    appendOne(buffer, weight);
                    appendOne(buffer, weight);
                    break;
                case 8:
                    appendFive(buffer, weight);
                    appendOne(buffer, weight);
                    appendOne(buffer, weight);
                    appendOne(buffer, weight);
                    break;
                // Nine is written as the one symbol of this weight before the one symbol of the
                // next weight, which is why weight + 1 is passed.
                case 9:
                    appendOne(buffer, weight);
                    appendOne(buffer, weight + 1);
                    break;
            }
        }

        private static void appendOne(System.Text.StringBuilder buffer, int weight)
        {
            // Throws when ONES has no entry for this weight.
            if (weight < 0 || weight >= genrap.geom.clipboard.html.importHtml.helpers.StringResources.ONES.size())
                throw genrap.geom.common.GeomErr.err("IllegalArgumentException");
            buffer.Append(genrap.geom.clipboard.html.importHtml.helpers.StringResources.ONES.get(weight));
        }

        private static void appendFive(System.Text.StringBuilder buffer, int weight)
        {
            if (weight < 0 || weight >= genrap.geom.clipboard.html.importHtml.helpers.StringResources.FIVES.size())
                throw genrap.geom.common.GeomErr.err("IllegalArgumentException");
            buffer.Append(genrap.geom.clipboard.html.importHtml.helpers.StringResources.FIVES.get(weight));
        }
    }
}
