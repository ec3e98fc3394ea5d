/*
 * Holds the application model and applies commands to it. invoke does not run the command itself:
 * it wraps the command in an InvokeProc for the ProcInvoker, whose run calls doInvoke. doInvoke
 * connects the single applier to the current model value, runs the command through the applier's
 * MM, then always disposes the applier. Only a successful run writes the new value back to the
 * model. A failure drops the value and reports the exception to the ErrorHandler.
 */
using System;
using java.lang;
using ocean.common;
using ocean.models;
using genrap.ui.appLogic.models.proxyintf;
using genrap.ui.appLogic.intf;

namespace genrap.ui.appLogic.models.proxy
{
	//! A model proxy which model and MM uses.	 
	public class SyncMMSimple: ModelMMSimple
	{
    	private readonly ocean.common.Monitor @lock;
		private readonly ocean.models.SimpleModel model;
		private readonly ApplierFactory applierFactory;
		private readonly genrap.ui.appLogic.models.proxyintf.ErrorHandler handler;
		private genrap.ui.appLogic.models.proxyintf.Applier applier;
		private readonly genrap.ui.appLogic.intf.ProcInvoker procInvoker;
		
		//Used by: a)GModelProxy.
		public SyncMMSimple(ApplierFactory applierFactory, object subject, ErrorHandler handler, 
							genrap.ui.appLogic.intf.ProcInvoker procInvoker)
		{
		 	this.@lock=new ocean.common.Monitor();
			this.applierFactory=applierFactory;
			this.handler=handler;
			applier=applierFactory.createLocalApplier();
			this.procInvoker = procInvoker;
			
			model=new ocean.models.SimpleModel(subject);		
		}

		public class InvokeProc: ocean.common.Proc
		{
			private SyncMMSimple owner;
			public readonly object cmd;
		
			public virtual void run()
			{
				owner.doInvoke(this.cmd);
			}
		
			public InvokeProc(SyncMMSimple arg, object arg0)
			{
				this.owner = arg;
				this.cmd=arg0;
			}
		}
		
		public virtual void invoke(object cmd)
		{
			// When and on which thread doInvoke runs depends on the ProcInvoker.
			procInvoker.invoke(new SyncMMSimple.InvokeProc(this, cmd));
		}
		
		private void doInvoke(object cmd)
		{
				object mdl = model.get();
				
				bool success = false;
				applier.connect(mdl);
				ModelMMSimple mm = applier.getMM();
				Throwable T = null;
				try
				{
					mm.invoke(cmd);			
					success = true;
				}
				catch(System.Exception e)
				{
					Throwable t = com.ms.vjsharp.lang.ThrowableWrapper.wrapThrowable(e);
					Err.info(t);
					T = t;
				}
				finally
				{
					// Disposing in finally releases the applier even after an exception. Without
					// it, the next connect would fail its check that no subject is held.
					mdl = applier.dispose();
					if(success)
						model.set(mdl);
					else
						notifyBugReport(T);
				}
		 }
		
		private void notifyBugReport(Throwable tOrNull)
		{
			if(tOrNull!=null)
				handler.notifyBugReport(tOrNull);
		}

		public virtual Model getModel()
		{
			Model retVal=model.getModel();
			return retVal;
		}
	}
}
