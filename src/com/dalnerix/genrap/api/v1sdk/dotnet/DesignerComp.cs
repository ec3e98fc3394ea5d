/*
 * Wraps the designer component that runDesigner returns; dispose forwards to the wrapped
 * component.
 */
namespace com.dalnerix.genrap.api.v1sdk.dotnet
{

	public class DesignerComp
	{
		private readonly global::genrap.ui.host.dotnet.intf.DesignerComp designerComp;

		public DesignerComp(global::genrap.ui.host.dotnet.intf.DesignerComp designerComp)
		{
			this.designerComp = designerComp;
		}

		public void dispose()
		{
			designerComp.dispose();
		}
	}

}
