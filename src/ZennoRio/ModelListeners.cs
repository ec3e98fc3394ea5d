using ocean.common;
using ocean.models;

namespace ZennoRio
{
	/// <summary>
	/// Model.addListener(dispatcher, proc) as the forms call it: on every change of the model the
	/// proc is posted to the dispatcher (a WinFormsQueue runs it on the form's thread). The
	/// returned Disposable removes the listener.
	/// </summary>
	public static class ModelListeners
	{
		public static Disposable addListener(this Model model, ProcDispatcher dispatcher, Proc proc)
		{
			return model.addListener(new PostingProc(dispatcher, proc));
		}

		private class PostingProc : Proc
		{
			private readonly ProcDispatcher dispatcher;
			private readonly Proc proc;

			public PostingProc(ProcDispatcher dispatcher, Proc proc)
			{
				this.dispatcher = dispatcher;
				this.proc = proc;
			}

			public void run()
			{
				dispatcher.postProc(proc);
			}
		}
	}
}
