/*
 * Splits a string at each occurrence of one character, keeping empty pieces.
 */
namespace genrap.htmlparser.parser.css.utils {
  using genrap.htmlparser.parser.css.types;
  public class StringUtils {
    /// <summary>
    /// Example: a,b gives a and b; a, gives a and an empty piece; an empty input gives no pieces.
    /// </summary>
    public static StringArray split(string s, char sep) {
      StringArray out_Renamed = new StringArray();
      int endIndex = 0;
      int beginIndex = 0;
      while (endIndex < s.Length) {
        endIndex = s.IndexOf(sep, beginIndex);
        if (endIndex < 0) {
          endIndex = s.Length;
        }
        out_Renamed = out_Renamed.add(s.Substring(beginIndex, endIndex - beginIndex));
        beginIndex = endIndex + 1;
      }
      return out_Renamed;
    }
  }
}
