/*
 * Declares a factory whose single method yields a PrintIntf.
 */
namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface PrintFactoryIntf
	{
		genrap.logic.intf.PrintIntf tryCreatePrintIntf();
	}
}
