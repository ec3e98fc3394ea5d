/*
 * Produces identifiers that are not yet keys of a given IdDict. It takes a prefix, legalises it or
 * falls back to "expr", and appends the smallest positive counter when the bare prefix is already
 * taken.
 */
namespace genrap.fileformat.mapper.helpers.convert {
    using genrap.fileformat.mapper.helpers.types;
    using System;

    public class IdentGenerator {
        private const string DEFAULT_PREFIX = "expr";

        public static string getIdent(IdDict existingExpressions) {
            string @ref = getFullIdent(DEFAULT_PREFIX, existingExpressions);
            return @ref;
        }

        /// <summary>
        /// The prefix is legalised first. If nothing remains, the default "expr" is used.
        /// </summary>
        public static string getIdent(String prefix, IdDict existingExpressions) {
            prefix = IdHelper.prepareLegalId(prefix);
            if (prefix.Equals("")) {
                prefix = DEFAULT_PREFIX;
            }

            string @ref = getFullIdent(prefix, existingExpressions);
            return @ref;
        }

        /// <summary>
        /// Trailing digits are stripped before the name is searched. For example, "total12" gives
        /// the prefix "total", which yields "total" if free, otherwise "total1", "total2" and so
        /// on. A name made only of digits falls back to "expr".
        /// </summary>
        public static string getSimilarIdent(String ident, IdDict existingExpressions) {
            string prefix = getPrefix(ident);
            if (prefix.Equals("")) {
                prefix = DEFAULT_PREFIX;
            }

            string @ref = getFullIdent(prefix, existingExpressions);
            return @ref;
        }

        private static string getPrefix(string ident) {
            int  charIndex = ident.Length;
            // The scan runs backwards from the end while the characters are ASCII digits. It stops
            // at index 0 at the latest, so the substring below is always in range.
            while (charIndex > 0 && isDigit(ident[charIndex - 1])) {
                charIndex += -1;
            }

            string @ref = ident.Substring(0,  charIndex);
            return @ref;
        }

        /// <summary>
        /// Example: with "expr" and "expr1" taken, the result is "expr2". If only "expr1" is taken,
        /// the bare "expr" is returned, because the suffixed search starts only when the bare
        /// prefix exists.
        /// </summary>
        private static string getFullIdent(string prefix, IdDict existingExpressions) {
            string @ref;
            if (!existingExpressions.hasKey(prefix)) {
                @ref = prefix;
            } else {
                int i = 1;
                while (existingExpressions.hasKey(new java.lang.StringBuffer().append(prefix).append(i)
                        .ToString())) {
                    i++;
                }

                @ref = new java.lang.StringBuffer().append(prefix).append(i).ToString();
            }

            return @ref;
        }

        /// <summary>
        /// Only '0' through '9' count, so other Unicode digits are treated as part of the prefix.
        /// </summary>
        private static bool isDigit(char c) {
            int branchResult;
            if (c < '0' || c > '9') {
                branchResult = 0;
            } else {
                branchResult = 1;
            }

            bool @ref = branchResult != 0;
            return @ref;
        }
    }
}
