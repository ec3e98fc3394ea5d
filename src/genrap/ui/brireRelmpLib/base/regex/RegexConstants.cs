/*
 * Flag constants, 1 for ignoring case and 2 for including new lines.
 */
namespace genrap.ui.brireRelmpLib.@base.regex {
    public class RegexConstants {
        public const int IGNORE_CASE = 1;
        public const int INCLUDE_NEW_LINE = 2;
    }
}
