// Maker of report appliers: binds the manipulator and the selections once, then gives an
// applier for each report state the undo layer replays from.
namespace genrap.logic.reportmm {
    public class ReportApplier {
        private readonly genrap.manip.intf.Manipulator manip;
        private readonly genrap.logic.reportinfo.SimpleSelections selections;

        public ReportApplier(genrap.manip.intf.Manipulator manip, genrap.logic.reportinfo.SimpleSelections selections) {
            this.manip = manip;
            this.selections = selections;
        }

        public virtual ReportApplierMM create(genrap.logic.intf.types.ReportState state) {
            return new ReportApplierMM(manip, selections, state);
        }
    }
}
