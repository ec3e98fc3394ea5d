// Entry point for report appliers.
namespace genrap.logic.reportmm {
    public class ReportApplierFactory {
        /// <summary>
        /// Each call gives a new ReportApplier bound to the given manipulator and selections;
        /// nothing is cached.
        /// </summary>
        public static ReportApplier create(genrap.manip.intf.Manipulator manip, genrap.logic.reportinfo.SimpleSelections selections) {
            return new ReportApplier(manip, selections);
        }
    }
}
