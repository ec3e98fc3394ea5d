/*
 * Decides whether a CSS media list applies to the accepted medium, screen by default, and builds
 * media lists from comma-separated text.
 */
namespace genrap.htmlparser.parser.css.stylesheet.helpers {
  using genrap.htmlparser.parser.css.intf.types;
  using genrap.htmlparser.parser.css.types;
  using genrap.htmlparser.parser.css.utils;
  using System;
  public class MediaListHelper {
    private const string defaultMedia = "screen";
    public static string getDefaultMedia() {
      return defaultMedia;
    }
    /// <summary>
    /// All comparisons ignore case. Example: screen against the text print, screen, split and
    /// trimmed into print and screen, matches; against print alone it does not. An empty list
    /// always matches.
    /// </summary>
    public static bool match(string acceptedMedia, MediaList mediaList) {
      if (acceptedMedia.Equals("all", StringComparison.OrdinalIgnoreCase)) {
        return true;
      }
      if (contains(mediaList, "all")) {
        return true;
      }
      if (mediaList.size() == 0) {
        return true;
      }
      if (contains(mediaList, acceptedMedia)) {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Items are trimmed but not filtered, so a trailing comma adds an empty entry.
    /// </summary>
    public static MediaList create(string mediaListString) {
      StringArray items = StringUtils.split(mediaListString, ',');
      MediaList out_Renamed = MediaList.EMPTY;
      for (int i = 0; i < items.size(); i++) {
        out_Renamed = out_Renamed.add(items.get(i).Trim());
      }
      return out_Renamed;
    }
    private static bool contains(MediaList mediaList, string s) {
      for (int i = 0; i < mediaList.size(); i++) {
        if (mediaList.get(i).Equals(s, StringComparison.OrdinalIgnoreCase)) {
          return true;
        }
      }
      return false;
    }
  }
}
