/*
 * Turns a menu view from configuration into the application's menu. The incoming model is wrapped
 * in a filter, so its menu views pass through createMenu. Submenus are built recursively from
 * their items. Actions come from the actions factory and are dropped when unavailable, and titles
 * are looked up in the dictionary by submenu id. Every level drops submenus that hold only
 * separators. Submenus are also cleaned of repeated and trailing separators.
 */
namespace genrap.ui.appLogic.main
{
    using System;

    public class AppMenu
    {
        private readonly ocean.models.Model menuM;

        private readonly ocean.models.Model enabledM;

        /// <summary>
        /// Passed to each top-level Menu that createMenu builds.
        /// </summary>
        private readonly ocean.common.Proc focusTransfer;

        private readonly ActionsFactory actionsFactory;

        private readonly genrap.ui.lang.Dictionary dictionary;

        public AppMenu(ocean.models.Model mainMenuM, ocean.models.Model enabledM, ocean.common.Proc focusTransfer, ActionsFactory actionsFactory, genrap.ui.lang.Dictionary dictionary)
        {
            AppMenu appMenu = this;
            this.enabledM = enabledM;
            this.focusTransfer = focusTransfer;

            menuM = appMenu.createMainMenuM(mainMenuM);
            this.actionsFactory = actionsFactory;
            this.dictionary = dictionary;
        }

        /// <summary>
        /// MenuFilter casts each value of the given model to FullMenuView and returns the Menu
        /// built from it.
        /// </summary>
        private ocean.models.Model createMainMenuM(ocean.models.Model mainMenuM)
        {
            return new ocean.models.FilterModel(mainMenuM, new MenuFilter(this));
        }

        /// <summary>
        /// Each top-level entry becomes a submenu item. Only empty submenus are pruned at this
        /// level; separator cleanup happens inside createSubMenu.
        /// </summary>
        private genrap.ui.compLib.@base.Menu createMenu(genrap.config.ui.types.FullMenuView mainMenu)
        {
            AppMenu workspaceMenu = this;
            genrap.ui.compLib.@base.Menu.ItemArray zERO = genrap.ui.compLib.@base.Menu.ItemArray.ZERO;
            int num = 0;
            int num1 = mainMenu.size();
            while (num < num1)
            {
                genrap.config.ui.types.FullSubMenuItem fullSubMenuItem = mainMenu.get(num);
                genrap.ui.compLib.@base.Menu.SubMenu subMenu = workspaceMenu.createSubMenu(fullSubMenuItem);
                zERO = zERO.add(new genrap.ui.compLib.@base.Menu.Item(subMenu));
                num++;
            }
            zERO = workspaceMenu.removeEmptySubmenus(zERO);
            genrap.ui.compLib.@base.Menu menu = new genrap.ui.compLib.@base.Menu(zERO, focusTransfer);
            return menu;
        }

        /// <summary>
        /// Nested submenus recurse through addMenuItem, so inner submenus are complete and cleaned
        /// before this level prunes them. The cleanup order matters: removing empty submenus can
        /// leave separators side by side, which removeDoubleSeparators then collapses. For example,
        /// [sep, empty sub, sep, action] becomes [sep, sep, action], then [sep, action]. Likewise,
        /// [action, sep, sep] becomes [action, sep], then [action].
        /// </summary>
        private genrap.ui.compLib.@base.Menu.SubMenu createSubMenu(genrap.config.ui.types.FullSubMenuItem subMenu)
        {
            AppMenu subMenu1 = this;
            genrap.ui.compLib.@base.Menu.ItemArray zERO = genrap.ui.compLib.@base.Menu.ItemArray.ZERO;
            genrap.config.ui.types.FullMenuItems items = subMenu.getItems();
            int num = 0;
            int num1 = items.size();
            while (num < num1)
            {
                genrap.config.ui.types.FullMenuItem fullMenuItem = items.get(num);
                zERO = subMenu1.addMenuItem(zERO, fullMenuItem);
                num++;
            }
            ocean.models.Model model = dictionary.get(subMenu.getId());
            zERO = subMenu1.removeEmptySubmenus(zERO);
            zERO = subMenu1.removeDoubleSeparators(zERO);
            zERO = subMenu1.removeLastSeparators(zERO);
            genrap.ui.compLib.@base.Menu.SubMenu subMenu2 = new genrap.ui.compLib.@base.Menu.SubMenu(model, zERO);
            return subMenu2;
        }

        /// <summary>
        /// Keeps the first separator of each run and drops the rest. The flag records that the last
        /// kept item was a separator, and any action or submenu resets it. A leading separator is
        /// kept. Any other item kind throws.
        /// </summary>
        private genrap.ui.compLib.@base.Menu.ItemArray removeDoubleSeparators(genrap.ui.compLib.@base.Menu.ItemArray menu)
        {
            genrap.ui.compLib.@base.Menu.ItemArray zERO = genrap.ui.compLib.@base.Menu.ItemArray.ZERO;
            bool flag = false;
            for (int i = 0; i < menu.size(); i++)
            {
                genrap.ui.compLib.@base.Menu.Item item = menu.get(i);
                if (item.isAction())
                {
                    flag = false;
                    zERO = zERO.add(item);
                }
                else if (item.isSubMenu())
                {
                    flag = false;
                    zERO = zERO.add(item);
                }
                else if (!item.isSeparator())
                {
                    throw ocean.common.Err.errM(item);
                }
                else
                {
                    if (!flag)
                    {
                        zERO = zERO.add(item);
                    }
                    flag = true;
                }
            }
            genrap.ui.compLib.@base.Menu.ItemArray itemArray = zERO;
            return itemArray;
        }

        /// <summary>
        /// Drops a separator only at the last index. Because runs are collapsed before this call,
        /// one trailing separator is all that can remain. Leading separators are left in place.
        /// </summary>
        private genrap.ui.compLib.@base.Menu.ItemArray removeLastSeparators(genrap.ui.compLib.@base.Menu.ItemArray menu)
        {
            genrap.ui.compLib.@base.Menu.ItemArray zERO = genrap.ui.compLib.@base.Menu.ItemArray.ZERO;
            for (int i = 0; i < menu.size(); i++)
            {
                genrap.ui.compLib.@base.Menu.Item item = menu.get(i);
                if (item.isAction())
                {
                    zERO = zERO.add(item);
                }
                else if (item.isSubMenu())
                {
                    zERO = zERO.add(item);
                }
                else if (!item.isSeparator())
                {
                    throw ocean.common.Err.errM(item);
                }
                else if (i != menu.size() - 1)
                {
                    zERO = zERO.add(item);
                }
            }
            genrap.ui.compLib.@base.Menu.ItemArray itemArray = zERO;
            return itemArray;
        }

        /// <summary>
        /// A submenu counts as empty when it has no items besides separators, so a submenu holding
        /// only separators is dropped. Actions and separators pass through unchanged.
        /// </summary>
        private genrap.ui.compLib.@base.Menu.ItemArray removeEmptySubmenus(genrap.ui.compLib.@base.Menu.ItemArray menu)
        {
            genrap.ui.compLib.@base.Menu.ItemArray zERO = genrap.ui.compLib.@base.Menu.ItemArray.ZERO;
            for (int i = 0; i < menu.size(); i++)
            {
                genrap.ui.compLib.@base.Menu.Item item = menu.get(i);
                if (item.isAction())
                {
                    zERO = zERO.add(item);
                }
                else if (item.isSubMenu())
                {
                    genrap.ui.compLib.@base.Menu.SubMenu subMenu = item.asSubMenu();
                    if (subMenu.getItemsWithoutSeparator().size() != 0)
                    {
                        zERO = zERO.add(item);
                    }
                }
                else if (!item.isSeparator())
                {
                    throw ocean.common.Err.errM(item);
                }
                else
                {
                    zERO = zERO.add(item);
                }
            }
            genrap.ui.compLib.@base.Menu.ItemArray itemArray = zERO;
            return itemArray;
        }

        /// <summary>
        /// Dispatches on the configured item kind. Plain and dynamic actions are added only when
        /// available, nested submenus recurse through createSubMenu, and an unknown kind throws.
        /// </summary>
        private genrap.ui.compLib.@base.Menu.ItemArray addMenuItem(genrap.ui.compLib.@base.Menu.ItemArray menu, genrap.config.ui.types.FullMenuItem item)
        {
            AppMenu subMenu = this;
            if (item.isSubMenu())
            {
                genrap.ui.compLib.@base.Menu.SubMenu subMenu1 = subMenu.createSubMenu(item.asSubMenu());
                menu = menu.add(new genrap.ui.compLib.@base.Menu.Item(subMenu1));
            }
            else if (item.isAction())
            {
                genrap.ui.compLib.@base.Action action = subMenu.createAction(item.asAction());
                if (action.getIsAvailable())
                {
                    menu = menu.add(new genrap.ui.compLib.@base.Menu.Item(action));
                }
            }
            else if (!item.isDynamicAction())
            {
                // Reached for anything that is neither a submenu, an action nor a dynamic action;
                // only a separator is accepted here.
                if (!item.isSeparator())
                {
                    throw ocean.common.Err.errM(item);
                }
                menu = menu.add(genrap.ui.compLib.@base.Menu.Item.createSeparator());
            }
            else
            {
                genrap.ui.compLib.@base.Action action1 = subMenu.createDynamicAction(item.asDynamicAction());
                if (action1.getIsAvailable())
                {
                    menu = menu.add(new genrap.ui.compLib.@base.Menu.Item(action1));
                }
            }
            genrap.ui.compLib.@base.Menu.ItemArray itemArray = menu;
            return itemArray;
        }

        private genrap.ui.compLib.@base.Action createDynamicAction(genrap.config.ui.types.DynamicActionType type)
        {
            genrap.ui.compLib.@base.Action dynamicAction = this.actionsFactory.getDynamicAction(type);
            return dynamicAction;
        }

        private genrap.ui.compLib.@base.Action createAction(genrap.config.ui.types.ActionType type)
        {
            genrap.ui.compLib.@base.Action menuAction = this.actionsFactory.getMenuAction(type);
            return menuAction;
        }

        public virtual ocean.models.Model getMenuM()
        {
            return menuM;
        }

        /// <summary>
        /// The value passed to filter must be a FullMenuView, or the cast throws.
        /// </summary>
        public class MenuFilter : ocean.models.Filter
        {
            private AppMenu parent;

            public virtual object filter(object o)
            {
                genrap.config.ui.types.FullMenuView fullMenuView = (genrap.config.ui.types.FullMenuView)o;
                return this.parent.createMenu(fullMenuView);
            }

            public MenuFilter(AppMenu parent)
            {
                this.parent = parent;
            }
        }
    }
}
