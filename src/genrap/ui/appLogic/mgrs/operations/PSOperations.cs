//@module=appLogic
using genrap.logic.intf;
using genrap.logic.intf.appliers;
using genrap.logic.intf.types;
using genrap.psgenerator.errors;
using genrap.ui.appLogic.intf;
using genrap.ui.lang;
using genrap.lang.helpers;
using ocean.common;
using ocean.models;
using StringBuffer = java.lang.StringBuffer;

using genrap.ui.appLogic.dialogs;
using genrap.ui.compLib.@base;
using genrap.ui.framework;

namespace genrap.ui.appLogic.mgrs.operations
{
    /** Metode legate de generarea documentelor PS. */
    public partial class PSOperations {
        private readonly PathOperations pathOperations;
        /// <summary>
        /// Obtained once in the constructor, and every PS run reports through it.
        /// </summary>
        private readonly StatusBarOperationInstance psStats;
        /// <summary>
        /// Single runner named "PsOperations", released in dispose.
        /// </summary>
        private readonly LongOpRunner psOpRunner;
        private readonly Dictionary dictionary;
        private readonly ErrorDialog dialog;
        private readonly CompsFactory cFactory;
        private readonly ParentComp parentComp;
        private readonly string[] ttfsOrNull;

        public PSOperations (PathOperations pathOperations, AppCmd.MMIntf appMM, StatusBarOperation statOps,
                             ErrorDialog dialog, Dictionary dictionary, CompsFactory cFactory,
                             ParentComp parentComp, string[] ttfsOrNull) {
            this.pathOperations=pathOperations;
            psStats=statOps.getNewInstance();
            psOpRunner=new LongOpRunner(appMM, "PsOperations");
            this.dialog=dialog;
            this.dictionary=dictionary;
            this.cFactory=cFactory;
            this.parentComp=parentComp;
            this.ttfsOrNull=ttfsOrNull;
        }

        /// <summary>
        /// Wraps the arguments in a Proc and hands it to the runner with the localized
        /// generating-PS message. Generation happens only when the runner calls run, which calls
        /// generatePS on this object.
        /// </summary>
        public virtual void doGeneratePSProc(PageablePrintDoc doc,
                                             PagesGeneratorProxy pgProxy) {
            Proc proc=new GeneratePsProc(this, doc, pgProxy);
            psOpRunner.run(proc, dictionary.get(MessageDictLabelKeys.getGeneratingPs()), psStats);
        }

        /// <summary>
        /// Produces the same layout as the PDF font list: a header, then " - name" on each line
        /// with an optional " (bold, italic)" suffix, using the PS dictionary keys. An empty descs
        /// gives only the header.
        /// </summary>
        private Model createDetailM(PSFontDescs descs) {
            StringBuffer main=new StringBuffer();
            main.append((string)dictionary.get(MessageDictLabelKeys.getPsWarningFontsNotFoundList()).get()).append("\n");
            for (int i=0; i<descs.size(); i++) {
                PSFontDesc pd=descs.get(i);
                main.append(" - ").append(pd.getName());
                // The style words go into their own buffer so that the comma separator appears
                // only between two of them.
                StringBuffer sb=new StringBuffer();
                if (pd.getIsBold()) {
                    sb.append((string)dictionary.get(MessageDictLabelKeys.getPsWarningBold()).get());
                }
                if (pd.getIsItalic()) {
                    if (sb.length()>0) sb.append(", ");
                    sb.append((string)dictionary.get(MessageDictLabelKeys.getPsWarningItalic()).get());
                }
                // No parentheses are added when the font is neither bold nor italic.
                if (sb.length()>0) {
                    main.append(" (").append(sb.ToString()).append(")");
                }
                main.append("\n");
            }

            Model detail=new ConstModel(main.ToString());
            return detail;
        }

        /// <summary>
        /// Maps a PSError to one localized message, checking in a fixed order where the first match
        /// wins. Unlike the PDF version, no branch sets detail, so the dialog always gets null. A
        /// disposed error maps to the general PS failure message. Any unmatched kind is thrown
        /// through Err.errM.
        /// </summary>
        private void showPSFailureMsg(PSError error) {
            Model mainMsg;
            Model detail=null;

            if (error.isFileExistIsDir()) {
                mainMsg=dictionary.get(ErrorDictLabelKeys.getPsErrorFileExistIsDir());
            }
            else
            if (error.isFileExistCannotRead()) {
                mainMsg=dictionary.get(ErrorDictLabelKeys.getPsErrorFileExistCannotRead());
            }
            else
            if (error.isFileExistCannotWrite()) {
                mainMsg=dictionary.get(ErrorDictLabelKeys.getPsErrorFileExistCannotWrite());
            }
            else
            if (error.isFileAccessDenied()) {
                mainMsg=dictionary.get(ErrorDictLabelKeys.getPsErrorFileAccesDenied());
            }
            else
            if (error.isFileNewCannotCreate()) {
                mainMsg=dictionary.get(ErrorDictLabelKeys.getPsErrorFileNewCannotCreate());
            }
            else
            if (error.isDisposed()) {
                mainMsg=dictionary.get(MessageDictLabelKeys.getGeneratePsFailure());
            }
            else throw Err.errM(error);

            // mainMsg is embedded as an argument of the PS main file-error entry.
            dialog.showDetailedError(dictionary.get(OtherlabelDictLabelKeys.getMessageError()),
                    dictionary.get(MessageDictLabelKeys.getPsErrorFileMain(), mainMsg),
                    detail);
        }

        /// <summary>
        /// Releases the runner created in the constructor.
        /// </summary>
        public virtual void dispose () {
            psOpRunner.dispose();
        }

        /// <summary>
        /// Stores doGeneratePSProc's arguments so the runner can call generatePS on the owner
        /// through the parameterless run.
        /// </summary>
        private class GeneratePsProc : Proc {
            private readonly PSOperations owner;
            private readonly PageablePrintDoc doc;
            private readonly PagesGeneratorProxy pgProxy;

            public GeneratePsProc(PSOperations owner, PageablePrintDoc doc, PagesGeneratorProxy pgProxy) {
                this.owner=owner;
                this.doc=doc;
                this.pgProxy=pgProxy;
            }

            public virtual void run() {owner.generatePS(doc, pgProxy);}
        }
    }
}
