/*
 * Exposes an ocean Model together with a ModelMMSimple.
 */
using genrap.ui.appLogic.models.proxyintf;
using ocean.models;

namespace genrap.ui.appLogic.models.proxyintf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ModelProxy
	{
		ocean.models.Model getModel();
		genrap.ui.appLogic.models.proxyintf.ModelMMSimple getMM();
	}
}
