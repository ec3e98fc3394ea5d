/*
 * Rebuilds a menu tree so that each action's procedure forwards the original action to a single
 * ArgProc invoker. Separators are kept as they are, and submenus are converted recursively with
 * their title models reused. The result has the same shape and item order as the input.
 */
namespace genrap.ui.compLib.dotnet.helpers {
	using System;
	using genrap.ui.compLib.@base;
	using ocean.common;
	/// <summary> Converts a menu into a menu with action procedures which exercise the corresponding delegate.
	/// 
	/// </summary>
	public class MenuConverter {
		public static Menu convert(Menu menu, ArgProc invoker) {
			return new Menu(convertItems(menu.getItems(), invoker));
		}
		private static Menu.ItemArray convertItems(Menu.ItemArray items, ArgProc invoker) {
			// Built up from the empty array one converted item at a time, in index order.
			Menu.ItemArray converted = Menu.ItemArray.ZERO;
			for (int i = 0, sz = items.size(); i < sz; i++) {
				converted = converted.add(convert(items.get(i), invoker));
			}
			return converted;
		}
		private static Menu.Item convert(Menu.Item item, ArgProc invoker) {
			if (item.isAction()) {
				genrap.ui.compLib.@base.Action act = item.asAction();
				Proc proc = new ProcDelegate(act, invoker);
				// Only the procedure is replaced; the image, shortcut, label, enabled state and
				// selection are carried over.
				genrap.ui.compLib.@base.Action newAct = new genrap.ui.compLib.@base.Action(proc, act.image, act.shortcut, act.label, act.enabled, act.selectedOrNull);
				return new Menu.Item(newAct);
			} else if (item.isSeparator()) {
				// Separators are shared with the source menu rather than copied.
				return item; // no change	
			} else if (item.isSubMenu()) {
				return new Menu.Item(convert(item.asSubMenu(), invoker));
			} else {
				// Any other kind of item is an error.
				throw Err.err();
			}
		}
		private class ProcDelegate : Proc {
			private genrap.ui.compLib.@base.Action act;
			private ArgProc invoker;
			public ProcDelegate(genrap.ui.compLib.@base.Action act, ArgProc invoker) {
				this.act = act;
				this.invoker = invoker;
			}
			public void run() {
				// The invoker receives the original action, not the rebuilt one.
				invoker.run(act);
			}
		}
		private static Menu.SubMenu convert(Menu.SubMenu menu, ArgProc invoker) {
			Menu.ItemArray items = convertItems(menu.getItems(), invoker);
			// The title model is reused, so later title changes still show in the converted
			// submenu.
			return new Menu.SubMenu(menu.getTitleM(), items);
		}
	}
}
