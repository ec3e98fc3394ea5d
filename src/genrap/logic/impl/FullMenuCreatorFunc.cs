/*
 * Expands a static main menu into a full menu in which dynamic items are replaced by concrete
 * entries. Each submenu is rebuilt recursively with the same DynamicMenuState. Actions and
 * separators are copied as they are. Dynamic items are handed to DynamicMenuConveter.
 */
using genrap.config;
using genrap.config.ui.types;

using ocean.common;

using genrap.logic;
using genrap.logic.common;

using DynamicMenuConveter = genrap.logic.impl.DynamicMenuConveter;
namespace genrap.logic.impl {
    public class FullMenuCreatorFunc
    {
        public static FullMenuView create(MainMenuView menuView, DynamicMenuState dynamicMenuState) {
	  FullMenuView ret = FullMenuView. EMPTY;

	  for (int i = 0;i < menuView.size();i++) {
		SubMenuItem menuItem = menuView.get(i);
		ret = ret.add(createSubMenu(menuItem, dynamicMenuState));
	  }

	  return ret;
	}

	private static FullSubMenuItem createSubMenu(SubMenuItem subMenuItem, DynamicMenuState dynamicMenuState) {
	  return FullSubMenuItem.create(subMenuItem.getId(), createItems(subMenuItem.getItems(), dynamicMenuState));
	}

	private static FullMenuItems createItems(MenuItems items, DynamicMenuState dynamicMenuState) {
	  FullMenuItems ret = FullMenuItems. EMPTY;

	  for (int i = 0;i < items.size();i++) {
		MenuItem menuItem = items.get(i);
		if (menuItem.isAction()) {
		  ret = ret.add(FullMenuItem.createAction(menuItem.asAction()));
		} else if (menuItem.isSeparator()) {
		  ret = ret.add(FullMenuItem.createSeparator());
		} else if (menuItem.isSubMenu()) {
		  // Nested submenus recurse through createSubMenu, so any nesting depth is rebuilt.
		  ret = ret.add(FullMenuItem.createSubMenu(createSubMenu(menuItem.asSubMenu(), dynamicMenuState)));
		} else if (menuItem.isDynamic()) {
		  // The dynamic item's entries are spliced into the current list in its place rather than
		  // added as one nested item, so one dynamic item may yield zero or many entries.
		  ret = ret.concat(DynamicMenuConveter.convert(menuItem.asDynamic(), dynamicMenuState));
		} else {
		  // Unknown menu item kinds throw.
		  throw Err.errM(menuItem);
		}
	  }
	  return ret;
	}
    }
}
