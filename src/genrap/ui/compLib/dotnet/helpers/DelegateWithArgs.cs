/*
 * Wraps a delegate and its arguments as a Proc that hands both to UIThread.syncPostDlg while
 * holding the given monitor.
 */
namespace genrap.ui.compLib.dotnet.helpers {
	using System;
	using System.Windows.Forms;
	using genrap.ui.framework;
	using ocean.common;
	public class DelegateWithArgs : Proc, java.lang.Runnable {
		private System.Delegate dlg;
		private Monitor sync;
		private object[] args;
		public DelegateWithArgs(System.Delegate dlg, Monitor sync, params object[] args) {
			// The delegate, the monitor and the argument array must all be non-null.
			Err.errN(dlg, sync, args);
			this.dlg = dlg;
			this.args = args;
			this.sync = sync;
		}
		public void run() {
			lock(sync) {
				try {
					UIThread.syncPostDlg(dlg, args);
				} catch (Exception e) {
					// Names the target; for example, MyCompIntf.invokeSetBounds prints as
					// CompHelper+MyCompIntf.invokeSetBounds().
					System.Console.Error.WriteLine(e.Message + " for delegate on " + GetTypeDescription(dlg.Method.DeclaringType, dlg.Method.Name));
					throw e;
				}
			}
		}
		private static string GetTypeDescription(System.Type type, string method) {
			// A top-level type has no declaring type, so only its own name is used.
			if (type.DeclaringType == null) {
				return type.Name + "." + method + "()";
			} else {
				return type.DeclaringType.Name + "+" + type.Name + "." + method + "()";
			}
		}
	}
}
