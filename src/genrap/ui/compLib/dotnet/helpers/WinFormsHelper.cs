using ocean.common;
using System;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace genrap.ui.compLib.dotnet.helpers
{
	public class WinFormsHelper
	{
		/// <summary>
		/// Lets a thread off the UI thread wait for a posted ResultProc and get its value.
		/// </summary>
		private class WaitableResultProc : Proc
		{
			private readonly ClosableSem sem;

			private ResultProc rproc;

			private object state;

			private ExceptionDispatchInfo error;

			public WaitableResultProc(ResultProc rproc)
			{
				this.rproc = rproc;
				this.sem = new ClosableSem();
			}

			public void run()
			{
				try
				{
					// If rproc throws, the error is logged and kept, and waitFor rethrows it to
					// the waiting caller.
					this.state = this.rproc.run();
					this.rproc = null;
				}
				catch (Exception e)
				{
					Err.info(e);
					this.error = ExceptionDispatchInfo.Capture(e);
				}
				finally
				{
					// In finally so the semaphore is closed even when rproc throws.
					this.sem.close();
				}
			}

			public object waitFor()
			{
				this.sem.waitSem();
				if (this.error != null)
				{
					this.error.Throw();
				}
				return this.state;
			}
		}

		private class WinFormsProc : Proc
		{
			private readonly Control ctrl;

			private readonly Proc proc;

			public WinFormsProc(Control ctrl, Proc proc)
			{
				this.ctrl = ctrl;
				this.proc = proc;
			}

			public void run()
			{
				genrap.ui.compLib.dotnet.helpers.WinFormsHelper.invokeInsideWinForms(this.ctrl, this.proc);
			}
		}

		/// <summary>
		/// Always queues, even on the UI thread, so the work runs later, never inline.
		/// </summary>
		private class WinFormsPostProc : Proc
		{
			private readonly Control ctrl;

			private readonly Proc proc;

			public WinFormsPostProc(Control ctrl, Proc proc)
			{
				this.ctrl = ctrl;
				this.proc = proc;
			}

			public void run()
			{
				new WinFormsQueue(this.ctrl).postProc(this.proc);
			}
		}

		public static object invokeInsideWinFormsR(Control ctrl, ResultProc rproc)
		{
			object result;
			// On the control's own thread, or when the control is disposed or has no handle
			// (WinForms' rule; Mono keeps InvokeRequired true there), it runs directly. Otherwise
			// it posts and blocks the caller until the posted work finishes.
			if (!ctrl.InvokeRequired || ctrl.IsDisposed || !ctrl.IsHandleCreated)
			{
				result = rproc.run();
			}
			else
			{
				genrap.ui.compLib.dotnet.helpers.WinFormsHelper.WaitableResultProc waitableResultProc = new genrap.ui.compLib.dotnet.helpers.WinFormsHelper.WaitableResultProc(rproc);
				new WinFormsQueue(ctrl).postProc(waitableResultProc);
				result = waitableResultProc.waitFor();
			}
			return result;
		}

		public static void invokeInsideWinForms(Control ctrl, Proc proc)
		{
			// Off the UI thread this only posts, so proc may run after this returns.
			if (ctrl.InvokeRequired)
			{
				new WinFormsQueue(ctrl).postProc(proc);
			}
			else
			{
				proc.run();
			}
		}

		public static Proc createWinFormsProc(Control ctrl, Proc proc)
		{
			return new genrap.ui.compLib.dotnet.helpers.WinFormsHelper.WinFormsProc(ctrl, proc);
		}

		public static Proc createWinFormsPostProc(Control ctrl, Proc proc)
		{
			return new genrap.ui.compLib.dotnet.helpers.WinFormsHelper.WinFormsPostProc(ctrl, proc);
		}
	}
}
