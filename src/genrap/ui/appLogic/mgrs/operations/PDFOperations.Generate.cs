// The export the PDF procs run (generatePDF, generatePDFAdvanced).
using genrap.logic.intf;
using genrap.logic.intf.types;
using genrap.pdfgenerator.elements;
using genrap.pdfgenerator.errors;
using genrap.pdfgenerator.types;
using genrap.lang.helpers;
using genrap.ui.appLogic.helpers;
using genrap.ui.appLogic.mgrs.types;
using genrap.ui.compLib.types;
using ocean.common;

namespace genrap.ui.appLogic.mgrs.operations
{
    public partial class PDFOperations {
        /// <summary>
        /// Asks for the PDF file (the last export directory, the report's name) and writes the
        /// pages there.
        /// </summary>
        private void generatePDF(PageablePrintDoc doc, PagesGeneratorProxy pgProxy) {
            ExtensionFilter filter=FileHelper.createSingleExtFilter((string)dictionary.get(OtherlabelDictLabelKeys.getPdfFileFilterDescr()).get(), "pdf");
            FSPath path=pathOperations.tryCalcExportPath("pdf", filter);
            if (path==null) {
                return;
            }
            showResult(new PageablePDFGenerator(pgProxy, doc, ttfsOrNull).generate(path.getPath()));
        }

        /// <summary>
        /// As generatePDF, with the file, the passwords and the permissions chosen in the options
        /// dialog.
        /// </summary>
        private void generatePDFAdvanced(PageablePrintDoc doc, PagesGeneratorProxy pgProxy) {
            PDFComplexOptions options=PDFComplexOptionsDialog.tryShow(parentComp, cFactory, dictionary, pathOperations.tryGetInitPath("pdf"));
            if (options==null) {
                return;
            }
            PDFOptions pdfOptions=PDFOptions.create(options.getOwnerPasswd(), options.getUserPassdw(), options.getFlPrint(), options.getFlModifyCont(), options.getFlCopy(), options.getFlModifyAnnot());
            showResult(new PageablePDFGenerator(pgProxy, doc, ttfsOrNull).generate(options.getFileName(), pdfOptions));
        }

        /// <summary>
        /// A written file with missing fonts gets the font warning; a failure its message.
        /// </summary>
        private void showResult(PDFReturnCode result) {
            if (result.isOk()) {
            }
            else
            if (result.isWarning()) {
                showPDFFontsWarningMsg(result.asWarning().getWrongFonts());
            }
            else
            if (result.isError()) {
                showPDFFailureMsg(result.asError());
            }
            else throw Err.errM(result);
        }
    }
}
