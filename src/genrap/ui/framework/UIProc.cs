/*
 * Turns any Proc into one that, when run, hands the original to the shared UI queue instead of
 * calling it on the current thread.
 */
#region Imports

using System.Windows.Forms;
using ocean.common;
using genrap.ui.framework.types;

#endregion

namespace genrap.ui.framework
{
	public class UIProc
	{
		#region Methods
		#region Public
		#region Static
		public static Proc getUIProc(Proc proc)
		{
			return new PostToUIQueueProc(proc);
		}
		#endregion
		#endregion
		#endregion

		#region Nested types
		public class PostToUIQueueProc : Proc
		{
			public readonly Proc proc;

			public PostToUIQueueProc(Proc proc)
			{
				this.proc = proc;
			}

			/// <summary>
			/// Does not call proc.run itself; the wrapped proc is passed to
			/// UIQueue.INSTANCE.postProc for scheduling.
			/// </summary>
			public virtual void run()
			{
				UIQueue.INSTANCE.postProc(proc);
			}
		}
		#endregion
	}
}
