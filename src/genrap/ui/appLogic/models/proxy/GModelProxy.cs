/*
 * Exposes one SyncMMSimple, built once in the constructor from the same four arguments, both as
 * the model source and as the MM that receives commands.
 */
using java.lang;
using ocean.models;
using genrap.ui.appLogic.models.proxyintf;
using ModelProxy = genrap.ui.appLogic.models.proxyintf.ModelProxy;

namespace genrap.ui.appLogic.models.proxy
{
	//! The model proxy which model and MM uses.	 
	public class GModelProxy: ModelProxy
	{
		private readonly SyncMMSimple mm;

		public GModelProxy(ApplierFactory applier, object subject, ErrorHandler handler,
						   genrap.ui.appLogic.intf.ProcInvoker procInvoker)
		{
			mm=new SyncMMSimple(applier, subject, handler, procInvoker);
		}
		
		public virtual Model getModel()
		{
			Model retVal=mm.getModel();
			return retVal;
		}
		
		public virtual ModelMMSimple getMM()
		{
			// The MM is the wrapper itself, so commands sent through it run via its proc invoker.
			ModelMMSimple retVal=mm;
			return retVal;
		}
	}
}
