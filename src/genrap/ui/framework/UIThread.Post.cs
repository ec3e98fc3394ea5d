// The posting half of UIThread (the instance, its start-up and post).
#region Imports

using System;
using ocean.common;

#endregion

namespace genrap.ui.framework
{
	public partial class UIThread
	{
		/// <summary>
		/// The instance is made on first use, on the thread that touches UIThread first; that
		/// thread owns the marshalling control and must be the one that later runs the message
		/// loop (the application's main thread).
		/// </summary>
		static UIThread()
		{
			Invoker.NULL = new object();
			INSTANCE = new UIThread();
		}

		/// <summary>
		/// Runs dlg with objs on the UI thread. Called on the UI thread it runs at once; from any
		/// other thread it is queued to the UI thread. A delegate with a return value is waited
		/// for and its result returned; a void delegate is only queued and null is returned
		/// straight away (syncPostDlg wraps a delegate to wait for it).
		/// </summary>
		private object post(System.Delegate dlg, object[] objs)
		{
			DlgProc proc = new DlgProc(this, dlg, objs);
			if (!syncC.InvokeRequired)
			{
				proc.run();
			}
			else
			{
				queue.postProc(proc);
			}
			return proc.getResult();
		}
	}
}
