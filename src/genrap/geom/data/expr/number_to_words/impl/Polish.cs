/*
 * Converts a signed long to Polish words. It splits the value into three-digit groups, lowest
 * first, and each group picks its own set of six lookup tables from QUANTITY_DESCR. The print
 * methods push words into a StringList buffer lowest-first, and each call hands back the buffer to
 * use next. getResult then reads that buffer backwards and joins it with spaces, so the highest
 * group is printed first. Every table is a static readonly field, set up in declaration order and
 * only read after that.
 */
using System.Text;

using genrap.geom.common;
using genrap.geom.arrays.types;
using genrap.geom.data.expr.number_to_words.intf;

using StringList = genrap.geom.arrays.types.StringList;

namespace genrap.geom.data.expr.number_to_words.impl
{
    public class Polish : NumberToWords
    {
        /// <summary>
        /// Placed only between words by getResult, never after the last one.
        /// </summary>
        private const string SEPARATOR = " ";
        /// <summary>
        /// The only word written for an input of 0; no group tables are read in that case.
        /// </summary>
        private const string ZERO = "zero";
        /// <summary>
        /// Pushed after all groups, so it becomes the first word once the buffer is reversed.
        /// </summary>
        private const string MINUS = "minus";

        /// <summary>
        /// Used as the base for most tables below; it is empty, so those tables hold exactly the
        /// ten entries they add.
        /// </summary>
        private static readonly StringList EMPTY10 = StringList.EMPTY;
        /// <summary>
        /// Appears to be unused in the code shown.
        /// </summary>
        private static readonly StringList EMPTY20 = EMPTY10
            .@add("");

        /// <summary>
        /// Plain digit words indexed 0 to 9. printFigure reads this table for every group,
        /// whichever table set that group uses.
        /// </summary>
        private static readonly StringList FIGURES = StringList.EMPTY
            .@add("zero")
            .@add("jeden")
            .@add("dwa")
            .@add("trzy")
            .@add("cztery")
            .@add("pięć")
            .@add("sześć")
            .@add("siedem")
            .@add("osiem")
            .@add("dziewięć");

        /// <summary>
        /// List 0 of the units set: the descriptive form pushed just before the plain digit word,
        /// indexed by the units digit.
        /// </summary>
        private static readonly StringList FIGURES_DESCR = EMPTY10
            .@add("")
            .@add("jedno")
            .@add("dwu")
            .@add("trzy")
            .@add("cztero")
            .@add("pięć")
            .@add("sześcio")
            .@add("siedmio")
            .@add("ośmio")
            .@add("dziewięć");

        /// <summary>
        /// Teens words indexed by n - 10, so 13 reads index 3. This is list 1 of the units set and
        /// is read by printLess20ForLess100 as the number word.
        /// </summary>
        private static readonly StringList LESS_20_FOR_LESS_100 = EMPTY10
            .@add("")
            .@add(" jedenaście")
            .@add(" dwanaście")
            .@add(" trzynaście")
            .@add(" czternaście")
            .@add(" piętnaście")
            .@add(" szesnaście")
            .@add(" siedemnaście")
            .@add(" osiemnaście")
            .@add(" dziewiętnaście");
        /// <summary>
        /// List 2 of the units set, read for a teen with no hundreds digit, also indexed by n - 10.
        /// </summary>
        private static readonly StringList LESS_20_FOR_LESS_100_DESCR = EMPTY10
            .@add("")
            .@add("jedenasto")
            .@add("dwunasto")
            .@add("trzynasto")
            .@add("czternasto")
            .@add("piętnasto")
            .@add("szesnasto")
            .@add("siedemnasto")
            .@add("osiemnasto")
            .@add("dziewiętnasto");

        /// <summary>
        /// Read directly by printLess20ForMore100 for every group, not through a group's table set.
        /// </summary>
        private static readonly StringList LESS_20_FOR_MORE_100 = EMPTY10
            .@add("")
            .@add(" jedenaście")
            .@add(" dwanaście")
            .@add(" trzynaście")
            .@add(" czternaście")
            .@add(" piętnaście")
            .@add(" szesnaście")
            .@add(" siedemnaście")
            .@add(" osiemnaście")
            .@add(" dziewiętnaście");
        /// <summary>
        /// List 3 of the units set, read for a teen that follows a hundreds digit.
        /// </summary>
        private static readonly StringList LESS_20_FOR_MORE_100_DESCR = EMPTY10
            .@add("")
            .@add("jedenasto")
            .@add("dwunasto")
            .@add("trzynasto")
            .@add("czternasto")
            .@add("piętnasto")
            .@add("szesnasto")
            .@add("siedemnasto")
            .@add("osiemnasto")
            .@add("dziewiętnasto");

        /// <summary>
        /// Plain tens words indexed by the tens digit, shared by every group through both
        /// printFullTen overloads. Index 0 is blank, so a number below ten adds no tens word.
        /// </summary>
        private static readonly StringList TENS = EMPTY10
            .@add("")
            .@add("dziesięć")
            .@add("dwadzieścia")
            .@add("trzydzieści")
            .@add("czterdzieści")
            .@add("pięćdziesiąt")
            .@add("sześćdziesiąt")
            .@add("siedemdziesiąt")
            .@add("osiemdziesiąt")
            .@add("dziewięćdziesiąt");

        /// <summary>
        /// List 4 of the units set; it is read only when the units digit is 0.
        /// </summary>
        private static readonly StringList TENS_DESCR = EMPTY10
            .@add("")
            .@add("dziesięcio")
            .@add("dwudziesto")
            .@add("trzydzieści")
            .@add("czterdzieści")
            .@add("pięćdziesięcio")
            .@add("sześćdziesięcio")
            .@add("siedemdziesięcio")
            .@add("osiemdziesięcio")
            .@add("dziewięćdziesiąt");

        /// <summary>
        /// Plain hundreds words indexed by the hundreds digit, shared by every group through both
        /// printFullHundred overloads.
        /// </summary>
        private static readonly StringList HUNDREDS = EMPTY10
            .@add("")
            .@add("sto")
            .@add("dwieście")
            .@add("trzysta")
            .@add("czterysta")
            .@add("pięćset")
            .@add("sześćset")
            .@add("siedemset")
            .@add("osiemset")
            .@add("dziewięćset");

        /// <summary>
        /// List 5 of the units set; it is read only for a whole hundred such as 300 (index 3).
        /// </summary>
        private static readonly StringList HUNDREDS_DESCR = EMPTY10
            .@add("")
            .@add("stu")
            .@add("dwustu")
            .@add("trzystu")
            .@add("czterystu")
            .@add("pięćset")
            .@add("sześćset")
            .@add("siedemset")
            .@add("ośmset")
            .@add("dziewięćset");

        /// <summary>
        /// List 0 of the thousands set, the group at place 1.
        /// </summary>
        private static readonly StringList THS_FIGURES_DESCR = EMPTY10
            .@add("")
            .@add("jedna")
            .@add("dwie")
            .@add("trzy")
            .@add("cztery")
            .@add("pięć")
            .@add("sześć")
            .@add("siedem")
            .@add("osiem")
            .@add("dziewięć");

        /// <summary>
        /// List 1 of the thousands set, the teens number word used below one hundred in that group.
        /// </summary>
        private static readonly StringList THS_LESS_20_FOR_LESS_100 = EMPTY10
            .@add("")
            .@add(" jedenaście")
            .@add(" dwanaście")
            .@add(" trzynaście")
            .@add(" czternaście")
            .@add(" piętnaście")
            .@add(" szesnaście")
            .@add(" siedemnaście")
            .@add(" osiemnaście")
            .@add(" dziewiętnaście");

        /// <summary>
        /// List 2 of the thousands set, indexed by n - 10.
        /// </summary>
        private static readonly StringList THS_LESS_20_FOR_LESS_100_DESCR = EMPTY10
            .@add("")
            .@add("jedenaście")
            .@add("dwanaście")
            .@add("trzynaście")
            .@add("czternaście")
            .@add("piętnaście")
            .@add("szesnaście")
            .@add("siedemnaście")
            .@add("osiemnaście")
            .@add("dziewiętnaście");

        /// <summary>
        /// List 3 of the thousands set, used when a hundreds digit precedes the teen.
        /// </summary>
        private static readonly StringList THS_LESS_20_FOR_MORE_100_DESCR = EMPTY10
            .@add("")
            .@add("jedenasto")
            .@add("dwunasto")
            .@add("trzynasto")
            .@add("czternasto")
            .@add("piętnasto")
            .@add("szesnasto")
            .@add("siedemnasto")
            .@add("osiemnasto")
            .@add("dziewiętnasto");

        /// <summary>
        /// List 4 of the thousands set, read for whole tens.
        /// </summary>
        private static readonly StringList THS_TENS_DESCR = EMPTY10
            .@add("")
            .@add("dziesięcio")
            .@add("dwudziesto")
            .@add("trzydzieści")
            .@add("czterdzieści")
            .@add("pięćdziesięcio")
            .@add("sześćdziesięcio")
            .@add("siedemdziesięcio")
            .@add("osiemdziesięcio")
            .@add("dziewięćdziesięcio");

        /// <summary>
        /// List 5 of the thousands set, read for whole hundreds.
        /// </summary>
        private static readonly StringList THS_HUNDREDS_DESCR = EMPTY10
            .@add("")
            .@add("sto")
            .@add("dwustu")
            .@add("trzystu")
            .@add("czterystu")
            .@add("pięćset")
            .@add("sześćset")
            .@add("siedemset")
            .@add("ośmset")
            .@add("dziewięćset");

        /// <summary>
        /// List 0 of the millions set, the group at place 2.
        /// </summary>
        private static readonly StringList MLNS_FIGURES_DESCR = EMPTY10
            .@add("")
            .@add("jeden")
            .@add("dwa")
            .@add("trzy")
            .@add("cztery")
            .@add("pięć")
            .@add("sześć")
            .@add("siedem")
            .@add("osiem")
            .@add("dziewięć");

        /// <summary>
        /// These tables carry the "milionów" scale word inside each entry, so this group's scale
        /// word is written through the table lookups.
        /// </summary>
        private static readonly StringList MLNS_LESS_20_FOR_LESS_100 = EMPTY10
            .@add(" milionów")
            .@add(" milionów jedenaście")
            .@add(" milionów dwanaście")
            .@add(" milionów trzynaście")
            .@add(" milionów czternaście")
            .@add(" milionów piętnaście")
            .@add(" milionów szesnaście")
            .@add(" milionów siedemnaście")
            .@add(" milionów osiemnaście")
            .@add(" milionów dziewiętnaście");

        /// <summary>
        /// List 2 of the millions set; like list 1, each entry already includes the scale word.
        /// </summary>
        private static readonly StringList MLNS_LESS_20_FOR_LESS_100_DESCR = EMPTY10
            .@add("milionów")
            .@add("milionów jedenaście")
            .@add("milionów dwanaście")
            .@add("milionów trzynaście")
            .@add("milionów czternaście")
            .@add("milionów piętnaście")
            .@add("milionów szesnaście")
            .@add("milionów siedemnaście")
            .@add("milionów osiemnaście")
            .@add("milionów dziewiętnaście");

        /// <summary>
        /// List 3 of the millions set, with the scale word after the teen form.
        /// </summary>
        private static readonly StringList MLNS_LESS_20_FOR_MORE_100_DESCR = EMPTY10
            .@add("milionów")
            .@add("jedenasto milionów")
            .@add("dwunasto milionów")
            .@add("trzynasto milionów")
            .@add("czternasto milionów")
            .@add("piętnasto milionów")
            .@add("szesnasto milionów")
            .@add("siedemnasto milionów")
            .@add("osiemnasto milionów")
            .@add("dziewiętnasto milionów");

        /// <summary>
        /// List 4 of the millions set, indexed by the tens digit, with the scale word inside each
        /// entry.
        /// </summary>
        private static readonly StringList MLNS_TENS_DESCR = EMPTY10
            .@add("milionów ")
            .@add("dziesięcio milionów ")
            .@add("dwudziesto milionów ")
            .@add("trzydzieści milionów ")
            .@add("czterdzieści milionów ")
            .@add("pięćdziesięcio milionów ")
            .@add("sześćdziesięcio milionów ")
            .@add("siedemdziesięcio milionów ")
            .@add("osiemdziesięcio milionów ")
            .@add("dziewięćdziesięcio milionów ");

        /// <summary>
        /// List 5 of the millions set. Index 0 is blank, so a millions group equal to 0 writes
        /// nothing.
        /// </summary>
        private static readonly StringList MLNS_HUNDREDS_DESCR = EMPTY10
            .@add("")
            .@add("stu milionów ")
            .@add("dwustu milionów ")
            .@add("trzystu milionów ")
            .@add("czterystu milionów ")
            .@add("pięćset milionów ")
            .@add("sześćset milionów ")
            .@add("siedemset milionów ")
            .@add("ośmset milionów ")
            .@add("dziewięćset milionów ");

        /// <summary>
        /// List 0 of the billions set, which is also the template that createGENERAL_DESCR copies
        /// for groups 4 to 7.
        /// </summary>
        private static readonly StringList MRDS_FIGURES_DESCR = EMPTY10
            .@add("")
            .@add("jeden")
            .@add("dwa")
            .@add("trzy")
            .@add("cztery")
            .@add("pięć")
            .@add("sześć")
            .@add("siedem")
            .@add("osiem")
            .@add("dziewięć");

        /// <summary>
        /// List 1 of the billions set. createGENERAL_DESCR copies this list unchanged into each
        /// derived set.
        /// </summary>
        private static readonly StringList MRDS_LESS_20_FOR_LESS_100 = EMPTY10
            .@add("miliardów")
            .@add("miliardów jedenaście")
            .@add("miliardów dwanaście")
            .@add("miliardów trzynaście")
            .@add("miliardów czternaście")
            .@add("miliardów piętnaście")
            .@add("miliardów szesnaście")
            .@add("miliardów siedemnaście")
            .@add("miliardów osiemnaście")
            .@add("miliardów dziewiętnaście");

        /// <summary>
        /// List 2 of the billions set; the derived sets get it with its first two characters
        /// replaced.
        /// </summary>
        private static readonly StringList MRDS_LESS_20_FOR_LESS_100_DESCR = EMPTY10
            .@add("miliardów ")
            .@add("miliardów jedenaście ")
            .@add("miliardów dwanaście ")
            .@add("miliardów trzynaście ")
            .@add("miliardów czternaście ")
            .@add("miliardów piętnaście ")
            .@add("miliardów szesnaście ")
            .@add("miliardów siedemnaście ")
            .@add("miliardów osiemnaście ")
            .@add("miliardów dziewiętnaście ");

        /// <summary>
        /// List 3 of the billions set, also copied with the prefix replaced.
        /// </summary>
        private static readonly StringList MRDS_LESS_20_FOR_MORE_100_DESCR = EMPTY10
            .@add("miliardów ")
            .@add("jedenasto miliardów ")
            .@add("dwunasto miliardów ")
            .@add("trzynasto miliardów ")
            .@add("czternasto miliardów ")
            .@add("piętnasto miliardów ")
            .@add("szesnasto miliardów ")
            .@add("siedemnasto miliardów ")
            .@add("osiemnasto miliardów ")
            .@add("dziewiętnasto miliardów ");

        /// <summary>
        /// List 4 of the billions set, also copied with the prefix replaced.
        /// </summary>
        private static readonly StringList MRDS_TENS_DESCR = EMPTY10
            .@add("miliardów ")
            .@add("dziesięcio miliardów ")
            .@add("dwudziesto miliardów ")
            .@add("trzydzieści miliardów ")
            .@add("czterdzieści miliardów ")
            .@add("pięćdziesięcio miliardów ")
            .@add("sześćdziesięcio miliardów ")
            .@add("siedemdziesięcio miliardów ")
            .@add("osiemdziesięcio miliardów ")
            .@add("dziewięćdziesięcio miliardów ");

        /// <summary>
        /// List 5 of the billions set. Its blank index 0 stays blank in every derived set, because
        /// changePrefix keeps short entries.
        /// </summary>
        private static readonly StringList MRDS_HUNDREDS_DESCR = EMPTY10
            .@add("")
            .@add("stu miliardów ")
            .@add("dwustu miliardów ")
            .@add("trzystu miliardów ")
            .@add("czterystu miliardów ")
            .@add("pięćset miliardów ")
            .@add("sześćset miliardów ")
            .@add("siedemset miliardów ")
            .@add("ośmset miliardów ")
            .@add("dziewięćset miliardów ");

        /// <summary>
        /// The position of each table in these lists is fixed: 0 figures, 1 teens number words, 2
        /// and 3 teens case forms below and above one hundred, 4 full tens, 5 full hundreds; the
        /// print methods read them by those indexes.
        /// </summary>
        private static readonly MultiStringList BASIC_DESCR = MultiStringList.EMPTY
            .@add(FIGURES_DESCR)
            .@add(LESS_20_FOR_LESS_100)
            .@add(LESS_20_FOR_LESS_100_DESCR)
            .@add(LESS_20_FOR_MORE_100_DESCR)
            .@add(TENS_DESCR)
            .@add(HUNDREDS_DESCR);

        /// <summary>
        /// Table set for group 1, with the same six-list layout as BASIC_DESCR.
        /// </summary>
        private static readonly MultiStringList THS_DESCR = MultiStringList.EMPTY
            .@add(THS_FIGURES_DESCR)
            .@add(THS_LESS_20_FOR_LESS_100)
            .@add(THS_LESS_20_FOR_LESS_100_DESCR)
            .@add(THS_LESS_20_FOR_MORE_100_DESCR)
            .@add(THS_TENS_DESCR)
            .@add(THS_HUNDREDS_DESCR);

        /// <summary>
        /// Table set for group 2.
        /// </summary>
        private static readonly MultiStringList MLNS_DESCR = MultiStringList.EMPTY
            .@add(MLNS_FIGURES_DESCR)
            .@add(MLNS_LESS_20_FOR_LESS_100)
            .@add(MLNS_LESS_20_FOR_LESS_100_DESCR)
            .@add(MLNS_LESS_20_FOR_MORE_100_DESCR)
            .@add(MLNS_TENS_DESCR)
            .@add(MLNS_HUNDREDS_DESCR);

        /// <summary>
        /// Table set for group 3. It must be declared before the derived sets below, because static
        /// initializers run in textual order and would otherwise read a null field.
        /// </summary>
        private static readonly MultiStringList MRDS_DESCR = MultiStringList.EMPTY
            .@add(MRDS_FIGURES_DESCR)
            .@add(MRDS_LESS_20_FOR_LESS_100)
            .@add(MRDS_LESS_20_FOR_LESS_100_DESCR)
            .@add(MRDS_LESS_20_FOR_MORE_100_DESCR)
            .@add(MRDS_TENS_DESCR)
            .@add(MRDS_HUNDREDS_DESCR);

        /// <summary>
        /// Copies the billion tables with the first two letters of each entry replaced by the
        /// prefix; list 1 is kept unchanged.
        /// </summary>
        private static readonly MultiStringList BLNS_DESCR = createGENERAL_DESCR("b", MRDS_DESCR);
        /// <summary>
        /// Table set for group 5; it is built the same way as group 4.
        /// </summary>
        private static readonly MultiStringList BRDS_DESCR = createGENERAL_DESCR("b", MRDS_DESCR);
        /// <summary>
        /// Table set for group 6, using the prefix "tr".
        /// </summary>
        private static readonly MultiStringList TRNS_DESCR = createGENERAL_DESCR("tr", MRDS_DESCR);
        /// <summary>
        /// Table set for group 7, using the same prefix as group 6.
        /// </summary>
        private static readonly MultiStringList TRDS_DESCR = createGENERAL_DESCR("tr", MRDS_DESCR);

        /// <summary>
        /// One set of tables for each three-digit group, lowest first; its size caps how many
        /// groups can be written.
        /// </summary>
        private static readonly QubicStringList QUANTITY_DESCR = QubicStringList.EMPTY
            .@add(BASIC_DESCR)
            .@add(THS_DESCR)
            .@add(MLNS_DESCR)
            .@add(MRDS_DESCR)
            .@add(BLNS_DESCR)
            .@add(BRDS_DESCR)
            .@add(TRNS_DESCR)
            .@add(TRDS_DESCR);

        /// <summary>
        /// Builds a derived table set by walking the template's lists in index order. This keeps
        /// the 0-to-5 positions the print methods depend on.
        /// </summary>
        static MultiStringList createGENERAL_DESCR(string prefix, MultiStringList mrds_descr)
        {
            // Starts empty; each add result is kept, and the list is grown one table at a time.
            MultiStringList result = MultiStringList.EMPTY;
            // Covers every list the template holds, so the derived set has the same size.
            for (int i = 0; i < mrds_descr.size(); i++)
            {
                // The current template list, either copied as is or rewritten with the new prefix.
                StringList curList = mrds_descr.get(i);
                if (i == 1) { result = result.add(curList); }
                else { result = result.add(changePrefix(prefix, curList)); }
            }
            // Returned set has one list for each list in the template.
            return result;
        }

        /// <summary>
        /// Returns a new list of the same length, one output entry for each input entry, in the
        /// same order.
        /// </summary>
        static StringList changePrefix(string prefix, StringList elems)
        {
            // The rewritten entries are collected here and the input list is left as it is.
            StringList r = StringList.EMPTY;
            for (int i = 0; i < elems.size(); i++)
            {
                // Each entry is handled on its own, with no look at its neighbours.
                string cur = elems.get(i);
                // Entries of two characters or fewer are kept as they are, so blank entries stay
                // blank.
                if (cur.Length > 2)
                {
                    // Keeps everything from index 2 on. For a 10-character entry the prefix is
                    // followed by its last 8 characters.
                    r = r.add(prefix + cur.Substring(2, cur.Length - 2));
                }
                else
                {
                    // Entries of two characters or fewer are copied unchanged.
                    r = r.add(cur);
                }
            }
            // Same count and order as elems, so lookups by digit still line up.
            return r;
        }

        /// <summary>
        /// Null and empty strings are dropped, so blank table entries add no word and no extra
        /// separator.
        /// </summary>
        static StringList add(string strOrNull, StringList buffer)
        {
            StringList result;
            // A null lookup leaves the buffer as it was.
            if (strOrNull == null) { result = buffer; }
            else if (strOrNull.Length != 0) { result = buffer.add(strOrNull); }
            else { result = buffer; }
            return result;
        }

        /// <summary>
        /// Builds the output from the buffer in reverse, so words pushed later are printed earlier.
        /// An empty buffer gives an empty string.
        /// </summary>
        static string getResult(StringList buffer)
        {
            // Collects the words from last to first.
            StringBuilder strb = new StringBuilder();
            // The buffer is built lowest word first, so it is read back from the end to give the
            // highest group first, with single spaces between words.
            for (int i = buffer.size() - 1; i >= 0; i -= 1)
            {
                // Words are appended as stored, so any spaces already inside an entry are kept.
                string part = buffer.get(i);
                strb.Append(part);
                // For a buffer [a, b, c] the output is "c b a", with no trailing separator.
                if (i > 0)
                {
                    strb.Append(SEPARATOR);
                }
            }
            return strb.ToString();
        }

        /// <summary>
        /// Returns null exactly when tryDoConvertion does: for long.MinValue or when the groups
        /// outrun the table sets. Otherwise it returns the joined words.
        /// </summary>
        public virtual string tryConvert(long n)
        {
            StringList strl = tryDoConvertion(n);
            if (strl != null)
            {
                return getResult(strl);
            }
            return null;
        }

        /// <summary>
        /// Also true for 0, which is why a zero remainder takes the whole-ten branch.
        /// </summary>
        static bool isFullTen(int n)
        {
            return (n % 10) == 0;
        }

        /// <summary>
        /// True for 0 and for 100, 200 … 900. printLessThan1000 uses it first, so a zero group
        /// writes nothing through the blank index 0 of the hundreds tables.
        /// </summary>
        static bool isFullHundred(int n)
        {
            return (n % 100) == 0;
        }

        /// <summary>
        /// Handles values 0 to 99 of one group, in three cases: whole tens, teens 11 to 19, and
        /// everything else. Note that 10 counts as a whole ten.
        /// </summary>
        static StringList printLessThan100(int n, MultiStringList descTables, StringList buffer)
        {
            // Every caller has already reduced the value below 100.
            GeomErr.ensure(n < 100);
            if (isFullTen(n))
            {
                // A full ten also covers n == 0, which writes nothing because index 0 in both
                // tables is blank.
                return printFullTen(n, descTables.get(4), buffer);
            }
            else if (n > 10 && n < 20)
            {
                // List 2 supplies the descriptive teen form and list 1 the teen number word, both
                // indexed by n - 10.
                return printLess20ForLess100(n, descTables.get(2), descTables.get(1), buffer);
            }
            else
            {
                // Writes the units word first and then the tens word; since the buffer is printed
                // in reverse, the tens word comes first in the output.
                buffer = printFigure(n % 10, descTables.get(0), buffer);
                // Only the plain tens word is added for a mixed number such as 47 (index 4). For n
                // below 10 this adds nothing, because TENS index 0 is blank.
                buffer = printFullTen(n, buffer);
                return buffer;
            }
        }

        /// <summary>
        /// Handles a group value above 100 that is not a whole hundred. The last two digits are
        /// written first and the hundreds word after them.
        /// </summary>
        static StringList printMoreThan100(int nn, MultiStringList descTables, StringList buffer)
        {
            // 100 itself never reaches here because printLessThan1000 catches full hundreds first.
            GeomErr.ensure(nn > 100);
            // The last two digits, e.g. 317 -> 17. This remainder is never 0 here, because whole
            // hundreds are handled elsewhere.
            int n = nn % 100;
            // Covers remainders of 10, 20 … 90, which read list 4 of the group's set.
            if (isFullTen(n))
            {
                buffer = printFullTen(n, descTables.get(4), buffer);
            }
            else if (n > 10 && n < 20)
            {
                // Uses list 3 instead of list 2, since a hundreds digit comes before the teen.
                buffer = printLess20ForMore100(n, descTables.get(3), buffer);
            }
            else
            {
                // A units digit here is never 0, because whole tens took the branch above.
                buffer = printFigure(n % 10, descTables.get(0), buffer);
                buffer = printFullTen(n, buffer);
            }

            // printFullHundred
            buffer = printFullHundred(nn, buffer);
            // Pushed last, so the hundreds word is printed before the tens and units of the same
            // group.
            return buffer;
        }

        /// <summary>
        /// Entry point for one three-digit group. The order of the checks matters: the
        /// whole-hundred test must come first so that 0 and 100 are not sent to the two other
        /// paths.
        /// </summary>
        static StringList printLessThan1000(int n, MultiStringList descTables, StringList buffer)
        {
            GeomErr.ensure(n < 1000);
            if (isFullHundred(n))
            {
                return printFullHundred(n, descTables.get(5), buffer);
            }
            else if (n < 100)
            {
                return printLessThan100(n, descTables, buffer);
            }
            else
            {
                return printMoreThan100(n, descTables, buffer);
            }
        }

        /// <summary>
        /// Writes a teen of 11 to 19 that follows a hundreds digit, pushing the descriptive form
        /// first and then the fixed teen word.
        /// </summary>
        static StringList printLess20ForMore100(int n, StringList descTable, StringList buffer)
        {
            GeomErr.ensure(n < 20);
            // n - 10 maps 11 to 19 onto indexes 1 to 9.
            buffer = add(descTable.get(n - 10), buffer);
            // Reads the plain number word from the fixed table, not from the group's own tables.
            buffer = add(LESS_20_FOR_MORE_100.get(n - 10), buffer);
            return buffer;
        }

        /// <summary>
        /// Writes a teen of 11 to 19 with no hundreds digit. Both words come from the group's own
        /// set.
        /// </summary>
        static StringList printLess20ForLess100(int n, StringList descTable, StringList numTable, StringList buffer)
        {
            GeomErr.ensure(n < 20);
            // Pushed first, so the descriptive form is printed after the number word.
            buffer = add(descTable.get(n - 10), buffer);
            // With 14 both lookups read index 4.
            buffer = add(numTable.get(n - 10), buffer);
            return buffer;
        }

        /// <summary>
        /// Pushes the descriptive form for a units digit and then the plain FIGURES word, so the
        /// plain word is printed first.
        /// </summary>
        static StringList printFigure(int n, StringList descTable, StringList buffer)
        {
            GeomErr.ensure(n < 10);
            buffer = add(descTable.get(n), buffer);
            buffer = add(FIGURES.get(n), buffer);
            return buffer;
        }

        /// <summary>
        /// Uses n / 10 as the index, e.g. 60 -&gt; 6, for both the descriptive and the plain tens
        /// word.
        /// </summary>
        static StringList printFullTen(int n, StringList descTable, StringList buffer)
        {
            GeomErr.ensure(n < 100);
            buffer = add(descTable.get(n / 10), buffer);
            buffer = add(TENS.get(n / 10), buffer);
            return buffer;
        }

        /// <summary>
        /// Variant used for mixed numbers, which adds only the plain tens word.
        /// </summary>
        static StringList printFullTen(int n, StringList buffer)
        {
            GeomErr.ensure(n < 100);
            buffer = add(TENS.get(n / 10), buffer);
            return buffer;
        }

        /// <summary>
        /// Uses n / 100 as the index, e.g. 700 -&gt; 7, for both the group's hundreds form and the
        /// plain word.
        /// </summary>
        static StringList printFullHundred(int n, StringList descTable, StringList buffer)
        {
            GeomErr.ensure(n < 1000);
            buffer = add(descTable.get(n / 100), buffer);
            buffer = add(HUNDREDS.get(n / 100), buffer);
            return buffer;
        }

        /// <summary>
        /// Variant used after the tens and units of a number above 100, which adds only the plain
        /// hundreds word.
        /// </summary>
        static StringList printFullHundred(int n, StringList buffer)
        {
            GeomErr.ensure(n < 1000);
            buffer = add(HUNDREDS.get(n / 100), buffer);
            return buffer;
        }

        /// <summary>
        /// Builds the word buffer lowest-first. It returns null instead of a partial buffer when
        /// the input cannot be written.
        /// </summary>
        private static StringList tryDoConvertion(long n)
        {
            // Holds the sign so the number itself can be handled as positive.
            bool minus = false;
            if (n < 0)
            {
                n = -n;
                // Negating long.MinValue stays negative, so that input returns null.
                if (n < 0) { return null; }
                minus = true;
            }

            // Shared by every group, so the words of all groups land in one list.
            StringList buffer = StringList.EMPTY;
            if (n == 0)
            {
                // Zero bypasses the group loop entirely.
                buffer = add(ZERO, buffer);
            }
            else
            {
                // Declared outside the loop so it still holds the group count when the loop stops.
                int i;
                // Stops when the number runs out or the group table runs out; each group is added
                // to the same buffer, lowest first.
                for (i = 0; (i < QUANTITY_DESCR.size()) && (n > 0); i++, n /= 1000)
                {
                    // Group i takes table set i. For 2,005,013 the groups are 13, 5 and 2, read
                    // with sets 0, 1 and 2.
                    MultiStringList descTables = QUANTITY_DESCR.get(i);
                    // The cast is within range, because n % 1000 is at most 999 once n is
                    // positive.
                    buffer = printLessThan1000((int)(n % 1000), descTables, buffer);
                }
                // A value with more groups than there are tables returns null instead of partial
                // words.
                if (n > 0) { return null; }
            }
            // Added last so that it comes out first once the buffer is reversed.
            if (minus) { buffer = add(MINUS, buffer); }
            // The buffer is still in lowest-first order; getResult does the reversing.
            return buffer;
        }
    }
}
