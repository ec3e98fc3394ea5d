/*
 * Declares building the prompting default-value constants from a language Dictionary.
 */
using genrap.ui.lang;
using genrap.ui.appLogic.mgrs.prompting.types;

namespace genrap.ui.appLogic.mgrs.prompting.dialogs
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface PromptingDefaultsIntf
	{
		genrap.ui.appLogic.mgrs.prompting.types.PromptingDefValConst createDefaultVals(genrap.ui.lang.Dictionary dictionary);
	}
}
