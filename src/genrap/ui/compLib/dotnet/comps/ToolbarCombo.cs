/*
 * Builds a toolbar split control: a native panel with a toolbar button for the currently selected
 * action on the left and a narrow arrow strip on the right that opens a context menu of
 * alternative actions. Construction is marshalled through UIThread.postDlg. Whenever the selected
 * model or the enabled model of the action selected at construction changes, updateButtonComp
 * removes the button and builds a new one. Picking a menu entry runs its handler, stores it
 * through selectedSetter and then calls focusTransfer. Two shared Boolean models drive
 * highlighting: activeM records whether the strip is active, and contentFocusM records whether the
 * panel has keyboard focus.
 */
using System;
using genrap;
using ocean;
using genrap.ui;
using System.Drawing;
using System.Windows.Forms;

using genrap.ui.framework;
using genrap.ui.framework.types;
using ocean.common;
using genrap.ui.compLib.@base;
using genrap.ui.compLib.dotnet.helpers;
using ocean.delegates;
using ocean.models;
using Action = genrap.ui.compLib.@base.Action;
using Menu = genrap.ui.compLib.@base.Menu;
using ContextMenu = System.Windows.Forms.ContextMenu;
using Image = System.Drawing.Image;



namespace genrap.ui.compLib.dotnet.comps
{
	public class ToolbarCombo
	{
		/// <summary>
		/// Host panel for the button and the strip. Its IButtonControl members are empty, so
		/// DialogResult always reads None and PerformClick does nothing.
		/// </summary>
		private class MyContainerControl : Control, IButtonControl
		{
			private delegate MyContainerControl Create();
			/// <summary>
			/// Runs the private constructor through UIThread.postDlg and casts the returned object
			/// back.
			/// </summary>
			public static MyContainerControl create()
			{
				Create dlg = new Create(invokeCreate);
				return (MyContainerControl)UIThread.postDlg(dlg);
			}
			private static MyContainerControl invokeCreate()
			{
				return new MyContainerControl();
			}
			private MyContainerControl()
			{
				SetStyle(ControlStyles.UserPaint, true);
				SetStyle(ControlStyles.DoubleBuffer, true);
				SetStyle(ControlStyles.AllPaintingInWmPaint, true);
				CompHelper.initControl(this);
			}

			/// <summary>
			/// Arrows, Return and Space are reported as input keys so they reach the panel's
			/// KeyDown and KeyUp handlers, which doKeyDown and doKeyUp rely on.
			/// </summary>
			protected override bool IsInputKey(Keys keyData) 
			{
				if (keyData.Equals(Keys.Up) || keyData.Equals(Keys.Down)|| keyData.Equals(Keys.Left)|| keyData.Equals(Keys.Right) || keyData.Equals(Keys.Return) || keyData.Equals(Keys.Space)) {
					return true;
				}
				return base.IsInputKey(keyData);
			}

			protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
			{
				// The requested width and height are ignored and the size is always 32x21. This
				// matches createPanel's LIST_BUTTON_WIDTH + 21 = 32.
				base.SetBoundsCore(x, y, 32, 21, specified);
			}

			public DialogResult DialogResult
			{
				get 
				{
					return DialogResult.None;
				}
				set 
				{
				}
			}

			public void NotifyDefault(bool value)
			{
			}

			public void PerformClick()
			{
			}
		}

		
		/// <summary>
		/// Arrow strip. Hover, popup and selected flags are OR-ed in changeSel and written through
		/// selSetter. A listener on sel repaints the strip.
		/// </summary>
		private class Combo : Control
		{
			private bool mouseEnter;
			public bool popupShown;
			public bool selected;
			private readonly ArgProc selSetter;
			private readonly Model sel;
			private readonly Disposable disp;
			private readonly ToolbarCombo parent;
			/// <summary>
			/// The drop arrow is a triangle. The shadow copy is offset by (-1, -2), so drawing it
			/// black over the gray triangle leaves a gray edge below and to the right.
			/// </summary>
			private Point[] polygon = new Point[]{new Point(3, 10), new Point(9, 10), new Point(6, 13)};
			private Point[] polygonWidhShadow = new Point[]{new Point(2, 8), new Point(8, 8), new Point(5, 11)};
			/// <summary>
			/// Once dispose has begun, this flag makes changeSel and refresh return without
			/// touching the model or the control.
			/// </summary>
			private bool disposing;

			/// <summary>
			/// The flag is set first, then the listener on sel is removed, then the control is
			/// disposed.
			/// </summary>
			public void dispose()
			{
				this.disposing = true;
				disp.dispose();
				Dispose();
			}

			/// <summary>
			/// Example: if the mouse leaves while the popup flag is set, mouseEnter becomes false
			/// but popupShown is still true, so TRUE is still written.
			/// </summary>
			public void changeSel()
			{
				if (disposing) {
					return;
				}
				if (mouseEnter || popupShown || selected) {
					selSetter.run(java.lang.Boolean.TRUE);
				} else {
					selSetter.run(java.lang.Boolean.FALSE);
				}
			}

			public Combo(Model sel, ArgProc selSetter, ToolbarCombo parent)
			{
				this.sel = sel;
				this.parent = parent;
				this.selSetter = selSetter;
				Size = new Size(LIST_BUTTON_WIDTH, 21); // precisely 11 not 32

				SetStyle(ControlStyles.UserPaint, true);
				SetStyle(ControlStyles.DoubleBuffer, true);
				SetStyle(ControlStyles.AllPaintingInWmPaint, true);

				Proc dlg = new ProcDelegate(this.refresh);
				// The returned Disposable is kept in disp so dispose can detach the repaint
				// listener.
				disp = sel.addListener(WinFormsHelper.createWinFormsProc(this, dlg));
				this.Paint += new PaintEventHandler(doPaint);
				MouseDown += new MouseEventHandler(mouseDown);
				MouseEnter += new EventHandler(doMouseEnter);
				MouseLeave += new EventHandler(mouseExit);
				CompHelper.initControl(this);
			}

			private void refresh()
			{
				if (disposing) {
					return;
				}
				Refresh();
			}
			private void doPaint(object sender, PaintEventArgs e)
			{
				invokePaint(e.Graphics, this.Size);
			}
			private void invokePaint(Graphics g, Size s)
			{
				// Panel focus is not part of changeSel. It is read here directly from
				// contentFocusM, so a focused panel also draws the strip highlighted.
				if (mouseEnter || selected || popupShown || parent.isFocused()) {
					drawSelected(g, s);
				} else {
					drawNormal(g, s);
				}
			}

			private void drawNormal(Graphics g, Size s)
			{
				Rectangle r = new Rectangle(Point.Empty, s);
				SolidBrush brushB = new SolidBrush(Color.Black);

				g.FillPolygon(brushB, polygon);
			}

			private void drawSelected(Graphics g, Size s)
			{
				Rectangle r = new Rectangle(Point.Empty, s);
				// The highlight fill uses alpha 90. The border uses Width-1 and Height-1 so it
				// stays inside the control: for 11x21 it is drawn from (0,0) to (10,20).
				SolidBrush brushA = new SolidBrush(Color.FromArgb(90, SystemColors.Highlight));
				SolidBrush brushB = new SolidBrush(Color.Black);
				SolidBrush brushC = new SolidBrush(Color.Gray);
				g.FillRectangle(brushA, r);
				Pen p = new Pen(SystemColors.Highlight);
				checked {
					g.DrawRectangle(p, r.Left, r.Top, r.Width-1, r.Height-1);
				}
				g.FillPolygon(brushC, polygon);
				g.FillPolygon(brushB, polygonWidhShadow);
			}

			/// <summary>
			/// Point in panel coordinates at the panel's bottom-left corner, for example (0, 21).
			/// </summary>
			public Point getContextLocation()
			{
				Size s = parent.panel.Size;
				return new Point(0, s.Height);
			}

			/// <summary>
			/// Selects the panel so it takes keyboard focus, then toggles the popup. A press while
			/// popupShown is true only clears the flag. panel.ContextMenu is assigned just around
			/// Show and reset to null afterwards.
			/// </summary>
			private void mouseDown(object sender, MouseEventArgs e)
			{
				parent.panel.Select();
				if (!popupShown) {
					popupShown = true;
					parent.panel.ContextMenu = parent.popupMenu;
					parent.popupMenu.Show(parent.panel, this.getContextLocation());
					parent.panel.ContextMenu = null;
				} else {
					popupShown = false;
				}
				changeSel();
			}

			private void doMouseEnter(object sender, EventArgs e)
			{
				mouseEnter = true;
				changeSel();
			}

			private void mouseExit(object sender, EventArgs e)
			{
				mouseEnter = false;
				changeSel();
			}
		}

		/// <summary>
		/// Signature that matches create, so UIThread.postDlg can pass along the five arguments.
		/// </summary>
		private delegate CompHandle Create(Model selected, ArgProc selectedSetter, Menu values, Proc focusTransfer, ImageSet imageSet);

		private const Keys KEY_UP = Keys.Up;
		private const Keys KEY_DOWN = Keys.Down;
		private const Keys KEY_LEFT = Keys.Left;
		private const Keys KEY_RIGHT = Keys.Right;
		private const Keys KEY_ESCAPE = Keys.Escape;
		private const Keys KEY_ENTER = Keys.Return;
		private const Keys KEY_SPACE = Keys.Space;
		private const int LIST_BUTTON_WIDTH = 11;
		/// <summary>
		/// activeM is written by Combo.changeSel and read by createSel. contentFocusM is set on
		/// focus gain and loss, forced FALSE when the action is disabled, and repaints the panel
		/// when it changes.
		/// </summary>
		private readonly SimpleModel activeM = new SimpleModel(java.lang.Boolean.FALSE);
		private readonly SimpleModel contentFocusM = new SimpleModel(java.lang.Boolean.FALSE);
		/// <summary>
		/// Public entry point. Builds the control on the UI thread and returns its CompHandle.
		/// </summary>
		public static CompHandle create(Model selected, ArgProc selectedSetter, Menu values, Proc focusTransfer, ImageSet imageSet)
		{
			Create dlg = new Create(ToolbarCombo.invokeCreate);
			return (CompHandle)UIThread.postDlg(dlg, selected, selectedSetter, values, focusTransfer, imageSet);
		}

		private static CompHandle invokeCreate(Model selected, ArgProc selectedSetter, Menu values, Proc focusTransfer, ImageSet imageSet)
		{
			ToolbarCombo o = new ToolbarCombo(selected, selectedSetter, values, focusTransfer, imageSet);
			return o.getHandle();
		}

		/// <summary>
		/// Order matters here. The panel and popup must exist before updateButtonComp adds the
		/// button. combo is still null during that first call, and the combo is docked after the
		/// button.
		/// </summary>
		private ToolbarCombo(Model selected, ArgProc selectedSetter, Menu values, Proc focusTransfer, ImageSet imageSet)
		{
			this.focusTransfer = focusTransfer;
			this.selected = selected;
			this.selectedSetter = selectedSetter;
			this.values = values;
			this.imageSet = imageSet;
			invoker = new ArgProcDelegate(invokerRun);
			disposer = new MultiDisposer();
			panel = createPanel();
			popupMenu = createPopupMenu(disposer, panel);
			panel.Enabled = true;
			panel.GotFocus += new EventHandler(doFocusGain);
			panel.LostFocus += new EventHandler(doFocusLost);
			panel.KeyDown += new KeyEventHandler(doKeyDown);
			panel.KeyUp += new KeyEventHandler(doKeyUp);

			updateButtonComp();

			combo = new Combo(activeM.getModel(), activeM.getSetter(), this);
			combo.Enabled = true;
			combo.TabStop = false;
			combo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			combo.Dock = DockStyle.Right;
			panel.Controls.Add(combo);

			disposer.add(selected.addListener(createSelectedChanged(panel)));
			Action a = (Action)selected.get();
			// selected.get() must be an Action with an enabled model. The listener is attached to
			// the enabled model of the action current at this moment.
			disposer.add(a.enabled.addListener(createEnabledChanged(panel)));
			disposer.add(contentFocusM.getModel().addListener(createFocusChanged(panel)));
			// Disposing disposer also removes the button and disposes the combo.
			disposer.add(new MyDisposer(this));
		}

		private readonly ocean.common.MultiDisposer buttonDisposer = new MultiDisposer();
		private readonly MyContainerControl panel;
		private CompHandle button;
		private readonly ArgProc invoker;
		private readonly Combo combo;
		private Action actionOrNull;
		/// <summary>
		/// Called by menu entries through MenuConverter. It clears the strip highlight, runs the
		/// chosen handler, and stores the action through selectedSetter, which fires the listener
		/// that rebuilds the button. Focus is transferred last.
		/// </summary>
		private void invokerRun(Object param)
		{
			combo.selected = false;
			combo.popupShown = false;
			combo.changeSel();

			Action a = (Action) param;
			a.handler.run();
			selectedSetter.run(a);
			focusTransfer.run();

		}

		private void doFocusGain(Object o, EventArgs e)
		{
			contentFocusM.@set(java.lang.Boolean.TRUE);
		}

		/// <summary>
		/// Clears both strip flags before reporting the focus loss, so the strip falls back to
		/// normal drawing.
		/// </summary>
		private void doFocusLost(Object o, EventArgs e)
		{
			combo.selected = false;
			combo.popupShown = false;
			combo.changeSel();
			contentFocusM.@set(java.lang.Boolean.FALSE);
		}

		private void doFocusChanged()
		{
			panel.Refresh();
		}

		private Proc createFocusChanged(Control ctrl)
		{
			Proc dlg = new ProcDelegate(this.doFocusChanged);
			return WinFormsHelper.createWinFormsProc(ctrl, dlg);
		}

		private bool isFocused()
		{
			return ((java.lang.Boolean)this.contentFocusM.getModel().get()).booleanValue();
		}

		/// <summary>
		/// Return, Space and Escape only mark actionKeyDown here, and the work happens on key-up.
		/// Left and Right move focus to the previous or next sibling, wrapping around. Up and Down
		/// toggle the popup the same way a mouse press does.
		/// </summary>
		private void doKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode.Equals(Keys.Return) || e.KeyCode.Equals(Keys.Space) || e.KeyCode.Equals(Keys.Escape)) {
				actionKeyDown = true;
				e.Handled = true;
			} else if (e.KeyCode.Equals(Keys.Left)) {
				panel.Parent.SelectNextControl(panel, false, true, true, true);
				e.Handled = true;
			} else 	if (e.KeyCode.Equals(Keys.Right)) {
				panel.Parent.SelectNextControl(panel, true, true, true, true);
				e.Handled = true;
			} else if (e.KeyCode.Equals(Keys.Up) || e.KeyCode.Equals(Keys.Down) ) {
				if (!combo.popupShown) {
					combo.popupShown = true;
					panel.ContextMenu = this.popupMenu;
					popupMenu.Show(panel, combo.getContextLocation());
					panel.ContextMenu = null;
				} else {
					combo.popupShown = false;
				}
				combo.changeSel();
				e.Handled = true;
			}
		}

		/// <summary>
		/// Set on key-down so that doKeyUp acts only on a key pressed while this panel received
		/// KeyDown.
		/// </summary>
		private bool actionKeyDown;

		private void doKeyUp(object sender, KeyEventArgs e)
		{
			if (actionKeyDown) {
				actionKeyDown = false;
				e.Handled = true;
				// Runs the current action only when it was enabled at the last rebuild; otherwise
				// actionOrNull is null and nothing runs.
				if (e.KeyCode.Equals(Keys.Return) || e.KeyCode.Equals(Keys.Space)) {
					Action a = actionOrNull;
					if (a != null) {
						a.run();
					}
				} else if (e.KeyCode.Equals(Keys.Escape)) {
					combo.selected = false;
					combo.popupShown = false;
					combo.changeSel();
				}
				panel.Refresh();
				focusTransfer.run();
			}
		}

		/// <summary>
		/// Called through MyDisposer when the handle's disposer runs.
		/// </summary>
		private void doDispose()
		{
			disposeButton();
			combo.dispose();
		}

		/// <summary>
		/// Set by gotoClose. After that, updateButtonComp returns at once, so late listener calls
		/// do not rebuild the button.
		/// </summary>
		private bool disposed;

		/// <summary>
		/// Rebuild sequence: reset the popup flag, read the selected action, capture the focus
		/// state, drop the old button and its listeners, build a new button with a derived selected
		/// model, and dock it on the left.
		/// </summary>
		private void updateButtonComp()
		{
			if (disposed) {
				return;
			}
			
			if (combo != null) {
				combo.popupShown = false;
				combo.changeSel();
			}
			
			Action selectedOrNull = (Action) selected.get();
			java.lang.Boolean enabled = (java.lang.Boolean)selectedOrNull.enabled.get();
			if (!enabled.booleanValue()) {
				contentFocusM.@set(java.lang.Boolean.FALSE);
			}
			// Focus is captured before the old button is removed and restored with panel.Select
			// after the new one is added.
			bool isFocus = false;
			if (button != null) {
				if(isFocused() && panel.Enabled) {
					isFocus = true;
				}
			}
			disposeButton();

			// actSM is the button's selected state. UpdateSelProc recomputes it when activeM or
			// the action's own selected model changes. These listeners go into buttonDisposer and
			// are removed at the next rebuild.
			SimpleModel actSM = new SimpleModel(createSel(selectedOrNull.selectedOrNull, activeM));
			Proc updater = new UpdateSelProc(actSM, selectedOrNull.selectedOrNull, activeM);
			
			buttonDisposer.add(activeM.getModel().addListener(updater));
			Model onlyForPassivity = selectedOrNull.selectedOrNull;
			if (onlyForPassivity != null) {
				buttonDisposer.add(onlyForPassivity.addListener(updater));
			}
			
			// Copies the selected action, replacing only its selected model with actSM's model.
			Action a = new Action(selectedOrNull.handler, selectedOrNull.image, selectedOrNull.shortcut, selectedOrNull.label, selectedOrNull.enabled, actSM.getModel());
			button = createToolbarButton(a, focusTransfer);
			if (enabled.booleanValue()) {
				actionOrNull = a;
			} else {
				actionOrNull = null;
			}
			Control control = getNativeComponent(button);
			control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			control.Dock = DockStyle.Left;
			panel.Controls.Add(control);
			panel.Refresh();
			if (isFocus) {
				panel.Select();
			}
		}

		/// <summary>
		/// An active strip wins. Otherwise a null model, None or False gives false, and True gives
		/// true. Example: activeM FALSE with an option of None gives false. Any other option value
		/// throws Err.errM.
		/// </summary>
		private static BoolOption createSel(Model selectedOrNull, SimpleModel activeM)
		{
			java.lang.Boolean b = (java.lang.Boolean)activeM.get();
			if (b.booleanValue()) {
				return BoolOption.createTrue();
			} 
			
			if (selectedOrNull == null) {
				return BoolOption.createFalse();
			}

			BoolOption bo = (BoolOption)selectedOrNull.get();
			if (bo.isNone() || bo.isFalse()) {
				return BoolOption.createFalse();
			} else if (bo.isTrue()) {
				return BoolOption.createTrue();
			}
			throw Err.errM(bo);
		}

		/// <summary>
		/// Detaches the per-button listeners first. The panel is left unchanged when button is
		/// null, as on the first build.
		/// </summary>
		private void disposeButton()
		{
			buttonDisposer.dispose();
			if (button != null) {
				Control nativeComp = getNativeComponent(button);
				panel.Controls.Remove(nativeComp);
				button.dispose();
				button = null;
			}
		}

		/// <summary>
		/// Pairs the panel with a constant preferred-size model and the shared disposer. gotoClose
		/// is the close callback.
		/// </summary>
		private CompHandle getHandle()
		{
			Model model = CompHelper.getConstPreferredSizeModel(panel);
			return CompHelper.createHandleWithDisposer(panel, model, disposer, new CompHelper.GotoClose(gotoClose));
		}
		
		private void gotoClose()
		{
			disposed = true;
		}

		/// <summary>
		/// Only actions whose image is an image are supported; the image is resolved through
		/// imageSet. Any other image kind throws Err.err.
		/// </summary>
		private CompHandle createToolbarButton(Action action, Proc focusTransfer)
		{
			if (action.image.isImage()) {
			Image image = FrameworkGetter.getNativeImage(imageSet, action.image.asImage());
			return ToolbarButton.create(false, image, action, focusTransfer, contentFocusM.getModel());
			} else if (action.image.isNone()) {
				throw Err.err();
			}
			throw Err.err();
		}

		private static Control getNativeComponent(CompHandle ch)
		{
			return (Control) ch.getComp().icomp.getNativeComp();
		}
		private readonly ArgProc selectedSetter;
		private readonly Proc focusTransfer;
		private readonly Model selected;
		private readonly Menu values;
		private readonly ImageSet imageSet;
		private readonly MultiDisposer disposer;
		private readonly ContextMenu popupMenu;

		private static MyContainerControl createPanel()
		{
			MyContainerControl panel = MyContainerControl.create();
			// The width is the strip width plus a 21-pixel button: 11 + 21 = 32.
			panel.Size = new Size(LIST_BUTTON_WIDTH + 21, 21);
			CompHelper.initControl(panel);
			return panel;
		}

		private Proc createSelectedChanged(Control ctrl)
		{
			Proc dlg = new ProcDelegate(this.updateButtonComp);
			return WinFormsHelper.createWinFormsProc(ctrl, dlg);
		}


		/// <summary>
		/// Clears actionOrNull when the selected action is disabled, and leaves it unchanged
		/// otherwise.
		/// </summary>
		private void updateAction()
		{
			Action a = (Action)selected.get();
			java.lang.Boolean enabled = (java.lang.Boolean)a.enabled.get();
			if (!enabled.booleanValue()) {
				actionOrNull = null;
			}
		}
		/// <summary>
		/// A change in enabled state rebuilds the whole button through updateButtonComp.
		/// </summary>
		private Proc createEnabledChanged(Control ctrl)
		{
			Proc dlg = new ProcDelegate(this.updateButtonComp);
			return WinFormsHelper.createWinFormsProc(ctrl, dlg);
		}

		/// <summary>
		/// Wraps the menu so that choosing an entry calls invoker with that entry's action.
		/// </summary>
		private Menu convertMenu(Menu menu)
		{
			return MenuConverter.convert(menu, invoker);
		}

		private ContextMenu createPopupMenu(MultiDisposer disp, Control ctrl)
		{
			return ContextMenuHelper.createContextMenu(convertMenu(values), imageSet, disp, ctrl);
		}

		/// <summary>
		/// Adapts doDispose to the Disposable interface so it can join the MultiDisposer.
		/// </summary>
		private class MyDisposer : Disposable
		{
			private ToolbarCombo parent;
			public MyDisposer(ToolbarCombo parent)
			{
				this.parent = parent;
			}

			public void dispose()
			{
				parent.doDispose();
			}
		}

		/// <summary>
		/// Listener that recomputes the button's selected option from activeM and the action's own
		/// selected model.
		/// </summary>
		private class UpdateSelProc : Proc
		{
			private SimpleModel selSM;
			private Model selectedOrNull;
			private SimpleModel activeM;
			public UpdateSelProc(SimpleModel selSM, Model selectedOrNull, SimpleModel activeM)
			{
				this.selSM = selSM;
				this.selectedOrNull = selectedOrNull;
				this.activeM = activeM;
			}

			public void run()
			{
				selSM.@set(ToolbarCombo.createSel(selectedOrNull, activeM));
			}
		}
	}
}
