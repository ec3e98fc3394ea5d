/*
 * Creates a RegexUtilsIntf from an int array of flags that may be null.
 */
namespace genrap.ui.brireRelmpLib.@base.regex {
    public interface RegexFactory {

        RegexUtilsIntf createRegexUtils(int[] flagsOrNull);
    }
}
