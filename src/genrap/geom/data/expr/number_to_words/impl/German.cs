// Version en allemand de Number2Text

using System;
using genrap.geom.arrays.types;
using genrap.geom.common;
using genrap.geom.data.expr.number_to_words.intf;
using ocean.common;
using StringList = genrap.geom.arrays.types.StringList;

namespace genrap.geom.data.expr.number_to_words.impl
{
    public class German : NumberToWords
    {
        /// <summary>
        /// Scale suffix appended to a group by its position from the right (0 units, 1 thousands, 2
        /// millions, 3 billions) when the group's last two digits do not spell "eins".
        /// </summary>
        private static readonly StringList PLURAL = StringList.EMPTY
            .@add("")
            .@add("tausend")
            .@add("MILLIONEN")
            .@add("milliarden");

        /// <summary>
        /// Used instead of PLURAL when the group's last two digits spell "eins"; position 0 keeps
        /// "eins", so 101 ends in "hunderteins".
        /// </summary>
        private static readonly StringList SINGULAR = StringList.EMPTY
            .@add("eins")
            .@add("eintausend")
            .@add("EINE MILLION")
            .@add("EINE MILLIARDE");

        public virtual string tryConvert(long num)
        {
            if (num == 0)
            {
                return "Null";
            }
            else if (num < 0)
            {
                num = -num;
                // Negating long.MinValue overflows back to itself, so that input returns null
                // instead of recursing.
                if (num < 0) return null;
                return "minus " + tryConvert(num);
            }
            else
            {
                return convertPositive(num);
            }
        }

        private static string convertPositive(long num)
        {
            string schreiben = "";
            // Groups of three digits are taken from the least significant end and prepended;
            // thousands is the group index into PLURAL and SINGULAR. Example 1234: group 234 gives
            // "zweihundertvierunddreißig", group 1 gives "eintausend", so the result is
            // "eintausendzweihundertvierunddreißig".
            for (int thousands = 0; num != 0; num /= 1000)
            {
                schreiben = convertLessThanThousand((int)(num % 1000), thousands++) + schreiben;
            }
            return StringHelper.trim(schreiben);
        }

        private static string convertLessThanThousand(int zahl, int thousands)
        {
            String teil = convertTeen(zahl % 100);

            // An all-zero group adds nothing, not even its scale word, so 1000000 gets no
            // "tausend".
            if (zahl == 0)
            {
                return teil;
            }
            else
            {
                // Only the last two digits are compared, and the hundreds are prefixed after the
                // scale word is chosen, as in 200 at position 1: "" + "tausend", then
                // "zweihunderttausend".
                if (String.Compare(teil, "eins") == 0)
                {
                    teil = SINGULAR.get(thousands);
                }
                else
                {
                    String addon = PLURAL.get(thousands);
                    teil = teil + addon;
                }
            }

            if (zahl > 99)
            {
                // The hundreds digit is at most 9 because zahl comes from a remainder by 1000.
                teil = convertDigit(zahl / 100) + "hundert" + teil;
            }
            return teil;
        }

        /// <summary>
        /// Returns the combining form, so 1 is "ein" as in "einhundert" and "einundzwanzig".
        /// </summary>
        private static string convertDigit(int curEiner)
        {
            switch (curEiner)
            {
                case 0: return "";
                case 1: return "ein";
                case 2: return "zwei";
                case 3: return "drei";
                case 4: return "vier";
                case 5: return "fünf";
                case 6: return "sechs";
                case 7: return "sieben";
                case 8: return "acht";
                case 9: return "neun";
                default:
                    throw GeomErr.err();
            }
        }

        /// <summary>
        /// Takes values 0 to 99: under 20 a fixed word, 0 being empty; otherwise units, "und" and
        /// tens, as 34 → "vierunddreißig", while 30 → "dreißig" has no "und".
        /// </summary>
        private static string convertTeen(int arg)
        {
            if (arg < 20)
            {
                switch (arg)
                {
                    case 0: return "";
                    case 1: return "eins";
                    case 2: return "zwei";
                    case 3: return "drei";
                    case 4: return "vier";
                    case 5: return "fünf";
                    case 6: return "sechs";
                    case 7: return "sieben";
                    case 8: return "acht";
                    case 9: return "neun";
                    case 10: return "zehn";
                    case 11: return "elf";
                    case 12: return "zwölf";
                    case 13: return "dreizehn";
                    case 14: return "vierzehn";
                    case 15: return "fünfzehn";
                    case 16: return "sechzehn";
                    case 17: return "siebzehn";
                    case 18: return "achtzehn";
                    case 19: return "neunzehn";
                    default:
                        throw GeomErr.err();
                }
            }
            else
            {
                int teen = arg % 10;
                String xTeen = convertDigit(teen);
                if (teen != 0)
                {
                    xTeen = xTeen + "und";
                }
                return xTeen + convertXTen(arg);
            }
        }

        private static string convertXTen(int arg)
        {
            // Only reached with arg from 20 to 99, so the tens digit is 2 to 9.
            int ahchten = arg / 10;
            switch (ahchten)
            {
                case 2: return "zwanzig";
                case 3: return "dreißig";
                case 4: return "vierzig";
                case 5: return "fünfzig";
                case 6: return "sechzig";
                case 7: return "siebzig";
                case 8: return "achtzig";
                case 9: return "neunzig";
                default:
                    throw GeomErr.err();
            }
        }
    }
}
