/*
 * Declares saving, reloading and save prompting for a GRS file, with an error callback set through
 * setErrorFunc.
 */
namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface FileOpHandlerForApplet
	{
		void saveGrs(genrap.reportschema.fileFormat.GenrapGrs grs);
		void saveGrsAs(genrap.reportschema.fileFormat.GenrapGrs grs);
		bool isSaveAsSupported();
		genrap.reportschema.GenrapGrsOrError tryReloadGrs();
		void setErrorFunc(genrap.ui.appLogic.intf.ErrorIntf errorFunc);
		bool askForSave();
	}
}
