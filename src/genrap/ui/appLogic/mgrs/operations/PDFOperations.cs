//@module=appLogic
using genrap.ui.framework;
using genrap.ui.compLib.@base;
using genrap.logic.intf.types;
using genrap.logic.intf.appliers;
using genrap.ui.appLogic.intf;
using genrap.logic.intf;
using genrap.pdfgenerator.errors;
using genrap.ui.lang;
using genrap.lang.helpers;
using ocean.common;
using ocean.models;
using genrap.ui.appLogic.dialogs;
using StringBuffer = java.lang.StringBuffer;

namespace genrap.ui.appLogic.mgrs.operations
{
    /** Metode legate de generarea documentelor PDF. */
    public partial class PDFOperations {
        /// <summary>
        /// Parent component that the fonts-warning box is shown over.
        /// </summary>
        private readonly ParentComp parentComp;
        private readonly CompsFactory cFactory;
        private readonly PathOperations pathOperations;
        private readonly StatusBarOperationInstance pdfStats;
        private readonly LongOpRunner pdfOpRunner;
        private readonly Dictionary dictionary;
        private readonly string[] ttfsOrNull;
        private readonly ErrorDialog dialog;

        public PDFOperations (ParentComp parentComp,
                              CompsFactory cFactory,
                              PathOperations pathOperations,
                              AppCmd.MMIntf appMM,
                              string[] ttfsOrNull,
                              StatusBarOperation statOps,
                              ErrorDialog dialog,
                              Dictionary dictionary) {

            this.parentComp=parentComp;
            this.cFactory=cFactory;
            this.pathOperations=pathOperations;
            // A status-bar instance is obtained once here, and every PDF run started by this
            // object reports through this same instance.
            pdfStats=statOps.getNewInstance();
            // One runner per object, shared by both generate methods and released in dispose.
            pdfOpRunner=new LongOpRunner(appMM, "PdfOperations");
            this.dialog=dialog;
            this.dictionary=dictionary;
            this.ttfsOrNull=ttfsOrNull;
        }

        /// <summary>
        /// Wraps doc and pgProxy in a Proc and passes it to the runner together with the localized
        /// generating-PDF message and the status instance. The PDF itself is produced only when the
        /// runner calls the Proc's run, which calls generatePDF on this object.
        /// </summary>
        public virtual void doGeneratePDFProc(PageablePrintDoc doc,
                                              PagesGeneratorProxy pgProxy) {
            Proc proc=new GeneratePdfProc(this, doc, pgProxy);
            pdfOpRunner.run(proc, dictionary.get(MessageDictLabelKeys.getGeneratingPdf()), pdfStats);
        }

        /// <summary>
        /// Same flow as doGeneratePDFProc, except that the wrapped Proc calls generatePDFAdvanced.
        /// </summary>
        public virtual void doGeneratePDFAdvancedProc(PageablePrintDoc doc,
                                                      PagesGeneratorProxy pgProxy) {
            Proc proc=new GeneratePdfAdvancedProc(this, doc, pgProxy);
            pdfOpRunner.run(proc, dictionary.get(MessageDictLabelKeys.getGeneratingPdf()), pdfStats);
        }

        /// <summary>
        /// The box uses the generic error title, the fonts-not-found message and, as its detail,
        /// the font list built by createDetailM.
        /// </summary>
        private void showPDFFontsWarningMsg(PDFFontDescs fontDescs) {
            Model title=dictionary.get(OtherlabelDictLabelKeys.getMessageError());
            Model mainMsg=dictionary.get(MessageDictLabelKeys.getPdfWarningFontsNotFound());
            Model detail=createDetailM(fontDescs);
            DetailedMsgBox.show(parentComp, cFactory, title, mainMsg, detail, dictionary);
        }

        /// <summary>
        /// Turns a PDFError into one localized message. The checks run in a fixed order and the
        /// first match wins. Only access-denied and writing errors add detail text taken from the
        /// error itself. Any other kind of error goes to Err.errM and is thrown, so a new error
        /// kind needs its own branch here.
        /// </summary>
        private void showPDFFailureMsg(PDFError error) {
            Model mainMsg;
            Model detail=null;

            if (error.isFileExistIsDir()) {
                mainMsg=dictionary.get(ErrorDictLabelKeys.getPdfErrorFileExistIsDir());
            }
            else
            if (error.isFileExistCannotRead()) {
                mainMsg=dictionary.get(ErrorDictLabelKeys.getPdfErrorFileExistCannotRead());
            }
            else
            if (error.isFileExistCannotWrite()) {
                mainMsg=dictionary.get(ErrorDictLabelKeys.getPdfErrorFileExistCannotWrite());
            }
            else
            if (error.isFileAccessDenied()) {
                mainMsg=dictionary.get(ErrorDictLabelKeys.getPdfErrorFileAccesDenied());
                detail=new ConstModel(error.asFileAccessDenied());
            }
            else
            if (error.isFileNewCannotCreate()) {
                mainMsg=dictionary.get(ErrorDictLabelKeys.getPdfErrorFileNewCannotCreate());
            }
            else
            if (error.isFileWritingError()) {
                mainMsg=dictionary.get(ErrorDictLabelKeys.getPdfErrorFileWriting());
                detail=new ConstModel(error.asFileWritingError());
            }
            else throw Err.errM(error);

            // The chosen mainMsg is passed as an argument to the main file-error entry, so it
            // appears inside that outer message rather than on its own.
            dialog.showDetailedError(dictionary.get(OtherlabelDictLabelKeys.getMessageError()),
                    dictionary.get(MessageDictLabelKeys.getPdfErrorFileMain(), mainMsg),
                    detail);
        }

        /// <summary>
        /// Builds plain text with a header line and then one line per font, such as " - Arial
        /// (Bold, Italic)", where the style words come from the dictionary. If descs is empty, only
        /// the header line is produced.
        /// </summary>
        private Model createDetailM(PDFFontDescs descs) {
            StringBuffer main=new StringBuffer();
            main.append((string)dictionary.get(MessageDictLabelKeys.getPdfWarningFontsNotFoundList()).get()).append("\n");
            for (int i=0; i<descs.size(); i++) {
                PDFFontDesc pd=descs.get(i);
                main.append(" - ").append(pd.getName());
                // Style words are collected separately so that ", " goes only between two words
                // and never before the first.
                StringBuffer sb=new StringBuffer();
                if (pd.getIsBold()) {
                    sb.append((string)dictionary.get(MessageDictLabelKeys.getPdfWarningBold()).get());
                }
                if (pd.getIsItalic()) {
                    if (sb.length()>0) sb.append(", ");
                    sb.append((string)dictionary.get(MessageDictLabelKeys.getPdfWarningItalic()).get());
                }
                // Parentheses are added only when at least one style applies, so a regular font
                // shows just its name.
                if (sb.length()>0) {
                    main.append(" (").append(sb.ToString()).append(")");
                }
                main.append("\n");
            }

            Model detail=new ConstModel(main.ToString());
            return detail;
        }

        /// <summary>
        /// Releases the runner created in the constructor.
        /// </summary>
        public virtual void dispose () {
            pdfOpRunner.dispose();
        }

        /// <summary>
        /// Stores the arguments of doGeneratePDFProc so the runner can later call generatePDF on
        /// the owner through the parameterless run.
        /// </summary>
        private class GeneratePdfProc : Proc {
            private readonly PDFOperations owner;
            private readonly PageablePrintDoc doc;
            private readonly PagesGeneratorProxy pgProxy;

            public GeneratePdfProc(PDFOperations owner, PageablePrintDoc doc, PagesGeneratorProxy pgProxy) {
                this.owner=owner;
                this.doc=doc;
                this.pgProxy=pgProxy;
            }

            public virtual void run() {owner.generatePDF(doc, pgProxy);}
        }

        /// <summary>
        /// Stores the arguments of doGeneratePDFAdvancedProc so that run can call
        /// generatePDFAdvanced on the owner.
        /// </summary>
        private class GeneratePdfAdvancedProc : Proc {
            private readonly PDFOperations owner;
            private readonly PageablePrintDoc doc;
            private readonly PagesGeneratorProxy pgProxy;

            public GeneratePdfAdvancedProc(PDFOperations owner, PageablePrintDoc doc, PagesGeneratorProxy pgProxy) {
                this.owner=owner;
                this.doc=doc;
                this.pgProxy=pgProxy;
            }

            public virtual void run() {owner.generatePDFAdvanced(doc, pgProxy);}
        }
    }
}
