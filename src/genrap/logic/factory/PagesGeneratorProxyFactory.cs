/*
 * Wraps the given PrintIntf in a new PagesGeneratorProxyImpl on each call, so callers see only the
 * PagesGeneratorProxy interface.
 */
using PagesGeneratorProxyImpl = genrap.logic.impl.PagesGeneratorProxyImpl;
using PagesGeneratorProxy = genrap.logic.intf.PagesGeneratorProxy;
using PrintIntf = genrap.logic.intf.PrintIntf;

namespace genrap.logic.factory
{
	public class PagesGeneratorProxyFactory
	{
		public static PagesGeneratorProxy createPagesGeneratorProxy(PrintIntf printingGetter)
		{
			return new PagesGeneratorProxyImpl(printingGetter);
		}
	}
}
