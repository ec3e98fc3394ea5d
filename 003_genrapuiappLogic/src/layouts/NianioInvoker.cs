// Driver of the command-driven dialogs: holds the dialog state and applies posted commands to it through the dialog's Nianio.
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.layouts
{
	/// <summary>
	/// The dialog state lives only here. post(cmd) runs the dialog's Nianio on the current state,
	/// stores the new state (the model's listeners, i.e. the dialog's controls, follow it) and
	/// hands the external commands of the step (close the dialog, set the result, ...) back to the
	/// Nianio on the UI thread, in the order the commands were posted.
	/// </summary>
	public class NianioInvoker
	{
		/// <summary>
		/// One dialog's rules: invoke is a pure step (state and command to new state and external
		/// commands); applyExternal carries out the external commands.
		/// </summary>
		public interface Nianio
		{
			NianioInvResult invoke(object subject, object cmd);
			void applyExternal(object extCmds);
		}

		/// <summary>
		/// The new state and the external commands of one step.
		/// </summary>
		public class NianioInvResult
		{
			private readonly object result;
			private readonly object externalCmds;

			public NianioInvResult(object result, object externalCmds)
			{
				this.result = result;
				this.externalCmds = externalCmds;
			}

			public virtual object getResult()
			{
				return result;
			}

			public virtual object getExternalCmds()
			{
				return externalCmds;
			}
		}

		private readonly Monitor @lock;
		private readonly SimpleModel stateSM;
		private readonly Nianio nianio;
		private readonly ProcDispatcher uiThread;

		public NianioInvoker(object initialState, Nianio nianio, ProcDispatcher uiThread)
		{
			this.@lock = new Monitor();
			this.stateSM = new SimpleModel(initialState);
			this.nianio = nianio;
			this.uiThread = uiThread;
		}

		/// <summary>
		/// The current dialog state.
		/// </summary>
		public virtual Model getModel()
		{
			return stateSM.getModel();
		}

		/// <summary>
		/// Steps are applied one at a time; the new state is visible when post returns, the
		/// external commands run later on the UI thread.
		/// </summary>
		public virtual void post(object cmd)
		{
			NianioInvResult res;
			lock (@lock)
			{
				res = nianio.invoke(stateSM.get(), cmd);
				stateSM.set(res.getResult());
			}
			uiThread.postProc(new ApplyExternalProc(nianio, res.getExternalCmds()));
		}

		private class ApplyExternalProc : Proc
		{
			private readonly Nianio nianio;
			private readonly object extCmds;

			public ApplyExternalProc(Nianio nianio, object extCmds)
			{
				this.nianio = nianio;
				this.extCmds = extCmds;
			}

			public virtual void run()
			{
				nianio.applyExternal(extCmds);
			}
		}
	}
}
