/*
 * Implements ProcDispatcher by turning each posted Proc into a parameterless delegate and handing
 * it to UIThread.postDlg. One shared instance is exposed as INSTANCE.
 */
#region Imports

using System.Windows.Forms;
using genrap.ui.framework.types;
using ocean.common;

#endregion

namespace genrap.ui.framework
{
	public class UIQueue : ProcDispatcher
	{
		public static UIQueue INSTANCE = new UIQueue();

		/// <summary>
		/// Matches Proc.run, which is void and parameterless, so run can be bound directly as this
		/// delegate.
		/// </summary>
		private delegate void ProcDlg();

		#region Methods
		#region Public
		public virtual void postProc(Proc proc)
		{
			ProcDlg pd = new ProcDlg(proc.run);
            // do zadnej obrabianej metody delegata nie sa przekazywane zadne argumenty
            UIThread.postDlg(pd, new object[0]);
		}		

		/// <summary>
		/// Holds no resources of its own, so disposal does nothing.
		/// </summary>
		public virtual void dispose()
		{
			
		}
		#endregion
		#endregion
	}
}
