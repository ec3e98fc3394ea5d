/*
 * Holds one AppDoc between connect and dispose and applies commands to it. SimpleMM.invoke builds
 * a fresh logic applier from the current document and the FontMS, then runs the command through
 * it. It then stores the document that applier returns. The order of calls must be connect, then
 * any number of invokes through getMM, then dispose; after dispose, connect can be called again.
 */
using java.lang;
using ocean.models;
using ocean.common;
using genrap.ui.appLogic.models.proxyintf;
using genrap.logic.factory;
using genrap.logic.intf;
using genrap.logic.intf.appliers;

namespace genrap.ui.appLogic.models.proxy
{
	//Used by: a)ApplierFactory. 
	public class AppSimpleApplier: genrap.ui.appLogic.models.proxyintf.Applier
	{
		private readonly FontMS fontms;
		private AppDoc subject;
		
		//Used by: a)ApplierFactory.	
		public AppSimpleApplier(FontMS fontms)
		{
		 	subject=null;
		 	this.fontms=fontms;
		}
		
		//Used by: a)SyncMMSimple.	
		public virtual void connect(object subject)
		{
			// Fails if a document is already held, so dispose must come before the next connect.
			Err.ensure(this.subject==null);
			Err.ensure(subject!=null);
			Err.ensure(subject is AppDoc);		
			this.subject=(AppDoc) subject;	
		}

		public class SimpleMM: genrap.ui.appLogic.models.proxyintf.ModelMMSimple
		{
			private AppSimpleApplier owner;

			public virtual void invoke(object cmd)
			{
				Err.ensure(this.owner.subject!=null);
				Err.ensure(cmd is AppCmd);		
				AppApplierIntf applier = LogicFactory.createAppApplier(this.owner.subject, owner.fontms);
				AppCmd.MMConv.asSimple(applier.getMM()).invoke((AppCmd) cmd);				
				// The held document is replaced by whatever the logic applier's dispose returns,
				// and that result must not be null.
				this.owner.subject = applier.dispose();
				Err.ensure(this.owner.subject != null);		
			}
		
			public SimpleMM(AppSimpleApplier arg)
			{
				this.owner = arg;
			}
		}
		
		//Used by: a)SyncMMSimple.	
		public virtual ModelMMSimple getMM()
		{
			ModelMMSimple mm=new AppSimpleApplier.SimpleMM(this);
			return mm;
		}
		
		//Used by: a)SyncMMSimple.	
		public virtual object dispose()
		{
			object retVal=subject;
			// Clearing subject lets connect succeed again. Calling dispose twice fails its check,
			// because subject is null the second time.
			subject=null;
			Err.ensure(retVal!=null);
			return retVal;
		}
	}
}
