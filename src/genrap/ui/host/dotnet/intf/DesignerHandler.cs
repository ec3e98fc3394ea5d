/*
 * Like the api DesignerHandler, plus saveGrsAs and a query reporting whether save-as is available.
 */
namespace genrap.ui.host.dotnet.intf
{
	public interface DesignerHandler
	{
		void saveGrs(byte[] grs);
		void saveGrsAs(byte[] grs);
		bool isSaveAsSupported();
		byte[] tryReloadGrs();
		void close();
	}
}
