/*
 * Wraps a WinForms Form in a modal dialog, and most calls on its public handle are posted to the
 * UI thread through UIThread.postDlg rather than run directly. The handle forwards to private
 * Dialog methods that set the content, default button, focus and close handler, and then show the
 * form modally. The content's preferred-size model drives doComputSize, which resizes the form
 * whenever that model changes. A MultiDisposer holds those listeners and is disposed when closed
 * first becomes true. The nested MyDialog form adds a status bar's height (overHeight) to
 * resizable dialogs and reports user resizes to the resize callback.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using ocean.delegates;
using ocean.common;
using ocean.models;
using genrap.ui.framework;
using Gt = genrap.ui.framework.types;
using genrap.ui.compLib.dotnet.helpers;
using genrap.ui.compLib.@base;

namespace genrap.ui.compLib.dotnet.comps
{
    public class Dialog
    {
		/// <summary>
		/// Set once by doDisposing. After that, setComp and doComputSize return early, and the
		/// Closing event is no longer vetoed.
		/// </summary>
		private bool closed;
		/// <summary>
		/// Assigned by setComp and read by showModal and doComputSize, so content must be set
		/// before showModal.
		/// </summary>
		private Model contentSizeM; // Gt.Dim
		private MyDialog dialog;
		/// <summary>
		/// Holds listener registrations on the content's preferred-size model, so they can be
		/// dropped on close.
		/// </summary>
		private readonly MultiDisposer disposer;
		private readonly Model titleM; // string;
		private /* nullable */ Comp defaultButtonOrNull;
		private /* nullable */ Comp focusCompOrNull;
		private /* nullable */ Proc focusTransferOrNull;
		private readonly /* nullable */ ArgProc resizeOrNull;
		/// <summary>
		/// When non-null, doComputSize treats this as a lower bound and sizes the whole window
		/// instead of only the client area.
		/// </summary>
		private readonly /* nullable */ Gt.Dim preferredOrNull;
		
		/// <summary>
		/// Guarded by closed so the disposer runs only once, whether closing starts from close(),
		/// doClosing or requestClose.
		/// </summary>
		private void doDisposing()
		{
		    if (closed) return;
		    closed = true;
		    disposer.dispose();
		}

		// interface

		public static DialogHandle create(Model titleM, ArgProc resizeOrNull, Gt.Dim preferredOrNull, Icon icon) {
			// Construction happens inside the posted delegate, so the Form is created on the UI
			// thread, and the result is cast back to the handle.
			return (DialogHandle)UIThread.postDlg(new Create(invokeCreate), titleM, resizeOrNull, preferredOrNull, icon);
		}
		private delegate DialogHandle Create(Model titleM, ArgProc resizeOrNull, Gt.Dim preferredOrNull, Icon icon);
		private static DialogHandle invokeCreate(Model titleM, ArgProc resizeOrNull, Gt.Dim preferredOrNull, Icon icon) {
			return new Dialog(titleM, resizeOrNull, preferredOrNull, icon).createHandle();
		}

		// interface
		/****************************************************************/
		// internal

		bool initiallyActivated = true;
		
		private Dialog(Model titleM, ArgProc resizeOrNull, Gt.Dim preferredOrNull, Icon icon) {
			this.closed = false;
			this.resizeOrNull = resizeOrNull;
			this.preferredOrNull = preferredOrNull;
			this.dialog = new MyDialog(this, resizeOrNull, icon);
			this.disposer = new MultiDisposer();
			this.titleM = titleM;
			this.focusTransferOrNull = null;
		}

		private DialogHandle createHandle() {
			return new MyDialogHandle(this);
		}

		private class MyDialogHandle : DialogHandle {
			private readonly Dialog parent;
			private readonly Monitor sync = new Monitor();

			public MyDialogHandle(Dialog parent) { 
				this.parent = parent; 
			}
			
			public ParentComp asParentComp() {
				return FrameworkCreator.createParentCompFromFrame(parent.dialog);
			}
			
			/// <summary>
			/// Posted, so this returns before the form has actually closed.
			/// </summary>
			public void close() {
				this.invoke(new CloseDlg(parent.close));
			}
			private delegate void CloseDlg();
			
			public void setComp(Comp comp) {
				SetCompDlg c = new SetCompDlg(parent.setComp);
				this.invoke(c, comp);
			}
			private delegate void SetCompDlg(Comp comp);
			
			// no one knows why setFocusComp is called later together with setCompWithDefaultButton so we do it at once
			public void setCompWithDefaultButton(Comp comp, Comp buttonOrNull, Comp focusOrNull) {
			    UIThread.postDlg(new SetCompWithDefaultButtonDlg(parent.setCompWithDefaultButton), comp, buttonOrNull, focusOrNull);
			}
			private delegate void SetCompWithDefaultButtonDlg(Comp comp, Comp buttonOrNull, Comp focusOrNull);

			public void changeDefaultButton(genrap.ui.framework.CompHandle buttonOrNull) {
				UIThread.postDlg(new ChangeDefaultButtonDlg(parent.changeDefaultButton), buttonOrNull);
			}
			private delegate void ChangeDefaultButtonDlg(genrap.ui.framework.CompHandle buttonOrNull);

			public void focus() {
			}

			public void setCloseHandler(CloseHandler handler) {
				SetCloseHandlerDlg c = new SetCloseHandlerDlg(parent.setCloseHandler);
				this.invoke(c, handler);
			}
			private delegate void SetCloseHandlerDlg(CloseHandler handler);

			/// <summary>
			/// Uses syncPostDlg, whereas the other handle calls here go through postDlg.
			/// </summary>
			public void showModal(ParentComp pc, bool escapable) {
				UIThread.syncPostDlg(new ShowModalDlg(parent.showModal), pc, escapable);
			}
			private delegate void ShowModalDlg(ParentComp pc, bool escapable);
			
			private void invoke(Delegate dlg, params object[] args) {
				UIThread.postDlg(dlg, args);
			}

			public void setFocusTransfer(Proc proc) {
				UIThread.postDlg(new SetFocusTransfer(parent.setFocusTransfer), proc);
			}
			private delegate void SetFocusTransfer(Proc proc);
		}
		
		/// <summary>
		/// doDisposing runs first and sets closed, so the Closing event raised by dialog.Close() is
		/// not cancelled by doClosing.
		/// </summary>
		private void close() {
			doDisposing();
			dialog.Close();
		}
		
		private void setComp(Comp comp) {
			if (closed) return;
			
			contentSizeM = comp.getPreferredSizeModel();
			Control ctrl = FrameworkGetter.getNativeComp(comp);
			
			// Index 0 is docked last in WinForms, so the content fills whatever space the bottom
			// status bar leaves.
			ctrl.Dock = DockStyle.Fill;
			
			dialog.Controls.Add(ctrl);
			dialog.Controls.SetChildIndex(ctrl, 0);
			// Drops the listener of any earlier content, so only the current content resizes the
			// dialog.
			disposer.dispose();
			Proc proc = new ProcDelegate(new ProcHandler(doComputSize));
			disposer.add(comp.getPreferredSizeModel().addListener(
			    WinFormsHelper.createWinFormsProc(dialog, proc)
			));
			doComputSize();
		}
		
		/// <summary>
		/// The fields are stored before setDialogComps reads them. Any focus transfer also runs
		/// right away, not only on the first activation.
		/// </summary>
		private void setCompWithDefaultButton(Comp comp, Comp buttonOrNull, Comp focusOrNull) {
			this.defaultButtonOrNull = buttonOrNull;
			this.focusCompOrNull = focusOrNull;
			setComp(comp);
			setDialogComps(dialog);
			if (this.focusTransferOrNull != null) this.focusTransferOrNull.run();
			this.dialog.Focus();
		}

		private void changeDefaultButton(CompHandle buttonOrNull) {
			changeDefaultButton(buttonOrNull, dialog);
		}
		/// <summary>
		/// A null handle clears the field but leaves the form's AcceptButton unchanged. Only a
		/// native Button becomes the AcceptButton.
		/// </summary>
		private void changeDefaultButton(CompHandle buttonOrNull, MyDialog dlgOrNull) {
			if (buttonOrNull != null) this.defaultButtonOrNull = buttonOrNull.getComp(); else this.defaultButtonOrNull = null;
			if (dlgOrNull != null) {
				Component comp = tryGetNativeComp(this.defaultButtonOrNull);
				if (comp != null && comp is System.Windows.Forms.Button) {
					System.Windows.Forms.Button button = (System.Windows.Forms.Button)comp;
					this.dialog.AcceptButton = button; // make this button the "default" button (this button will be "pressed" by pressing Enter
				}
			}
		}

		/// <summary>
		/// Called from both setCompWithDefaultButton and showModal, so the Activated handler can be
		/// subscribed twice; the initiallyActivated flag makes the second run do nothing.
		/// </summary>
		private void setDialogComps(MyDialog dlgOrNull) {
			if (dlgOrNull != null) {
				Component comp = tryGetNativeComp(this.defaultButtonOrNull);
				if (comp != null && comp is System.Windows.Forms.Button) {
					System.Windows.Forms.Button button = (System.Windows.Forms.Button)comp;
					this.dialog.AcceptButton = button; // make this button the "default" button (this button will be "pressed" by pressing Enter
					this.dialog.ActiveControl = button; // give this button the focus
				}
				setFocusComp();
			}
		}
		private void setFocusTransfer(Proc proc) {
			this.focusTransferOrNull = proc;
		}
		
		private static Component tryGetNativeComp(Comp compOrNull) {
			if (compOrNull == null) return null;
			CompIntf icmp = compOrNull.icomp;
			return icmp.getNativeComp();
		}
		
		private void setCloseHandler(CloseHandler handler) {
		    dialog.setClosing(handler);
		}
		
		private void showModal(ParentComp parentComp, bool escapable) {
		    setDialogComps(dialog);
			// KeyPreview lets the form see Escape before the focused control handles it.
			if (escapable) {
				dialog.KeyPreview = true;
				dialog.KeyDown += new KeyEventHandler(DoKeyDown);
			}
			
			dialog.Text = (string)titleM.get();
			Control parent = CompHelper.tryGetParentControl(parentComp);

			// Adds a listener on contentSizeM in addition to the one setComp registered; both
			// recompute the size.
			Proc proc = new ProcDelegate(new ProcHandler(doComputSize));
			disposer.add(contentSizeM.addListener(
			    WinFormsHelper.createWinFormsProc(dialog, proc)
			));
			
			doComputSize();
			
			// Without a parent control, the dialog is shown with no owner and is not centred
			// manually.
			if (parent == null) {
				dialog.ShowDialog();
				return;
			}
			
			this.setDialogLocation(dialog, parent);
			dialog.ShowDialog(parent);
		}

		/// <summary>
		/// Example with preferredOrNull 400x150, content 300x200, overHeight 22 and a 16x39 frame:
		/// MinimumSize becomes 316x261, getMinimumSize gives 316x239, newSize is 400x239, and the
		/// window is set to 400x261. initRSize stores 400x239, so the OnResize that follows sees no
		/// change and fires no callback.
		/// </summary>
		private void doComputSize() {
		    if (closed) return;
		    Gt.Dim size = (Gt.Dim)contentSizeM.get();
			Size actualSize = new Size(size.getW(), size.getH());
			Gt.Dim minDim = preferredOrNull;
			if (minDim != null) {
				dialog.setMinimumClientSize(actualSize);
				Size min = dialog.getMinimumSize();
				int w = Math.Max(minDim.getW(), min.Width);
				int h = Math.Max(minDim.getH(), min.Height);
				Size newSize = new Size(w, h);
				dialog.setSize(newSize);
				dialog.initRSize(newSize);
			} else {
				dialog.setClientSize(actualSize);
			}
		}
		
		private void setFocusComp() {
			dialog.Activated += new EventHandler(this.dialog_Activated);
		}
		
		/// <summary>
		/// Acts only on the first activation: it focuses the focus component if there is one,
		/// otherwise it runs the focus transfer.
		/// </summary>
		private void dialog_Activated(Object sender, EventArgs e) {
			if (this.initiallyActivated) {
				Comp comp = this.focusCompOrNull;
				if (comp != null) {
				    comp.icomp.getNativeComp().Focus();
				} else if (this.focusTransferOrNull != null) {
				    this.focusTransferOrNull.run();
				}
				this.initiallyActivated = false;
			}
		}
		
		private void DoKeyDown(Object sender, KeyEventArgs e) {
			if (e.KeyCode.Equals(Keys.Escape)) {
				Control ctrl = dialog.ActiveControl;
				// While a ComboBox list is dropped down, Escape is left to close the list rather
				// than the dialog.
				if (ctrl is System.Windows.Forms.ComboBox) {
					System.Windows.Forms.ComboBox cb = (System.Windows.Forms.ComboBox)ctrl;
					if (!cb.DroppedDown) {
						dialog.requestClose();
					}
				} else {
					dialog.requestClose();
				}
			}
		}

		/// <summary>
		/// Example: a parent at (100,50) with size 800x600 has its centre at (500,350), so a
		/// 300x200 dialog is placed at (350,250). Negative coordinates are clamped to 0, and
		/// checked arithmetic throws OverflowException instead of wrapping.
		/// </summary>
		private void setDialogLocation(Control dialog, Control parent) {
			Point parentLoc = parent.Location; /* to find the parent's center, add 'parentLoc'
			   and half of the parent's size (Size.Width/Height) */
			Size parentSize = parent.Size; 
			Size dialogSize = dialog.Size;
			int parentCenterX = checked(parentLoc.X + parentSize.Width / 2);
			int parentCenterY = checked(parentLoc.Y + parentSize.Height / 2);
			int dialogLocX = checked(parentCenterX - dialogSize.Width / 2);
			int dialogLocY = checked(parentCenterY - dialogSize.Height / 2);
			
			if (dialogLocX < 0) dialogLocX = 0;
			if (dialogLocY < 0) dialogLocY = 0;
			dialog.Location = new Point(dialogLocX, dialogLocY);
		}
		
		private class DefaultCloseHandler : CloseHandler {
		    public bool close() { return true; }
		}
		
		private class MyDialog : Form {
		    private CloseHandler closeHandler;
		    private Dialog parent;
		    private readonly /* nullable */ ArgProc resizeOrNull;
		    private /* nullable */ Gt.Dim rsizeOrNull;
		    /// <summary>
		    /// Height of the status bar on resizable dialogs, otherwise 0. Size conversions add or
		    /// subtract it.
		    /// </summary>
		    private readonly int overHeight;
		    
		    public MyDialog(Dialog parent, ArgProc resizeOrNull, Icon icon) {
		        this.parent = parent;
				this.Icon = icon;
				this.resizeOrNull = resizeOrNull;
				this.ShowInTaskbar = false;
				MinimizeBox = false;
				StartPosition = FormStartPosition.CenterScreen;
				// Only resizable dialogs get a sizable border and a bottom status bar, whose
				// height becomes overHeight.
				if (resizeOrNull != null) {
                    StatusBar bar = new StatusBar();
                    bar.Dock = DockStyle.Bottom;
				    bar.ShowPanels = false;
				    bar.TabStop = false;
				    CompHelper.initControl(bar);
				    this.Controls.Add(bar);
				    FormBorderStyle = FormBorderStyle.Sizable;
				    overHeight = bar.Height;
				} else {
				    MaximizeBox = false; // eliminates the Maxmize button
				    FormBorderStyle = FormBorderStyle.FixedDialog;
				    overHeight = 0;
				}
				Closing += new CancelEventHandler(doClosing);
				CompHelper.initControl(this);
				closeHandler = new DefaultCloseHandler();
				rsizeOrNull = null;
			}
			
			/// <summary>
			/// Return invokes PerformAction on an accept button of type Button.MyButton and
			/// consumes the key; any other key, or a different accept button, takes the default
			/// handling.
			/// </summary>
			protected override bool ProcessDialogKey(Keys keyData) {
			    if (keyData == Keys.Return) {
			        Button.MyButton mb = parent.dialog.AcceptButton as Button.MyButton;
			        if (mb != null) {
			            mb.PerformAction();
			            return true;
			        }
			    }
			    return base.ProcessDialogKey(keyData);
			}
			
			public void setClosing(CloseHandler handler) {
			    closeHandler = handler;
			}
			/// <summary>
			/// While the dialog is open, the close is cancelled whenever doClosing returns false.
			/// </summary>
			private void doClosing(Object sender, CancelEventArgs args) {
			    if (!parent.closed) args.Cancel = !doClosing();
			}
			
			/// <summary>
			/// If the handler refuses, the result is parent.closed, which is true when the handler
			/// itself closed the dialog.
			/// </summary>
			public bool doClosing() {
			    if (parent.closed) return true;
			    bool ret = closeHandler.close();
			    if (ret) {
			        parent.doDisposing();
			    } else {
			        return parent.closed;
			    }
			    return ret;
			}
			
			/// <summary>
			/// Runs the close handler and closes only if it agrees, so Escape closing respects the
			/// same veto as the window's close button.
			/// </summary>
			public void requestClose() {
			    if (closeHandler.close()) parent.close();
			}
			
			/// <summary>
			/// Reports only after initRSize has set a baseline. It passes the window size minus the
			/// status bar, and only when that size differs from the last one reported.
			/// </summary>
			protected override void OnResize(EventArgs e) {
			    base.OnResize(e);
			    if (resizeOrNull != null && rsizeOrNull != null) {
			        Gt.Dim dim;
			        Size size = Size;
			        dim = Gt.Dim.create(size.Width, checked(Size.Height - overHeight));
			        if (!dim.eq(rsizeOrNull)) {
			            rsizeOrNull = dim;
			            resizeOrNull.run(dim);
			        }
			    }
			}

			public void initRSize(Size size) {
			    rsizeOrNull = Gt.Dim.create(size.Width, size.Height);
			}

			public Size getMinimumSize() {
			    Size ret = this.MinimumSize;
			    ret.Height = checked(ret.Height - overHeight);
			    return ret;
			}

			public void setSize(Size size) {
			    size = updOverHeight(size);
			    Size = size;
			}

			public void setClientSize(Size size) {
			    size = updOverHeight(size);
			    ClientSize = size;
			}
			
			public void setMinimumClientSize(Size size) {
			    size = updOverHeight(size);
			    // Size - ClientSize is the window frame, so adding it turns the client size into a
			    // whole-window minimum.
			    size = Size - ClientSize + size;
			    this.MinimumSize = size;
			}
			
			/// <summary>
			/// Adds the status bar height, then caps each dimension at the system's maximum window
			/// track size.
			/// </summary>
			private Size updOverHeight(Size size) {
			    size.Height = checked(size.Height + overHeight);
			    // Windows keeps a window within its max track size (the screen); Mono does not.
			    return new Size(Math.Min(size.Width, SystemInformation.MaxWindowTrackSize.Width), Math.Min(size.Height, SystemInformation.MaxWindowTrackSize.Height));
			}
		}
    }
}
