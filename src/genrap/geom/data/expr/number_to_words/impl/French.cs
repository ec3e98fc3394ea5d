/*
 * Spells a long in French by splitting it into three-digit groups from the least significant end,
 * spelling each non-zero group below a thousand and prepending it with its scale word from
 * majorNames. A FrenchWords value carries the accumulated text and plural state from group to
 * group, and a final "s" is added when the plural form ends up set.
 */
using System;
using genrap.geom.arrays.types;
using genrap.geom.data.expr.number_to_words.impl.types;
using genrap.geom.data.expr.number_to_words.intf;
using ocean.common;

using StringList = genrap.geom.arrays.types.StringList;

namespace genrap.geom.data.expr.number_to_words.impl
{
    // Version en français de Number2Text

    public class French : NumberToWords
    {
        // Les liste de mots

        private static readonly StringList majorNames = StringList.EMPTY
            .@add("").@add(" mille").@add(" million").@add(" milliard").@add(" mille milliards");

        private static readonly StringList tensNames = StringList.EMPTY
            .@add("").@add(" dix").@add(" vingt").@add(" trente").@add(" quarante")
            .@add(" cinquante").@add(" soixante").@add(" soixante-dix").@add(" quatre-vingt").@add(" quatre-vingt-dix");

        /// <summary>
        /// Indexed 0 to 19; entries start with a space so words join by concatenation.
        /// </summary>
        private static readonly StringList numNames = StringList.EMPTY
            .@add("").@add(" un").@add(" deux").@add(" trois").@add(" quatre")
            .@add(" cinq").@add(" six").@add(" sept").@add(" huit").@add(" neuf")
            .@add(" dix").@add(" onze").@add(" douze").@add(" treize").@add(" quatorze")
            .@add(" quinze").@add(" seize").@add(" dix-sept").@add(" dix-huit").@add(" dix-neuf");

        public virtual string tryConvert(long number)
        {
            if (number == 0)
            {
                return "zero";
            }
            else
            {
                string prefix = "";
                if (number < 0)
                {
                    number = -number;
                    // Negating long.MinValue overflows back to itself, so that one input returns
                    // null.
                    if (number < 0) { return null; }
                    prefix = "moins";
                }

                // place indexes majorNames: 0 none, 1 " mille", 2 " million", 3 " milliard".
                int place = 0;

                FrenchWords fw = FrenchWords.create("", true, false);

                do
                {
                    int n = (int)(number % 1000);
                    if (n != 0)
                    {
                        string s = convertLessThanOneThousand(n);
                        fw = addNothingOrThousandOrMillionsEtc(s, place, fw);
                    }
                    place++;
                    number /= 1000;
                }
                while (number > 0);

                // Trimming drops the leading space of the first word; "moins" needs no space of
                // its own because the words carry theirs.
                string r = trim(prefix + fw.getSoFar());
                return fw.getPluralForm() ? r + "s" : r;
            }
        }

        /// <summary>
        /// A group of exactly "un" at place 1 writes only " mille", so 1000 is "mille". Otherwise a
        /// units group ending in "cent" but not starting with it sets the plural (200 → "deux
        /// cents") and any other units group cancels it; a higher group, while plural is still
        /// possible, sets it unless it starts with "un".
        /// </summary>
        private static FrenchWords addNothingOrThousandOrMillionsEtc(string s, int place, FrenchWords fw)
        {
            string ts = trim(s);
            FrenchWords r;
            if (ts.Equals("un") && place == 1)
            {
                r = fw.setSoFar(majorNames.get(place) + fw.getSoFar());
            }
            else
            {
                if (place == 0)
                {
                    if (StringHelper.endsWith("cent", ts) && !StringHelper.startsWith("cent", ts)) fw = fw.setPluralForm(true);
                    else fw = fw.setPluralPossible(false);
                }
                if (place > 0 && fw.getPluralPossible())
                {
                    if (!StringHelper.startsWith("un", ts)) fw = fw.setPluralForm(true);
                    else fw = fw.setPluralPossible(false);
                }
                r = fw.setSoFar(s + majorNames.get(place) + fw.getSoFar());
            }
            return r;
        }

        private static string trim(String text)
        {
            return StringHelper.trim(text);
        }

        /// <summary>
        /// Example 345: 45 is 20 or more, so " cinq" is prefixed with " quarante", then digit 3
        /// adds " trois cent"; a hundreds digit of 1 gives just " cent".
        /// </summary>
        private static string convertLessThanOneThousand(int number)
        {
            string soFar;
            if (number % 100 < 20)
            {
                soFar = numNames.get(number % 100);
                number /= 100;
            }
            else
            {
                soFar = numNames.get(number % 10);
                number /= 10;

                string tensName = tensNames.get(number % 10);
                soFar = tensName + soFar;
                number /= 10;
            }
            if (number == 0)
            {
                return soFar;
            }
            else if (number == 1)
            {
                return " cent" + soFar;
            }
            else
            {
                string numName = numNames.get(number);
                soFar = numName + " cent" + soFar;
                return soFar;
            }
        }
    }
}
