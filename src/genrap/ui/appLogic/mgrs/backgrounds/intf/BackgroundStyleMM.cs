/*
 * Declares one command that applies a BackgroundStyle modification.
 */
using genrap.reportschema.document;

namespace genrap.ui.appLogic.mgrs.backgrounds.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface BackgroundStyleMM
	{
		void modifyBackgroundStyle(genrap.reportschema.document.BackgroundStyle modify);
	}
}
