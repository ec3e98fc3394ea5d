/*
 * Runs long operations in the background, with at most one drain task posted to a ProcQueue at a
 * time. Each run call adds the proc to procList under @lock and posts a LongOpProc or
 * StatusLongOpProc only if no drain is active. That drain brackets its work with appMM.beginLongOp
 * and endLongOp, and keeps taking procs until the list is empty. With launchAll every queued proc
 * runs; otherwise only the last one taken runs and the others waiting are discarded.
 */
using System;
using ocean.common;
using ocean.models;

namespace genrap.ui.appLogic.mgrs.operations
{
	
	public class LongOpRunner
	{
		private ProcQueue queue;
		private ocean.common.Monitor @lock;
		private genrap.logic.intf.appliers.AppCmd.MMIntf appMM;
		private bool working;
		private bool launchAll;
		private RunnableList procList;
		private bool lowPriority;
		
		public LongOpRunner(genrap.logic.intf.appliers.AppCmd.MMIntf appMM, System.String name)
		{
			this.@lock = new Monitor();
			this.working = false;
			
			this.appMM = appMM;
			this.launchAll = false;
			this.lowPriority = true;
			this.procList = new RunnableList();
			
			this.queue = new ProcQueue(new Monitor(), name);
		}
		
		public LongOpRunner(genrap.logic.intf.appliers.AppCmd.MMIntf appMM, bool launchAll, bool lowPriority, System.String name)
		{
			this.@lock = new Monitor();
			this.working = false;

			this.appMM = appMM;
			this.launchAll = launchAll;
			this.lowPriority = lowPriority;
			this.procList = new RunnableList();
			
			this.queue = new ProcQueue(new ocean.common.Monitor(), lowPriority, name);
		}
		
		
		public virtual void  run(Proc longOp)
		{
			bool flag = false;
			
			lock(@lock)
			{
				this.procList.put(longOp);
				
				if (!this.working)
				{
					this.working = true;
					// The post happens outside the lock, and only the caller that switched working
					// on makes it, so a burst of run calls posts one drain.
					flag = true;
				}
			}

			if (flag)
			{
				Proc proc;
				
				proc = new LongOpProc(this);
				
				queue.postProc(proc);
			}
		}
		
		public virtual void  run(Proc longOp, Model msg, genrap.ui.appLogic.intf.StatusBarOperationInstance statOps)
		{
			bool flag = false;

			lock(@lock)
			{
				procList.put(longOp);
				
				if (!working)
				{
					working = true;
					flag = true;
				}
			}

			if (flag)
			{
				Proc proc;
				
				proc = new StatusLongOpProc(this, statOps, msg);
				
				queue.postProc(proc);
			}
		}
		
		/// <summary> Uruchamianie long operation
		/// 
		/// </summary>
		private void  runLongOp()
		{
			this.appMM.beginLongOp();
			
			for (;;)
			{
				Proc proc = this.trySync();
				
				if (proc == null)
					break;
				try
				{
					proc.run();
				}
				catch (System.Exception err)
				{
					java.lang.Throwable err2 = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(err);
					Err.info((System.Exception) err2);
				}
			}
			
			this.appMM.endLongOp();
		}

		private Proc trySync()
		{
			Proc proc = null;

			lock(@lock)
			{
				proc = this.tryGetProcToRun();

				// Clearing working in the same locked section as the empty check means a later run
				// call will post a fresh drain, so its proc is not left waiting with no drain to
				// run it.
				if (proc == null)
					this.working = false;
			}
			
			
			return proc;
		}
		
		/// <summary> Pobiera do uruchomienia proc z kolejki - pierwszy gdy ustawiono uruchamianie wszystkich, ostatni w przeciwnym przypadku.
		/// 
		/// </summary>
		private Proc tryGetProcToRun()
		{
			Proc proc;
			
			if (procList.empty())
				proc = null;
			else if (launchAll)
				proc = procList.get();
			else
			{
				proc = LongOpRunner.getLast(procList);
			}
			
			return proc;
		}
		
		/// <summary> Pobiera z listy ostatnią procedurę, usuwając wszystkie czekające
		/// 
		/// </summary>
		private static Proc getLast(RunnableList procList)
		{
			// Precondition: the list is non-empty, which tryGetProcToRun checks. For a list
			// holding A, B and C, each is taken in turn and C is returned.
			Proc proc = procList.get();
			
			while (!procList.empty())
			{
				proc = procList.get();
			}
			
			return proc;
		}
		
		public virtual void  dispose()
		{
			this.queue.dispose();
		}

		public class LongOpProc : Proc
		{
			private LongOpRunner runner;
			public virtual void  run()
			{
				runner.runLongOp();
			}
			
			public LongOpProc(LongOpRunner enclInstance)
			{
				this.runner = enclInstance;
			}
		}
		
		public class StatusLongOpProc : Proc
		{
			private LongOpRunner runner;
			public readonly ocean.models.Model msg;
			public readonly genrap.ui.appLogic.intf.StatusBarOperationInstance statOps;
			public virtual void  run()
			{
				// The operation info is set before the drain starts and marked done after it ends.
				statOps.setOperationInfo((System.String) msg.get());
				runner.runLongOp();
				statOps.setOperationDone();
			}
			
			public StatusLongOpProc(LongOpRunner enclInstance, genrap.ui.appLogic.intf.StatusBarOperationInstance statOps, ocean.models.Model msg)
			{
				this.runner = enclInstance;
				this.statOps = statOps;
				this.msg = msg;
			}
		}
	}
}
