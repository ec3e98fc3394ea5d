namespace com.dalnerix.genrap.api.v1sdk.dotnet
{

	/// <summary>
	/// Save, reload and close hooks of the designer (runDesigner). It is the host's
	/// genrap.ui.host.dotnet.intf.DesignerHandler under the SDK's name, so the cast in
	/// GenrapAPI.runDesigner always holds.
	/// </summary>
	public interface DesignerHandler : global::genrap.ui.host.dotnet.intf.DesignerHandler
	{
	}

}
