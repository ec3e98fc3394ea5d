/*
 * Maps an editor ELState to one RenderingStep through its single method, updateView.
 */
using genrap.logic.intf;
using com.ms.vjsharp.cor;

namespace genrap.logic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	
	public interface RenderAutomatonIntf
	{

		genrap.logic.intf.types.RenderingStep updateView(genrap.logic.intf.types.ELState els);

	}
}
