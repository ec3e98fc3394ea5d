/*
 * Tests whether text matches a .NET regular expression. The regex options are built from integer
 * flag codes given to the constructor or to each match call.
 */
using genrap.ui.brireRelmpLib.@base.regex;
using System.Text.RegularExpressions;

namespace genrap.ui.brireRelmpLib.dotnet.regex
{
    public class RegexUtils : RegexUtilsIntf
    {
        private const int REGEXEXTRA_IGNORECASE = 1;
        private const int REGEXEXTRA_MULTILINE = 2;

        /// <summary>
        /// Options only accumulate. Flags from the constructor and from every match call are ORed
        /// in and never cleared, so they carry over to later calls.
        /// </summary>
        RegexOptions options;
        
        public RegexUtils(int[] flagsOrNull)
        {
            if (flagsOrNull != null)
            {
                concatFlags(flagsOrNull);
            }
        }

        public bool match(string text, string regex, int[] flagsOrNull)
        {
            if (flagsOrNull != null)
            {
                concatFlags(flagsOrNull);
            }

            return match(text, regex);
        }

        public bool match(string text, string regex)
        {

            // A null text or pattern gives false rather than an exception.
            if (regex == null || text == null)
            {
                return false;
            }
            
            // The pattern is compiled on every call, and an invalid pattern throws
            // ArgumentException.
            Regex reg = new Regex(regex, options);
            return reg.IsMatch(text);

        }

        private void concatFlags(int[] flags)
        {
            for (int i = 0; i < flags.Length; ++i)
            {
                switch (flags[i])
                {
                    case REGEXEXTRA_IGNORECASE:

                        options |= RegexOptions.IgnoreCase;
                        break;

                    case REGEXEXTRA_MULTILINE:

                        // Code 2 sets Singleline, where '.' also matches a newline. Codes other
                        // than 1 and 2 are ignored.
                        options |= RegexOptions.Singleline;
                        break;


                    default:
                        break;
                }

            }

        }
    }
}
