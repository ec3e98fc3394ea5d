/*
 * Declares a single invoke operation that receives an ocean.common.Proc.
 */
using ocean.common;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface ProcInvoker
	{
		void invoke(ocean.common.Proc proc);
	}
}
