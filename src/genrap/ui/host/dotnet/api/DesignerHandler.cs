/*
 * Contract for saving GRS bytes, reloading them, and closing.
 */
namespace genrap.ui.host.dotnet.api
{
	public interface DesignerHandler
	{
		void saveGrs(byte[] grs);
		byte[] tryReloadGrs();
		void close();
	}
}
