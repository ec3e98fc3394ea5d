/*
 * Splits text at each '\n' into an ArrayList of strings; a '\r' before a newline stays at the end
 * of its line.
 */
namespace genrap.ui.appLogic.helpers {
  using java.util;
  using java.lang;
  
  
  public class StringHelper {
    
    public static java.util.ArrayList splitToLines(string text) {
      java.util.ArrayList lines = new java.util.ArrayList();
      int offset = 0;
      for (int i = 0; i < text.Length; i++) {
        if (text[i] == '\n') {
          lines.add(text.Substring(offset, i - offset));
          offset = i + 1;
        }
      }
      // Text after the last newline is added only if it is non-empty, so "a\n\nb\n" gives "a", "",
      // "b", and an empty string gives an empty list.
      if (offset < text.Length) {
        if (offset == 0) {
          lines.add(text);
        }
        else {
          lines.add(text.Substring(offset));
        }
      }
      return lines;
    }
  }
}
