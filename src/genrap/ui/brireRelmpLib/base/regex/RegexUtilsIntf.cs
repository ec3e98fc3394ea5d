/*
 * Tests whether text matches a pattern, with or without an int array of flags.
 */
namespace genrap.ui.brireRelmpLib.@base.regex {
    public interface RegexUtilsIntf {

        bool match(string text, string pattern, int[] flags);

        bool match(string text, string pattern);
    }
}
