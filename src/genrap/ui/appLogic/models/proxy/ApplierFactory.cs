/*
 * Creates a new AppSimpleApplier on each call. Every applier it creates shares the FontMS given to
 * the constructor; SyncMMSimple asks for one when it is constructed.
 */
using java.lang;
using genrap.logic.factory;
using genrap.ui.appLogic.models.proxyintf;
using ocean.common;
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.ui.appLogic.intf;

namespace genrap.ui.appLogic.models.proxy
{
	//! An applier factory for the model proxy applier.	 
	public class ApplierFactory
	{
		private readonly FontMS fontms;

		public ApplierFactory(FontMS fontms)
		{
			this.fontms=fontms;
		}
		
		//Used by: a)SyncMMSimple.	
		public virtual AppSimpleApplier createLocalApplier()
		{
			AppSimpleApplier retVal=new AppSimpleApplier(fontms);
		
			return retVal;
		}		
	}
}
