/*
 * Declares two calls on an applier: getMM returns an AppCmd.MMIntf, and dispose hands back an
 * AppDoc.
 */
using genrap.logic.intf;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface AppApplierIntf
	{

		genrap.logic.intf.appliers.AppCmd.MMIntf getMM();

		genrap.logic.intf.appliers.AppDoc dispose();

	}
}
