/*
 * Wraps a WinForms control as a framework component handle. MyCompIntf supplies the preferred size
 * model and sets bounds on the control's UI thread, and FrameworkCreator builds the base handle
 * from it. ControlDisposer wraps that handle so that disposal also runs on the control's thread
 * and tears down the close callback, the handle, the control and an optional extra disposer. Each
 * wrapper passes its own Monitor to the delegate it marshals.
 */
namespace genrap.ui.compLib.dotnet.helpers {
	using System;
	using System.Windows.Forms;
	using genrap.ui.framework;
	using genrap.ui.framework.types;
	using ocean.common;
	using ocean.models;
	public class CompHelper {
		/// <summary>
		/// The control must not be docked, which MyCompIntf checks. The returned handle disposes
		/// the control when it is disposed.
		/// </summary>
		public static CompHandle createHandle(Control control, Model prefSizeM, GotoClose gotoClose) {
			CompIntf intf = new MyCompIntf(control, prefSizeM);
			CompHandle baseHandle = FrameworkCreator.createComp(intf);
			return new ControlDisposer(control, baseHandle, gotoClose);
		}
		public static CompHandle createHandleWithDisposer(Control control, Model prefSizeM, Disposable disposer, GotoClose gotoClose) {
			CompIntf intf = new MyCompIntf(control, prefSizeM);
			CompHandle baseHandle = FrameworkCreator.createComp(intf);
			return new ControlDisposer(control, baseHandle, disposer, gotoClose);
		}
		/// <summary>
		/// Takes the size at call time, so later resizes of the control do not change the model.
		/// </summary>
		public static Model getConstPreferredSizeModel(Control control) {
			System.Drawing.Rectangle bounds = control.Bounds;
			Dim dim = Dim.create(bounds.Width, bounds.Height);
			return new ConstModel(dim);
		}
		/// <summary>
		/// Applies the current value at once and then re-applies it on each change, through a proc
		/// built for the control's thread. The caller keeps the Disposable that addListener
		/// returns.
		/// </summary>
		public static Disposable addEnableListener(Control control, Model enabledM) {
			Proc enabler = new ControlEnabler(control, enabledM);
			enabler.run();
			return enabledM.addListener(WinFormsHelper.createWinFormsProc(control, enabler));
		}
		public static void initControl(Control ctrl) {
			// Reading Handle forces the native window to exist even if CreateControl did not
			// create it; the value itself is unused.
			ctrl.CreateControl();
			IntPtr x = ctrl.Handle;
		}
		/// <summary>
		/// Frames and controls both give their parent, an unknown parent gives null, and any other
		/// kind is an error.
		/// </summary>
		public static Control tryGetParentControl(genrap.ui.framework.ParentComp pc) {
			if (pc.isFrame()) {
				return pc.getParent();
			}
			if (pc.isControl()) {
				return pc.getParent();
			}
			if (pc.isUnknown()) {
				return null;
			}
			throw Err.err();
		}
		private class ControlEnabler : Proc {
			internal Control control;
			internal Model enabledM;
			internal ControlEnabler(Control control, Model enabled) {
				this.control = control;
				this.enabledM = enabled;
			}
			public void run() {
				// Changes that arrive after the control is disposed are ignored. The model must
				// hold a java.lang.Boolean, or the cast fails.
				if (!control.IsDisposed) {
					control.Enabled = ((java.lang.Boolean) enabledM.get()).booleanValue();
				}
			}
		}
		private class ControlDisposer : CompHandle {
			internal Control control;
			/// <summary>
			/// getComp and getFocusTransfer lock this monitor, and dispose passes it to the
			/// marshalled delegate.
			/// </summary>
			internal ocean.common.Monitor sync = new ocean.common.Monitor();
			internal CompHandle baseHandle;
			internal Disposable disposer;
			internal GotoClose gotoClose;
			public ControlDisposer(Control control, CompHandle baseHandle, GotoClose gotoClose) {
				this.control = control;
				this.baseHandle = baseHandle;
				this.gotoClose = gotoClose;
			}
			public ControlDisposer(Control control, CompHandle baseHandle, Disposable disposer, GotoClose gotoClose)
							: this(control, baseHandle, gotoClose) {
				this.disposer = disposer;
			}
			public Comp getComp() {
				lock(sync) {
					return baseHandle.getComp();
				}
			}
			public void dispose() {
				DisposeDlg dlg = new DisposeDlg(invokeDispose);
				ResultProc proc = new ResultDelegateWithArgs(dlg, sync);
				WinFormsHelper.invokeInsideWinFormsR(control, proc);
			}
			private object invokeDispose() {
				// The close callback runs first, while the control still exists; then the base
				// handle, the native control and the optional disposer follow.
				gotoClose();
				baseHandle.dispose();
				control.Dispose();
				if (disposer != null) {
					disposer.dispose();
				}
				// A new object is returned only because the result proc needs a value.
				return new object();
			}
			public Proc getFocusTransfer() {
				lock(sync) {
					return baseHandle.getFocusTransfer();
				}
			}
			private delegate object DisposeDlg();
		}
		private class MyCompIntf : CompIntf {
			internal Control control;
			internal ocean.common.Monitor sync = new ocean.common.Monitor();
			internal Model prefSizeM;
			internal MyCompIntf(Control control, Model prefSizeM) {
				// Only undocked controls are accepted, since layout places them through setBounds.
				Err.ensure(control.Dock == DockStyle.None);
				this.control = control;
				this.prefSizeM = prefSizeM;
			}
			public Model getPreferredSizeModel() {
				return prefSizeM;
			}
			public Control getNativeComp() {
				return control;
			}
			public void setBounds(Rect rect) {
				SetBoundsDlg dlg = new SetBoundsDlg(invokeSetBounds);
				Proc proc = new DelegateWithArgs(dlg, sync, new object[] { rect });
				WinFormsHelper.invokeInsideWinForms(control, proc);
			}
			private void invokeSetBounds(Rect rect) {
				control.SetBounds(rect.getX(), rect.getY(), rect.getW(), rect.getH());
				// Update repaints the invalidated area now instead of waiting for the next paint
				// message.
				control.Update();
			}
			private delegate void SetBoundsDlg(Rect rect);
		}
		public delegate void GotoClose();
	}
}
