// The way Panel runs work on its container's UI thread.
using System;
using System.Windows.Forms;

namespace genrap.ui.framework
{
	public partial class Panel
	{
		/// <summary>
		/// Runs dlg with objs on the thread of the panel's native container. On that thread, or
		/// when the container is disposed or has no handle yet (WinForms' rule), it runs at once;
		/// from another thread it goes through the panel's queue, and a delegate with a return
		/// value is waited for (a void one is only queued). Returns the delegate's
		/// result, or null for a void delegate.
		/// </summary>
		private object invokeNowInsideWinForms(Delegate dlg, object[] objs)
		{
			Control ctrl = containerH.getContianer().getNativeComp();
			if (!ctrl.InvokeRequired || ctrl.IsDisposed || !ctrl.IsHandleCreated)
			{
				return dlg.DynamicInvoke(objs);
			}
			DlgProc proc = new DlgProc(this, dlg, objs);
			queue.postProc(proc);
			return proc.getResult();
		}

		private partial class Container
		{
			/// <summary>
			/// The container's calls go through the owning panel.
			/// </summary>
			private object invokeNowInsideWinForms(Delegate dlg, object[] objs)
			{
				return parent.invokeNowInsideWinForms(dlg, objs);
			}
		}
	}
}
