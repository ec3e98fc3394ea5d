/*
 * Declares border commands: applying a modification, changing a line, toggling one border,
 * toggling added thickness.
 */
namespace genrap.ui.appLogic.mgrs
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface BorderMM
	{
		void modifyBorder(genrap.logic.intf.types.BorderModify mod);
		void changeBorderLine(genrap.logic.intf.types.BorderLineModify line);
		void toggleBorder(genrap.logic.intf.types.BorderQualifier border);
		void toggleAddBorderThickness();
	}
}
