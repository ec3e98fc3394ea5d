/*
 * Declares lookups of a DataRemapperArray, either for clipboard data to paste or for a location
 * plus clipboard, each with a special flag.
 */
namespace genrap.ui.appLogic.intf
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface RemapperIntf
	{
		genrap.reportschema.DataRemapperArray tryGetDataRemapper(genrap.convertschema.ClipboardDataToPaste data, bool special);
		genrap.reportschema.DataRemapperArray tryGetDataRemapperForLoc(genrap.logic.intf.types.Loc loc, genrap.reportschema.clipboard.RSClipboard clip, bool special);
	}
}
