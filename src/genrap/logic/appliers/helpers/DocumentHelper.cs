// Document facts the appliers need: whether the open document goes with its user-friendly names
// file, and the schema of a new, empty report.
namespace genrap.logic.appliers.helpers
{
    public class DocumentHelper
    {
        /// <summary>
        /// False when no document is open.
        /// </summary>
        public static bool isAssociateWithUfn(genrap.logic.intf.appliers.DocumentDoc doc)
        {
            genrap.logic.intf.appliers.Document documentOrNull = doc.getDocument().tryGetDocument();
            return documentOrNull != null && documentOrNull.getIsAssociate();
        }

        /// <summary>
        /// A new report: A4 with 1 cm margins, empty content and empty header and footer, the same
        /// initial schema the clipboard import starts from.
        /// </summary>
        public static genrap.reportschema.document.ReportSchema createInitReportSchema()
        {
            return genrap.geom.clipboard.html.importHtml.helpers.Defaults.createInitReportSchema();
        }
    }
}
