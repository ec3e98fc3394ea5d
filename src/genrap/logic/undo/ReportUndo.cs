/*
 * Provides static entry points: one wraps a report applier for undo tracking, and one builds an
 * empty history. In the empty history, a single empty list object serves as both the undo and redo
 * lists, and both labels are none.
 */
namespace genrap.logic.undo
{
	using ReportState = genrap.logic.intf.types.ReportState;
	using UndoCmds = genrap.logic.intf.types.UndoCmds;
	using UndoQueue = genrap.logic.intf.types.UndoQueue;
	using ReportApplier = genrap.logic.reportmm.ReportApplier;
	using ReportCmdGroupType = genrap.logic.intf.types.ReportCmdGroupType;

	public class ReportUndo
	{
		public static ReportUndoApplier createUndo(ReportApplier app)
		{
			return new ReportUndoApplier(app);
		}


		public static UndoQueue createInitialUndoState(ReportState reportState)
		{
			UndoCmds cmd = new UndoCmds();
			ReportCmdGroupType undoType = ReportCmdGroupType.createNone();
			return UndoQueue.create(reportState, cmd, cmd, undoType, undoType);
		}
	}
}
