/*
 * Builds a WinForms tab control from an array of Tab entries and reports its preferred size
 * through a model. Each page hosts the tab's native component docked to fill, with an optional
 * icon from a shared ImageList. The preferred size is the largest preferred size among the tabs
 * plus the control's own border, published through prefSizeSM. It is recomputed whenever a tab's
 * preferred size or name changes, via listeners whose registrations are held by the disposer.
 * Selection changes go to the selectedTab callback, and once gotoClose has run, late notifications
 * are ignored.
 */
using System;
using genrap.ui.compLib.@base;
using ocean.models;
using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using ocean.delegates;
using genrap.ui.compLib.types;
using genrap.ui.compLib.dotnet.helpers;
using java.lang;

namespace genrap.ui.compLib.dotnet.comps {
public class TabControl {
	/// <summary>
	/// Delegate shape matching the four-argument invokeCreate, so that UIThread.postDlg can call it
	/// with the boxed argument array in the same parameter order.
	/// </summary>
	private delegate CompHandle Create(
			ImageSet images,
			Tab[] tabs,
			ArgProc selectedTab,
			TabAlignment alignment);

	private delegate CompHandle CreateWithSelectedIndex(
			ImageSet images,
			Tab[] tabs,
			ArgProc selectedTab,
			TabAlignment alignment,
			int selectedIndex);

	/// <summary>
	/// Set by gotoClose; after that, size and text notifications return at once.
	/// </summary>
	private bool disposing;
	private readonly System.Windows.Forms.TabControl comp;
	private readonly ArgProc selectedTab;
	private readonly MultiDisposer disposer;
	private readonly Tab[] tabs;
	private readonly SimpleModel prefSizeSM;
	private readonly Dim border;

	public static CompHandle create(
			ImageSet images,
			Tab[] tabs,
			ArgProc selectedTab,
			TabAlignment alignment) {
		Delegate dlg = new Create(invokeCreate);
		object[] args = { images, tabs, selectedTab, alignment };
		return (CompHandle) UIThread.postDlg(dlg, args);
	}

	private static CompHandle invokeCreate(
			ImageSet images,
			Tab[] tabs,
			ArgProc selectedTab,
			TabAlignment alignment) {
		return new TabControl(images, tabs, selectedTab, alignment).getHandle();
	}

	public static CompHandle create(
			ImageSet images,
			Tab[] tabs,
			ArgProc selectedTab,
			TabAlignment alignment,
			int selectedIndex) {
		// The delegate type selects the five-argument invokeCreate overload; the args array must
		// list its parameters in that order.
		Delegate dlg = new CreateWithSelectedIndex(invokeCreate);
		object[] args = { images, tabs, selectedTab, alignment, selectedIndex };
		return (CompHandle) UIThread.postDlg(dlg, args);
	}
	private static CompHandle invokeCreate(
			ImageSet images,
			Tab[] tabs,
			ArgProc selectedTab,
			TabAlignment alignment,
			int selectedIndex) {
		TabControl tabControl = new TabControl(images, tabs, selectedTab, alignment);
		// Selection is applied after construction, when SelectedIndexChanged is already wired, so
		// this change can reach selectedTab.
		tabControl.setSelectedIndex(selectedIndex);
		return tabControl.getHandle();
	}

	private class MyTabControl : System.Windows.Forms.TabControl {
		private readonly Tab[] tabs;

		public MyTabControl(Tab[] tabs) {
			this.tabs = tabs;
			genrap.ui.compLib.dotnet.helpers.CompHelper.initControl(this);
		}

		/// <summary>
		/// Pages are cleared before the base dispose, so the hosted components are not released as
		/// child controls; each tab's handle is then disposed explicitly.
		/// </summary>
		protected override void Dispose(bool disposing) {
			base.TabPages.Clear();
			base.Dispose(disposing);
			for (int i = 0; i < tabs.Length; i++) {
				tabs[i].handle.dispose();
			}
		}
	}

	private TabControl(
			ImageSet images,
			Tab[] tabs,
			ArgProc selectedTab,
			TabAlignment alignment) {
		this.tabs = tabs;
		this.selectedTab = selectedTab;
		// A 1x1 placeholder that doContentSizeChanged replaces at the end of the constructor.
		this.prefSizeSM = new SimpleModel(Dim.create(1, 1));
		disposer = new MultiDisposer();

		comp = new MyTabControl(tabs);
		comp.Multiline = true;
		comp.Alignment = getWinAlignemnt(alignment);
		comp.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
		comp.SelectedIndexChanged += new EventHandler(doSelectedTabChanged);

		addTabs(images, tabs, comp);

		int w, h;
		// Border is measured after the tabs are added, so the tab headers count toward it. For
		// example, ClientSize 200x150 and DisplayRectangle 196x124 give a border of 4x26.
		System.Drawing.Size borderSize = comp.ClientSize;
		w = borderSize.Width - comp.DisplayRectangle.Width;
		h = comp.ClientSize.Height - comp.DisplayRectangle.Height;
		border = Dim.create(w, h);

		doContentSizeChanged();
	}

	private void setSelectedIndex(int index) {
		comp.SelectedIndex = index;
	}

	private CompHandle getHandle() {
		// The handle exposes prefSizeSM's model, so later set calls reach whoever lays this
		// control out.
		return CompHelper.createHandleWithDisposer(comp, prefSizeSM.getModel(), disposer, new CompHelper.GotoClose(gotoClose));
	}

	private void gotoClose() {
		disposing = true;
	}

	private void doSelectedTabChanged(object sender, EventArgs e) {
		int index = comp.SelectedIndex;
		// The index is boxed as a java Integer for the callback.
		selectedTab.run(new Integer(index));
	}

	private void doContentSizeChanged() {
		if (disposing) // quietly ignore cleanup events
			return;

		int w = 0;
		int h = 0;

		// Takes the maximum width and height independently: tabs of 100x50 and 80x70 give 100x70,
		// which becomes 104x96 with a 4x26 border.
		for (int i = 0; i < tabs.Length; i++) {
			Tab tab = tabs[i];
			Model prefSizeM = tab.handle.getComp().getPreferredSizeModel();
			Dim prefSize = (Dim) prefSizeM.get();
			w = System.Math.Max(w, prefSize.getW());
			h = System.Math.Max(h, prefSize.getH());
		}
		prefSizeSM.set(Dim.create(w + border.getW(), h + border.getH()));
	}

	private void doTextChanged() {
		if (disposing) // quietly ignore cleanup events
			return;

		// Relies on TabPages[i] belonging to tabs[i], which holds because addTabs appends the
		// pages in array order.
		for (int i = 0; i < tabs.Length; i++) {
			Tab tab = tabs[i];
			string name = (string) tab.nameM.get();
			comp.TabPages[i].Text = name;
		}
		// A renamed header can change the layout, so the size is recomputed.
		doContentSizeChanged();
	}

	private void addTabs(ImageSet images, Tab[] tabs, System.Windows.Forms.TabControl comp) {
		System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();
		// One Proc for each kind of change is shared by all tabs; every listener is wrapped with
		// createWinFormsProc on comp.
		Proc sizeChanged = new ProcDelegate(new ProcHandler(doContentSizeChanged));
		Proc textChanged = new ProcDelegate(new ProcHandler(doTextChanged));
		for (int i = 0; i < tabs.Length; i++) {
			Tab tab = tabs[i];
			addTab(imageList, images, tab, comp);
			
			Model prefSizeM = tab.handle.getComp().getPreferredSizeModel();
			this.disposer.add(prefSizeM.addListener(WinFormsHelper.createWinFormsProc(comp, sizeChanged)));
			this.disposer.add(tab.nameM.addListener(WinFormsHelper.createWinFormsProc(comp, textChanged)));

		}
		// Assigned after the loop, once every image index set in addTab points into this list.
		comp.ImageList = imageList;
	}

	private static void addTab(System.Windows.Forms.ImageList list,
			ImageSet images, Tab tab, System.Windows.Forms.TabControl comp) {
		System.Windows.Forms.TabPage tabPage = new System.Windows.Forms.TabPage();
		genrap.ui.compLib.dotnet.helpers.CompHelper.initControl(tabPage);
		tabPage.Text = (string) tab.nameM.get();
		System.Windows.Forms.Control winComp = genrap.ui.framework.FrameworkGetter.getNativeComp(tab.handle.getComp());
		// Only logs the missing handle; the component is still added.
		if (!winComp.IsHandleCreated)
			ocean.common.Err.info("control "+winComp+" doesn't have control created");
		winComp.Dock = System.Windows.Forms.DockStyle.Fill;
		tabPage.Controls.Add(winComp);
		comp.TabPages.Add(tabPage);
		if (tab.image.isNone())
			return;
		if (tab.image.isImage()) {
			// The index is the list count before Add, so the first tab with an image gets 0, the
			// next one 1, and so on.
			tabPage.ImageIndex = list.Images.Count;
			list.Images.Add(genrap.ui.framework.FrameworkGetter.getNativeImage(images, tab.image.asImage()));
			return;
		}
		// Reached only when the tab image is neither none nor an image.
		Err.err();
	}

	private static System.Windows.Forms.TabAlignment getWinAlignemnt(genrap.ui.compLib.types.TabAlignment alignment) {
		if (alignment.isBottom())
			return System.Windows.Forms.TabAlignment.Bottom;
		if (alignment.isLeft())
			return System.Windows.Forms.TabAlignment.Left;
		if (alignment.isRight())
			return System.Windows.Forms.TabAlignment.Right;
		if (alignment.isTop())
			return System.Windows.Forms.TabAlignment.Top;
		// Reached when the alignment is none of the four sides.
		throw Err.err();
	}

}
}
