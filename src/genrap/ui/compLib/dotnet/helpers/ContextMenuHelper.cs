/*
 * Builds a WinForms context menu whose items are rebuilt from the menu model each time it pops up.
 */
namespace genrap.ui.compLib.dotnet.helpers {
	using System;
	using System.Windows.Forms;
	using genrap.ui.compLib.@base;
	using genrap.ui.framework;
	using ocean.common;
	using ContextMenu = System.Windows.Forms.ContextMenu;
	public class ContextMenuHelper {
		public static ContextMenu createContextMenu(genrap.ui.compLib.@base.Menu menu, ImageSet imageSet, MultiDisposer disp, Control ctrl) {
			return new MyContextMenu(menu, imageSet, disp, ctrl);
		}
		private class MyContextMenu : ContextMenu {
			internal genrap.ui.compLib.@base.Menu menu;
			internal ImageSet imageSet;
			internal MultiDisposer cmDisposer = new MultiDisposer();
			internal Control ctrl;
			internal MyContextMenu(genrap.ui.compLib.@base.Menu menu, ImageSet imageSet, MultiDisposer disp, Control ctrl) {
				this.menu = menu;
				this.imageSet = imageSet;
				this.ctrl = ctrl;
				// The per-popup disposer is registered with the caller's disposer, so the items
				// built last are released along with the owner.
				disp.add(cmDisposer);
			}
			protected override void OnPopup(EventArgs e) {
				// Releases what the previous popup's items registered before they are cleared, so
				// each popup starts fresh.
				cmDisposer.dispose();
				MenuItems.Clear();
				MenuItem[] items = MenuHelper.createMenu(menu, imageSet, cmDisposer, ctrl);
				MenuItems.AddRange(items);
			}
		}
	}
}
