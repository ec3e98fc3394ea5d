/*
 * Declares help display: reachability and availability checks, showing help for a title model,
 * language setting and disposal.
 */
using ocean.models;

namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface HelpIntf
	{
		bool helpResourceReachable();
		
		bool canShowHelp();
		void showHelp(ocean.models.Model title);
		void dispose();
		void setLangM(ocean.models.Model langM);
	}
}
