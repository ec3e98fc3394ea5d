/*
 * Builds the concrete entries that stand in for a dynamic menu item, using lists already gathered
 * in a DynamicMenuState. convert picks one of four converters by the item's kind and throws for
 * any other kind. Each converter adds items to an immutable list, reassigning it after every add.
 * The two history converters label each file with its number and a shortened path. They also keep
 * the full path in the entry. An empty history still yields one empty-list placeholder.
 */
using genrap.config;
using genrap.config.ui.types;
using genrap.lang;
using ocean.common;

using genrap.logic;
using genrap.logic.common;

using DynamicActionType = genrap.config.ui.types.DynamicActionType;
namespace genrap.logic.impl {
    public class DynamicMenuConveter
    {
        /// <summary>
        /// Length limit for history paths shown in menu labels; longer paths are cut in the middle
        /// by preparePath.
        /// </summary>
        private const int MAX_PATH_SIZE = 40;

        public static FullMenuItems convert(DynamicItem dynamicItemType, DynamicMenuState state) {
	  FullMenuItems ret;
	  if (dynamicItemType.isGrsHistory()) {
		ret = convertGrsHistory(state);
	  } else if (dynamicItemType.isLang()) {
		ret = convertLang(state);
	  } else if (dynamicItemType.isToolbars()) {
		ret = convertToolbars(state);
	  } else if (dynamicItemType.isUfnHistory()) {
		ret = convertUfnHistory(state);
	  } else {
		// Any kind other than the four handled above is rejected with an error.
		throw Err.errM(dynamicItemType);
	  }
	  return ret;
	}

	private static FullMenuItems convertGrsHistory(DynamicMenuState state) {
	  FullMenuItems ret = FullMenuItems. EMPTY;

	  FileHistoryArray grsHistory = state.getGrsHistory();
	  if (grsHistory.size() == 0) {
		// An empty history becomes a single empty-list placeholder entry, so the submenu is never
		// blank; the language and toolbar converters add nothing when their lists are empty.
		ret = ret.add(FullMenuItem.createDynamicAction(DynamicActionType.createEmptyList()));
	  } else {
		for (int i = 0;i < grsHistory.size();i++) {
		  FileHistory fh = grsHistory.get(i);
		  string path = fh.getPath().getPath();
		  string normalizedPath = preparePath(path, MAX_PATH_SIZE);
		  // Label is the history number, a dot, a space and the shortened path, e.g. id 3 gives
		  // "3. " plus the path; the unshortened path is stored alongside it in the HistoryEntry.
		  string nazwa = "" + fh.getId() + ". " + normalizedPath;
		  ret = ret.add(FullMenuItem.createDynamicAction(DynamicActionType.createGrsHistory(HistoryEntry.create(path, nazwa))));
		}
	  }
	  return ret;
	}

	private static FullMenuItems convertLang(DynamicMenuState state) {
	  FullMenuItems ret = FullMenuItems. EMPTY;

	  Langs langs = state.getLang();

	  for (int i = 0;i < langs.size();i++) {
		ret = ret.add(FullMenuItem.createDynamicAction(DynamicActionType.createLang(langs.get(i))));
	  }
	  return ret;
	}

	private static FullMenuItems convertToolbars(DynamicMenuState state) {
	  FullMenuItems ret = FullMenuItems. EMPTY;

	  ToolbarsProperties toolbarsProperties = state.getToolbar();

	  for (int i = 0;i < toolbarsProperties.size();i++) {
		ret = ret.add(FullMenuItem.createDynamicAction(DynamicActionType.createToolbar(toolbarsProperties.get(i))));
	  }
	  return ret;
	}

	private static FullMenuItems convertUfnHistory(DynamicMenuState state) {
	  FullMenuItems ret = FullMenuItems. EMPTY;

	  FileHistoryArray ufnHistory = state.getUfnHistory();
	  if (ufnHistory.size() == 0) {
		ret = ret.add(FullMenuItem.createDynamicAction(DynamicActionType.createEmptyList()));
	  } else {
		  for (int i = 0;i < ufnHistory.size();i++) {
			FileHistory fh = ufnHistory.get(i);

			string path = fh.getPath().getPath();
			string normalizedPath = preparePath(path, MAX_PATH_SIZE);
			string nazwa = "" + fh.getId() + ". " + normalizedPath;

			ret = ret.add(FullMenuItem.createDynamicAction(DynamicActionType.createUfnHistory(HistoryEntry.create(path, nazwa))));
		}
	  }
	  return ret;
	}

	/// <summary>
	/// Keeps the first and last P characters and joins them with "{..}", where P = maxSize / 2 - 1;
	/// e.g. maxSize 40 gives P = 19, so a 50-character path becomes 19 + 4 + 19 = 42 characters.
	/// </summary>
	private static string preparePath(string str, int maxSize) {
	  if (str.Length <= maxSize)
		return str;

	  int P = maxSize / 2 - 1;

	  // P is negative only when maxSize is 1 or less; the string is then returned unchanged rather
	  // than passing a negative length to Substring.
	  if (P < 0)
		return str;

	  return str.Substring(0,(P) - (0)) + "{..}" + str.Substring(str.Length - P);
	}


  }
}
