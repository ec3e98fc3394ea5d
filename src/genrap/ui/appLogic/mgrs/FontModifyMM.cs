/*
 * Declares one command that applies a FontModifyCmd.
 */
using genrap.ui.appLogic.mgrs.types;

namespace genrap.ui.appLogic.mgrs
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface FontModifyMM
	{
		void modify(genrap.ui.appLogic.mgrs.types.FontModifyCmd cmd);
	}
}
