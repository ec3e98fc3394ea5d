/*
 * Keeps one report applier and, on each create, starts an undo-tracking applier seeded with the
 * editor state's report and undo history. That same applier is shared by every instance created.
 */
namespace genrap.logic.undo
{
	using ELState = genrap.logic.intf.types.ELState;
	using ReportCmd = genrap.logic.intf.types.ReportCmd;
	using ReportState = genrap.logic.intf.types.ReportState;
	using SimpleELState = genrap.logic.types.SimpleELState;
	using ReportApplier = genrap.logic.reportmm.ReportApplier;

	public class ReportUndoApplier
	{
		private readonly ReportApplier app;

		public ReportUndoApplier(ReportApplier app)
		{
			this.app = app;
		}

		public ReportUndoApplierMM create(ELState initState)
		{
			ReportState rs = initState.getState();
			SimpleELState els = SimpleELState.create(initState.getUndo(), rs);
			return new ReportUndoApplierMM(app, els);
		}
	}
}
