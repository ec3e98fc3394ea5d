/*
 * Collects the data the dynamic menu entries need from the configuration and the language
 * dictionary into one DynamicMenuState. It gathers both file histories, the language list and the
 * toolbar properties.
 */
using genrap.config;
using genrap.config.ui.types;
using genrap.lang;

using genrap.logic;
using genrap.logic.common;

namespace genrap.logic.impl {
    public class DynamicMenuStateCreator
    {
        public static DynamicMenuState createDynamicState(FullConfig fc, Dictionary dictionary) {
	  // The toolbar list is the main toolbar views followed by the repository toolbar views, in
	  // that order.
	  return DynamicMenuState.create(getGrsHistory(fc), getUfnHistory(fc), getLangs(dictionary), getToolbars(fc.getToolbar().getMain().concat(fc.getToolbar().getRepository())));
	}

	private static FileHistoryArray getGrsHistory(FullConfig fc) {
	  FileHistoryArray ret = FileHistoryArray. EMPTY;

	  GrsHistory grsHistory = fc.getConfig().getGrsHistory();

	  for (int i = 0;i < grsHistory.size();i++) {
		GrsWithLimit grs = grsHistory.get(i);
		// Numbers are 1-based in list order, so the first entry gets id 1; DynamicMenuConveter
		// puts these numbers in the history labels.
		ret = ret.add(FileHistory.create(grs.getFileName(), i + 1));
	  }
	  return ret;
	}

	private static FileHistoryArray getUfnHistory(FullConfig fc) {
	  FileHistoryArray ret = FileHistoryArray. EMPTY;

	  FSPathHistory ufnHistory = fc.getConfig().getUfsHistory();

	  for (int i = 0;i < ufnHistory.size();i++) {
		FSPath path = ufnHistory.get(i);
		ret = ret.add(FileHistory.create(path, i + 1));
	  }
	  return ret;
	}

	private static Langs getLangs(Dictionary dictionary) {
	  return DictionaryFunc.getLangs(dictionary);
	}

	/// <summary>
	/// Only the toolbar properties are kept, one per view, in the same order as the main toolbar
	/// views, then the repository toolbar's (offered only in repository mode).
	/// </summary>
	private static ToolbarsProperties getToolbars(ToolbarsView toolbarsView) {
	  ToolbarsProperties ret = ToolbarsProperties.EMPTY;

	  for (int i = 0;i < toolbarsView.size();i++) {
		ToolbarView view = toolbarsView.get(i);
		ret = ret.add(view.getProperties());
	  }
	  return ret;
	}

  }
}
