/*
 * Runs a report through five DataWalker passes in a fixed order. The passes convert expressions,
 * collect every identifier into an IdDict, hand that set to UnknownVisitor, and then give
 * UnknownVisitor's result to IdentCorrectVisitor and IdenticalIdsFixVisitor. Each pass walks the
 * report returned by the previous one.
 */
namespace genrap.fileformat.mapper.helpers.convert {
    using genrap.fileformat.types.document;

    public class ExpressionConverter {
        public static ReportSchema convert(ReportSchema report) {
            ConvertVisitor convertVisitor = new ConvertVisitor();
            report = DataWalker.walk(report, convertVisitor);
            IdExtractorVisitor idExtractorVisitor = new IdExtractorVisitor();
            report = DataWalker.walk(report, idExtractorVisitor);
            genrap.fileformat.mapper.helpers.types.IdDict exprs = idExtractorVisitor.getResult();
            UnknownVisitor unknownVisitor = new UnknownVisitor(exprs);
            report = DataWalker.walk(report, unknownVisitor);
            // From here on, the later passes use the set returned by UnknownVisitor, not the one
            // collected by IdExtractorVisitor.
            exprs = unknownVisitor.getResult();
            IdentCorrectVisitor identCorrectVisitor = new IdentCorrectVisitor(exprs);
            report = DataWalker.walk(report, identCorrectVisitor);
            IdenticalIdsFixVisitor identicalIdsFixVisitor = new IdenticalIdsFixVisitor(exprs);
            report = DataWalker.walk(report, identicalIdsFixVisitor);
            return report;
        }
    }
}
