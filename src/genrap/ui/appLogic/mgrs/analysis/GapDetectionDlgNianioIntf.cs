/*
 * Declares a step function that takes a dialog state, a command and a GapDetectionDlgExtCmd.MM,
 * and returns the next GapDetectionDlgState.
 */
namespace genrap.ui.appLogic.mgrs.analysis
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface GapDetectionDlgNianioIntf
	{
		genrap.ui.appLogic.mgrs.types.GapDetectionDlgState invoke(genrap.ui.appLogic.mgrs.types.GapDetectionDlgState state, genrap.ui.appLogic.mgrs.types.GapDetectionDlgCmd cmd, genrap.ui.appLogic.mgrs.types.GapDetectionDlgExtCmd.MM cmds);
	}
}
