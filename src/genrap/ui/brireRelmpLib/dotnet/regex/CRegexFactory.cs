/*
 * Creates a new RegexUtils for each call, built from the given flag codes.
 */
using genrap.ui.brireRelmpLib.@base.regex;

namespace genrap.ui.brireRelmpLib.dotnet.regex
{
    public class CRegexFactory : RegexFactory
    {

        public CRegexFactory()
        {
        }

        public RegexUtilsIntf createRegexUtils(int[] flags) {
            return new RegexUtils(flags);
        }

    }
}
