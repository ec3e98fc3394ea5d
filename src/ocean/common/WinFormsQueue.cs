/*
 * Runs procedures on a Windows Forms control's UI thread through BeginInvoke. Procedures posted
 * before the control has a window handle wait in a list and are all posted when HandleCreated
 * fires; the sync lock keeps postProc and that flush from interleaving.
 */
using System;
using System.Windows.Forms;
using java.lang;
using java.util;
using ocean.delegates;


namespace ocean.common
{

	public class WinFormsQueue : ProcDispatcher
	{
		private readonly Monitor sync;
		private readonly Control ctrl;
		private readonly RunnableList waitingProcs;

		public WinFormsQueue(Control ctrl){
			sync=new Monitor();
			this.ctrl=ctrl;
			waitingProcs=new RunnableList();
			if(!ctrl.IsHandleCreated)
				ctrl.HandleCreated+=new EventHandler(doHandleCreated);
		}


		public virtual void postProc(Proc proc) {
			lock(sync)
			{
				if(ctrl.IsHandleCreated) {
					Delegate meth=new ProcHandler(proc.run);
					ctrl.BeginInvoke(meth);
				}
				else
					waitingProcs.put(proc);
			}
		}

		private void doHandleCreated(object sender, EventArgs e) {
			// Unsubscribes first, so the waiting list is flushed only once.
			ctrl.HandleCreated-=new EventHandler(doHandleCreated);
			Proc prc;
			Delegate meth;
			lock(sync)
			{
				while(!waitingProcs.empty()) {
					prc=waitingProcs.get();

					meth=new ProcHandler(prc.run);
					ctrl.BeginInvoke(meth);
				}
			}

		}

		public virtual void dispose() {
		}

	}

}
