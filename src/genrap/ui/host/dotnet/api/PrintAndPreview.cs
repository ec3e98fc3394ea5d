/*
 * Shows a printout in either a preview dialog or a print dialog. Each path creates the worker
 * queues its dialog needs and disposes them once the dialog call returns. Printing starts from
 * printer settings that hold only the job name and offers the document's full page count.
 * PrintDocGetterImpl hands the already rendered document to the print dialog.
 */
namespace genrap.ui.host.dotnet.api
{
    using genrap.logic.intf;
    using genrap.renderschema;
    using genrap.ui.appLogic.api.impl;
    using genrap.ui.appLogic.dialogs;
    using genrap.ui.appLogic.mgrs;
    using genrap.ui.compLib.@base;
    using genrap.ui.framework;
    using genrap.ui.brireRelmpLib.@base;
    using genrap.ui.brireRelmpLib.types;
    using genrap.ui.lang;
    using java.lang;
    using ocean.common;

    class PrintAndPreview
    {

        public static void preview(Printout pdoc, genrap.logic.intf.FontMS fms, CompsFactory cFactory, genrap.ui.brireRelmpLib.@base.BrireRelmpsFactory gFactory, ParentComp parentComp, string jobName, Dictionary dictionary, ImageSet imageSet)
        {
            InformMsgBox informMsgBox = MsgBox.getInformMsgBox(cFactory, dictionary);
            // Both dispatchers are created here and disposed right after show returns. The UI
            // queue is shared and is not disposed.
            ProcDispatcher continuousScrollerQueue = new SimpleProcDispatcher("ContinuousScroller");

            ProcDispatcher printingProcDispatcher = new SimpleProcDispatcher("Printing");
            PrintPreviewDialog.show(parentComp, cFactory, gFactory, jobName, pdoc.getPrintDoc(), fms, informMsgBox, dictionary, imageSet,
                continuousScrollerQueue, printingProcDispatcher, (ProcDispatcher)UIQueue.INSTANCE, true);

            continuousScrollerQueue.dispose();
            printingProcDispatcher.dispose();
        }

        public static void print(Printout pdoc, FontMS fms, CompsFactory cFactory, BrireRelmpsFactory gFactory, ParentComp parentComp, string jobName, Dictionary dictionary)
        {
            InformMsgBox informMsgBox = MsgBox.getInformMsgBox(cFactory, dictionary);
            PrinterSettings printerSettings = mkEmptyPrinterSettings(jobName);
            // The page count of the rendered document becomes the page-count option. For example,
            // a 12-page printout passes 12.
            int pageCountOption = pdoc.getPrintDoc().getPages().size();
            ProcQueue printQueue = new ProcQueue(new Monitor(), "Printing");
            gFactory.showPrintDialog(parentComp, informMsgBox, printerSettings, new PrintDocGetterImpl(pdoc.getPrintDoc()), fms, dictionary, new EmptyProc(), new Integer(pageCountOption), printQueue);
            printQueue.dispose();
        }

        private static PrinterSettings mkEmptyPrinterSettings(string jobName)
        {
            return PrinterSettings.create(jobName, null, null, null, null, null, null);
        }

        /// <summary>
        /// Always reports the document as available and wraps the same PrintDoc on every request.
        /// Its begin and end printing hooks do nothing.
        /// </summary>
        private class PrintDocGetterImpl : PrintDocGetter
        {
            private PrintDoc pDoc;

            public PrintDocGetterImpl(PrintDoc pDoc)
            {
                this.pDoc = pDoc;
            }

            public PrintDocOption getPrintDoc()
            {
                return PrintDocOption.createDoc(this.pDoc);
            }

            public RenderDocDim tryGetDim()
            {
                return this.pDoc.getDim();
            }

            public void beginPrinting()
            {
            }

            public void endPrinting()
            {
            }

            public bool isPrintDocAvailable()
            {
                return true;
            }

        }

        /// <summary>
        /// Passed where the print dialog expects a callback Proc. Running it does nothing.
        /// </summary>
        private class EmptyProc : Proc
        {
            public void run()
            {
            }
        }
    }
}
