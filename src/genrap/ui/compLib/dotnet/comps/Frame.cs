/*
 * Builds the application's top-level WinForms window on the UI thread, sets its size, icon and
 * maximized state, and keeps its title in step with a title model. Callers work through the
 * returned handle, whose methods run the private operations on the form's thread under the shared
 * monitor. A close request is cancelled and passed to the FrameMM, so the window is torn down only
 * through the handle's dispose. The menu bar is rebuilt each time the menu model changes, and
 * again when the first submenu's title changes, with the previous menu and its resources released
 * first.
 */
namespace genrap.ui.compLib.dotnet.comps;

using System;
using System.ComponentModel;
using System.Windows.Forms;
using genrap.ui.compLib;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.compLib.dotnet.resources;
using genrap.ui.framework;
using ocean.common;
using ocean.delegates;
using ocean.models;

using IHandle=genrap.ui.compLib.@base.FrameHandle;

public class Frame {
	private delegate IHandle Create(genrap.ui.compLib.@base.FrameMM mm, ImageSet imageSet, Model titleM, int appMainIcon);
	/// <summary>
	/// Runs construction through UIThread.postDlg and returns the handle built there.
	/// </summary>
	public static IHandle create(genrap.ui.compLib.@base.FrameMM mm, ImageSet imageSet, Model titleM, int appMainIcon) {
		Create dlg = invokeCreate;
		return (IHandle) UIThread.postDlg(dlg, mm, imageSet, titleM, appMainIcon);
	}
	private static IHandle invokeCreate(genrap.ui.compLib.@base.FrameMM mm, ImageSet imageSet, Model titleM, int appMainIcon) {
		return new Frame(mm, imageSet, titleM, appMainIcon).createHandle();
	}
	private readonly Monitor sync = new Monitor();

	/// <summary>
	/// Set by dispose; afterwards title, content and menu updates return without touching the form.
	/// </summary>
	private bool disposing = false;
	private readonly Form comp;
	private readonly genrap.ui.compLib.@base.FrameMM mm;
	private readonly ImageSet imageSet;
	private readonly Model titleM;
	private MultiDisposer disposer;
	/// <summary>
	/// Holds what MenuHelper registered for the current menu bar; it is emptied before each
	/// rebuild.
	/// </summary>
	private MultiDisposer menuDisposer = new MultiDisposer();
	/// <summary>
	/// Holds the language listener that belongs to the current menu.
	/// </summary>
	private MultiDisposer langDisposer = new MultiDisposer();
	
	/// <summary>
	/// True between the form's MenuStart and MenuComplete events; setMenu reads it before swapping
	/// menus.
	/// </summary>
	private bool menuOpened = false;

	private Frame(genrap.ui.compLib.@base.FrameMM mm, ImageSet imageSet, Model titleM, int appMainIcon) {
		this.mm = mm;
		this.imageSet = imageSet;
		this.titleM = titleM;
		disposer = new MultiDisposer();
		comp = new Form();
		comp.ClientSize = Config.FRAME_SIZE;
		comp.MinimumSize = Config.FRAME_MINIMUM_SIZE;
		comp.WindowState = FormWindowState.Maximized;
		comp.Closing += new CancelEventHandler(doClosing);
		comp.MenuStart += new EventHandler(onMenuOpened);
		comp.MenuComplete += new EventHandler(onMenuClosed);
		comp.Icon = imageSet.getIcon(appMainIcon);
		CompHelper.initControl(comp);
		comp.Activate();
		// The title is applied once now, then again on each title-model change, on the form's
		// thread.
		Proc setTitleDlg = new ProcDelegate(doSetTitle);
		setTitleDlg.run();
		disposer.add(titleM.addListener(WinFormsHelper.createWinFormsProc(comp, setTitleDlg)));
		// Disposing the frame also disposes the native parent control obtained through
		// getParentComp.
		disposer.add(getNativeCompDisposer());
	}
	private void dispose() {
		disposing = true;
		disposer.dispose();
		menuDisposer.dispose();
		langDisposer.dispose();
	}
	private IHandle createHandle() {
		return new MyFrameHandle(this, sync, disposer);
	}
	private ParentComp getParentComp() {
		return FrameworkCreator.createParentCompFromFrame(comp);
	}
	/// <summary>
	/// Replaces whatever the form holds with the native control of c, docked to fill the client
	/// area.
	/// </summary>
	private void setContent(Comp c) {
		if(disposing) {
			return;
		}
		Control control = FrameworkGetter.getNativeComp(c);
		comp.Controls.Clear();
		control.Dock = DockStyle.Fill;
		comp.Controls.Add(control);
	}
	private void show() {
		if(!comp.Visible) {
			comp.Visible = true;
		}
	}
	private void doSetTitle() {
		if(disposing) {
			return;
		}
		String title = (String) titleM.get();
		// Sets the title under the same monitor that the handle's calls use.
		lock(sync) {
			comp.Text = title;
		}
	}
	private Disposable getNativeCompDisposer() {
		return new MyNativeCompDisposer(this);
	}
	private class MyNativeCompDisposer:Disposable {
		private Frame parent;
		public MyNativeCompDisposer(Frame parent) {
			this.parent = parent;
		}
		public void dispose() {
			parent.getParentComp().getParent().Dispose();
		}
	}
	private void onMenuOpened(Object sender, EventArgs args) {
		menuOpened = true;
	}
	private void onMenuClosed(Object sender, EventArgs args) {
		menuOpened = false;
	}
	/// <summary>
	/// The menu is checked with Err.errN, then the old menu resources and language listener are
	/// released before the new MainMenu is built. If a menu is open, the old bar's items are
	/// cleared before the swap, and the old MainMenu is disposed only after the form stops using
	/// it. Layout stays suspended until the new bar is in place.
	/// </summary>
	private void setMenu(genrap.ui.compLib.@base.Menu menu) {
		if(disposing) {
			return;
		}
		Err.errN(menu);
		comp.SuspendLayout();
		menuDisposer.dispose();
		langDisposer.dispose();
		
		MenuItem[] menus = MenuHelper.createMainMenu(menu, imageSet, menuDisposer, comp);
		MainMenu mainMenu = new MainMenu();
		mainMenu.MenuItems.AddRange(menus);
		MainMenu oldMenu = comp.Menu;
		if(menuOpened) {
			comp.Menu.MenuItems.Clear();
		}
		comp.Menu = mainMenu;
		if(oldMenu != null) {
			oldMenu.Dispose();
		}
		comp.ResumeLayout();
		langDisposer.add(new LangChangedListener(menu, imageSet, comp, menuDisposer));
	}
	
	
	/// <summary>
	/// Listens to the title model of the first submenu among the menu's top-level items and
	/// rebuilds the whole bar when it changes; with no submenu, nothing is registered and disposer
	/// stays null.
	/// </summary>
	private class LangChangedListener:Disposable {
		private readonly MultiDisposer menuDisposer;
		private readonly Disposable disposer;
		private bool disposing = false;
		private Form comp;
		private genrap.ui.compLib.@base.Menu menu;
		private ImageSet imageSet;
		public LangChangedListener(genrap.ui.compLib.@base.Menu menu, ImageSet imageSet, Form comp, MultiDisposer menuDisposer) {
			this.menu = menu;
			this.imageSet = imageSet;
			this.comp = comp;
			this.menuDisposer = menuDisposer;
			genrap.ui.compLib.@base.Menu.ItemArray items = menu.getItems();
			for(int i = 0, size = items.size(); i < size; i++) {
				genrap.ui.compLib.@base.Menu.Item item = items.get(i);
				if(item.isSubMenu()) {
					Model titleM = item.asSubMenu().getTitleM();
					disposer = titleM.addListener(new WinFormsPostProc(comp, new ProcDelegate(langChanged)));
					return;
				}
			}
		}
		/// <summary>
		/// Rebuilds the bar the same way setMenu does, but without clearing an open menu first.
		/// </summary>
		public void langChanged() {
			if(disposing) {
				return;
			}
			comp.SuspendLayout();
			menuDisposer.dispose();
			MenuItem[] menus = MenuHelper.createMainMenu(menu, imageSet, menuDisposer, comp);
			MainMenu mainMenu = new MainMenu();
			mainMenu.MenuItems.AddRange(menus);
			MainMenu oldMenu = comp.Menu;
			comp.Menu = mainMenu;
			oldMenu.Dispose();
			comp.ResumeLayout();
			
		}
		public void dispose() {
			disposing = true;
			if(disposer != null) {
				disposer.dispose();
			}
		}
		/// <summary>
		/// Queues proc on the control's WinFormsQueue instead of running it at once, so the rebuild
		/// happens later on the control's thread.
		/// </summary>
		private class WinFormsPostProc:Proc {
			private Control ctrl;
			private Proc proc;
			public WinFormsPostProc(Control ctrl, Proc proc) {
				this.ctrl = ctrl;
				this.proc = proc;
			}
			public void run() {
				new WinFormsQueue(ctrl).postProc(proc);
			}
		}
	}

	/// <summary>
	/// Cancels the native close and reports it to mm.closing instead.
	/// </summary>
	private void doClosing(Object sender, CancelEventArgs args) {
		args.Cancel = true;
		mm.closing();
	}
	/// <summary>
	/// Shares the frame's monitor and disposer, so listeners added here are released when the frame
	/// disposes.
	/// </summary>
	private class MyFrameHandle:IHandle {
		private readonly Frame parent;
		private readonly Monitor sync;
		private readonly MultiDisposer disposer;
		public MyFrameHandle(Frame parent, Monitor sync, MultiDisposer disposer) {
			this.parent = parent;
			this.sync = sync;
			this.disposer = disposer;
		}
		public ParentComp getParentComp() {
			ResultProc result = new ResultDelegateWithArgs(new GetParentCompDlg(parent.getParentComp), sync);
			return (ParentComp) WinFormsHelper.invokeInsideWinFormsR(parent.comp, result);
		}
		public void setContent(Comp comp) {
			Proc p = new DelegateWithArgs(new SetContentDlg(parent.setContent), sync, comp);
			WinFormsHelper.invokeInsideWinForms(parent.comp, p);
		}
		private delegate void SetTitleDlg(String title);
		private void setMenuProc(Model menuM) {
			genrap.ui.compLib.@base.Menu menu = (genrap.ui.compLib.@base.Menu) menuM.get();
			parent.setMenu(menu);
		}
		/// <summary>
		/// Applies the current menu once on the form's thread, then reapplies it through the same
		/// proc on each menuM change, reading menuM afresh every time; the registration goes into
		/// the frame's disposer.
		/// </summary>
		public void setMenuM(Model menuM) {
			Proc p = new DelegateWithArgs(new SetMenuDlg(setMenuProc), sync, menuM);
			WinFormsHelper.invokeInsideWinForms(parent.comp, p);
			disposer.add(menuM.addListener(WinFormsHelper.createWinFormsProc(parent.comp, p)));
		}
		public void dispose() {
			Proc p = new DelegateWithArgs(new DisposeDlg(parent.dispose), sync);
			WinFormsHelper.invokeInsideWinForms(parent.comp, p);
		}
		public void show() {
			Proc p = new DelegateWithArgs(new ShowDlg(showProc), sync);
			WinFormsHelper.invokeInsideWinForms(parent.comp, p);
		}
		private void showProc() {
			parent.show();
		}
		private delegate void SetContentDlg(Comp comp);
		private delegate void DisposeDlg();
		private delegate ParentComp GetParentCompDlg();
		private delegate void ShowDlg();
		private delegate void SetCloseDlg();
		private delegate void SetMenuDlg(Model menuM);
	}
	private delegate void InvokeProcDlg(Proc proc);
	private delegate void SetTitleDlgInner(String title);
}
