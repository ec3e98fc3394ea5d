/*
 * Wraps a delegate and its fixed argument list as a ResultProc. Each run invokes the delegate
 * while holding the lock on the given monitor object, and returns the delegate's result.
 */
using System;

namespace genrap.ui.compLib.dotnet.helpers
{
	public class ResultDelegateWithArgs : ResultProc
	{
		private readonly Delegate dlg;
		private readonly object[] args;
		private readonly ocean.common.Monitor sync;

		public ResultDelegateWithArgs(Delegate dlg, ocean.common.Monitor sync, params object[] args)
		{
			ocean.common.Err.errN(dlg, sync, args);
			this.sync = sync;
			this.dlg = dlg;
			this.args = args;
		}

		public object run()
		{
			try
			{
				ocean.common.Monitor monitor;
				System.Threading.Monitor.Enter(monitor = sync);
				try
				{
					return dlg.DynamicInvoke(args);
				}
				finally
				{
					System.Threading.Monitor.Exit(monitor);
				}
			}
			catch (Exception e)
			{
				// On any failure, including the TargetInvocationException that DynamicInvoke
				// throws, logs the delegate's target and method before rethrowing through Err.err.
				Console.WriteLine(string.Concat(new object[] { "Class - ", dlg.Target, " Method - ", dlg.Method }));
				throw ocean.common.Err.err(e);
			}
		}
	}
}
